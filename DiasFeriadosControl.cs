using System;
using System.Collections.Generic;
using PribeZa;

namespace PribeZa
{
    /// <summary>
    /// Holds no state. Each call builds its own DiasFeriadosDatos.
    /// </summary>
    public class DiasFeriadosControl : IDisposable
    {
        public DiasFeriadosControl() { }

        /// <summary>
        /// Metodo que me permite ingresar registros a la base de datos.
        /// </summary>
        /// <param name="valor">Clase de DiasFeriadosInfo con valores mandatorios.</param>
        public void Guardar(DiasFeriadosInfo valor)
        {
            // Disposed in finally, so the data object is freed whether or not the save throws.
            DiasFeriadosDatos Datos = new DiasFeriadosDatos();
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
        /// <param name="valor">Clase de DiasFeriadosInfo con valores mandatorios: criterio y parámetros necesarios para la consulta</param>
        /// <returns></returns>
        public List<DiasFeriadosInfo> Cargar(DiasFeriadosInfo valor)
        {
            // No try block. Errors from the query reach the caller unchanged.
            DiasFeriadosDatos Datos = new DiasFeriadosDatos();
            return Datos.Cargar(valor);
        }

        /// <summary>
        /// Metodo que permite borrar registros de la base de datos.
        /// </summary>
        /// <param name="valor">Clase de DiasFeriadosInfo con valores mandatorios</param>
        public void Borrar(DiasFeriadosInfo valor)
        {
            DiasFeriadosDatos Datos = new DiasFeriadosDatos();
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
        /// Compares against stored holidays in the data layer and returns that list without change.
        /// </summary>
        public List<DiasFeriadosInfo> Comparar(DiasFeriadosInfo valor)
        {
            DiasFeriadosDatos Datos = new DiasFeriadosDatos();
            return Datos.Comparar(valor);
        }

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
