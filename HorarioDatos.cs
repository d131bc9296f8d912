/*
 * Saves, loads and deletes work schedules and their per-day time rows through MySQL stored
 * procedures, using the connection string kept in the application settings. Each public method
 * opens its own connection, drives one MySqlCommand through one or more procedures, and closes the
 * connection in its finally block, so the class keeps no state between calls. The write methods
 * run their procedures inside one transaction that is committed only after the last one succeeds.
 * The two load methods turn a flat result set, one row per time entry, into HorarioInfo objects by
 * grouping consecutive rows that share a ClaveHorario. A separate set of "temporal" procedures
 * stores, reads and clears a pending copy of a schedule, and Guardar clears that copy before it
 * writes the main tables.
 */
using System;
using System.Collections.Generic;

using PribeZa;

using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using System.Data;
using PribeZa.Properties;

namespace PribeZa
{
    /// <summary>
    /// Descripcion breve de HorarioDatos.
    /// </summary>
    public class HorarioDatos : IDisposable
    {
        /// <summary>
        /// Constructor default.
        /// </summary>
        public HorarioDatos()
        { }

        /// <summary>
        /// Guardar.
        /// </summary>
        /// <param name="valor"></param>
        public void Guardar(HorarioInfo valor)
        {
            // The connection is created before the try so the outer finally can close and dispose
            // it whether or not opening succeeds.
            MySqlConnection sqlCon = new MySqlConnection();

            // The outer try exists so the connection and the caller's HorarioInfo are released on
            // every path, including a failure to open.
            try
            {
                //conectarse a la base de datos
                sqlCon.ConnectionString = Settings.Default.CadenaConexion;
                // Open must come before BeginTransaction, which needs an open connection.
                sqlCon.Open();

                // All procedures below share this transaction, so the temporary-copy delete, the
                // header save and every time row are committed together or not at all.
                MySqlTransaction sqlTran = sqlCon.BeginTransaction();

                try
                {
                    //declarar el comand
                    MySqlCommand sqlCom = new MySqlCommand();
                    sqlCom.Connection = sqlCon;
                    // Attaching the transaction to the command makes every ExecuteNonQuery below
                    // part of it; the command is reused for each procedure.
                    sqlCom.Transaction = sqlTran;

                    //Eliminamos los horarios temporales
                    sqlCom.CommandText = "stp_HorariosTemporales_Borrar";
                    // First step: the pending temporary copy for this ClaveHorario is removed, so
                    // a saved schedule leaves no pending copy behind.
                    sqlCom.CommandType = CommandType.StoredProcedure;

                    //declarar parametro
                    sqlCom.Parameters.AddWithValue("@ClaveHorario", valor.ClaveHorario);
                    // Input is set explicitly on each parameter; AddWithValue infers the database
                    // type from the .NET value.
                    sqlCom.Parameters["@ClaveHorario"].Direction = ParameterDirection.Input;

                    /* ejecutar sentencias */
                    sqlCom.ExecuteNonQuery();

                    // The collection is cleared before switching procedures, because the next
                    // procedure takes a different parameter list and adding @ClaveHorario again
                    // would create a second parameter of the same name.
                    sqlCom.Parameters.Clear();

                    /* Horario */
                    sqlCom.CommandText = "stp_Horarios_Guardar";
                    // Second step: the schedule header is written with every HorarioInfo field the
                    // procedure takes.
                    sqlCom.CommandType = CommandType.StoredProcedure;

                    //declarar parametros
                    sqlCom.Parameters.AddWithValue("@ClaveHorario", valor.ClaveHorario);
                    sqlCom.Parameters["@ClaveHorario"].Direction = ParameterDirection.Input;
                    sqlCom.Parameters.AddWithValue("@Nombre",valor.Nombre);
                    sqlCom.Parameters["@Nombre"].Direction = ParameterDirection.Input;
                    sqlCom.Parameters.AddWithValue("@TipoHorario", valor.TipoHorario);
                    sqlCom.Parameters["@TipoHorario"].Direction = ParameterDirection.Input;
                    sqlCom.Parameters.AddWithValue("@CuandoRotar", valor.CuandoRotar);
                    sqlCom.Parameters["@CuandoRotar"].Direction = ParameterDirection.Input;
                    sqlCom.Parameters.AddWithValue("@NumeroHorarios", valor.NumeroHorarios);
                    sqlCom.Parameters["@NumeroHorarios"].Direction = ParameterDirection.Input;
                    sqlCom.Parameters.AddWithValue("@MinutosRetardo", valor.MinutosRetardo);
                    sqlCom.Parameters["@MinutosRetardo"].Direction = ParameterDirection.Input;
                    sqlCom.Parameters.AddWithValue("@MinutosFalta", valor.MinutosFalta);
                    sqlCom.Parameters["@MinutosFalta"].Direction = ParameterDirection.Input;
                    // The procedure's @NombreUsuario receives NombreUsuarioCreo;
                    // NombreUsuarioActualizo is not sent.
                    sqlCom.Parameters.AddWithValue("@NombreUsuario", valor.NombreUsuarioCreo);
                    sqlCom.Parameters["@NombreUsuario"].Direction = ParameterDirection.Input;
                    // Reemplazar is sent as a number; Cargar reads it back as an int and only
                    // reads FechaReemplazar when it equals 1.
                    sqlCom.Parameters.AddWithValue("@Reemplazar", valor.Reemplazar);
                    sqlCom.Parameters["@Reemplazar"].Direction = ParameterDirection.Input;

                    // Cargar reads this value back from the Asistencia column.
                    sqlCom.Parameters.AddWithValue("@AsistenciaPerfecta", valor.AsistenciaPerfecta);
                    sqlCom.Parameters["@AsistenciaPerfecta"].Direction = ParameterDirection.Input;

                    // Cargar reads this value back from the DescansoHrsExtra column.
                    sqlCom.Parameters.AddWithValue("@ContabilizarComoHrsExtra", valor.ContabilizarComoHrsExtra);
                    sqlCom.Parameters["@ContabilizarComoHrsExtra"].Direction = ParameterDirection.Input;

                    /* ejecutar sentencias */
                    sqlCom.ExecuteNonQuery();

                    //
                    // tiempos del horario
                    //
                    if (valor.ClaveHorario != 0)
                    {
                        // Existing time rows are deleted only when ClaveHorario is nonzero; with a
                        // key of 0 the loop below just inserts.
                        sqlCom.CommandText = "stp_TiemposHorario_Borrar";
                        sqlCom.CommandType = CommandType.StoredProcedure;

                        // Cleared here because the header parameters from the previous step are
                        // still in the collection.
                        sqlCom.Parameters.Clear();

                        //declarar parametros
                        sqlCom.Parameters.AddWithValue("@ClaveHorario", valor.ClaveHorario);
                        sqlCom.Parameters["@ClaveHorario"].Direction = ParameterDirection.Input;

                        /* ejecutar sentencias */
                        sqlCom.ExecuteNonQuery();
                    }

                    //
                    // guardar tiempos horario
                    //
                    sqlCom.CommandText = "stp_TiemposHorario_Guardar";
                    // The procedure name and type are set once before the loop, since every
                    // iteration runs the same procedure with new parameters.
                    sqlCom.CommandType = CommandType.StoredProcedure;

                    // One insert runs per TiemposHorarioInfo; an empty Tiempos list leaves the
                    // schedule with only its header.
                    foreach (TiemposHorarioInfo item in valor.Tiempos)
                    {
                        // Clearing at the top of each iteration keeps the previous row's
                        // parameters from accumulating.
                        sqlCom.Parameters.Clear();

                        //declarar parametros
                        sqlCom.Parameters.AddWithValue("@ClaveHorario", valor.ClaveHorario);
                        // Every time row is keyed by the parent's ClaveHorario, not by the item's
                        // own key.
                        sqlCom.Parameters["@ClaveHorario"].Direction = ParameterDirection.Input;
                        sqlCom.Parameters.AddWithValue("@Dia", item.Dia);
                        sqlCom.Parameters["@Dia"].Direction = ParameterDirection.Input;
                        sqlCom.Parameters.AddWithValue("@DiaHabilitado", item.DiaHabilitado);
                        sqlCom.Parameters["@DiaHabilitado"].Direction = ParameterDirection.Input;
                        sqlCom.Parameters.AddWithValue("@NumeroHorario", item.NumeroHorario);
                        sqlCom.Parameters["@NumeroHorario"].Direction = ParameterDirection.Input;
                        sqlCom.Parameters.AddWithValue("@NombreHorario", item.NombreHorario);
                        sqlCom.Parameters["@NombreHorario"].Direction = ParameterDirection.Input;
                        sqlCom.Parameters.AddWithValue("@InicioDia", item.InicioDia);
                        sqlCom.Parameters["@InicioDia"].Direction = ParameterDirection.Input;
                        sqlCom.Parameters.AddWithValue("@FinDia", item.FinDia);
                        sqlCom.Parameters["@FinDia"].Direction = ParameterDirection.Input;
                        sqlCom.Parameters.AddWithValue("@Entrada", item.Entrada);
                        sqlCom.Parameters["@Entrada"].Direction = ParameterDirection.Input;
                        sqlCom.Parameters.AddWithValue("@Salida", item.Salida);
                        sqlCom.Parameters["@Salida"].Direction = ParameterDirection.Input;
                        sqlCom.Parameters.AddWithValue("@Comida", item.Comida);
                        sqlCom.Parameters["@Comida"].Direction = ParameterDirection.Input;
                        sqlCom.Parameters.AddWithValue("@SalidaComer", item.SalidaComer);
                        sqlCom.Parameters["@SalidaComer"].Direction = ParameterDirection.Input;
                        sqlCom.Parameters.AddWithValue("@RegresoComer", item.RegresoComer);
                        sqlCom.Parameters["@RegresoComer"].Direction = ParameterDirection.Input;
                        sqlCom.Parameters.AddWithValue("@TotalHoras", item.TotalHoras);
                        sqlCom.Parameters["@TotalHoras"].Direction = ParameterDirection.Input;
                        
                        // Descanso and TiempoComida are sent here and read back by Cargar; the
                        // temporary procedures neither send nor read them.
                        sqlCom.Parameters.AddWithValue("@Descanso", item.Descanso);
                        sqlCom.Parameters["@Descanso"].Direction = ParameterDirection.Input;

                        sqlCom.Parameters.AddWithValue("@TiempoComida", item.TiempoComida);
                        sqlCom.Parameters["@TiempoComida"].Direction = ParameterDirection.Input;

                        // The item is disposed after its values are bound and before the insert
                        // runs, so the loop leaves every item in Tiempos disposed.
                        item.Dispose();

                        /* ejecutar sentencias */
                        sqlCom.ExecuteNonQuery();
                    }
                    // commit transaction
                    sqlTran.Commit();
                }
                catch (DataException ex)
                {
                    // The full exception text goes to the console before the rollback.
                    Console.WriteLine("GuardarHorario => DatabaseBinaryWriter err: {0}", ex.ToString());
                    // rollback the transaction
                    sqlTran.Rollback();
                    // The exception is rethrown after the rollback, so the caller still sees the
                    // failure.
                    throw ex;
                }
                finally
                {
                    // Disposing the transaction runs on every path out of the inner try, after
                    // Commit or Rollback.
                    sqlTran.Dispose();
                }
            }
            catch (DataException ex)
            {
                // A DataException from opening the connection or from the inner block ends up here
                // and is rethrown unchanged.
                throw ex;
            }
            finally
            {
                // The caller's HorarioInfo is disposed on success and on failure alike, so callers
                // must not use it after Guardar returns or throws.
                valor.Dispose();

                // Close and then Dispose release the connection opened above.
                sqlCon.Close();
                sqlCon.Dispose();
            }
        }
        /// <summary>
        /// Cargar Horario Filtro.
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        public List<HorarioInfo> Cargar(HorarioInfo valor)
        {
            //variable a retornar
            List<HorarioInfo> Lista = new List<HorarioInfo>();

            //
            // conectarse a la base de datos
            //
            MySqlConnection sqlCon = new MySqlConnection();
            // Any exception other than MySqlException leaves this method after the finally closes
            // the connection.
            try
            {
                // Same settings-based connection string as every other method here.
                sqlCon.ConnectionString = Settings.Default.CadenaConexion;
                sqlCon.Open();

                MySqlCommand sqlCom = new MySqlCommand();
                sqlCom.Connection = sqlCon;
                // The procedure takes filter values; which of them it applies is decided inside
                // the procedure.
                sqlCom.CommandText = "stp_Horarios_Cargar";
                sqlCom.CommandType = CommandType.StoredProcedure;

                //declarar parametros
                sqlCom.Parameters.AddWithValue("@ClaveHorario", valor.ClaveHorario);
                sqlCom.Parameters["@ClaveHorario"].Direction = ParameterDirection.Input;
                sqlCom.Parameters.AddWithValue("@Nombre", valor.Nombre);
                sqlCom.Parameters["@Nombre"].Direction = ParameterDirection.Input;
                sqlCom.Parameters.AddWithValue("@TipoHorario", valor.TipoHorario);
                sqlCom.Parameters["@TipoHorario"].Direction = ParameterDirection.Input;
                // PorFechaCreado is passed as a switch alongside the two dates below.
                sqlCom.Parameters.AddWithValue("@PorFechaCreado", valor.PorFechaCreado);
                sqlCom.Parameters["@PorFechaCreado"].Direction = ParameterDirection.Input;
                // The date range reuses the filter object's FechaCreacion as @FechaInicio.
                sqlCom.Parameters.AddWithValue("@FechaInicio", valor.FechaCreacion);
                sqlCom.Parameters["@FechaInicio"].Direction = ParameterDirection.Input;
                // FechaActualizacion serves as @FechaFin, the end of the same range.
                sqlCom.Parameters.AddWithValue("@FechaFin", valor.FechaActualizacion);
                sqlCom.Parameters["@FechaFin"].Direction = ParameterDirection.Input;
                // ConsultaNormal is forwarded as is; this method does not read it.
                sqlCom.Parameters.AddWithValue("@ConsultaNormal", valor.ConsultaNormal);
                sqlCom.Parameters["@ConsultaNormal"].Direction = ParameterDirection.Input;
                
                /* ejecutar sentencias */
                MySqlDataReader sqlRead = sqlCom.ExecuteReader(CommandBehavior.CloseConnection);

                // Ok is 1 when the current row starts a new schedule and 0 when it continues the
                // schedule of the row before it.
                int Ok = 1;
                // primera stays 1 until the first row is seen, so the first row always starts a
                // schedule even when its key equals the initial NumeroHorarioAnterior of 0.
                int NumeroHorarioActual = 0, NumeroHorarioAnterior = 0, primera = 1;

                //
                HorarioInfo info = new HorarioInfo();

                //
                List<TiemposHorarioInfo> Tiempos = new List<TiemposHorarioInfo>();
                // Running sum of the current schedule's TotalHoras, reset each time a new schedule
                // starts.
                double TotalHoras = 0;

                // Rows must arrive with all rows of a schedule next to each other: for keys 5, 5,
                // 7 the first row starts schedule 5, the second adds a time row to it, and the
                // third stores schedule 5 in the list and starts schedule 7.
                while (sqlRead.Read())
                {
                    // The key is read through Convert.ToInt16, so a ClaveHorario outside the Int16
                    // range makes this line throw OverflowException.
                    NumeroHorarioActual = Convert.ToInt16(sqlRead["ClaveHorario"]);

                    // A row continues the current schedule only when its key matches the previous
                    // row and it is not the first row.
                    if (NumeroHorarioActual == NumeroHorarioAnterior && primera == 0)
                        Ok = 0;
                    else
                    {
                        // Remembering the new key lets the next row tell whether it belongs to the
                        // same schedule.
                        Ok = 1;
                        NumeroHorarioAnterior = NumeroHorarioActual;
                    }

                    // A new key first completes the schedule built so far, then fills a fresh
                    // HorarioInfo from this row's header columns.
                    if (Ok == 1)
                    {
                        // Before the first row there is no finished schedule to store, so the
                        // first pass only clears the flag.
                        if (primera == 0)
                        {
                            //
                            // asignar tiempos
                            //
                            info.Tiempos = Tiempos;

                            // The finished schedule gets its Tiempos list just before it is added.
                            Lista.Add(info);
                        }
                        else
                            primera = 0;

                        //
                        TotalHoras = 0;

                        //tabla horario
                        info = new HorarioInfo();
                        // Header columns repeat on every row of a schedule, so they are read only
                        // from the row that starts it.
                        info.ClaveHorario = (int)Convert.ToInt16(sqlRead["ClaveHorario"]);
                        info.Nombre = Convert.ToString(sqlRead["Nombre"]);
                        info.TipoHorario = Convert.ToString(sqlRead["TipoHorario"]);
                        info.CuandoRotar = (int)Convert.ToInt16(sqlRead["CuandoRotar"]);
                        info.NumeroHorarios = (int)Convert.ToInt16(sqlRead["NumeroHorarios"]);
                        info.MinutosRetardo = (int)Convert.ToInt16(sqlRead["MinutosRetardo"]);
                        info.MinutosFalta = (int)Convert.ToInt16(sqlRead["MinutosFalta"]);
                        // These two dates are cast directly, so the columns must hold DateTime
                        // values; a database NULL would make the cast throw.
                        info.FechaCreacion = (DateTime)sqlRead["FechaCreacion"];
                        info.FechaActualizacion = (DateTime)sqlRead["FechaActualizacion"];
                        info.NombreUsuarioCreo = Convert.ToString(sqlRead["NombreUsuarioCreo"]);
                        info.NombreUsuarioActualizo = Convert.ToString(sqlRead["NombreUsuarioActualizo"]);

                        info.Reemplazar = (int)Convert.ToInt16(sqlRead["Reemplazar"]);
                        // The Asistencia column fills AsistenciaPerfecta and DescansoHrsExtra
                        // fills ContabilizarComoHrsExtra, matching the parameter names Guardar
                        // uses.
                        info.AsistenciaPerfecta = (int)Convert.ToInt16(sqlRead["Asistencia"]);
                        info.ContabilizarComoHrsExtra = (int)Convert.ToInt16(sqlRead["DescansoHrsExtra"]);

                        // FechaReemplazar is read only when Reemplazar is 1; otherwise it keeps
                        // whatever the new HorarioInfo holds.
                        if (info.Reemplazar == 1)
                            info.FechaReemplazar = Convert.ToDateTime(sqlRead["FechaReemplazar"].ToString());

                        //tabla tiempos
                        Tiempos = new List<TiemposHorarioInfo>();
                        // With CargarTiemposHorario other than 1, rows are still grouped into
                        // schedules but every Tiempos list stays empty and TotalHoras stays unset.
                        if (valor.CargarTiemposHorario == 1)
                        {
                            //tiempos
                            TiemposHorarioInfo TiemposInfo = new TiemposHorarioInfo();
                            TiemposInfo.Dia = (int)Convert.ToInt16(sqlRead["Dia"]);
                            TiemposInfo.DiaHabilitado = (int)Convert.ToInt16(sqlRead["DiaHabilitado"]);
                            TiemposInfo.NumeroHorario = (int)Convert.ToInt16(sqlRead["NumeroHorario"]);
                            // An empty NombreHorario is replaced by "Horario " plus the number, so
                            // NumeroHorario 2 gives "Horario 2".
                            TiemposInfo.NombreHorario = sqlRead["NombreHorario"].ToString() == String.Empty ? "Horario " + TiemposInfo.NumeroHorario.ToString() : sqlRead["NombreHorario"].ToString();
                            // The column's text is prefixed with the fixed date 1900-01-01, so
                            // only the time of day matters: "08:30:00" becomes 1 January 1900 at
                            // 08:30.
                            TiemposInfo.InicioDia = Convert.ToDateTime("1900-01-01 " + sqlRead["InicioDia"].ToString());
                            // Unlike InicioDia and Entrada, FinDia and Salida are read as whole
                            // numbers, not as times.
                            TiemposInfo.FinDia = (int)Convert.ToInt16(sqlRead["FinDia"]);
                            TiemposInfo.Entrada = Convert.ToDateTime("1900-01-01 " + sqlRead["Entrada"].ToString());
                            TiemposInfo.Salida = (int)Convert.ToInt16(sqlRead["Salida"]);
                            // Comida is converted to a bool, so the column must hold a value
                            // Convert.ToBoolean accepts, such as 0 or 1.
                            TiemposInfo.Comida = Convert.ToBoolean(sqlRead["Comida"]);
                            TiemposInfo.SalidaComer = (int)Convert.ToInt16(sqlRead["SalidaComer"]);
                            TiemposInfo.RegresoComer = (int)Convert.ToInt16(sqlRead["RegresoComer"]);
                            // TotalHoras is read as a double, so any fraction in the column
                            // carries into the total.
                            TiemposInfo.TotalHoras = Convert.ToDouble(sqlRead["TotalHoras"]);
                            TiemposInfo.Descanso = (int)Convert.ToInt16(sqlRead["Descanso"]);
                            // TiempoComida goes through its string form into int.Parse, so the
                            // column must hold digits only.
                            TiemposInfo.TiempoComida = int.Parse(sqlRead["TiempoComida"].ToString());

                            // The sum starts with the first time row of the schedule; with rows of
                            // 8 and 4.5 hours the schedule's TotalHoras ends at 12.5.
                            TotalHoras += TiemposInfo.TotalHoras;

                            // info.TotalHoras is rewritten after every row, so it always holds the
                            // sum so far.
                            info.TotalHoras = TotalHoras;

                            Tiempos.Add(TiemposInfo);
                        }
                    }
                    else
                    {
                        // A continuation row only adds a time entry; the header is not read again.
                        if (valor.CargarTiemposHorario == 1)
                        {
                            TiemposHorarioInfo nuevohorario = new TiemposHorarioInfo();
                            nuevohorario.Dia = (int)Convert.ToInt16(sqlRead["Dia"]);
                            nuevohorario.DiaHabilitado = (int)Convert.ToInt16(sqlRead["DiaHabilitado"]);
                            nuevohorario.NumeroHorario = (int)Convert.ToInt16(sqlRead["NumeroHorario"]);
                            // Same naming and parsing rules as the first row of a schedule, so any
                            // change to one block must be made in the other.
                            nuevohorario.NombreHorario = sqlRead["NombreHorario"].ToString() == String.Empty ? "Horario " + nuevohorario.NumeroHorario.ToString() : sqlRead["NombreHorario"].ToString();
                            nuevohorario.InicioDia = Convert.ToDateTime("1900-01-01 " + sqlRead["InicioDia"].ToString());
                            nuevohorario.FinDia = (int)Convert.ToInt16(sqlRead["FinDia"]);
                            nuevohorario.Entrada = Convert.ToDateTime("1900-01-01 " + sqlRead["Entrada"].ToString());
                            nuevohorario.Salida = (int)Convert.ToInt16(sqlRead["Salida"]);
                            nuevohorario.Comida = Convert.ToBoolean(sqlRead["Comida"]);
                            nuevohorario.SalidaComer = (int)Convert.ToInt16(sqlRead["SalidaComer"]);
                            nuevohorario.RegresoComer = (int)Convert.ToInt16(sqlRead["RegresoComer"]);
                            nuevohorario.TotalHoras = Convert.ToDouble(sqlRead["TotalHoras"]);
                            nuevohorario.Descanso = (int)Convert.ToInt16(sqlRead["Descanso"]);
                            nuevohorario.TiempoComida = int.Parse(sqlRead["TiempoComida"].ToString());

                            TotalHoras += nuevohorario.TotalHoras;

                            info.TotalHoras = TotalHoras;

                            Tiempos.Add(nuevohorario);
                        }
                    }
                }//while

                // After the loop the last schedule is still pending, and it is added only when its
                // Nombre is not empty.
                if (!info.Nombre.Equals(""))
                {
                    //
                    // asignar tiempos
                    //
                    info.Tiempos = Tiempos;

                    Lista.Add(info);
                }

                // The list holds one HorarioInfo per run of rows with the same key, in reader
                // order.
                return (Lista);
            }
            catch (MySqlException ex)
            {
                // MySQL errors are written to the console and rethrown to the caller.
                Console.WriteLine("CargarHorario => DatabaseBinaryWriter err: {0}", ex.ToString());
                throw ex;
            }
            finally
            {
                // Closing the connection here also ends the reader, which was opened with
                // CloseConnection.
                sqlCon.Close();
                sqlCon.Dispose();
            }
        }
        /// <summary>
        /// Borrar.
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        public int Borrar(HorarioInfo valor)
        {
            //
            // conectarse a la base de datos
            //
            MySqlConnection sqlCon = new MySqlConnection();
            // The outer try only guarantees the connection is released; the inner try holds the
            // delete.
            try
            {
                // No transaction is used here: a single procedure call removes the schedule.
                sqlCon.ConnectionString = Settings.Default.CadenaConexion;
                sqlCon.Open();

                // The inner try wraps the command so its finally runs before the outer one.
                try
                {
                    MySqlCommand sqlCom = new MySqlCommand();
                    sqlCom.Connection = sqlCon;
                    // Schedule deletion is done inside this procedure; nothing here deletes time
                    // rows separately.
                    sqlCom.CommandText = "stp_Horarios_Borrar";
                    sqlCom.CommandType = CommandType.StoredProcedure;

                    //declarar parametros
                    sqlCom.Parameters.AddWithValue("@ClaveHorario", valor.ClaveHorario);
                    // The procedure's result is the method's return value, returned from inside
                    // the try so both finally blocks still run.
                    sqlCom.Parameters["@ClaveHorario"].Direction = ParameterDirection.Input;

                    /* ejecutar sentencias */
                    return int.Parse(sqlCom.ExecuteScalar().ToString());

                }
                catch (DataException ex)
                {
                    // DataException is rethrown unchanged; other exceptions pass straight through
                    // both finally blocks.
                    throw ex;
                }
                finally
                {
                    // This finally runs before the outer one, so the outer Close and Dispose act
                    // on an already disposed connection.
                    sqlCon.Dispose();
                }
            }
            catch (DataException ex)
            {
                // Rethrows without adding anything.
                throw ex;
            }
            finally
            {
                // Runs on every path, after the inner finally.
                sqlCon.Close();
                sqlCon.Dispose();
            }
        }

        /// <summary>
        /// Cargar Numero de Horarios.
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        public List<HorarioInfo> CargarNumeroHorario(HorarioInfo valor)
        {
            //variable a retornar
            List<HorarioInfo> Lista = new List<HorarioInfo>();

            //
            // conectarse a la base de datos
            //
            MySqlConnection sqlCon = new MySqlConnection();
            // Builds a list where each row yields a HorarioInfo carrying only NumeroHorarios.
            try
            {
                sqlCon.ConnectionString = Settings.Default.CadenaConexion;
                sqlCon.Open();

                MySqlCommand sqlCom = new MySqlCommand();
                sqlCom.Connection = sqlCon;
                // The procedure takes a single @ClaveEmpleado parameter.
                sqlCom.CommandText = "stp_Cargar_NumeroHorario";
                sqlCom.CommandType = CommandType.StoredProcedure;

                //declarar parametros
                sqlCom.Parameters.AddWithValue("@ClaveEmpleado", valor.ClaveHorario);
                // @ClaveEmpleado receives valor.ClaveHorario, so callers put the value for
                // @ClaveEmpleado into ClaveHorario.
                sqlCom.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;

                /* ejecutar sentencias */
                MySqlDataReader sqlRead = sqlCom.ExecuteReader(CommandBehavior.CloseConnection);

                // A new HorarioInfo instance is added for each row, holding that row's value.
                while (sqlRead.Read())
                {
                    HorarioInfo info = new HorarioInfo();
                    // Only the NumeroHorario column is read; every other HorarioInfo field keeps
                    // its default.
                    info.NumeroHorarios = (int)Convert.ToInt16(sqlRead["NumeroHorario"]);

                    Lista.Add(info);
                }

                // No rows gives an empty list.
                return (Lista);
            }
            catch (MySqlException ex)
            {
                // MySQL errors are written to the console and rethrown.
                Console.WriteLine("CargarNumeroHorario => DatabaseBinaryWriter err: {0}", ex.ToString());
                throw ex;
            }
            finally
            {
                // Closes the connection that the reader's CloseConnection behaviour would also
                // close.
                sqlCon.Close();
                sqlCon.Dispose();
            }
        }
        /// <summary>
        /// Guardar Temporal.
        /// </summary>
        /// <param name="valor"></param>
        public void GuardarTemporal(HorarioInfo valor)
        {
            // Same connection handling as Guardar: created outside the try and released in the
            // outer finally.
            MySqlConnection sqlCon = new MySqlConnection();

            try
            {
                //conectarse a la base de datos
                sqlCon.ConnectionString = Settings.Default.CadenaConexion;
                sqlCon.Open();

                // The delete, the temporary header insert, the Reemplazar update and the time
                // inserts are committed together.
                MySqlTransaction sqlTran = sqlCon.BeginTransaction();

                try
                {
                    //declarar el comand
                    MySqlCommand sqlCom = new MySqlCommand();
                    sqlCom.Connection = sqlCon;
                    // The command is bound to the transaction once and reused for all four steps.
                    sqlCom.Transaction = sqlTran;
                    
                    /* Horario */
                    sqlCom.CommandText = "stp_HorariosTemporales_Borrar";
                    // Any earlier temporary copy for this key is removed first, so only the latest
                    // copy remains.
                    sqlCom.CommandType = CommandType.StoredProcedure;

                    // parametros
                    sqlCom.Parameters.AddWithValue("@ClaveHorario", valor.ClaveHorario);
                    sqlCom.Parameters["@ClaveHorario"].Direction = ParameterDirection.Input;

                    /* ejecutar sentencias */
                    sqlCom.ExecuteNonQuery();

                    /* Horario */
                    sqlCom.CommandText = "stp_HorariosTemporales_Guardar";
                    sqlCom.CommandType = CommandType.StoredProcedure;

                    // Cleared after the delete because its @ClaveHorario is still in the
                    // collection.
                    sqlCom.Parameters.Clear();

                    //declarar parametros
                    sqlCom.Parameters.AddWithValue("@ClaveHorario", valor.ClaveHorario);
                    sqlCom.Parameters["@ClaveHorario"].Direction = ParameterDirection.Input;
                    sqlCom.Parameters.AddWithValue("@Nombre", valor.Nombre);
                    sqlCom.Parameters["@Nombre"].Direction = ParameterDirection.Input;
                    sqlCom.Parameters.AddWithValue("@TipoHorario", valor.TipoHorario);
                    sqlCom.Parameters["@TipoHorario"].Direction = ParameterDirection.Input;
                    sqlCom.Parameters.AddWithValue("@CuandoRotar", valor.CuandoRotar);
                    sqlCom.Parameters["@CuandoRotar"].Direction = ParameterDirection.Input;
                    sqlCom.Parameters.AddWithValue("@NumeroHorarios", valor.NumeroHorarios);
                    sqlCom.Parameters["@NumeroHorarios"].Direction = ParameterDirection.Input;
                    sqlCom.Parameters.AddWithValue("@MinutosRetardo", valor.MinutosRetardo);
                    sqlCom.Parameters["@MinutosRetardo"].Direction = ParameterDirection.Input;
                    sqlCom.Parameters.AddWithValue("@MinutosFalta", valor.MinutosFalta);
                    sqlCom.Parameters["@MinutosFalta"].Direction = ParameterDirection.Input;
                    // The temporary header also stores FechaReemplazar, which Guardar does not
                    // send.
                    sqlCom.Parameters.AddWithValue("@FechaReemplazar", valor.FechaReemplazar);
                    sqlCom.Parameters["@FechaReemplazar"].Direction = ParameterDirection.Input;
                    sqlCom.Parameters.AddWithValue("@NombreUsuario", valor.NombreUsuarioCreo);
                    sqlCom.Parameters["@NombreUsuario"].Direction = ParameterDirection.Input;

                    sqlCom.Parameters.AddWithValue("@AsistenciaPerfecta", valor.AsistenciaPerfecta);
                    sqlCom.Parameters["@AsistenciaPerfecta"].Direction = ParameterDirection.Input;

                    sqlCom.Parameters.AddWithValue("@ContabilizarComoHrsExtra", valor.ContabilizarComoHrsExtra);
                    sqlCom.Parameters["@ContabilizarComoHrsExtra"].Direction = ParameterDirection.Input;

                    /* ejecutar sentencias */
                    sqlCom.ExecuteNonQuery();

                    // Third step: the Reemplazar flag is written on the main schedule, not on the
                    // temporary copy.
                    sqlCom.CommandText = "stp_Horarios_Actualizar_Reemplazar";
                    sqlCom.CommandType = CommandType.StoredProcedure;

                    sqlCom.Parameters.Clear();

                    //declarar parametros
                    sqlCom.Parameters.AddWithValue("@ClaveHorario", valor.ClaveHorario);
                    sqlCom.Parameters["@ClaveHorario"].Direction = ParameterDirection.Input;
                    // Only the key and the flag are passed to this update.
                    sqlCom.Parameters.AddWithValue("@Reemplazar", valor.Reemplazar);
                    sqlCom.Parameters["@Reemplazar"].Direction = ParameterDirection.Input;

                    /* ejecutar sentencias */
                    sqlCom.ExecuteNonQuery();

                    //
                    // guardar tiempos horario
                    //
                    sqlCom.CommandText = "stp_TiemposHorarioTemporal_Guardar";
                    // Each time row goes to the temporary time table.
                    sqlCom.CommandType = CommandType.StoredProcedure;

                    // One insert per time entry, reusing the same procedure each iteration.
                    foreach (TiemposHorarioInfo item in valor.Tiempos)
                    {
                        sqlCom.Parameters.Clear();

                        //declarar parametros
                        sqlCom.Parameters.AddWithValue("@ClaveHorario", item.ClaveHorario);
                        // Each temporary time row is keyed by the item's own ClaveHorario rather
                        // than by valor.ClaveHorario as in Guardar.
                        sqlCom.Parameters["@ClaveHorario"].Direction = ParameterDirection.Input;
                        sqlCom.Parameters.AddWithValue("@Dia", item.Dia);
                        sqlCom.Parameters["@Dia"].Direction = ParameterDirection.Input;
                        sqlCom.Parameters.AddWithValue("@DiaHabilitado", item.DiaHabilitado);
                        sqlCom.Parameters["@DiaHabilitado"].Direction = ParameterDirection.Input;
                        sqlCom.Parameters.AddWithValue("@NumeroHorario", item.NumeroHorario);
                        sqlCom.Parameters["@NumeroHorario"].Direction = ParameterDirection.Input;
                        sqlCom.Parameters.AddWithValue("@NombreHorario", item.NombreHorario);
                        sqlCom.Parameters["@NombreHorario"].Direction = ParameterDirection.Input;
                        sqlCom.Parameters.AddWithValue("@InicioDia", item.InicioDia);
                        sqlCom.Parameters["@InicioDia"].Direction = ParameterDirection.Input;
                        sqlCom.Parameters.AddWithValue("@FinDia", item.FinDia);
                        sqlCom.Parameters["@FinDia"].Direction = ParameterDirection.Input;
                        sqlCom.Parameters.AddWithValue("@Entrada", item.Entrada);
                        sqlCom.Parameters["@Entrada"].Direction = ParameterDirection.Input;
                        sqlCom.Parameters.AddWithValue("@Salida", item.Salida);
                        sqlCom.Parameters["@Salida"].Direction = ParameterDirection.Input;
                        sqlCom.Parameters.AddWithValue("@Comida", item.Comida);
                        sqlCom.Parameters["@Comida"].Direction = ParameterDirection.Input;
                        sqlCom.Parameters.AddWithValue("@SalidaComer", item.SalidaComer);
                        sqlCom.Parameters["@SalidaComer"].Direction = ParameterDirection.Input;
                        sqlCom.Parameters.AddWithValue("@RegresoComer", item.RegresoComer);
                        sqlCom.Parameters["@RegresoComer"].Direction = ParameterDirection.Input;
                        // TotalHoras is the last value sent; Descanso and TiempoComida are not
                        // passed to the temporary procedure.
                        sqlCom.Parameters.AddWithValue("@TotalHoras", item.TotalHoras);
                        sqlCom.Parameters["@TotalHoras"].Direction = ParameterDirection.Input;                        

                        // Each item is disposed once its values are bound, leaving every item in
                        // Tiempos disposed.
                        item.Dispose();

                        /* ejecutar sentencias */
                        sqlCom.ExecuteNonQuery();
                    }
                    // commit transaction
                    sqlTran.Commit();
                }
                catch (DataException ex)
                {
                    // The exception is logged under the GuardarHorario label before the rollback.
                    Console.WriteLine("GuardarHorario => DatabaseBinaryWriter err: {0}", ex.ToString());
                    // rollback the transaction
                    sqlTran.Rollback();
                    // Rethrown after the rollback so the caller sees the failure.
                    throw ex;
                }
                finally
                {
                    sqlTran.Dispose();
                }
            }
            catch (DataException ex)
            {
                // Rethrows errors from opening the connection or from the inner block.
                throw ex;
            }
            finally
            {
                // The caller's HorarioInfo is disposed whether the save succeeds or fails, so it
                // must not be reused.
                valor.Dispose();

                sqlCon.Close();
                sqlCon.Dispose();
            }
        }

        /// <summary>
        /// Cargar Horario Temporal.
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        public List<HorarioInfo> CargarTemporal(HorarioInfo valor)
        {
            //variable a retornar
            List<HorarioInfo> Lista = new List<HorarioInfo>();

            // conectarse a la base de datos
            MySqlConnection sqlCon = new MySqlConnection();

            // Declared before the try, outside the loop.
            double TotalHoras = 0;

            try
            {
                sqlCon.ConnectionString = Settings.Default.CadenaConexion;
                sqlCon.Open();

                MySqlCommand sqlCom = new MySqlCommand();
                sqlCom.Connection = sqlCon;
                // Reads the temporary copy for one key.
                sqlCom.CommandText = "stp_HorariosTemporales_Cargar";
                sqlCom.CommandType = CommandType.StoredProcedure;

                //declarar parametros
                sqlCom.Parameters.AddWithValue("@ClaveHorario", valor.ClaveHorario);
                // Only the key is passed; the other filters Cargar uses do not apply here.
                sqlCom.Parameters["@ClaveHorario"].Direction = ParameterDirection.Input;

                /* ejecutar sentencias */
                MySqlDataReader sqlRead = sqlCom.ExecuteReader(CommandBehavior.CloseConnection);

                // Ok and primera drive the same consecutive-key grouping as in Cargar.
                int Ok = 1;
                int NumeroHorarioActual = 0, NumeroHorarioAnterior = 0, primera = 1;

                //
                HorarioInfo info = new HorarioInfo();

                //
                List<TiemposHorarioInfo> Tiempos = new List<TiemposHorarioInfo>();

                // Rows with the same ClaveHorario must be adjacent, as in Cargar.
                while (sqlRead.Read())
                {
                    NumeroHorarioActual = Convert.ToInt16(sqlRead["ClaveHorario"]);

                    // A row continues the current schedule only if its key equals the previous one
                    // and it is not the first row.
                    if (NumeroHorarioActual == NumeroHorarioAnterior && primera == 0)
                        Ok = 0;
                    else
                    {
                        Ok = 1;
                        NumeroHorarioAnterior = NumeroHorarioActual;
                    }

                    // A new key stores the finished schedule and starts another from this row's
                    // header columns.
                    if (Ok == 1)
                    {
                        if (primera == 0)
                        {
                            info.Tiempos = Tiempos;

                            Lista.Add(info);
                        }
                        else
                            primera = 0;

                        //tabla horario
                        info = new HorarioInfo();
                        info.ClaveHorario = (int)Convert.ToInt16(sqlRead["ClaveHorario"]);
                        info.Nombre = Convert.ToString(sqlRead["Nombre"]);
                        info.TipoHorario = Convert.ToString(sqlRead["TipoHorario"]);
                        info.CuandoRotar = (int)Convert.ToInt16(sqlRead["CuandoRotar"]);
                        info.NumeroHorarios = (int)Convert.ToInt16(sqlRead["NumeroHorarios"]);
                        info.MinutosRetardo = (int)Convert.ToInt16(sqlRead["MinutosRetardo"]);
                        info.MinutosFalta = (int)Convert.ToInt16(sqlRead["MinutosFalta"]);
                        // FechaReemplazar is cast directly from the column, whatever the value of
                        // Reemplazar.
                        info.FechaReemplazar = (DateTime)sqlRead["FechaReemplazar"];
                        info.NombreUsuarioActualizo = Convert.ToString(sqlRead["NombreUsuarioActualizo"]);
                        // Only the updating user's name is read, and it fills both user fields.
                        info.NombreUsuarioCreo = info.NombreUsuarioActualizo;

                        // Same column-to-property pairing as in Cargar: Asistencia and
                        // DescansoHrsExtra.
                        info.AsistenciaPerfecta = (int)Convert.ToInt16(sqlRead["Asistencia"]);
                        info.ContabilizarComoHrsExtra = (int)Convert.ToInt16(sqlRead["DescansoHrsExtra"]);

                        //tabla tiempos
                        Tiempos = new List<TiemposHorarioInfo>();
                        // Time rows are built only when CargarTiemposHorario is 1; otherwise
                        // Tiempos stays empty.
                        if (valor.CargarTiemposHorario == 1)
                        {
                            //tiempos
                            TiemposHorarioInfo TiemposInfo = new TiemposHorarioInfo();
                            TiemposInfo.Dia = (int)Convert.ToInt16(sqlRead["Dia"]);
                            TiemposInfo.DiaHabilitado = (int)Convert.ToInt16(sqlRead["DiaHabilitado"]);
                            TiemposInfo.NumeroHorario = (int)Convert.ToInt16(sqlRead["NumeroHorario"]);
                            TiemposInfo.NombreHorario = sqlRead["NombreHorario"].ToString() == String.Empty ? "Horario " + TiemposInfo.NumeroHorario.ToString() : sqlRead["NombreHorario"].ToString();
                            // Times of day are anchored to 1900-01-01, as in Cargar, so "07:00:00"
                            // becomes 1 January 1900 at 07:00.
                            TiemposInfo.InicioDia = Convert.ToDateTime("1900-01-01 " + sqlRead["InicioDia"].ToString());
                            TiemposInfo.FinDia = (int)Convert.ToInt16(sqlRead["FinDia"]);
                            TiemposInfo.Entrada = Convert.ToDateTime("1900-01-01 " + sqlRead["Entrada"].ToString());
                            TiemposInfo.Salida = (int)Convert.ToInt16(sqlRead["Salida"]);
                            TiemposInfo.Comida = Convert.ToBoolean(sqlRead["Comida"]);
                            TiemposInfo.SalidaComer = (int)Convert.ToInt16(sqlRead["SalidaComer"]);
                            TiemposInfo.RegresoComer = (int)Convert.ToInt16(sqlRead["RegresoComer"]);
                            TiemposInfo.TotalHoras = Convert.ToDouble(sqlRead["TotalHoras"]);

                            TotalHoras += TiemposInfo.TotalHoras;

                            info.TotalHoras = TotalHoras;

                            Tiempos.Add(TiemposInfo);
                        }
                    }
                    else
                    {
                        // A continuation row adds one time entry to the current schedule.
                        if (valor.CargarTiemposHorario == 1)
                        {
                            TiemposHorarioInfo nuevohorario = new TiemposHorarioInfo();
                            nuevohorario.Dia = (int)Convert.ToInt16(sqlRead["Dia"]);
                            nuevohorario.DiaHabilitado = (int)Convert.ToInt16(sqlRead["DiaHabilitado"]);
                            nuevohorario.NumeroHorario = (int)Convert.ToInt16(sqlRead["NumeroHorario"]);
                            nuevohorario.NombreHorario = sqlRead["NombreHorario"].ToString() == String.Empty ? "Horario " + nuevohorario.NumeroHorario.ToString() : sqlRead["NombreHorario"].ToString();
                            nuevohorario.InicioDia = Convert.ToDateTime("1900-01-01 " + sqlRead["InicioDia"].ToString());
                            nuevohorario.FinDia = (int)Convert.ToInt16(sqlRead["FinDia"]);
                            nuevohorario.Entrada = Convert.ToDateTime("1900-01-01 " + sqlRead["Entrada"].ToString());
                            nuevohorario.Salida = (int)Convert.ToInt16(sqlRead["Salida"]);
                            nuevohorario.Comida = Convert.ToBoolean(sqlRead["Comida"]);
                            nuevohorario.SalidaComer = (int)Convert.ToInt16(sqlRead["SalidaComer"]);
                            nuevohorario.RegresoComer = (int)Convert.ToInt16(sqlRead["RegresoComer"]);
                            nuevohorario.TotalHoras = Convert.ToDouble(sqlRead["TotalHoras"]);

                            TotalHoras += nuevohorario.TotalHoras;

                            info.TotalHoras = TotalHoras;

                            Tiempos.Add(nuevohorario);
                        }
                    }
                }//while

                // asignar tiempos al horario
                info.Tiempos = Tiempos;

                // The last schedule is added without any check, so an empty result still returns a
                // list holding one HorarioInfo as built by its default constructor.
                Lista.Add(info);

                return (Lista);
            }
            catch (MySqlException ex)
            {
                // Logged under the CargarHorario label, as in Cargar, then rethrown.
                Console.WriteLine("CargarHorario => DatabaseBinaryWriter err: {0}", ex.ToString());
                throw ex;
            }
            finally
            {
                // Closes the connection and, with it, the reader.
                sqlCon.Close();
                sqlCon.Dispose();
            }
        }

        /// <summary>
        /// Borrar Horario Temporal.
        /// </summary>
        /// <param name="valor"></param>
        public void BorrarTemporal(HorarioInfo valor)
        {
            // Same connection handling as the other write methods.
            MySqlConnection sqlCon = new MySqlConnection();

            try
            {
                //conectarse a la base de datos
                sqlCon.ConnectionString = Settings.Default.CadenaConexion;
                sqlCon.Open();

                // A transaction wraps the single delete, so it commits or rolls back as one unit.
                MySqlTransaction sqlTran = sqlCon.BeginTransaction();

                try
                {
                    //declarar el comand
                    MySqlCommand sqlCom = new MySqlCommand();
                    sqlCom.Connection = sqlCon;
                    sqlCom.Transaction = sqlTran;

                    //Eliminamos los horarios temporales
                    sqlCom.CommandText = "stp_HorariosTemporales_Borrar";
                    // Only the temporary copy for this key is removed; the main schedule is left
                    // as is.
                    sqlCom.CommandType = CommandType.StoredProcedure;

                    //declarar parametro
                    sqlCom.Parameters.AddWithValue("@ClaveHorario", valor.ClaveHorario);
                    // The key is the only input.
                    sqlCom.Parameters["@ClaveHorario"].Direction = ParameterDirection.Input;

                    /* ejecutar sentencias */
                    sqlCom.ExecuteNonQuery();
                    
                    // commit transaction
                    sqlTran.Commit();
                }
                catch (DataException ex)
                {
                    // The exception is logged under the GuardarHorario label before the rollback.
                    Console.WriteLine("GuardarHorario => DatabaseBinaryWriter err: {0}", ex.ToString());
                    // rollback the transaction
                    sqlTran.Rollback();
                    throw ex;
                }
                finally
                {
                    // The transaction is disposed on every path out of the inner try.
                    sqlTran.Dispose();
                }
            }
            catch (DataException ex)
            {
                // Rethrows errors from opening the connection or from the inner block.
                throw ex;
            }
            finally
            {
                // Releases the connection; unlike Guardar, the caller's HorarioInfo is not
                // disposed here.
                sqlCon.Close();
                sqlCon.Dispose();
            }
        }

        #region IDisposable Members
        /// <summary>
        /// Dispose.
        /// </summary>
        public void Dispose()
        {}
        #endregion
    }
}
