/*
 * Checks helpers that Funciones and FuncionesCronox both offer. Encryption must round-trip, and
 * both classes must give the same ciphertext for the same arguments. Amounts must be written out
 * in Spanish words with cents and currency. Each character of an e-mail address must be validated
 * on its own. Text must be wrapped against a Graphics without losing or repeating any of it. Each
 * test makes its own instances and touches no database.
 */
using System.Linq;
using Xunit;

namespace PribeZa.Tests
{
    public class FuncionesTests
    {
        [Fact]
        public void Cifrado_RegresaElTextoEnLasDosClasesDeFunciones()
        {
            // El acceso (FuncionesCronox, 7 argumentos) y la cadena de conexión guardada (Funciones).
            FuncionesCronox cronox = new FuncionesCronox();
            // The seven-argument overload names the hash ("sha1"); the six-argument overload used
            // next leaves it out.
            string cifrada = cronox.Encriptar("contraseña ñ", "clave", "sal", "sha1", 2, "1234567890123456", 256);
            Assert.NotEqual("contraseña ñ", cifrada);
            Assert.Equal("contraseña ñ", cronox.Desencriptar(cifrada, "clave", "sal", "sha1", 2, "1234567890123456", 256));
            Assert.Equal("x", cronox.Desencriptar(cronox.Encriptar("x", "clave", "sal de prueba", 2, "1234567890123456", 256), "clave", "sal de prueba", 2, "1234567890123456", 256));

            Funciones funciones = new Funciones();
            string cadena = "server=127.0.0.1; database=pribeza; default command timeout=500;";
            // Funciones takes the hash name in upper case ("SHA1") and round-trips a connection
            // string.
            Assert.Equal(cadena, funciones.Desencriptar(funciones.Encriptar(cadena, "clave", "sal", "SHA1", 2, "1234567890123456", 256), "clave", "sal", "SHA1", 2, "1234567890123456", 256));
            // With identical arguments Funciones reproduces the exact FuncionesCronox ciphertext,
            // so text encrypted by either class can be read by the other.
            Assert.Equal(cifrada, funciones.Encriptar("contraseña ñ", "clave", "sal", "sha1", 2, "1234567890123456", 256));
        }

        [Fact]
        public void NumLetra_EscribeLaCantidadConSuMoneda()
        {
            Funciones funciones = new Funciones();
            // 1234.5 becomes UN MIL DOSCIENTOS TREINTA Y CUATRO PESOS, with the .5 written as
            // cents 50/100.
            Assert.Equal("UN MIL DOSCIENTOS TREINTA Y CUATRO PESOS 50/100 M.N.", funciones.NumLetra(1234.5, false, "pesos"));
            Assert.Equal("DOSCIENTOS CINCUENTA PESOS 00/100 M.N.", new FuncionesCronox().NumLetra(250, false, "pesos"));
            // Passing true wraps the whole text in parentheses; 0.75 gives CERO PESOS and 75/100.
            Assert.Equal("(CERO PESOS 75/100 M.N.)", funciones.NumLetra(0.75, true, "pesos"));
            // The expected text keeps a double space after MIL when the hundreds are zero, so the
            // assert pins that exact output.
            Assert.Equal("DOS MILLONES QUINIENTOS MIL  PESOS 00/100 M.N.", new FuncionesCronox().NumLetra(2500000, false, "pesos"));
            // Amounts up to 60 are written too, zero among them.
            Assert.Equal("CINCUENTA PESOS 00/100 M.N.", new FuncionesCronox().NumLetra(50, false, "pesos"));
            Assert.Equal("CERO PESOS 00/100 M.N.", new FuncionesCronox().NumLetra(0, false, "pesos"));
        }

        [Fact]
        public void ValidarCaracter_UnCorreoTomaSusCaracteresUnoAUno()
        {
            // As these asserts use it, false means the character is accepted: every letter, digit,
            // '.', '-' and '@' of the address passes with both classes, while a space returns
            // true.
            foreach (char letra in "ana.ruiz-1@correo.mx")
            {
                Assert.False(new Funciones().ValidarCaracter(letra, ValidacionTipos.EMail, string.Empty));
                Assert.False(new FuncionesCronox().ValidarCaracter(letra, ValidacionTiposCronox.EMail, string.Empty));
            }
            Assert.True(new Funciones().ValidarCaracter(' ', ValidacionTipos.EMail, string.Empty));
        }

        [Fact]
        public void AjustarTexto_ParteElTextoEnRenglonesSinRepetirNiPerderlo()
        {
            using (System.Drawing.Bitmap hoja = new System.Drawing.Bitmap(400, 400))
            using (System.Drawing.Graphics lienzo = System.Drawing.Graphics.FromImage(hoja))
            using (System.Drawing.Font fuente = new System.Drawing.Font("Arial", 10))
            {
                // Three lines or more: each line ends in a hyphen where the text was cut.
                string texto = "uno dos tres cuatro cinco seis siete ocho nueve diez once doce";
                // Stripping the trailing hyphen from each line and joining the lines must give
                // back the input exactly, so no text is dropped or doubled at the cuts.
                string[] renglones = new Funciones().AjustarTexto(texto, fuente, lienzo, 90, 400);
                Assert.True(renglones.Length >= 3);
                Assert.Equal(texto, string.Concat(renglones.Select(r => r.EndsWith("-") ? r.Substring(0, r.Length - 1) : r)));
                // A word wider than the line, with no space after it.
                string palabra = "palabrademasiadolargaparaunrenglon";
                System.Drawing.Rectangle area = new System.Drawing.Rectangle(0, 0, 400, 400);
                // The PrintPageEventArgs overload over the same Graphics splits an unbroken word
                // into pieces that join back with no hyphens added.
                Assert.Equal(palabra, string.Concat(new Funciones().AjustarTexto(palabra, fuente, new System.Drawing.Printing.PrintPageEventArgs(lienzo, area, area, new System.Drawing.Printing.PageSettings()), 60, 400)));
            }
        }
    }
}
