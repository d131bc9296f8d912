//Sistema        : ALTALIA
//Fuente         : GrupoDatos.cs
//Descripcion    : Clase para interacturas directamente con la informacion de la tabla [Grupos]

using System;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Data;
using PribeZa.Properties;

namespace PribeZa
{
    /// <summary>
    /// Saves, loads and deletes user groups with their per-module privileges through MySQL stored
    /// procedures, opening a separate connection from CadenaConexion in each method and closing it
    /// in finally. Guardar writes the group and replaces its privilege rows inside one transaction,
    /// so the group row, the delete and every insert commit together. Cargar reads a flat result in
    /// which each row carries group columns plus one privilege, and folds consecutive rows with the
    /// same ClaveGrupo into one GrupoInfo. Guardar, Cargar and Borrar each dispose the GrupoInfo
    /// they receive, so callers must treat it as consumed.
    /// </summary>
    public class GrupoDatos : IDisposable
    {
        #region Constructores

        public GrupoDatos() { }

        #endregion

        #region Métodos

       /// <summary>
       /// Guarda los datos de un grupo
       /// </summary>
        public void Guardar(GrupoInfo valor)
        {
            // The group row is written first, then all of the group's privileges are deleted and
            // the current list is inserted. This replaces the privileges rather than merging them,
            // so an empty Privilegios list leaves the group with no privilege rows after commit.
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
                    comando.CommandText = "stp_Grupos_Guardar";
                    comando.CommandType = CommandType.StoredProcedure;

                    comando.Parameters.AddWithValue("@ClaveGrupo", valor.ClaveGrupo);
                    comando.Parameters["@ClaveGrupo"].Direction = ParameterDirection.Input;
                    comando.Parameters.AddWithValue("@Nombre", valor.Nombre);
                    comando.Parameters["@Nombre"].Direction = ParameterDirection.Input;
                    // NombreUsuarioCreo is sent under the parameter name @NombreUsuario, the same
                    // name Cargar uses for the lookup.
                    comando.Parameters.AddWithValue("@NombreUsuario", valor.NombreUsuarioCreo);
                    comando.Parameters["@NombreUsuario"].Direction = ParameterDirection.Input;

                    comando.ExecuteNonQuery();

                    // The same command object is reused for the next procedures, so the previous
                    // parameters are removed before new ones are added.
                    comando.Parameters.Clear();
                    comando.CommandText = "stp_Privilegios_Borrar";
                    comando.CommandType = CommandType.StoredProcedure;
                    comando.Parameters.Clear();


                    // The delete is keyed by valor.ClaveGrupo, the group just saved.
                    comando.Parameters.AddWithValue("@ClaveGrupo", valor.ClaveGrupo);
                    comando.Parameters["@ClaveGrupo"].Direction = ParameterDirection.Input;

                    comando.ExecuteNonQuery();

                    comando.CommandText = "stp_Privilegios_Guardar";
                    comando.CommandType = CommandType.StoredProcedure;
                    // Each insert takes ClaveGrupo from the privilege item, not from valor, so
                    // items must carry the saved group's key for their rows to belong to the group
                    // just cleared.
                    foreach (PrivilegiosInfo Item in valor.Privilegios)
                    {
                        // Cleared on every pass because AddWithValue appends; without it, the
                        // second item would add a duplicate set of parameter names.
                        comando.Parameters.Clear();

                        comando.Parameters.AddWithValue("@ClaveGrupo", Item.ClaveGrupo);
                        comando.Parameters["@ClaveGrupo"].Direction = ParameterDirection.Input;
                        comando.Parameters.AddWithValue("@Modulo", Item.Modulo);
                        comando.Parameters["@Modulo"].Direction = ParameterDirection.Input;
                        comando.Parameters.AddWithValue("@Visualizar", Item.Visualizar);
                        comando.Parameters["@Visualizar"].Direction = ParameterDirection.Input;
                        comando.Parameters.AddWithValue("@Crear", Item.Crear);
                        comando.Parameters["@Crear"].Direction = ParameterDirection.Input;
                        comando.Parameters.AddWithValue("@Modificar", Item.Modificar);
                        comando.Parameters["@Modificar"].Direction = ParameterDirection.Input;
                        comando.Parameters.AddWithValue("@Eliminar", Item.Eliminar);
                        comando.Parameters["@Eliminar"].Direction = ParameterDirection.Input;
                        comando.Parameters.AddWithValue("@VerReporte", Item.VerReporte);
                        comando.Parameters["@VerReporte"].Direction = ParameterDirection.Input;
                        comando.Parameters.AddWithValue("@ExportarExcel", Item.ExportarExcel);
                        comando.Parameters["@ExportarExcel"].Direction = ParameterDirection.Input;
                        comando.Parameters.AddWithValue("@Cancelar", Item.Cancelar);
                        comando.Parameters["@Cancelar"].Direction = ParameterDirection.Input;
                        comando.Parameters.AddWithValue("@Timbrar", Item.Timbrar);
                        comando.Parameters["@Timbrar"].Direction = ParameterDirection.Input;

                        comando.ExecuteNonQuery();
                    }
                    
                    // Committed only after the last insert, so an exception at any earlier step
                    // leaves none of the group write, delete or inserts committed.
                    tx.Commit();

                }
                catch (DataException ex)
                {
                    // Rollback runs only for DataException, after the error is written to the
                    // console; the exception is then rethrown.
                    Console.WriteLine("GuardarGrupo => DatabaseBinaryWriter err: {0}", ex.ToString());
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
                valor.Dispose();
            }
        }

        /// <summary>
        /// Returns one GrupoInfo per run of consecutive rows sharing a ClaveGrupo, so the
        /// procedure's rows must arrive grouped by that key; a key that reappears later becomes a
        /// second entry. The four filter values come from valor, and CargarPrivilegios decides
        /// whether privilege columns are read.
        /// </summary>
        public List<GrupoInfo> Cargar(GrupoInfo valor)
        {

            List<GrupoInfo> lista = new List<GrupoInfo>();
            MySqlConnection conexion = new MySqlConnection();

            try
            {
                conexion.ConnectionString = Settings.Default.CadenaConexion;
                conexion.Open();

                MySqlCommand comando = new MySqlCommand();
                comando.Connection = conexion;
                comando.CommandText = "stp_Grupos_Cargar";
                comando.CommandType = System.Data.CommandType.StoredProcedure;

                comando.Parameters.AddWithValue("@ClaveGrupo", valor.ClaveGrupo);
                comando.Parameters["@ClaveGrupo"].Direction = ParameterDirection.Input;
                comando.Parameters.AddWithValue("@Nombre", valor.Nombre);
                comando.Parameters["@Nombre"].Direction = ParameterDirection.Input;
                comando.Parameters.AddWithValue("@NombreUsuario", valor.NombreUsuarioCreo);
                comando.Parameters["@NombreUsuario"].Direction = ParameterDirection.Input;
                comando.Parameters.AddWithValue("@ConsultaNormal", valor.ConsultaNormal);
                comando.Parameters["@ConsultaNormal"].Direction = ParameterDirection.Input;




                MySqlDataReader resultado = comando.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

                // ClavePrincipal holds the key of the group being built and starts at 0, so
                // leading rows whose ClaveGrupo is 0 take the else branch without opening a group.
                // Primera records whether any group has been opened yet.
                short ClavePrincipal = 0;
                short ClaveNueva = 0;
                Boolean Primera = false;

                GrupoInfo info = new GrupoInfo();
                List<PrivilegiosInfo> ListaPrivilegios = new List<PrivilegiosInfo>();

                // Example: keys 3, 3, 5 with CargarPrivilegios 1. Row one opens group 3 with one
                // privilege and row two adds a second. Row three stores group 3 with two
                // privileges and opens group 5, and the block after the loop stores group 5,
                // giving two entries.
                while (resultado.Read())
                {
                    ClaveNueva = Convert.ToInt16(resultado["ClaveGrupo"]);

                    if (ClaveNueva != ClavePrincipal)
                    {
                        ClavePrincipal = Convert.ToInt16(resultado["ClaveGrupo"]);

                        // The group built so far is stored only when a group has already been
                        // opened, which skips the empty GrupoInfo created before the loop.
                        if (Primera == true)
                        {
                            info.Privilegios = ListaPrivilegios;
                            lista.Add(info);
                        }

                        Primera = true;

                        info = new GrupoInfo();
                        info.ClaveGrupo = Convert.ToInt16(resultado["ClaveGrupo"]);
                        info.Nombre = Convert.ToString(resultado["NombreGrupo"]);
                        // These are direct casts to DateTime, so a NULL date column throws
                        // InvalidCastException instead of giving a default value.
                        info.FechaCreacion = (DateTime)(resultado["FechaCreacion"]);
                        info.FechaActualizacion = (DateTime)(resultado["FechaActualizacion"]);
                        info.NombreUsuarioCreo = Convert.ToString(resultado["NombreUsuarioCreo"]);
                        info.NombreUsuarioActualizo = Convert.ToString(resultado["NombreUsuarioActualizo"]);

                        // Each group gets a fresh list, because the previous list now belongs to
                        // the GrupoInfo just stored.
                        ListaPrivilegios = new List<PrivilegiosInfo>();

                        // When CargarPrivilegios is anything other than 1, groups are still built
                        // from the rows, but their Privilegios lists stay empty.
                        if(valor.CargarPrivilegios == 1)
                        {
                            PrivilegiosInfo Privilegio = new PrivilegiosInfo();

                            Privilegio.Modulo = Convert.ToString(resultado["Modulo"]);
                            Privilegio.Visualizar = Convert.ToInt16(resultado["Visualizar"]);
                            Privilegio.Crear = Convert.ToInt16(resultado["Crear"]);
                            Privilegio.Modificar = Convert.ToInt16(resultado["Modificar"]);
                            Privilegio.Eliminar = Convert.ToInt16(resultado["Eliminar"]);
                            Privilegio.VerReporte = Convert.ToInt16(resultado["VerReporte"]);
                            Privilegio.ExportarExcel = Convert.ToInt16(resultado["ExportarExcel"]);
                            Privilegio.Cancelar = Convert.ToInt16(resultado["Cancelar"]);
                            Privilegio.Timbrar = Convert.ToInt16(resultado["Timbrar"]);

                            ListaPrivilegios.Add(Privilegio);
                        }
                    }
                    else
                    {
                        if (valor.CargarPrivilegios == 1)
                        {
                            PrivilegiosInfo Privilegio = new PrivilegiosInfo();

                            Privilegio.Modulo = Convert.ToString(resultado["Modulo"]);
                            Privilegio.Visualizar = Convert.ToInt16(resultado["Visualizar"]);
                            Privilegio.Crear = Convert.ToInt16(resultado["Crear"]);
                            Privilegio.Modificar = Convert.ToInt16(resultado["Modificar"]);
                            Privilegio.Eliminar = Convert.ToInt16(resultado["Eliminar"]);
                            Privilegio.VerReporte = Convert.ToInt16(resultado["VerReporte"]);
                            Privilegio.ExportarExcel = Convert.ToInt16(resultado["ExportarExcel"]);
                            Privilegio.Cancelar = Convert.ToInt16(resultado["Cancelar"]);
                            Privilegio.Timbrar = Convert.ToInt16(resultado["Timbrar"]);

                            ListaPrivilegios.Add(Privilegio);
                        }
                    }
                }

                // The last group has no key change after it, so it is stored here. With no rows,
                // Primera stays false and an empty list is returned.
                if (Primera == true)
                {
                    info.Privilegios = ListaPrivilegios;
                    lista.Add(info);
                }
                return lista;
            }

            catch (MySqlException ex)
            {
                Console.WriteLine("CargarGrupo => DatabaseBinaryWriter err: {0}", ex.ToString());
                // A bare throw rethrows the caught exception with its original stack trace.
                throw;
            }
            finally
            {
                conexion.Close();
                conexion.Dispose();
                valor.Dispose();
            }
        }

        /// <summary>
        /// Calls only stp_Grupos_Borrar, keyed by valor.ClaveGrupo, inside its own transaction;
        /// valor is disposed afterwards.
        /// </summary>
        public void Borrar(GrupoInfo valor)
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
                    comando.CommandText = "stp_Grupos_Borrar";
                    comando.CommandType = CommandType.StoredProcedure;

                    comando.Parameters.AddWithValue("@ClaveGrupo", valor.ClaveGrupo);
                    comando.Parameters["@ClaveGrupo"].Direction = ParameterDirection.Input;

                    comando.ExecuteNonQuery();
                    tx.Commit();
                }
                catch (DataException ex)
                {
                    Console.WriteLine("GuardarGrupo => DatabaseBinaryWriter err: {0}", ex.ToString());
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
                valor.Dispose();
            }
        }
        #endregion

        #region Miembros de IDisposable

        public void Dispose()
        {

            // Tells the garbage collector not to run a finalizer for this instance; the class
            // holds no resources of its own.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
