using System;
using System.Collections.Generic;
using PribeZa;

namespace PribeZa
{
    /// <summary>
    /// Read-only wrapper. Schedule times are only loaded here, never written.
    /// </summary>
    public class TiemposHorariosControl:IDisposable
    {
        public TiemposHorariosControl() { }

        /// <summary>
        /// Metodo que permite consultar registros existentes en la base de datos.
        /// </summary>
        /// <param name="valor">Clase de TiemposHorarioInfo con valores mandatorios: criterio y parámetros necesarios para la consulta</param>
        /// <returns></returns>
        public List<TiemposHorarioInfo> Cargar(TiemposHorarioInfo valor)
        {
            TiemposHorariosDatos Datos = new TiemposHorariosDatos();
            return Datos.Cargar(valor);
        }

        /// <summary>
        /// Metodo que permite consultar registros existentes en la base de datos.
        /// </summary>
        /// <param name="valor">Clase de TiemposHorarioInfo con valores mandatorios: criterio y parámetros necesarios para la consulta</param>
        /// <returns></returns>
        public List<TiemposHorarioInfo> CargarComida(TiemposHorarioInfo valor)
        {
            // Separate data-layer query from Cargar, taking the same criteria type.
            TiemposHorariosDatos Datos = new TiemposHorariosDatos();
            return Datos.CargarComida(valor);
        }

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
