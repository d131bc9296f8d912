using System;
using System.Collections.Generic;
using PribeZa;

namespace PribeZa
{
    /// <summary>
    /// Holds no state. Each call opens and owns one SucursalesDatos.
    /// </summary>
    public class SucursalesControl : IDisposable
    {
        public SucursalesControl() { }

        /// <summary>
        /// Metodo que me permite ingresar registros a la base de datos.
        /// </summary>
        /// <param name="valor">Clase de SucursalesInfo con valores mandatorios.</param>
        public void Guardar(SucursalesInfo valor)
        {
            // No check against the branch limit is made here. That limit comes from
            // ConfiguracionGeneralControl.CargarLimiteSucursal and must be enforced by the caller.
            SucursalesDatos Datos = new SucursalesDatos();
            try
            {
                Datos.Guardar(valor);
            }
            catch (Exception er)
            {
                throw er;
            }
            finally
            {
                // Released in finally so a failed save still frees the data object.
                Datos.Dispose();
            }
        }

        /// <summary>
        /// Metodo que permite consultar registros existentes en la base de datos.
        /// </summary>
        /// <param name="valor">Clase de SucursalesInfo con valores mandatorios: criterio y parámetros necesarios para la consulta</param>
        /// <returns></returns>
        public List<SucursalesInfo> Cargar(SucursalesInfo valor)
        {
            SucursalesDatos Datos = new SucursalesDatos();
            return Datos.Cargar(valor);
        }

        /// <summary>
        /// Metodo que permite borrar registros de la base de datos.
        /// </summary>
        /// <param name="valor">Clase de SucursalesInfo con valores mandatorios</param>
        public void Borrar(SucursalesInfo valor)
        {
            SucursalesDatos Datos = new SucursalesDatos();
            try
            {
                Datos.Borrar(valor);
            }
            catch (Exception er)
            {
                throw er;
            }
            finally
            {
                Datos.Dispose();
            }
        }

        /// <summary>
        /// No try/finally here. Exceptions from the comparison reach the caller directly.
        /// </summary>
        public List<SucursalesInfo> Comparar(SucursalesInfo valor)
        {
            SucursalesDatos Datos = new SucursalesDatos();
            return Datos.Comparar(valor);
        }

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
