using System;
using System.Collections.Generic;
using PribeZa;

namespace PribeZa
{
    /// <summary>
    /// Has a Dispose method but does not implement IDisposable. It cannot be used in a using
    /// statement, and Dispose must be called directly if at all.
    /// </summary>
    public class BonificacionesControl
    {
        public BonificacionesControl() { }

        /// <summary>
        /// Metodo que me permite ingresar registros a la base de datos.
        /// </summary>
        /// <param name="valor">Clase de BonificacionesInfo con valores mandatorios.</param>
        public void Guardar(BonificacionesInfo valor)
        {
            // Created per call and disposed in finally, so a failed save still releases it.
            BonificacionesDatos Datos = new BonificacionesDatos();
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
        /// <param name="valor">Clase de BonificacionesInfo con valores mandatorios: criterio y parámetros necesarios para la consulta</param>
        /// <returns></returns>
        public List<BonificacionesInfo> Cargar(BonificacionesInfo valor)
        {
            BonificacionesDatos Datos = new BonificacionesDatos();
            // No try block. Errors from the query reach the caller unchanged.
            return Datos.Cargar(valor);
        }

        /// <summary>
        /// Metodo que permite borrar registros de la base de datos.
        /// </summary>
        /// <param name="valor">Clase de BonificacionesInfo con valores mandatorios</param>
        public void Borrar(BonificacionesInfo valor)
        {
            BonificacionesDatos Datos = new BonificacionesDatos();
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

        public void Dispose()
        {
        }
    }
}
