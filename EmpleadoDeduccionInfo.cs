/*
 * Holds one deduction entry for an employee: four integer keys, two double amounts named Gravado
 * and Exento, and two strings. Every property is a plain pass-through to its field. The object
 * computes nothing and keeps whatever values it is given, including zeros, negatives and null
 * strings.
 */
using System;

namespace PribeZa
{
    public class EmpleadoDeduccionInfo : IDisposable
    {
        /// <summary>
        /// The integer keys default to 0, and no setter rejects 0 or negative values. A freshly
        /// built instance is therefore indistinguishable from one whose keys were set to 0.
        /// </summary>
        private System.Int32 _ClaveEmpleadoDeduccion;
        private System.Int32 _ClaveEmpleado;
        private System.Int32 _ClaveDeduccion;
        private System.Int32 _ClaveEmpleadosPlantilla;
        /// <summary>
        /// Gravado and Exento are independent doubles, and no total is kept, so any sum is left to
        /// callers. Binary floating point cannot hold every cent exactly; for example, 0.1 is
        /// stored as an approximation.
        /// </summary>
        private System.Double _Gravado;
        private System.Double _Exento;
        /// <summary>
        /// Strings start as String.Empty, so reads return a non-null value until a caller assigns
        /// null through the setter.
        /// </summary>
        private System.String _ClaveInterna = String.Empty;
        private System.String _Concepto = String.Empty;

        public System.Int32 ClaveEmpleadoDeduccion
        {
            get
            {
                return _ClaveEmpleadoDeduccion;
            }
            set
            {
                _ClaveEmpleadoDeduccion = value;
            }
        }

        public System.Int32 ClaveDeduccion
        {
            get
            {
                return _ClaveDeduccion;
            }
            set
            {
                _ClaveDeduccion = value;
            }
        }

        public System.Int32 ClaveEmpleadosPlantilla
        {
            get
            {
                return _ClaveEmpleadosPlantilla;
            }
            set
            {
                _ClaveEmpleadosPlantilla = value;
            }
        }

        public System.Int32 ClaveEmpleado
        {
            get
            {
                return _ClaveEmpleado;
            }
            set
            {
                _ClaveEmpleado = value;
            }
        }

        public System.Double Gravado
        {
            get
            {
                return _Gravado;
            }
            set
            {
                _Gravado = value;
            }
        }

        public System.Double Exento
        {
            get
            {
                return _Exento;
            }
            set
            {
                _Exento = value;
            }
        }

        public System.String ClaveInterna
        {
            get
            {
                return _ClaveInterna;
            }
            set
            {
                _ClaveInterna = value;
            }
        }

        public System.String Concepto
        {
            get
            {
                return _Concepto;
            }
            set
            {
                _Concepto = value;
            }
        }

        /// <summary>
        /// Only calls GC.SuppressFinalize. The class defines no finalizer and owns nothing to
        /// release, so disposal leaves every value in place.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
