/*
 * Holds the database calls for UsuarioInfo records, each running one MySQL stored procedure:
 * password change, save, a filtered load, a name-only load, and delete. Each data method opens its
 * own connection from the CadenaConexion setting, binds fields of the UsuarioInfo argument as
 * input parameters, and closes the connection in a finally block. ActualizarContrasena, Guardar
 * and Borrar run their procedure inside a transaction committed after ExecuteNonQuery, with an
 * explicit rollback only when a DataException is caught. Cargar and CargarReloj build a list of
 * new UsuarioInfo objects from the reader rows. None of these methods dispose the UsuarioInfo
 * passed in, so the caller keeps ownership of it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data;
using MySql.Data.MySqlClient;
using PribeZa.Properties;

namespace PribeZa
{
    /// <summary>
    /// Clase del modelo denominada UsuarioDatos
    /// </summary>
    public class UsuarioDatos : IDisposable
    {
        /// <summary>
        /// Nothing to set up: the class keeps no fields and each method builds its own connection
        /// and command.
        /// </summary>
        public UsuarioDatos()
        {

        }//Constructor


        #region Métodos públicos

        /// <summary>
        /// Actualizar la contraseña del usuario
        /// </summary>
        /// <param name="valor">El modelo de datos del usuario</param>
        public void ActualizarContrasena(UsuarioInfo valor)
        {
            // The connection exists only for this call; the using block disposes it on every path,
            // after the finally below has closed it.
            using (MySqlConnection _conexion = new MySqlConnection())
            {
                try
                {
                    _conexion.ConnectionString = Settings.Default.CadenaConexion;
                    _conexion.Open();

                    using (MySqlTransaction _transaccion = _conexion.BeginTransaction()) //definimos la transaccion
                    {
                        try
                        {
                            MySqlCommand _comando = new MySqlCommand();
                            _comando.Connection = _conexion;
                            _comando.Transaction = _transaccion; //asiganmos la transaccion
                            _comando.CommandText = "stp_Usuarios_Cambiar_Contrasena"; //sp
                            _comando.CommandType = CommandType.StoredProcedure;
                            // Only ClaveUsuario and the new Contrasena are sent; every other
                            // property of valor is ignored by this method.
                            _comando.Parameters.AddWithValue("@ClaveUsuario", valor.ClaveUsuario);
                            _comando.Parameters["@ClaveUsuario"].Direction = ParameterDirection.Input;
                            // No Direction is set for @Contrasena, but parameters added with
                            // AddWithValue default to Input, so it binds the same way as
                            // @ClaveUsuario; the value goes out exactly as held in the model.
                            _comando.Parameters.AddWithValue("@Contrasena", valor.Contrasena);

                            _comando.ExecuteNonQuery();
                            // Commit is reached only when ExecuteNonQuery returns without
                            // throwing.
                            _transaccion.Commit();
                        }

                        catch (DataException dataex)
                        {
                            // Only DataException reaches this block, where it is logged, rolled
                            // back and rethrown; other exception types leave through the using
                            // block, which disposes the uncommitted transaction.
                            Console.WriteLine("GuardarUsuario => DatabaseBinaryWriter err: {0}", dataex.ToString());
                            _transaccion.Rollback();
                            throw dataex;
                        }
                    } //Transaction
                } // try
                catch (DataException exDat)
                {
                    throw exDat;
                }
                finally
                {
                    _conexion.Close();
                }//try catch finally
            } //MySqlConnection
        }//ActualizarContrasena


        /// <summary>
        /// Guardar el usuario
        /// </summary>
        /// <param name="valor">El modelo de datos del usuario</param>
        public void Guardar(UsuarioInfo valor)
        {
            using (MySqlConnection _conexion = new MySqlConnection())
            {
                try
                {
                    _conexion.ConnectionString = Settings.Default.CadenaConexion;
                    _conexion.Open();

                    using (MySqlTransaction _transaccion = _conexion.BeginTransaction()) //definimos la transaccion
                    {
                        try
                        {
                            MySqlCommand _comando = new MySqlCommand();
                            _comando.Connection = _conexion;
                            _comando.Transaction = _transaccion; //asiganmos la transaccion
                            // This method sends the same parameter set whatever the stored
                            // procedure then does with an existing or new ClaveUsuario.
                            _comando.CommandText = "stp_Usuarios_Guardar"; //sp
                            _comando.CommandType = CommandType.StoredProcedure;
                            _comando.Parameters.AddWithValue("@ClaveUsuario", valor.ClaveUsuario);
                            _comando.Parameters["@ClaveUsuario"].Direction = ParameterDirection.Input;
                            _comando.Parameters.AddWithValue("@Nombre", valor.Nombre);
                            _comando.Parameters["@Nombre"].Direction = ParameterDirection.Input;
                            _comando.Parameters.AddWithValue("@Contrasena", valor.Contrasena);
                            _comando.Parameters["@Contrasena"].Direction = ParameterDirection.Input;
                            _comando.Parameters.AddWithValue("@NombreGrupo", valor.NombreGrupo);
                            _comando.Parameters["@NombreGrupo"].Direction = ParameterDirection.Input;
                            _comando.Parameters.AddWithValue("@Estado", valor.Estado);
                            _comando.Parameters["@Estado"].Direction = ParameterDirection.Input;
                            // NombreUsuarioCreo is sent under the name @NombreUsuario, so the
                            // model and procedure names differ here; ClaveEmpleado and
                            // NombreEmpleado follow as plain inputs.
                            _comando.Parameters.AddWithValue("@NombreUsuario", valor.NombreUsuarioCreo);
                            _comando.Parameters["@NombreUsuario"].Direction = ParameterDirection.Input;
                            _comando.Parameters.AddWithValue("@ClaveEmpleado", valor.ClaveEmpleado);
                            _comando.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;
                            _comando.Parameters.AddWithValue("@NombreEmpleado", valor.NombreEmpleado);
                            _comando.Parameters["@NombreEmpleado"].Direction = ParameterDirection.Input;

                            _comando.ExecuteNonQuery();
                            _transaccion.Commit();
                        }

                        catch (DataException dataex)
                        {
                            Console.WriteLine("GuardarUsuario => DatabaseBinaryWriter err: {0}", dataex.ToString());
                            // Rollback runs before the rethrow so nothing from the failed
                            // procedure call is committed through this transaction.
                            _transaccion.Rollback();
                            throw dataex;
                        }
                    } //Transaction
                } // try
                catch (DataException exDat)
                {
                    throw exDat;
                }
                finally
                {
                    // Close runs whether the save succeeded or not, and valor is left undisposed
                    // for the caller.
                    _conexion.Close();
                }//try catch finally
            } //MySqlConnection
        }//Guardar


        /// <summary>
        /// Cargar la colección de usuarios
        /// </summary>
        /// <param name="valor">El modelo de datos del usuario</param>
        public List<UsuarioInfo> Cargar(UsuarioInfo valor)
        {
            // The list starts empty, so no matching rows gives an empty list, never null.
            List<UsuarioInfo> _lista = new List<UsuarioInfo>();
            using (MySqlConnection _conexion = new MySqlConnection())
            {
                try
                {
                    _conexion.ConnectionString = Settings.Default.CadenaConexion;
                    _conexion.Open();

                    MySqlCommand _comando = new MySqlCommand();
                    _comando.Connection = _conexion;
                    _comando.CommandText = "stp_Usuarios_Cargar"; //sp
                    _comando.CommandType = CommandType.StoredProcedure;
                    _comando.Parameters.Clear();
                    _comando.Parameters.AddWithValue("@ClaveUsuario", valor.ClaveUsuario);
                    _comando.Parameters["@ClaveUsuario"].Direction = ParameterDirection.Input;
                    _comando.Parameters.AddWithValue("@Nombre", valor.Nombre);
                    _comando.Parameters["@Nombre"].Direction = ParameterDirection.Input;
                    _comando.Parameters.AddWithValue("@Estado", valor.Estado);
                    _comando.Parameters["@Estado"].Direction = ParameterDirection.Input;
                    _comando.Parameters.AddWithValue("@NombreGrupo", valor.NombreGrupo);
                    _comando.Parameters["@NombreGrupo"].Direction = ParameterDirection.Input;
                    // PorFechaCreado and ConsultaNormal are passed along unchanged as inputs; how
                    // they and the other filters narrow the result is up to the stored procedure.
                    _comando.Parameters.AddWithValue("@PorFechaCreado", valor.PorFechaCreado);
                    _comando.Parameters["@PorFechaCreado"].Direction = ParameterDirection.Input;
                    // The argument's FechaCreacion and FechaActualizacion carry the range bounds
                    // as @FechaInicio and @FechaFin.
                    _comando.Parameters.AddWithValue("@FechaInicio", valor.FechaCreacion);
                    _comando.Parameters["@FechaInicio"].Direction = ParameterDirection.Input;
                    _comando.Parameters.AddWithValue("@FechaFin", valor.FechaActualizacion);
                    _comando.Parameters["@FechaFin"].Direction = ParameterDirection.Input;
                    // NombreUsuarioCreo is sent as @NombreUsuario, the same name Guardar uses for
                    // it.
                    _comando.Parameters.AddWithValue("@NombreUsuario", valor.NombreUsuarioCreo);
                    _comando.Parameters["@NombreUsuario"].Direction = ParameterDirection.Input;
                    _comando.Parameters.AddWithValue("@ConsultaNormal", valor.ConsultaNormal);
                    _comando.Parameters["@ConsultaNormal"].Direction = ParameterDirection.Input;

                    // CloseConnection ties the connection to the reader; the finally block closes
                    // the connection as well once reading ends.
                    MySqlDataReader _dataReader = _comando.ExecuteReader(CommandBehavior.CloseConnection);
                    while (_dataReader.Read())
                    {
                        UsuarioInfo registro = new UsuarioInfo();
                        // ClaveUsuario, ClaveGrupo and ClaveEmpleado all go through
                        // Convert.ToInt16, which throws OverflowException for values outside
                        // -32768 to 32767.
                        registro.ClaveUsuario = Convert.ToInt16(_dataReader["ClaveUsuario"]);
                        registro.Nombre = Convert.ToString(_dataReader["Nombre"]);
                        // The Contrasena column is copied into every returned record along with
                        // the other text fields.
                        registro.Contrasena = Convert.ToString(_dataReader["Contrasena"]);
                        registro.NombreGrupo = Convert.ToString(_dataReader["NombreGrupo"]);
                        registro.Estado = Convert.ToString(_dataReader["Estado"]);
                        registro.NombreUsuarioCreo = Convert.ToString(_dataReader["NombreUsuarioCreo"]);
                        registro.NombreUsuarioActualizo = Convert.ToString(_dataReader["NombreUsuarioActualizo"]);
                        // Both date columns use direct casts, so each must come back as a
                        // DateTime; a DBNull value throws InvalidCastException.
                        registro.FechaCreacion = (DateTime)_dataReader["FechaCreacion"];
                        registro.FechaActualizacion = (DateTime)_dataReader["FechaActualizacion"];
                        registro.ClaveGrupo = Convert.ToInt16(_dataReader["ClaveGrupo"]);
                        registro.ClaveEmpleado = Convert.ToInt16(_dataReader["ClaveEmpleado"]);
                        registro.NombreEmpleado = Convert.ToString(_dataReader["NombreEmpleado"]);
                        _lista.Add(registro);
                        registro.Dispose();
                    }
                    // The list is fixed as the return value before the finally block closes the
                    // connection.
                    return _lista;
                } //try
                catch (MySqlException exMySql)
                {
                    // Only MySqlException is logged before rethrowing; conversion and cast errors
                    // from the row mapping reach the caller without a console line.
                    Console.WriteLine("CargarUsuario => DatabaseBinaryWriter err: {0}", exMySql.ToString());
                    throw exMySql;
                }
                finally
                {
                    _conexion.Close();
                }//trycatchfinally
            }//MySqlConnection
        }//Cargar


        /// <summary>
        /// Cargar el usuario para ver si tiene acceso al reloj checador
        /// </summary>
        /// <param name="valor">El modelo de datos del usuario</param>
        public List<UsuarioInfo> CargarReloj(UsuarioInfo valor)
        {
            List<UsuarioInfo> _lista = new List<UsuarioInfo>();
            using (MySqlConnection _conexion = new MySqlConnection())
            {
                try
                {
                    _conexion.ConnectionString = Settings.Default.CadenaConexion;
                    _conexion.Open();

                    MySqlCommand _comando = new MySqlCommand();
                    _comando.Connection = _conexion;
                    _comando.CommandText = "stp_Usuarios_Cargar_Reloj"; //sp
                    _comando.CommandType = CommandType.StoredProcedure;
                    // The event type is carried in the argument's ClaveUsuario property and sent
                    // as @TipoEvento, so callers must put that value there instead of a user key.
                    _comando.Parameters.AddWithValue("@TipoEvento", valor.ClaveUsuario);
                    _comando.Parameters["@TipoEvento"].Direction = ParameterDirection.Input;

                    MySqlDataReader _dataReader = _comando.ExecuteReader(CommandBehavior.CloseConnection);
                    while (_dataReader.Read())
                    {
                        UsuarioInfo registro = new UsuarioInfo();
                        // Only Nombre is read from each row; every other property keeps the value
                        // a new UsuarioInfo starts with.
                        registro.Nombre = Convert.ToString(_dataReader["Nombre"]);
                        _lista.Add(registro);
                        registro.Dispose();
                    }
                    // No rows gives an empty list, and the connection is closed in the finally
                    // block after the list is returned.
                    return _lista;
                } //try
                catch (MySqlException exMySql)
                {
                    // Only MySqlException is logged here; it uses the same CargarUsuario prefix as
                    // Cargar.
                    Console.WriteLine("CargarUsuario => DatabaseBinaryWriter err: {0}", exMySql.ToString());
                    throw exMySql;
                }
                finally
                {
                    _conexion.Close();
                }//trycatchfinally
            }//MySqlConnection
        }//CargarReloj

        /// <summary>
        /// Borrar el usuario
        /// </summary>
        /// <param name="valor">El modelo de datos del usuario</param>
        public void Borrar(UsuarioInfo valor)
        {
            using (MySqlConnection _conexion = new MySqlConnection())
            {
                try
                {
                    _conexion.ConnectionString = Settings.Default.CadenaConexion;
                    _conexion.Open();

                    using (MySqlTransaction _transaccion = _conexion.BeginTransaction())
                    {
                        try
                        {
                            MySqlCommand _comando = new MySqlCommand();
                            _comando.Connection = _conexion;
                            _comando.Transaction = _transaccion;
                            _comando.CommandText = "stp_Usuarios_Borrar"; //sp
                            _comando.CommandType = CommandType.StoredProcedure;
                            // The delete is keyed by ClaveUsuario alone; no other property of
                            // valor is sent.
                            _comando.Parameters.AddWithValue("@ClaveUsuario", valor.ClaveUsuario);
                            _comando.Parameters["@ClaveUsuario"].Direction = ParameterDirection.Input;

                            _comando.ExecuteNonQuery();
                            _transaccion.Commit();
                        }

                        catch (DataException dataex)
                        {
                            // A DataException is logged, rolled back and rethrown, so the caller
                            // still sees the failure.
                            Console.WriteLine("BorrarUsuario => DatabaseBinaryWriter err: {0}", dataex.ToString());
                            _transaccion.Rollback();
                            throw dataex;
                        }
                    } //Transaction
                } // try
                catch (DataException exDat)
                {
                    throw exDat;
                }
                finally
                {
                    _conexion.Close();
                }//try catch finally
            } //MySqlConnection
        }//End Borrrar
        #endregion


        /// <summary>
        /// Nothing to release: the class keeps no fields and every method disposes its own
        /// connection through its using block.
        /// </summary>
        public void Dispose()
        {
        }
    }//UsuarioDatos
}//PribeZa
