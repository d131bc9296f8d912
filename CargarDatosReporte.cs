/*
 * Loads four lookup lists for report filters: areas, departments, positions and schedules. Each
 * method opens its own MySQL connection using the connection string in application settings. It
 * runs a parameterless stored procedure, copies one named column from every row into a list of
 * strings and returns the list. The class holds no state, so the methods can be called in any
 * order and on any instance.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Data;
using PribeZa.Properties;

namespace PribeZa
{
    public class CargarDatosReporte : IDisposable
    {
        public CargarDatosReporte() { }

        #region Methods

        /// <summary>
        /// Returns the Area column in the order the procedure yields its rows. An empty result
        /// gives an empty list, never null. A MySqlException is written to the console and
        /// rethrown; exceptions of other types pass up without being logged.
        /// </summary>
        public List<string> GetAreas()
        {
            List<string> resultado = new List<string>();
            MySqlConnection BaseDatos = new MySqlConnection();
            try
            {
                // The setting is read on every call rather than cached, so each call uses its
                // current value.
                BaseDatos.ConnectionString = Settings.Default.CadenaConexion;
                BaseDatos.Open();

                MySqlCommand comando = new MySqlCommand();
                comando.Connection = BaseDatos;
                comando.CommandText = "stp_Cargar_Area";
                comando.CommandType = CommandType.StoredProcedure;

                // CloseConnection makes closing the reader close the connection too. Separately,
                // the finally block closes and disposes the connection on every exit path.
                MySqlDataReader registro = comando.ExecuteReader(CommandBehavior.CloseConnection);

                while (registro.Read())
                {
                    // Convert.ToString turns a database NULL (DBNull) into an empty string, so a
                    // null area is added as an empty entry rather than skipped.
                    string area = Convert.ToString(registro["Area"]);
                    
                    resultado.Add(area);
                }

                return resultado;
            }
            catch (MySqlException excepcion)
            {
                Console.WriteLine("CargarDiaFeriado => DatabaseBinaryWriter err: {0}", excepcion.ToString());
                throw excepcion;
            }
            finally
            {
                // Runs on success and on failure. On success it runs after the list is built, so
                // the caller receives the list with the connection already closed.
                BaseDatos.Close();
                BaseDatos.Dispose();
            }
        }

        /// <summary>
        /// Same pattern as GetAreas, reading the Departamento column returned by
        /// stp_Cargar_Departamento.
        /// </summary>
        public List<string> GetDepartamentos()
        {
            MySqlConnection BaseDatos = new MySqlConnection();

            List<string> resultado = new List<string>();
            try
            {
                BaseDatos.ConnectionString = Settings.Default.CadenaConexion;
                BaseDatos.Open();

                MySqlCommand comando = new MySqlCommand();
                comando.Connection = BaseDatos;
                comando.CommandText = "stp_Cargar_Departamento";
                comando.CommandType = CommandType.StoredProcedure;

                MySqlDataReader registro = comando.ExecuteReader(CommandBehavior.CloseConnection);

                while (registro.Read())
                {
                    // A NULL department is added as an empty string, keeping one list entry per
                    // returned row.
                    string departamento = Convert.ToString(registro["Departamento"]);

                    resultado.Add(departamento);
                }

                return resultado;
            }
            catch (MySqlException excepcion)
            {
                Console.WriteLine("CargarDiaFeriado => DatabaseBinaryWriter err: {0}", excepcion.ToString());
                throw excepcion;
            }
            finally
            {
                BaseDatos.Close();
                BaseDatos.Dispose();
            }
        }

       
        /// <summary>
        /// Same pattern, reading the Puesto column. Duplicates are kept if the procedure returns
        /// them.
        /// </summary>
        public List<string> GetPuestos()
        {
            MySqlConnection BaseDatos = new MySqlConnection();
            
            List<string> resultado = new List<string>();
            try
            {
                BaseDatos.ConnectionString = Settings.Default.CadenaConexion;
                BaseDatos.Open();

                MySqlCommand comando = new MySqlCommand();
                comando.Connection = BaseDatos;
                comando.CommandText = "stp_Cargar_Puesto";
                comando.CommandType = CommandType.StoredProcedure;

                MySqlDataReader registro = comando.ExecuteReader(CommandBehavior.CloseConnection);

                while (registro.Read())
                {
                    string puesto = Convert.ToString(registro["Puesto"]);

                    resultado.Add(puesto);
                }

                return resultado;
            }
            catch (MySqlException excepcion)
            {
                Console.WriteLine("CargarDiaFeriado => DatabaseBinaryWriter err: {0}", excepcion.ToString());
                throw excepcion;
            }
            finally
            {
                BaseDatos.Close();
                BaseDatos.Dispose();
            }
        }

        /// <summary>
        /// Same pattern, reading the Horario column as text, whatever its type in the database.
        /// </summary>
        public List<string> GetHorarios()
        {
            MySqlConnection BaseDatos = new MySqlConnection();

            List<string> resultado = new List<string>();
            try
            {
                BaseDatos.ConnectionString = Settings.Default.CadenaConexion;
                BaseDatos.Open();

                MySqlCommand comando = new MySqlCommand();
                comando.Connection = BaseDatos;
                comando.CommandText = "stp_Cargar_Horario";
                comando.CommandType = CommandType.StoredProcedure;

                MySqlDataReader registro = comando.ExecuteReader(CommandBehavior.CloseConnection);

                while (registro.Read())
                {
                    string horario = Convert.ToString(registro["Horario"]);

                    resultado.Add(horario);
                }

                return resultado;
            }
            catch (MySqlException excepcion)
            {
                Console.WriteLine("CargarDiaFeriado => DatabaseBinaryWriter err: {0}", excepcion.ToString());
                throw excepcion;
            }
            finally
            {
                BaseDatos.Close();
                BaseDatos.Dispose();
            }
        }
        
        #endregion

        #region IDisposable

        /// <summary>
        /// Empty because the class owns nothing between calls; each method disposes its own
        /// connection.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
