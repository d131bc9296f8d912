/*
 * Runs the payroll report stored procedure for one employee and date range. Each row becomes a
 * NominaInfo that holds only the employee name and the row's Fecha, stored in HoraInicio. The
 * connection string is read from Settings.Default.CadenaConexion, so it must be loaded before this
 * is called.
 */
using System;
using System.Collections.Generic;
using MySql.Data;
using System.Data;
using MySql.Data.MySqlClient;
using PribeZa.Properties;

namespace PribeZa
{
    public class NominaDatos : IDisposable
    {
        #region Constructores

        public NominaDatos()
        {
        }

        #endregion

        #region Metodos

        public List<NominaInfo> Cargar(NominaInfo valor)
        {
            List<NominaInfo> lpNomina = new List<NominaInfo>();

            MySqlConnection cnn = new MySqlConnection();

            try
            {
                cnn.ConnectionString = Settings.Default.CadenaConexion;
                cnn.Open();

                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = cnn;
                cmd.CommandText = "stp_Reporte_Nomina"; // Nombre del procedimiento almacenado;
                cmd.CommandType = CommandType.StoredProcedure;

                // The employee key is taken from valor.MotivoExtra, and the range runs from
                // InicioActividades to FinActividades.
                cmd.Parameters.AddWithValue("ClaveEmpleado", valor.MotivoExtra);
                cmd.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;

                cmd.Parameters.AddWithValue("FechaInicio", valor.InicioActividades);
                cmd.Parameters["@FechaInicio"].Direction = ParameterDirection.Input;

                cmd.Parameters.AddWithValue("FechaFin", valor.FinActividades);
                cmd.Parameters["@FechaFin"].Direction = ParameterDirection.Input;

                MySqlDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

                while (reader.Read())
                {
                    NominaInfo nomina = new NominaInfo();
                    nomina.NombreEmpleado = Convert.ToString(reader["NombreEmpleado"]);
                    // This is a direct cast, so a null Fecha throws InvalidCastException, which
                    // the MySqlException handler does not catch.
                    nomina.HoraInicio = (DateTime)reader["Fecha"];

                    lpNomina.Add(nomina);
                }

                return lpNomina;
            }
            catch (MySqlException ex)
            {
                Console.WriteLine("CargarNomina => DatabaseBinaryWriter err: {0}", ex.ToString());
                throw ex;
            }
            finally
            {
                cnn.Close();
                cnn.Dispose();
                // The caller's valor is disposed on every exit, success or failure, so it must not
                // be used after the call.
                valor.Dispose();
            }
        }



        #endregion

        public void Dispose()
        {
        }
    }
}
