// Stand-in for the tc clocks' person list library (ListaPersonas): the persons of the clock that
// PRIBEZA_TC names (see TalraNex.cs), as "id,password" strings. Its one method is named like its
// class, which C# can't declare; here it is an extension method of the same name, which the
// caller's call `new ListaPersonas.ListaPersonas().ListaPersonas(clave)` binds to unchanged.
using System.Collections;
using System.IO;

namespace ListaPersonas
{
    public class ListaPersonas { }

    public static class Lector
    {
        public static ArrayList ListaPersonas(this ListaPersonas lista, int clave)
        {
            ArrayList Personas = new ArrayList();
            string Archivo = TalraNex.TalraNex.Reloj("personas.txt");
            if (File.Exists(Archivo))
                foreach (string Linea in File.ReadAllLines(Archivo))
                {
                    string[] Campos = Linea.Split(',');
                    if (Campos.Length > 1) Personas.Add(Campos[0] + "," + Campos[1]);
                }
            return Personas;
        }
    }
}
