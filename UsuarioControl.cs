using System;
using System.Collections.Generic;
using PribeZa;

namespace PribeZa
{
    /// <summary>
    /// Holds no state. Each call builds its own UsuarioDatos.
    /// </summary>
    public class UsuarioControl : IDisposable
    {
        public UsuarioControl() { }

        /// <summary>
        /// Password changes use their own data-layer call, separate from Guardar, so saving a user
        /// here does not route through this method.
        /// </summary>
        public void ActualizarContrasena(UsuarioInfo valor)
        {
            UsuarioDatos Datos = new UsuarioDatos();
            try
            {
                Datos.ActualizarContrasena(valor);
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
        /// <param name="valor">Clase de UsuarioInfo con valores mandatorios.</param>
        public void Guardar(UsuarioInfo valor)
        {
            UsuarioDatos Datos = new UsuarioDatos();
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
        /// <param name="valor">Clase de UsuarioInfo con valores mandatorios: criterio y parámetros necesarios para la consulta</param>
        /// <returns></returns>
        public List<UsuarioInfo> Cargar(UsuarioInfo valor)
        {
            UsuarioDatos Datos = new UsuarioDatos();
            return Datos.Cargar(valor);
        }

        /// <summary>
        /// Loads users through CargarReloj, a different query from Cargar. The list is returned
        /// unchanged and without a catch.
        /// </summary>
        public List<UsuarioInfo> CargarReloj(UsuarioInfo valor)
        {
            UsuarioDatos Datos = new UsuarioDatos();
            return Datos.CargarReloj(valor);
        }

        /// <summary>
        /// Metodo que permite borrar registros de la base de datos.
        /// </summary>
        /// <param name="valor">Clase de UsuarioInfo con valores mandatorios</param>
        public void Borrar(UsuarioInfo valor)
        {
            UsuarioDatos Datos = new UsuarioDatos();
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
                // Released in finally so a failed delete still frees the data object.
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
