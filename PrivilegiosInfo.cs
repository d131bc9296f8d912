/*
 * Holds one group's access settings for a module: a group key, a module name as text, and a set of
 * Int16 action settings. Each property is a direct read or write of its field. The class makes no
 * decision about access itself, so whatever reads these values decides how each number is
 * interpreted.
 */
using System;

namespace PribeZa
{
    public class PrivilegiosInfo : IDisposable
    {
        /// <summary>
        /// ClaveGrupo is an Int16, so only values from -32768 to 32767 fit. Assigning a larger
        /// Int32 from elsewhere needs an explicit cast that can overflow.
        /// </summary>
        private System.Int16 _ClaveGrupo;
        /// <summary>
        /// Modulo is free text compared by whoever reads it. An empty string, the default, matches
        /// no module name unless a caller uses empty text.
        /// </summary>
        private System.String _Modulo = String.Empty;
        /// <summary>
        /// The action settings are Int16 rather than Boolean, so any short value is accepted,
        /// including negatives or 2. All of them default to 0, and no setter limits the range.
        /// </summary>
        private System.Int16 _Visualizar;
        private System.Int16 _Crear;
        private System.Int16 _Modificar;
        private System.Int16 _Eliminar;
        private System.Int16 _VerReporte;
        private System.Int16 _ExportarExcel;
        private System.Int16 _Cancelar;
        private System.Int16 _Timbrar;

        public System.Int16 ClaveGrupo
        {
            get
            {
                return _ClaveGrupo;
            }
            set
            {
                _ClaveGrupo = value;
            }
        }

        public System.String Modulo
        {
            get
            {
                return _Modulo;
            }
            set
            {
                _Modulo = value;
            }
        }

        public System.Int16 Visualizar
        {
            get
            {
                return _Visualizar;
            }
            set
            {
                _Visualizar = value;
            }
        }

        public System.Int16 Crear
        {
            get
            {
                return _Crear;
            }
            set
            {
                _Crear = value;
            }
        }

        public System.Int16 Modificar
        {
            get
            {
                return _Modificar;
            }
            set
            {
                _Modificar = value;
            }
        }

        public System.Int16 Eliminar
        {
            get
            {
                return _Eliminar;
            }
            set
            {
                _Eliminar = value;
            }
        }

        public System.Int16 VerReporte
        {
            get
            {
                return _VerReporte;
            }
            set
            {
                _VerReporte = value;
            }
        }

        public System.Int16 ExportarExcel
        {
            get
            {
                return _ExportarExcel;
            }
            set
            {
                _ExportarExcel = value;
            }
        }

        public System.Int16 Cancelar
        {
            get
            {
                return _Cancelar;
            }
            set
            {
                _Cancelar = value;
            }
        }

        public System.Int16 Timbrar
        {
            get
            {
                return _Timbrar;
            }
            set
            {
                _Timbrar = value;
            }
        }

        /// <summary>
        /// Only calls GC.SuppressFinalize; no resource is held, and the values stay readable
        /// afterwards.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
