/*
 * Builds an attendance log report from a single stored procedure call filtered by employee,
 * absence flag and date range, turning each returned row into an AsistenciaInfo. Columns are
 * converted field by field. Duration columns arrive as text and are parsed into DateTime values on
 * the fixed date 1900-01-01. Reason columns are cut down to their first comma-separated entry. The
 * filter object passed in is disposed when the call ends, whether it succeeds or fails.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Data;
using PribeZa.Properties;

namespace PribeZa
{
    public class ReporteBitacoraDatos : IDisposable
    {
        public ReporteBitacoraDatos() { }

        #region Methods

        /// <summary>
        /// Uses AsistenciaInfo as the filter. MotivoExtra supplies the employee key, Falta the
        /// absence flag, and InicioActividades and FinActividades the date range.
        /// </summary>
        public List<AsistenciaInfo> Cargar(AsistenciaInfo valor)
        {
            List<AsistenciaInfo> resultado = new List<AsistenciaInfo>();
            MySqlConnection BaseDatos = new MySqlConnection();
            try
            {
                BaseDatos.ConnectionString = Settings.Default.CadenaConexion;
                BaseDatos.Open();

                MySqlCommand comando = new MySqlCommand();
                comando.Connection = BaseDatos;
                // MySqlCommand.CommandTimeout is in seconds, so 2000 allows roughly 33 minutes
                // before the command times out.
                comando.CommandTimeout = 2000; //because this function can take alot of time
                comando.CommandText = "stp_Reporte_Bitacora";
                comando.CommandType = CommandType.StoredProcedure;
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("ClaveEmpleado", valor.MotivoExtra);
                comando.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;
                comando.Parameters.AddWithValue("ConFalta", valor.Falta);
                comando.Parameters["@ConFalta"].Direction = ParameterDirection.Input;
                comando.Parameters.AddWithValue("FechaInicio", valor.InicioActividades);
                comando.Parameters["@FechaInicio"].Direction = ParameterDirection.Input;
                comando.Parameters.AddWithValue("FechaFin", valor.FinActividades);
                comando.Parameters["@FechaFin"].Direction = ParameterDirection.Input;
                MySqlDataReader registro = comando.ExecuteReader(CommandBehavior.CloseConnection);

                while (registro.Read())
                {
                    AsistenciaInfo datos = new AsistenciaInfo();

                    // ClaveEmpleado and ClaveHorario pass through Int16. A value outside -32768 to
                    // 32767 throws OverflowException and ends the whole read.
                    datos.ClaveEmpleado = (int)Convert.ToInt16(registro["ClaveEmpleado"]);
                    // Parsed from text, so a NULL employee number becomes empty text and throws
                    // FormatException.
                    datos.NumeroEmpleado = Int32.Parse(registro["NumeroEmpleado"].ToString());
                    datos.NombreEmpleado = Convert.ToString(registro["NombreEmpleado"]);
                    datos.AreaEmpleado = Convert.ToString(registro["AreaEmpleado"]);
                    datos.PuestoEmpleado = Convert.ToString(registro["PuestoEmpleado"]);
                    datos.ClaveHorario = (int)Convert.ToInt16(registro["ClaveHorario"]);
                    datos.NombreHorario = Convert.ToString(registro["NombreHorario"]);
                    // The hour columns are turned into text and parsed with the current culture. A
                    // time-only text such as 08:00:00 gets today's date.
                    datos.HoraInicio = Convert.ToDateTime(registro["HoraInicio"].ToString());
                    datos.HoraFin = Convert.ToDateTime(registro["HoraFin"].ToString());
                    // A null start leaves InicioActividades at its default. FinActividades just
                    // below is checked the same way, so a null end keeps its default too.
                    if (registro["InicioActividades"].ToString() != string.Empty)
                    {
                        datos.InicioActividades = (DateTime)registro["InicioActividades"];
                    }
                    // Convert.ToBoolean throws InvalidCastException on a NULL, unlike the activity
                    // times above, which tolerate one.
                    datos.JustificacionInicio = Convert.ToBoolean(registro["JustificacionInicio"]);
                    datos.CodigoJustificacion = Convert.ToString(registro["CodigoJustificacion"]);
                    if (registro["FinActividades"].ToString() != string.Empty)
                    {
                        datos.FinActividades = (DateTime)registro["FinActividades"];
                    }
                    datos.JustificacionFin = Convert.ToBoolean(registro["JustificacionFin"]);
                    datos.Retardo = Convert.ToBoolean(registro["Retardo"]);
                    datos.Falta = Convert.ToBoolean(registro["Falta"]);

                    string[] hour;
                    string[] hstrabajo;
                    string[] total;
                    char[] delimiterChars;
                    string[] wordsMot;
                    string[] wordsMotS;

                    #region total hours
                    // The dot test catches text with a day part, such as 1.02:00:00 for a span
                    // over 24 hours, and caps it at 23:59:59. Text without a dot, such as
                    // 07:30:00, becomes 1900-01-01 07:30:00.
                    string str1 = registro["TotalHoras"].ToString();
                    char[] delimiter = new char[] { '.' };
                    hour = str1.Split(delimiter);
                    if (hour.Length > 1)
                    {
                        datos.TotalHoras = Convert.ToDateTime("1900-01-01 23:59:59");
                    }
                    else
                    {
                        datos.TotalHoras = Convert.ToDateTime("1900-01-01 " + registro["TotalHoras"].ToString());
                    }
                    
                    #endregion

                    #region Horas Laborales

                    // Uses the same cap as TotalHoras. A value without a dot that fails to parse
                    // is swallowed by the empty catch, leaving HorasLaborales at its default.
                    string str2 = registro["HorasLaborales"].ToString();
                    char[] delimiter2 = new char[] { '.' };
                    hstrabajo = str2.Split(delimiter2);
                    if (hstrabajo.Length > 1)
                    {
                        datos.HorasLaborales = Convert.ToDateTime("1900-01-01 23:59:59");
                    }
                    else
                    {
                        try
                        {
                            datos.HorasLaborales = Convert.ToDateTime("1900-01-01 " + registro["HorasLaborales"].ToString());
                        }
                        catch { }
                    }
                    #endregion

                    #region TotalLaboradas

                    string str3 = registro["TotalLaboradas"].ToString();
                    char[] delimiter3 = new char[] { '.' };
                    // Unlike the two fields above, the day part is kept. For example, 1.02:30:00
                    // splits into 1 and 02:30:00, giving 1900-01-01 02:30:00 plus 24 hours, which
                    // is 1900-01-02 02:30:00.
                    total = str3.Split(delimiter3);
                    if (total.Length > 1)
                    {
                        datos.TotalLaboradas = Convert.ToDateTime("1900-01-01 " + total[1]).AddHours(double.Parse(total[0]) * 24);
                    }
                    else
                    {
                        datos.TotalLaboradas = Convert.ToDateTime("1900-01-01 " + registro["TotalLaboradas"].ToString());
                    }
                    #endregion

                    // Parsed without dot handling, so a value with a day part throws
                    // FormatException.
                    datos.ExtraPagadas = Convert.ToDateTime("1900-01-01 " + registro["ExtraPagadas"].ToString());

                    datos.MotivoPermiso = registro["MotivoPermiso"].ToString();
                    delimiterChars = new char[] { ',' };
                    // Keeps only the first non-empty comma-separated entry: A,B gives A and ,B
                    // gives B. If no entry remains, as with empty text or only commas, the text is
                    // kept as read.
                    wordsMot = datos.MotivoPermiso.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                    if (wordsMot.Length > 0)
                    {
                        datos.MotivoPermiso = wordsMot[0];
                    }

                    datos.MotivoSancion = registro["MotivoSancion"].ToString();
                    // Applies the same first-entry rule to the sanction reason, reusing the comma
                    // delimiter.
                    wordsMotS = datos.MotivoSancion.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                    if (wordsMotS.Length > 0)
                    {
                        datos.MotivoSancion = wordsMotS[0];
                    }

                    resultado.Add(datos);
                }

                return resultado;
            }
            catch (MySqlException excepcion)
            {
                // Only MySqlException is logged here. Conversion errors from the row mapping above
                // propagate unlogged.
                Console.WriteLine("CargarAsistencia => DatabaseBinaryWriter err: {0}", excepcion.ToString());
                throw excepcion;
            }
            finally
            {
                BaseDatos.Close();
                BaseDatos.Dispose();
                // The caller's filter object is disposed on every path, so it should not be reused
                // for a second query.
                valor.Dispose();
            }
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Empty because the class owns nothing between calls.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
