/*
 * Reads schedule timing data through two stored procedures and maps each row into a
 * TiemposHorarioInfo. Cargar returns full day-by-day schedule details, and CargarComida returns
 * only the meal-break values per day for the payroll report. Each call opens and closes its own
 * connection from Settings.Default.CadenaConexion. Unlike the other data classes, neither method
 * disposes the argument it receives.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data;
using System.Collections.Generic;
using PribeZa.Properties;

namespace PribeZa
{
    public class TiemposHorariosDatos : IDisposable
    {
        public TiemposHorariosDatos() { }

        /// <summary>
        /// Calls stp_TiemposHorario_Cargar, filtered by the schedule key, schedule number and day
        /// taken from valor, and builds one TiemposHorarioInfo per row. No rows gives an empty
        /// list.
        /// </summary>
        public List<TiemposHorarioInfo> Cargar(TiemposHorarioInfo valor)
        {
            using (MySqlConnection conexion = new MySqlConnection())
            {
                try
                {
                    conexion.ConnectionString = Settings.Default.CadenaConexion;
                    conexion.Open();

                    MySqlCommand cmd = new MySqlCommand();
                    cmd.Connection = conexion;
                    cmd.CommandText = "stp_TiemposHorario_Cargar";
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@ClaveHorario", valor.ClaveHorario);
                    cmd.Parameters["@ClaveHorario"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@NumeroHorario", valor.NumeroHorario);
                    cmd.Parameters["@NumeroHorario"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@Dia", valor.Dia);
                    cmd.Parameters["@Dia"].Direction = ParameterDirection.Input;


                    MySqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    // The list is created only after the reader opens, so a failure before this
                    // point returns nothing and throws instead.
                    List<TiemposHorarioInfo> Data = new List<TiemposHorarioInfo>();
                    while (dr.Read())
                    {
                        TiemposHorarioInfo row = new TiemposHorarioInfo();
                        row.TipoHorario = Convert.ToString(dr["TipoHorario"]);
                        row.Dia = Convert.ToInt16(dr["Dia"]);
                        row.DiaHabilitado = Convert.ToInt16(dr["DiaHabilitado"]);
                        row.NumeroHorario = Convert.ToInt16(dr["NumeroHorario"]);
                        // InicioDia and Entrada are read as times on 1900-01-01, while FinDia,
                        // Salida, SalidaComer and RegresoComer are read as Int16 numbers.
                        row.InicioDia = Convert.ToDateTime("1900-01-01 " + dr["InicioDia"].ToString());
                        row.FinDia = Convert.ToInt16(dr["FinDia"]);
                        row.Entrada = Convert.ToDateTime("1900-01-01 " + dr["Entrada"].ToString());
                        row.Salida = Convert.ToInt16(dr["Salida"]);
                        row.Comida = Convert.ToBoolean(dr["Comida"]);
                        row.SalidaComer = Convert.ToInt16(dr["SalidaComer"]);
                        row.RegresoComer = Convert.ToInt16(dr["RegresoComer"]);
                        row.TotalHoras = Convert.ToDouble(dr["TotalHoras"]);
                        row.Descanso = Convert.ToInt16(dr["Descanso"]);
                        // TiempoComida goes through its text form, so a value that is not a whole
                        // number throws a FormatException, which is not caught or logged here.
                        row.TiempoComida = int.Parse(dr["TiempoComida"].ToString());
                        Data.Add(row);
                    }
                    return Data;
                }
                catch (MySqlException mSQLEx)
                {
                    Console.WriteLine("CargarHorario => DatabaseBinaryWriter err: {0}", mSQLEx.ToString());
                    throw mSQLEx;
                }
                finally
                {
                    // Only the connection is released here; valor stays usable by the caller
                    // afterwards.
                    conexion.Close();
                    conexion.Dispose();
                }
            }
        }

        /// <summary>
        /// Calls stp_Reporte_Prenomina_TiemposComida for one schedule key and day and reads only
        /// the day and the meal-break exit and return values.
        /// </summary>
        public List<TiemposHorarioInfo> CargarComida(TiemposHorarioInfo valor)
        {
            using (MySqlConnection conexion = new MySqlConnection())
            {
                try
                {
                    conexion.ConnectionString = Settings.Default.CadenaConexion;
                    conexion.Open();

                    MySqlCommand cmd = new MySqlCommand();
                    cmd.Connection = conexion;
                    cmd.CommandText = "stp_Reporte_Prenomina_TiemposComida";
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@ClaveHorario", valor.ClaveHorario);
                    cmd.Parameters["@ClaveHorario"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@Dia", valor.Dia);
                    cmd.Parameters["@Dia"].Direction = ParameterDirection.Input;


                    MySqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    List<TiemposHorarioInfo> Data = new List<TiemposHorarioInfo>();
                    while (dr.Read())
                    {
                        TiemposHorarioInfo row = new TiemposHorarioInfo();
                        row.Dia = Convert.ToInt16(dr["Dia"]);
                        // The result columns are named Salida and Regreso, but they are stored in
                        // SalidaComer and RegresoComer; Salida on the object is left untouched.
                        row.SalidaComer = Convert.ToInt16(dr["Salida"]);
                        row.RegresoComer = Convert.ToInt16(dr["Regreso"]);
                        Data.Add(row);
                    }
                    return Data;
                }
                catch (MySqlException mSQLEx)
                {
                    // Logs under the same CargarHorario label as Cargar, then throws the exception
                    // again.
                    Console.WriteLine("CargarHorario => DatabaseBinaryWriter err: {0}", mSQLEx.ToString());
                    throw mSQLEx;
                }
                finally
                {
                    conexion.Close();
                    conexion.Dispose();
                }
            }
        }

        /// <summary>
        /// Holds no resources, so Dispose does nothing; this only lets callers use the class in a
        /// using block.
        /// </summary>
        public void Dispose()
        { }
    }
}
