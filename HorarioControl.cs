using System;
using System.Collections.Generic;
using PribeZa;

namespace PribeZa
{
    /// <summary>
    /// Holds no state. Each call builds its own HorarioDatos.
    /// </summary>
    public class HorarioControl : IDisposable
    {
        public HorarioControl() { }

        /// <summary>
        /// Metodo que me permite ingresar registros a la base de datos.
        /// </summary>
        /// <param name="valor">Clase de HorarioInfo con valores mandatorios.</param>
        public void Guardar(HorarioInfo valor)
        {
            HorarioDatos Datos = new HorarioDatos();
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
        /// <param name="valor">Clase de HorarioInfo con valores mandatorios: criterio y parámetros necesarios para la consulta</param>
        /// <returns></returns>
        public List<HorarioInfo> Cargar(HorarioInfo valor)
        {
            HorarioDatos Datos = new HorarioDatos();
            return Datos.Cargar(valor);
        }

        /// <summary>
        /// Metodo que permite borrar registros de la base de datos.
        /// </summary>
        /// <param name="valor">Clase de HorarioInfo con valores mandatorios</param>
        public int Borrar(HorarioInfo valor)
        {
            // Unlike the other Borrar methods in this layer, this one returns the data layer's int
            // unchanged to the caller.
            HorarioDatos Datos = new HorarioDatos();
            try
            {
                return Datos.Borrar(valor);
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
        /// Returns the data layer's list for the given criteria. Failures propagate because there
        /// is no catch.
        /// </summary>
        public List<HorarioInfo> CargarNumeroHorario(HorarioInfo valor)
        {
            HorarioDatos Datos = new HorarioDatos();
            return Datos.CargarNumeroHorario(valor);
        }

        /// <summary>
        /// GuardarTemporal, CargarTemporal and BorrarTemporal form their own set. They go to
        /// separate data-layer calls from Guardar, Cargar and Borrar, so writing one set does not
        /// change the other here.
        /// </summary>
        public void GuardarTemporal(HorarioInfo valor)
        {
            HorarioDatos Datos = new HorarioDatos();
            try
            {
                Datos.GuardarTemporal(valor);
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
        /// No try/finally. Errors from the temporary query reach the caller directly.
        /// </summary>
        public List<HorarioInfo> CargarTemporal(HorarioInfo valor)
        {
            HorarioDatos Datos = new HorarioDatos();
            return Datos.CargarTemporal(valor);
        }

        public void BorrarTemporal(HorarioInfo valor)
        {
            HorarioDatos Datos = new HorarioDatos();
            try
            {
                Datos.BorrarTemporal(valor);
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

        public void Dispose()
        {
        }

        #endregion
    }
}
