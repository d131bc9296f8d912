/*
 * Holds one employee incapacity line: its keys, taxed and exempt amounts, day count and type text,
 * as getter and setter pairs over private fields with no logic.
 */
namespace PribeZa
{
   using System;

   public class EmpleadoIncapacidadInfo : IDisposable
   {
      #region Atributos
      private Int32 _ClaveEmpleadoPercepcion;
      private Int32 _ClaveEmpleadosPlantilla;
      private Int32 _ClaveEmpleado;
      /// <summary>
      /// Amounts and Dias are Double, so they default to 0 and hold binary fractions; for example,
      /// 0.1 + 0.2 reads back as 0.30000000000000004.
      /// </summary>
      private Double _Gravado;
      private Double _Exento;
      private Double _Dias;
      private String _Tipo = String.Empty;

      #endregion
      public EmpleadoIncapacidadInfo()
      {
      }

      #region Propiedades

      /// <summary>
      /// Reads and writes the _ClaveEmpleadoPercepcion field; no field named after this property
      /// exists.
      /// </summary>
      public Int32 ClaveEmpleadoIncapacidad
      {
         set { _ClaveEmpleadoPercepcion = value; }
         get { return _ClaveEmpleadoPercepcion; }
      }
      public Int32 ClaveEmpleadosPlantilla
      {
         set { _ClaveEmpleadosPlantilla = value; }
         get { return _ClaveEmpleadosPlantilla; }
      }
      public Int32 ClaveEmpleado
      {
         set { _ClaveEmpleado = value; }
         get { return _ClaveEmpleado; }
      }
      public Double Gravado
      {
         set { _Gravado = value; }
         get { return _Gravado; }
      }
      public Double Exento
      {
         set { _Exento = value; }
         get { return _Exento; }
      }
      public Double Dias
      {
         set { _Dias = value; }
         get { return _Dias; }
      }
      public String Tipo
      {
         set { _Tipo = value; }
         get { return _Tipo; }
      }

      #endregion
      #region Destructor
      /// <summary>
      /// Frees nothing; all values remain readable after the call.
      /// </summary>
      public void Dispose()
      {
         GC.SuppressFinalize(this);
      }
      #endregion
   }
}
