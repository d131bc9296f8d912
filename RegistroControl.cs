using System;
using System.Collections;
using System.Collections.Generic;
using PribeZa;

namespace PribeZa
{
    /// <summary>
    /// Holds no state. Each method creates its own RegistroDatos, so calls on one instance do not
    /// share a connection object.
    /// </summary>
    public class RegistroControl : IDisposable
    {
        public RegistroControl() { }

        /// <summary>
        /// Metodo que me permite ingresar registros a la base de datos.
        /// </summary>
        /// <param name="valor">Clase de RegistroInfo con valores mandatorios.</param>
        public void Guardar(RegistroInfo valor)
        {
            RegistroDatos Datos = new RegistroDatos();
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
        /// Batch overload. The untyped list goes straight to the data layer, which decides what
        /// each element must be.
        /// </summary>
        public void Guardar(ArrayList registros)
        {
            RegistroDatos Datos = new RegistroDatos();
            try
            {
                Datos.Guardar(registros);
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
        /// <param name="valor">Clase de RegistroInfo con valores mandatorios: criterio y parámetros necesarios para la consulta</param>
        /// <returns></returns>
        public List<RegistroInfo> Cargar(RegistroInfo valor)
        {
            RegistroDatos Datos = new RegistroDatos();
            return Datos.Cargar(valor);
        }

        /// <summary>
        /// The web flag only selects which RegistroDatos constructor is used. The query is the same
        /// Cargar call as in the one-argument overload.
        /// </summary>
        public List<RegistroInfo> Cargar(RegistroInfo valor, bool web)
        {
            RegistroDatos Datos = new RegistroDatos(web);
            return Datos.Cargar(valor);
        }

        /// <summary>
        /// Looks up by employee key and returns the data layer's result as is.
        /// </summary>
        public RegistroInfo CargarUltimo(int claveEmpleado)
        {
            RegistroDatos Datos = new RegistroDatos();
            return Datos.CargarUltimo(claveEmpleado);
        }

        /// <summary>
        /// Metodo que permite borrar registros de la base de datos.
        /// </summary>
        /// <param name="valor">Clase de RegistroInfo con valores mandatorios</param>
        public void Borrar(RegistroInfo valor)
        {
            RegistroDatos Datos = new RegistroDatos();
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

        public List<RegistroInfo> Comparar(RegistroInfo valor)
        {
            RegistroDatos Datos = new RegistroDatos();
            return Datos.Comparar(valor);
        }

        /// <summary>
        /// Takes an employee number and a date. The int result comes back from the data layer
        /// unchanged.
        /// </summary>
        public int CargarUltimoRegistro(int numeroEmpleado, DateTime Fecha)
        {
            RegistroDatos Datos = new RegistroDatos();
            return Datos.CargarUltimoRegistro(numeroEmpleado, Fecha);
        }

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
