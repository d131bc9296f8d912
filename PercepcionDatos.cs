/*
 * Provides MySQL data access for percepcion records through three stored procedures: one saves a
 * record, one queries a filtered list, and one deletes by key. Each public method opens its own
 * connection from the configured connection string and closes and disposes it in a finally block,
 * so calls can be made in any order and no state is shared between them. The save and delete paths
 * wrap their single command in a transaction. The query path has no transaction and maps each
 * result row into a fresh PercepcionInfo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using PribeZa;
using PribeZa.Properties;
namespace PribeZa
{
    /// <summary>
    /// Holds no fields; every method builds its connection, command and transaction locally, so an
    /// instance can be reused for any number of calls.
    /// </summary>
    public class PercepcionDatos : IDisposable
    {
        public PercepcionDatos()
        {

        }

        /// <summary>
        /// Sends ClavePercepcion, ClaveInterna and Concepto to stp_Percepciones_Guardar inside a
        /// transaction that is committed only after the procedure runs.
        /// </summary>
        public void Guardar(PercepcionInfo valor)
        {
            MySqlConnection conexion = new MySqlConnection();
            try
            {
                // The connection string is read from application settings on every call, so a
                // changed setting applies to the next operation without recreating this object.
                conexion.ConnectionString = Settings.Default.CadenaConexion;
                conexion.Open();
                // The transaction must be attached to the command before it executes; MySQL
                // commands on a connection with an open transaction need that link.
                MySqlTransaction MyTransaction = conexion.BeginTransaction();
                try
                {
                    MySqlCommand Comando = new MySqlCommand();
                    Comando.Connection = conexion;
                    Comando.Transaction = MyTransaction;
                    Comando.CommandText = "stp_Percepciones_Guardar";
                    Comando.CommandType = CommandType.StoredProcedure;

                    // Parameter names must match the stored procedure's parameter names, because
                    // the procedure is called by name with CommandType.StoredProcedure.
                    Comando.Parameters.AddWithValue("@ClavePercepcion", valor.ClavePercepcion);
                    Comando.Parameters["@ClavePercepcion"].Direction = ParameterDirection.Input;

                    Comando.Parameters.AddWithValue("@ClaveInterna", valor.ClaveInterna);
                    Comando.Parameters["@ClaveInterna"].Direction = ParameterDirection.Input;

                    Comando.Parameters.AddWithValue("@Concepto", valor.Concepto);
                    Comando.Parameters["@Concepto"].Direction = ParameterDirection.Input;

                    Comando.ExecuteNonQuery();
                    MyTransaction.Commit();
                }
                catch (System.Data.DataException e)
                {
                    // Only System.Data.DataException is caught here; other exception types skip
                    // this block and go straight to the finally that disposes the transaction.
                    Console.WriteLine("GuardarPercepcion => DatabaseBinaryWriter err: {0}", e.ToString());
                    MyTransaction.Rollback();
                    throw e;
                }
                finally
                {
                    // Runs on success and failure alike, after the commit or rollback.
                    MyTransaction.Dispose();
                }
            }
            catch (System.Data.DataException e)
            {
                // Rethrows to the caller after the inner handler has already rolled back and
                // logged.
                throw e;
            }
            finally
            {
                conexion.Close();
                conexion.Dispose();
                // The caller's PercepcionInfo is disposed whether the save succeeds or throws, so
                // the caller must not use that object after passing it in.
                valor.Dispose();
            }
        }

        /// <summary>
        /// Calls stp_Percepciones_Cargar with four filter values and returns one PercepcionInfo per
        /// row; the filtering rules live in the procedure.
        /// </summary>
        public List<PercepcionInfo> Cargar(PercepcionInfo valor)
        {
            List<PercepcionInfo> lista = new List<PercepcionInfo>();
            MySqlConnection conexion = new MySqlConnection();
            try
            {
                conexion.ConnectionString = Settings.Default.CadenaConexion;
                conexion.Open();
                MySqlCommand Comando = new MySqlCommand();
                Comando.Connection = conexion;
                Comando.CommandText = "stp_Percepciones_Cargar";
                Comando.CommandType = CommandType.StoredProcedure;

                Comando.Parameters.AddWithValue("@ClavePercepcion", valor.ClavePercepcion);
                Comando.Parameters["@ClavePercepcion"].Direction = ParameterDirection.Input;

                // Tipo and Diferente are passed through unchanged; how the procedure interprets
                // them is not decided here.
                Comando.Parameters.AddWithValue("@Tipo", valor.Tipo);
                Comando.Parameters["@Tipo"].Direction = ParameterDirection.Input;

                Comando.Parameters.AddWithValue("@ClaveInterna", valor.ClaveInterna);
                Comando.Parameters["@ClaveInterna"].Direction = ParameterDirection.Input;

                Comando.Parameters.AddWithValue("@Diferente", valor.Diferente);
                Comando.Parameters["@Diferente"].Direction = ParameterDirection.Input;

                // CloseConnection makes the reader close the connection when it is closed; the
                // finally block also closes the connection, which ends the reader.
                MySqlDataReader Leer = Comando.ExecuteReader(CommandBehavior.CloseConnection);
                while (Leer.Read())
                {
                    PercepcionInfo info = new PercepcionInfo();
                    // Convert.ToInt16 throws OverflowException for values outside -32768..32767
                    // and InvalidCastException for a database NULL.
                    info.ClavePercepcion = Convert.ToInt16(Leer["ClavePercepcion"]);
                    // Convert.ToString turns a database NULL into an empty string instead of
                    // throwing.
                    info.ClaveInterna = Convert.ToString(Leer["ClaveInterna"]);
                    info.Tipo = Convert.ToInt16(Leer["Tipo"]);
                    info.TipoActual = Convert.ToString(Leer["TipoActual"]);
                    info.Concepto = Convert.ToString(Leer["Concepto"]);
                    lista.Add(info);
                }

                // A query with no matching rows returns an empty list, never null.
                return lista;
            }
            catch (MySql.Data.MySqlClient.MySqlException e)
            {
                // MySqlException is logged to the console and rethrown; other exceptions propagate
                // without logging.
                Console.WriteLine("CargarPercepcion => DatabaseBinaryWriter err: {0}", e.ToString());
                throw e;
            }
            finally
            {
                conexion.Close();
                conexion.Dispose();
            }
        }

        /// <summary>
        /// Deletes through stp_Percepciones_Borrar, keyed only by ClavePercepcion, inside a
        /// committed transaction; unlike Guardar, the passed object is not disposed.
        /// </summary>
        public void Borrar(PercepcionInfo valor)
        {
            MySqlConnection conexion = new MySqlConnection();
            try
            {
                conexion.ConnectionString = Settings.Default.CadenaConexion;
                conexion.Open();
                MySqlTransaction MyTransaction = conexion.BeginTransaction();
                try
                {
                    MySqlCommand Comando = new MySqlCommand();
                    Comando.Connection = conexion;
                    Comando.Transaction = MyTransaction;
                    Comando.CommandText = "stp_Percepciones_Borrar";
                    Comando.CommandType = CommandType.StoredProcedure;

                    Comando.Parameters.AddWithValue("@ClavePercepcion", valor.ClavePercepcion);
                    Comando.Parameters["@ClavePercepcion"].Direction = ParameterDirection.Input;

                    Comando.ExecuteNonQuery();
                    MyTransaction.Commit();
                }
                catch (System.Data.DataException e)
                {
                    Console.WriteLine("BorrarPercepcion => DatabaseBinaryWriter err: {0}", e.ToString());
                    MyTransaction.Rollback();
                    throw e;
                }
                finally
                {
                    MyTransaction.Dispose();
                }
            }
            catch (System.Data.DataException e)
            {
                throw e;
            }
            finally
            {
                conexion.Close();
                conexion.Dispose();
            }
        }

        /// <summary>
        /// Does nothing, because each method releases its own connection before returning.
        /// </summary>
        public void Dispose()
        {

        }
    }
}
