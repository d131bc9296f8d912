/*
 * Holds one hours entry keyed by Clave and linked through ClaveNomina. Gravado, Exento, Dias and
 * Horas are doubles and Tipo is a string, all stored and returned unchanged with no calculation.
 */
using System;

namespace PribeZa
{
    public class NominaHorasInfo : IDisposable
    {
        #region Variables

        int _Clave = 0;
        int _ClaveNomina = 0;

        double _Gravado = 0;
        double _Exento = 0;
        /// <summary>
        /// Dias and Horas are double, so fractions such as 1.5 days or 7.25 hours fit; nothing here
        /// keeps the two consistent with each other.
        /// </summary>
        double _Dias = 0;
        double _Horas = 0;
        /// <summary>
        /// Tipo starts as an empty string, not null.
        /// </summary>
        string _Tipo = string.Empty;

        #endregion

        #region Propiedades

        public int Clave
        {
            get { return _Clave; }
            set { _Clave = value; }
        }

        public int ClaveNomina
        {
            get { return _ClaveNomina; }
            set { _ClaveNomina = value; }
        }

        public double Gravado
        {
            get { return _Gravado; }
            set { _Gravado = value; }
        }

        public double Exento
        {
            get { return _Exento; }
            set { _Exento = value; }
        }

        public double Dias
        {
            get { return _Dias; }
            set { _Dias = value; }
        }

        public double Horas
        {
            get { return _Horas; }
            set { _Horas = value; }
        }

        public string Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }
                
        #endregion

        #region Metodos Publicos
        /// <summary>
        /// Destructor de la clase.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
