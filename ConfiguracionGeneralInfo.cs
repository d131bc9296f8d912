/*
 * Holds one set of general configuration values in memory as a plain data object: identity and
 * address text, per-weekday flags and times, alert flags, tax and certificate data,
 * stamping-service credentials and payroll counters. Every property reads and writes its own
 * private field with no validation, conversion or side effect, and no member computes anything
 * from the stored values. Callers fill the object through the setters in any order and read it
 * back through the getters. Eleven public string fields sit beside the properties and are set and
 * read directly. Dispose releases nothing, so the object stays usable afterwards.
 */
namespace PribeZa
{
   using System;
   public class ConfiguracionGeneralInfo : IDisposable
   {
      #region Atributos

      /// <summary>
      /// String fields start as String.Empty, so a freshly built object returns empty text rather
      /// than null from every string property; the setters store whatever they receive, null
      /// included, so that holds only until a caller assigns null.
      /// </summary>
      private String _Nombre = String.Empty;
      private String _Direccion = String.Empty;
      private String _Ciudad = String.Empty;
      private String _Estado = String.Empty;
      private String _CodigoPostal = String.Empty;
      private String _Telefono = String.Empty;
      private String _SitioWeb = String.Empty;
      /// <summary>
      /// The seven weekday flags default to false, as every Boolean field here does without an
      /// initializer; nothing ties a flag to its matching Hora field, so each pair is set
      /// independently.
      /// </summary>
      private Boolean _Domingo;
      private Boolean _Lunes;
      private Boolean _Martes;
      private Boolean _Miercoles;
      private Boolean _Jueves;
      private Boolean _Viernes;
      private Boolean _Sabado;
      /// <summary>
      /// Each weekday time starts at 1900-01-01 00:00:00 rather than DateTime.MinValue, so any
      /// object whose time was never assigned reports that moment; the full date part is stored
      /// along with the time.
      /// </summary>
      private DateTime _HoraDomingo = new DateTime(1900, 1, 1, 0, 0, 0);
      private DateTime _HoraLunes = new DateTime(1900, 1, 1, 0, 0, 0);
      private DateTime _HoraMartes = new DateTime(1900, 1, 1, 0, 0, 0);
      private DateTime _HoraMiercoles = new DateTime(1900, 1, 1, 0, 0, 0);
      private DateTime _HoraJueves = new DateTime(1900, 1, 1, 0, 0, 0);
      private DateTime _HoraViernes = new DateTime(1900, 1, 1, 0, 0, 0);
      private DateTime _HoraSabado = new DateTime(1900, 1, 1, 0, 0, 0);
      /// <summary>
      /// Kept as a DateTime with the same 1900-01-01 midnight default as the weekday times, not as
      /// a numeric type, so callers store and receive a full date and time here.
      /// </summary>
      private DateTime _CuantosMinutosRedondear = new DateTime(1900, 1, 1, 0, 0, 0);
      private String _NombreUsuarioCreo = String.Empty;
      private String _NombreUsuarioActualizo = String.Empty;
      /// <summary>
      /// Audit dates share the 1900-01-01 midnight default, which callers can compare against to
      /// tell an unset date from an assigned one.
      /// </summary>
      private DateTime _FechaCreacion = new DateTime(1900, 1, 1, 0, 0, 0);
      private DateTime _FechaActualizacion = new DateTime(1900, 1, 1, 0, 0, 0);
      private String _RFC = String.Empty;
      /// <summary>
      /// Int16 fields such as this one default to 0 and hold -32768 to 32767; a wider Int32 value
      /// needs an explicit cast to be assigned, and in an unchecked context that cast wraps
      /// silently.
      /// </summary>
      private Int16 _ManejaCFDi;
      private String _Pais = String.Empty;
      private String _DireccionCER = String.Empty;
      private String _DireccionKEY = String.Empty;
      private String _NoExterior = String.Empty;
      private String _NoInterior = String.Empty;
      private String _CalleSuc = String.Empty;
      private String _NoExteriorSuc = String.Empty;
      private String _NoInteriorSuc = String.Empty;
      private String _ColoniaSuc = String.Empty;
      private String _CiudadSuc = String.Empty;
      private String _EstadoSuc = String.Empty;
      private String _CPSuc = String.Empty;
      private String _DireccionXML = String.Empty;
      private String _Contrasena = String.Empty;
      private String _NoCertificado = String.Empty;
      private String _FolioProximaNomina = String.Empty;
      /// <summary>
      /// These eleven members are bare public fields with no property wrappers: they are assigned
      /// and read directly, and code that enumerates only properties through reflection does not
      /// see them.
      /// </summary>
      public String DiasTrabajados = String.Empty;
      public String HorasExtras = String.Empty;
      public String HorasExtras3 = String.Empty;
      public String Descanso = String.Empty;
      public String Vacaciones = String.Empty;
      public String PermisosSinSueldo = String.Empty;
      public String PermisoConSueldo = String.Empty;
      public String Incapacidad = String.Empty;
      public String Maternidad = String.Empty;
      public String Feriado = String.Empty;
      public String Faltas = String.Empty;
      /// <summary>
      /// Defaults to 0 like the other integer fields; no unit or range beyond Int16 is enforced
      /// here.
      /// </summary>
      private Int16 _TiempoPresentarJustificante;
      /// <summary>
      /// Alert flags are separate from the weekday flags above: setting Lunes leaves AlertaLunes
      /// untouched, and both default to false.
      /// </summary>
      private Boolean _AlertaDomingo;
      private Boolean _AlertaLunes;
      private Boolean _AlertaMartes;
      private Boolean _AlertaMiercoles;
      private Boolean _AlertaJueves;
      private Boolean _AlertaViernes;
      private Boolean _AlertaSabado;
      private Int16 _ComoRegistrarEventos;
      private Boolean _PedirContrasenia;
      private Int16 _TipoLector;
      /// <summary>
      /// Unlike the fields built with new DateTime, these dates are produced by parsing a
      /// year-month-day string with Convert.ToDateTime each time an object is constructed.
      /// </summary>
      private DateTime _FechaVigenciaInicio = System.Convert.ToDateTime("1900-01-01 00:00:00");
      private DateTime _FechaVigenciaFin = System.Convert.ToDateTime("1900-01-01 00:00:00");
      private String _Certificado = String.Empty;
      private String _RegimenFiscal = String.Empty;
      private String _Colonia = String.Empty;
      private String _Localidad = String.Empty;
      /// <summary>
      /// Byte-array fields have no initializer, so Logotipo, CertificadoKey and CertificadoCer are
      /// null until assigned; callers must check for null before reading Length or copying bytes.
      /// </summary>
      private Byte[] _Logotipo; /*LOGO*/
      private String _RegistroPatronal = String.Empty;
      private Boolean _PuntualDependeAsistencia;
      private String _LeyendaRecibo = String.Empty;
      private Byte[] _CertificadoKey;
      private Byte[] _CertificadoCer;
      private String _URLWS = String.Empty;
      private String _UsuarioTimbrado = String.Empty;
      private String _ContrasenaTimbrado = String.Empty;
      private String _NumeroCuenta = String.Empty;
      private DateTime _FechaTimbre = System.Convert.ToDateTime("1900-01-01 00:00:00");
      /// <summary>
      /// Int32 counters and keys default to 0, so a 0 read back cannot be told apart from an
      /// explicit assignment of 0.
      /// </summary>
      private Int32 _NumeroTimbres;
      private String _SerieNomina = String.Empty;
      private Int32 _ClienteID;
      private Int32 _TipoPAC;
      #endregion

      #region Constructores
      /// <summary>
      /// The constructor body is empty; every default comes from the field initializers above,
      /// which run before it.
      /// </summary>
      public ConfiguracionGeneralInfo()
      {

      }
      #endregion

      #region Propiedades

      /// <summary>
      /// Like every property in this class, Nombre stores the reference it receives with no
      /// trimming, validation or change notification, and the getter hands back that same
      /// reference.
      /// </summary>
      public String Nombre
      {
         set { _Nombre = value; }
         get { return _Nombre; }
      }
      public String Direccion
      {
         set { _Direccion = value; }
         get { return _Direccion; }
      }
      public String Ciudad
      {
         set { _Ciudad = value; }
         get { return _Ciudad; }
      }
      public String Estado
      {
         set { _Estado = value; }
         get { return _Estado; }
      }
      public String Telefono
      {
         set { _Telefono = value; }
         get { return _Telefono; }
      }
      public String CodigoPostal
      {
         set { _CodigoPostal = value; }
         get { return _CodigoPostal; }
      }
      public String SitioWeb
      {
         set { _SitioWeb = value; }
         get { return _SitioWeb; }
      }
      public Boolean Domingo
      {
         set { _Domingo = value; }
         get { return _Domingo; }
      }
      public Boolean Lunes
      {
         set { _Lunes = value; }
         get { return _Lunes; }
      }
      public Boolean Martes
      {
         set { _Martes = value; }
         get { return _Martes; }
      }
      public Boolean Miercoles
      {
         set { _Miercoles = value; }
         get { return _Miercoles; }
      }
      public Boolean Jueves
      {
         set { _Jueves = value; }
         get { return _Jueves; }
      }
      public Boolean Viernes
      {
         set { _Viernes = value; }
         get { return _Viernes; }
      }
      public Boolean Sabado
      {
         set { _Sabado = value; }
         get { return _Sabado; }
      }
      /// <summary>
      /// Returns the stored DateTime as it was set; this class performs no rounding with it.
      /// </summary>
      public DateTime CuantosMinutosRedondear
      {
         set { _CuantosMinutosRedondear = value; }
         get { return _CuantosMinutosRedondear; }
      }
      public Int16 ComoRegistrarEventos
      {
         set { _ComoRegistrarEventos = value; }
         get { return _ComoRegistrarEventos; }
      }
      public Boolean PedirContrasenia
      {
         set { _PedirContrasenia = value; }
         get { return _PedirContrasenia; }
      }
      public Int16 TiempoPresentarJustificante
      {
         set { _TiempoPresentarJustificante = value; }
         get { return _TiempoPresentarJustificante; }
      }
      public Boolean AlertaDomingo
      {
         set { _AlertaDomingo = value; }
         get { return _AlertaDomingo; }
      }
      public Boolean AlertaLunes
      {
         set { _AlertaLunes = value; }
         get { return _AlertaLunes; }
      }
      public Boolean AlertaMartes
      {
         set { _AlertaMartes = value; }
         get { return _AlertaMartes; }
      }
      public Boolean AlertaMiercoles
      {
         set { _AlertaMiercoles = value; }
         get { return _AlertaMiercoles; }
      }
      public Boolean AlertaJueves
      {
         set { _AlertaJueves = value; }
         get { return _AlertaJueves; }
      }
      public Boolean AlertaViernes
      {
         set { _AlertaViernes = value; }
         get { return _AlertaViernes; }
      }
      public Boolean AlertaSabado
      {
         set { _AlertaSabado = value; }
         get { return _AlertaSabado; }
      }
      public DateTime HoraDomingo
      {
         set { _HoraDomingo = value; }
         get { return _HoraDomingo; }
      }
      public DateTime HoraLunes
      {
         set { _HoraLunes = value; }
         get { return _HoraLunes; }
      }
      public DateTime HoraMartes
      {
         set { _HoraMartes = value; }
         get { return _HoraMartes; }
      }
      public DateTime HoraMiercoles
      {
         set { _HoraMiercoles = value; }
         get { return _HoraMiercoles; }
      }
      public DateTime HoraJueves
      {
         set { _HoraJueves = value; }
         get { return _HoraJueves; }
      }
      public DateTime HoraViernes
      {
         set { _HoraViernes = value; }
         get { return _HoraViernes; }
      }
      public DateTime HoraSabado
      {
         set { _HoraSabado = value; }
         get { return _HoraSabado; }
      }
      public String NombreUsuarioCreo
      {
         set { _NombreUsuarioCreo = value; }
         get { return _NombreUsuarioCreo; }
      }
      public String NombreUsuarioActualizo
      {
         set { _NombreUsuarioActualizo = value; }
         get { return _NombreUsuarioActualizo; }
      }
      public DateTime FechaCreacion
      {
         set { _FechaCreacion = value; }
         get { return _FechaCreacion; }
      }
      public DateTime FechaActualizacion
      {
         set { _FechaActualizacion = value; }
         get { return _FechaActualizacion; }
      }

      public Int16 TipoLector
      {
         set { _TipoLector = value; }
         get { return _TipoLector; }
      }

      /// <summary>
      /// The getter returns the stored array itself, not a copy, so writing into the returned bytes
      /// changes what every later reader of Logotipo sees; the setter likewise keeps the caller's
      /// array instead of copying it.
      /// </summary>
      public Byte[] Logotipo
      {
         set { _Logotipo = value; }
         get { return _Logotipo; }
      }

      /// <summary>
      /// Written with expanded accessor blocks but behaves exactly like the one-line properties:
      /// get returns the field and set overwrites it.
      /// </summary>
      public Boolean PuntualDependeAsistencia
      {
         get
         {
            return _PuntualDependeAsistencia;
         }
         set
         {
            _PuntualDependeAsistencia = value;
         }
      }
      public String RFC
      {
         get { return _RFC; }
         set { _RFC = value; }
      }
      /// <summary>
      /// Int16 rather than Boolean, so any value from -32768 to 32767 is accepted and stored as
      /// given.
      /// </summary>
      public Int16 ManejaCFDi
      {
         get { return _ManejaCFDi; }
         set { _ManejaCFDi = value; }
      }
      public String Pais
      {
         get { return _Pais; }
         set { _Pais = value; }
      }
      public String DireccionCER
      {
         get { return _DireccionCER; }
         set { _DireccionCER = value; }
      }
      public String DireccionKEY
      {
         get { return _DireccionKEY; }
         set { _DireccionKEY = value; }
      }
      public String NoExterior
      {
         get { return _NoExterior; }
         set { _NoExterior = value; }
      }
      public String NoInterior
      {
         get { return _NoInterior; }
         set { _NoInterior = value; }
      }
      public String CalleSuc
      {
         get { return _CalleSuc; }
         set { _CalleSuc = value; }
      }
      public String NoExteriorSuc
      {
         get { return _NoExteriorSuc; }
         set { _NoExteriorSuc = value; }
      }
      public String NoInteriorSuc
      {
         get { return _NoInteriorSuc; }
         set { _NoInteriorSuc = value; }
      }
      public String ColoniaSuc
      {
         get { return _ColoniaSuc; }
         set { _ColoniaSuc = value; }
      }
      public String CiudadSuc
      {
         get { return _CiudadSuc; }
         set { _CiudadSuc = value; }
      }
      public String EstadoSuc
      {
         get { return _EstadoSuc; }
         set { _EstadoSuc = value; }
      }
      public String CPSuc
      {
         get { return _CPSuc; }
         set { _CPSuc = value; }
      }
      public String DireccionXML
      {
         get { return _DireccionXML; }
         set { _DireccionXML = value; }
      }
      public String Contrasena
      {
         get { return _Contrasena; }
         set { _Contrasena = value; }
      }
      public String NoCertificado
      {
         get { return _NoCertificado; }
         set { _NoCertificado = value; }
      }
      public String FolioProximaNomina
      {
         get { return _FolioProximaNomina; }
         set { _FolioProximaNomina = value; }
      }
      /// <summary>
      /// Shares the array-reference behaviour of Logotipo: no copy is made on get or set, and null
      /// is both the default and an accepted value.
      /// </summary>
      public Byte[] CertificadoKey
      {
         get { return _CertificadoKey; }
         set { _CertificadoKey = value; }
      }
      /// <summary>
      /// Start and end dates are independent fields; nothing here checks that FechaVigenciaInicio
      /// comes before FechaVigenciaFin.
      /// </summary>
      public DateTime FechaVigenciaInicio
      {
         get { return _FechaVigenciaInicio; }
         set { _FechaVigenciaInicio = value; }
      }
      public DateTime FechaVigenciaFin
      {
         get { return _FechaVigenciaFin; }
         set { _FechaVigenciaFin = value; }
      }
      public String Certificado
      {
         get { return _Certificado; }
         set { _Certificado = value; }
      }
      public String RegimenFiscal
      {
         get { return _RegimenFiscal; }
         set { _RegimenFiscal = value; }
      }
      public String Localidad
      {
         get { return _Localidad; }
         set { _Localidad = value; }
      }
      public String Colonia
      {
         get { return _Colonia; }
         set { _Colonia = value; }
      }
      public String RegistroPatronal
      {
         get { return _RegistroPatronal; }
         set { _RegistroPatronal = value; }
      }
      public String LeyendaRecibo
      {
         get { return _LeyendaRecibo; }
         set { _LeyendaRecibo = value; }
      }

      /// <summary>
      /// Declared with the lowercase byte keyword, which names the same System.Byte type as the
      /// Byte[] fields, so no conversion happens.
      /// </summary>
      public byte[] CertificadoCer
      {
         get
         {
            return _CertificadoCer;
         }
         set
         {
            _CertificadoCer = value;
         }
      }
      public String URLWS
      {
         get { return _URLWS; }
         set { _URLWS = value; }
      }
      public String UsuarioTimbrado
      {
         get { return _UsuarioTimbrado; }
         set { _UsuarioTimbrado = value; }
      }
      public String ContrasenaTimbrado
      {
         get { return _ContrasenaTimbrado; }
         set { _ContrasenaTimbrado = value; }
      }
      public String NumeroCuenta
      {
         get { return _NumeroCuenta; }
         set { _NumeroCuenta = value; }
      }
      public DateTime FechaTimbre
      {
         get { return _FechaTimbre; }
         set { _FechaTimbre = value; }
      }

      /// <summary>
      /// An Int32 with no bound enforced; negative values are stored unchanged.
      /// </summary>
      public Int32 NumeroTimbres
      {
         get
         {
            return _NumeroTimbres;
         }

         set
         {
            _NumeroTimbres = value;
         }
      }
      public String SerieNomina
      {
         get
         {
            return _SerieNomina;
         }

         set
         {
            _SerieNomina = value;
         }
      }
      public Int32 ClienteID
      {
         get { return _ClienteID; }
         set { _ClienteID = value; }
      }
      public Int32 TipoPAC
      {
         get { return _TipoPAC; }
         set { _TipoPAC = value; }
      }
      #endregion
      #region Destructor
      /// <summary>
      /// GC.SuppressFinalize only tells the runtime not to run a finalizer for this instance; the
      /// class declares none and clears no fields, so after Dispose every property still returns
      /// its last value.
      /// </summary>
      public void Dispose()
      {
         GC.SuppressFinalize(this);
      }
      #endregion
   }
}
