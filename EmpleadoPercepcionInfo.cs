/*
 * Holds one EmpleadoPercepcion entry: int keys linking it to a percepcion, an EmpleadosPlantilla
 * row and an employee, two double amounts named Gravado and Exento, and ClaveInterna and Concepto
 * text. Values are only stored and returned.
 */
using System;

namespace PribeZa
{
    /// <summary>
    /// Empleado Percepcion Info
    /// </summary> 
    public class EmpleadoPercepcionInfo:IDisposable
    {
        private int _ClaveEmpleadoPercepcion;
        private int _ClavePercepcion;
        private int _ClaveEmpleadosPlantilla;
        private int _ClaveEmpleado;
        /// <summary>
        /// Gravado and Exento are kept apart and no total is stored, so callers add them when a sum
        /// is needed.
        /// </summary>
        private double _Gravado;
        private double _Exento;
        private string _ClaveInterna = string.Empty;
        private string _Concepto = string.Empty;

        #region Propiedades
        public int ClaveEmpleadoPercepcion { get { return _ClaveEmpleadoPercepcion; } set { _ClaveEmpleadoPercepcion = value; } }
        public int ClavePercepcion { get { return _ClavePercepcion; } set { _ClavePercepcion = value; } }
        public int ClaveEmpleadosPlantilla { get { return _ClaveEmpleadosPlantilla; } set { _ClaveEmpleadosPlantilla = value; } }
        public double Gravado { get { return _Gravado; } set { _Gravado = value; } }
        public double Exento { get { return _Exento; } set { _Exento = value; } }
        public string ClaveInterna { get { return _ClaveInterna; } set { _ClaveInterna = value; } }
        public string Concepto { get { return _Concepto; } set { _Concepto = value; } }
        public int ClaveEmpleado { get { return _ClaveEmpleado; } set { _ClaveEmpleado = value; } }
        #endregion

        /// <summary>
        /// Dispose only suppresses finalization; nothing is released.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
