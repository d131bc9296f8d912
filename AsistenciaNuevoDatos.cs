/*
 * Reads attendance and pre-payroll rows from MySQL stored procedures and returns them as lists of
 * AsistenciaNuevoInfo. Both loaders follow the same path: open a connection from the
 * CadenaConexion setting, bind filter values taken from the caller's AsistenciaNuevoInfo, read
 * rows through a data reader, and map columns onto new objects. Durations are stored as DateTime
 * values on the base date 1900-01-01, so only the time part carries meaning, plus any extra days
 * added on top. Each call owns its connection and disposes both the connection and the argument
 * object in finally, so an argument cannot be reused after a call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using System.Data.Common;


namespace PribeZa
{
    /// <summary>
    /// Holds no fields; each method builds, uses and tears down its own connection.
    /// </summary>
    public class AsistenciaNuevoDatos
    {
        public AsistenciaNuevoDatos() { }

        /// <summary>
        /// Runs the attendance report for one employee key, a fault flag and a date range, and
        /// returns one object per row that has a ClaveRegistro. An empty result gives an empty
        /// list, not null. Only MySqlException is logged before being rethrown. Conversion errors
        /// from malformed columns propagate without a log line, but the finally block still closes
        /// the connection and disposes valor.
        /// </summary>
        public List<AsistenciaNuevoInfo> Cargar(AsistenciaNuevoInfo valor)
        {
            List<AsistenciaNuevoInfo> Asistencias = new List<AsistenciaNuevoInfo>();
            MySqlConnection bdConexion = new MySqlConnection();

            try
            {
                bdConexion.ConnectionString = Properties.Settings.Default.CadenaConexion;
                bdConexion.Open();
                MySqlCommand comando = new MySqlCommand();
                comando.Connection = bdConexion;
                // CommandTimeout is in seconds, so 5000 gives the report about 83 minutes before
                // the provider stops waiting.
                comando.CommandTimeout = 5000;
                comando.CommandText = "stp_Reporte_Asistencia_Nuevo";
                comando.CommandType = CommandType.StoredProcedure;
                // The procedure's ClaveEmpleado parameter is filled from MotivoExtra, not from
                // ClaveEmpleado, so callers must put the employee key in MotivoExtra.
                comando.Parameters.AddWithValue("ClaveEmpleado", valor.MotivoExtra);
                comando.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;
                comando.Parameters.AddWithValue("ConFalta", valor.Falta);
                comando.Parameters["@ConFalta"].Direction = ParameterDirection.Input;
                comando.Parameters.AddWithValue("FechaInicio", valor.InicioActividades);
                comando.Parameters["@FechaInicio"].Direction = ParameterDirection.Input;
                comando.Parameters.AddWithValue("FechaFin", valor.FinActividades);
                comando.Parameters["@FechaFin"].Direction = ParameterDirection.Input;

                MySqlDataReader resultado = comando.ExecuteReader(CommandBehavior.CloseConnection);
                while (resultado.Read())
                {
                    // A NULL ClaveRegistro arrives as DBNull, whose text is empty, so such rows
                    // are skipped instead of mapped.
                    if (resultado["ClaveRegistro"].ToString() != string.Empty)
                    {
                        AsistenciaNuevoInfo AsisInfo = new AsistenciaNuevoInfo();
                        AsisInfo.ClaveEmpleado = Convert.ToInt16(resultado["ClaveEmpleado"]);
                        AsisInfo.NumeroEmpleado = int.Parse(resultado["NumeroEmpleado"].ToString());
                        AsisInfo.NombreEmpleado = Convert.ToString(resultado["NombreEmpleado"]);

                        AsisInfo.ClaveHorario = Convert.ToInt16(resultado["ClaveHorario"]);
                        AsisInfo.NombreHorario = Convert.ToString(resultado["NombreHorario"]);
                        AsisInfo.InicioActividades = (DateTime)resultado["InicioActividades"];
                        AsisInfo.FinActividades = (DateTime)resultado["FinActividades"];

                        // A dot in the text, as in a day part like '1.02:30:00', means the value
                        // does not fit a plain time of day. TotalHoras is then clamped to 23:59:59
                        // on the base date instead of parsed.
                        string[] TotalHoras = (resultado["TotalHoras"].ToString()).Split('.');

                        if (TotalHoras.Length > 1)
                        {
                            AsisInfo.TotalHoras = Convert.ToDateTime("1900-01-01 23:59:59");
                        }
                        else
                        {
                            AsisInfo.TotalHoras = Convert.ToDateTime("1900-01-01 " + resultado["TotalHoras"].ToString());
                        }

                        string[] HorasLaborales = resultado["HorasLaborales"].ToString().Split('.');

                        if (HorasLaborales.Length > 1)
                        {
                            AsisInfo.HorasLaborales = Convert.ToDateTime("1900-01-01 23:59:59");
                        }
                        else
                        {
                            // If HorasLaborales text is not a parseable time, the error is
                            // swallowed and the property keeps whatever value AsistenciaNuevoInfo
                            // gives it on construction.
                            try
                            {
                                AsisInfo.HorasLaborales = Convert.ToDateTime("1900-01-01 " + resultado["HorasLaborales"].ToString());
                            }
                            catch { }
                        }

                        // Unlike TotalHoras, worked time keeps its day part. For '1.02:30:00' the
                        // split gives '1' and '02:30:00'. The time parses to 1900-01-01 02:30:00,
                        // and AddHours(1 * 24) moves it to 1900-01-02 02:30:00, so subtracting the
                        // base date recovers 26.5 hours.
                        string[] TL = (resultado["TotalLaboradas"].ToString()).Split('.');

                        if (TL.Length > 1)
                        {
                            AsisInfo.TotalLaboradas = Convert.ToDateTime("1900-01-01 " + TL[1]).AddHours(double.Parse(TL[0]) * 24);
                        }
                        else
                        {
                            AsisInfo.TotalLaboradas = Convert.ToDateTime("1900-01-01 " + resultado["TotalLaboradas"].ToString());
                        }

                        // Any nonzero DiaFeriado counts as a holiday.
                        AsisInfo.DiaFeriado = Convert.ToInt16(resultado["DiaFeriado"]) == 0 ? false : true;

                        AsisInfo.TotalComida = Convert.ToDateTime("1900-01-01 " + resultado["TotalComida"].ToString());
                        AsisInfo.PermisoComida = Convert.ToBoolean(resultado["PermisoComida"]);
                        AsisInfo.TiempoComida = Convert.ToDateTime("1900-01-01 " + resultado["TiempoComida"].ToString());

                        // Same day-carrying rule as TotalLaboradas: a day part is turned into 24
                        // hours per day added to the base date.
                        string[] TIEx = resultado["TiempoExcedente"].ToString().Split('.');

                        if (TIEx.Length > 1)
                        {
                            AsisInfo.TiempoExcedente = Convert.ToDateTime("1900-01-01 " + TIEx[1]).AddHours(double.Parse(TIEx[0]) * 24);
                        }
                        else
                        {
                            AsisInfo.TiempoExcedente = Convert.ToDateTime("1900-01-01 " + resultado["TiempoExcedente"].ToString());
                        }

                        // When TotalComida exceeds TiempoComida and PermisoComida is false, the
                        // difference is moved from worked time to excess time. Example:
                        // TotalComida 01:15 and TiempoComida 01:00 give TS 00:15, so
                        // TotalLaboradas drops by 15 minutes and TiempoExcedente grows by 15.
                        if (AsisInfo.TiempoComida < AsisInfo.TotalComida && AsisInfo.PermisoComida == false)
                        {
                            // TS is built by subtracting TiempoComida's hours and minutes from
                            // TotalComida. Seconds are not subtracted, and only TS.Hour and
                            // TS.Minute are applied below, so second-level differences are
                            // dropped.
                            DateTime TS = AsisInfo.TotalComida.AddHours(-AsisInfo.TiempoComida.Hour).AddMinutes(-AsisInfo.TiempoComida.Minute);
                            AsisInfo.TotalLaboradas = AsisInfo.TotalLaboradas.AddHours(-TS.Hour).AddMinutes(-TS.Minute);
                            AsisInfo.TiempoExcedente = AsisInfo.TiempoExcedente.AddHours(TS.Hour).AddMinutes(TS.Minute);
                        }

                        AsisInfo.ExtraPagadas = Convert.ToDateTime("1900-01-01 " + resultado["ExtraPagadas"].ToString());
                        AsisInfo.HorasAcumuladas = Convert.ToDateTime("1900-01-01 " + resultado["HorasAcumuladas"].ToString());
                        AsisInfo.HorasPermiso = Convert.ToDateTime("1900-01-01 " + resultado["HorasPermiso"].ToString());
                        AsisInfo.Sueldo = Convert.ToDouble(resultado["Sueldo"]);
                        // PorcentajeTiempoExtra is parsed through its text into a short, so a
                        // decimal or out-of-range value throws.
                        AsisInfo.PorcentajeExtra = Convert.ToInt16(resultado["PorcentajeTiempoExtra"].ToString());

                        AsisInfo.MinutosBonificacion = Convert.ToDateTime("1900-01-01 " + resultado["MinutosBonificacion"].ToString());
                        AsisInfo.TipoBonoTemprano = Convert.ToString(resultado["TipoBonoTemprano"]);
                        AsisInfo.TipoBonoAsistencia = Convert.ToString(resultado["TipoBonoAsistencia"]);
                        AsisInfo.MontoBonoTemprano = Convert.ToDouble(resultado["MontoBonoTemprano"]);
                        AsisInfo.MontoBonoAsistencia = Convert.ToDouble(resultado["MontoBonoAsistencia"]);
                        AsisInfo.RecibeBonoTemprano = Convert.ToBoolean(resultado["RecibeBonoTemprano"]);
                        AsisInfo.RecibeBonoAsistencia = Convert.ToBoolean(resultado["RecibeBonoAsistencia"]);
                        AsisInfo.MinutosLaborales = Convert.ToInt32(resultado["MinutosLaborales"]);
                        AsisInfo.HoraInicio = Convert.ToDateTime(resultado["HoraInicio"].ToString());

                        Asistencias.Add(AsisInfo);
                    }
                }
                return Asistencias;
            }
            catch (MySqlException exEmp)
            {
                Console.WriteLine("CargarAsistencia => DatabaseBinaryWriter err: {0}", exEmp.ToString());
                throw exEmp;
            }
            finally
            {
                bdConexion.Close();
                bdConexion.Dispose();
                // Disposing valor here means the caller's filter object is spent after every call,
                // whether it succeeded or failed.
                valor.Dispose();
            }
        }

        /// <summary>
        /// Runs the pre-payroll report for one employee key, again read from MotivoExtra, and a
        /// date range. Unlike Cargar it keeps every row, with no ClaveRegistro check. Several
        /// columns go into fields whose names differ: the department into NombreHorario, meal exit
        /// and return into TiempoAcumuladoComida and TiempoExtraComida, and the late and absence
        /// values into TipoBonificacion and Motivo. Callers reading the result must use this
        /// mapping.
        /// </summary>
        public List<AsistenciaNuevoInfo> CargarPrenomina(AsistenciaNuevoInfo valor)
        {
            List<AsistenciaNuevoInfo> Asistencias = new List<AsistenciaNuevoInfo>();
            MySqlConnection bdConexion = new MySqlConnection();

            try
            {
                bdConexion.ConnectionString = Properties.Settings.Default.CadenaConexion;
                bdConexion.Open();
                MySqlCommand comando = new MySqlCommand();
                comando.Connection = bdConexion;
                comando.CommandTimeout = 5000;
                comando.CommandText = "stp_Reporte_Prenomina";
                comando.CommandType = CommandType.StoredProcedure;
                comando.Parameters.AddWithValue("ClaveEmpleado", valor.MotivoExtra);
                comando.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;
                comando.Parameters.AddWithValue("FechaInicio", valor.InicioActividades);
                comando.Parameters["@FechaInicio"].Direction = ParameterDirection.Input;
                comando.Parameters.AddWithValue("FechaFin", valor.FinActividades);
                comando.Parameters["@FechaFin"].Direction = ParameterDirection.Input;

                MySqlDataReader resultado = comando.ExecuteReader(CommandBehavior.CloseConnection);
                while (resultado.Read())
                {
                    AsistenciaNuevoInfo AsisInfo = new AsistenciaNuevoInfo();

                    AsisInfo.ClaveEmpleado = Convert.ToInt16(resultado["ClaveEmpleado"]);
                    AsisInfo.NombreHorario = Convert.ToString(resultado["DepartamentoEmpleado"]);
                    AsisInfo.NombreEmpleado = Convert.ToString(resultado["NombreEmpleado"]);
                    AsisInfo.ClaveHorario = Convert.ToInt16(resultado["ClaveHorario"]);

                    // Horas Programadas
                    AsisInfo.HoraInicio = Convert.ToDateTime(resultado["HoraInicio"].ToString());
                    // HoraInicio and HoraFin are the scheduled times, parsed from text, whereas
                    // the actual times below are cast directly.
                    AsisInfo.HoraFin = Convert.ToDateTime(resultado["HoraFin"].ToString());


                    // Horas Reales
                    AsisInfo.InicioActividades = (DateTime)resultado["InicioActividades"];
                    AsisInfo.FinActividades = (DateTime)resultado["FinActividades"];
                    // SalidaComer and RegresoComer are cast straight to DateTime, so a NULL in
                    // either column throws InvalidCastException and ends the whole load.
                    AsisInfo.TiempoAcumuladoComida = (DateTime)resultado["SalidaComer"];
                    AsisInfo.TiempoExtraComida = (DateTime)resultado["RegresoComer"];

                    AsisInfo.TipoBonificacion = Convert.ToInt16(resultado["Retardo"]);
                    AsisInfo.Motivo = Convert.ToInt16(resultado["Falta"]);
                    string[] TotalHoras = (resultado["TotalHoras"].ToString()).Split('.');

                    // Same clamp to 23:59:59 as in Cargar. Here a dot-free value that does not
                    // parse is also swallowed, leaving TotalHoras at its default.
                    if (TotalHoras.Length > 1)
                    {
                        AsisInfo.TotalHoras = Convert.ToDateTime("1900-01-01 23:59:59");
                    }
                    else
                    {
                        try
                        {
                            AsisInfo.TotalHoras = Convert.ToDateTime("1900-01-01 " + resultado["TotalHoras"].ToString());
                        }
                        catch { }
                    }


                    Asistencias.Add(AsisInfo);
                }
                return Asistencias;
            }
            catch (MySqlException exEmp)
            {
                Console.WriteLine("CargarPrenomina=> DatabaseBinaryWriter err: {0}", exEmp.ToString());
                throw exEmp;
            }
            finally
            {
                bdConexion.Close();
                bdConexion.Dispose();
                valor.Dispose();
            }
        }

        /// <summary>
        /// Does nothing; the class holds no resources of its own.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
