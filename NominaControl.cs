using System;
using System.Collections.Generic;
using PribeZa;

namespace PribeZa
{
    /// <summary>
    /// Holds no state. Each call builds its own NominaDatos and releases it before returning.
    /// </summary>
    public class NominaControl:IDisposable
    {
        public NominaControl() { }

        /// <summary>
        /// Metodo para cargar la nomina de los empleados dependiendo de los registros
        /// </summary>
        /// <param name="valor">Clase de NominaInfo con valores mandatorios</param>
        /// <returns></returns>
        public List<NominaInfo> Cargar(NominaInfo valor)
        {
            NominaDatos Datos = new NominaDatos();
            try
            {
                return Datos.Cargar(valor);
            }
            catch (Exception er)
            {
                System.Console.WriteLine("CargarNomina => DatabaseBinaryWriter err: {0}", er.ToString());
                throw er;
            }
            finally
            {
                Datos.Dispose();
                // The caller's criteria object is disposed here on success and on failure, so it
                // must not be used again after Cargar.
                valor.Dispose();
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
