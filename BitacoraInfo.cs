/*
 * Holds one log entry as a mutable record: a short key, description text, a timestamp, reader,
 * event and location text, plus three date values of mixed type. Properties only store and return
 * their fields.
 */
using System;

namespace PribeZa
{
    /// <summary>
    /// Bitacora Info
    /// </summary>
    public class BitacoraInfo:IDisposable
    {
        /// <summary>
        /// Stored as short, so keys above 32767 cannot be held here.
        /// </summary>
        private short _ClaveBitacora;
        private string _Descripcion = string.Empty;
        private DateTime _Fecha = new System.DateTime(1900, 1, 1, 0, 0, 0);
        private string _Lector = string.Empty;
        private string _Evento = string.Empty;
        private string _Ubicacion = string.Empty;
        /// <summary>
        /// FechaCargarDosMax is a DateTime while FechaCargarUno and FechaCargarDos are strings; the
        /// class does no parsing or formatting between them.
        /// </summary>
        private DateTime _FechaCargarDosMax = new System.DateTime(1900, 1, 1, 0, 0, 0);
        private string _FechaCargarUno = string.Empty;
        private string _FechaCargarDos = string.Empty;

        public short ClaveBitacora { get { return _ClaveBitacora; } set { _ClaveBitacora = value; } }
        public string Descripcion { get { return _Descripcion; } set { _Descripcion = value; } }
        public DateTime Fecha { get { return _Fecha; } set { _Fecha = value; } }
        public string Lector { get { return _Lector; } set { _Lector = value; } }
        public string Evento { get { return _Evento; } set { _Evento = value; } }
        public string Ubicacion { get { return _Ubicacion; } set { _Ubicacion = value; } }
        public DateTime FechaCargarDosMax { get { return _FechaCargarDosMax; } set { _FechaCargarDosMax = value; } }
        public string FechaCargarUno { get { return _FechaCargarUno; } set { _FechaCargarUno = value; } }
        public string FechaCargarDos { get { return _FechaCargarDos; } set { _FechaCargarDos = value; } }

        /// <summary>
        /// No resources are held; Dispose only tells the runtime to skip finalization of this
        /// instance.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
