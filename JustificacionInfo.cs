/*
 * Holds one justification entry linked to another record through ClaveRegistro, with a real date
 * and time, a reason text, audit user names and an update date. Its private fields are exposed
 * unchanged through get/set properties. Dates default to midnight on 1 January 1900 and strings to
 * empty.
 */
using System;

namespace PribeZa
{
    public class JustificacionInfo : IDisposable
    {
        #region Variables

        /// <summary>
        /// ClaveJustificacion is a short (-32768 to 32767) while ClaveRegistro is an int, so an int
        /// key assigned to ClaveJustificacion needs an explicit cast.
        /// </summary>
        private short _ClaveJustificacion;
        private int _ClaveRegistro;
        private DateTime _FechaHoraReal = new DateTime(1900, 1, 1, 0, 0, 0);
        private string _MotivoJustificacion = string.Empty;

        private string _NombreUsuarioCreo = string.Empty;
        private string _NombreUsuarioActualizo = string.Empty;
        
        /// <summary>
        /// Only an update date is kept: unlike EmpleadoInfo and UsuarioInfo there is no creation
        /// date, although both the creator and updater names are stored.
        /// </summary>
        private DateTime _FechaActualizacion = new DateTime(1900, 1, 1, 0, 0, 0);

        #endregion

        #region Propiedades

        public short ClaveJustificacion
        {
            get { return _ClaveJustificacion; }
            set { _ClaveJustificacion = value; }
        }

        public int ClaveRegistro
        {
            get { return _ClaveRegistro; }
            set { _ClaveRegistro = value; }
        }

        public DateTime FechaHoraReal
        {
            get { return _FechaHoraReal; }
            set { _FechaHoraReal = value; }
        }

        public string MotivoJustificacion
        {
            get { return _MotivoJustificacion; }
            set { _MotivoJustificacion = value; }
        }

        public string NombreUsuarioCreo
        {
            get { return _NombreUsuarioCreo; }
            set { _NombreUsuarioCreo = value; }
        }

        public string NombreUsuarioActualizo
        {
            get { return _NombreUsuarioActualizo; }
            set { _NombreUsuarioActualizo = value; }
        }

       
        public DateTime FechaActualizacion
        {
            get { return _FechaActualizacion; }
            set { _FechaActualizacion = value; }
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
