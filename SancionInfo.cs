/*
 * Holds one sanction record for an employee, all exposed through plain get and set properties over
 * private fields: keys, name, reason, date, type, start time, duration, limit date, authorising
 * person, audit fields and a comment.
 */
namespace PribeZa
{
   using System;
   public class SancionInfo : IDisposable
   {
      #region Atributos
      private Int32 _ClaveSancion;
      private Int32 _ClaveEmpleado;
      private String _Nombre = String.Empty;
      private String _Motivo = String.Empty;
      private DateTime _Fecha = new DateTime(1900, 1, 1, 0, 0, 0);
      /// <summary>
      /// TipoSancion starts at -1, not 0, so an object whose type was never set differs from one
      /// set to type 0.
      /// </summary>
      private Int32 _TipoSancion = -1;
      private DateTime _HoraInicio = new DateTime(1900, 1, 1, 0, 0, 0);
      /// <summary>
      /// Duracion is a bare Int32 and Limite a separate DateTime; nothing derives Limite from
      /// HoraInicio plus Duracion, so callers keep the two consistent.
      /// </summary>
      private Int32 _Duracion;
      private DateTime _Limite = new DateTime(1900, 1, 1, 0, 0, 0);
      private String _PersonaAutoriza = String.Empty;
      private String _NombreUsuarioCreo = String.Empty;
      private String _NombreUsuarioActualizo = String.Empty;
      private DateTime _FechaCreacion = new DateTime(1900, 1, 1, 0, 0, 0);
      private DateTime _FechaActualizacion = new DateTime(1900, 1, 1, 0, 0, 0);
      /// <summary>
      /// An Int32 defaulting to 0, stored as given with no range check.
      /// </summary>
      private Int32 _ConsultaNormal;
      private String _Comentario = String.Empty;

      #endregion
      /// <summary>
      /// Every default, including the -1 type and the 1900-01-01 dates, comes from field
      /// initializers that run before this empty body.
      /// </summary>
      public SancionInfo()
      {
      }

      #region Propiedades

      public Int32 ClaveSancion
      {
         set { _ClaveSancion = value; }
         get { return _ClaveSancion; }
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
      public String Motivo
      {
         set { _Motivo = value; }
         get { return _Motivo; }
      }
      public DateTime Fecha
      {
         set { _Fecha = value; }
         get { return _Fecha; }
      }
      public Int32 TipoSancion
      {
         set { _TipoSancion = value; }
         get { return _TipoSancion; }
      }
      public DateTime HoraInicio
      {
         set { _HoraInicio = value; }
         get { return _HoraInicio; }
      }
      public Int32 Duracion
      {
         set { _Duracion = value; }
         get { return _Duracion; }
      }
      public DateTime Limite
      {
         set { _Limite = value; }
         get { return _Limite; }
      }
      public String PersonaAutoriza
      {
         set { _PersonaAutoriza = value; }
         get { return _PersonaAutoriza; }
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
      public String Comentario
      {
         set { _Comentario = value; }
         get { return _Comentario; }
      }
      public Int32 ConsultaNormal
      {
         set { _ConsultaNormal = value; }
         get { return _ConsultaNormal; }
      }

      #endregion
      #region Destructor
      /// <summary>
      /// Only suppresses finalization; every field keeps its value, so reading properties after
      /// Dispose still works.
      /// </summary>
      public void Dispose()
      {
         GC.SuppressFinalize(this);
      }
      #endregion
   }
}
