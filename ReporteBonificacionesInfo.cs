/*
 * Holds one record of mixed values in plain properties, with no logic in any member. Many names
 * and starting values match AsistenciaNuevoInfo, including EsFalta, MinutosLaborales, the bono
 * fields, ExtraPagadas and HorasAcumuladas. This class adds values such as NuevoInicio,
 * MinutosHolgura, TiempoPermiso, Departamento and Puesto. Nothing copies values between the two
 * classes, so callers fill each property themselves. Values come back exactly as set and are not
 * changed by Dispose.
 */
using System;

namespace PribeZa
{
    public class ReporteBonificacionesInfo: IDisposable
    { 
        #region "Declaracion de variables"       
        private Int32 _ClaveEmpleado;
        private Int32 _NumeroEmpleado;
        private String _NombreEmpleado = String.Empty;
        private DateTime _InicioActividades = new DateTime(1900, 01, 01, 00, 00, 00);
        private DateTime _HoraInicio = new DateTime(1900, 01, 01, 00, 00, 00);
        private DateTime _NuevoInicio = new DateTime(1900, 01, 01, 00, 00, 00);
        /// <summary>
        /// MinutosHolgura and TiempoPermiso are DateTime values starting at 1900-01-01 00:00:00.
        /// Any amount lives in their time components, so the starting value reads as zero hours and
        /// minutes.
        /// </summary>
        private DateTime _MinutosHolgura = new DateTime(1900, 01, 01, 00, 00, 00);
        private DateTime _TiempoPermiso = new DateTime(1900, 01, 01, 00, 00, 00);
        private Int32 _ClaveRegistro;
        /// <summary>
        /// RecibeBono, MantenerBono, RecibeBonoTemprano and RecibeBonoAsistencia are separate flags
        /// that start false. Setting one never changes another.
        /// </summary>
        private Boolean _RecibeBono;
        private Boolean _MantenerBono;
        /// <summary>
        /// TipoBono is an Int32, while TipoBonoTemprano and TipoBonoAsistencia are strings. Code
        /// that compares them must convert between the two forms.
        /// </summary>
        private Int32 _TipoBono;
        private Int32 _PorcentajeExtra;
        /// <summary>
        /// Sueldo and the two Monto fields are Double, so fractional amounts are kept as given and
        /// are not rounded.
        /// </summary>
        private Double _Sueldo;
        /// <summary>
        /// Departamento and Puesto start as empty strings, so an unset value reads as "". A setter
        /// given null still stores null.
        /// </summary>
        private String _Departamento = String.Empty;
        private String _Puesto = String.Empty;

        private Boolean _EsFalta;
        private Boolean _DiaFeriado;
        private String _MotivoFalta = String.Empty;
        /// <summary>
        /// MinutosLaborales is a plain Int32 count, unlike the DateTime-based time fields around
        /// it.
        /// </summary>
        private Int32 _MinutosLaborales;
        private String _TipoBonoTemprano = String.Empty;
        private String _TipoBonoAsistencia = String.Empty;
        private Double _MontoBonoTemprano;
        private Double _MontoBonoAsistencia;
        private Boolean _RecibeBonoTemprano;
        private Boolean _RecibeBonoAsistencia;
        private Boolean _TienePermiso;
        /// <summary>
        /// ExtraPagadas and HorasAcumuladas carry their amount in the time of day, for example
        /// 02:15 on 1900-01-01. An amount of 24 or more would move into the date part.
        /// </summary>
        private DateTime _ExtraPagadas = new DateTime(1900, 01, 01, 00, 00, 00);
        private DateTime _HorasAcumuladas = new DateTime(1900, 01, 01, 00, 00, 00);
        #endregion
        #region "Constructor de clase"
        public ReporteBonificacionesInfo()
        {
        }
        #endregion

        #region "Declaracion de propiedades"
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

        public DateTime InicioActividades
        {
            get { return _InicioActividades; }
            set { _InicioActividades = value; }
        }

        public DateTime HoraInicio
        {
            get { return _HoraInicio; }
            set { _HoraInicio = value; }
        }

        /// <summary>
        /// NuevoInicio is not derived from HoraInicio or MinutosHolgura here. It holds whatever
        /// value was last assigned.
        /// </summary>
        public DateTime NuevoInicio
        {
            get { return _NuevoInicio; }
            set { _NuevoInicio = value; }
        }

        public DateTime MinutosHolgura
        {
            get { return _MinutosHolgura; }
            set { _MinutosHolgura = value; }
        }

        public DateTime TiempoPermiso
        {
            get { return _TiempoPermiso; }
            set { _TiempoPermiso = value; }
        }

        public Int32 ClaveRegistro
        {
            get { return _ClaveRegistro; }
            set { _ClaveRegistro = value; }
        }

        public Boolean RecibeBono
        {
            get { return _RecibeBono; }
            set { _RecibeBono = value; }
        }

        public Boolean MantenerBono
        {
            get { return _MantenerBono; }
            set { _MantenerBono = value; }
        }

        public Int32 TipoBono
        {
            get { return _TipoBono; }
            set { _TipoBono = value; }
        }

        public Int32 PorcentajeExtra
        {
            get { return _PorcentajeExtra; }
            set { _PorcentajeExtra = value; }
        }

        public Double Sueldo
        {
            get { return _Sueldo; }
            set { _Sueldo = value; }
        }

        public String Departamento
        {
            get { return _Departamento; }
            set { _Departamento = value; }
        }

        public String Puesto
        {
            get { return _Puesto; }
            set { _Puesto = value; }
        }

        public Boolean EsFalta
        {
            get { return _EsFalta; }
            set { _EsFalta = value; }
        }

        public Boolean DiaFeriado
        {
            get { return _DiaFeriado; }
            set { _DiaFeriado = value; }
        }

        public String MotivoFalta
        {
            get { return _MotivoFalta; }
            set { _MotivoFalta = value; }
        }

        public Int32 MinutosLaborales
        {
            get { return _MinutosLaborales; }
            set { _MinutosLaborales = value; }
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

        public Boolean TienePermiso
        {
            get { return _TienePermiso; }
            set { _TienePermiso = value; }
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

        #endregion

        /// <summary>
        /// The empty body frees nothing, so every property still returns its stored value after
        /// Dispose.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
