/*
 * Stores, reads, clears and compares a set of numeric rate values through MySQL stored procedures.
 * Each method opens and closes its own connection from the settings connection string. Guardar
 * sends six values to stp_CuotaImss_Guardar and Borrar runs stp_CuotaImss_Borrar, each inside a
 * transaction that is committed only after the procedure returns. Cargar and Comparar read rows
 * back into new CuotaImssInfo objects; Comparar also filters by a number of years and reads a
 * Factor column. Guardar, Cargar and Comparar call Dispose on the CuotaImssInfo passed in, so the
 * caller should not use that argument after the call.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Data;
using PribeZa.Properties;

namespace PribeZa
{
    public class CuotaImssDatos : IDisposable
    {
        public CuotaImssDatos() { }

        #region Methods

        public void Guardar(CuotaImssInfo valor)
        {
            MySqlConnection BaseDatos = new MySqlConnection();

            try
            {
                BaseDatos.ConnectionString = Settings.Default.CadenaConexion;
                BaseDatos.Open();
                // The transaction covers this single procedure call, so its writes are kept only
                // once Commit runs.
                MySqlTransaction Transaccion = BaseDatos.BeginTransaction();

                try
                {
                    MySqlCommand comando = new MySqlCommand();
                    comando.Connection = BaseDatos;
                    comando.Transaction = Transaccion;

                    comando.CommandText = "stp_CuotaImss_Guardar";
                    comando.CommandType = CommandType.StoredProcedure;

                    comando.Parameters.AddWithValue("@Especie", valor.ExcedenteEspecie);
                    comando.Parameters["@Especie"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@Prestaciones", valor.Prestaciones);
                    comando.Parameters["@Prestaciones"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@Pensionados", valor.Pensionados);
                    comando.Parameters["@Pensionados"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@Invalidez", valor.Invalidez);
                    comando.Parameters["@Invalidez"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@Vejez", valor.Vejez);
                    comando.Parameters["@Vejez"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@Salario", valor.Salario);
                    comando.Parameters["@Salario"].Direction = ParameterDirection.Input;
                    

                    comando.ExecuteNonQuery();
                    // Commit comes after ExecuteNonQuery, so if the procedure throws, nothing is
                    // committed.
                    Transaccion.Commit();
                }
                catch (DataException excepcion)
                {
                    // This handler runs only for DataException and rolls back before rethrowing.
                    // Exceptions of other types skip it and go straight to the finally blocks.
                    Console.WriteLine("GuardarCuotaImss => DatabaseBinaryWriter err: {0}", excepcion.ToString());
                    Transaccion.Rollback();
                    throw excepcion;
                }
                finally
                {
                    // Disposes the transaction on every path through the inner try, after Commit
                    // or Rollback.
                    Transaccion.Dispose();
                }
            }
            catch (DataException de)
            {
                throw de;
            }
            finally
            {
                BaseDatos.Close();
                BaseDatos.Dispose();
                // The caller's object is disposed even when saving fails.
                valor.Dispose();
            }
        }

        /// <summary>
        /// Returns one CuotaImssInfo per row of stp_CuotaImss_Cargar, in the order received. A
        /// result with no rows gives an empty list.
        /// </summary>
        public List<CuotaImssInfo> Cargar(CuotaImssInfo valor)
        {
            List<CuotaImssInfo> resultado = new List<CuotaImssInfo>();
            MySqlConnection BaseDatos = new MySqlConnection();
            try
            {
                BaseDatos.ConnectionString = Settings.Default.CadenaConexion;
                BaseDatos.Open();

                MySqlCommand comando = new MySqlCommand();
                comando.Connection = BaseDatos;
                comando.CommandText = "stp_CuotaImss_Cargar";
                comando.CommandType = CommandType.StoredProcedure;
                MySqlDataReader registro = comando.ExecuteReader(CommandBehavior.CloseConnection);

                while (registro.Read())
                {
                    CuotaImssInfo datos = new CuotaImssInfo();

                    datos.ExcedenteEspecie = Convert.ToDouble(registro["Especie"]);
                    datos.Prestaciones = Convert.ToDouble(registro["Prestaciones"]);
                    datos.Pensionados = Convert.ToDouble(registro["Pensionados"]);
                    datos.Invalidez = Convert.ToDouble(registro["Invalidez"]);
                    datos.Vejez = Convert.ToDouble(registro["Vejez"]);
                    datos.Salario = Convert.ToDouble(registro["Salario"]);                    
                    

                    resultado.Add(datos);
                }

                return resultado;
            }
            catch (MySqlException excepcion)
            {
                Console.WriteLine("CargarCuotaImss => DatabaseBinaryWriter err: {0}", excepcion.ToString());
                throw excepcion;
            }
            finally
            {
                BaseDatos.Close();
                BaseDatos.Dispose();
                // Disposes the argument on every path, including after a successful return.
                valor.Dispose();
            }
        }

        /// <summary>
        /// Takes no input. stp_CuotaImss_Borrar runs with no parameters inside its own transaction,
        /// which is committed after the call and rolled back on DataException.
        /// </summary>
        public void Borrar()
        {
            MySqlConnection BaseDatos = new MySqlConnection();

            try
            {
                BaseDatos.ConnectionString = Settings.Default.CadenaConexion;
                BaseDatos.Open();
                MySqlTransaction Transaccion = BaseDatos.BeginTransaction();

                try
                {
                    MySqlCommand comando = new MySqlCommand();
                    comando.Connection = BaseDatos;
                    comando.Transaction = Transaccion;
                    comando.CommandText = "stp_CuotaImss_Borrar";
                    comando.CommandType = CommandType.StoredProcedure;

                    comando.ExecuteNonQuery();
                    Transaccion.Commit();
                }
                catch (DataException excepcion)
                {
                    Console.WriteLine("BorrarCuotaImss => DatabaseBinaryWriter err: {0}", excepcion.ToString());
                    Transaccion.Rollback();
                    throw excepcion;
                }
                finally
                {
                    Transaccion.Dispose();
                }
            }
            catch (DataException de)
            {
                throw de;
            }
            finally
            {
                BaseDatos.Close();
                BaseDatos.Dispose();
            }
        }

        public List<CuotaImssInfo> Comparar(CuotaImssInfo valor)
        {
            List<CuotaImssInfo> resultado = new List<CuotaImssInfo>();
            MySqlConnection BaseDatos = new MySqlConnection();
            try
            {
                BaseDatos.ConnectionString = Settings.Default.CadenaConexion;
                BaseDatos.Open();

                MySqlCommand comando = new MySqlCommand();
                comando.Connection = BaseDatos;
                comando.CommandText = "stp_CuotaImss_Comparar";
                comando.CommandType = CommandType.StoredProcedure;
                comando.Parameters.AddWithValue("@Anios", valor.Anios);
                comando.Parameters["@Anios"].Direction = ParameterDirection.Input;

                MySqlDataReader registro = comando.ExecuteReader(CommandBehavior.CloseConnection);

                while (registro.Read())
                {
                    CuotaImssInfo datos = new CuotaImssInfo();

                    datos.ExcedenteEspecie = Convert.ToDouble(registro["Especie"]);
                    datos.Prestaciones = Convert.ToDouble(registro["Prestaciones"]);
                    datos.Pensionados = Convert.ToDouble(registro["Pensionados"]);
                    datos.Invalidez = Convert.ToDouble(registro["Invalidez"]);
                    datos.Vejez = Convert.ToDouble(registro["Vejez"]);
                    datos.Salario = Convert.ToDouble(registro["Salario"]);
                    datos.Factor = Convert.ToDouble(registro["Factor"]);
                    
                    resultado.Add(datos);
                }

                return resultado;
            }
            catch (MySqlException excepcion)
            {
                Console.WriteLine("ComparaCuota => DatabaseBinaryWriter err: {0}", excepcion.ToString());
                throw excepcion;
            }
            finally
            {
                BaseDatos.Close();
                BaseDatos.Dispose();
                valor.Dispose();
            }
        }
        
        #endregion
        
        #region IDisposable

        /// <summary>
        /// Only suppresses finalization. The class has no fields, and each method disposes its own
        /// connection.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
