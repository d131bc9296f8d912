/*
 * Forwards IMSS quota records to CuotaImssDatos for saving, loading, comparing and deleting.
 * Guardar and Borrar dispose their data object in a finally block, while Cargar and Comparar
 * return the list directly.
 */
using System;
using System.Collections.Generic;
using PribeZa;

namespace PribeZa
{
    public class CuotaImssControl:IDisposable
    {
        public CuotaImssControl() { }

        public void Guardar(CuotaImssInfo valor)
        {
            CuotaImssDatos Datos = new CuotaImssDatos();
            try
            {
                Datos.Guardar(valor);
            }
            catch (Exception E)
            {
                throw E;
            }
            finally
            {
                Datos.Dispose();
            }
        }

        public List<CuotaImssInfo> Cargar(CuotaImssInfo valor)
        {
            CuotaImssDatos Datos = new CuotaImssDatos();
            return Datos.Cargar(valor);
        }

        /// <summary>
        /// Borrar takes no criteria and passes none on, so what it removes is decided entirely by
        /// CuotaImssDatos.Borrar.
        /// </summary>
        public void Borrar()
        {
            CuotaImssDatos Datos = new CuotaImssDatos();
            try
            {
                Datos.Borrar();
            }
            catch (Exception E)
            {
                throw E;
            }
            finally
            {
                Datos.Dispose();
            }
        }

        /// <summary>
        /// Comparar takes the same criteria object as Cargar and returns the data layer's list
        /// unchanged.
        /// </summary>
        public List<CuotaImssInfo> Comparar(CuotaImssInfo valor)
        {
            CuotaImssDatos Datos = new CuotaImssDatos();
            return Datos.Comparar(valor);
        }

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
