/*
 * Reads and writes log entries (BitacoraInfo) through MySQL stored procedures. Every method opens
 * its own connection from the CadenaConexion setting and closes it in finally. Guardar, Borrar and
 * ExportarExcel each run one procedure inside a transaction, which commits after the call returns
 * and is rolled back when a DataException is caught. Cargar and Fecha read rows through a data
 * reader into new BitacoraInfo objects. Every method that takes a BitacoraInfo disposes it before
 * returning, so callers must build a fresh one for each call.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Data;

namespace PribeZa
{
    /// <summary>
    /// Holds no fields; its Dispose releases nothing.
    /// </summary>
    public class BitacoraDatos : IDisposable
    {
        public BitacoraDatos() { }

        //Guardar
        public void Guardar(BitacoraInfo valor)
        {
            // Saves one entry by passing key, description, date, reader and event to
            // stp_Bitacoras_Guardar as input parameters. The commit happens only after
            // ExecuteNonQuery returns without throwing.
            MySqlConnection bdConexion = new MySqlConnection();
            try
            {
                bdConexion.ConnectionString = Properties.Settings.Default.CadenaConexion;
                bdConexion.Open();
                // The transaction is tied to this connection, so it must be committed or rolled
                // back before the outer finally closes the connection.
                MySqlTransaction bdTransaccion = bdConexion.BeginTransaction();
                try
                {
                    MySqlCommand comando = new MySqlCommand();
                    comando.Connection = bdConexion;
                    comando.Transaction = bdTransaccion;

                    comando.CommandText = "stp_Bitacoras_Guardar";
                    comando.CommandType = CommandType.StoredProcedure;
                    comando.Parameters.AddWithValue("@ClaveBitacora", valor.ClaveBitacora);
                    comando.Parameters["@ClaveBitacora"].Direction = ParameterDirection.Input;
                    comando.Parameters.AddWithValue("@Descripcion", valor.Descripcion);
                    comando.Parameters["@Descripcion"].Direction = ParameterDirection.Input;
                    comando.Parameters.AddWithValue("@Fecha", valor.Fecha);
                    comando.Parameters["@Fecha"].Direction = ParameterDirection.Input;
                    comando.Parameters.AddWithValue("@Lector", valor.Lector);
                    comando.Parameters["@Lector"].Direction = ParameterDirection.Input;
                    comando.Parameters.AddWithValue("@Evento", valor.Evento);
                    comando.Parameters["@Evento"].Direction = ParameterDirection.Input;

                    comando.ExecuteNonQuery();
                    bdTransaccion.Commit();
                }
                catch (DataException exBitacora)
                {
                    Console.WriteLine("GuardarBitacoras => DatabaseBinaryWriter err: {0}", exBitacora.ToString());
                    // Rollback runs before the rethrow, so a failed save is not committed. The
                    // inner finally then disposes the transaction before the outer finally closes
                    // the connection.
                    bdTransaccion.Rollback();
                    throw exBitacora;
                }
                finally
                {
                    bdTransaccion.Dispose();
                }
            }
            catch (DataException exBitacora)
            {
                // A DataException from opening the connection or starting the transaction, or one
                // rethrown from the inner block, is passed on here without logging. Other
                // exception types propagate unchanged.
                throw exBitacora;
            }
            finally
            {
                bdConexion.Close();
                bdConexion.Dispose();
                valor.Dispose();
            }
        }

        //Cargar
        public List<BitacoraInfo> Cargar(BitacoraInfo valor)
        {
            // Returns the entries between FechaCargarUno and FechaCargarDos in the order the
            // procedure yields them. An empty result gives an empty list.
            List<BitacoraInfo> bitacoras = new List<BitacoraInfo>();
            MySqlConnection bdConexion = new MySqlConnection();
            try
            {
                bdConexion.ConnectionString = Properties.Settings.Default.CadenaConexion;
                bdConexion.Open();

                MySqlCommand comando = new MySqlCommand();
                comando.Connection = bdConexion;
                comando.CommandText = "stp_Bitacoras_Cargar";
                comando.CommandType = CommandType.StoredProcedure;
                comando.Parameters.AddWithValue("@FechaInicio", valor.FechaCargarUno);
                comando.Parameters["@FechaInicio"].Direction = ParameterDirection.Input;
                comando.Parameters.AddWithValue("@FechaFin", valor.FechaCargarDos);
                comando.Parameters["@FechaFin"].Direction = ParameterDirection.Input;

                MySqlDataReader resultado = comando.ExecuteReader(CommandBehavior.CloseConnection);
                while (resultado.Read())
                {
                    BitacoraInfo bitaInfo = new BitacoraInfo();
                    // ClaveBitacora is converted to short, so a key above 32767 throws
                    // OverflowException and ends the load.
                    bitaInfo.ClaveBitacora = Convert.ToInt16(resultado["ClaveBitacora"]);
                    bitaInfo.Descripcion = Convert.ToString(resultado["Descripcion"]);

                    // Fecha is read as text, reparsed, and cut to midnight. An entry logged at
                    // 14:35 comes back dated the same day at 00:00, and the time of day is lost.
                    DateTime fechaCapturada = Convert.ToDateTime(resultado["Fecha"].ToString());
                    bitaInfo.Fecha = new DateTime(fechaCapturada.Year, fechaCapturada.Month, fechaCapturada.Day, 0, 0, 0);
                    bitaInfo.Lector = Convert.ToString(resultado["Lector"]);
                    bitaInfo.Evento = Convert.ToString(resultado["Evento"]);

                    bitacoras.Add(bitaInfo);
                }

                return bitacoras;
            }
            catch (MySqlException exBitacora)
            {
                Console.WriteLine("CargarBitacora => DatabaseBinaryWriter err: {0}", exBitacora.ToString());
                throw exBitacora;
            }
            finally
            {
                bdConexion.Close();
                bdConexion.Dispose();
                valor.Dispose();
            }
        }
        //Borrar
        public void Borrar(BitacoraInfo valor)
        {
            // Runs stp_Bitacoras_Borrar with no parameters. valor supplies nothing to the query
            // and is only disposed, so which rows are affected depends on the procedure alone.
            MySqlConnection bdConexion = new MySqlConnection();
            try
            {
                bdConexion.ConnectionString = Properties.Settings.Default.CadenaConexion;
                bdConexion.Open();
                MySqlTransaction bdTransaccion = bdConexion.BeginTransaction();
                try
                {
                    MySqlCommand comando = new MySqlCommand();
                    comando.Connection = bdConexion;
                    comando.Transaction = bdTransaccion;

                    comando.CommandText = "stp_Bitacoras_Borrar";
                    comando.CommandType = CommandType.StoredProcedure;

                    comando.ExecuteNonQuery();
                    bdTransaccion.Commit();
                }
                catch (DataException exBitacora)
                {
                    Console.WriteLine("BorrarBitacora => DatabaseBinaryWriter err: {0}", exBitacora.ToString());
                    bdTransaccion.Rollback();
                    throw exBitacora;
                }
                finally
                {
                    bdTransaccion.Dispose();
                }
            }
            catch (DataException exBitacora)
            {
                throw exBitacora;
            }
            finally
            {
                bdConexion.Close();
                bdConexion.Dispose();
                valor.Dispose();
            }
        }
        //Exportar Excel
        public void ExportarExcel(BitacoraInfo valor)
        {
            // Passes the FechaCargarUno to FechaCargarDos range and Ubicacion to
            // stp_Bitacoras_ExportarExcel inside a transaction. No result is read back here, so
            // the caller gets no signal beyond the absence of an exception.
            MySqlConnection bdConexion = new MySqlConnection();
            try
            {
                bdConexion.ConnectionString = Properties.Settings.Default.CadenaConexion;
                bdConexion.Open();
                MySqlTransaction bdTransaccion = bdConexion.BeginTransaction();
                try
                {
                    MySqlCommand comando = new MySqlCommand();
                    comando.Connection = bdConexion;
                    comando.Transaction = bdTransaccion;

                    comando.CommandText = "stp_Bitacoras_ExportarExcel";
                    comando.CommandType = CommandType.StoredProcedure;
                    comando.Parameters.AddWithValue("@FechaInicio", valor.FechaCargarUno);
                    comando.Parameters["@FechaInicio"].Direction = ParameterDirection.Input;
                    comando.Parameters.AddWithValue("@FechaFin", valor.FechaCargarDos);
                    comando.Parameters["@FechaFin"].Direction = ParameterDirection.Input;
                    comando.Parameters.AddWithValue("@Ubicacion", valor.Ubicacion);
                    comando.Parameters["@Ubicacion"].Direction = ParameterDirection.Input;

                    comando.ExecuteNonQuery();
                    bdTransaccion.Commit();
                }
                catch (DataException exBitacora)
                {
                    Console.WriteLine("ExportarBitacoras => DatabaseBinaryWriter err: {0}", exBitacora.ToString());
                    bdTransaccion.Rollback();
                    throw exBitacora;
                }
                finally
                {
                    bdTransaccion.Dispose();
                }
            }
            catch (DataException exBitacora)
            {
                throw exBitacora;
            }
            finally
            {
                bdConexion.Close();
                bdConexion.Dispose();
                valor.Dispose();
            }

        }

        //Cargar Fecha
        public List<BitacoraInfo> Fecha()
        {
            // Takes no argument, so unlike the other methods it disposes only its connection. Both
            // dates keep their time part, unlike Cargar, which truncates Fecha to midnight.
            List<BitacoraInfo> bitacoras = new List<BitacoraInfo>();
            MySqlConnection bdConexion = new MySqlConnection();
            try
            {
                bdConexion.ConnectionString = Properties.Settings.Default.CadenaConexion;
                bdConexion.Open();
                MySqlCommand comando = new MySqlCommand();
                comando.Connection = bdConexion;
                comando.CommandText = "stp_Bitacoras_Fecha";
                comando.CommandType = CommandType.StoredProcedure;

                MySqlDataReader resultado = comando.ExecuteReader(CommandBehavior.CloseConnection);
                while (resultado.Read())
                {
                    BitacoraInfo bitaInfo = new BitacoraInfo();
                    DateTime fechaCapturada = Convert.ToDateTime(resultado["Fecha"].ToString());
                    bitaInfo.Fecha = fechaCapturada;

                    // FechaMax goes into FechaCargarDosMax, not FechaCargarDos, so it does not
                    // change the range the other methods send.
                    DateTime fechaCapturadaTwo = Convert.ToDateTime(resultado["FechaMax"].ToString());
                    bitaInfo.FechaCargarDosMax = fechaCapturadaTwo;

                    bitacoras.Add(bitaInfo);
                }

                return bitacoras;
            }
            catch (MySqlException exBitacora)
            {
                Console.WriteLine("FechaBitacora => DatabaseBinaryWriter err: {0}", exBitacora.ToString());
                throw exBitacora;
            }
            finally
            {
                bdConexion.Close();
                bdConexion.Dispose();
            }
        }

        /// <summary>
        /// Only suppresses finalization; there are no fields or connections held between calls to
        /// release.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
