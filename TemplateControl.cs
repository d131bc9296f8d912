using System;
using System.Collections.Generic;
using PribeZa;

namespace PribeZa
{
    /// <summary>
    /// Holds no state. Each call builds its own TemplateDatos.
    /// </summary>
    public class TemplateControl: IDisposable
    {
        public TemplateControl() { }

        /// <summary>
        /// Metodo que me permite ingresar registros a la base de datos.
        /// </summary>
        /// <param name="valor">Clase de TemplateInfo con valores mandatorios.</param>
        public void Guardar(TemplateInfo valor)
        {
            TemplateDatos Datos = new TemplateDatos();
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
        /// <param name="valor">Clase de TemplateInfo con valores mandatorios: criterio y parámetros necesarios para la consulta</param>
        /// <returns></returns>
        public List<TemplateInfo> Cargar(TemplateInfo valor)
        {
            // This Cargar disposes its data object in finally. That runs after the list is
            // obtained and before it reaches the caller.
            TemplateDatos Datos = new TemplateDatos();
            try
            {
                return Datos.Cargar(valor);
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
        /// Metodo que permite borrar registros de la base de datos.
        /// </summary>
        /// <param name="valor">Clase de TemplateInfo con valores mandatorios</param>
        public void Borrar(TemplateInfo valor)
        {
            TemplateDatos Datos = new TemplateDatos();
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

        public void Dispose()
        {
        }

        #endregion
    }
}
