/*
 * Reads and writes rows that each hold lower and upper limits, a fixed amount, a percentage, an
 * income range and a credit amount, using MySQL stored procedures. Each public method stands
 * alone: it opens its own connection from Settings.Default.CadenaConexion, sends the values it
 * needs from the ImpuestosInfo argument as input parameters, runs one procedure, and closes the
 * connection in a finally block. Writes and deletes run inside a transaction, while reads map
 * result rows into new ImpuestosInfo objects. Every method disposes the ImpuestosInfo it was
 * given, so callers must not reuse that object after the call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using PribeZa.Properties;

namespace PribeZa
{
    /// <summary>
    /// Holds no fields and no state between calls, so one instance can serve any number of calls in
    /// any order.
    /// </summary>
    public class ImpuestosDatos : IDisposable
    {
        public ImpuestosDatos()
        {
        }

        /// <summary>
        /// Sends all eight values of valor to stp_Impuestos_Guardar inside one transaction and
        /// returns nothing. Whether the procedure inserts or updates is decided in the database,
        /// not here.
        /// </summary>
        public void Guardar(ImpuestosInfo valor)
        {
            MySqlConnection _MySqlConnection = new MySqlConnection();

            try
            {
                _MySqlConnection.ConnectionString = Settings.Default.CadenaConexion;
                _MySqlConnection.Open();

                MySqlTransaction _MySqlTransaction = _MySqlConnection.BeginTransaction();

                try
                {
                    MySqlCommand _MySqlCommand = new MySqlCommand();
                    _MySqlCommand.Connection = _MySqlConnection;
                    _MySqlCommand.Transaction = _MySqlTransaction;
                    _MySqlCommand.CommandText = "stp_Impuestos_Guardar";
                    _MySqlCommand.CommandType = CommandType.StoredProcedure;

                    _MySqlCommand.Parameters.AddWithValue("@LimiteInferior", valor.LimiteInferior);
                    _MySqlCommand.Parameters["@LimiteInferior"].Direction = ParameterDirection.Input;

                    _MySqlCommand.Parameters.AddWithValue("@LimiteSuperior", valor.LimiteSuperior);
                    _MySqlCommand.Parameters["@LimiteSuperior"].Direction = ParameterDirection.Input;

                    _MySqlCommand.Parameters.AddWithValue("@CuotaFija", valor.CuotaFija);
                    _MySqlCommand.Parameters["@CuotaFija"].Direction = ParameterDirection.Input;

                    _MySqlCommand.Parameters.AddWithValue("@Porcentaje", valor.Porcentaje);
                    _MySqlCommand.Parameters["@Porcentaje"].Direction = ParameterDirection.Input;

                    // The income range and credit go to parameters prefixed Cas, so their names
                    // differ from the properties. Cargar reads them back from the columns Desde,
                    // Hasta and Credito.
                    _MySqlCommand.Parameters.AddWithValue("@CasDesde", valor.IngresoDesde);
                    _MySqlCommand.Parameters["@CasDesde"].Direction = ParameterDirection.Input;

                    _MySqlCommand.Parameters.AddWithValue("@CasHasta", valor.IngresoHasta);
                    _MySqlCommand.Parameters["@CasHasta"].Direction = ParameterDirection.Input;

                    _MySqlCommand.Parameters.AddWithValue("@CasCredito", valor.CreditoSalario);
                    _MySqlCommand.Parameters["@CasCredito"].Direction = ParameterDirection.Input;

                    _MySqlCommand.Parameters.AddWithValue("@Tipo", valor.Tipo);
                    _MySqlCommand.Parameters["@Tipo"].Direction = ParameterDirection.Input;

                    _MySqlCommand.ExecuteNonQuery();
                    // Commit is reached only when ExecuteNonQuery returned without throwing, so
                    // the write becomes permanent only after the procedure completed.
                    _MySqlTransaction.Commit();
                }
                catch (DataException err)
                {
                    Console.WriteLine("GuardarBitacoras => DatabaseBinaryWriter err: {0}", err.ToString());
                    _MySqlTransaction.Rollback();
                    throw err;
                }
                finally
                {
                    _MySqlTransaction.Dispose();
                }
            }
            catch (DataException err)
            {
                throw err;
            }
            finally
            {
                _MySqlConnection.Close();
                _MySqlConnection.Dispose();

                // valor is disposed whether the save succeeded or threw, which ends the caller's
                // use of it.
                valor.Dispose();
            }
        }

        /// <summary>
        /// Filters only by valor.Tipo and returns one new ImpuestosInfo per result row, in the
        /// order the procedure returns them. If no row matches, the list is empty rather than null.
        /// </summary>
        public List<ImpuestosInfo> Cargar(ImpuestosInfo valor)
        {
            List<ImpuestosInfo> lista = new List<ImpuestosInfo>();          
            MySqlConnection _MySqlConnection = new MySqlConnection();

            try
            {
                _MySqlConnection.ConnectionString = Settings.Default.CadenaConexion;
                _MySqlConnection.Open();

                MySqlCommand _MySqlCommand = new MySqlCommand();
                _MySqlCommand.Connection = _MySqlConnection;

                _MySqlCommand.CommandText = "stp_Impuestos_Cargar";
                _MySqlCommand.CommandType = CommandType.StoredProcedure;

                _MySqlCommand.Parameters.AddWithValue("@Tipo", valor.Tipo);
                _MySqlCommand.Parameters["@Tipo"].Direction = ParameterDirection.Input;

                // CloseConnection ties the connection to the reader. The finally block closes the
                // connection anyway, and that is harmless because lista is fully built before the
                // return.
                MySqlDataReader _MySqlDataReader = _MySqlCommand.ExecuteReader(CommandBehavior.CloseConnection);

                while (_MySqlDataReader.Read())
                {
                    ImpuestosInfo _ImpuestosInfo = new ImpuestosInfo();
                    
                    _ImpuestosInfo.LimiteInferior = Convert.ToDouble(_MySqlDataReader["LimiteInferior"]);
                    _ImpuestosInfo.LimiteSuperior = Convert.ToDouble(_MySqlDataReader["LimiteSuperior"]);
                    _ImpuestosInfo.CuotaFija = Convert.ToDouble(_MySqlDataReader["CuotaFija"]);
                    _ImpuestosInfo.Porcentaje = Convert.ToDouble(_MySqlDataReader["Porcentaje"]);
                    _ImpuestosInfo.IngresoDesde = Convert.ToDouble(_MySqlDataReader["Desde"]);
                    _ImpuestosInfo.IngresoHasta = Convert.ToDouble(_MySqlDataReader["Hasta"]);
                    _ImpuestosInfo.CreditoSalario = Convert.ToDouble(_MySqlDataReader["Credito"]);
                    
                    lista.Add(_ImpuestosInfo);
                }

                return lista;
            }
            catch (MySqlException err)
            {
                Console.WriteLine("CargarBitacora => DatabaseBinaryWriter err: {0}", err.ToString());
                throw err;
            }
            finally
            {
                _MySqlConnection.Close();
                _MySqlConnection.Dispose();

                valor.Dispose();
            }
        }

        /// <summary>
        /// Sends only valor.Tipo to stp_Impuestos_Borrar. The limits, amounts and ranges in valor
        /// play no part in which rows the procedure removes.
        /// </summary>
        public void Borrar(ImpuestosInfo valor)
        {
            MySqlConnection _MySqlConnection = new MySqlConnection();

            try
            {
                _MySqlConnection.ConnectionString = Settings.Default.CadenaConexion;
                _MySqlConnection.Open();

                // Uses the same open, begin, execute, commit and dispose sequence as Guardar, so a
                // delete takes effect only once Commit runs.
                MySqlTransaction _MySqlTransaction = _MySqlConnection.BeginTransaction();

                try
                {
                    MySqlCommand _MySqlCommand = new MySqlCommand();
                    _MySqlCommand.Connection = _MySqlConnection;
                    _MySqlCommand.Transaction = _MySqlTransaction;
                    _MySqlCommand.CommandText = "stp_Impuestos_Borrar";
                    _MySqlCommand.CommandType = CommandType.StoredProcedure;

                    _MySqlCommand.Parameters.AddWithValue("@Tipo", valor.Tipo);
                    _MySqlCommand.Parameters["@Tipo"].Direction = ParameterDirection.Input;

                    _MySqlCommand.ExecuteNonQuery();
                    _MySqlTransaction.Commit();
                }
                catch (DataException err)
                {
                    Console.WriteLine("BorrarBitacora => DatabaseBinaryWriter err: {0}", err.ToString());
                    _MySqlTransaction.Rollback();
                    throw err;
                }
                finally
                {
                    _MySqlTransaction.Dispose();
                }
            }
            catch (DataException err)
            {
                throw err;
            }
            finally
            {
                _MySqlConnection.Close();
                _MySqlConnection.Dispose();

                // As in the other methods, the argument is disposed even when the delete throws.
                valor.Dispose();
            }
        }

        public List<ImpuestosInfo> Comparar(ImpuestosInfo valor)
        {
            List<ImpuestosInfo> lista = new List<ImpuestosInfo>();          
            MySqlConnection _MySqlConnection = new MySqlConnection();

            try
            {
                _MySqlConnection.ConnectionString = Settings.Default.CadenaConexion;
                _MySqlConnection.Open();

                MySqlCommand _MySqlCommand = new MySqlCommand();
                _MySqlCommand.Connection = _MySqlConnection;

                _MySqlCommand.CommandText = "stp_Impuestos_Comparar";
                _MySqlCommand.CommandType = CommandType.StoredProcedure;

                // Only IngresoDesde is passed as the amount. IngresoHasta and the limits in valor
                // are not sent, so setting them has no effect on the result.
                _MySqlCommand.Parameters.AddWithValue("@Cantidad", valor.IngresoDesde);
                _MySqlCommand.Parameters["@Cantidad"].Direction = ParameterDirection.Input;

                _MySqlCommand.Parameters.AddWithValue("@Tipo", valor.Tipo);
                _MySqlCommand.Parameters["@Tipo"].Direction = ParameterDirection.Input;

                MySqlDataReader _MySqlDataReader = _MySqlCommand.ExecuteReader(CommandBehavior.CloseConnection);

                while (_MySqlDataReader.Read())
                {
                    ImpuestosInfo _ImpuestosInfo = new ImpuestosInfo();
                    
                    // Only four columns are mapped here. The upper limit, income range and Tipo of
                    // each returned object stay at whatever the ImpuestosInfo constructor sets, so
                    // callers of Comparar should not rely on those fields.
                    _ImpuestosInfo.LimiteInferior = Convert.ToDouble(_MySqlDataReader["LimiteInferior"]);
                    _ImpuestosInfo.Porcentaje = Convert.ToDouble(_MySqlDataReader["Porcentaje"]);
                    _ImpuestosInfo.CuotaFija = Convert.ToDouble(_MySqlDataReader["CuotaFija"]);
                    _ImpuestosInfo.CreditoSalario = Convert.ToDouble(_MySqlDataReader["Credito"]);
                    
                    lista.Add(_ImpuestosInfo);
                }

                // As in Cargar, the list may be empty when the procedure returns no row for the
                // amount and Tipo given.
                return lista;
            }
            catch (MySqlException err)
            {
                Console.WriteLine("CargarBitacora => DatabaseBinaryWriter err: {0}", err.ToString());
                throw err;
            }
            finally
            {
                _MySqlConnection.Close();
                _MySqlConnection.Dispose();

                valor.Dispose();
            }
        }

        /// <summary>
        /// The class holds no connection or other resource between calls, so Dispose only
        /// suppresses finalization. Wrapping an instance in using therefore changes nothing beyond
        /// that.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
