using System;
using System.Collections.Generic;
using PribeZa;

namespace PribeZa
{
    /// <summary>
    /// Holds no state. Each call builds its own SancionDatos.
    /// </summary>
    public class SancionControl:IDisposable
    {
        public SancionControl() { }

        /// <summary>
        /// Metodo que me permite ingresar registros a la base de datos.
        /// </summary>
        /// <param name="valor">Clase de SancionInfo con valores mandatorios.</param>
        public void Guardar(SancionInfo valor)
        {
            // Created per call and disposed in finally, so a failed save still releases it.
            SancionDatos Datos = new SancionDatos();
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
                Datos.Dispose();
            }
        }

        /// <summary>
        /// Metodo que permite consultar registros existentes en la base de datos.
        /// </summary>
        /// <param name="valor">Clase de SancionInfo con valores mandatorios: criterio y parámetros necesarios para la consulta</param>
        /// <returns></returns>
        public List<SancionInfo> Cargar(SancionInfo valor)
        {
            // No try block. Errors from the query reach the caller unchanged.
            SancionDatos Datos = new SancionDatos();
            return Datos.Cargar(valor);
        }

        /// <summary>
        /// Metodo que permite borrar registros de la base de datos.
        /// </summary>
        /// <param name="valor">Clase de SancionInfo con valores mandatorios</param>
        public void Borrar(SancionInfo valor)
        {
            SancionDatos Datos = new SancionDatos();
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
        /// Same pattern as Cargar: the list is returned as is, with no catch.
        /// </summary>
        public List<SancionInfo> Comparar(SancionInfo valor)
        {
            SancionDatos Datos = new SancionDatos();
            return Datos.Comparar(valor);
        }

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
