/*
 * Runs the bonus report stored procedure for one employee and date range. Every row maps into a
 * ReporteBonificacionesInfo carrying pay, schedule, department, bonus and overtime fields.
 * Time-of-day columns become DateTime values on the fixed date 1900-01-01, and numeric flag
 * columns become booleans. The connection string comes from Settings.Default.CadenaConexion, and
 * the argument object is disposed when the call ends.
 */
using System;
using System.Collections.Generic;
using MySql.Data;
using System.Data;
using MySql.Data.MySqlClient;
using PribeZa.Properties;

namespace PribeZa
{
    public class ReporteBonificacionesDatos : IDisposable
    {
        #region Constructores

        public ReporteBonificacionesDatos()
        {
        }


        #endregion

        #region Metodos

        public List<ReporteBonificacionesInfo> CargarReporte(ReporteBonificacionesInfo valor)
        {
            List<ReporteBonificacionesInfo> lpReporteBonificaciones = new List<ReporteBonificacionesInfo>();

            MySqlConnection cnn = new MySqlConnection();

            try
            {
                cnn.ConnectionString = Settings.Default.CadenaConexion;
                cnn.Open();

                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = cnn;
                cmd.CommandText = "stp_Reporte_Bonificaciones"; // Nombre del procedimiento almacenado;
                cmd.CommandType = CommandType.StoredProcedure;

                // The employee key parameter is bound from valor.NombreEmpleado, and the end of
                // the range from valor.NuevoInicio.
                cmd.Parameters.AddWithValue("ClaveEmpleado", valor.NombreEmpleado);
                cmd.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;
                
                cmd.Parameters.AddWithValue("FechaInicio", valor.InicioActividades);
                cmd.Parameters["@FechaInicio"].Direction = ParameterDirection.Input;

                cmd.Parameters.AddWithValue("FechaFin", valor.NuevoInicio);
                cmd.Parameters["@FechaFin"].Direction = ParameterDirection.Input;

                MySqlDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

                while (reader.Read())
                {
                    ReporteBonificacionesInfo reportebonificaciones = new ReporteBonificacionesInfo();

                    // The value passes through Convert.ToInt16 before widening to int, so a key
                    // above 32767 throws OverflowException, which the MySqlException handler does
                    // not catch.
                    reportebonificaciones.ClaveEmpleado = (int)Convert.ToInt16(reader["ClaveEmpleado"]);
                    // The value is parsed from its text form, so a null column, which renders as
                    // empty text, throws FormatException.
                    reportebonificaciones.NumeroEmpleado = int.Parse(reader["NumeroEmpleado"].ToString());
                    reportebonificaciones.NombreEmpleado = Convert.ToString(reader["NombreEmpleado"]);
                    reportebonificaciones.InicioActividades = Convert.ToDateTime(reader["InicioActividades"].ToString());
                    reportebonificaciones.HoraInicio = Convert.ToDateTime(reader["HoraInicio"].ToString());
                    // Prefixing the fixed date lets a time text parse as a full DateTime, so
                    // 02:15:00 becomes 1900-01-01 02:15:00 and only the time part carries meaning.
                    // The parse follows the current culture.
                    reportebonificaciones.TiempoPermiso = Convert.ToDateTime("1900-01-01 " + reader["TiempoPermiso"].ToString());
                    reportebonificaciones.NuevoInicio = Convert.ToDateTime(reader["NuevoInicio"].ToString());
                    // Any non-zero value, including a negative one, maps to true; only 0 maps to
                    // false.
                    reportebonificaciones.MantenerBono = Convert.ToInt16(reader["MantenerBono"]) == 0 ? false : true;
                    reportebonificaciones.RecibeBono = Convert.ToInt16(reader["RecibeBono"]) == 0 ? false : true;
                    reportebonificaciones.TipoBono = (int)Convert.ToInt16(reader["TipoBono"]);
                    reportebonificaciones.PorcentajeExtra =(int)Convert.ToInt16(reader["PorcentajeTiempoExtra"]) ;
                    reportebonificaciones.Sueldo = Convert.ToDouble(reader["Sueldo"]);
                    reportebonificaciones.Departamento = reader["Departamento"].ToString();
                    reportebonificaciones.Puesto = reader["Puesto"].ToString();
                    // Only values above 0 become true, so 2 gives true while 0 and -1 both give
                    // false.
                    reportebonificaciones.DiaFeriado = (Convert.ToInt16(reader["DiaFeriado"]) > 0 ? 1 : 0) == 0 ? false : true;
                    reportebonificaciones.MinutosLaborales = Convert.ToInt32(reader["MinutosLaborales"]);
                    reportebonificaciones.TipoBonoTemprano = Convert.ToString(reader["TipoBonoTemprano"]);
                    reportebonificaciones.TipoBonoAsistencia = Convert.ToString(reader["TipoBonoAsistencia"]);
                    reportebonificaciones.MontoBonoTemprano = Convert.ToDouble(reader["MontoBonoTemprano"]);
                    reportebonificaciones.MontoBonoAsistencia = Convert.ToDouble(reader["MontoBonoAsistencia"]);
                    // Convert.ToBoolean treats a numeric column value as true when it is non-zero.
                    reportebonificaciones.RecibeBonoTemprano = Convert.ToBoolean(reader["RecibeBonoTemprano"]);
                    reportebonificaciones.RecibeBonoAsistencia = Convert.ToBoolean(reader["RecibeBonoAsistencia"]);
                    // ExtraPagadas and HorasAcumuladas use the same fixed-date prefix, so a
                    // duration of 24 hours or more, such as 25:00:00, fails to parse.
                    reportebonificaciones.ExtraPagadas = Convert.ToDateTime("1900-01-01 " + reader["ExtraPagadas"].ToString());
                    reportebonificaciones.HorasAcumuladas = Convert.ToDateTime("1900-01-01 " + reader["HorasAcumuladas"].ToString());
                    lpReporteBonificaciones.Add(reportebonificaciones);
                }

                return lpReporteBonificaciones;
            }
            catch (MySqlException ex)
            {
                Console.WriteLine("CargarReporteBonificaciones => DatabaseBinaryWriter err: {0}", ex.ToString());
                throw ex;
            }
            finally
            {
                cnn.Close();
                cnn.Dispose();
                // The caller's valor is disposed on every exit, so callers must not reuse it
                // afterwards.
                valor.Dispose();
            }
        }

        #endregion

        public void Dispose()
        {
        }
    }
}
