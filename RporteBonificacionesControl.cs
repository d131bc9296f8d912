/*
 * Loads the bonus report through ReporteBonificacionesDatos, writing any exception text to the
 * console before rethrowing it.
 */
using System;
using System.Collections.Generic;
using PribeZa;

namespace PribeZa
{
    public class RporteBonificacionesControl:IDisposable
    {
        public RporteBonificacionesControl() { }

        /// <summary>
        /// Metodo para cargar el reporte de bonificaciones.
        /// </summary>
        /// <param name="valor">Clase de ReporteBonificacionesInfo con valores mandatorios</param>
        /// <returns></returns>
        public List<ReporteBonificacionesInfo> CargarReporte(ReporteBonificacionesInfo valor)
        {
            ReporteBonificacionesDatos Datos = new ReporteBonificacionesDatos();
            try
            {
                return Datos.CargarReporte(valor);
            }
            catch (Exception er)
            {
                System.Console.WriteLine("CargarReporteBonificaciones => DatabaseBinaryWriter err: {0}", er.ToString());
                throw er;
            }
            finally
            {
                // Both the data object and the caller's valor are disposed here, even on success,
                // so the caller must not reuse valor after CargarReporte returns.
                Datos.Dispose();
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
