/*
 * Reads and writes device records in the application's MySQL database through stored procedures,
 * and exports or purges event rows in a separate event database reached over SQL Server or MySQL.
 * Each method opens its own connection, runs its commands and closes the connection in a finally
 * block. The class holds no fields, so calls share no state and can come in any order. Guardar,
 * Borrar and AlmacenarPosicion wrap a single procedure call in a transaction. Cargar and Comparar
 * turn each reader row into a new DispositivosInfo. Guardar, Cargar, Borrar and Comparar dispose
 * the DispositivosInfo they receive before returning or throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using PribeZa;
using MySql.Data.MySqlClient;
using System.IO;
using System.Data.SqlClient;
using PribeZa.Properties;

namespace PribeZa
{
    /// <summary>
    /// Has no constructor logic and no fields, so one instance can serve any number of calls;
    /// Dispose releases nothing of its own.
    /// </summary>
    public class DispositivosDatos : IDisposable
    {
        /// <summary>
        /// Nothing to prepare here, because every method reads the connection string from Settings
        /// when it runs.
        /// </summary>
        public DispositivosDatos()
        {            
        }       

        //almacenar el dispositivo
        public void Guardar(DispositivosInfo valor)
        {           
            // Sends every field of valor to stp_Dispositivos_Guardar in one transaction; whether a
            // row is inserted or changed is left to the procedure, which also receives
            // valor.Operacion. The connection is created outside the try so that the outer finally
            // can close and dispose it even when Open throws.
            MySqlConnection _Conexion = new MySqlConnection();

            try
            {
                _Conexion.ConnectionString = Settings.Default.CadenaConexion;
                _Conexion.Open();

                // The transaction is started only after Open has succeeded; the inner finally
                // disposes it whether the commit ran, the rollback ran, or neither did.
                MySqlTransaction _Transaccion = _Conexion.BeginTransaction();

                try
                {

                    MySqlCommand _Comando = new MySqlCommand();
                    _Comando.Connection = _Conexion;
                    _Comando.Transaction = _Transaccion;

                    // definir esta instancia del stored Proccedure
                    _Comando.CommandText = "stp_Dispositivos_Guardar";
                    _Comando.CommandType = CommandType.StoredProcedure;
                    // Parameter names must match the procedure's own parameter names, and several
                    // differ from the property names: Status goes to @Estatus and GenerarEmpleado
                    // to @CrearUsuarios. AddWithValue infers each database type from the .NET
                    // value.
                    _Comando.Parameters.AddWithValue("@ClaveDispositivo", valor.ClaveDispositivo);
                    _Comando.Parameters["@ClaveDispositivo"].Direction = ParameterDirection.Input;
                    _Comando.Parameters.AddWithValue("@Clave", valor.Clave);
                    _Comando.Parameters["@Clave"].Direction = ParameterDirection.Input;
                    _Comando.Parameters.AddWithValue("@Nombre", valor.Nombre);
                    _Comando.Parameters["@Nombre"].Direction = ParameterDirection.Input;
                    _Comando.Parameters.AddWithValue("@Ip", valor.Ip);
                    _Comando.Parameters["@Ip"].Direction = ParameterDirection.Input;
                    _Comando.Parameters.AddWithValue("@Tipo", valor.Tipo);
                    _Comando.Parameters["@Tipo"].Direction = ParameterDirection.Input;
                    _Comando.Parameters.AddWithValue("@Acceso", valor.Acceso);
                    _Comando.Parameters["@Acceso"].Direction = ParameterDirection.Input;
                    _Comando.Parameters.AddWithValue("@Estatus", valor.Status);
                    _Comando.Parameters["@Estatus"].Direction = ParameterDirection.Input;
                    _Comando.Parameters.AddWithValue("@DatosConexion", valor.DatosConexion);
                    _Comando.Parameters["@DatosConexion"].Direction = ParameterDirection.Input;
                    _Comando.Parameters.AddWithValue("@ManejadorBD", valor.ManejadorBD);
                    _Comando.Parameters["@ManejadorBD"].Direction = ParameterDirection.Input;
                    _Comando.Parameters.AddWithValue("@FechaEliminar", valor.FechaEliminar);
                    _Comando.Parameters["@FechaEliminar"].Direction = ParameterDirection.Input;
                    _Comando.Parameters.AddWithValue("@Operacion", valor.Operacion);
                    _Comando.Parameters["@Operacion"].Direction = ParameterDirection.Input;
                    _Comando.Parameters.AddWithValue("@CrearUsuarios", valor.GenerarEmpleado);
                    _Comando.Parameters["@CrearUsuarios"].Direction = ParameterDirection.Input;
                    _Comando.Parameters.AddWithValue("@SegundosRegistro", valor.SegundosRegistro);
                    _Comando.Parameters["@SegundosRegistro"].Direction = ParameterDirection.Input;
                    _Comando.Parameters.AddWithValue("@EliminarRegistros", valor.EliminarRegistros);
                    _Comando.Parameters["@EliminarRegistros"].Direction = ParameterDirection.Input;

                    // Commit runs only after ExecuteNonQuery returns without an exception, so a
                    // failing procedure call leaves nothing committed.
                    _Comando.ExecuteNonQuery();
                    _Transaccion.Commit();


                }
                catch (DataException errDataType)
                {
                    // Handle data validation exception.
                    System.Console.WriteLine("GuardarDispositivos => DatabaseBinaryWriter err: {0}",
                        errDataType.ToString());
                    // Only a DataException reaches this explicit rollback. Other exception types,
                    // such as MySqlException, go straight to the finally block, which disposes the
                    // transaction without calling Rollback.
                    _Transaccion.Rollback();
                    // Rethrown after the rollback so the outer catch, and then the caller, still
                    // see the failure.
                    throw errDataType;
                }
                finally
                {
                    _Transaccion.Dispose();
                }
            }
            catch (DataException dEx)
            {
                // Rethrows to the caller. The finally below still closes the connection and
                // disposes valor first.
                throw dEx;                
            }
            finally
            {
                _Conexion.Close();
                _Conexion.Dispose();
                // valor is disposed on success and on failure alike, after the connection has been
                // closed.
                valor.Dispose();
            }
        }

        // Se recupera la informacion del dispositivo
        public List<DispositivosInfo> Cargar(DispositivosInfo valor)
        {
            // Returns the rows that stp_Dispositivos_Cargar gives for valor.ClaveDispositivo, and
            // returns an empty list when no row comes back. The procedure alone decides which rows
            // match the key.
            List<DispositivosInfo> _Lista = new List<DispositivosInfo>();
            MySqlConnection _Conexion = new MySqlConnection();

            try
            {

                _Conexion.ConnectionString = Settings.Default.CadenaConexion;
                _Conexion.Open();

                MySqlCommand _Consulta = new MySqlCommand();
                _Consulta.Connection = _Conexion;
                _Consulta.CommandText = "stp_Dispositivos_Cargar";
                _Consulta.CommandType = CommandType.StoredProcedure;
                _Consulta.Parameters.AddWithValue("@ClaveDispositivo", valor.ClaveDispositivo);
                _Consulta.Parameters["@ClaveDispositivo"].Direction = ParameterDirection.Input;

                // With CommandBehavior.CloseConnection, closing the reader would also close the
                // connection. Here the reader is never closed explicitly, and the finally block
                // closes the connection instead.
                MySqlDataReader _Lector = _Consulta.ExecuteReader(CommandBehavior.CloseConnection);

                while (_Lector.Read())
                {
                    DispositivosInfo item = new DispositivosInfo();
                    item.ClaveDispositivo = int.Parse(_Lector["ClaveDispositivo"].ToString());
                    item.Clave = Convert.ToDouble(_Lector["Clave"]);
                    item.Nombre = _Lector["Nombre"].ToString();
                    item.Ip = _Lector["IP"].ToString();
                    item.Tipo = _Lector["Tipo"].ToString();
                    item.Acceso = System.Convert.ToInt32(_Lector["Acceso"].ToString());
                    // Estatus may come back as a boolean, which reads as "True" or "False", or as
                    // a number. For example, "False" gives 0 and "True" gives 1, "0" gives 0, and
                    // any other text, such as "2" or "", gives 1.
                    if (_Lector["Estatus"].ToString() == "True" || _Lector["Estatus"].ToString() == "False")
                        item.Status = _Lector["Estatus"].ToString() == "False" ? 0 : 1;
                    else
                        item.Status = _Lector["Estatus"].ToString() == "0" ? 0 : 1;

                    item.DatosConexion = _Lector["DatosConexion"].ToString();
                    // ToInt16 throws OverflowException for a ManejadorBD value outside -32768 to
                    // 32767.
                    item.ManejadorBD = System.Convert.ToInt16(_Lector["ManejadorBD"].ToString());
                    // The date goes through its text form and is parsed back with the current
                    // culture, so a NULL FechaEliminar turns into "" and throws FormatException.
                    item.FechaEliminar = System.Convert.ToDateTime(_Lector["FechaEliminar"].ToString());                    

                    // CrearUsuarios uses the same two-form check as Estatus, but unknown values
                    // fall the other way. Only the exact text "1" gives true, so "0", "2" or ""
                    // all give false.
                    if (_Lector["CrearUsuarios"].ToString() == "True" || _Lector["CrearUsuarios"].ToString() == "False")
                        item.GenerarEmpleado = bool.Parse(_Lector["CrearUsuarios"].ToString());
                    else
                        item.GenerarEmpleado = _Lector["CrearUsuarios"].ToString() == "1" ? true : false;

                    // This reads SegundosRegistro as Int32, while Comparar reads the same column
                    // as Int16.
                    item.SegundosRegistro = System.Convert.ToInt32(_Lector["SegundosRegistro"].ToString());
                    // This column has no True/False branch. Only the exact text "0" gives 0, and
                    // any other text, including "False", gives 1.
                    item.EliminarRegistros = _Lector["EliminarRegistros"].ToString() == "0" ? 0 : 1;

                    _Lista.Add(item);
                }


                // Returning from inside the try still runs the finally, so the connection is
                // closed and valor is disposed before the caller gets the list.
                return _Lista;

            }
            catch (MySqlException sqlEx)
            {
                // Handle exception.
                System.Console.WriteLine("CargarDispositivos => DatabaseBinaryWriter err: {0}",
                    sqlEx.ToString());
                // Only a MySqlException is logged here. A FormatException or OverflowException
                // from the row conversions above passes to the caller without logging, though the
                // finally still runs.
                throw sqlEx;
            }
            finally
            {
                _Conexion.Close();
                _Conexion.Dispose();
                // valor is disposed here even though only its ClaveDispositivo was read.
                valor.Dispose();
            }
        }       

        /// <summary>
        /// Borra los dispositivos
        /// </summary>
        /// <param name="valor">Es el dispositivo a eliminar</param>
        public void Borrar(DispositivosInfo valor)
        {
            // Removes a device through stp_Dispositivos_Borrar, passing only
            // valor.ClaveDispositivo. It uses the same transaction, rollback and disposal pattern
            // as Guardar.
            MySqlConnection _Conexion = new MySqlConnection();

            try
            {
                _Conexion.ConnectionString = Settings.Default.CadenaConexion;
                _Conexion.Open();

                MySqlTransaction _Transaccion = _Conexion.BeginTransaction();

                try
                {

                    MySqlCommand _Comando = new MySqlCommand();
                    _Comando.Connection = _Conexion;
                    _Comando.Transaction = _Transaccion;

                    // definir esta instancia del stored Proccedure
                    _Comando.CommandText = "stp_Dispositivos_Borrar";
                    _Comando.CommandType = CommandType.StoredProcedure;
                    _Comando.Parameters.AddWithValue("@ClaveDispositivo", valor.ClaveDispositivo);
                    _Comando.Parameters["@ClaveDispositivo"].Direction = ParameterDirection.Input;

                    _Comando.ExecuteNonQuery();
                    // The commit happens only if the procedure call returned without an exception.
                    _Transaccion.Commit();
                }
                catch (DataException errDataType)
                {
                    // Handle data validation exception.
                    System.Console.WriteLine("BorrarDispositivos => DatabaseBinaryWriter err: {0}",
                        errDataType.ToString());
                    // This is reached only for a DataException; other exceptions skip the explicit
                    // rollback and go to the inner finally.
                    _Transaccion.Rollback();
                    throw errDataType;
                }
                finally
                {
                    _Transaccion.Dispose();
                }
            }
            catch (DataException dEx)
            {
                throw dEx;
            }
            finally
            {
                _Conexion.Close();
                _Conexion.Dispose();
                // The caller's DispositivosInfo is disposed whatever the outcome.
                valor.Dispose();
            }
        }

        //comparar todos los dispositivos en la BD
        public List<DispositivosInfo> Comparar(DispositivosInfo valor)
        {
            // Reads every row that stp_Dispositivos_Comparar returns; the procedure takes no
            // parameters. valor is never read and is only disposed at the end. Unlike Cargar, it
            // converts the raw column values directly instead of their text.
            List<DispositivosInfo> _Lista = new List<DispositivosInfo>();
            MySqlConnection _Conexion = new MySqlConnection();

            try
            {
                _Conexion.ConnectionString = Settings.Default.CadenaConexion;
                _Conexion.Open();

                MySqlCommand _Consulta = new MySqlCommand();
                _Consulta.Connection = _Conexion;
                _Consulta.CommandText = "stp_Dispositivos_Comparar";
                _Consulta.CommandType = CommandType.StoredProcedure;


                // As in Cargar, the connection is closed by the finally block rather than by
                // closing this reader.
                MySqlDataReader _Lector = _Consulta.ExecuteReader(CommandBehavior.CloseConnection);

                while (_Lector.Read())
                {
                    DispositivosInfo item = new DispositivosInfo();
                    item.ClaveDispositivo = int.Parse(_Lector["ClaveDispositivo"].ToString());
                    item.Clave = Convert.ToDouble(_Lector["Clave"]);
                    // Nombre is not read here, so each item keeps whatever default
                    // DispositivosInfo gives it.
                    item.Ip = _Lector["IP"].ToString();
                    item.Tipo = _Lector["Tipo"].ToString();
                    item.Acceso = System.Convert.ToInt32(_Lector["Acceso"]);
                    // Convert.ToInt32 accepts either a boolean column, giving 0 or 1, or a numeric
                    // one. A NULL Estatus throws InvalidCastException.
                    item.Status = System.Convert.ToInt32(_Lector["Estatus"]);
                    item.DatosConexion = _Lector["DatosConexion"].ToString();
                    item.ManejadorBD = System.Convert.ToInt16(_Lector["ManejadorBD"]);
                    item.FechaEliminar = System.Convert.ToDateTime(_Lector["FechaEliminar"]);
                    // Convert.ToBoolean turns any non-zero number into true. For example, 2 gives
                    // true and 0 gives false.
                    item.GenerarEmpleado = System.Convert.ToBoolean(_Lector["CrearUsuarios"]);
                    // SegundosRegistro is read as Int16 here, so a value above 32767 throws
                    // OverflowException, while Cargar accepts it as Int32.
                    item.SegundosRegistro = System.Convert.ToInt16(_Lector["SegundosRegistro"]);
                    item.EliminarRegistros = System.Convert.ToInt16(_Lector["EliminarRegistros"]);

                    _Lista.Add(item);
                }

                // Returns an empty list when the procedure yields no rows. The finally still runs
                // before the caller gets the list.
                return _Lista;

            }
            catch (MySqlException sqlEx)
            {
                // Handle exception.
                System.Console.WriteLine("CargarDispositivo => DatabaseBinaryWriter err: {0}",
                    sqlEx.ToString());
                throw sqlEx;
            }
            finally
            {
                _Conexion.Close();
                _Conexion.Dispose();
                // Disposing valor is the only thing this method does with its argument.
                valor.Dispose();
            }
        }

        //Metodo para extraer los datos de la tabla de eventos de la base de datos de COSEC ARC en Sql
        public void ExtraerDatosSql(string cadenaConexion)
        {
            // Exports the rows of TB_EVENT_LOG with nEventIdn 55 from a SQL Server database to the
            // file registros.dat in the user's temp folder. It writes one comma-separated line per
            // row, and the file is overwritten on each call.
            string cadena = cadenaConexion;
            string[] parametrosConexion = cadena.Split('|');
            // The connection argument is split on '|' in the order server, database, user,
            // password; fewer than four parts throws IndexOutOfRangeException before any
            // connection is made. SQL Server signs in with that user id and password.
            string cadenaConexionBD = "Data Source=" + parametrosConexion[0] + "; user id=" + parametrosConexion[2] + "; password=" + parametrosConexion[3] + "; Initial Catalog=" + parametrosConexion[1] + "; Integrated Security = False;";
            SqlConnection connection = new SqlConnection(cadenaConexionBD);
            
            try
            {
                int fechaInt = 0;
                string valorDatos = string.Empty;
                // nDateTime holds seconds counted from this base. No time-zone conversion is
                // applied, so for example 86400 becomes "1970-01-02 00:00:00".
                DateTime fechaInicial = new DateTime(1970, 01, 01, 0, 0, 0);
                // ClaveRegistro is selected but not used when the lines are built.
                string consulta = "SELECT nEventLogIdn AS ClaveRegistro, nUserID AS NumeroEmpleado, nDateTime AS Fecha FROM TB_EVENT_LOG WHERE nEventIdn=55;";
                connection.Open();
                SqlCommand resultado = new SqlCommand(consulta, connection);

                SqlDataReader _Lector = resultado.ExecuteReader();

                while (_Lector.Read())
                {
                    // A Fecha value outside the Int32 range throws OverflowException, and a NULL
                    // value throws FormatException.
                    fechaInt = Convert.ToInt32(_Lector["Fecha"].ToString());
                    // Each line is employee number, formatted date and a literal 0, ended by "\n".
                    // For example, employee 17 with Fecha 3600 gives "17,1970-01-01 01:00:00,0".
                    // The whole export is built up in memory as one string before anything is
                    // written.
                    valorDatos += _Lector["NumeroEmpleado"] + "," + fechaInicial.AddSeconds(fechaInt).ToString("yyyy-MM-dd HH:mm:ss") + "," + 0 + "\n";
                }

                // Path.GetTempPath ends with a directory separator, so plain concatenation forms a
                // valid path. The StreamWriter replaces any existing file, and WriteLine adds one
                // more line break after the final "\n". With no matching rows, the file holds only
                // that line break.
                StreamWriter _ArchivoTemporal = new StreamWriter(Path.GetTempPath() + "registros.dat");
                _ArchivoTemporal.WriteLine(valorDatos);
                _ArchivoTemporal.Close();                                                
            
                // The finally block closes the connection again, which has no effect on an already
                // closed connection.
                connection.Close();

            }
            catch (DataException dEx)
            {
                // Only a DataException is caught and rethrown. SqlException and file errors reach
                // the caller directly, and the finally still disposes the connection.
                throw dEx;
            }
            finally
            {
                connection.Close();
                connection.Dispose();
            }
        }

        //Metodo para eliminar los registros de la base de datos de COSEC ARC en Sql
        public void BorrarBDSql(string cadenaConexion, string fecha)
        {
            // Deletes, in a SQL Server event database, every TB_EVENT_LOG row whose id is at or
            // below the id of the event stamped exactly at fecha. The connection string is built
            // from the same '|' layout as ExtraerDatosSql.
            string cadena = cadenaConexion;
            string[] parametrosConexion = cadena.Split('|');
            string cadenaConexionBD = "Data Source=" + parametrosConexion[0] + "; user id=" + parametrosConexion[2] + "; password=" + parametrosConexion[3] + "; Initial Catalog=" + parametrosConexion[1] + "; Integrated Security = False;";
            SqlConnection connection = new SqlConnection(cadenaConexionBD);
            
            try
            {
                // Only the exact empty string skips the work, and in that case no connection is
                // opened. Whitespace or any other text is sent to the server.
                if (fecha != string.Empty)
                {
                    int fechaInt = 0;

                    // The cut-off event is found by exact match on nDateTime, stored as seconds
                    // since 1970-01-01. If no row has exactly that second, ExecuteScalar returns
                    // null and nothing is deleted; if several rows match, only the first row's id
                    // is used.
                    string consultaNoReg = "SELECT nEventLogIdn AS ClaveRegistro FROM tb_event_log WHERE nDateTime = DATEDIFF(SECOND, '1970-01-01 00:00:00', @Fecha);";
                    connection.Open();

                    SqlCommand resultado = new SqlCommand(consultaNoReg, connection);
                    // fecha is passed as text, and the server converts it inside DATEDIFF, so it
                    // must be in a date format that the server can parse.
                    resultado.Parameters.AddWithValue("@Fecha", fecha);
                    object claveCorte = resultado.ExecuteScalar();
                    // Returning here still runs the finally, which closes the connection.
                    if (claveCorte == null)
                        return;
                    // The id is parsed as Int32, so an id above 2147483647 throws
                    // OverflowException.
                    fechaInt = int.Parse(claveCorte.ToString());

                    //Borrar en la base de datos
                    string cmdText = "DELETE FROM TB_EVENT_LOG WHERE nEventLogIdn <= " + fechaInt;
                    // This reuses the open connection without a transaction, so the delete takes
                    // effect as soon as it runs.
                    SqlCommand cmd = new SqlCommand(cmdText, connection);
                    cmd.ExecuteNonQuery();
                }

            }
            catch (DataException dEx)
            {
                throw dEx;
            }
            finally
            {
                connection.Close();
                connection.Dispose();
            }
        }

        //Metodo para extraer los datos de la tabla de eventos de la base de datos de COSEC ARC en MySql
        public void ExtraerDatosMySql(string cadenaConexion)
        {
            // Does the same export as ExtraerDatosSql against a MySQL event database. It writes to
            // the same temp file, so whichever export runs last decides the file's contents.
            string cadena = cadenaConexion;
            string[] parametrosConexion = cadena.Split('|');
            // The same '|' layout as the SQL Server methods is used. default command timeout=500
            // lets each command run for up to 500 seconds.
            string cadenaConexionBD = "server=" + parametrosConexion[0] + "; user id=" + parametrosConexion[2] + "; password=" + parametrosConexion[3] + "; database=" + parametrosConexion[1] + "; default command timeout=500;";
            MySqlConnection connection = new MySqlConnection(cadenaConexionBD);

            try
            {
                int fechaInt = 0;
                string valorDatos = string.Empty;
                DateTime fechaInicial = new DateTime(1970, 01, 01, 0, 0, 0);
                string consulta = "SELECT nEventLogIdn AS ClaveRegistro, nUserID AS NumeroEmpleado, nDateTime AS Fecha FROM TB_EVENT_LOG WHERE nEventIdn=55;";
                connection.Open();                
                MySqlCommand resultado = new MySqlCommand(consulta, connection);
                
                MySqlDataReader _Lector = resultado.ExecuteReader();

                while (_Lector.Read())
                {
                    // As in the SQL Server export, a Fecha value outside the Int32 range throws
                    // OverflowException.
                    fechaInt = Convert.ToInt32(_Lector["Fecha"].ToString());
                    valorDatos += _Lector["NumeroEmpleado"] + "," + fechaInicial.AddSeconds(fechaInt).ToString("yyyy-MM-dd HH:mm:ss") + "," + 0 + "\n";
                }

                // The previous registros.dat is overwritten, and its content ends with an extra
                // line break after the last "\n".
                StreamWriter _ArchivoTemporal = new StreamWriter(Path.GetTempPath() + "registros.dat");
                _ArchivoTemporal.WriteLine(valorDatos);
                _ArchivoTemporal.Close();

            }
            catch (DataException dEx)
            {
                throw dEx;
            }
            finally
            {
                connection.Close();
                connection.Dispose();
            }
        }

        //Metodo para eliminar los registros de la base de datos de COSEC ARC en MySql
        public void BorrarBDMySql(string cadenaConexion, string fecha)
        {
            // Does the same cut-off delete as BorrarBDSql for a MySQL event database, with
            // TIMESTAMPDIFF in place of DATEDIFF and the longer command timeout.
            string cadena = cadenaConexion;
            string[] parametrosConexion = cadena.Split('|');
            string cadenaConexionBD = "server=" + parametrosConexion[0] + "; user id=" + parametrosConexion[2] + "; password=" + parametrosConexion[3] + "; database=" + parametrosConexion[1] + "; default command timeout=500;";
            MySqlConnection connection = new MySqlConnection(cadenaConexionBD);

            try
            {
                if (fecha != string.Empty)
                {
                    int fechaInt = 0;

                    // The cut-off row must match fecha to the exact second. If several rows match,
                    // ExecuteScalar uses only the first row's id.
                    string consultaNoReg = "SELECT nEventLogIdn AS ClaveRegistro FROM tb_event_log WHERE nDateTime = TIMESTAMPDIFF(SECOND, '1970-01-01 00:00:00', @Fecha);";
                    connection.Open();

                    MySqlCommand resultado = new MySqlCommand(consultaNoReg, connection);
                    resultado.Parameters.AddWithValue("@Fecha", fecha);
                    object claveCorte = resultado.ExecuteScalar();
                    // With no matching row, ExecuteScalar returns null, and the method returns
                    // without deleting anything.
                    if (claveCorte == null)
                        return;
                    fechaInt = int.Parse(claveCorte.ToString());

                    //Borrar en la base de datos
                    string cmdText = "DELETE FROM TB_EVENT_LOG WHERE nEventLogIdn <= " + fechaInt;
                    MySqlCommand cmd = new MySqlCommand(cmdText, connection);
                    cmd.ExecuteNonQuery();
                }

            }
            catch (DataException dEx)
            {
                throw dEx;
            }
            finally
            {
                connection.Close();
                connection.Dispose();
            }
        }

        //Metodo para controlar los registros pasados por alto
        public void AlmacenarPosicion(double claveDispositivo, int posicion)
        {
            // Stores an integer position against a device key through stp_Guardar_Posicion in one
            // transaction. CargarPosicion reads that value back. Because no DispositivosInfo is
            // involved, only the connection is disposed.
            MySqlConnection _Conexion = new MySqlConnection();

            try
            {
                _Conexion.ConnectionString = Settings.Default.CadenaConexion;
                _Conexion.Open();

                MySqlTransaction _Transaccion = _Conexion.BeginTransaction();

                try
                {
                    MySqlCommand _Comando = new MySqlCommand();
                    _Comando.Connection = _Conexion;
                    _Comando.Transaction = _Transaccion;

                    // definir esta instancia del stored Proccedure
                    _Comando.CommandText = "stp_Guardar_Posicion";
                    _Comando.CommandType = CommandType.StoredProcedure;
                    _Comando.Parameters.AddWithValue("@ClaveDispositivo", claveDispositivo);
                    _Comando.Parameters["@ClaveDispositivo"].Direction = ParameterDirection.Input;
                    _Comando.Parameters.AddWithValue("@Posicion", posicion);
                    _Comando.Parameters["@Posicion"].Direction = ParameterDirection.Input;

                    _Comando.ExecuteNonQuery();
                    // The commit runs only once the procedure call has returned without an
                    // exception.
                    _Transaccion.Commit();

                }
                catch (DataException errDataType)
                {
                    // Handle data validation exception.
                    System.Console.WriteLine("InsertarPosicion => DatabaseBinaryWriter err: {0}",
                        errDataType.ToString());
                    // Only a DataException triggers this explicit rollback before it is rethrown.
                    _Transaccion.Rollback();
                    throw errDataType;
                }
                finally
                {
                    _Transaccion.Dispose();
                }
            }
            catch (DataException dEx)
            {
                throw dEx;
            }
            finally
            {
                _Conexion.Close();
                _Conexion.Dispose();
            }
        }

        //Metodo para cargar el numero de registro en el que se quedo el servicio
        public int CargarPosicion(double claveDispositivo)
        {
            // Returns the position that stp_Cargar_Posicion gives for the device key, using the
            // same double key type as AlmacenarPosicion.
            MySqlConnection _Conexion = new MySqlConnection();
            int posicion = 0;

            try
            {
                _Conexion.ConnectionString = Settings.Default.CadenaConexion;
                _Conexion.Open();

                MySqlCommand _Consulta = new MySqlCommand();
                _Consulta.Connection = _Conexion;
                _Consulta.CommandText = "stp_Cargar_Posicion";
                _Consulta.CommandType = CommandType.StoredProcedure;
                _Consulta.Parameters.AddWithValue("@ClaveDispositivo", claveDispositivo);
                _Consulta.Parameters["@ClaveDispositivo"].Direction = ParameterDirection.Input;

                // The connection is closed by the finally block; the reader itself is left
                // unclosed.
                MySqlDataReader _Lector = _Consulta.ExecuteReader(CommandBehavior.CloseConnection);

               
                while (_Lector.Read())
                {
                    // If several rows come back, the last one wins; with no rows the result stays
                    // 0.
                    posicion = int.Parse(_Lector["Posicion"].ToString());
                }

                return posicion;

            }
            catch (DataException dEx)
            {
                // Handle exception.
                System.Console.WriteLine("CargarPosicion => DatabaseBinaryWriter err: {0}",
                    dEx.ToString());
                // Only a DataException is logged here. A MySqlException or a FormatException from
                // parsing passes to the caller unlogged.
                throw dEx;
            }
            finally
            {
                _Conexion.Close();
                _Conexion.Dispose();
            }            
        }

        //Metodo para desechar los datos utilizados
        public void Dispose()
        {
            // The class owns no resources and declares no finalizer, so this call only suppresses
            // finalization. Every method has already closed its own connection.
            GC.SuppressFinalize(this);
        }
    }
}
