/*
 * Holds one attendance record for an employee as a mutable object: identifiers, scheduled and
 * actual start and end times, flags for lateness, absence, holidays and permission, time totals,
 * pay and bonus figures, and text fields for names and reasons. Each property only reads and
 * writes its own backing field, with no checks and no derived values. Any agreement between
 * related fields therefore depends entirely on the code that fills the object.
 */
using System;

namespace PribeZa
{
    /// <summary>
    /// Asistencia Info
    /// </summary>
    public class AsistenciaInfo:IDisposable
    {
        /// <summary>
        /// Integer keys default to zero, so an unset ClaveEmpleado or NumeroEmpleado looks the same
        /// as a real zero value.
        /// </summary>
        private int _ClaveEmpleado;
        private int _NumeroEmpleado;
        /// <summary>
        /// Text fields start as empty strings, so a new record never returns null from them, but
        /// every setter accepts null and later reads then return null.
        /// </summary>
        private string _NombreEmpleado = string.Empty;
        private int _ClaveHorario;
        /// <summary>
        /// Each DateTime field starts at midnight on the same fixed day rather than at
        /// DateTime.MinValue, so code checking whether a time was filled in must compare against
        /// this default.
        /// </summary>
        private DateTime _HoraInicio = new System.DateTime(1900, 1, 1, 0, 0, 0);
        private DateTime _HoraFin = new System.DateTime(1900, 1, 1, 0, 0, 0);
        private DateTime _InicioActividades = new System.DateTime(1900, 1, 1, 0, 0, 0);
        /// <summary>
        /// JustificacionInicio and JustificacionFin are plain booleans that default to false and
        /// are not tied to the times beside them.
        /// </summary>
        private bool _JustificacionInicio;
        private string _MotivoExtra = string.Empty;
        private DateTime _FinActividades = new System.DateTime(1900, 1, 1, 0, 0, 0);
        private bool _JustificacionFin;
        /// <summary>
        /// Retardo, Falta, EsFalta and DiaFeriado are set independently; nothing here derives one
        /// from another, so a record can hold any combination, such as both Falta and DiaFeriado
        /// true.
        /// </summary>
        private bool _Retardo;
        private bool _Falta;
        private bool _DiaFeriado;
        /// <summary>
        /// The totals from TotalHoras through TiempoExcedente are DateTime values, not TimeSpan;
        /// subtracting two DateTimes in caller code yields a TimeSpan, which must be added to a
        /// base DateTime before it can be stored here.
        /// </summary>
        private DateTime _TotalHoras = new System.DateTime(1900, 1, 1, 0, 0, 0);
        private DateTime _HorasLaborales = new System.DateTime(1900, 1, 1, 0, 0, 0);
        private DateTime _TotalLaboradas = new System.DateTime(1900, 1, 1, 0, 0, 0);
        private DateTime _ExtraPagadas = new System.DateTime(1900, 1, 1, 0, 0, 0);
        private DateTime _HorasAcumuladas = new System.DateTime(1900, 1, 1, 0, 0, 0);
        private DateTime _HorasPermiso = new System.DateTime(1900, 1, 1, 0, 0, 0);
        private string _MotivoPermiso = string.Empty;
        private DateTime _TiempoExtraLaboral = new System.DateTime(1900, 1, 1, 0, 0, 0);
        private DateTime _TiempoAcumuladoLaboral = new System.DateTime(1900, 1, 1, 0, 0, 0);
        private DateTime _TiempoComida = new System.DateTime(1900, 1, 1, 0, 0, 0);
        private DateTime _TotalComida = new System.DateTime(1900, 1, 1, 0, 0, 0);
        private DateTime _TiempoExcedente = new System.DateTime(1900, 1, 1, 0, 0, 0);
        /// <summary>
        /// Sueldo and the bonus amounts are double, so sums built from them follow binary
        /// floating-point rounding.
        /// </summary>
        private double _Sueldo;
        /// <summary>
        /// Percent values are whole ints with no range check; negatives or values above 100 are
        /// stored as given.
        /// </summary>
        private int _PorcentajeExtra;
        private bool _Bonificaciones;
        private int _TipoBonificacion;
        /// <summary>
        /// MinutosBonificacion is a DateTime while MinutosLaborales is an int, so comparing the two
        /// minute values needs a conversion in caller code.
        /// </summary>
        private DateTime _MinutosBonificacion = new System.DateTime(1900, 1, 1, 0, 0, 0);
        private int _PorcentajeBonificacion;
        private int _Motivo;
        private string _MotivoFalta = "";
        private bool _EsFalta;
        private string _CodigoJustificacion = string.Empty;
        private string _MotivoSancion = string.Empty;
        private string _NombreHorario = string.Empty;
        private string _AreaEmpleado = string.Empty;
        private string _PuestoEmpleado = string.Empty;
        private bool _TienePermiso;
        /// <summary>
        /// Each bonus keeps its type text, amount and receive flag in separate fields; setting
        /// RecibeBonoTemprano or RecibeBonoAsistencia to false leaves the matching amount
        /// unchanged.
        /// </summary>
        private string _TipoBonoTemprano = string.Empty;
        private string _TipoBonoAsistencia = string.Empty;
        private double _MontoBonoTemprano;
        private double _MontoBonoAsistencia;
        private bool _RecibeBonoTemprano;
        private bool _RecibeBonoAsistencia;
        private int _MinutosLaborales;
        /// <summary>
        /// PermisoComida and TienePermiso are separate flags, and neither one clears HorasPermiso
        /// or MotivoPermiso.
        /// </summary>
        private bool _PermisoComida;

        /// <summary>
        /// Every property below is pass-through: get returns the field as last set and set stores
        /// the value unchanged, raising no events.
        /// </summary>
        public int ClaveEmpleado { get { return _ClaveEmpleado; } set { _ClaveEmpleado = value; } }
        public int NumeroEmpleado { get { return _NumeroEmpleado; } set { _NumeroEmpleado = value; } }
        public string NombreEmpleado { get { return _NombreEmpleado; } set { _NombreEmpleado = value; } }
        public int ClaveHorario { get { return _ClaveHorario; } set { _ClaveHorario = value; } }
        public DateTime HoraInicio { get { return _HoraInicio; } set { _HoraInicio = value; } }
        public DateTime HoraFin { get { return _HoraFin; } set { _HoraFin = value; } }
        public DateTime InicioActividades { get { return _InicioActividades; } set { _InicioActividades = value; } }
        public bool JustificacionInicio { get { return _JustificacionInicio; } set { _JustificacionInicio = value; } }
        public string MotivoExtra { get { return _MotivoExtra; } set { _MotivoExtra = value; } }
        public DateTime FinActividades { get { return _FinActividades; } set { _FinActividades = value; } }
        public bool JustificacionFin { get { return _JustificacionFin; } set { _JustificacionFin = value; } }
        public bool Retardo { get { return _Retardo; } set { _Retardo = value; } }
        public bool Falta { get { return _Falta; } set { _Falta = value; } }
        public bool DiaFeriado { get { return _DiaFeriado; } set { _DiaFeriado = value; } }
        public DateTime TotalHoras { get { return _TotalHoras; } set { _TotalHoras = value; } }
        public DateTime HorasLaborales { get { return _HorasLaborales; } set { _HorasLaborales = value; } }
        public DateTime TotalLaboradas { get { return _TotalLaboradas; } set { _TotalLaboradas = value; } }
        public DateTime ExtraPagadas { get { return _ExtraPagadas; } set { _ExtraPagadas = value; } }
        public DateTime HorasAcumuladas { get { return _HorasAcumuladas; } set { _HorasAcumuladas = value; } }
        public DateTime HorasPermiso { get { return _HorasPermiso; } set { _HorasPermiso = value; } }
        public string MotivoPermiso { get { return _MotivoPermiso; } set { _MotivoPermiso = value; } }
        public DateTime TiempoExtraLaboral { get { return _TiempoExtraLaboral; } set { _TiempoExtraLaboral = value; } }
        public DateTime TiempoAcumuladoLaboral { get { return _TiempoAcumuladoLaboral; } set { _TiempoAcumuladoLaboral = value; } }
        public DateTime TiempoComida { get { return _TiempoComida; } set { _TiempoComida = value; } }
        public DateTime TotalComida { get { return _TotalComida; } set { _TotalComida = value; } }
        public DateTime TiempoExcedente { get { return _TiempoExcedente; } set { _TiempoExcedente = value; } }
        public double Sueldo { get { return _Sueldo; } set { _Sueldo = value; } }
        public int PorcentajeExtra { get { return _PorcentajeExtra; } set { _PorcentajeExtra = value; } }
        public bool Bonificaciones { get { return _Bonificaciones; } set { _Bonificaciones = value; } }
        public int TipoBonificacion { get { return _TipoBonificacion; } set { _TipoBonificacion = value; } }
        public DateTime MinutosBonificacion { get { return _MinutosBonificacion; } set { _MinutosBonificacion = value; } }
        public int PorcentajeBonificacion { get { return _PorcentajeBonificacion; } set { _PorcentajeBonificacion = value; } }
        public int Motivo { get { return _Motivo; } set { _Motivo = value; } }
        public string MotivoFalta { get { return _MotivoFalta; } set { _MotivoFalta = value; } }
        public bool EsFalta { get { return _EsFalta; } set { _EsFalta = value; } }
        public string CodigoJustificacion { get { return _CodigoJustificacion; } set { _CodigoJustificacion = value; } }
        public string MotivoSancion { get { return _MotivoSancion; } set { _MotivoSancion = value; } }
        public string NombreHorario { get { return _NombreHorario; } set { _NombreHorario = value; } }
        public string AreaEmpleado { get { return _AreaEmpleado; } set { _AreaEmpleado = value; } }
        public string PuestoEmpleado { get { return _PuestoEmpleado; } set { _PuestoEmpleado = value; } }
        public bool TienePermiso { get { return _TienePermiso; } set { _TienePermiso = value; } }
        public string TipoBonoTemprano { get { return _TipoBonoTemprano; } set { _TipoBonoTemprano = value; } }
        public string TipoBonoAsistencia { get { return _TipoBonoAsistencia; } set { _TipoBonoAsistencia = value; } }
        public double MontoBonoTemprano { get { return _MontoBonoTemprano; } set { _MontoBonoTemprano = value; } }
        public double MontoBonoAsistencia { get { return _MontoBonoAsistencia; } set { _MontoBonoAsistencia = value; } }
        public bool RecibeBonoTemprano { get { return _RecibeBonoTemprano; } set { _RecibeBonoTemprano = value; } }
        public bool RecibeBonoAsistencia { get { return _RecibeBonoAsistencia; } set { _RecibeBonoAsistencia = value; } }
        public int MinutosLaborales { get { return _MinutosLaborales; } set { _MinutosLaborales = value; } }
        public bool PermisoComida { get { return _PermisoComida; } set { _PermisoComida = value; } }

        /// <summary>
        /// Dispose has an empty body; implementing IDisposable lets an instance sit in a using
        /// statement, and disposing it changes no field.
        /// </summary>
        public void Dispose()
        {
            
        }
    }
}
