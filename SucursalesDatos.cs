/*
 * Stores, deletes and reads branch records through MySQL stored procedures. Each data method
 * builds its own connection from the configured connection string and closes it in a finally
 * block, so no connection or other state is shared between calls. Guardar and Borrar run one
 * non-query command inside a transaction that commits only if the command returns normally. Cargar
 * and Comparar run a reader and map each row into a new SucursalesInfo added to the returned list.
 * Each of the four data methods disposes its SucursalesInfo argument on exit, so callers need a
 * fresh object per call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using PribeZa;
using PribeZa.Properties;

namespace PribeZa
{
    /// <summary>
    /// Data access for branch office records, including the database server, port, user and
    /// password of each branch.
    /// </summary>
    public class SucursalesDatos : IDisposable
    {
        #region Constructor///////////////

        public SucursalesDatos()
        {
        }

        #endregion /////////////////

        #region Metodos

        /// <summary>
        /// Writes one branch through stp_Sucursales_Guardar, passing key, name, server, database,
        /// port, user, password and Operacion as input parameters in a single transaction.
        /// </summary>
        public void Guardar(SucursalesInfo valor)
        {
            // Created before the try so the finally block can close and dispose it even when Open
            // throws.
            var cnn = new MySqlConnection();
            try
            {
                cnn.ConnectionString = Settings.Default.CadenaConexion;
                cnn.Open();
                // Started only after Open succeeds and assigned before the inner try, so the inner
                // finally always has a transaction to dispose.
                var tra = cnn.BeginTransaction();
                try
                {
                    MySqlCommand cmd = new MySqlCommand();
                    cmd.Connection = cnn;
                    cmd.Transaction = tra;
                    cmd.CommandText = "stp_Sucursales_Guardar";
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@ClaveSucursal", valor.Clave);
                    // Input is already the default direction for AddWithValue; setting it keeps
                    // each parameter explicit.
                    cmd.Parameters["@ClaveSucursal"].Direction = ParameterDirection.Input;
                    cmd.Parameters.AddWithValue("@NombreSucursal", valor.NombreSucursal);
                    cmd.Parameters["@NombreSucursal"].Direction = ParameterDirection.Input;
                    cmd.Parameters.AddWithValue("@ServidorBD", valor.NombreServidor);
                    cmd.Parameters["@ServidorBD"].Direction = ParameterDirection.Input;
                    cmd.Parameters.AddWithValue("@BaseDatos", valor.NombreBaseDatos);
                    cmd.Parameters["@BaseDatos"].Direction = ParameterDirection.Input;
                    // Puerto is sent as the property value and read back as a string in Cargar.
                    cmd.Parameters.AddWithValue("@Puerto", valor.Puerto);
                    cmd.Parameters["@Puerto"].Direction = ParameterDirection.Input;
                    cmd.Parameters.AddWithValue("@Usuario", valor.NombreUsuario);
                    cmd.Parameters["@Usuario"].Direction = ParameterDirection.Input;
                    cmd.Parameters.AddWithValue("@Contrasena", valor.Contrasenia);
                    cmd.Parameters["@Contrasena"].Direction = ParameterDirection.Input;
                    cmd.Parameters.AddWithValue("@Operacion", valor.Operacion);
                    cmd.Parameters["@Operacion"].Direction = ParameterDirection.Input;

                    cmd.ExecuteNonQuery();
                    // Reached only when ExecuteNonQuery returns without throwing, so a failed
                    // write is never committed.
                    tra.Commit();
                }
                catch (DataException er)
                {
                    // A MySqlException is not caught here, so it propagates and the transaction is
                    // rolled back only when it is disposed.
                    Console.WriteLine("Guardarsucursales => DatabaseBinaryWriter err: {0}", er.ToString());
                    tra.Rollback();
                    throw er;
                }
                finally
                {
                    // Runs after commit or rollback, releasing the transaction before the
                    // connection is closed below.
                    tra.Dispose();
                }
            }
            catch (DataException er)
            {
                // Rethrown so the outer finally still closes the connection and disposes the
                // argument before the exception leaves the method.
                throw er;
            }
            finally
            {
                // Close is harmless when the connection never opened, so this cleanup also runs
                // when Open failed.
                cnn.Close();
                cnn.Dispose();
                // The argument is disposed even on success; callers must not reuse it.
                valor.Dispose();
            }
        }

        /// <summary>
        /// Loads branches matching the given name; the list is empty when none match.
        /// </summary>
        public List<SucursalesInfo> Cargar(SucursalesInfo valor)
        {
            // Created before the query, so a search with no matching rows returns this list empty
            // rather than null.
            var lista = new List<SucursalesInfo>();
            var cnn = new MySqlConnection();
            try
            {
                cnn.ConnectionString = Settings.Default.CadenaConexion;
                cnn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = cnn;
                cmd.CommandText = "stp_Sucursales_Cargar";
                cmd.CommandType = CommandType.StoredProcedure;
                // Only the name is sent; the other fields of the argument play no part in the
                // search.
                cmd.Parameters.AddWithValue("@NombreSucursal", valor.NombreSucursal);
                cmd.Parameters["@NombreSucursal"].Direction = ParameterDirection.Input;


                // With CloseConnection, closing the reader also closes the connection; the finally
                // block closes it in any case.
                MySqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                while (dr.Read())
                {
                    // A new object per row keeps list entries independent of one another and of
                    // the disposed argument.
                    var Sucursales = new SucursalesInfo();

                    // Convert.ToInt16 throws for keys beyond the Int16 range or DBNull values; the
                    // string columns turn DBNull into an empty string through ToString.
                    Sucursales.Clave = Convert.ToInt16(dr["Clave"]);
                    Sucursales.NombreSucursal = dr["NombreSucursal"].ToString();
                    Sucursales.NombreServidor = dr["ServidorBD"].ToString();
                    Sucursales.NombreBaseDatos = dr["BaseDatos"].ToString();
                    // Port comes back as text, matching the string assigned here.
                    Sucursales.Puerto = dr["Puerto"].ToString();
                    Sucursales.NombreUsuario = dr["Usuario"].ToString();
                    Sucursales.Contrasenia = dr["Contrasena"].ToString();
                    lista.Add(Sucursales);
                }

                // The finally block runs before the caller receives the list; it disposes only the
                // argument, not the returned rows.
                return lista;
            }
            catch (MySqlException er)
            {

                Console.WriteLine("CargarSucursales => DatabaseBinaryWriter err: {0}", er);
                throw er;
            }
            finally
            {
                cnn.Close();
                cnn.Dispose();
                // Disposes the search argument only; the objects in the returned list are separate
                // instances and stay usable.
                valor.Dispose();
            }
        }

        /// <summary>
        /// Deletes the branch identified by Clave inside a transaction.
        /// </summary>
        public void Borrar(SucursalesInfo valor)
        {
            // Same connection and transaction layout as Guardar, with only the key sent to the
            // procedure.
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

                    cmd.CommandText = "stp_Sucursales_Borrar";
                    cmd.CommandType = CommandType.StoredProcedure;

                    // Rows are selected by key alone; name and connection fields on the argument
                    // are ignored.
                    cmd.Parameters.AddWithValue("@ClaveSucursal", valor.Clave);
                    cmd.Parameters["@ClaveSucursal"].Direction = ParameterDirection.Input;

                    cmd.ExecuteNonQuery();
                    // Committed only after the delete command returns normally; a DataException
                    // leads to the rollback below instead.
                    tra.Commit();
                }
                catch (DataException er)
                {
                    Console.WriteLine("BorrarSucursales => DatabaseBinaryWriter err: {0}", er.ToString());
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
                // The argument is disposed whether or not the delete succeeded.
                valor.Dispose();
            }
        }

        /// <summary>
        /// Lists key and name of every branch; the argument sends no parameter and is only disposed
        /// at the end.
        /// </summary>
        public List<SucursalesInfo> Comparar(SucursalesInfo valor)
        {
            // Empty when the procedure returns no rows.
            var lista = new List<SucursalesInfo>();
            var cnn = new MySqlConnection();
            try
            {
                cnn.ConnectionString = Settings.Default.CadenaConexion;
                cnn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = cnn;
                cmd.CommandText = "stp_Sucursales_Comparar";
                cmd.CommandType = CommandType.StoredProcedure;
                // The connection also closes with the reader because of CloseConnection.
                MySqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                while (dr.Read())
                {
                    var Sucursales = new SucursalesInfo();
                    // Only key and name are filled here; server, database, port, user and password
                    // are left unset on these objects.
                    Sucursales.Clave = Convert.ToInt16(dr["Clave"]);
                    Sucursales.NombreSucursal = dr["NombreSucursal"].ToString();
                    lista.Add(Sucursales);
                }

                return lista;
            }
            catch (MySqlException er)
            {
                // Logs and rethrows, so callers receive the MySqlException after the finally block
                // has closed the connection.
                Console.WriteLine("CargarSucursal => DatabaseBinaryWriter err: {0}", er);
                throw er;
            }
            finally
            {
                cnn.Close();
                cnn.Dispose();
                valor.Dispose();
            }
        }

        #endregion

        #region Eliminar Memoria 
        /// <summary>
        /// Holds nothing to release; only suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
