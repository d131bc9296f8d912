/*
 * Groups an employee key, a date range and an integer total behind plain properties; no member
 * computes Total from the dates.
 */
namespace PribeZa
{
   using System;
   /// <summary>
   /// Descripcion: Clase para atributos que no tienen objetos establecidos
   /// </summary>
   public class GenericoInfo : IDisposable
   {
      #region Atributos

      private Int32 _ClaveEmpleado;
      /// <summary>
      /// Both dates start at 1900-01-01 midnight, and nothing checks that FechaInicio is not later
      /// than FechaFin.
      /// </summary>
      private DateTime _FechaInicio = new DateTime(1900, 1, 1, 0, 0, 0);
      private DateTime _FechaFin = new DateTime(1900, 1, 1, 0, 0, 0);
      private Int32 _Total;
      #endregion

      #region Constructor
      public GenericoInfo()
      {

      }
      #endregion
      #region Propiedades
      public Int32 ClaveEmpleado
      {
         set { _ClaveEmpleado = value; }
         get { return _ClaveEmpleado; }
      }
      public DateTime FechaInicio
      {
         set { _FechaInicio = value; }
         get { return _FechaInicio; }
      }
      public DateTime FechaFin
      {
         set { _FechaFin = value; }
         get { return _FechaFin; }
      }
      public Int32 Total
      {
         set { _Total = value; }
         get { return _Total; }
      }
      #endregion
      #region Destructor
      /// <summary>
      /// Unlike the other classes here, this Dispose has an empty body and does not call
      /// GC.SuppressFinalize; either way, no state is released.
      /// </summary>
      public void Dispose()
      {


      }
      #endregion
   }
}
