using System;
using System.Collections.Generic;
using PribeZa;

namespace PribeZa
{
    /// <summary>
    /// Holds no state. Each call builds its own EmpleadoDatos.
    /// </summary>
    public class EmpleadoControl : IDisposable
    {
        public EmpleadoControl() { }

        /// <summary>
        /// Only the supervisor is updated, through its own data-layer call, separate from Guardar.
        /// </summary>
        public void ActualizarSupervisor(EmpleadoInfo valor)
        {
            EmpleadoDatos Datos = new EmpleadoDatos();
            try
            {
                Datos.ActualizarSupervisor(valor);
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
        /// The whole list goes to the data layer in one call, and an empty list is passed through
        /// as is.
        /// </summary>
        public void ActualizarTiempos(List<EmpleadoInfo> valor)
        {
            EmpleadoDatos Datos = new EmpleadoDatos();
            try
            {
                Datos.ActualizarTiempos(valor);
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
        /// Same pattern as ActualizarTiempos. The list is handed over in one call, and the data
        /// object is released in finally.
        /// </summary>
        public void ActualizarVacaciones(List<EmpleadoInfo> valor)
        {
            EmpleadoDatos Datos = new EmpleadoDatos();
            try
            {
                Datos.ActualizarVacaciones(valor);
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
        /// Metodo que me permite ingresar registros a la base de datos.
        /// </summary>
        /// <param name="valor">Clase de EmpleadoInfo con valores mandatorios.</param>
        public void Guardar(EmpleadoInfo valor)
        {
            EmpleadoDatos Datos = new EmpleadoDatos();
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
        /// <param name="valor">Clase de EmpleadoInfo con valores mandatorios: criterio y parámetros necesarios para la consulta</param>
        /// <returns></returns>
        public List<EmpleadoInfo> Cargar(EmpleadoInfo valor)
        {
            EmpleadoDatos Datos = new EmpleadoDatos();
            return Datos.Cargar(valor);
        }

        /// <summary>
        /// limite is handed to the data layer unchanged, and its meaning is set there.
        /// </summary>
        public List<EmpleadoInfo> Cargar(EmpleadoInfo valor, int limite)
        {
            EmpleadoDatos Datos = new EmpleadoDatos();
            return Datos.Cargar(valor, limite);
        }

        /// <summary>
        /// Metodo que permite borrar registros de la base de datos.
        /// </summary>
        /// <param name="valor">Clase de EmpleadoInfo con valores mandatorios</param>
        public void Borrar(EmpleadoInfo valor)
        {
            EmpleadoDatos Datos = new EmpleadoDatos();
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
        /// Metodo para actualizar el password de un empleado
        /// </summary>
        /// <param name="claveEmpleado"></param>
        /// <param name="password"></param>
        public void ActualizarPassword(int claveEmpleado, int password)
        {
            // The password is an int, so a numeric password with leading zeros loses them before
            // it reaches the data layer.
            EmpleadoDatos Datos = new EmpleadoDatos();
            try
            {
                // Calls ActuializarPassword, spelled as it stands in the data layer.
                Datos.ActuializarPassword(claveEmpleado, password);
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
        /// Metodo para actualizar el horario de un empleado
        /// </summary>
        /// <param name="valor"></param>
        public void ActualizarHorario(EmpleadoInfo valor)
        {
            // Only the schedule is updated, through its own data-layer call, separate from
            // Guardar.
            EmpleadoDatos Datos = new EmpleadoDatos();
            try
            {
                Datos.ActualizarHorario(valor);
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
