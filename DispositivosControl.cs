/*
 * Front for DispositivosDatos. It handles device records, pulls data through either an Sql or a
 * MySql path given a connection string, deletes data on those paths by a date string, and stores a
 * position for each device. Every call builds a new DispositivosDatos. All methods except Cargar
 * and Comparar dispose it in a finally block, whether the call returns or throws. The controller
 * keeps no state, so the position saved by AlmacenarPosicion is read back by CargarPosicion
 * through the data layer, not from this object.
 */
using System;
using System.Collections.Generic;
using PribeZa;

namespace PribeZa
{
    public class DispositivosControl : IDisposable
    {
        public DispositivosControl() { }

        /// <summary>
        /// Metodo que me permite ingresar registros a la base de datos.
        /// </summary>
        /// <param name="valor">Clase de DispositivosInfo con valores mandatorios.</param>
        public void Guardar(DispositivosInfo valor)
        {
            DispositivosDatos Datos = new DispositivosDatos();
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
        /// <param name="valor">Clase de DispositivosInfo con valores mandatorios: criterio y parámetros necesarios para la consulta</param>
        /// <returns></returns>
        public List<DispositivosInfo> Cargar(DispositivosInfo valor)
        {
            DispositivosDatos Datos = new DispositivosDatos();
            return Datos.Cargar(valor);
        }

        /// <summary>
        /// Metodo que permite borrar registros de la base de datos.
        /// </summary>
        /// <param name="valor">Clase de DispositivosInfo con valores mandatorios</param>
        public void Borrar(DispositivosInfo valor)
        {
            DispositivosDatos Datos = new DispositivosDatos();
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
        /// Returns the data layer's list for the given criteria. As with Cargar, no finally block
        /// surrounds the call.
        /// </summary>
        public List<DispositivosInfo> Comparar(DispositivosInfo valor)
        {
            DispositivosDatos Datos = new DispositivosDatos();
            return Datos.Comparar(valor);
        }

        /// <summary>
        /// The connection string goes to DispositivosDatos without any check or parsing here, so
        /// any validation of an empty or malformed string happens only in the data layer.
        /// </summary>
        public void ExtraerDatosSql(string cadenaConexion)
        {
            DispositivosDatos Datos = new DispositivosDatos();
            try
            {
                Datos.ExtraerDatosSql(cadenaConexion);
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
        /// fecha is a string passed unchanged, with no DateTime conversion here. Its format must
        /// match what DispositivosDatos.BorrarBDSql expects.
        /// </summary>
        public void BorrarBDSql(string cadenaConexion, string fecha)
        {
            DispositivosDatos Datos = new DispositivosDatos();
            try
            {
                Datos.BorrarBDSql(cadenaConexion, fecha);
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
        /// MySql counterpart of ExtraerDatosSql with the same pattern; the caller picks the variant
        /// that matches the connection string it holds.
        /// </summary>
        public void ExtraerDatosMySql(string cadenaConexion)
        {
            DispositivosDatos Datos = new DispositivosDatos();
            try
            {
                Datos.ExtraerDatosMySql(cadenaConexion);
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
        /// MySql counterpart of BorrarBDSql, with fecha likewise passed as text.
        /// </summary>
        public void BorrarBDMySql(string cadenaConexion, string fecha)
        {
            DispositivosDatos Datos = new DispositivosDatos();
            try
            {
                Datos.BorrarBDMySql(cadenaConexion, fecha);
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
        /// Saves posicion under claveDispositivo. CargarPosicion with the same key reads it back.
        /// </summary>
        public void AlmacenarPosicion(int claveDispositivo, int posicion)
        {
            DispositivosDatos Datos = new DispositivosDatos();
            try
            {
                Datos.AlmacenarPosicion(claveDispositivo, posicion);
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

        public int CargarPosicion(int claveDispositivo)
        {
            DispositivosDatos Datos = new DispositivosDatos();
            try
            {
                // The value is computed inside try, but the finally block still disposes Datos
                // before the caller receives it.
                return Datos.CargarPosicion(claveDispositivo);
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

        /// <summary>
        /// Empty: each method that disposes a data object does so itself.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
