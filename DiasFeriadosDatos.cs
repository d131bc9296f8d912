/*
 * Holds the database calls for DiasFeriadosInfo records, each running one MySQL stored procedure:
 * save, a filtered load, delete, and a load keyed by two dates. Each of the four data methods
 * opens its own connection from the CadenaConexion setting, binds fields of the DiasFeriadosInfo
 * argument as input parameters, and closes the connection in a finally block. Guardar and Borrar
 * run their procedure inside a transaction that is committed only after ExecuteNonQuery returns.
 * Cargar and Comparar map each reader row into a new DiasFeriadosInfo, with the time part of Fecha
 * cut to midnight. All four call Dispose on the argument before they return or throw, so callers
 * cannot count on that object after the call.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Data;
using PribeZa.Properties;

namespace PribeZa
{
    /// <summary>
    /// Clase del modelo denominada DiasFeriadosDatos
    /// </summary>
    public class DiasFeriadosDatos : IDisposable
    {
        /// <summary>
        /// Constructor DiasFeriadosDatos
        /// </summary>
        public DiasFeriadosDatos()
        {
        }//Constructor

        #region Metodos publicos
        /// <summary>
        /// Guardar el dia feriado
        /// </summary>
        /// <param name="valor">El modelo de datos DiasFeriadosInfo</param>
        public void Guardar(DiasFeriadosInfo valor)
        {
            // The connection exists only for this call; the using block disposes it even when Open
            // or the stored procedure throws, after the finally below has already closed it.
            using (MySqlConnection _conexion = new MySqlConnection())
            {
                try
                {
                    // The connection string is read from the CadenaConexion application setting on
                    // every call, and the class stores no connection between calls.
                    _conexion.ConnectionString = Settings.Default.CadenaConexion;
                    _conexion.Open();

                    // The stored procedure's changes are kept only when Commit below is reached;
                    // if anything throws before that, the transaction ends without a commit.
                    using (MySqlTransaction _transaccion = _conexion.BeginTransaction()) //definimos la transaccion
                    {
                        try
                        {
                            MySqlCommand _comando = new MySqlCommand();
                            _comando.Connection = _conexion;
                            _comando.Transaction = _transaccion; //asiganmos la transaccion
                            _comando.CommandText = "stp_DiasFeriados_Guardar"; //sp
                            _comando.CommandType = CommandType.StoredProcedure;
                            // All five values come from the model as they stand; NombreUsuarioCreo
                            // is sent under the parameter name @NombreUsuario, so the model and
                            // procedure names differ at this point.
                            _comando.Parameters.AddWithValue("@ClaveDiaFeriado", valor.ClaveDiaFeriado);
                            // Input is already the default direction for parameters added with
                            // AddWithValue, and the same explicit setting follows each parameter
                            // below.
                            _comando.Parameters["@ClaveDiaFeriado"].Direction = ParameterDirection.Input;
                            _comando.Parameters.AddWithValue("@Fecha", valor.Fecha);
                            _comando.Parameters["@Fecha"].Direction = ParameterDirection.Input;
                            _comando.Parameters.AddWithValue("@Comentario", valor.Comentario);
                            _comando.Parameters["@Comentario"].Direction = ParameterDirection.Input;
                            _comando.Parameters.AddWithValue("@Estado", valor.Estado);
                            _comando.Parameters["@Estado"].Direction = ParameterDirection.Input;
                            _comando.Parameters.AddWithValue("@NombreUsuario", valor.NombreUsuarioCreo);
                            _comando.Parameters["@NombreUsuario"].Direction = ParameterDirection.Input;

                            _comando.ExecuteNonQuery();
                            // Commit runs only if ExecuteNonQuery returned without throwing, so a
                            // failing procedure never reaches it.
                            _transaccion.Commit();
                        }

                        catch (DataException dataex)
                        {
                            // Only DataException is handled here: it is written to the console,
                            // rolled back explicitly and thrown again; any other exception type
                            // leaves through the using block, which disposes the transaction
                            // without having committed it.
                            Console.WriteLine("GuardarDiaFeriado => DatabaseBinaryWriter err: {0}", dataex.ToString());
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
                    // Close runs on success and failure alike, and Dispose is then called on the
                    // caller's model, so the same object should not be passed to a second call.
                    valor.Dispose();
                }//try catch finally
            } //MySqlConnection
        }//Guardar


        /// <summary>
        /// Cargar la colección de dias feriados
        /// </summary>
        /// <param name="valor">El modelo de datos DiasFeriadosInfo</param>
        public List<DiasFeriadosInfo> Cargar(DiasFeriadosInfo valor)
        {
            // The list starts empty, so a query that returns no rows gives an empty list rather
            // than null.
            List<DiasFeriadosInfo> _lista = new List<DiasFeriadosInfo>();
            using (MySqlConnection _conexion = new MySqlConnection())
            {
                try
                {
                    _conexion.ConnectionString = Settings.Default.CadenaConexion;
                    _conexion.Open();

                    MySqlCommand _comando = new MySqlCommand();
                    _comando.Connection = _conexion;
                    _comando.CommandText = "stp_DiasFeriados_Cargar"; //sp
                    _comando.CommandType = CommandType.StoredProcedure;
                    _comando.Parameters.AddWithValue("@ClaveDiaFeriado", valor.ClaveDiaFeriado);
                    _comando.Parameters["@ClaveDiaFeriado"].Direction = ParameterDirection.Input;
                    // The argument's FechaCreacion and FechaActualizacion carry the start and end
                    // of the search range as @FechaInicio and @FechaFin, together with
                    // ClaveDiaFeriado and Estado as the other filters.
                    _comando.Parameters.AddWithValue("@FechaInicio", valor.FechaCreacion);
                    _comando.Parameters["@FechaInicio"].Direction = ParameterDirection.Input;
                    _comando.Parameters.AddWithValue("@FechaFin", valor.FechaActualizacion);
                    _comando.Parameters["@FechaFin"].Direction = ParameterDirection.Input;
                    _comando.Parameters.AddWithValue("@Estado", valor.Estado);
                    _comando.Parameters["@Estado"].Direction = ParameterDirection.Input;

                    // CloseConnection ties the connection to the reader's lifetime; the finally
                    // block below also closes the connection once the rows have been read.
                    MySqlDataReader _dataReader = _comando.ExecuteReader(CommandBehavior.CloseConnection);
                    while (_dataReader.Read())
                    {
                        DiasFeriadosInfo registro = new DiasFeriadosInfo();
                        // Convert.ToInt16 throws OverflowException for keys outside -32768 to
                        // 32767.
                        registro.ClaveDiaFeriado = Convert.ToInt16(_dataReader["ClaveDiaFeriado"]);
                        // Fecha is parsed from its string form and rebuilt with year, month and
                        // day only, so a stored value at 14:30:00 becomes 00:00:00 of the same
                        // day; FechaCreacion below keeps its time part.
                        DateTime _Fecha = Convert.ToDateTime(_dataReader["Fecha"].ToString());
                        registro.Fecha = new DateTime(_Fecha.Year,_Fecha.Month,_Fecha.Day,0,0,0);
                        registro.Comentario = Convert.ToString(_dataReader["Comentario"]);
                        registro.Estado = Convert.ToString(_dataReader["Estado"]);
                        registro.FechaCreacion = Convert.ToDateTime(_dataReader["FechaCreacion"].ToString());
                        // A direct cast is used here instead of Convert, so the column must come
                        // back as a DateTime; a DBNull value makes the cast throw
                        // InvalidCastException.
                        registro.FechaActualizacion = (DateTime)_dataReader["FechaActualizacion"];
                        registro.NombreUsuarioCreo = Convert.ToString(_dataReader["NombreUsuarioCreo"]);
                        registro.NombreUsuarioActualizo = Convert.ToString(_dataReader["NombreUsuarioActualizo"]);
                        _lista.Add(registro);
                    }
                    // The return value is fixed before the finally block runs, so closing the
                    // connection and disposing valor afterwards do not change the list the caller
                    // receives.
                    return _lista;
                } //try
                catch (MySqlException exMySql)
                {
                    // Only MySqlException is logged before rethrowing; conversion errors from the
                    // row mapping reach the caller without a console line.
                    Console.WriteLine("CargarDiaFeriado => DatabaseBinaryWriter err: {0}", exMySql.ToString());
                    throw exMySql;
                }
                finally
                {
                    _conexion.Close();
                    valor.Dispose();
                }//trycatchfinally
            }//MySqlConnection
        }//Cargar


        /// <summary>
        /// Borrar el dia feriado
        /// </summary>
        /// <param name="valor">El modelo de datos DiasFeriadosInfo</param>
        public void Borrar(DiasFeriadosInfo valor)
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
                            _comando.CommandText = "stp_DiasFeriados_Borrar"; //sp
                            _comando.CommandType = CommandType.StoredProcedure;
                            _comando.Parameters.AddWithValue("@ClaveDiaFeriado", valor.ClaveDiaFeriado);
                            _comando.Parameters["@ClaveDiaFeriado"].Direction = ParameterDirection.Input;

                            _comando.ExecuteNonQuery();
                            _transaccion.Commit();
                        }

                        catch (DataException dataex)
                        {
                            Console.WriteLine("BorrarDiaFeriado => DatabaseBinaryWriter err: {0}", dataex.ToString());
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
                    valor.Dispose();
                }//try catch finally
            } //MySqlConnection
        }//Borrrar


        /// <summary>
        /// Comparar dos fechas
        /// </summary>
        /// <param name="valor">El modelo de datos DiasFeriadosInfo</param>
        public List<DiasFeriadosInfo> Comparar(DiasFeriadosInfo valor)
        {
            List<DiasFeriadosInfo> _lista = new List<DiasFeriadosInfo>();
            using (MySqlConnection _conexion = new MySqlConnection())
            {
                try
                {
                    _conexion.ConnectionString = Settings.Default.CadenaConexion;
                    _conexion.Open();

                    MySqlCommand _comando = new MySqlCommand();
                    _comando.Connection = _conexion;
                    _comando.CommandText = "stp_DiasFeriados_Comparar"; //sp
                    _comando.CommandType = CommandType.StoredProcedure;
                    // The two dates travel in the argument's Fecha and FechaActualizacion
                    // properties, sent as @FechaUno and @FechaDos.
                    _comando.Parameters.AddWithValue("@FechaUno", valor.Fecha);
                    _comando.Parameters["@FechaUno"].Direction = ParameterDirection.Input;
                    _comando.Parameters.AddWithValue("@FechaDos", valor.FechaActualizacion);
                    _comando.Parameters["@FechaDos"].Direction = ParameterDirection.Input;

                    MySqlDataReader _dataReader = _comando.ExecuteReader(CommandBehavior.CloseConnection);
                    while (_dataReader.Read())
                    {
                        DiasFeriadosInfo registro = new DiasFeriadosInfo();
                        // Each row fills only Fecha, truncated to midnight as in Cargar, and
                        // Estado; every other property keeps the value a new DiasFeriadosInfo
                        // starts with.
                        DateTime _Fecha = Convert.ToDateTime(_dataReader["Fecha"].ToString());
                        registro.Fecha = new DateTime(_Fecha.Year, _Fecha.Month, _Fecha.Day, 0, 0, 0);
                        registro.Estado = Convert.ToString(_dataReader["Estado"]);
                        _lista.Add(registro);
                    }
                    return _lista;
                } //try
                catch (MySqlException exMySql)
                {
                    Console.WriteLine("CargarBitacora => DatabaseBinaryWriter err: {0}", exMySql.ToString());
                    throw exMySql;
                }
                finally
                {
                    _conexion.Close();
                    valor.Dispose();
                }//trycatchfinally
            }//MySqlConnection
        }//Comparar

        /// <summary>
        /// Metodo para limpiar la memoria
        /// </summary>
        public void Dispose()
        {
            // The class keeps no fields, since each method creates and disposes its own
            // connection, so Dispose has nothing to release and only tells the garbage collector
            // to skip finalization.
            GC.SuppressFinalize(this);
        }//Dispose

        #endregion

    }
}
