/*
 * Provides MySQL data access for permiso records through stored procedures: save, filtered load,
 * delete, a per-employee type lookup, and a per-employee date-range load. Each method opens a
 * fresh connection from the configured connection string and closes and disposes it in a finally
 * block, so calls are independent and share no state. Save and delete run their single command in
 * a transaction. The three read methods map rows into new PermisoInfo objects and fill only the
 * fields their result set supplies.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Data;
using System.Data.SqlClient;
using PribeZa;
using PribeZa.Properties;
namespace PribeZa
{
    /// <summary>
    /// Stateless; an instance can serve any number of calls, and Dispose has nothing to release.
    /// </summary>
    public class PermisoDatos : IDisposable
    {
        public PermisoDatos()
        {

        }

        /// <summary>
        /// Writes every editable permiso field to stp_Permisos_Guardar in one transaction; the
        /// procedure decides whether the ClavePermiso value inserts or updates.
        /// </summary>
        public void Guardar(PermisoInfo valor)
        {
            MySqlConnection conexion = new MySqlConnection();
            try
            {
                conexion.ConnectionString = Settings.Default.CadenaConexion;
                conexion.Open();
                // The transaction is committed only after ExecuteNonQuery returns, so a failure
                // inside the procedure leaves nothing committed from this call.
                MySqlTransaction MyTransaction = conexion.BeginTransaction();
                try
                {
                    MySqlCommand Comando = new MySqlCommand();
                    Comando.Connection = conexion;
                    Comando.Transaction = MyTransaction;
                    Comando.CommandText = "stp_Permisos_Guardar";
                    Comando.CommandType = CommandType.StoredProcedure;

                    // Each parameter name must equal the procedure's parameter name, because the
                    // command is bound by name.
                    Comando.Parameters.AddWithValue("@ClavePermiso", valor.ClavePermiso);
                    Comando.Parameters["@ClavePermiso"].Direction = ParameterDirection.Input;

                    Comando.Parameters.AddWithValue("@ClaveEmpleado", valor.ClaveEmpleado);
                    Comando.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;

                    Comando.Parameters.AddWithValue("@Motivo", valor.Motivo);
                    Comando.Parameters["@Motivo"].Direction = ParameterDirection.Input;

                    // AddWithValue infers the MySQL type from the .NET value, so the DateTime
                    // properties are sent as date-time values.
                    Comando.Parameters.AddWithValue("@FechaInicio", valor.FechaInicio);
                    Comando.Parameters["@FechaInicio"].Direction = ParameterDirection.Input;

                    Comando.Parameters.AddWithValue("@FechaFin", valor.FechaFin);
                    Comando.Parameters["@FechaFin"].Direction = ParameterDirection.Input;

                    Comando.Parameters.AddWithValue("@TipoPermiso", valor.TipoPermiso);
                    Comando.Parameters["@TipoPermiso"].Direction = ParameterDirection.Input;

                    Comando.Parameters.AddWithValue("@PorcentajePagarIncapacidad", valor.PorcentajePagarIncapacidad);
                    Comando.Parameters["@PorcentajePagarIncapacidad"].Direction = ParameterDirection.Input;

                    Comando.Parameters.AddWithValue("@HoraInicio", valor.HoraInicio);
                    Comando.Parameters["@HoraInicio"].Direction = ParameterDirection.Input;

                    Comando.Parameters.AddWithValue("@Duracion", valor.Duracion);
                    Comando.Parameters["@Duracion"].Direction = ParameterDirection.Input;

                    Comando.Parameters.AddWithValue("@Limite", valor.Limite);
                    Comando.Parameters["@Limite"].Direction = ParameterDirection.Input;

                    Comando.Parameters.AddWithValue("@NumeroDias", valor.NumeroDias);
                    Comando.Parameters["@NumeroDias"].Direction = ParameterDirection.Input;

                    Comando.Parameters.AddWithValue("@PersonaAutoriza", valor.PersonaAutoriza);
                    Comando.Parameters["@PersonaAutoriza"].Direction = ParameterDirection.Input;

                    // The creating user's name, NombreUsuarioCreo, is sent under the parameter
                    // name @NombreUsuario.
                    Comando.Parameters.AddWithValue("@NombreUsuario", valor.NombreUsuarioCreo);
                    Comando.Parameters["@NombreUsuario"].Direction = ParameterDirection.Input;

                    Comando.Parameters.AddWithValue("@TipoIncapacidad", valor.TipoIncapacidad);
                    Comando.Parameters["@TipoIncapacidad"].Direction = ParameterDirection.Input;

                    // The number of affected rows is ignored, so a save that changes no row does
                    // not raise an error.
                    Comando.ExecuteNonQuery();
                    MyTransaction.Commit();
                }
                catch (System.Data.DataException e)
                {
                    // Only System.Data.DataException triggers this log and rollback; other
                    // exceptions skip to the finally, which disposes the transaction.
                    Console.WriteLine("GuardarPermiso => DatabaseBinaryWriter err: {0}", e.ToString());
                    MyTransaction.Rollback();
                    throw e;
                }
                finally
                {
                    // Disposed whether the commit or the rollback ran.
                    MyTransaction.Dispose();
                }
            }
            catch (System.Data.DataException e)
            {
                throw e;
            }
            finally
            {
                // Closing before disposing is harmless if the connection never opened, for example
                // when Open threw.
                conexion.Close();
                conexion.Dispose();
            }
        }

        /// <summary>
        /// Loads permisos through stp_Permisos_Cargar and maps every returned column into a new
        /// PermisoInfo per row.
        /// </summary>
        public List<PermisoInfo> Cargar(PermisoInfo valor)
        {
            List<PermisoInfo> lista = new List<PermisoInfo>();
            MySqlConnection conexion = new MySqlConnection();
            try
            {
                conexion.ConnectionString = Settings.Default.CadenaConexion;
                conexion.Open();
                MySqlCommand Comando = new MySqlCommand();
                Comando.Connection = conexion;
                Comando.CommandText = "stp_Permisos_Cargar";
                Comando.CommandType = CommandType.StoredProcedure;

                Comando.Parameters.AddWithValue("@ClavePermiso", valor.ClavePermiso);
                Comando.Parameters["@ClavePermiso"].Direction = ParameterDirection.Input;

                Comando.Parameters.AddWithValue("@ClaveEmpleado", valor.ClaveEmpleado);
                Comando.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;

                // The date filters are taken from FechaCreacion and FechaActualizacion and sent as
                // @FechaInicio and @FechaFin, so callers set those two properties to choose the
                // range.
                Comando.Parameters.AddWithValue("@FechaInicio", valor.FechaCreacion);
                Comando.Parameters["@FechaInicio"].Direction = ParameterDirection.Input;

                Comando.Parameters.AddWithValue("@FechaFin", valor.FechaActualizacion);
                Comando.Parameters["@FechaFin"].Direction = ParameterDirection.Input;

                // ConsultaNormal is passed as-is; the procedure decides what it changes in the
                // query.
                Comando.Parameters.AddWithValue("@ConsultaNormal", valor.ConsultaNormal);
                Comando.Parameters["@ConsultaNormal"].Direction = ParameterDirection.Input;

                Comando.Parameters.AddWithValue("@PersonaAutoriza", valor.PersonaAutoriza);
                Comando.Parameters["@PersonaAutoriza"].Direction = ParameterDirection.Input;

                Comando.Parameters.AddWithValue("@TipoPermiso", valor.TipoPermiso);
                Comando.Parameters["@TipoPermiso"].Direction = ParameterDirection.Input;

                // CloseConnection ties the connection's lifetime to the reader; the finally block
                // closes the connection, which also ends the reader.
                MySqlDataReader Leer = Comando.ExecuteReader(CommandBehavior.CloseConnection);
                while (Leer.Read())
                {
                    PermisoInfo info = new PermisoInfo();
                    info.ClavePermiso = Convert.ToInt16(Leer["ClavePermiso"]);
                    info.ClaveEmpleado = Convert.ToInt16(Leer["ClaveEmpleado"]);
                    info.Nombre = Convert.ToString(Leer["Nombre"]);
                    info.Motivo = Convert.ToString(Leer["Motivo"]);
                    // A direct cast throws InvalidCastException if the column is NULL, so the
                    // procedure must return a date for every row.
                    info.FechaInicio = (DateTime)Leer["FechaInicio"];
                    info.FechaFin = (DateTime)Leer["FechaFin"];
                    info.TipoPermiso = Convert.ToInt16(Leer["TipoPermiso"]);
                    info.PorcentajePagarIncapacidad = Convert.ToInt16(Leer["PorcentajePagarIncapacidad"]);
                    // The column holds only a time of day, so a fixed date is prefixed before
                    // parsing; for example a value of 08:30:00 becomes 1900-01-01 08:30:00. Only
                    // the time part is meaningful.
                    info.HoraInicio = Convert.ToDateTime("1900-01-01 " + Leer["HoraInicio"].ToString());
                    info.Duracion = Convert.ToInt16(Leer["Duracion"]);
                    // Limite uses the same fixed-date prefix as HoraInicio, so it also carries
                    // only a time of day.
                    info.Limite = Convert.ToDateTime("1900-01-01 " + Leer["Limite"].ToString());
                    info.NumeroDias = Convert.ToInt16(Leer["NumeroDias"]);
                    info.PersonaAutoriza = Convert.ToString(Leer["PersonaAutoriza"]);
                    // Audit dates and user names are read back here but are not sent by Guardar,
                    // so the procedure or database supplies them.
                    info.FechaCreacion = (DateTime)Leer["FechaCreacion"];
                    info.FechaActualizacion = (DateTime)Leer["FechaActualizacion"];
                    info.NombreUsuarioCreo = Convert.ToString(Leer["NombreUsuarioCreo"]);
                    info.NombreUsuarioActualizo = Convert.ToString(Leer["NombreUsuarioActualizo"]);
                    info.TipoIncapacidad = Convert.ToInt16(Leer["TipoIncapacidad"]);
                    lista.Add(info);
                }

                // An empty result yields an empty list, not null.
                return lista;
            }
            catch (MySql.Data.MySqlClient.MySqlException e)
            {
                Console.WriteLine("CargarPermiso => DatabaseBinaryWriter err: {0}", e.ToString());
                throw e;
            }
            finally
            {
                conexion.Close();
                conexion.Dispose();
            }
        }

        /// <summary>
        /// Deletes one permiso by ClavePermiso through stp_Permisos_Borrar in a committed
        /// transaction; the other fields of the argument are ignored.
        /// </summary>
        public void Borrar(PermisoInfo valor)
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
                    Comando.CommandText = "stp_Permisos_Borrar";
                    Comando.CommandType = CommandType.StoredProcedure;

                    // ClavePermiso is the only value this delete needs.
                    Comando.Parameters.AddWithValue("@ClavePermiso", valor.ClavePermiso);
                    Comando.Parameters["@ClavePermiso"].Direction = ParameterDirection.Input;

                    Comando.ExecuteNonQuery();
                    MyTransaction.Commit();
                }
                catch (System.Data.DataException e)
                {
                    Console.WriteLine("BorrarPermiso => DatabaseBinaryWriter err: {0}", e.ToString());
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
        /// Returns the permiso types that stp_Permiso_Comparar finds for one employee and date;
        /// each item has only TipoPermiso set, and every other field keeps its default.
        /// </summary>
        public List<PermisoInfo> Comparar(PermisoInfo valor)
        {
            List<PermisoInfo> lista = new List<PermisoInfo>();
            MySqlConnection conexion = new MySqlConnection();
            try
            {
                conexion.ConnectionString = Settings.Default.CadenaConexion;
                conexion.Open();
                MySqlCommand Comando = new MySqlCommand();
                Comando.Connection = conexion;
                Comando.CommandText = "stp_Permiso_Comparar";
                Comando.CommandType = CommandType.StoredProcedure;

                Comando.Parameters.AddWithValue("@ClaveEmpleado", valor.ClaveEmpleado);
                Comando.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;

                // The comparison date comes from FechaCreacion, not FechaInicio, so callers must
                // set FechaCreacion before calling.
                Comando.Parameters.AddWithValue("@FechaInicio", valor.FechaCreacion);
                Comando.Parameters["@FechaInicio"].Direction = ParameterDirection.Input;

                MySqlDataReader Leer = Comando.ExecuteReader(CommandBehavior.CloseConnection);
                while (Leer.Read())
                {
                    PermisoInfo info = new PermisoInfo();
                    // A row with a NULL Tipo here would throw InvalidCastException from
                    // Convert.ToInt16.
                    info.TipoPermiso = Convert.ToInt16(Leer["TipoPermiso"]);
                    lista.Add(info);
                }

                return lista;
            }
            catch (MySql.Data.MySqlClient.MySqlException e)
            {
                Console.WriteLine("CargarPermiso => DatabaseBinaryWriter err: {0}", e.ToString());
                throw e;
            }
            finally
            {
                conexion.Close();
                conexion.Dispose();
            }
        }

        /// <summary>
        /// Loads an employee's permiso date ranges from stp_Permisos_Cargar_Dias, filtered only by
        /// ClaveEmpleado.
        /// </summary>
        public List<PermisoInfo> CargarDias(PermisoInfo valor)
        {
            List<PermisoInfo> lista = new List<PermisoInfo>();
            MySqlConnection conexion = new MySqlConnection();
            try
            {
                conexion.ConnectionString = Settings.Default.CadenaConexion;
                conexion.Open();
                MySqlCommand Comando = new MySqlCommand();
                Comando.Connection = conexion;
                Comando.CommandText = "stp_Permisos_Cargar_Dias";
                Comando.CommandType = CommandType.StoredProcedure;

                Comando.Parameters.AddWithValue("@ClaveEmpleado", valor.ClaveEmpleado);
                Comando.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;

                MySqlDataReader Leer = Comando.ExecuteReader(CommandBehavior.CloseConnection);
                while (Leer.Read())
                {
                    PermisoInfo info = new PermisoInfo();
                    // This result set names its columns Inicio, Fin and Tipo, unlike
                    // stp_Permisos_Cargar, so these names must stay in step with that procedure.
                    info.FechaInicio = (DateTime)Leer["Inicio"];
                    info.FechaFin = (DateTime)Leer["Fin"];
                    info.TipoPermiso = Convert.ToInt16(Leer["Tipo"]);
                    info.TipoIncapacidad = Convert.ToInt16(Leer["TipoIncapacidad"]);
                    lista.Add(info);
                }

                // Each entry carries only the start, end, type and incapacity type; every other
                // field keeps its default.
                return lista;
            }
            catch (MySql.Data.MySqlClient.MySqlException e)
            {
                Console.WriteLine("CargarPermiso => DatabaseBinaryWriter err: {0}", e.ToString());
                throw e;
            }
            finally
            {
                conexion.Close();
                conexion.Dispose();
            }
        }

        /// <summary>
        /// Empty because each method opens and closes its own connection; using blocks around this
        /// class release nothing.
        /// </summary>
        public void Dispose()
        {

        }
    }
}
