using System;
using System.Collections.Generic;
using PribeZa;

namespace PribeZa
{
    /// <summary>
    /// Holds no state. Each method creates and owns its own GrupoDatos for the length of one call.
    /// </summary>
    public class GrupoControl:IDisposable
    {
        public GrupoControl() { }

        /// <summary>
        /// Metodo que me permite ingresar registros a la base de datos.
        /// </summary>
        /// <param name="valor">Clase de GrupoInfo con valores mandatorios.</param>
        public void Guardar(GrupoInfo valor)
        {
            GrupoDatos Datos = new GrupoDatos();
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
                // Released in finally, so the data object is freed whether the save succeeds or
                // throws.
                Datos.Dispose();
            }
        }

        /// <summary>
        /// Metodo que permite consultar registros existentes en la base de datos.
        /// </summary>
        /// <param name="valor">Clase de GrupoInfo con valores mandatorios: criterio y parámetros necesarios para la consulta</param>
        /// <returns></returns>
        public List<GrupoInfo> Cargar(GrupoInfo valor)
        {
            GrupoDatos Datos = new GrupoDatos();
            // No try block here. Errors from the query propagate to the caller unchanged.
            return Datos.Cargar(valor);
        }

        /// <summary>
        /// Metodo que permite borrar registros de la base de datos.
        /// </summary>
        /// <param name="valor">Clase de GrupoInfo con valores mandatorios</param>
        public void Borrar(GrupoInfo valor)
        {
            GrupoDatos Datos = new GrupoDatos();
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

        #region IDisposable Members

        /// <summary>
        /// Nothing to release, since no data object outlives a single method call.
        /// </summary>
        public void Dispose()
        {
            
        }

        #endregion
    }
}
