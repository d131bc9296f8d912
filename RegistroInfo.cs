/*
 * Carries the data for one recorded event of an employee: keys and name, event type and date, day
 * and schedule bounds, meal flags, the real time, status flags and a nested JustificacionInfo.
 * Each property simply stores or returns its private field, so the class keeps no rules between
 * members. The only non-trivial state is the nested object, which is created anew for every
 * RegistroInfo.
 */
namespace PribeZa
{
   using System;
   public class RegistroInfo : IDisposable
   {
      #region Atributos
      private Int32 _ClaveRegistro;
      private Int32 _ClaveEmpleado;
      private String _Nombre = String.Empty;
      /// <summary>
      /// TipoEvento starts at -1 rather than 0, so a caller can tell an object whose event type was
      /// never set from one set to type 0.
      /// </summary>
      private Int32 _TipoEvento = -1;
      private DateTime _Fecha = new DateTime(1900, 1, 1, 0, 0, 0);
      private Boolean _Justificacion;
      /// <summary>
      /// InicioDia and HoraInicio are DateTime while FinDia and HoraFin are Int32, so values from
      /// the two types cannot be compared or subtracted without a conversion.
      /// </summary>
      private DateTime _InicioDia = new DateTime(1900, 1, 1, 0, 0, 0);
      private Int32 _FinDia;
      private DateTime _HoraInicio = new DateTime(1900, 1, 1, 0, 0, 0);
      private Int32 _HoraFin;
      private Boolean _Comida;
      /// <summary>
      /// SalidaComer and RegresoComer are Int32 values defaulting to 0 and are independent of the
      /// Comida flag; setting Comida to false leaves them as they were.
      /// </summary>
      private Int32 _SalidaComer;
      private Int32 _RegresoComer;
      private Int32 _NumeroHorarioActual;
      private String _TipoHorario = String.Empty;
      private DateTime _HoraReal = new DateTime(1900, 1, 1, 0, 0, 0);
      private String _Estado = String.Empty;
      private Boolean _FueraLimiteFin;
      /// <summary>
      /// Each new RegistroInfo builds its own JustificacionInfo here, so JustificacionI is non-null
      /// until a caller assigns null.
      /// </summary>
      private JustificacionInfo _JustificacionI = new JustificacionInfo();
      /// <summary>
      /// Retardo, Falta and FueraLimiteFin are independent Boolean flags, and the class allows any
      /// combination of them to be true at once.
      /// </summary>
      private Boolean _Retardo;
      private Boolean _Falta;
      private Int32 _Motivo;
      /// <summary>
      /// Both activity dates default to 1900-01-01 midnight, and no ordering between them is
      /// enforced.
      /// </summary>
      private DateTime _InicioActividades = new DateTime(1900, 1, 1, 0, 0, 0);
      private DateTime _FinActividades = new DateTime(1900, 1, 1, 0, 0, 0);
      private Int32 _Estatus;
      private Int32 _ExisteUltimo;
      private Int32 _NumeroEmpleado;

      #endregion
      public RegistroInfo()
      {
      }

      #region Propiedades

      public Int32 ClaveRegistro
      {
         set { _ClaveRegistro = value; }
         get { return _ClaveRegistro; }
      }
      public Int32 ClaveEmpleado
      {
         set { _ClaveEmpleado = value; }
         get { return _ClaveEmpleado; }
      }
      public String Nombre
      {
         set { _Nombre = value; }
         get { return _Nombre; }
      }
      public Int32 TipoEvento
      {
         set { _TipoEvento = value; }
         get { return _TipoEvento; }
      }
      public DateTime Fecha
      {
         set { _Fecha = value; }
         get { return _Fecha; }
      }
      public Boolean Justificacion
      {
         set { _Justificacion = value; }
         get { return _Justificacion; }
      }
      public DateTime InicioDia
      {
         set { _InicioDia = value; }
         get { return _InicioDia; }
      }
      public Int32 FinDia
      {
         set { _FinDia = value; }
         get { return _FinDia; }
      }
      public DateTime HoraInicio
      {
         set { _HoraInicio = value; }
         get { return _HoraInicio; }
      }
      public Int32 HoraFin
      {
         set { _HoraFin = value; }
         get { return _HoraFin; }
      }
      public Boolean Comida
      {
         set { _Comida = value; }
         get { return _Comida; }
      }
      public Int32 SalidaComer
      {
         set { _SalidaComer = value; }
         get { return _SalidaComer; }
      }
      public Int32 RegresoComer
      {
         set { _RegresoComer = value; }
         get { return _RegresoComer; }
      }
      public Int32 NumeroHorarioActual
      {
         set { _NumeroHorarioActual = value; }
         get { return _NumeroHorarioActual; }
      }
      public String TipoHorario
      {
         set { _TipoHorario = value; }
         get { return _TipoHorario; }
      }
      public DateTime HoraReal
      {
         set { _HoraReal = value; }
         get { return _HoraReal; }
      }
      public String Estado
      {
         set { _Estado = value; }
         get { return _Estado; }
      }
      public Boolean FueraLimiteFin
      {
         set { _FueraLimiteFin = value; }
         get { return _FueraLimiteFin; }
      }
      /// <summary>
      /// The setter swaps the reference and the getter returns that same instance without copying
      /// it, so changes made through it are seen by every holder of the reference.
      /// </summary>
      public JustificacionInfo JustificacionI
      {
         set { _JustificacionI = value; }
         get { return _JustificacionI; }
      }
      public Boolean Retardo
      {
         set { _Retardo = value; }
         get { return _Retardo; }
      }
      public Boolean Falta
      {
         set { _Falta = value; }
         get { return _Falta; }
      }
      public Int32 Motivo
      {
         set { _Motivo = value; }
         get { return _Motivo; }
      }
      public DateTime InicioActividades
      {
         set { _InicioActividades = value; }
         get { return _InicioActividades; }
      }
      public DateTime FinActividades
      {
         set { _FinActividades = value; }
         get { return _FinActividades; }
      }
      public Int32 Estatus
      {
         set { _Estatus = value; }
         get { return _Estatus; }
      }
      public Int32 ExisteUltimo
      {
         set { _ExisteUltimo = value; }
         get { return _ExisteUltimo; }
      }
      public Int32 NumeroEmpleado
      {
         set { _NumeroEmpleado = value; }
         get { return _NumeroEmpleado; }
      }

      #endregion
      #region Destructor
      /// <summary>
      /// Leaves JustificacionI and all other fields as they are; the object can still be read after
      /// disposal.
      /// </summary>
      public void Dispose()
      {
         GC.SuppressFinalize(this);
      }
      #endregion
   }
}
