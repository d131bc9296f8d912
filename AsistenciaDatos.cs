/*
 * Runs stored procedures for attendance reports, turning each result row into an AsistenciaInfo
 * for a date range. Cargar reads the full report row and CargarInicioActividades reads only start
 * time, late arrival and absence. Each call opens and closes its own connection, using the
 * connection string from Settings.Default.CadenaConexion, so the class keeps no state between
 * calls. Durations come back as text and are stored as DateTime values on 1900-01-01, where the
 * time of day holds the length. Both methods dispose the AsistenciaInfo they are given, so callers
 * must not reuse it afterwards.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data;
using System.Collections.Generic;
using PribeZa.Properties;

namespace PribeZa
{
    // Todo lo relacionado con reportes de tabla Asistencia
    public class AsistenciaDatos : IDisposable
    {
        public AsistenciaDatos() { }

        /// <summary>
        /// Calls stp_Reporte_Asistencia with the employee key, the absence flag and the start and
        /// end dates taken from valor, then builds one AsistenciaInfo per returned row. It also
        /// adjusts worked and excess time when the meal break ran long. An empty result gives an
        /// empty list.
        /// </summary>
        public List<AsistenciaInfo> Cargar(AsistenciaInfo valor)
        {
            List<AsistenciaInfo> Data = new List<AsistenciaInfo>();
            using (MySqlConnection conexion = new MySqlConnection())
            {
                try
                {
                    conexion.ConnectionString = Settings.Default.CadenaConexion;
                    conexion.Open();
                    MySqlCommand cmd = new MySqlCommand();

                    cmd.Connection = conexion;
                    // CommandTimeout is in seconds, so a slow report may run for well over an hour
                    // before the command fails.
                    cmd.CommandTimeout = 5000;
                    cmd.CommandText = "stp_Reporte_Asistencia";
                    cmd.CommandType = CommandType.StoredProcedure;

                    // The procedure's ClaveEmpleado input takes its value from valor.MotivoExtra,
                    // not from valor.ClaveEmpleado.
                    cmd.Parameters.AddWithValue("ClaveEmpleado", valor.MotivoExtra);
                    cmd.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("ConFalta", valor.Falta);
                    cmd.Parameters["@ConFalta"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("FechaInicio", valor.InicioActividades);
                    cmd.Parameters["@FechaInicio"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("FechaFin", valor.FinActividades);
                    cmd.Parameters["@FechaFin"].Direction = ParameterDirection.Input;


                    // The reader is read to the end before the list is returned; the finally block
                    // then closes the connection.
                    MySqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);

                    AsistenciaInfo row;

                    while (dr.Read())
                    {
                        row = new AsistenciaInfo();

                        row.ClaveEmpleado = Convert.ToInt16(dr["ClaveEmpleado"]);
                        // NumeroEmpleado goes through its text form, so a value that is not a
                        // whole number throws a FormatException here.
                        row.NumeroEmpleado = int.Parse(dr["NumeroEmpleado"].ToString());
                        row.NombreEmpleado = Convert.ToString(dr["NombreEmpleado"]);
                        row.ClaveHorario = Convert.ToInt16(dr["ClaveHorario"]);
                        // No 1900-01-01 prefix is added here, so a text holding only a time gets
                        // the current date from Convert.ToDateTime.
                        row.HoraInicio = Convert.ToDateTime(dr["HoraInicio"].ToString());
                        row.HoraFin = Convert.ToDateTime(dr["HoraFin"].ToString());
                        // A direct cast needs a real DateTime in the column; a DBNull value throws
                        // InvalidCastException.
                        row.InicioActividades = (DateTime)dr["InicioActividades"];
                        row.JustificacionInicio = Convert.ToBoolean(dr["JustificacionInicio"]);
                        row.FinActividades = (DateTime)dr["FinActividades"];
                        row.JustificacionFin = Convert.ToBoolean(dr["JustificacionFin"]);
                        row.Retardo = Convert.ToBoolean(dr["Retardo"]);
                        row.Falta = Convert.ToBoolean(dr["Falta"]);
                        // Any nonzero DiaFeriado counts as a holiday; only 0 gives false.
                        row.DiaFeriado = Convert.ToInt16(dr["DiaFeriado"]) == 0 ? false : true;
                        // A dot in the text marks a day count in front of the time, for example
                        // 1.02:00:00.
                        string[] TiemTotalHoras = dr["TotalHoras"].ToString().Split('.');
                        if (TiemTotalHoras.Length > 1) // Si hay mas de 24 Horas trabajadas...
                        {
                            row.TotalHoras = Convert.ToDateTime("1900-01-01 23:59:59"); // El tiempo Maximo posible en DateTime es 23:59 hrs, 24 hrs no existe.
                        }
                        else
                        {
                            row.TotalHoras = Convert.ToDateTime("1900-01-01 " + dr["TotalHoras"].ToString());
                        }

                        string[] TiemHorasLaborales = dr["HorasLaborales"].ToString().Split('.');
                        if (TiemHorasLaborales.Length > 1) // Si hay mas de 24 Horas trabajadas...
                        {
                            row.HorasLaborales = Convert.ToDateTime("1900-01-01 23:59:59"); // El tiempo Maximo posible en DateTime es 23:59 hrs, 24 hrs no existe.
                        }
                        else
                        {
                            // If HorasLaborales cannot be parsed, the error is ignored and the
                            // property keeps the value the new AsistenciaInfo started with.
                            try { row.HorasLaborales = Convert.ToDateTime("1900-01-01 " + dr["HorasLaborales"].ToString()); }
                            catch { }
                        }

                        // Here the day count is kept, not clamped: for 1.08:30:00 the time part
                        // gives 1900-01-01 08:30, and adding 1 × 24 hours gives 1900-01-02 08:30.
                        string[] TiemTotalLaboradas = dr["TotalLaboradas"].ToString().Split('.');
                        if (TiemTotalLaboradas.Length > 1)
                        {
                            row.TotalLaboradas = Convert.ToDateTime("1900-01-01 " + TiemTotalLaboradas[1]).AddHours(double.Parse(TiemTotalLaboradas[0]) * 24);
                        }
                        else
                        {
                            row.TotalLaboradas = Convert.ToDateTime("1900-01-01 " + dr["TotalLaboradas"].ToString());
                        }

                        // These columns are not split on a dot; their text is read straight as a
                        // time of day on 1900-01-01.
                        row.ExtraPagadas = Convert.ToDateTime("1900-01-01 " + dr["ExtraPagadas"].ToString());
                        row.HorasAcumuladas = Convert.ToDateTime("1900-01-01 " + dr["HorasAcumuladas"].ToString());

                        // Se acumulan las horas excedente.
                        string[] HorasExcedente = dr["TiempoExcedente"].ToString().Split('.');
                        // Same day-count handling as TotalLaboradas: for 2.01:15:00 the result is
                        // 1900-01-03 01:15.
                        if (HorasExcedente.Length > 1)
                        {
                            row.TiempoExcedente = Convert.ToDateTime("1900-01-01 " + HorasExcedente[1]).AddHours(double.Parse(HorasExcedente[0]) * 24);
                        }
                        else
                        {
                            row.TiempoExcedente = Convert.ToDateTime("1900-01-01 " + dr["TiempoExcedente"].ToString());
                        }

                        row.HorasPermiso = Convert.ToDateTime("1900-01-01 " + dr["HorasPermiso"].ToString());
                        row.MotivoPermiso = dr["MotivoPermiso"].ToString();
                        // Only one trailing comma is removed, so "A,B," becomes "A,B".
                        if (row.MotivoPermiso.EndsWith(","))
                            row.MotivoPermiso = row.MotivoPermiso.Substring(0, row.MotivoPermiso.Length - 1);

                        row.PermisoComida = Convert.ToBoolean(dr["PermisoComida"]);
                        row.TiempoComida = Convert.ToDateTime("1900-01-01 " + dr["TiempoComida"].ToString());
                        row.TotalComida = Convert.ToDateTime("1900-01-01 " + dr["TotalComida"].ToString());

                        // Runs only when the meal break went over its allowance and no meal
                        // permission applies. With TiempoComida 01:00 and TotalComida 01:25, the
                        // excess is 00:25. TotalLaboradas then loses 25 minutes and
                        // TiempoExcedente gains them.
                        if (row.TiempoComida < row.TotalComida && !row.PermisoComida)
                        {
                            // Only the hour and minute of TiempoComida are subtracted, so any
                            // seconds stay in the excess but are then ignored in the next two
                            // lines.
                            DateTime TiempoComidaExceso = row.TotalComida.AddHours(-row.TiempoComida.Hour).AddMinutes(-row.TiempoComida.Minute);
                            row.TotalLaboradas = row.TotalLaboradas.AddHours(-TiempoComidaExceso.Hour).AddMinutes(-TiempoComidaExceso.Minute);
                            row.TiempoExcedente = row.TiempoExcedente.AddHours(TiempoComidaExceso.Hour).AddMinutes(TiempoComidaExceso.Minute);
                        }
                        row.Sueldo = Convert.ToDouble(dr["Sueldo"]);
                        row.PorcentajeExtra = Convert.ToInt16(dr["PorcentajeTiempoExtra"]);
                        row.Bonificaciones = Convert.ToBoolean(dr["Bonificaciones"]);
                        row.TipoBonificacion = Convert.ToInt16(dr["TipoBonificacion"]);
                        row.PorcentajeBonificacion = Convert.ToInt16(dr["PorcentajeBonificacion"]);
                        row.MinutosBonificacion = Convert.ToDateTime("1900-01-01 " + dr["MinutosBonificacion"].ToString());
                        row.Motivo = (short)(Int16.Parse(dr["Motivo"].ToString()));

                        row.TipoBonoTemprano = Convert.ToString(dr["TipoBonoTemprano"]);
                        row.TipoBonoAsistencia = Convert.ToString(dr["TipoBonoAsistencia"]);

                        row.MontoBonoTemprano = Convert.ToDouble(dr["MontoBonoTemprano"]);
                        row.MontoBonoAsistencia = Convert.ToDouble(dr["MontoBonoAsistencia"]);

                        row.RecibeBonoTemprano = Convert.ToBoolean(dr["RecibeBonoTemprano"]);
                        row.RecibeBonoAsistencia = Convert.ToBoolean(dr["RecibeBonoAsistencia"]);

                        row.MinutosLaborales = Convert.ToInt32(dr["MinutosLaborales"]);

                        Data.Add(row);
                    }
                    // Exceptions other than MySqlException, such as a FormatException from the
                    // conversions above, leave without being logged, though the finally block
                    // still runs.
                    return Data;
                }
                catch (MySqlException mSQLEx)
                {
                    // Writes the full exception to the console, then throws it again to the
                    // caller.
                    Console.WriteLine("CargarAsistencia => DatabaseBinaryWriter err: {0}", mSQLEx.ToString());
                    throw mSQLEx;
                }
                finally
                {
                    // Runs on success and on failure, and disposes the caller's valor as well as
                    // the connection.
                    conexion.Close();
                    conexion.Dispose();
                    valor.Dispose();
                }
            }
        }

        /// <summary>
        /// Calls stp_Cargar_InicioActividades with the employee key and date range and reads only
        /// InicioActividades, Retardo and Falta from each row. Other properties keep the defaults
        /// of a new AsistenciaInfo.
        /// </summary>
        public List<AsistenciaInfo> CargarInicioActividades(AsistenciaInfo valor)
        {
            List<AsistenciaInfo> Data = new List<AsistenciaInfo>();
            using (MySqlConnection conexion = new MySqlConnection())
            {
                try
                {
                    conexion.ConnectionString = Settings.Default.CadenaConexion;
                    conexion.Open();
                    MySqlCommand cmd = new MySqlCommand();

                    cmd.Connection = conexion;
                    cmd.CommandTimeout = 5000;
                    cmd.CommandText = "stp_Cargar_InicioActividades";
                    cmd.CommandType = CommandType.StoredProcedure;


                    // As in Cargar, ClaveEmpleado is filled from valor.MotivoExtra; there is no
                    // ConFalta parameter here.
                    cmd.Parameters.AddWithValue("ClaveEmpleado", valor.MotivoExtra);
                    cmd.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("FechaInicio", valor.InicioActividades);
                    cmd.Parameters["@FechaInicio"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("FechaFin", valor.FinActividades);
                    cmd.Parameters["@FechaFin"].Direction = ParameterDirection.Input;


                    MySqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    while (dr.Read())
                    {
                        AsistenciaInfo row = new AsistenciaInfo();

                        row.InicioActividades = (DateTime)dr["InicioActividades"];
                        row.Retardo = Convert.ToBoolean(dr["Retardo"]);
                        row.Falta = Convert.ToBoolean(dr["Falta"]);

                        Data.Add(row);
                    }
                    return Data;
                }
                catch (MySqlException mSQLEx)
                {
                    Console.WriteLine("CargarInicioActividades => DatabaseBinaryWriter err: {0}", mSQLEx.ToString());
                    throw mSQLEx;
                }
                finally
                {
                    conexion.Close();
                    conexion.Dispose();
                    // Disposes the caller's valor on every path, including after an exception.
                    valor.Dispose();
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
