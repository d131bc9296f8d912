//Sistema        : ALTALIA
//Fuente         : DeduccionDatos.cs
//Descripcion    : Clase para interacturas directamente con la informacion de la tabla [Deducciones]

using System;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Data;
using PribeZa.Properties;

namespace PribeZa
{
    /// <summary>
    /// Reads, saves and deletes deduction records through MySQL stored procedures. Each method
    /// opens its own connection from the CadenaConexion setting and closes it in a finally block,
    /// so no connection is shared between calls or kept by the instance. Guardar and Borrar run
    /// their procedure inside a transaction that commits only after ExecuteNonQuery returns. Cargar
    /// runs without a transaction and maps every returned row to a new DeduccionInfo. The instance
    /// holds no fields, and its Dispose has nothing to release.
    /// </summary>
    public class DeduccionDatos : IDisposable
    {
        #region Constructores

        public DeduccionDatos() { }

        #endregion

        #region Métodos

        /// <summary>
        /// Sends only ClaveDeduccion, ClaveInterna and Concepto to stp_Deducciones_Guardar; Tipo
        /// and Diferente on the same object are not sent. The outer finally disposes valor, so the
        /// caller must not reuse the object after the call, whether it succeeds or throws.
        /// </summary>
        public void Guardar(DeduccionInfo valor)
        {
            MySqlConnection conexion = new MySqlConnection();

            try
            {
                conexion.ConnectionString = Settings.Default.CadenaConexion;
                conexion.Open();

                MySqlTransaction tx = conexion.BeginTransaction();

                try
                {
                    MySqlCommand comando = new MySqlCommand();
                    comando.Connection = conexion;
                    comando.Transaction = tx;
                    comando.CommandText = "stp_Deducciones_Guardar";
                    comando.CommandType = CommandType.StoredProcedure;

                    comando.Parameters.AddWithValue("@ClaveDeduccion", valor.ClaveDeduccion);
                    comando.Parameters["@ClaveDeduccion"].Direction = ParameterDirection.Input;
                    comando.Parameters.AddWithValue("@ClaveInterna", valor.ClaveInterna);
                    comando.Parameters["@ClaveInterna"].Direction = ParameterDirection.Input;
                    comando.Parameters.AddWithValue("@Concepto", valor.Concepto);
                    comando.Parameters["@Concepto"].Direction = ParameterDirection.Input;

                    // Commit is reached only after the procedure returns without throwing, so a
                    // failing call leaves nothing committed by this method.
                    comando.ExecuteNonQuery();
                    tx.Commit();

                }
                catch (DataException ex)
                {
                    // The rollback below runs only for exceptions of type DataException, after the
                    // error text is written to the console; the exception is then rethrown to the
                    // caller.
                    Console.WriteLine("GuardarDeduccion => DatabaseBinaryWriter err: {0}", ex.ToString());
                    tx.Rollback();
                    throw ex;
                }
                finally
                {
                    // Runs on both the commit and the error path, so the transaction object is
                    // released either way.
                    tx.Dispose();
                }
            }

            catch (DataException ex)
            {
                throw ex;
            }
            finally
            {
                // Runs after a normal finish or an exception, releasing the connection opened at
                // the start of the method.
                conexion.Close();
                conexion.Dispose();
                valor.Dispose();
            }
        }

        /// <summary>
        /// Returns one new DeduccionInfo per row of stp_Deducciones_Cargar, or an empty list (never
        /// null) when there are no rows. Unlike Guardar and Borrar, this method does not dispose
        /// valor.
        /// </summary>
        public List<DeduccionInfo> Cargar(DeduccionInfo valor)
        {

            List<DeduccionInfo> lista = new List<DeduccionInfo>();
            MySqlConnection conexion = new MySqlConnection();

            try
            {
                conexion.ConnectionString = Settings.Default.CadenaConexion;
                conexion.Open();

                MySqlCommand comando = new MySqlCommand();
                comando.Connection = conexion;
                comando.CommandText = "stp_Deducciones_Cargar";
                comando.CommandType = System.Data.CommandType.StoredProcedure;

                comando.Parameters.AddWithValue("@ClaveDeduccion", valor.ClaveDeduccion);
                comando.Parameters["@ClaveDeduccion"].Direction = ParameterDirection.Input;
                comando.Parameters.AddWithValue("@Tipo", valor.Tipo);
                comando.Parameters["@Tipo"].Direction = ParameterDirection.Input;
                comando.Parameters.AddWithValue("@ClaveInterna", valor.ClaveInterna);
                comando.Parameters["@ClaveInterna"].Direction = ParameterDirection.Input;
                comando.Parameters.AddWithValue("@Diferente", valor.Diferente);
                comando.Parameters["@Diferente"].Direction = ParameterDirection.Input;

                // CloseConnection ties the connection to the reader, but the finally block closes
                // the connection in any case, even when reading stops on an exception.
                MySqlDataReader resultado = comando.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

                while (resultado.Read())
                {
                    DeduccionInfo info = new DeduccionInfo();

                    // ClaveDeduccion and Tipo are narrowed to Int16, so a stored value outside
                    // -32768 to 32767 makes Convert.ToInt16 throw OverflowException. That is not a
                    // MySqlException, so it passes up without the console message.
                    info.ClaveDeduccion = Convert.ToInt16(resultado["ClaveDeduccion"]);
                    info.ClaveInterna = Convert.ToString(resultado["ClaveInterna"]);
                    info.Tipo = Convert.ToInt16(resultado["Tipo"]);
                    info.TipoActual = Convert.ToString(resultado["TipoActual"]);
                    info.Concepto = Convert.ToString(resultado["Concepto"]);

                    lista.Add(info);
                }

                return lista;
            }

            catch (MySqlException ex)
            {
                Console.WriteLine("CargarDeduccion => DatabaseBinaryWriter err: {0}", ex.ToString());
                throw ex;
            }
            finally
            {
                conexion.Close();
                conexion.Dispose();
            }
        }

        /// <summary>
        /// Deletes by ClaveDeduccion alone; the other fields of valor are ignored, and unlike
        /// Guardar, valor is not disposed here.
        /// </summary>
        public void Borrar(DeduccionInfo valor)
        {
            MySqlConnection conexion = new MySqlConnection();

            try
            {
                conexion.ConnectionString = Settings.Default.CadenaConexion;
                conexion.Open();

                MySqlTransaction tx = conexion.BeginTransaction();

                try
                {
                    MySqlCommand comando = new MySqlCommand();
                    comando.Connection = conexion;
                    comando.Transaction = tx;
                    comando.CommandText = "stp_Deducciones_Borrar";
                    comando.CommandType = CommandType.StoredProcedure;

                    comando.Parameters.AddWithValue("@ClaveDeduccion", valor.ClaveDeduccion);
                    comando.Parameters["@ClaveDeduccion"].Direction = ParameterDirection.Input;

                    comando.ExecuteNonQuery();
                    tx.Commit();
                }
                catch (DataException ex)
                {
                    Console.WriteLine("BorrarDeduccion => DatabaseBinaryWriter err: {0}", ex.ToString());
                    tx.Rollback();
                    throw ex;
                }
                finally
                {
                    tx.Dispose();
                }
            }

            catch (DataException ex)
            {
                throw ex;
            }
            finally
            {
                conexion.Close();
                conexion.Dispose();
            }
        }
        #endregion

        #region Miembros de IDisposable

        /// <summary>
        /// Empty because the class keeps no connection or other resource between calls.
        /// </summary>
        public void Dispose()
        {

        }

        #endregion
    }
}
