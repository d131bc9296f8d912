/*
 * Holds one row's settings: a start X, a height, a width, a repeat flag, a default format and a
 * list of Columna objects. The CrearColumna overloads only build and return a new Columna from
 * their arguments. None of them adds it to Columnas, so the caller must add each column to the
 * list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace PribeZa
{
    class Fila : IDisposable
    { 
        private int _InicioX = 0;
        private float _Alto = 0;
        private bool _Repetir = false;
        private int _Ancho = 0;

        /// <summary>
        /// Default format for the row until Tipo is set.
        /// </summary>
        private Formato _Tipo = Formato.Arial12Negrita;
        /// <summary>
        /// Starts as an empty list, never null, unless the Columnas setter replaces it.
        /// </summary>
        private List<Columna> _Columnas = new List<Columna>();

        public Fila()
        {            
        }        

        /// <summary>
        /// Leaves Alto, Alineacion, ColorLetra and Imagen at whatever defaults Columna gives them;
        /// the returned column is not attached to this row.
        /// </summary>
        public Columna CrearColumna(string texto, float ancho, Formato tipo)
        {
            Columna col = new Columna();
            col.Valor = texto;
            col.Ancho = ancho;
            col.Tipo = tipo;

            return col;
        }

        public Columna CrearColumna(string texto, float ancho, Formato tipo, float alto)
        {
            Columna col = new Columna();
            col.Valor = texto;
            col.Ancho = ancho;
            col.Tipo = tipo;
            col.Alto = alto;

            return col;
        }


        /// <summary>
        /// The alignment value is stored as given, with no range check here.
        /// </summary>
        public Columna CrearColumna(string texto, float ancho, Formato tipo, int alineacion)
        {
            Columna col = new Columna();
            col.Valor = texto;
            col.Ancho = ancho;
            col.Tipo = tipo;
            col.Alineacion = alineacion;

            return col;
        }


        public Columna CrearColumna(string texto, float ancho, Formato tipo,float alto, int alineacion)
        {
            Columna col = new Columna();
            col.Valor = texto;
            col.Ancho = ancho;
            col.Tipo = tipo;
            col.Alto = alto;
            col.Alineacion = alineacion;

            return col;
        }

        /// <summary>
        /// Same as the three-argument overload, plus a text color; height and alignment stay at
        /// Columna's defaults.
        /// </summary>
        public Columna CrearColumna(string texto, float ancho, Formato tipo, Color colorLetra)
        {
            Columna col = new Columna();
            col.Valor = texto;
            col.Ancho = ancho;
            col.Tipo = tipo;
            col.ColorLetra = colorLetra;

            return col;
        }

        public Columna CrearColumna(string texto, float ancho, Formato tipo, Color colorLetra, int alineacion)
        {
            Columna col = new Columna();
            col.Valor = texto;
            col.Ancho = ancho;
            col.Tipo = tipo;
            col.ColorLetra = colorLetra;
            col.Alineacion = alineacion;

            return col;
        }



        /// <summary>
        /// Builds an image column: Valor is not set, so it keeps Columna's default.
        /// </summary>
        public Columna CrearColumna(Image imagen, float ancho, Formato tipo)
        {
            Columna col = new Columna();
            col.Imagen = imagen;
            col.Ancho = ancho;
            col.Tipo = tipo;

            return col;
        }


        public Formato Tipo
        {
            get
            {
                return _Tipo;
            }

            set
            {
                _Tipo = value;
            }            
        }

        public List<Columna> Columnas
        {
            get
            {
                return _Columnas;
            }
            // Replaces the list reference itself, so columns held in the old list are no longer
            // part of this row, and null is accepted.
            set
            {
                _Columnas = value;
            }
        }        

        public int InicioX
        {
            get
            {
                return _InicioX;
            }
            set
            {
                _InicioX = value;
            }
        }      

        public float Alto
        {
            get
            {
                return _Alto;
            }
            set
            {
                // Stores five more than the value given, so setting 20 reads back 25; copying Alto
                // onto itself adds 5 each time.
                _Alto = value + 5;
            }
        }      

        public bool Repetir
        {
            get
            {
                return _Repetir;
            }
            set
            {
                _Repetir = value;
            }
        }

        public int Ancho
        {
            get { return _Ancho; }
            set { _Ancho = value; }
        }

        /// <summary>
        /// Releases nothing, and images held by the columns are not disposed here.
        /// </summary>
        public void Dispose()
        {

        }
    }
}
