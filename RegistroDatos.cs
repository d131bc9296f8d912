/*
 * Wraps a set of MySQL stored procedures that save, load, delete and compare RegistroInfo records.
 * Each public method opens its own connection from the stored connection string and closes and
 * disposes it in a finally block, so no connection outlives a call. Methods that write (both
 * Guardar overloads, Borrar, BorrarActualizador and ActualizarEstatus) run inside one transaction
 * that is committed after the last procedure call and rolled back when a DataException is caught.
 * Methods that read (Cargar, CargarUltimo, Comparar and CargarUltimoRegistro) use no transaction
 * and turn reader columns into RegistroInfo objects or a single integer. The connection string is
 * the only state shared between calls, so nothing in the class requires a particular order of
 * calls.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Data;

namespace PribeZa
{
    /// <summary>
    /// Data-access class for RegistroInfo rows. It implements IDisposable, but it holds no
    /// connection or other resource between calls, so disposing it releases nothing beyond what
    /// each method already releases itself.
    /// </summary>
    public class RegistroDatos : IDisposable
    {
        /// <summary>
        /// Connection string used by every method. It is set once by a constructor and never
        /// changed afterward.
        /// </summary>
        private string cadenaConexion = string.Empty;

        /// <summary>
        /// Takes the connection string from the application's settings, the same source that the
        /// bool overload uses when web is false.
        /// </summary>
        public RegistroDatos()
        {
            cadenaConexion = Properties.Settings.Default.CadenaConexion;        
        }

        /// <summary>
        /// Chooses where the connection string comes from. When web is true, it reads the
        /// "cadenaConexion" entry from the configuration's appSettings, so it works in a web host.
        /// When web is false, it behaves exactly like the parameterless constructor.
        /// </summary>
        public RegistroDatos(bool web)
        {
            // NameValueCollection.Get returns null when the key is missing, so a missing
            // appSettings entry leaves cadenaConexion null rather than empty.
            if(web)
                cadenaConexion = System.Configuration.ConfigurationSettings.AppSettings.Get("cadenaConexion");
            else
                cadenaConexion = Properties.Settings.Default.CadenaConexion;
        }

        /// <summary>
        /// Saves one record and, when its Justificacion flag is true, the justification attached to
        /// it, both in a single transaction so that either both calls are committed or neither is.
        /// Whatever the outcome, the finally block calls valor.Dispose(), so the caller must not
        /// use valor after this returns.
        /// </summary>
        public void Guardar(RegistroInfo valor)
        {
            // The connection is created outside the try block so that the outer finally can close
            // and dispose it even when setting the connection string or opening the connection
            // throws.
            MySqlConnection objConn = new MySqlConnection();

            try
            {
                objConn.ConnectionString = cadenaConexion;
                objConn.Open();

                // The transaction starts only after Open succeeds. It is disposed in the inner
                // finally, which runs before the outer finally closes the connection.
                MySqlTransaction tr = objConn.BeginTransaction();

                try
                {
                    // The command is bound to both the connection and the transaction. Every
                    // procedure call made through it therefore takes part in the same commit or
                    // rollback.
                    MySqlCommand cmd = new MySqlCommand();
                    cmd.Connection = objConn;
                    cmd.Transaction = tr;
                    
                    // Runs stp_Registros_Guardar as a stored procedure. The procedure receives the
                    // full RegistroInfo field by field, and every parameter is input-only, so
                    // nothing is read back into valor.
                    cmd.CommandText = "stp_Registros_Guardar";
                    cmd.CommandType = CommandType.StoredProcedure;

                    // The key is passed as an ordinary input value. The code does not read back
                    // any generated key, so whatever key the procedure keeps comes only from
                    // valor.ClaveRegistro.
                    cmd.Parameters.AddWithValue("@ClaveRegistro", valor.ClaveRegistro);
                    cmd.Parameters["@ClaveRegistro"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@ClaveEmpleado", valor.ClaveEmpleado);
                    cmd.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("TipoEvento", valor.TipoEvento);
                    cmd.Parameters["@TipoEvento"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("Fecha", valor.Fecha);
                    cmd.Parameters["@Fecha"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@Justificacion", valor.Justificacion);
                    cmd.Parameters["@Justificacion"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@InicioDia", valor.InicioDia);
                    cmd.Parameters["@InicioDia"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@FinDia", valor.FinDia);
                    cmd.Parameters["@FinDia"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@HoraInicio", valor.HoraInicio);
                    cmd.Parameters["@HoraInicio"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@HoraFin", valor.HoraFin);
                    cmd.Parameters["@HoraFin"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@Comida", valor.Comida);
                    cmd.Parameters["@Comida"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@SalidaComer", valor.SalidaComer);
                    cmd.Parameters["@SalidaComer"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@RegresoComer", valor.RegresoComer);
                    cmd.Parameters["@RegresoComer"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@NumeroHorarioActual", valor.NumeroHorarioActual);
                    cmd.Parameters["@NumeroHorarioActual"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@TipoHorario", valor.TipoHorario);
                    cmd.Parameters["@TipoHorario"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@HoraReal", valor.HoraReal);
                    cmd.Parameters["@HoraReal"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@Estado", valor.Estado);
                    cmd.Parameters["@Estado"].Direction = ParameterDirection.Input;
                    
                    cmd.Parameters.AddWithValue("@FueraLimiteFin", valor.FueraLimiteFin);
                    cmd.Parameters["@FueraLimiteFin"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@Retardo", valor.Retardo);
                    cmd.Parameters["@Retardo"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@Falta", valor.Falta);
                    cmd.Parameters["@Falta"].Direction = ParameterDirection.Input;
                    
                    cmd.Parameters.AddWithValue("@Motivo", valor.Motivo);
                    cmd.Parameters["@Motivo"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@InicioActividades", valor.InicioActividades);
                    cmd.Parameters["@InicioActividades"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@FinActividades", valor.FinActividades);
                    cmd.Parameters["@FinActividades"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@Estatus", valor.Estatus);
                    cmd.Parameters["@Estatus"].Direction = ParameterDirection.Input;

                    // Runs the record procedure first. The justification procedure below runs only
                    // after this call succeeds on the same transaction.
                    cmd.ExecuteNonQuery();

                    // The justification is written only when the record's Justificacion flag is
                    // true. In that case valor.JustificacionI must be non-null, because its fields
                    // are read directly.
                    if (valor.Justificacion)
                    {
                        cmd.CommandText = "stp_Justificaciones_Guardar";
                        cmd.CommandType = CommandType.StoredProcedure;

                        // The same command object is reused for the second procedure. Clearing the
                        // parameters removes the twenty-one record parameters so that only the
                        // five justification values are sent.
                        cmd.Parameters.Clear();

                        cmd.Parameters.AddWithValue("@ClaveJustificacion", valor.JustificacionI.ClaveJustificacion);
                        cmd.Parameters["@ClaveJustificacion"].Direction = ParameterDirection.Input;

                        cmd.Parameters.AddWithValue("@ClaveRegistro", valor.JustificacionI.ClaveRegistro);
                        cmd.Parameters["@ClaveRegistro"].Direction = ParameterDirection.Input;

                        cmd.Parameters.AddWithValue("@MotivoJustificacion", valor.JustificacionI.MotivoJustificacion);
                        cmd.Parameters["@MotivoJustificacion"].Direction = ParameterDirection.Input;

                        cmd.Parameters.AddWithValue("@NombreUsuario", valor.JustificacionI.NombreUsuarioCreo);
                        cmd.Parameters["@NombreUsuario"].Direction = ParameterDirection.Input;

                        cmd.Parameters.AddWithValue("@FechaHoraReal", valor.JustificacionI.FechaHoraReal);
                        cmd.Parameters["@FechaHoraReal"].Direction = ParameterDirection.Input;
                        cmd.ExecuteNonQuery();
                    }

                    // Commit is reached only if both ExecuteNonQuery calls finished without
                    // throwing. Any exception before this point leaves the transaction
                    // uncommitted.
                    tr.Commit();

                }
                catch (DataException exDatos)
                {
                    // Writes the error to the console before rolling back, then rethrows so the
                    // caller still sees the failure.
                    System.Console.WriteLine("GuardarRegistro => DatabaseBinaryWriter err: {0}", exDatos.ToString());
                    tr.Rollback();
                    throw exDatos;
                }
                finally
                {
                    // Both valor and the transaction are disposed here whether the commit
                    // succeeded or not.
                    valor.Dispose();
                    tr.Dispose();
                }
            }
            catch (DataException exDatos)
            {
                // The outer handler only rethrows. Its finally block is what guarantees the
                // connection is closed after a failed Open, a failed BeginTransaction or a
                // rethrown inner error.
                throw exDatos;
            }
            finally
            {
                // Runs on every path, success or exception, after the inner finally has already
                // disposed the transaction.
                objConn.Close();
                objConn.Dispose();
            }
        }

        /// <summary>
        /// Saves a whole list of records in one transaction, so a failure on any element before the
        /// commit leaves none of them committed. Each element is cast to RegistroInfo by the
        /// foreach, so an element of another type throws InvalidCastException. An empty list opens
        /// and commits a transaction without calling any procedure. Unlike the single-record
        /// overload, the records are not disposed here, so the caller still owns them.
        /// </summary>
        public void Guardar(System.Collections.ArrayList registros)
        {
            MySqlConnection objConn = new MySqlConnection();

            try
            {
                objConn.ConnectionString = cadenaConexion;
                objConn.Open();

                // One transaction covers the entire loop, so every record and justification in the
                // list shares a single commit.
                MySqlTransaction tr = objConn.BeginTransaction();
                try
                {
                    // Records are sent in list order. For example, with three elements where only
                    // the second has Justificacion true, the procedures run as record, record,
                    // justification, record, and then the transaction is committed once.
                    foreach (RegistroInfo valor in registros)
                    {
                        // A new command is created for each element. Because of that, the record
                        // parameters of one element never carry over to the next, even though
                        // Parameters.Clear runs only on the justification path.
                        MySqlCommand cmd = new MySqlCommand();
                        cmd.Connection = objConn;
                        cmd.Transaction = tr;

                        cmd.CommandText = "stp_Registros_Guardar";
                        cmd.CommandType = CommandType.StoredProcedure;

                        cmd.Parameters.AddWithValue("@ClaveRegistro", valor.ClaveRegistro);
                        cmd.Parameters["@ClaveRegistro"].Direction = ParameterDirection.Input;

                        cmd.Parameters.AddWithValue("@ClaveEmpleado", valor.ClaveEmpleado);
                        cmd.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;

                        cmd.Parameters.AddWithValue("TipoEvento", valor.TipoEvento);
                        cmd.Parameters["@TipoEvento"].Direction = ParameterDirection.Input;

                        cmd.Parameters.AddWithValue("Fecha", valor.Fecha);
                        cmd.Parameters["@Fecha"].Direction = ParameterDirection.Input;

                        cmd.Parameters.AddWithValue("@Justificacion", valor.Justificacion);
                        cmd.Parameters["@Justificacion"].Direction = ParameterDirection.Input;

                        cmd.Parameters.AddWithValue("@InicioDia", valor.InicioDia);
                        cmd.Parameters["@InicioDia"].Direction = ParameterDirection.Input;

                        cmd.Parameters.AddWithValue("@FinDia", valor.FinDia);
                        cmd.Parameters["@FinDia"].Direction = ParameterDirection.Input;

                        cmd.Parameters.AddWithValue("@HoraInicio", valor.HoraInicio);
                        cmd.Parameters["@HoraInicio"].Direction = ParameterDirection.Input;

                        cmd.Parameters.AddWithValue("@HoraFin", valor.HoraFin);
                        cmd.Parameters["@HoraFin"].Direction = ParameterDirection.Input;

                        cmd.Parameters.AddWithValue("@Comida", valor.Comida);
                        cmd.Parameters["@Comida"].Direction = ParameterDirection.Input;

                        cmd.Parameters.AddWithValue("@SalidaComer", valor.SalidaComer);
                        cmd.Parameters["@SalidaComer"].Direction = ParameterDirection.Input;

                        cmd.Parameters.AddWithValue("@RegresoComer", valor.RegresoComer);
                        cmd.Parameters["@RegresoComer"].Direction = ParameterDirection.Input;

                        cmd.Parameters.AddWithValue("@NumeroHorarioActual", valor.NumeroHorarioActual);
                        cmd.Parameters["@NumeroHorarioActual"].Direction = ParameterDirection.Input;

                        cmd.Parameters.AddWithValue("@TipoHorario", valor.TipoHorario);
                        cmd.Parameters["@TipoHorario"].Direction = ParameterDirection.Input;

                        cmd.Parameters.AddWithValue("@HoraReal", valor.HoraReal);
                        cmd.Parameters["@HoraReal"].Direction = ParameterDirection.Input;

                        cmd.Parameters.AddWithValue("@Estado", valor.Estado);
                        cmd.Parameters["@Estado"].Direction = ParameterDirection.Input;
                        
                        cmd.Parameters.AddWithValue("@FueraLimiteFin", valor.FueraLimiteFin);
                        cmd.Parameters["@FueraLimiteFin"].Direction = ParameterDirection.Input;

                        cmd.Parameters.AddWithValue("@Retardo", valor.Retardo);
                        cmd.Parameters["@Retardo"].Direction = ParameterDirection.Input;

                        cmd.Parameters.AddWithValue("@Falta", valor.Falta);
                        cmd.Parameters["@Falta"].Direction = ParameterDirection.Input;

                        cmd.Parameters.AddWithValue("@Motivo", valor.Motivo);
                        cmd.Parameters["@Motivo"].Direction = ParameterDirection.Input;

                        cmd.Parameters.AddWithValue("@InicioActividades", valor.InicioActividades);
                        cmd.Parameters["@InicioActividades"].Direction = ParameterDirection.Input;

                        cmd.Parameters.AddWithValue("@FinActividades", valor.FinActividades);
                        cmd.Parameters["@FinActividades"].Direction = ParameterDirection.Input;

                        cmd.Parameters.AddWithValue("@Estatus", valor.Estatus);
                        cmd.Parameters["@Estatus"].Direction = ParameterDirection.Input;
                        // Each element's record procedure runs before its justification, mirroring
                        // the order used by the single-record overload.
                        cmd.ExecuteNonQuery();

                        // Same rule as the single-record overload: the justification is saved only
                        // when the flag is set, and JustificacionI must then be non-null.
                        if (valor.Justificacion)
                        {
                            cmd.CommandText = "stp_Justificaciones_Guardar";
                            cmd.CommandType = CommandType.StoredProcedure;

                            cmd.Parameters.Clear();

                            cmd.Parameters.AddWithValue("@ClaveJustificacion", valor.JustificacionI.ClaveJustificacion);
                            cmd.Parameters["@ClaveJustificacion"].Direction = ParameterDirection.Input;

                            cmd.Parameters.AddWithValue("@ClaveRegistro", valor.JustificacionI.ClaveRegistro);
                            cmd.Parameters["@ClaveRegistro"].Direction = ParameterDirection.Input;

                            cmd.Parameters.AddWithValue("@MotivoJustificacion", valor.JustificacionI.MotivoJustificacion);
                            cmd.Parameters["@MotivoJustificacion"].Direction = ParameterDirection.Input;

                            cmd.Parameters.AddWithValue("@NombreUsuario", valor.JustificacionI.NombreUsuarioCreo);
                            cmd.Parameters["@NombreUsuario"].Direction = ParameterDirection.Input;

                            cmd.Parameters.AddWithValue("@FechaHoraReal", valor.JustificacionI.FechaHoraReal);
                            cmd.Parameters["@FechaHoraReal"].Direction = ParameterDirection.Input;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    // Commit happens only after every element has been processed without an
                    // exception.
                    tr.Commit();
                }
                catch (DataException exDatos)
                {
                    System.Console.WriteLine("GuardarRegistro => DatabaseBinaryWriter err: {0}", exDatos.ToString());
                    tr.Rollback();
                    throw exDatos;
                }
                finally
                {
                    // Only the transaction is disposed here. The connection is handled by the
                    // outer finally, and the records are left to the caller.
                    tr.Dispose();
                }
            }
            catch (DataException exDatos)
            {
                throw exDatos;
            }
            finally
            {
                objConn.Close();
                objConn.Dispose();
            }
        }

        /// <summary>
        /// Loads the records that match a filter built from valor, reading one RegistroInfo per row
        /// returned by stp_Registros_Cargar. Some filter values come from unrelated-looking fields,
        /// so callers must fill them as the parameter mapping below shows. valor is disposed when
        /// the method ends, even on success.
        /// </summary>
        public List<RegistroInfo> Cargar(RegistroInfo valor)
        {
            List<RegistroInfo> registros = new List<RegistroInfo>();
            MySqlConnection objConn = new MySqlConnection();
            MySqlDataReader Registro;

            try
            {
                objConn.ConnectionString = cadenaConexion;
                objConn.Open();

                // No transaction is used here, because this method only reads.
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = objConn;

                cmd.CommandText = "stp_Registros_Cargar";
                cmd.CommandType = CommandType.StoredProcedure;

                // Key, employee, justification flag and event type are passed straight from valor
                // as filter inputs to the procedure.
                cmd.Parameters.AddWithValue("@ClaveRegistro", valor.ClaveRegistro);
                cmd.Parameters["@ClaveRegistro"].Direction = ParameterDirection.Input;

                cmd.Parameters.AddWithValue("@ClaveEmpleado", valor.ClaveEmpleado);
                cmd.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;

                cmd.Parameters.AddWithValue("@Justificacion", valor.Justificacion);
                cmd.Parameters["@Justificacion"].Direction = ParameterDirection.Input;


                cmd.Parameters.AddWithValue("TipoEvento", valor.TipoEvento);
                cmd.Parameters["@TipoEvento"].Direction = ParameterDirection.Input;

                // The date range is taken from valor.JustificacionI: FechaHoraReal becomes
                // @FechaInicio and FechaActualizacion becomes @FechaFin. JustificacionI must
                // therefore be non-null on the argument.
                cmd.Parameters.AddWithValue("@FechaInicio", valor.JustificacionI.FechaHoraReal);
                cmd.Parameters["@FechaInicio"].Direction = ParameterDirection.Input;

                cmd.Parameters.AddWithValue("@FechaFin", valor.JustificacionI.FechaActualizacion);
                cmd.Parameters["@FechaFin"].Direction = ParameterDirection.Input;


                // The boolean Retardo field of valor is what the procedure receives as
                // @UltimoRegistro.
                cmd.Parameters.AddWithValue("@UltimoRegistro", valor.Retardo);
                cmd.Parameters["@UltimoRegistro"].Direction = ParameterDirection.Input;


                // CommandBehavior.CloseConnection ties the connection's lifetime to the reader.
                // The finally block also closes the connection explicitly.
                Registro = cmd.ExecuteReader(CommandBehavior.CloseConnection);

                // Each row yields a new RegistroInfo. With no rows, the method returns an empty
                // list rather than null.
                while (Registro.Read())
                {
                    RegistroInfo registro = new RegistroInfo();
                    // Integer columns are read by converting them to text and then parsing it. A
                    // NULL column becomes an empty string, so int.Parse throws FormatException,
                    // which the MySqlException handler does not catch.
                    registro.ClaveRegistro = int.Parse(Registro["ClaveRegistro"].ToString());
                    registro.ClaveEmpleado = int.Parse(Registro["ClaveEmpleado"].ToString());
                    registro.Nombre = Convert.ToString(Registro["Nombre"]);
                    registro.TipoEvento = int.Parse(Registro["TipoEvento"].ToString());
                    registro.Fecha = (DateTime)Registro["Fecha"];
                    registro.Justificacion = Convert.ToBoolean(Registro["Justificacion"]);

                    registro.NumeroHorarioActual = int.Parse(Registro["NumeroHorarioActual"].ToString());
                    // The column holds only a time of day. Prefixing a fixed date turns it into a
                    // full DateTime; for example, "08:30:00" becomes 1900-01-01 08:30:00, so
                    // comparisons between these values depend only on the time.
                    registro.InicioDia = Convert.ToDateTime("1900-01-01 " + Registro["InicioDia"].ToString());
                    // FinDia and HoraFin are read as integers, while InicioDia and HoraInicio are
                    // read as DateTime. Each column must match the type the RegistroInfo property
                    // expects.
                    registro.FinDia = int.Parse(Registro["FinDia"].ToString());
                    registro.HoraInicio = Convert.ToDateTime(Registro["HoraInicio"].ToString());
                    registro.HoraFin = int.Parse(Registro["HoraFin"].ToString());
                    // Fecha and HoraReal are cast directly to DateTime, so a NULL in either column
                    // throws InvalidCastException.
                    registro.HoraReal = (DateTime)Registro["HoraReal"];


                    // The justification fields are written onto the JustificacionI of the new
                    // RegistroInfo. This relies on that object being non-null after construction.
                    registro.JustificacionI.MotivoJustificacion = Convert.ToString(Registro["MotivoJustificacion"]);


                    // Convert.ToString turns DBNull into an empty string. An empty result
                    // therefore means the column was NULL, and the DateTime cast is skipped so the
                    // property keeps its default.
                    string fecha = Convert.ToString(Registro["FechaHoraReal"]);
                    if (fecha != string.Empty)
                    {
                        registro.JustificacionI.FechaHoraReal = (DateTime)Registro["FechaHoraReal"];
                    }

                    // The same NULL guard is applied to the update date, reusing the fecha
                    // variable.
                    fecha = Convert.ToString(Registro["FechaActualizacion"]);
                    if (fecha != string.Empty)
                    {
                        registro.JustificacionI.FechaActualizacion = (DateTime)Registro["FechaActualizacion"];
                    }

                    // Comida, SalidaComer, RegresoComer, TipoHorario, Estado, Motivo and the
                    // activity times are not read in this method. Those properties keep their
                    // defaults on records returned here.
                    registro.Retardo = Convert.ToBoolean(Registro["Retardo"]);
                    registro.Falta = Convert.ToBoolean(Registro["Falta"]);

                    registro.NumeroEmpleado = int.Parse(Registro["NumeroEmpleado"].ToString());

                    registros.Add(registro);
                }
                // The list is returned before the finally block runs. The finally block still
                // closes the connection and disposes valor before control reaches the caller.
                return registros;
            }
            catch (MySqlException exDatos)
            {
                // Only MySqlException is logged and rethrown here. Parse or cast errors from the
                // mapping above pass through uncaught, but the finally block still runs.
                System.Console.WriteLine("CargarRegistro => DatabaseBinaryWriter err: {0}", exDatos.ToString());
                throw exDatos;
            }
            finally
            {
                // The connection is closed and valor is disposed on every path.
                objConn.Close();
                objConn.Dispose();
                valor.Dispose();
            }
        }

        /// <summary>
        /// Returns the employee's latest record as given by stp_Registros_Cargar_Ultimo_Registro.
        /// It fills the schedule and meal fields that Cargar does not read, and it leaves
        /// Justificacion, HoraReal, Retardo and Falta at their defaults.
        /// </summary>
        public RegistroInfo CargarUltimo(int claveEmpleado)
        {
            RegistroInfo registro = new RegistroInfo();
            MySqlConnection objConn = new MySqlConnection();
            MySqlDataReader Registro;

            try
            {
                objConn.ConnectionString = cadenaConexion;
                objConn.Open();

                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = objConn;

                cmd.CommandText = "stp_Registros_Cargar_Ultimo_Registro";
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.AddWithValue("@ClaveEmpleado", claveEmpleado);
                cmd.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;

                // The reader is opened with CloseConnection, as in Cargar.
                Registro = cmd.ExecuteReader(CommandBehavior.CloseConnection);

                // All rows are written onto the same object, so if the procedure returns several
                // rows, the last one wins. If it returns none, the caller gets a RegistroInfo with
                // every property at its default.
                while (Registro.Read())
                {
                    registro.ClaveRegistro = int.Parse(Registro["ClaveRegistro"].ToString());
                    registro.ClaveEmpleado = int.Parse(Registro["ClaveEmpleado"].ToString());
                    registro.Nombre = Convert.ToString(Registro["Nombre"]);
                    registro.TipoEvento = int.Parse(Registro["TipoEvento"].ToString());
                    registro.Fecha = (DateTime)Registro["Fecha"];
                    registro.NumeroHorarioActual = int.Parse(Registro["NumeroHorarioActual"].ToString());
                    // Uses the same fixed-date prefix as Cargar. For example, "07:00:00" becomes
                    // 1900-01-01 07:00:00.
                    registro.InicioDia = Convert.ToDateTime("1900-01-01 " + Registro["InicioDia"].ToString());
                    registro.FinDia = int.Parse(Registro["FinDia"].ToString());
                    registro.HoraInicio = Convert.ToDateTime(Registro["HoraInicio"].ToString());
                    registro.HoraFin = int.Parse(Registro["HoraFin"].ToString());
                    // Meal data is read here: Comida as a boolean, and SalidaComer and
                    // RegresoComer as integers parsed from text.
                    registro.Comida = Convert.ToBoolean(Registro["Comida"]);
                    registro.SalidaComer = int.Parse(Registro["SalidaComer"].ToString());
                    registro.RegresoComer = int.Parse(Registro["RegresoComer"].ToString());
                    registro.TipoHorario = Convert.ToString(Registro["TipoHorario"]);
                    // The activity start and end columns go through ToString and
                    // Convert.ToDateTime, so their text must be parseable under the current
                    // culture.
                    registro.InicioActividades = Convert.ToDateTime(Registro["InicioActividades"].ToString());
                    registro.FinActividades = Convert.ToDateTime(Registro["FinActividades"].ToString());
                }
                // The object is returned before the finally block runs, and that finally block
                // calls Dispose on this same instance.
                return registro;
            }
            catch (MySqlException exDatos)
            {
                System.Console.WriteLine("CargarRegistro => DatabaseBinaryWriter err: {0}", exDatos.ToString());
                throw exDatos;
            }
            finally
            {
                objConn.Close();
                objConn.Dispose();
                registro.Dispose();
            }
        }
        
        /// <summary>
        /// Deletes a single record, identified only by valor.ClaveRegistro, inside a transaction.
        /// valor is disposed at the end on every path.
        /// </summary>
        public void Borrar(RegistroInfo valor)
        {
            MySqlConnection objConn = new MySqlConnection();

            try
            {
                objConn.ConnectionString = cadenaConexion;
                objConn.Open();

                MySqlTransaction tr = objConn.BeginTransaction();

                try
                {
                    MySqlCommand cmd = new MySqlCommand();
                    cmd.Connection = objConn;
                    cmd.Transaction = tr;

                    cmd.CommandText = "stp_Registros_Borrar";
                    cmd.CommandType = CommandType.StoredProcedure;

                    // ClaveRegistro is the only field of valor sent to the procedure. Every other
                    // property is ignored.
                    cmd.Parameters.AddWithValue("@ClaveRegistro", valor.ClaveRegistro);
                    cmd.Parameters["@ClaveRegistro"].Direction = ParameterDirection.Input;

                    cmd.ExecuteNonQuery();

                    tr.Commit();
                }
                catch (DataException exDatos)
                {
                    // The failure is logged, the transaction is rolled back, and the exception is
                    // rethrown, following the same pattern as Guardar.
                    System.Console.WriteLine("BorrarRegistro => DatabaseBinaryWriter err: {0}", exDatos.ToString());
                    tr.Rollback();
                    throw exDatos;
                }
                finally
                {
                    tr.Dispose();
                }
            }
            catch (DataException exDatos)
            {
                throw exDatos;
            }
            finally
            {
                objConn.Close();
                objConn.Dispose();
                valor.Dispose();
            }
        }

        /// <summary>
        /// Runs stp_Registros_Borrar_Actualizador with no parameters inside its own transaction.
        /// Whatever rows it removes are decided entirely by the procedure.
        /// </summary>
        public void BorrarActualizador()
        {
            MySqlConnection objConn = new MySqlConnection();

            try
            {
                objConn.ConnectionString = cadenaConexion;
                objConn.Open();

                MySqlTransaction tr = objConn.BeginTransaction();

                try
                {
                    MySqlCommand cmd = new MySqlCommand();
                    cmd.Connection = objConn;
                    cmd.Transaction = tr;

                    cmd.CommandText = "stp_Registros_Borrar_Actualizador";
                    cmd.CommandType = CommandType.StoredProcedure;

                    // The command takes no input, so calling it twice simply repeats the same
                    // procedure call.
                    cmd.ExecuteNonQuery();

                    tr.Commit();
                }
                catch (DataException exDatos)
                {
                    System.Console.WriteLine("BorrarRegistro => DatabaseBinaryWriter err: {0}", exDatos.ToString());
                    tr.Rollback();
                    throw exDatos;
                }
                finally
                {
                    tr.Dispose();
                }
            }
            catch (DataException exDatos)
            {
                throw exDatos;
            }
            finally
            {
                objConn.Close();
                objConn.Dispose();
            }
        }

        /// <summary>
        /// Runs stp_Registros_Actualizar_Estatus with no parameters in a transaction. The status
        /// change it makes is defined entirely by the procedure.
        /// </summary>
        public void ActualizarEstatus()
        {
            MySqlConnection objConn = new MySqlConnection();

            try
            {
                objConn.ConnectionString = cadenaConexion;
                objConn.Open();

                MySqlTransaction tr = objConn.BeginTransaction();

                try
                {
                    MySqlCommand cmd = new MySqlCommand();
                    cmd.Connection = objConn;
                    cmd.Transaction = tr;

                    cmd.CommandText = "stp_Registros_Actualizar_Estatus";
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.ExecuteNonQuery();

                    tr.Commit();
                }
                catch (DataException exDatos)
                {
                    // Uses the same log, rollback and rethrow sequence as the other write methods.
                    System.Console.WriteLine("ActualizarEstatusRegistro => DatabaseBinaryWriter err: {0}", exDatos.ToString());
                    tr.Rollback();
                    throw exDatos;
                }
                finally
                {
                    tr.Dispose();
                }
            }
            catch (DataException exDatos)
            {
                throw exDatos;
            }
            finally
            {
                objConn.Close();
                objConn.Dispose();
            }
        }

        /// <summary>
        /// Calls stp_Registros_Comparar for one employee over a pair of dates. It returns one
        /// RegistroInfo per row, with only Fecha set from the "Asistio" column. valor is disposed
        /// when the method ends.
        /// </summary>
        public List<RegistroInfo> Comparar(RegistroInfo valor)
        {
            List<RegistroInfo> registros = new List<RegistroInfo>();
            MySqlConnection objConn = new MySqlConnection();
            MySqlDataReader Registro;

            try
            {
                objConn.ConnectionString = cadenaConexion;
                objConn.Open();

                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = objConn;

                cmd.CommandText = "stp_Registros_Comparar";
                cmd.CommandType = CommandType.StoredProcedure;

                // The first date comes from valor.Fecha and the second from valor.FinActividades,
                // so the caller supplies the comparison range through those two properties.
                cmd.Parameters.AddWithValue("@FechaUno", valor.Fecha);
                cmd.Parameters["@FechaUno"].Direction = ParameterDirection.Input;

                cmd.Parameters.AddWithValue("@FechaDos", valor.FinActividades);
                cmd.Parameters["@FechaDos"].Direction = ParameterDirection.Input;

                cmd.Parameters.AddWithValue("@ClaveEmpleado", valor.ClaveEmpleado);
                cmd.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;

                Registro = cmd.ExecuteReader(CommandBehavior.CloseConnection);

                while (Registro.Read())
                {
                    RegistroInfo registro = new RegistroInfo();
                    // "Asistio" is cast directly to DateTime, so a NULL in that column throws
                    // InvalidCastException. Every other property of the returned object keeps its
                    // default.
                    registro.Fecha = (DateTime)Registro["Asistio"];
                    
                    registros.Add(registro);
                }
                return registros;
            }
            catch (MySqlException exDatos)
            {
                // Only MySqlException is logged and rethrown. Cast errors from the row mapping
                // pass through uncaught, and the finally block still runs.
                System.Console.WriteLine("CargarBitacora => DatabaseBinaryWriter err: {0}", exDatos.ToString());
                throw exDatos;
            }
            finally
            {
                objConn.Close();
                objConn.Dispose();
                valor.Dispose();
            }
        }

        /// <summary>
        /// Returns a single integer for an employee number and a date, taken from the first column
        /// of the first row that stp_Registros_Cargar_Ultimo_Registro_Actualizador produces. The
        /// parameter is an employee number, not the ClaveEmpleado used by CargarUltimo.
        /// </summary>
        public int CargarUltimoRegistro(int numeroEmpleado, DateTime Fecha)
        {
            RegistroInfo registro = new RegistroInfo();
            MySqlConnection objConn = new MySqlConnection();

            try
            {
                objConn.ConnectionString = cadenaConexion;
                objConn.Open();

                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = objConn;

                cmd.CommandText = "stp_Registros_Cargar_Ultimo_Registro_Actualizador";
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.AddWithValue("@NumeroEmpleado", numeroEmpleado);
                cmd.Parameters["@NumeroEmpleado"].Direction = ParameterDirection.Input;

                cmd.Parameters.AddWithValue("@Fecha", Fecha);
                cmd.Parameters["@Fecha"].Direction = ParameterDirection.Input;

                // ExecuteScalar returns null when there are no rows, so ToString throws
                // NullReferenceException. A DBNull value becomes an empty string and makes
                // int.Parse throw FormatException. Neither is a MySqlException, so both reach the
                // caller without being logged here.
                return int.Parse(cmd.ExecuteScalar().ToString());
            }
            catch (MySqlException exDatos)
            {
                System.Console.WriteLine("CargarRegistro => DatabaseBinaryWriter err: {0}", exDatos.ToString());
                throw exDatos;
            }
            finally
            {
                // Closes and disposes the connection after the value has been returned or an
                // exception has been thrown.
                objConn.Close();
                objConn.Dispose();
            }
        }

        #region IDisposable Members
        /// <summary>
        /// Only suppresses finalization. Every method already closes its own connection, so there
        /// is nothing else to release, and calling this more than once has no further effect.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
