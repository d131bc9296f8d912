/*
 * Carries one holiday-date record as a plain data object whose properties each read and write a
 * private field with no checks, starting from empty text and a 1900-01-01 midnight sentinel date.
 */
namespace PribeZa
{
   using System;
   public class DiasFeriadosInfo : IDisposable
   {
      #region Atributos
      /// <summary>
      /// An Int16 key, so it holds at most 32767, and it stays 0 until assigned.
      /// </summary>
      private Int16 _ClaveDiaFeriado;
      /// <summary>
      /// Stores a full DateTime; nothing here strips the time part, so two records for the same day
      /// differ if one of them carries a time.
      /// </summary>
      private DateTime _Fecha = new DateTime(1900, 1, 1, 0, 0, 0);
      private String _Comentario = String.Empty;
      private String _Estado = String.Empty;
      private String _NombreUsuarioCreo = String.Empty;
      private String _NombreUsuarioActualizo = String.Empty;
      private DateTime _FechaCreacion = new DateTime(1900, 1, 1, 0, 0, 0);
      private DateTime _FechaActualizacion = new DateTime(1900, 1, 1, 0, 0, 0);

      #endregion
      public DiasFeriadosInfo()
      {
      }

      #region Propiedades

      public Int16 ClaveDiaFeriado
      {
         set { _ClaveDiaFeriado = value; }
         get { return _ClaveDiaFeriado; }
      }
      public DateTime Fecha
      {
         set { _Fecha = value; }
         get { return _Fecha; }
      }
      public String Comentario
      {
         set { _Comentario = value; }
         get { return _Comentario; }
      }
      public String Estado
      {
         set { _Estado = value; }
         get { return _Estado; }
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

      #endregion
      #region Destructor
      /// <summary>
      /// Releases nothing; there is no finalizer for the suppression to skip, and the object
      /// remains readable after the call.
      /// </summary>
      public void Dispose()
      {
         GC.SuppressFinalize(this);
      }
      #endregion
   }
}
