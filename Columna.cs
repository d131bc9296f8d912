/*
 * Holds one column's settings as plain read-write properties: width, height, text value, text
 * color, image, integer alignment, a Formato value and a list of Fila objects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace PribeZa
{
    class Columna : IDisposable
    {
        float _Ancho;
        /// <summary>
        /// Starts as an empty list, not null, so rows can be added at once.
        /// </summary>
        List<Fila> _Filas = new List<Fila>();
        Color _ColorLetra = Color.Black;
        /// <summary>
        /// Defaults give black text and an empty string, never a null value.
        /// </summary>
        string _Valor = string.Empty;
        Formato _Tipo;
        Image _Imagen;
        /// <summary>
        /// No range check; like width and height it starts at 0.
        /// </summary>
        int _Alineacion;
        float _Alto;

        public Columna()
        { }

        public float Ancho
        {
            get { return _Ancho; }
            set { _Ancho = value; }
        }
        public string Valor
        {
            get { return _Valor; }
            set { _Valor = value; }
        }
        public Formato Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }
        public Image Imagen
        {
            get { return _Imagen; }
            set { _Imagen = value; }
        }
        public List<Fila> Filas
        {
            get { return _Filas; }
            // Stores the passed reference as is, including null.
            set { _Filas = value; }
        }
        public Color ColorLetra
        {
            get { return _ColorLetra; }
            set { _ColorLetra = value; }
        }
        public int Alineacion
        {
            get { return _Alineacion; }
            set { _Alineacion = value; }
        }
        public float Alto
        {
            get { return _Alto; }
            set { _Alto = value; }
        }

        public void Dispose()
        {
        }
    }
}
