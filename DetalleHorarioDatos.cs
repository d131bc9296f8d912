/*
 * Data-access class for schedule detail rows. Each public method opens its own MySQL connection
 * from the configured connection string, runs one stored procedure with input parameters taken
 * from a DetalleHorarioInfo, and closes the connection before returning. The save, update and
 * delete methods wrap their single call in a transaction that is committed on success. The read
 * methods copy each returned row into a new DetalleHorarioInfo and return them in a list. No state
 * is kept between calls, so the methods can be called in any order, but each one disposes the
 * DetalleHorarioInfo it receives, so callers need a fresh object per call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using PribeZa;
using PribeZa.Properties;

namespace PribeZa
{
    public class DetalleHorarioDatos : IDisposable
    {
        #region Constructor///////////////

        public DetalleHorarioDatos()
        {
        }

        #endregion /////////

        //--------------------------------------------------------------

        #region Metodos
        public void DetalleGuardar(DetalleHorarioInfo valor)
        {
            // Saves one detail row through stp_DetalleHorarios_Guardar, sending the schedule key,
            // the rest day and the start date; FechaFin is not sent. The connection is created
            // before the try so the finally block can close it even when Open throws.
            var cnn = new MySqlConnection();
            try
            {
                // The connection string is read from settings on every call.
                cnn.ConnectionString = Settings.Default.CadenaConexion;
                cnn.Open();
                // The transaction can only begin once the connection is open, and it is attached
                // to the command below so the procedure runs inside it.
                var tra = cnn.BeginTransaction();
                try
                {
                    MySqlCommand cmd = new MySqlCommand();
                    cmd.Connection = cnn;
                    cmd.Transaction = tra;
                    cmd.CommandText = "stp_DetalleHorarios_Guardar";
                    cmd.CommandType = CommandType.StoredProcedure;
                   
                    cmd.Parameters.AddWithValue("@ClaveHorario", valor.ClaveHorario);
                    cmd.Parameters["@ClaveHorario"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@DiaDescanso", valor.DiaDescanso );
                    cmd.Parameters["@DiaDescanso"].Direction = ParameterDirection.Input;
                    
                    // The procedure's @Fecha parameter is filled from FechaInicio.
                    cmd.Parameters.AddWithValue("@Fecha", valor.FechaInicio );
                    cmd.Parameters["@Fecha"].Direction = ParameterDirection.Input;

                    cmd.ExecuteNonQuery();
                    // Commit is reached only when ExecuteNonQuery returns without throwing.
                    tra.Commit();
                }
                catch (DataException er)
                {
                    Console.WriteLine("GuardarDetalleEmpleado => DatabaseBinaryWriter err: {0}", er.ToString());
                    // Rollback undoes the uncommitted call before the exception is passed up to
                    // the outer handler.
                    tra.Rollback();
                    throw er;
                }
                finally
                {
                    // The transaction is disposed whether it was committed or rolled back.
                    tra.Dispose();
                }
            }
            catch (DataException er)
            {
                throw er;
            }
            finally
            {
                cnn.Close();
                cnn.Dispose();
                // The argument is disposed here on every path, success or failure, so the caller's
                // object must not be used after this method returns.
                valor.Dispose();
            }
        }

        /// <summary>
        /// Loads detail rows through stp_DetalleHorarios_Cargar, filtered by schedule key,
        /// FechaInicio, FechaFin and Tipo. It returns one DetalleHorarioInfo per row, and an empty
        /// result set gives an empty list, not null.
        /// </summary>
        public List<DetalleHorarioInfo> DetalleCargar(DetalleHorarioInfo valor)
        {
            var lista = new List<DetalleHorarioInfo>();
            var cnn = new MySqlConnection();
            try
            {
                cnn.ConnectionString = Settings.Default.CadenaConexion;
                cnn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = cnn;
                cmd.CommandText = "stp_DetalleHorarios_Cargar";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ClaveHorario", valor.ClaveHorario);
                cmd.Parameters["@ClaveHorario"].Direction = ParameterDirection.Input;
                
                cmd.Parameters.AddWithValue("@FechaInicio", valor.FechaInicio);
                cmd.Parameters["@FechaInicio"].Direction = ParameterDirection.Input;

                cmd.Parameters.AddWithValue("@FechaFin", valor.FechaFin );
                cmd.Parameters["@FechaFin"].Direction = ParameterDirection.Input;

                cmd.Parameters.AddWithValue("@Tipo", valor.Tipo);
                cmd.Parameters["@Tipo"].Direction = ParameterDirection.Input;


                // CloseConnection ties the connection's lifetime to the reader. The finally block
                // below still closes the connection itself, so the reader does not have to be
                // closed first.
                MySqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                while (dr.Read())
                {
                    var Detalle = new DetalleHorarioInfo();

                    // Clave is narrowed to Int16, so a stored value outside -32768 to 32767 throws
                    // OverflowException and aborts the whole load.
                    Detalle.ClaveHorario = Convert.ToInt16(dr["Clave"]);
                    Detalle.DiaDescanso = Convert.ToInt32(dr["Dia"]);
                    // Dates are turned into text and parsed back with the current culture. A NULL
                    // column becomes an empty string, which Convert.ToDateTime rejects with
                    // FormatException.
                    Detalle.FechaInicio = Convert.ToDateTime(dr["Inicio"].ToString());
                    Detalle.FechaFin = Convert.ToDateTime(dr["Fin"].ToString());

                    lista.Add(Detalle);
                }

                // Returning from inside the try still runs the finally, so the connection and the
                // argument are released before the caller receives the list.
                return lista;
            }
            catch (MySqlException er)
            {
                Console.WriteLine("CargarEmpleado => DatabaseBinaryWriter err: {0}", er);
                throw er;
            }
            finally
            {
                cnn.Close();
                cnn.Dispose();
                valor.Dispose();
            }
        }

        /// <summary>
        /// Returns only rest-day numbers for a schedule key and NumeroHorario. Each item has just
        /// DiaDescanso set, read from the Dias column, and all other fields stay at their defaults.
        /// </summary>
        public List<DetalleHorarioInfo> DetalleCargarDias(DetalleHorarioInfo valor)
        {
            var lista = new List<DetalleHorarioInfo>();
            var cnn = new MySqlConnection();
            try
            {
                cnn.ConnectionString = Settings.Default.CadenaConexion;
                cnn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = cnn;
                cmd.CommandText = "stp_DetalleHorarios_Cargar_Dias";
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.AddWithValue("@ClaveHorario", valor.ClaveHorario);
                cmd.Parameters["@ClaveHorario"].Direction = ParameterDirection.Input;

                cmd.Parameters.AddWithValue("@NumeroHorario", valor.NumeroHorario);
                cmd.Parameters["@NumeroHorario"].Direction = ParameterDirection.Input;

                MySqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                while (dr.Read())
                {
                    var Detalle = new DetalleHorarioInfo();

                    // A NULL in Dias cannot be converted to Int32 and throws InvalidCastException,
                    // ending the load with no partial list.
                    Detalle.DiaDescanso = Convert.ToInt32(dr["Dias"]);

                    lista.Add(Detalle);
                }

                return lista;
            }
            catch (MySqlException er)
            {
                Console.WriteLine("CargarEmpleado => DatabaseBinaryWriter err: {0}", er);
                throw er;
            }
            finally
            {
                cnn.Close();
                cnn.Dispose();
                valor.Dispose();
            }
        }


        /// <summary>
        /// Changes the end date of the details for a schedule key by passing only ClaveHorario and
        /// FechaFin to stp_DetalleHorarios_Actualizar, inside its own transaction.
        /// </summary>
        public void DetalleActualizar(DetalleHorarioInfo valor)
        {
            var cnn = new MySqlConnection();
            try
            {
                cnn.ConnectionString = Settings.Default.CadenaConexion;
                cnn.Open();
                var tra = cnn.BeginTransaction();
                try
                {
                    MySqlCommand cmd = new MySqlCommand();
                    cmd.Connection = cnn;
                    cmd.Transaction = tra;

                    cmd.CommandText = "stp_DetalleHorarios_Actualizar";
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@ClaveHorario", valor.ClaveHorario);
                    cmd.Parameters["@ClaveHorario"].Direction = ParameterDirection.Input;
                    cmd.Parameters.AddWithValue("@FechaFin", valor.FechaFin);
                    cmd.Parameters["@FechaFin"].Direction = ParameterDirection.Input;

                    cmd.ExecuteNonQuery();
                    // Committed only after the procedure returns; a DataException before this
                    // point rolls back in the catch below.
                    tra.Commit();
                }
                catch (DataException er)
                {
                    Console.WriteLine("ActualizarDetalleEmpleado => DatabaseBinaryWriter err: {0}", er.ToString());
                    tra.Rollback();
                    throw er;
                }
                finally
                {
                    tra.Dispose();
                }
            }
            catch (DataException er)
            {
                throw er;
            }
            finally
            {
                cnn.Close();
                cnn.Dispose();
                valor.Dispose();
            }
        }


        /// <summary>
        /// Returns the dates stored for a schedule key. Each item carries only FechaInicio, parsed
        /// from the Fecha column, so the other fields of the returned objects are unset.
        /// </summary>
        public List<DetalleHorarioInfo> DetalleCargarFecha(DetalleHorarioInfo valor)
        {
            var lista = new List<DetalleHorarioInfo>();
            var cnn = new MySqlConnection();
            try
            {
                cnn.ConnectionString = Settings.Default.CadenaConexion;
                cnn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = cnn;
                cmd.CommandText = "stp_Cargar_FechaDetalle";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ClaveHorario", valor.ClaveHorario);
                cmd.Parameters["@ClaveHorario"].Direction = ParameterDirection.Input;


                MySqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                while (dr.Read())
                {
                    var Detalle = new DetalleHorarioInfo();

                    // As in DetalleCargar, the value is parsed from its text form with the current
                    // culture, and an empty or NULL value throws FormatException.
                    Detalle.FechaInicio = Convert.ToDateTime(dr["Fecha"].ToString());

                    lista.Add(Detalle);
                }

                return lista;
            }
            catch (MySqlException er)
            {
                Console.WriteLine("CargarFecha => DatabaseBinaryWriter err: {0}", er);
                throw er;
            }
            finally
            {
                cnn.Close();
                cnn.Dispose();
                valor.Dispose();
            }
        }

        /// <summary>
        /// Deletes through stp_DetalleHorarios_Borrar with only the schedule key sent, so which
        /// rows are removed is decided by the procedure from that key alone.
        /// </summary>
        public void DetalleBorrar(DetalleHorarioInfo valor)
        {
            var cnn = new MySqlConnection();
            try
            {
                cnn.ConnectionString = Settings.Default.CadenaConexion;
                cnn.Open();
                var tra = cnn.BeginTransaction();
                try
                {
                    MySqlCommand cmd = new MySqlCommand();
                    cmd.Connection = cnn;
                    cmd.Transaction = tra;

                    cmd.CommandText = "stp_DetalleHorarios_Borrar";
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@ClaveHorario", valor.ClaveHorario);
                    cmd.Parameters["@ClaveHorario"].Direction = ParameterDirection.Input;

                    cmd.ExecuteNonQuery();
                    tra.Commit();
                }
                catch (DataException er)
                {
                    Console.WriteLine("BorrarDetalleHorario => DatabaseBinaryWriter err: {0}", er.ToString());
                    tra.Rollback();
                    throw er;
                }
                finally
                {
                    tra.Dispose();
                }
            }
            catch (DataException er)
            {
                throw er;
            }
            finally
            {
                cnn.Close();
                cnn.Dispose();
                // As in the other methods, the argument is disposed even when the delete fails.
                valor.Dispose();
            }
        }

        #endregion ///////////////

        #region Eliminar Memoria 
        /// <summary>
        /// Nothing is released here. The class holds no fields, since each method opens and closes
        /// its own connection, so Dispose only stops finalization.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
