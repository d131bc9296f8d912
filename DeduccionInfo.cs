/*
 * Holds one deduction record as mutable fields behind plain get/set properties, with no validation
 * or logic of its own. Callers fill it and read it back, and Dispose only suppresses finalization,
 * so it releases nothing.
 */
using System;

namespace PribeZa
{
    public class DeduccionInfo : IDisposable
    {
        #region Variables

        /// <summary>
        /// ClaveDeduccion is a short, so it holds only -32768 to 32767. The two string fields start
        /// as empty strings and become null only if a caller assigns null.
        /// </summary>
        short _ClaveDeduccion = 0;
        string _ClaveInterna = string.Empty;
        int _Tipo;

        string _TipoActual = string.Empty;
        string _Concepto = string.Empty;
        int _Diferente;
        #endregion

        #region Propiedades

        public short ClaveDeduccion
        {
            get { return _ClaveDeduccion; }
            set { _ClaveDeduccion = value; }
        }

        public string ClaveInterna
        {
            get { return _ClaveInterna; }
            set { _ClaveInterna = value; }
        }

        public int Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }

        public string TipoActual
        {
            get { return _TipoActual; }
            set { _TipoActual = value; }
        }

        public string Concepto
        {
            get { return _Concepto; }
            set { _Concepto = value; }
        }

        public int Diferente
        {
            get { return _Diferente; }
            set { _Diferente = value; }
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
