/*
 * Holds a group record with a short key, a name, creator and updater names, creation and update
 * timestamps, two short settings and a list of PrivilegiosInfo. The constructor creates an empty
 * list, so Privilegios is non-null on a new instance; the setter can replace it with any list,
 * including null.
 */
using System;
using System.Collections.Generic;

namespace PribeZa
{
    /// <summary>
    /// Grupo Info
    /// </summary>
    public class GrupoInfo: IDisposable
    {
        private short _ClaveGrupo;
        private string _Nombre = string.Empty;
        private string _NombreUsuarioCreo = string.Empty;
        private string _NombreUsuarioActualizo = string.Empty;
        /// <summary>
        /// Both timestamps default to one second past midnight on a fixed day, unlike the midnight
        /// defaults elsewhere, so an unset check must match this exact value.
        /// </summary>
        private DateTime _FechaCreacion = new System.DateTime(1900, 1, 1, 0, 0, 1);
        private DateTime _FechaActualizacion = new System.DateTime(1900, 1, 1, 0, 0, 1);
        private short _ConsultaNormal;
        private short _CargarPrivilegios;
        private List<PrivilegiosInfo> _Privilegios;

        public short ClaveGrupo { get { return _ClaveGrupo; } set { _ClaveGrupo = value; } }
        public string Nombre { get { return _Nombre; } set { _Nombre = value; } }
        public string NombreUsuarioCreo { get { return _NombreUsuarioCreo; } set { _NombreUsuarioCreo = value; } }
        public string NombreUsuarioActualizo { get { return _NombreUsuarioActualizo; } set { _NombreUsuarioActualizo = value; } }
        public DateTime FechaCreacion { get { return _FechaCreacion; } set { _FechaCreacion = value; } }
        public DateTime FechaActualizacion { get { return _FechaActualizacion; } set { _FechaActualizacion = value; } }

        /// <summary>
        /// ConsultaNormal and CargarPrivilegios are short values stored unchanged; the class never
        /// reads them itself.
        /// </summary>
        public short ConsultaNormal { get { return _ConsultaNormal; } set { _ConsultaNormal = value; } }

        /// <summary>
        /// Privilegios
        /// </summary>
        public short CargarPrivilegios { get { return this._CargarPrivilegios; } set { this._CargarPrivilegios = value; } }

        /// <summary>
        /// Privilegios
        /// </summary>
        public List<PrivilegiosInfo> Privilegios { get { return this._Privilegios; } set { this._Privilegios = value; } }

        /// <summary>
        /// Grupo Info
        /// </summary>
        public GrupoInfo()
        {
           // Building the list here means reading Privilegios on a new instance returns an empty
           // list that callers can add to directly.
           this._Privilegios = new List<PrivilegiosInfo>();
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
