/*
 * Holds one branch record with a short key, the branch name, and strings named for a server, a
 * database, a user, a port and a password, plus an integer Operacion. Each property stores or
 * returns its field as given, with no validation or formatting. Strings start as String.Empty and
 * numbers at 0.
 */
using System;

namespace PribeZa
{
    public class SucursalesInfo : IDisposable
    {
        /// <summary>
        /// Clave is an Int16, limited to -32768 through 32767, and defaults to 0.
        /// </summary>
        private System.Int16 _Clave;
        private System.String _NombreSucursal = String.Empty;
        private System.String _NombreServidor = String.Empty;
        private System.String _NombreBaseDatos = String.Empty;
        private System.String _NombreUsuario = String.Empty;
        /// <summary>
        /// Puerto is kept as a string, so values are not checked to be numeric or within any port
        /// range; "abc" is accepted.
        /// </summary>
        private System.String _Puerto = String.Empty;
        /// <summary>
        /// Contrasenia is stored and returned as an ordinary string, with no transformation applied
        /// in this class.
        /// </summary>
        private System.String _Contrasenia = String.Empty;
        /// <summary>
        /// Operacion is a plain integer whose values are not defined in this class.
        /// </summary>
        private System.Int32 _Operacion;

        /// <summary>
        /// The empty constructor adds nothing beyond the field initializers, so a new instance
        /// already has empty strings and zero numbers.
        /// </summary>
        public SucursalesInfo()
        {
        }

        #region Propedades

        public System.Int16 Clave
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

        public System.String NombreSucursal
        {
            get
            {
                return _NombreSucursal;
            }
            set
            {
                _NombreSucursal = value;
            }
        }

        public System.String NombreServidor
        {
            get
            {
                return _NombreServidor;
            }
            set
            {
                _NombreServidor = value;
            }
        }

        public System.String NombreBaseDatos
        {
            get
            {
                return _NombreBaseDatos;
            }
            set
            {
                _NombreBaseDatos = value;
            }
        }

        public System.String NombreUsuario
        {
            get
            {
                return _NombreUsuario;
            }
            set
            {
                _NombreUsuario = value;
            }
        }

        public System.String Contrasenia
        {
            get
            {
                return _Contrasenia;
            }
            set
            {
                _Contrasenia = value;
            }
        }

        public System.String Puerto
        {
            get
            {
                return _Puerto;
            }
            set
            {
                _Puerto = value;
            }
        }

        public System.Int32 Operacion
        {
            get
            {
                return _Operacion;
            }
            set
            {
                _Operacion = value;
            }
        }

        #endregion

        /// <summary>
        /// Only calls GC.SuppressFinalize. No field is cleared, so the stored strings remain in the
        /// object after disposal.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
