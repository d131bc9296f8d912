/*
 * Holds one user account record: identity, a password string, group key and name, status, audit
 * names and dates, query options and an optional employee link. Values pass through get/set
 * properties unchanged, with no validation in this class.
 */
using System;

namespace PribeZa
{
    public class UsuarioInfo : IDisposable
    {
        #region Variables

        /// <summary>
        /// ClaveUsuario, ClaveGrupo, PorFechaCreado, ConsultaNormal and ClaveEmpleado are short, so
        /// each holds only -32768 to 32767. An int key such as EmpleadoInfo.ClaveEmpleado needs an
        /// explicit cast to be stored here.
        /// </summary>
        short _ClaveUsuario = 0;
        string _Nombre = string.Empty;
        string _Contrasena = string.Empty;
        short _ClaveGrupo = 0;
        string _NombreGrupo = string.Empty;
        string _Estado = string.Empty;

        string _NombreUsuarioCreo = string.Empty;
        string _NombreUsuarioActualizo = string.Empty;
        
        /// <summary>
        /// These dates default to one second past midnight on 1 January 1900, not midnight as in
        /// the other Info types. A test written against new DateTime(1900, 1, 1) alone does not
        /// match these defaults.
        /// </summary>
        DateTime _FechaCreacion = new DateTime(1900, 1, 1, 0, 0, 1);
        DateTime _FechaActualizacion = new DateTime(1900, 1, 1, 0, 0, 1);

        short _PorFechaCreado = 0;
        short _ConsultaNormal = 0;

        /// <summary>
        /// ClaveEmpleado defaults to 0 and NombreEmpleado to empty, and no check ties the two
        /// together.
        /// </summary>
        short _ClaveEmpleado = 0;
        string _NombreEmpleado = "";

        #endregion
        #region Propiedades

        public short ClaveUsuario
        {
            get { return _ClaveUsuario; }
            set { _ClaveUsuario = value; }
        }

        public string Nombre
        {
            get { return _Nombre; }
            set { _Nombre = value; }
        }

        public string Contrasena
        {
            get { return _Contrasena; }
            set { _Contrasena = value; }
        }

        public short ClaveGrupo
        {
            get { return _ClaveGrupo; }
            set { _ClaveGrupo = value; }
        }

        public string NombreGrupo
        {
            get { return _NombreGrupo; }
            set { _NombreGrupo = value; }
        }

        public string Estado
        {
            get { return _Estado; }
            set { _Estado = value; }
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

        public DateTime FechaCreacion
        {
            get { return _FechaCreacion; }
            set { _FechaCreacion = value; }
        }

        public DateTime FechaActualizacion
        {
            get { return _FechaActualizacion; }
            set { _FechaActualizacion = value; }
        }

        public short PorFechaCreado
        {
            get { return _PorFechaCreado; }
            set { _PorFechaCreado = value; }
        }

        public short ConsultaNormal
        {
            get { return _ConsultaNormal; }
            set { _ConsultaNormal = value; }
        }

        public short ClaveEmpleado
        {
            get { return _ClaveEmpleado; }
            set { _ClaveEmpleado = value; }
        }

        public string NombreEmpleado
        {
            get { return _NombreEmpleado; }
            set { _NombreEmpleado = value; }
        }

        #endregion

        #region Metodos Publicos
        /// <summary>
        /// Destructor de la clase.
        /// </summary>
        public void Dispose()
        {
            // Dispose only suppresses finalization; every field, including Contrasena, keeps its
            // value afterwards.
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
