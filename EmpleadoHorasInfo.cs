/*
 * Holds one row of Double and Int32 values plus a Tipo string, with one plain property for each
 * field. Nothing is computed or checked, and values come back as set.
 */
using System;

namespace PribeZa
{

    public class EmpleadoHorasInfo : IDisposable
    {
        #region "Declaracion de variables"

        private Int32 _ClaveEmpleadoPercepcion;
        private Int32 _ClaveEmpleadosPlantilla;
        private Int32 _ClaveEmpleado;
        /// <summary>
        /// Gravado, Exento, Dias and Horas are Double and start at 0. Fractions such as 1.5 are
        /// kept as given.
        /// </summary>
        private Double _Gravado;
        private Double _Exento;
        private Double _Dias;
        private Double _Horas;
        private String _Tipo = String.Empty;
        #endregion

        #region "Constructor de clase"

        public EmpleadoHorasInfo()
        {
        }

        #endregion

        #region "Declaracion de propiedades"

        /// <summary>
        /// ClaveEmpleadoHoras reads and writes _ClaveEmpleadoPercepcion. The property name and the
        /// field name differ.
        /// </summary>
        public Int32 ClaveEmpleadoHoras
        {
            get { return _ClaveEmpleadoPercepcion; }
            set { _ClaveEmpleadoPercepcion = value; }
        }

        public Int32 ClaveEmpleadosPlantilla
        {
            get { return _ClaveEmpleadosPlantilla; }
            set { _ClaveEmpleadosPlantilla = value; }
        }

        public Int32 ClaveEmpleado
        {
            get { return _ClaveEmpleado; }
            set { _ClaveEmpleado = value; }
        }

        public Double Gravado
        {
            get { return _Gravado; }
            set { _Gravado = value; }
        }

        public Double Exento
        {
            get { return _Exento; }
            set { _Exento = value; }
        }

        public Double Dias
        {
            get { return _Dias; }
            set { _Dias = value; }
        }

        public Double Horas
        {
            get { return _Horas; }
            set { _Horas = value; }
        }

        public String Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }

        #endregion

        #region "IDisposable"

        /// <summary>
        /// SuppressFinalize is the only call here. No field is cleared, so values remain readable
        /// after Dispose.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
