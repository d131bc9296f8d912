/*
 * Describes a schedule: keys for it and a temporary one, rotation and count settings, minute
 * thresholds, name, type, audit names and dates, several integer switches and a total of hours,
 * plus a list of TiemposHorarioInfo rows. The constructor starts that list empty. Each row carries
 * its own ClaveHorario, which this class neither sets nor checks against its own key, so keeping
 * them matched falls to the code that loads the rows.
 */
using System;
using System.Collections.Generic;

namespace PribeZa
{
    /// <summary>
    /// Horario Info
    /// </summary>
    public class HorarioInfo: IDisposable
    {
        private int _ClaveHorario;
        private int _ClaveHorarioTemporal;
        private int _CuandoRotar;
        private int _NumeroHorarios;
        /// <summary>
        /// MinutosRetardo and MinutosFalta are plain ints with no range check and no ordering
        /// enforced between them.
        /// </summary>
        private int _MinutosRetardo;
        private int _MinutosFalta;
        private int _Reemplazar;
        private string _Nombre = string.Empty;
        private string _TipoHorario = string.Empty;
        private string _NombreUsuarioCreo = string.Empty;
        private string _NombreUsuarioActualizo = string.Empty;
        /// <summary>
        /// Date defaults are midnight on a fixed day, built without a time argument.
        /// </summary>
        private DateTime _FechaCreacion = new DateTime(1900, 1, 1);
        private DateTime _FechaActualizacion = new DateTime(1900, 1, 1);
        private DateTime _FechaReemplazar = new DateTime(1900, 1, 1);
        private List<TiemposHorarioInfo> _Tiempos;
        /// <summary>
        /// ConsultaNormal, PorFechaCreado, CargarTiemposHorario, ContabilizarComoHrsExtra and
        /// AsistenciaPerfecta are ints rather than bools, so any integer is stored as given, not
        /// just zero or one.
        /// </summary>
        private int _ConsultaNormal;
        private int _PorFechaCreado;
        private int _CargarTiemposHorario;
        /// <summary>
        /// This TotalHoras is a double kept independently of the TotalHoras on each row in Tiempos;
        /// nothing here sums the rows into it.
        /// </summary>
        private double _TotalHoras;
        private int _ContabilizarComoHrsExtra;
        private int _AsistenciaPerfecta;

        public int ClaveHorario { get { return _ClaveHorario; } set { _ClaveHorario = value; } }
        public int ClaveHorarioTemporal { get { return _ClaveHorarioTemporal; } set { _ClaveHorarioTemporal = value; } }
        public string Nombre { get { return _Nombre; } set { _Nombre = value; } }
        public string TipoHorario { get { return _TipoHorario; } set { _TipoHorario = value; } }
        public int CuandoRotar { get { return _CuandoRotar; } set { _CuandoRotar = value; } }
        public int NumeroHorarios { get { return _NumeroHorarios; } set { _NumeroHorarios = value; } }
        public int MinutosRetardo { get { return _MinutosRetardo; } set { _MinutosRetardo = value; } }
        public int MinutosFalta { get { return _MinutosFalta; } set { _MinutosFalta = value; } }
        public string NombreUsuarioCreo { get { return _NombreUsuarioCreo; } set { _NombreUsuarioCreo = value; } }
        public string NombreUsuarioActualizo { get { return _NombreUsuarioActualizo; } set { _NombreUsuarioActualizo = value; } }
        public DateTime FechaCreacion { get { return _FechaCreacion; } set { _FechaCreacion = value; } }
        public DateTime FechaActualizacion { get { return _FechaActualizacion; } set { _FechaActualizacion = value; } }
        public DateTime FechaReemplazar { get { return _FechaReemplazar; } set { _FechaReemplazar = value; } }
        public int Reemplazar { get { return _Reemplazar; } set { _Reemplazar = value; } }

        /// <summary>
        /// Tiempos del Horario
        /// </summary>
        public List<TiemposHorarioInfo> Tiempos { get { return this._Tiempos; } set { this._Tiempos = value; } }
        public int ConsultaNormal { get { return _ConsultaNormal; } set { _ConsultaNormal = value; } }
        public int PorFechaCreado { get { return _PorFechaCreado; } set { _PorFechaCreado = value; } }
        public int CargarTiemposHorario { get { return _CargarTiemposHorario; } set { _CargarTiemposHorario = value; } }
        public double TotalHoras { get { return this._TotalHoras; } set { this._TotalHoras = value; } }
        public int ContabilizarComoHrsExtra { get { return _ContabilizarComoHrsExtra; } set { _ContabilizarComoHrsExtra = value; } }
        public int AsistenciaPerfecta { get { return _AsistenciaPerfecta; } set { _AsistenciaPerfecta = value; } }

        /// <summary>
        /// Horario Info
        /// </summary>
        public HorarioInfo()
        {
            // Creating the list here means Tiempos is never null on a new instance; assigning
            // through the setter replaces the list object rather than copying its items.
            this._Tiempos = new List<TiemposHorarioInfo>();
        }

        /// <summary>
        /// Dispose releases nothing and only suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
