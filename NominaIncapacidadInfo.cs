/*
 * Holds one incapacity line of a payroll: two integer keys, taxed and exempt double amounts, a day
 * count and a type. Each property passes straight through to its field, with no checks and no
 * derived totals.
 */
using System;

namespace PribeZa
{
    public class NominaIncapacidadInfo : IDisposable
    {
        private System.Int32 _Clave;
        private System.Int32 _ClaveNomina;
        private System.Double _Gravado;
        private System.Double _Exento;
        /// <summary>
        /// Dias is a double, so fractional days are kept. No link to Gravado or Exento is enforced;
        /// for example, 3 days with both amounts left at 0 stays that way.
        /// </summary>
        private System.Double _Dias;
        /// <summary>
        /// Tipo is a string here, while NominaCalculoInfo and PermisoInfo store TipoIncapacidad as
        /// Int32, so exchanging types between these classes requires converting text to a number
        /// and back.
        /// </summary>
        private System.String _Tipo = String.Empty;

        public System.Int32 Clave
        {
            get
            {
                return _Clave;
            }
            set
            {
                _Clave = value;
            }
        }

        public System.Int32 ClaveNomina
        {
            get
            {
                return _ClaveNomina;
            }
            set
            {
                _ClaveNomina = value;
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

        public System.Double Dias
        {
            get
            {
                return _Dias;
            }
            set
            {
                _Dias = value;
            }
        }

        public System.String Tipo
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

        /// <summary>
        /// Only calls GC.SuppressFinalize; nothing is released and all values remain readable.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
