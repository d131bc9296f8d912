/*
 * Holds one record of keys, text and type codes in plain properties. Values come back exactly as
 * set, and Dispose leaves them in place.
 */
using System;

namespace PribeZa
{
    public class PercepcionInfo: IDisposable
    {
        #region "Declaracion de variables"

        /// <summary>
        /// ClavePercepcion is Int16, so it only holds values from -32768 to 32767. An Int32 source
        /// needs an explicit cast before assignment.
        /// </summary>
        private Int16 _ClavePercepcion;

        private String _ClaveInterna = String.Empty;
        private String _Concepto = String.Empty;
        /// <summary>
        /// Tipo is an Int32 and TipoActual is a String. They are stored separately and never kept
        /// in step.
        /// </summary>
        private Int32 _Tipo;
        private String _TipoActual = String.Empty;
        /// <summary>
        /// Diferente is an Int32 that starts at 0 and is stored without any check.
        /// </summary>
        private Int32 _Diferente;

        #endregion

        #region "Propiedades"

        public Int16 ClavePercepcion
        {
            get { return _ClavePercepcion; }
            set { _ClavePercepcion = value; }
        }

        public String ClaveInterna
        {
            get { return _ClaveInterna; }
            set { _ClaveInterna = value; }
        }

        public Int32 Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }

        public String TipoActual
        {
            get { return _TipoActual; }
            set { _TipoActual = value; }
        }

        public String Concepto
        {
            get { return _Concepto; }
            set { _Concepto = value; }
        }

        public Int32 Diferente
        {
            get { return _Diferente; }
            set { _Diferente = value; }
        }

        #endregion

        #region "Constructor y Destructor"

        public PercepcionInfo()
        {

        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
