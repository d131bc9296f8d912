using System;
using System.Collections.Generic;
using PribeZa;

namespace PribeZa
{
    /// <summary>
    /// Works on AsistenciaInfo rows but reads them through ReporteBitacoraDatos, not
    /// AsistenciaDatos.
    /// </summary>
    public class ReporteBitacoraControl : IDisposable
    {
        public ReporteBitacoraControl() { }

        /// <summary>
        /// Metodo para cargar los registros de asistencia de cada empleado por un periodo de fechas establecido.
        /// </summary>
        /// <param name="valor">Clase de AsistenciaInfo con valores mandatorios</param>
        /// <returns></returns>
        public List<AsistenciaInfo> Cargar(AsistenciaInfo valor)
        {
            ReporteBitacoraDatos Datos = new ReporteBitacoraDatos();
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
                // The criteria object is disposed after the call on both paths, so pass a new one
                // for each request.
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
