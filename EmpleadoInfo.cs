/*
 * Carries one employee's data between callers as a flat set of fields. Its get/set properties
 * store and return values unchanged, with no validation, derived values or cross-field rules.
 * Strings default to empty and dates to 1 January 1900, so an unset date reads as that value
 * rather than DateTime.MinValue. Numeric fields default to zero, except DiasPeriodoNomipaq, which
 * starts at 7, and the two RecibeBono flags, which start true. The two photo members, a Bitmap and
 * an Image, are kept apart, and Dispose frees neither.
 */
using System;
using System.Drawing;
namespace PribeZa
{
    /// <summary>
    /// Disposal here is only a call to GC.SuppressFinalize. Any Bitmap or Image assigned to the
    /// photo properties stays the caller's to dispose.
    /// </summary>
    public class EmpleadoInfo : IDisposable
    {
        #region Variables

        /// <summary>
        /// ClaveEmpleado and NumeroEmpleado are separate ints and setting one never updates the
        /// other, so code that looks an employee up by one of them must fill that one.
        /// </summary>
        int _ClaveEmpleado;
        /// <summary>
        /// Claves is a free string that is not parsed here; whatever format a caller stores comes
        /// back unchanged.
        /// </summary>
        string _Claves = string.Empty;
        int _NumeroEmpleado;
        string _Nombre = string.Empty;
        string _Domicilio = string.Empty;
        string _Telefono = string.Empty;
        string _Movil = string.Empty;
        string _Ciudad = string.Empty;
        string _Estado = string.Empty;
        string _CodigoPostal = string.Empty;
        /// <summary>
        /// EstadoCivil and Sexo are plain ints with no range check, and their zero default cannot
        /// be told apart from an explicitly stored zero.
        /// </summary>
        int _EstadoCivil;
        int _Sexo;
        /// <summary>
        /// Every date in this class starts at 1900-01-01, which is the value an unset date reads
        /// as. DateTime.MinValue is a different value, so a test for an unset date must compare
        /// against 1900-01-01.
        /// </summary>
        DateTime _FechaNacimiento = new DateTime(1900, 1, 1);
        string _SeguroSocial = string.Empty;
        string _CorreoElectronico = string.Empty;

        /// <summary>
        /// FotografiaGuardar (a Bitmap) and Fotografia (an Image backed by _FotografiaCargar) are
        /// independent fields. Assigning one leaves the other null, so code that writes one and
        /// code that reads the other will not see each other's image.
        /// </summary>
        System.Drawing.Bitmap _FotografiaGuardar = null;
        Image _FotografiaCargar = null;

        /// <summary>
        /// TamanioFotografia is never computed from either image. A caller that changes a photo
        /// must set it too, or it keeps its old or zero value.
        /// </summary>
        int _TamanioFotografia = 0;

        string _EstadoEmpresa = string.Empty;
        DateTime _FechaInactivo = new DateTime(1900, 1, 1);
        string _Area = string.Empty;
        string _Departamento = string.Empty;
        string _Puesto = string.Empty;
        int _ClaveHorario = 0;
        string _NombreHorario = string.Empty;
        string _TipoHorario = string.Empty;
        /// <summary>
        /// FormaPago defaults to 0 here, while TemplateInfo starts its FormaPago at -1, so copying
        /// between the two types carries over whichever value the source holds.
        /// </summary>
        int _FormaPago = 0;
        DateTime _FechaIngreso = new DateTime(1900, 1, 1);
        /// <summary>
        /// Sueldo, SueldoDiario and SueldoBase are double, so amounts are binary floating point.
        /// For example, 0.1 + 0.2 stored here reads back as 0.30000000000000004, and any rounding
        /// is left to callers.
        /// </summary>
        double _Sueldo = 0;
        /// <summary>
        /// PagarTiempoExtra, PorcentajePagarExtra and LimiteTiempoExtra, like PorcentajePagarBono
        /// below, are int. Only whole numbers fit, so a value such as 12.5 must be rounded by the
        /// caller before it is stored.
        /// </summary>
        int _PagarTiempoExtra = 0;
        int _PorcentajePagarExtra = 0;
        int _LimiteTiempoExtra = 0;
        /// <summary>
        /// SalidaLaboral and UsarSoloClave are bools that TemplateInfo also has. Their values reach
        /// a TemplateInfo only when a caller copies them across.
        /// </summary>
        bool _SalidaLaboral;
        /// <summary>
        /// The seven settings from AnioInicioVacaciones to AplicarIncremento2Cada are stored as
        /// given and default to 0. No relation among them is checked here.
        /// </summary>
        int _AnioInicioVacaciones = 0;
        int _DiasInicioVacaciones = 0;
        int _DiasVacacionesIncremento1 = 0;
        int _AplicarIncremento1Cada = 0;
        int _AnioSegundoIncremento = 0;
        int _DiasVacacionesIncremento2 = 0;
        int _AplicarIncremento2Cada = 0;
        int _RetardosFalta = 0;
        int _Bonificaciones = 0;
        int _TipoBonificacion = 0;
        int _PorcentajePagarBono = 0;
        /// <summary>
        /// MinutosHolguraBonificacion is a DateTime, not an int or TimeSpan, and its default is
        /// midnight on 1 January 1900. This class never extracts minutes from it, so callers decide
        /// which part they read.
        /// </summary>
        DateTime _MinutosHolguraBonificacion = new DateTime(1900, 1, 1, 0, 0, 0);
        bool _UsarSoloClave;
        /// <summary>
        /// Comentarios is free text with no length limit in this class.
        /// </summary>
        string _Comentarios = string.Empty;

        /// <summary>
        /// FechaCreacion and FechaActualizacion, like the user-name pair below them, are not
        /// stamped automatically. They keep the 1900 default until a caller assigns them.
        /// </summary>
        DateTime _FechaCreacion = new DateTime(1900, 1, 1);
        DateTime _FechaActualizacion = new DateTime(1900, 1, 1);

        string _NombreUsuarioCreo = string.Empty;
        string _NombreUsuarioActualizo = string.Empty;

        /// <summary>
        /// ConsultaNormal and PorFechaCreado are int here but short in UsuarioInfo, and their
        /// values are stored without interpretation.
        /// </summary>
        int _ConsultaNormal = 0;
        int _PorFechaCreado = 0;
        bool _Reemplazar;
        /// <summary>
        /// FechaReemplazar is stored independently of the Reemplazar flag, so setting the flag to
        /// false does not reset the date.
        /// </summary>
        DateTime _FechaReemplazar = new DateTime(1900, 1, 1, 0, 0, 0);
        /// <summary>
        /// Password is an int, not a string, so leading zeros are lost: a value entered as 0123 is
        /// stored and returned as 123.
        /// </summary>
        int _Password = 0;
        /// <summary>
        /// ClaveSupervisor, ClaveExcluir and Supervisor are kept separately, with no consistency
        /// check between the flag and the keys.
        /// </summary>
        int _ClaveSupervisor = 0;
        int _ClaveExcluir = 0;
        bool _Supervisor;

        /// <summary>
        /// Each of the two kinds, Temprano and Asistencia, has a string type, a double amount and a
        /// bool Recibe flag. The Recibe flags default to true, so a new instance reads as receiving
        /// both until a caller sets them to false.
        /// </summary>
        string _TipoBonoTemprano = string.Empty;
        string _TipoBonoAsistencia = string.Empty;

        double _MontoBonoTemprano = 0;
        double _MontoBonoAsistencia = 0;

        bool _RecibeBonoTemprano = true;
        bool _RecibeBonoAsistencia = true;

        /// <summary>
        /// FechaActualizarHorario, ActualizarHorario and ClaveHorarioAnterior are only ever set by
        /// callers. Nothing here copies ClaveHorario into ClaveHorarioAnterior when ClaveHorario
        /// changes.
        /// </summary>
        DateTime _FechaActualizarHorario = new System.DateTime(1900, 1, 1, 0, 0, 0);
        bool _ActualizarHorario;
        int _ClaveHorarioAnterior;

        bool _ExtraSinPermiso = false;

        /// <summary>
        /// The strings from RFC to RiesgoPuesto, and Pais, are stored as given, with no length,
        /// format or checksum check in this class.
        /// </summary>
        string _RFC = string.Empty;
        string _CURP = string.Empty;
        string _Regimen = string.Empty;
        string _Clabe = string.Empty;
        string _Banco = string.Empty;
        string _TipoContrato = string.Empty;
        string _TipoJornada = string.Empty;
        string _FormaPagoRecibo = string.Empty;
        string _RiesgoPuesto = string.Empty;
        double _SueldoDiario;
        double _SueldoBase;
        string _Pais = string.Empty;
        /// <summary>
        /// ClavePercepcion, ClaveInterna and Concepto share names with members of DeduccionInfo,
        /// but ClavePercepcion is an int while ClaveDeduccion there is a short. PagarPrima and
        /// ConsiderarTiempoExtra are ints rather than bools, so callers interpret any nonzero
        /// value.
        /// </summary>
        int _ClavePercepcion;
        string _ClaveInterna = string.Empty;
        string _Concepto = string.Empty;
        int _PagarPrima;
        int _ConsiderarTiempoExtra;

        /// <summary>
        /// NumeroNomipaq is a string, unlike the int NumeroEmpleado, so leading zeros and non-digit
        /// characters survive a round trip.
        /// </summary>
        string _NumeroNomipaq = string.Empty;
        string _TipoPeriodoNomipaq = string.Empty;
        /// <summary>
        /// DiasPeriodoNomipaq is the only count here with a nonzero default: a caller that never
        /// sets it reads 7, not 0.
        /// </summary>
        int _DiasPeriodoNomipaq = 7;
        DateTime _InicioPeriodoNomipaq = new DateTime(1900, 1, 1, 0, 0, 0);
        /// <summary>
        /// FechaInicioHorario is a public field rather than a property. Reflection over properties
        /// and property-based data binding do not see it, and it has no private backing variable
        /// like its neighbours.
        /// </summary>
        public DateTime FechaInicioHorario = new DateTime(1900, 1, 1, 0, 0, 0);
        /// <summary>
        /// SoloNomipaq is an int that defaults to 0, with no range check.
        /// </summary>
        int _SoloNomipaq = 0;

        #endregion

        #region Propiedades
        /// <summary>
        /// Obtiene o establece la propiedad ClaveEmpleado
        ///            
        /// </summary>        
        public int ClaveEmpleado
        {
            get { return _ClaveEmpleado; }
            set { _ClaveEmpleado = value; }
        }

        public string Claves
        {
            get { return _Claves; }
            set { _Claves = value; }
        }

        /// <summary>
        /// Obtiene o establece la propiedad NumeroEmpleado
        ///            
        /// </summary>        
        public int NumeroEmpleado
        {
            get { return _NumeroEmpleado; }
            set { _NumeroEmpleado = value; }
        }

        /// <summary>
        /// Obtiene o establece la propiedad Nombre
        ///            
        /// </summary>        
        public string Nombre
        {
            get { return _Nombre; }
            set { _Nombre = value; }
        }

        public string Domicilio
        {
            get { return _Domicilio; }
            set { _Domicilio = value; }
        }

        public string Telefono
        {
            get { return _Telefono; }
            set { _Telefono = value; }
        }

        public string Movil
        {
            get { return _Movil; }
            set { _Movil = value; }
        }

        public string Ciudad
        {
            get { return _Ciudad; }
            set { _Ciudad = value; }
        }

        public string Estado
        {
            get { return _Estado; }
            set { _Estado = value; }
        }

        public string CodigoPostal
        {
            get { return _CodigoPostal; }
            set { _CodigoPostal = value; }
        }

        public int EstadoCivil
        {
            get { return _EstadoCivil; }
            set { _EstadoCivil = value; }
        }

        public int Sexo
        {
            get { return _Sexo; }
            set { _Sexo = value; }
        }

        public DateTime FechaNacimiento
        {
            get { return _FechaNacimiento; }
            set { _FechaNacimiento = value; }
        }

        public string SeguroSocial
        {
            get { return _SeguroSocial; }
            set { _SeguroSocial = value; }
        }

        public string CorreoElectronico
        {
            get { return _CorreoElectronico; }
            set { _CorreoElectronico = value; }
        }

        public System.Drawing.Bitmap FotografiaGuardar
        {
            get { return _FotografiaGuardar; }
            set { _FotografiaGuardar = value; }
        }

        /// <summary>
        /// Fotografia is the public name for _FotografiaCargar; there is no property named
        /// FotografiaCargar.
        /// </summary>
        public Image Fotografia
        {
            get { return _FotografiaCargar; }
            set { _FotografiaCargar = value; }
        }

        /// <summary>
        /// This accessor lists set before get, which has no effect in C#.
        /// </summary>
        public int TamanioFotografia
        {
            set { _TamanioFotografia = value; }
            get { return _TamanioFotografia; }
        }        

        public string EstadoEmpresa
        {
            get { return _EstadoEmpresa; }
            set { _EstadoEmpresa = value; }
        }

        public DateTime FechaInactivo
        {
            get { return _FechaInactivo; }
            set { _FechaInactivo = value; }
        }

        public string Area
        {
            get { return _Area; }
            set { _Area = value; }
        }

        public string Departamento
        {
            get { return _Departamento; }
            set { _Departamento = value; }
        }

        public string Puesto
        {
            get { return _Puesto; }
            set { _Puesto = value; }
        }

        public int ClaveHorario
        {
            get { return _ClaveHorario; }
            set { _ClaveHorario = value; }
        }

        public string NombreHorario
        {
            get { return _NombreHorario; }
            set { _NombreHorario = value; }
        }

        public string TipoHorario
        {
            get { return _TipoHorario; }
            set { _TipoHorario = value; }
        }

        public int FormaPago
        {
            get { return _FormaPago; }
            set { _FormaPago = value; }
        }

        public DateTime FechaIngreso
        {
            get { return _FechaIngreso; }
            set { _FechaIngreso = value; }
        }

        public double Sueldo
        {
            get { return _Sueldo; }
            set { _Sueldo = value; }
        }

        public int PagarTiempoExtra
        {
            get { return _PagarTiempoExtra; }
            set { _PagarTiempoExtra = value; }
        }

        public int PorcentajePagarExtra
        {
            get { return _PorcentajePagarExtra; }
            set { _PorcentajePagarExtra = value; }
        }

        public int LimiteTiempoExtra
        {
            get { return _LimiteTiempoExtra; }
            set { _LimiteTiempoExtra = value; }
        }

        public bool SalidaLaboral
        {
            get { return _SalidaLaboral; }
            set { _SalidaLaboral = value; }
        }

        public int AnioInicioVacaciones
        {
            get { return _AnioInicioVacaciones; }
            set { _AnioInicioVacaciones = value; }
        }
        public int DiasInicioVacaciones
        {
            get { return _DiasInicioVacaciones; }
            set { _DiasInicioVacaciones = value; }
        }
        public int DiasVacacionesIncremento1
        {
            get { return _DiasVacacionesIncremento1; }
            set { _DiasVacacionesIncremento1 = value; }
        }
        public int AplicarIncremento1Cada
        {
            get { return _AplicarIncremento1Cada; }
            set { _AplicarIncremento1Cada = value; }
        }
        public int AnioSegundoIncremento
        {
            get { return _AnioSegundoIncremento; }
            set { _AnioSegundoIncremento = value; }
        }
        public int DiasVacacionesIncremento2
        {
            get { return _DiasVacacionesIncremento2; }
            set { _DiasVacacionesIncremento2 = value; }
        }
        public int AplicarIncremento2Cada
        {
            get { return _AplicarIncremento2Cada; }
            set { _AplicarIncremento2Cada = value; }
        }

        public int RetardosFalta
        {
            get { return _RetardosFalta; }
            set { _RetardosFalta = value; }
        }
        public int Bonificaciones
        {
            get { return _Bonificaciones; }
            set { _Bonificaciones = value; }
        }
        public int TipoBonificacion
        {
            get { return _TipoBonificacion; }
            set { _TipoBonificacion = value; }
        }
        public int PorcentajePagarBono
        {
            get { return _PorcentajePagarBono; }
            set { _PorcentajePagarBono = value; }
        }
        public DateTime MinutosHolguraBonificacion
        {
            get { return _MinutosHolguraBonificacion; }
            set { _MinutosHolguraBonificacion = value; }
        }
        public bool UsarSoloClave
        {
            get { return _UsarSoloClave; }
            set { _UsarSoloClave = value; }
        }

        public string Comentarios
        {
            get { return _Comentarios; }
            set { _Comentarios = value; }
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

        public int ConsultaNormal
        {
            get { return _ConsultaNormal; }
            set { _ConsultaNormal = value; }
        }

        public int PorFechaCreado
        {
            get { return _PorFechaCreado; }
            set { _PorFechaCreado = value; }
        }

        public bool Reemplazar
        {
            get { return _Reemplazar; }
            set { _Reemplazar = value; }
        }

        public DateTime FechaReemplazar
        {
            get { return _FechaReemplazar; }
            set { _FechaReemplazar = value; }
        }

        public int Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        public int ClaveSupervisor
        {
            get { return _ClaveSupervisor; }
            set { _ClaveSupervisor = value; }
        }
        public int ClaveExcluir
        {
            get { return _ClaveExcluir; }
            set { _ClaveExcluir = value; }
        }

        public bool Supervisor
        {
            get { return _Supervisor; }
            set { _Supervisor = value; }
        }
        public string TipoBonoTemprano
        {
            get { return _TipoBonoTemprano; }
            set { _TipoBonoTemprano = value; }
        }

        public string TipoBonoAsistencia
        {
            get { return _TipoBonoAsistencia; }
            set { _TipoBonoAsistencia = value; }
        }

        public double MontoBonoTemprano
        {
            get { return _MontoBonoTemprano; }
            set { _MontoBonoTemprano = value; }
        }

        public double MontoBonoAsistencia
        {
            get { return _MontoBonoAsistencia; }
            set { _MontoBonoAsistencia = value; }
        }

        public bool RecibeBonoTemprano
        {
            get { return _RecibeBonoTemprano; }
            set { _RecibeBonoTemprano = value; }
        }

        public bool RecibeBonoAsistencia
        {
            get { return _RecibeBonoAsistencia; }
            set { _RecibeBonoAsistencia = value; }
        }
        public DateTime FechaActualizarHorario
        {
            get { return _FechaActualizarHorario; }
            set { _FechaActualizarHorario = value; }
        }
        public bool ActualizarHorario
        {
            get { return _ActualizarHorario; }
            set { _ActualizarHorario = value; }
        }
        public int ClaveHorarioAnterior
        {
            get { return _ClaveHorarioAnterior; }
            set { _ClaveHorarioAnterior = value; }
        }
        public bool ExtraSinPermiso
        {
            get { return _ExtraSinPermiso; }
            set { _ExtraSinPermiso = value; }
        }

        public string RFC
        {
            get { return _RFC; }
            set { _RFC = value; }
        }

        public string CURP
        {
            get { return _CURP; }
            set { _CURP = value; }
        }

        public string Regimen
        {
            get { return _Regimen; }
            set { _Regimen = value; }
        }

        public string Clabe
        {
            get { return _Clabe; }
            set { _Clabe = value; }
        }

        public string Banco
        {
            get { return _Banco; }
            set { _Banco = value; }
        }

        public string TipoContrato
        {
            get { return _TipoContrato; }
            set { _TipoContrato = value; }
        }

        public string TipoJornada
        {
            get { return _TipoJornada; }
            set { _TipoJornada = value; }
        }

        public string FormaPagoRecibo
        {
            get { return _FormaPagoRecibo; }
            set { _FormaPagoRecibo = value; }
        }

        public string RiesgoPuesto
        {
            get { return _RiesgoPuesto; }
            set { _RiesgoPuesto = value; }
        }

        public double SueldoDiario
        {
            get { return _SueldoDiario; }
            set { _SueldoDiario = value; }
        }

        public double SueldoBase
        {
            get { return _SueldoBase; }
            set { _SueldoBase = value; }
        }

        public string Pais
        {
            get { return _Pais; }
            set { _Pais = value; }
        }

        public int ClavePercepcion
        {
            get { return _ClavePercepcion; }
            set { _ClavePercepcion = value; }
        }

        public string ClaveInterna
        {
            get { return _ClaveInterna; }
            set { _ClaveInterna = value; }
        }

        public string Concepto
        {
            get { return _Concepto; }
            set { _Concepto = value; }
        }

        public int PagarPrima
        {
            get { return _PagarPrima; }
            set { _PagarPrima = value; }
        }

        public int ConsiderarTiempoExtra
        {
            get { return _ConsiderarTiempoExtra; }
            set { _ConsiderarTiempoExtra = value; }
        }

        public string NumeroNomipaq
        {
            get { return _NumeroNomipaq; }
            set { _NumeroNomipaq = value; }
        }

        public string TipoPeriodoNomipaq
        {
            get { return _TipoPeriodoNomipaq; }
            set { _TipoPeriodoNomipaq = value; }
        }

        public int DiasPeriodoNomipaq
        {
            get { return _DiasPeriodoNomipaq; }
            set { _DiasPeriodoNomipaq = value; }
        }

        public DateTime InicioPeriodoNomipaq
        {
            get { return _InicioPeriodoNomipaq; }
            set { _InicioPeriodoNomipaq = value; }
        }

        public int SoloNomipaq
        {
            get { return _SoloNomipaq; }
            set { _SoloNomipaq = value; }
        }

        #endregion

        #region Metodos Públicos
        /// <summary>
        /// Destructor de la clase.
        /// </summary>
        public void Dispose()
        {
            // Dispose only suppresses finalization and clears no field. The instance stays fully
            // readable afterwards and can be disposed any number of times.
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
