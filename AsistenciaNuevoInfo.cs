/*
 * Holds one record of values in plain properties, each backed by a private field, with no logic
 * between them. Callers create an instance with the empty constructor, set what they have, and
 * read values back. A value comes back exactly as it was last set, or as its field's starting
 * value if never set. Nothing is computed or checked here. Flags such as Falta and EsFalta are
 * stored separately, and so are time quantities such as TotalHoras. Disposing the object releases
 * nothing and changes no value.
 */
using System;

namespace PribeZa
{
    /// <summary>
    /// IDisposable allows the object to be used in a using block, but Dispose below has an empty
    /// body, so the object stays fully usable afterwards.
    /// </summary>
    public class AsistenciaNuevoInfo: IDisposable
    { 
        #region "Declaracion de variables"       
        /// <summary>
        /// Int32 fields start at 0, so an unset ClaveEmpleado or NumeroEmpleado reads as 0 and
        /// cannot be told apart from a real 0.
        /// </summary>
        private Int32 _ClaveEmpleado;
        private Int32 _NumeroEmpleado;
        /// <summary>
        /// String fields start as empty strings, so an unset name reads as "" rather than null. The
        /// setters still store null if given null, so callers must not assume a non-null value.
        /// </summary>
        private String _NombreEmpleado = String.Empty;
        private Int32 _ClaveHorario;
        private String _NombreHorario = String.Empty;
        /// <summary>
        /// DateTime fields start at 1900-01-01 00:00:00 instead of default(DateTime), 0001-01-01.
        /// Any check for an unset value has to compare against that 1900 date.
        /// </summary>
        private DateTime _HoraInicio = new DateTime(1900, 01, 01, 00, 00, 00);
        private DateTime _HoraFin = new DateTime(1900, 01, 01, 00, 00, 00);
        private DateTime _InicioActividades = new DateTime(1900, 01, 01, 00, 00, 00);
        /// <summary>
        /// Boolean fields start false. No setter updates another flag, so each one changes only
        /// when its own property is set.
        /// </summary>
        private Boolean _JustificacionInicio;
        private String _MotivoExtra = String.Empty;
        private DateTime _FinActividades = new DateTime(1900, 01, 01, 00, 00, 00);
        private Boolean _JustificacionFin;
        private Boolean _Retardo;
        private Boolean _Falta;
        private Boolean _DiaFeriado;
        /// <summary>
        /// These quantities are DateTime values, not TimeSpan. An amount is carried by the
        /// time-of-day components, for example 08:30 on 1900-01-01 for eight and a half. The
        /// starting value has zero hours and zero minutes. An amount of 24 or more would roll the
        /// date forward, so the time part alone would no longer show it.
        /// </summary>
        private DateTime _TotalHoras = new DateTime(1900, 01, 01, 00, 00, 00);
        private DateTime _TotalComida = new DateTime(1900, 01, 01, 00, 00, 00);
        private DateTime _TiempoExcedente = new DateTime(1900, 01, 01, 00, 00, 00);
        private DateTime _HorasLaborales = new DateTime(1900, 01, 01, 00, 00, 00);
        private DateTime _TotalLaboradas = new DateTime(1900, 01, 01, 00, 00, 00);
        private DateTime _ExtraPagadas = new DateTime(1900, 01, 01, 00, 00, 00);
        private DateTime _HorasAcumuladas = new DateTime(1900, 01, 01, 00, 00, 00);
        private DateTime _HorasPermiso = new DateTime(1900, 01, 01, 00, 00, 00);
        private DateTime _HorasSancion = new DateTime(1900, 01, 01, 00, 00, 00);
        private DateTime _TiempoExtraLaboral = new DateTime(1900, 01, 01, 00, 00, 00);
        private DateTime _TiempoAcumuladoLaboral = new DateTime(1900, 01, 01, 00, 00, 00);
        private DateTime _TiempoAcumuladoComida = new DateTime(1900, 01, 01, 00, 00, 00);
        private DateTime _TiempoExtraComida = new DateTime(1900, 01, 01, 00, 00, 00);
        private DateTime _TiempoComida = new DateTime(1900, 01, 01, 00, 00, 00);
        /// <summary>
        /// Sueldo is a Double, so amounts are stored as binary floating point and are not rounded
        /// here.
        /// </summary>
        private Double _Sueldo;
        /// <summary>
        /// PorcentajeExtra and PorcentajeBonificacion are Int32, so only whole numbers can be
        /// stored. For example, 25 stays 25 and no fraction is kept.
        /// </summary>
        private Int32 _PorcentajeExtra;
        private Boolean _Bonificaciones;
        private Int32 _TipoBonificacion;
        /// <summary>
        /// MinutosBonificacion is a DateTime, while MinutosLaborales further down is an Int32. Code
        /// that combines them must first convert one form into the other.
        /// </summary>
        private DateTime _MinutosBonificacion = new DateTime(1900, 01, 01, 00, 00, 00);
        private Int32 _PorcentajeBonificacion;
        private Int32 _Motivo;
        /// <summary>
        /// Starting this field with "" gives the same value as String.Empty on the other string
        /// fields.
        /// </summary>
        private String _MotivoFalta = "";
        /// <summary>
        /// EsFalta and Falta have separate fields, so setting one leaves the other unchanged.
        /// </summary>
        private Boolean _EsFalta;
        private String _TipoBonoTemprano = String.Empty;
        private String _TipoBonoAsistencia = String.Empty;
        private Double _MontoBonoTemprano;
        private Double _MontoBonoAsistencia;
        private Boolean _RecibeBonoTemprano;
        private Boolean _RecibeBonoAsistencia;
        private Int32 _MinutosLaborales;
        private Boolean _TienePermiso;
        private Boolean _PermisoComida;
        #endregion

        #region "Constructor de clase"
        public AsistenciaNuevoInfo()
        {
        }
        #endregion

        #region "Declaracion de propiedades"
        /// <summary>
        /// Each setter stores its value directly with no range or format check, so negative numbers
        /// and out-of-range values are accepted.
        /// </summary>
        public Int32 ClaveEmpleado
        {
            get { return _ClaveEmpleado; }
            set { _ClaveEmpleado = value; }
        }

        public Int32 NumeroEmpleado
        {
            get { return _NumeroEmpleado; }
            set { _NumeroEmpleado = value; }
        }

        public String NombreEmpleado
        {
            get { return _NombreEmpleado; }
            set { _NombreEmpleado = value; }
        }

        public Int32 ClaveHorario
        {
            get { return _ClaveHorario; }
            set { _ClaveHorario = value; }
        }

        public String NombreHorario
        {
            get { return _NombreHorario; }
            set { _NombreHorario = value; }
        }

        public DateTime HoraInicio
        {
            get { return _HoraInicio; }
            set { _HoraInicio = value; }
        }

        public DateTime HoraFin
        {
            get { return _HoraFin; }
            set { _HoraFin = value; }
        }

        public DateTime InicioActividades
        {
            get { return _InicioActividades; }
            set { _InicioActividades = value; }
        }

        public Boolean JustificacionInicio
        {
            get { return _JustificacionInicio; }
            set { _JustificacionInicio = value; }
        }

        public String MotivoExtra
        {
            get { return _MotivoExtra; }
            set { _MotivoExtra = value; }
        }

        /// <summary>
        /// Nothing here checks FinActividades against InicioActividades, so an end earlier than the
        /// start is stored as given.
        /// </summary>
        public DateTime FinActividades
        {
            get { return _FinActividades; }
            set { _FinActividades = value; }
        }

        public Boolean JustificacionFin
        {
            get { return _JustificacionFin; }
            set { _JustificacionFin = value; }
        }

        public Boolean Retardo
        {
            get { return _Retardo; }
            set { _Retardo = value; }
        }

        public Boolean Falta
        {
            get { return _Falta; }
            set { _Falta = value; }
        }

        public Boolean DiaFeriado
        {
            get { return _DiaFeriado; }
            set { _DiaFeriado = value; }
        }

        public DateTime TotalHoras
        {
            get { return _TotalHoras; }
            set { _TotalHoras = value; }
        }

        public DateTime TotalComida
        {
            get { return _TotalComida; }
            set { _TotalComida = value; }
        }

        public DateTime TiempoExcedente
        {
            get { return _TiempoExcedente; }
            set { _TiempoExcedente = value; }
        }

        public DateTime HorasLaborales
        {
            get { return _HorasLaborales; }
            set { _HorasLaborales = value; }
        }

        public DateTime TotalLaboradas
        {
            get { return _TotalLaboradas; }
            set { _TotalLaboradas = value; }
        }

        public DateTime ExtraPagadas
        {
            get { return _ExtraPagadas; }
            set { _ExtraPagadas = value; }
        }

        public DateTime HorasAcumuladas
        {
            get { return _HorasAcumuladas; }
            set { _HorasAcumuladas = value; }
        }

        public DateTime HorasPermiso
        {
            get { return _HorasPermiso; }
            set { _HorasPermiso = value; }
        }

        public DateTime HorasSancion
        {
            get { return _HorasSancion; }
            set { _HorasSancion = value; }
        }

        public DateTime TiempoExtraLaboral
        {
            get { return _TiempoExtraLaboral; }
            set { _TiempoExtraLaboral = value; }
        }

        public DateTime TiempoAcumuladoLaboral
        {
            get { return _TiempoAcumuladoLaboral; }
            set { _TiempoAcumuladoLaboral = value; }
        }

        public DateTime TiempoComida
        {
            get { return _TiempoComida; }
            set { _TiempoComida = value; }
        }

        public DateTime TiempoAcumuladoComida
        {
            get { return _TiempoAcumuladoComida; }
            set { _TiempoAcumuladoComida = value; }
        }

        public DateTime TiempoExtraComida
        {
            get { return _TiempoExtraComida; }
            set { _TiempoExtraComida = value; }
        }

        public Double Sueldo
        {
            get { return _Sueldo; }
            set { _Sueldo = value; }
        }

        public Int32 PorcentajeExtra
        {
            get { return _PorcentajeExtra; }
            set { _PorcentajeExtra = value; }
        }

        public Boolean Bonificaciones
        {
            get { return _Bonificaciones; }
            set { _Bonificaciones = value; }
        }

        public Int32 TipoBonificacion
        {
            get { return _TipoBonificacion; }
            set { _TipoBonificacion = value; }
        }

        public DateTime MinutosBonificacion
        {
            get { return _MinutosBonificacion; }
            set { _MinutosBonificacion = value; }
        }

        public Int32 PorcentajeBonificacion
        {
            get { return _PorcentajeBonificacion; }
            set { _PorcentajeBonificacion = value; }
        }

        public Int32 Motivo
        {
            get { return _Motivo; }
            set { _Motivo = value; }
        }

        public String MotivoFalta
        {
            get { return _MotivoFalta; }
            set { _MotivoFalta = value; }
        }

        public Boolean EsFalta
        {
            get { return _EsFalta; }
            set { _EsFalta = value; }
        }

        public String TipoBonoTemprano
        {
            get { return _TipoBonoTemprano; }
            set { _TipoBonoTemprano = value; }
        }

        public String TipoBonoAsistencia
        {
            get { return _TipoBonoAsistencia; }
            set { _TipoBonoAsistencia = value; }
        }

        public Double MontoBonoTemprano
        {
            get { return _MontoBonoTemprano; }
            set { _MontoBonoTemprano = value; }
        }

        public Double MontoBonoAsistencia
        {
            get { return _MontoBonoAsistencia; }
            set { _MontoBonoAsistencia = value; }
        }

        public Boolean RecibeBonoTemprano
        {
            get { return _RecibeBonoTemprano; }
            set { _RecibeBonoTemprano = value; }
        }

        public Boolean RecibeBonoAsistencia
        {
            get { return _RecibeBonoAsistencia; }
            set { _RecibeBonoAsistencia = value; }
        }

        public Int32 MinutosLaborales
        {
            get { return _MinutosLaborales; }
            set { _MinutosLaborales = value; }
        }

        public Boolean TienePermiso
        {
            get { return _TienePermiso; }
            set { _TienePermiso = value; }
        }

        public Boolean PermisoComida
        {
            get { return _PermisoComida; }
            set { _PermisoComida = value; }
        }
        
        #endregion

        #region "IDisposable"

        /// <summary>
        /// The empty body holds no state to release, so properties keep their values after Dispose
        /// is called.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
