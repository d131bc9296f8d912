/*
 * Loads the permission rows for one group and module through a stored procedure. Each row maps
 * into a PrivilegiosInfo with its Visualizar through Timbrar values. Each call opens its own
 * connection from Settings.Default.CadenaConexion and closes it in finally, whether the query
 * succeeds or throws.
 */
using System;
using System.Collections.Generic;
using MySql.Data;
using System.Data;
using MySql.Data.MySqlClient;
using PribeZa.Properties;

namespace PribeZa
{
    public class PrivilegiosDatos : IDisposable
    {
        #region Constructores

        public PrivilegiosDatos()
        {
        }

        #endregion

        #region Metodos

        public List<PrivilegiosInfo> Cargar(PrivilegiosInfo valor)
        {
            List<PrivilegiosInfo> lpPrivilegios = new List<PrivilegiosInfo>();

            MySqlConnection cnn = new MySqlConnection();

            try
            {
                cnn.ConnectionString = Settings.Default.CadenaConexion;
                cnn.Open();

                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = cnn;
                cmd.CommandText = "stp_Privilegios_Cargar"; // Nombre del procedimiento almacenado;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.AddWithValue("@ClaveGrupo", valor.ClaveGrupo);
                cmd.Parameters["@ClaveGrupo"].Direction = ParameterDirection.Input;
                
                cmd.Parameters.AddWithValue("@Modulo", valor.Modulo);
                cmd.Parameters["@Modulo"].Direction = ParameterDirection.Input;


                // CloseConnection ties the connection's life to the reader. The reader is never
                // closed here; the finally block closes the connection directly.
                MySqlDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

                while (reader.Read())
                {
                    PrivilegiosInfo privilegios = new PrivilegiosInfo();

                    // Convert.ToInt16 throws OverflowException outside -32768 to 32767, and
                    // InvalidCastException on a null column. Neither is a MySqlException, so these
                    // errors pass up without the console message.
                    privilegios.ClaveGrupo = Convert.ToInt16(reader["ClaveGrupo"]);
                    privilegios.Modulo = Convert.ToString(reader["Modulo"]);
                    privilegios.Visualizar = Convert.ToInt16(reader["Visualizar"]);
                    privilegios.Crear = Convert.ToInt16(reader["Crear"]);
                    privilegios.Modificar = Convert.ToInt16(reader["Modificar"]);
                    privilegios.Eliminar = Convert.ToInt16(reader["Eliminar"]);
                    privilegios.VerReporte = Convert.ToInt16(reader["VerReporte"]);
                    privilegios.ExportarExcel = Convert.ToInt16(reader["ExportarExcel"]);
                    privilegios.Cancelar = Convert.ToInt16(reader["Cancelar"]);
                    privilegios.Timbrar = Convert.ToInt16(reader["Timbrar"]);

                    lpPrivilegios.Add(privilegios);
                    privilegios.Dispose();
                }

                // An empty list means the procedure returned no rows for that group and module.
                return lpPrivilegios;
            }
            catch (MySqlException ex)
            {
                Console.WriteLine("CargarPrivilegios => DatabaseBinaryWriter err: {0}", ex.ToString());
                throw ex;
            }
            finally
            {
                cnn.Close();
                cnn.Dispose();
            }
        }

        #endregion

        public void Dispose()
        {
        }
    }
}
