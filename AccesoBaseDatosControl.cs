/*
 * Sends connection testing, connection saving and the connection check to a new AccesoBaseDatos
 * made for each call, returning its bool and rethrowing any exception from it.
 */
using System;
using PribeZa;

namespace PribeZa
{
    public class AccesoBaseDatosControl
    {
        public bool ProbarConexion(string cadenaConexion, int tipo)
        {
            try
            {
                AccesoBaseDatos Datos = new AccesoBaseDatos();
                return Datos.ProbarConexion(cadenaConexion,tipo);
            }
            catch (Exception er)
            {
                throw er;
            }
        }

        /// <summary>
        /// Tipo is a short here while ProbarConexion takes an int, so a type code kept as int must
        /// be cast before it is passed to this method.
        /// </summary>
        public bool GuardarConexion(string cadenaConexion, short Tipo)
        {
            try
            {
                AccesoBaseDatos Datos = new AccesoBaseDatos();
                return Datos.GuardarConexion(cadenaConexion, Tipo);
            }
            catch (Exception er)
            {
                throw er;
            }
        }

        public bool Conexion()
        {
            try
            {
                AccesoBaseDatos Datos = new AccesoBaseDatos();
                return Datos.Conexion();
            }
            catch (Exception er)
            {
                throw er;
            }
        }
    }
}
