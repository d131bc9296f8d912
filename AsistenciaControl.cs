using System;
using System.Collections.Generic;
using PribeZa;

namespace PribeZa
{
    /// <summary>
    /// Holds no state. Each call builds its own AsistenciaDatos.
    /// </summary>
    public class AsistenciaControl:IDisposable
    {
        public AsistenciaControl() { }

        /// <summary>
        /// Metodo para cargar los registros de asistencia de cada empleado por un periodo de fechas establecido.
        /// </summary>
        /// <param name="valor">Clase de AsistenciaInfo con valores mandatorios</param>
        /// <returns></returns>
        public List<AsistenciaInfo> Cargar(AsistenciaInfo valor)
        {
            AsistenciaDatos Datos = new AsistenciaDatos();
            try
            {
                return Datos.Cargar(valor);
            }
            catch (Exception er)
            {
                System.Console.WriteLine("CargarAsistencia => DatabaseBinaryWriter err: {0}", er.ToString());
                throw er;
            }
            finally
            {
                Datos.Dispose();
                // valor is disposed after the call, even on failure, so the caller must not reuse
                // it.
                valor.Dispose();
            }
        }

        /// <summary>
        /// Metodo para cargar los registros de asistencia de cada empleado por un periodo de fechas establecido.
        /// </summary>
        /// <param name="valor">Clase de AsistenciaInfo con valores mandatorios</param>
        /// <returns></returns>
        public List<AsistenciaInfo> CargarInicioActividades(AsistenciaInfo valor)
        {
            // Same data object and same criteria type as Cargar, but a separate data-layer query.
            AsistenciaDatos Datos = new AsistenciaDatos();
            try
            {
                return Datos.CargarInicioActividades(valor);
            }
            catch (Exception er)
            {
                System.Console.WriteLine("CargarInicioActividades => DatabaseBinaryWriter err: {0}", er.ToString());
                throw er;
            }
            finally
            {
                Datos.Dispose();
                // Same rule as Cargar. The criteria object is disposed here, so pass a fresh one
                // for each call.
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
