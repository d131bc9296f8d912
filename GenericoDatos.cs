//Sistema         : ALTALIA
//Fuente         : GenericoDatos.cs
//Archivo          : Sistema.PribeZa.Datos
//Descripcion    : Clase de Datos para Generic

using System;
using System.Data;
using MySql.Data.MySqlClient;
using System.Data.SqlClient;
using PribeZa.Properties;

namespace PribeZa
{
    /// <summary>
    /// Returns a count from the stp_Retardos stored procedure for one employee and date range. It
    /// opens and closes its own connection for that single call.
    /// </summary>
    public class GenericoDatos : IDisposable
    {
        #region Constructores

        public GenericoDatos() { }

        #endregion

        #region Métodos
        /// <summary>
        /// Passes ClaveEmpleado, FechaInicio and FechaFin and reads the TotalRetardos column. With
        /// no rows the result stays 0; with several rows the loop overwrites counter, so the last
        /// row wins. valor is disposed in finally, so the caller must not reuse it.
        /// </summary>
        public Int16 ToralRetardos(GenericoInfo valor)
        {
            
            MySqlConnection conexion = new MySqlConnection();
            Int16 counter = 0;
            try
            {
                conexion.ConnectionString = Settings.Default.CadenaConexion;
                conexion.Open();

                MySqlCommand comando = new MySqlCommand();
                comando.Connection = conexion;
                comando.CommandText = "stp_Retardos";
                comando.CommandType = System.Data.CommandType.StoredProcedure;
                comando.Parameters.AddWithValue("@ClaveEmpleado", valor.ClaveEmpleado);
                comando.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;
                comando.Parameters.AddWithValue("@FechaInicio", valor.FechaInicio);
                comando.Parameters["@FechaInicio"].Direction = ParameterDirection.Input;
                comando.Parameters.AddWithValue("@FechaFin", valor.FechaFin);
                comando.Parameters["@FechaFin"].Direction = ParameterDirection.Input;
               
                MySqlDataReader resultado = comando.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                while (resultado.Read())
                {       
                    // Convert.ToInt16 throws OverflowException for a count above 32767.
                    counter = Convert.ToInt16(resultado["TotalRetardos"]);
                }
                return counter;
            }
            catch (MySqlException ex)
            {
                Console.WriteLine("CargarTemplate => DatabaseBinaryWriter err: {0}", ex.ToString());
                throw ex;
            }
            finally
            {
                conexion.Close();
                conexion.Dispose();
                valor.Dispose();
            }
        }
        #endregion

        #region Miembros de IDisposable

        /// <summary>
        /// Empty because the instance holds no resources between calls.
        /// </summary>
        public void Dispose()
        {

        }

        #endregion
    }
}
