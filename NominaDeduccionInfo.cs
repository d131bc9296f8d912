/*
 * Holds a record that pairs a ClaveDeduccion with a ClaveNomina, plus its own Clave, internal key
 * and concept text, taxed and exempt amounts and an integer type, each as a direct pass-through to
 * its field.
 */
namespace PribeZa
{
   using System;

   public class NominaDeduccionInfo : IDisposable
   {
      #region Atributos
      private Int32 _Clave;
      private String _ClaveInterna = String.Empty;
      private String _Concepto = String.Empty;
      private Int32 _ClaveDeduccion;
      private Int32 _ClaveNomina;
      /// <summary>
      /// Gravado and Exento are separate Double values and no total is derived here, so a caller
      /// that needs their sum adds them itself.
      /// </summary>
      private Double _Gravado;
      private Double _Exento;
      /// <summary>
      /// Tipo is an Int32 that defaults to 0; like ClaveInterna, it passes through unchanged.
      /// </summary>
      private Int32 _Tipo;

      #endregion
      public NominaDeduccionInfo()
      {
      }

      #region Propiedades

      public Int32 Clave
      {
         set { _Clave = value; }
         get { return _Clave; }
      }
      public Int32 ClaveDeduccion
      {
         set { _ClaveDeduccion = value; }
         get { return _ClaveDeduccion; }
      }
      public Int32 ClaveNomina
      {
         set { _ClaveNomina = value; }
         get { return _ClaveNomina; }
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
      public String ClaveInterna
      {
         set { _ClaveInterna = value; }
         get { return _ClaveInterna; }
      }
      public String Concepto
      {
         set { _Concepto = value; }
         get { return _Concepto; }
      }
      public Int32 Tipo
      {
         set { _Tipo = value; }
         get { return _Tipo; }
      }

      #endregion
      #region Destructor
      public void Dispose()
      {
         GC.SuppressFinalize(this);
      }
      #endregion
   }
}
