/*
 * Saves, lists and deletes bonus definitions through stored procedures, one connection per call,
 * using the connection string from Settings.Default.CadenaConexion. Guardar and Borrar each run
 * their procedure inside a transaction that is committed only after the command runs. Cargar reads
 * rows into BonificacionesInfo objects and turns the numeric type into a label. Every method
 * disposes the BonificacionesInfo it receives, on success or failure.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data;
using System.Collections.Generic;
using PribeZa.Properties;

namespace PribeZa
{
    public class BonificacionesDatos : IDisposable
    {
        public BonificacionesDatos() { }

        /// <summary>
        /// Sends the key, name and type from valor to stp_Bonificaciones_Guardar inside one
        /// transaction.
        /// </summary>
        public void Guardar(BonificacionesInfo valor)
        {
            using (MySqlConnection conexion = new MySqlConnection())
            {
                try
                {
                    conexion.ConnectionString = Settings.Default.CadenaConexion;
                    conexion.Open();
                    // The transaction is started on the already-open connection, and the command
                    // must be tied to it through cmd.Transaction so that it runs inside it.
                    MySqlTransaction tran = conexion.BeginTransaction();

                    using (tran)
                    {
                        try
                        {
                            MySqlCommand cmd = new MySqlCommand();
                            cmd.Connection = conexion;
                            cmd.Transaction = tran;
                            cmd.CommandText = "stp_Bonificaciones_Guardar";
                            cmd.CommandType = CommandType.StoredProcedure;

                            cmd.Parameters.AddWithValue("@ClaveBonificacion", valor.ClaveBonificacion);
                            cmd.Parameters["@ClaveBonificacion"].Direction = ParameterDirection.Input;

                            cmd.Parameters.AddWithValue("@Nombre", valor.Nombre);
                            cmd.Parameters["@Nombre"].Direction = ParameterDirection.Input;

                            cmd.Parameters.AddWithValue("@Tipo", valor.Tipo);
                            cmd.Parameters["@Tipo"].Direction = ParameterDirection.Input;

                            cmd.ExecuteNonQuery();
                            // Commit comes only after ExecuteNonQuery returns; if the command
                            // throws, this line is skipped.
                            tran.Commit();
                        }
                        catch (DataException DtEx)
                        {
                            Console.WriteLine("GuardarBonificacion => DatabaseBinaryWriter err: {0}", DtEx.ToString());
                            // For a DataException, the error is logged and the transaction rolled
                            // back before the exception goes back to the caller.
                            tran.Rollback();
                            throw DtEx;
                        }
                    }
                }
                catch (DataException DtEx) { throw DtEx; }
                finally
                {
                    // Closes the connection and disposes valor whether the save succeeded or not.
                    conexion.Close();
                    conexion.Dispose();
                    valor.Dispose();
                }
            }
        }

        /// <summary>
        /// Calls stp_Bonificaciones_Cargar with the key, name, type and ConsultaNormal values from
        /// valor and returns one BonificacionesInfo per row, or an empty list if there are no rows.
        /// </summary>
        public List<BonificacionesInfo> Cargar(BonificacionesInfo valor)
        {
            List<BonificacionesInfo> Data = new List<BonificacionesInfo>();
            using (MySqlConnection conexion = new MySqlConnection())
            {
                try
                {
                    // Index 0 is "Llegar Temprano" and index 1 is "Asistencia"; indexes 2 to 6 map
                    // to empty labels.
                    string[] TipoBonif = { "Llegar Temprano", "Asistencia", "", "", "", "", "" };

                    conexion.ConnectionString = Settings.Default.CadenaConexion;
                    conexion.Open();

                    MySqlCommand cmd = new MySqlCommand();
                    cmd.Connection = conexion;
                    cmd.CommandText = "stp_Bonificaciones_Cargar";
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@ClaveBonificacion", valor.ClaveBonificacion);
                    cmd.Parameters["@ClaveBonificacion"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@Nombre", valor.Nombre);
                    cmd.Parameters["@Nombre"].Direction = ParameterDirection.Input;

                    cmd.Parameters.AddWithValue("@Tipo", valor.Tipo);
                    cmd.Parameters["@Tipo"].Direction = ParameterDirection.Input;

                    // ConsultaNormal is passed only to the procedure and is not used anywhere else
                    // in this method.
                    cmd.Parameters.AddWithValue("@ConsultaNormal", valor.ConsultaNormal);
                    cmd.Parameters["@ConsultaNormal"].Direction = ParameterDirection.Input;

                    MySqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    BonificacionesInfo row;
                    while (dr.Read())
                    {
                        row = new BonificacionesInfo();

                        row.ClaveBonificacion = int.Parse(dr["ClaveBonificacion"].ToString());
                        row.Nombre = Convert.ToString(dr["Nombre"]);
                        row.Tipo = Convert.ToInt16(dr["Tipo"]);
                        // Tipo is used as an index into TipoBonif: 1 gives "Asistencia", 4 gives
                        // an empty string, and a negative value or one above 6 throws
                        // IndexOutOfRangeException.
                        row.TipoBonificacion = TipoBonif[row.Tipo];

                        Data.Add(row);
                    }
                    return Data;
                }
                catch (MySqlException mSQLEx)
                {
                    Console.WriteLine("CargarBonificacion => DatabaseBinaryWriter err: {0}", mSQLEx.ToString());
                    throw mSQLEx;
                }
                finally
                {
                    conexion.Close();
                    conexion.Dispose();
                    // Disposes the caller's valor even when the read succeeds.
                    valor.Dispose();
                }
            }
        }

        /// <summary>
        /// Deletes one bonus by sending only valor.ClaveBonificacion to stp_Bonificaciones_Borrar,
        /// in a transaction like the one in Guardar.
        /// </summary>
        public void Borrar(BonificacionesInfo valor)
        {
            using (MySqlConnection conexion = new MySqlConnection())
            {
                try
                {
                    conexion.ConnectionString = Settings.Default.CadenaConexion;
                    conexion.Open();
                    MySqlTransaction tran = conexion.BeginTransaction();

                    using (tran)
                    {
                        try
                        {
                            MySqlCommand cmd = new MySqlCommand();
                            cmd.Connection = conexion;
                            cmd.Transaction = tran;
                            cmd.CommandText = "stp_Bonificaciones_Borrar";
                            cmd.CommandType = CommandType.StoredProcedure;

                            cmd.Parameters.AddWithValue("@ClaveBonificacion", valor.ClaveBonificacion);
                            cmd.Parameters["@ClaveBonificacion"].Direction = ParameterDirection.Input;

                            cmd.ExecuteNonQuery();
                            // The delete is committed only once ExecuteNonQuery has returned
                            // without an exception.
                            tran.Commit();
                        }
                        catch (DataException DtEx)
                        {
                            Console.WriteLine("BorrarBonificacion => DatabaseBinaryWriter err: {0}", DtEx.ToString());
                            tran.Rollback();
                            throw DtEx;
                        }
                    }
                }
                catch (DataException DtEx) { throw DtEx; }
                finally
                {
                    conexion.Close();
                    conexion.Dispose();
                    valor.Dispose();
                }
            }
        }

        /// <summary>
        /// Holds no resources; it only tells the garbage collector not to run a finalizer for this
        /// object.
        /// </summary>
        public void Dispose()
        { GC.SuppressFinalize(this); }
    }
}
