/*
 * Saves, loads, deletes and compares sanction records through four stored procedures. Each call
 * opens its own connection from Settings.Default.CadenaConexion and closes it in finally. Guardar
 * and Borrar run their procedure inside a transaction that commits after the command. On a caught
 * DataException it is rolled back, and it is disposed either way. Cargar maps the full row set
 * into SancionInfo objects, while Comparar returns objects carrying only TipoSancion. The class
 * keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data;
using MySql.Data.MySqlClient;
using PribeZa.Properties;

namespace PribeZa
{
    public class SancionDatos : IDisposable
    {
        #region Constructores

        public SancionDatos()
        {
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Nothing is returned, so the only sign of success is that no exception is thrown.
        /// </summary>
        public void Guardar(SancionInfo valor)
        {
            MySqlConnection cnn = new MySqlConnection();
            
            try
            {
                cnn.ConnectionString = Settings.Default.CadenaConexion;
                cnn.Open();

                // The command is enlisted in this transaction below, so its write is committed or
                // rolled back as a unit.
                MySqlTransaction trn = cnn.BeginTransaction();

                try
                {
                    MySqlCommand cmd = new MySqlCommand();

                    cmd.Connection = cnn;
                    cmd.Transaction = trn;
                    cmd.CommandText = "stp_Sanciones_Guardar"; // Nombre del procedimiento almacenado;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@ClaveSancion", valor.ClaveSancion);
                    cmd.Parameters["@ClaveSancion"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@ClaveEmpleado", valor.ClaveEmpleado);
                    cmd.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@Motivo", valor.Motivo);
                    cmd.Parameters["@Motivo"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@Fecha", valor.Fecha);
                    cmd.Parameters["@Fecha"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@TipoSancion", valor.TipoSancion);
                    cmd.Parameters["@TipoSancion"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@HoraInicio", valor.HoraInicio);
                    cmd.Parameters["@HoraInicio"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@Duracion", valor.Duracion);
                    cmd.Parameters["@Duracion"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@Limite", valor.Limite);
                    cmd.Parameters["@Limite"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@PersonaAutoriza", valor.PersonaAutoriza);
                    cmd.Parameters["@PersonaAutoriza"].Direction = ParameterDirection.Input;

                    // The creating user's name goes to the parameter named NombreUsuario.
                    cmd.Parameters.AddWithValue("@NombreUsuario", valor.NombreUsuarioCreo);
                    cmd.Parameters["@NombreUsuario"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@Comentario", valor.Comentario);
                    cmd.Parameters["@Comentario"].Direction = ParameterDirection.Input;

                    cmd.ExecuteNonQuery();
                    // Commit is reached only after ExecuteNonQuery returns; any exception skips
                    // it.
                    trn.Commit();
                }
                catch (DataException ex)
                {
                    Console.WriteLine("GuardarSancion => DatabaseBinaryWriter err: {0}", ex.ToString());
                    // Rollback runs before the rethrow, while the connection is still open; the
                    // outer finally closes the connection afterwards.
                    trn.Rollback();
                    throw ex;
                }
                finally
                {
                    // The transaction is disposed on every path, after either Commit or Rollback.
                    trn.Dispose();
                }
            }
            catch (DataException ex)
            {
                throw ex;
            }
            finally
            {
                cnn.Close();
                cnn.Dispose();
            }
        }

        /// <summary>
        /// Filters by sanction key, employee, date range, ConsultaNormal, authoriser and type, all
        /// taken from valor.
        /// </summary>
        public List<SancionInfo> Cargar(SancionInfo valor)
        {
            List<SancionInfo> lpSancion = new List<SancionInfo>();

            MySqlConnection cnn = new MySqlConnection();

            try
            {
                cnn.ConnectionString = Settings.Default.CadenaConexion;
                cnn.Open();

                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = cnn;
                cmd.CommandText = "stp_Sanciones_Cargar"; // Nombre del procedimiento almacenado;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.AddWithValue("@ClaveSancion", valor.ClaveSancion);
                cmd.Parameters["@ClaveSancion"].Direction = ParameterDirection.Input;

                cmd.Parameters.AddWithValue("@ClaveEmpleado", valor.ClaveEmpleado);
                cmd.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;

                // Here valor's FechaCreacion serves as the start of the range and
                // FechaActualizacion as its end, not as record timestamps.
                cmd.Parameters.AddWithValue("@FechaInicio", valor.FechaCreacion);
                cmd.Parameters["@FechaInicio"].Direction = ParameterDirection.Input;

                cmd.Parameters.AddWithValue("@FechaFin", valor.FechaActualizacion);
                cmd.Parameters["@FechaFin"].Direction = ParameterDirection.Input;

                cmd.Parameters.AddWithValue("@ConsultaNormal", valor.ConsultaNormal);
                cmd.Parameters["@ConsultaNormal"].Direction = ParameterDirection.Input;

                cmd.Parameters.AddWithValue("@PersonaAutoriza", valor.PersonaAutoriza);
                cmd.Parameters["@PersonaAutoriza"].Direction = ParameterDirection.Input;

                cmd.Parameters.AddWithValue("@TipoSancion", valor.TipoSancion);
                cmd.Parameters["@TipoSancion"].Direction = ParameterDirection.Input;

                // The reader is never closed explicitly; the finally block closes the connection.
                MySqlDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

                while (reader.Read())
                {
                    SancionInfo sancion = new SancionInfo();

                    // ToInt32 reads ClaveSancion and ClaveEmpleado over the full int range.
                    sancion.ClaveSancion = (int)Convert.ToInt32(reader["ClaveSancion"]);
                    sancion.ClaveEmpleado = (int)Convert.ToInt32(reader["ClaveEmpleado"]);
                    // Convert.ToString turns a null text column into an empty string instead of
                    // throwing.
                    sancion.Nombre = Convert.ToString(reader["Nombre"]);
                    sancion.Motivo = Convert.ToString(reader["Motivo"]);
                    // These direct casts need non-null date columns. A null Fecha, FechaCreacion
                    // or FechaActualizacion throws InvalidCastException, which the MySqlException
                    // handler does not catch.
                    sancion.Fecha = (DateTime)reader["Fecha"];
                    sancion.TipoSancion = (int)Convert.ToInt16(reader["TipoSancion"]);
                    // HoraInicio and Limite are time texts placed on 1900-01-01, so 09:30:00
                    // becomes 1900-01-01 09:30:00. Parsing follows the current culture.
                    sancion.HoraInicio = Convert.ToDateTime("1900-01-01 " + reader["HoraInicio"].ToString());
                    // Duracion is read as a 16-bit value, so anything outside -32768 to 32767
                    // throws OverflowException.
                    sancion.Duracion = (int)Convert.ToInt16(reader["Duracion"]);
                    sancion.Limite = Convert.ToDateTime("1900-01-01 " + reader["Limite"].ToString());
                    sancion.PersonaAutoriza = Convert.ToString(reader["PersonaAutoriza"]);                    
                    sancion.FechaCreacion = (DateTime)reader["FechaCreacion"];
                    sancion.FechaActualizacion = (DateTime)reader["FechaActualizacion"];
                    sancion.NombreUsuarioCreo = Convert.ToString(reader["NombreUsuarioCreo"]);
                    sancion.NombreUsuarioActualizo = Convert.ToString(reader["NombreUsuarioActualizo"]);
                    sancion.Comentario = Convert.ToString(reader["Comentario"]);

                    lpSancion.Add(sancion);
                }

                return lpSancion;
            }
            catch (MySqlException ex)
            {
                Console.WriteLine("CargarSancion => DatabaseBinaryWriter err: {0}", ex.ToString());
                throw ex;
            }
            finally
            {
                cnn.Close();
                cnn.Dispose();
            }
        }

        /// <summary>
        /// Deletes by ClaveSancion alone and ignores the other fields of valor. The affected row
        /// count is not checked, so a key that matches nothing still returns normally.
        /// </summary>
        public void Borrar(SancionInfo valor)
        {
            MySqlConnection cnn = new MySqlConnection();

            try
            {
                cnn.ConnectionString = Settings.Default.CadenaConexion;
                cnn.Open();

                MySqlTransaction trn = cnn.BeginTransaction();

                try
                {
                    MySqlCommand cmd = new MySqlCommand();

                    cmd.Connection = cnn;
                    cmd.Transaction = trn;
                    cmd.CommandText = "stp_Sanciones_Borrar"; // Nombre del procedimiento almacenado;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@ClaveSancion", valor.ClaveSancion);
                    cmd.Parameters["@ClaveSancion"].Direction = ParameterDirection.Input;

                    cmd.ExecuteNonQuery();
                    trn.Commit();
                }
                catch (DataException ex)
                {
                    Console.WriteLine("BorrarSancion => DatabaseBinaryWriter err: {0}", ex.ToString());
                    trn.Rollback();
                    throw ex;
                }
                finally
                {
                    trn.Dispose();
                }
            }
            catch (DataException ex)
            {
                throw ex;
            }
            finally
            {
                cnn.Close();
                cnn.Dispose();
            }

        }

        /// <summary>
        /// Returns one object per row with only TipoSancion set, and every other field left at its
        /// default. An empty list means no rows matched.
        /// </summary>
        public List<SancionInfo> Comparar(SancionInfo valor)
        {
            List<SancionInfo> lpSancion = new List<SancionInfo>();

            MySqlConnection cnn = new MySqlConnection();

            try
            {
                cnn.ConnectionString = Settings.Default.CadenaConexion;
                cnn.Open();

                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = cnn;
                cmd.CommandText = "stp_Sanciones_Comparar"; // Nombre del procedimiento almacenado;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.AddWithValue("@ClaveEmpleado", valor.ClaveEmpleado);
                cmd.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;

                // The comparison date comes from valor.FechaCreacion; no end date is sent.
                cmd.Parameters.AddWithValue("@FechaInicio", valor.FechaCreacion);
                cmd.Parameters["@FechaInicio"].Direction = ParameterDirection.Input;

                MySqlDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

                while (reader.Read())
                {
                    SancionInfo sancion = new SancionInfo();

                    sancion.TipoSancion = (int)Convert.ToInt16(reader["TipoSancion"]);

                    lpSancion.Add(sancion);
                }

                return lpSancion;
            }
            catch (MySqlException ex)
            {
                // The message uses the CargarSancion label, the same as Cargar, so the console
                // text alone does not tell the two apart.
                Console.WriteLine("CargarSancion => DatabaseBinaryWriter err: {0}", ex.ToString());
                throw ex;
            }
            finally
            {
                cnn.Close();
                cnn.Dispose();
            }

        }

        #endregion

        /// <summary>
        /// The method is empty because every method opens and closes its own connection.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
