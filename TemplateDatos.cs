/*
 * Saves, loads and deletes employee fingerprint templates in a MySQL database through three stored
 * procedures. Each public method opens its own connection from the configured connection string
 * and builds a stored-procedure command from the fields of the TemplateInfo it receives. In its
 * finally block it closes the connection and disposes that TemplateInfo, on success as well as on
 * failure. The reader type decides how template bytes move between the object and the database:
 * BioMini and clock templates are byte arrays, Biopod templates sit in unmanaged memory behind a
 * pointer, and DigitalPersona templates are strings. Loading also rebuilds the employee's record,
 * including an optional photo.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;

using MySql.Data.MySqlClient;
using PribeZa.Properties;

namespace PribeZa
{
    /// <summary>
    /// Holds no state, so one instance can serve any number of calls in any order.
    /// </summary>
    public class TemplateDatos : IDisposable
    {
        public TemplateDatos(){
        }

        private enum TipoLector{
            BioMini = 0,
            Biopod = 1,
            DigitalPersona = 2,
            // The tc300/tc350 clocks' templates (LeerInterfazTC), bytes kept as BioMini's.
            LectorTC = 300
        }

        /// <summary>
        /// Runs stp_Templates_Guardar inside a transaction that is committed only after the
        /// procedure returns; on a DataException it logs, rolls back and rethrows.
        /// </summary>
        public void Guardar(TemplateInfo valor) {
            MySqlConnection conexion = new MySqlConnection();
            try {
                conexion.ConnectionString = Settings.Default.CadenaConexion;
                conexion.Open();

                MySqlTransaction transaccion = conexion.BeginTransaction();
                try {
                    MySqlCommand comando = new MySqlCommand();
                    comando.Connection = conexion;
                    comando.Transaction = transaccion;

                    comando.CommandText = "stp_Templates_Guardar";
                    comando.CommandType = CommandType.StoredProcedure;

                    // Only one @Template parameter is added, chosen by reader type.
                    switch (valor.TipoLector)
                    {
                        case (int)TipoLector.LectorTC:
                        case (int)TipoLector.BioMini:
                            comando.Parameters.AddWithValue("@Template", valor.TemplateBiomini);
                            comando.Parameters["@Template"].Direction = ParameterDirection.Input;
                            break;

                        case (int)TipoLector.Biopod:
                            // The procedure needs a byte array, so exactly TamanioTemplate bytes
                            // are copied out of the unmanaged Biopod buffer; with a size of 400,
                            // bytes 0 to 399 after the pointer are read, so the size must not
                            // exceed that buffer.
                            byte[] arrByte = new Byte[valor.TamanioTemplate];
                            Marshal.Copy(valor.TemplateBiopod, arrByte, 0, valor.TamanioTemplate);

                            comando.Parameters.AddWithValue("@Template", arrByte);
                            comando.Parameters["@Template"].Direction = ParameterDirection.Input;
                            break;

                        case (int)TipoLector.DigitalPersona:
                            comando.Parameters.AddWithValue("@Template", valor.TemplateDigitalPersona);
                            comando.Parameters["@Template"].Direction = ParameterDirection.Input;
                            break;
                    }

                    comando.Parameters.AddWithValue("@ClaveTemplate", valor.ClaveTemplate);
                    comando.Parameters["@ClaveTemplate"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@TamanioTemplate", valor.TamanioTemplate);
                    comando.Parameters["@TamanioTemplate"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@Dedo", valor.Dedo);
                    comando.Parameters["@Dedo"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@ClaveEmpleado", valor.ClaveEmpleado);
                    comando.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;

                    comando.Parameters.AddWithValue("@TipoLector", valor.TipoLector);
                    comando.Parameters["@TipoLector"].Direction = ParameterDirection.Input;

                    comando.ExecuteNonQuery();
                    transaccion.Commit();
                } catch (DataException ex) {
                    Console.WriteLine("GuardarTemplate => DatabaseBinaryWriter err: {0}", ex.ToString());
                    transaccion.Rollback();
                    throw ex;
                } finally {
                    transaccion.Dispose();
                }
            } catch (DataException ex) {
                throw ex;
            } finally {
                // This runs even when Open fails, so valor is disposed on every path.
                conexion.Close();
                conexion.Dispose();
                valor.Dispose();
            }
        }

        /// <summary>
        /// Runs stp_Templates_Cargar filtered by template key, finger, employee and reader type,
        /// and returns one TemplateInfo per row, or an empty list when no row matches.
        /// </summary>
        public List<TemplateInfo> Cargar(TemplateInfo valor) {
            List<TemplateInfo> r = new List<TemplateInfo>();
            MySqlConnection conexion = new MySqlConnection();
            try {
                conexion.ConnectionString = Settings.Default.CadenaConexion;
                conexion.Open();

                MySqlCommand comando = new MySqlCommand();
                comando.Connection = conexion;

                comando.CommandText = "stp_Templates_Cargar";
                comando.CommandType = CommandType.StoredProcedure;
                
                comando.Parameters.AddWithValue("@ClaveTemplate", valor.ClaveTemplate);
                comando.Parameters["@ClaveTemplate"].Direction = ParameterDirection.Input;

                comando.Parameters.AddWithValue("@Dedo", valor.Dedo);
                comando.Parameters["@Dedo"].Direction = ParameterDirection.Input;

                comando.Parameters.AddWithValue("@ClaveEmpleado", valor.ClaveEmpleado);
                comando.Parameters["@ClaveEmpleado"].Direction = ParameterDirection.Input;

                comando.Parameters.AddWithValue("@TipoLector", valor.TipoLector);
                comando.Parameters["@TipoLector"].Direction = ParameterDirection.Input;

                // CloseConnection ties the connection's life to the reader; the finally block
                // below closes it as well.
                MySqlDataReader cursor = comando.ExecuteReader(CommandBehavior.CloseConnection);
                while (cursor.Read()) {
                    TemplateInfo i = new TemplateInfo();

                    // Numeric columns are read through ToString and int.Parse, so a NULL becomes
                    // an empty string and throws FormatException, which is not caught by the
                    // MySqlException handler and skips its log line.
                    i.ClaveTemplate = int.Parse(cursor["ClaveTemplate"].ToString());
                    i.ClaveEmpleado = int.Parse(cursor["ClaveEmpleado"].ToString());
                    i.NumeroEmpleado = int.Parse(cursor["NumeroEmpleado"].ToString());
                    i.Nombre = Convert.ToString(cursor["Nombre"]);
                    i.FechaNacimiento = Convert.ToDateTime(cursor["FechaNacimiento"].ToString());
                    i.TipoLector = (int)Convert.ToInt16(cursor["TipoLector"]);

                    Int32 TamanioTemplate = Convert.ToInt32(cursor["TamanioTemplate"]);
                    // The stored size passes through Int16, so a value above 32767 wraps (40000
                    // becomes -25536), while the buffer and the read below use the full Int32
                    // value.
                    i.TamanioTemplate = (int)(Int16)TamanioTemplate;
                    byte[] template = new byte[TamanioTemplate];
                    // Copies TamanioTemplate bytes from the start of the Template column into the
                    // buffer.
                    cursor.GetBytes(cursor.GetOrdinal("Template"), 0, template, 0, TamanioTemplate);

                    switch (i.TipoLector)
                    {
                        case (int)TipoLector.LectorTC:
                        case (int)TipoLector.BioMini:
                            i.TemplateBiomini = template;
                            break;

                        case (int)TipoLector.Biopod:
                            // The unmanaged block is not freed here; the returned object holds the
                            // only reference to it.
                            IntPtr ptrtemplate = Marshal.AllocHGlobal(TamanioTemplate);
                            Marshal.Copy(template, 0, ptrtemplate, TamanioTemplate);
                            i.TemplateBiopod = ptrtemplate;
                            break;

                        case (int)TipoLector.DigitalPersona:
                            // Bytes are decoded with the platform default encoding, so the
                            // resulting string depends on the machine's settings.
                            i.TemplateDigitalPersona = System.Text.Encoding.Default.GetString(template);
                            break;
                    }

                    i.Dedo = (int)Convert.ToInt16(cursor["Dedo"]);

                    // The empty catch means a NULL, missing or undecodable photo leaves
                    // FotografiaEmpleado unset and the row still loads.
                    try
                    {
                        // Read through Int32 so photos larger than 32767 bytes load as well.
                        i.TamanioFotografia = Convert.ToInt32(cursor["TamanioFotografia"]);
                        byte[] fotografia = new byte[i.TamanioFotografia];
                        cursor.GetBytes(cursor.GetOrdinal("Fotografia"), 0, fotografia, 0, i.TamanioFotografia);
                        i.FotografiaEmpleado = BytesToImg(fotografia);
                    }
                    catch{ }

                    i.EstadoEmpresa = Convert.ToString(cursor["EstadoEmpresa"]);
                    i.Puesto = Convert.ToString(cursor["Puesto"]);
                    i.UsarSoloClave = Convert.ToBoolean(cursor["UsarSoloClave"]);
                    i.ClaveHorario = (int)Convert.ToInt16(cursor["ClaveHorario"]);
                    i.SalidaLaboral = Convert.ToBoolean(cursor["SalidaLaboral"]);
                    i.FormaPago = (int)Convert.ToInt16(cursor["FormaPago"]);
                    i.RetardosFaltas = (int)Convert.ToInt16(cursor["RetardosFaltas"]);
                    i.Reemplazar = Convert.ToBoolean(cursor["Reemplazar"]);
                    // The date goes through a string and Convert.ToDateTime, which parses with the
                    // current culture.
                    i.FechaReemplazar = Convert.ToDateTime(cursor["FechaReemplazar"].ToString());

                    r.Add(i);
                }

                return r;
            } catch (MySqlException ex) {
                Console.WriteLine("CargarTemplate => DatabaseBinaryWriter err: {0}", ex.ToString());
                throw ex;
            } finally {
                // Disposes the filter argument only, not the TemplateInfo objects in the returned
                // list.
                conexion.Close();
                conexion.Dispose();
                valor.Dispose();
            }
        }

        /// <summary>
        /// Runs stp_Templates_Borrar with the same transaction pattern as Guardar, but sends only
        /// ClaveTemplate; the other fields of valor are ignored.
        /// </summary>
        public void Borrar(TemplateInfo valor) {
            MySqlConnection conexion = new MySqlConnection();
            try {
                conexion.ConnectionString = Settings.Default.CadenaConexion;
                conexion.Open();

                MySqlTransaction transaccion = conexion.BeginTransaction();
                try {
                    MySqlCommand comando = new MySqlCommand();
                    comando.Connection = conexion;
                    comando.Transaction = transaccion;

                    comando.CommandText = "stp_Templates_Borrar";
                    comando.CommandType = CommandType.StoredProcedure;
                    
                    comando.Parameters.AddWithValue("@ClaveTemplate", valor.ClaveTemplate);
                    comando.Parameters["@ClaveTemplate"].Direction = ParameterDirection.Input;

                    comando.ExecuteNonQuery();
                    transaccion.Commit();
                } catch (DataException ex) {
                    Console.WriteLine("BorrarTemplate => DatabaseBinaryWriter err: {0}", ex.ToString());
                    transaccion.Rollback();
                    throw ex;
                } finally {
                    transaccion.Dispose();
                }
            } catch (DataException ex) {
                throw ex;
            } finally {
                conexion.Close();
                conexion.Dispose();
                valor.Dispose();
            }
        }

        /// <summary>
        /// The format is taken from the bytes themselves; invalid data throws, which the empty
        /// catch in Cargar absorbs. The stream is left open because GDI+ needs the source stream
        /// for as long as an Image built from it is in use.
        /// </summary>
        private System.Drawing.Image BytesToImg(byte[] bmpBytes){
            System.IO.MemoryStream ms = new MemoryStream(bmpBytes);
            System.Drawing.Image returnImage = System.Drawing.Image.FromStream(ms);
            return returnImage;
        }

        #region " IDisposable Support "
        /// <summary>
        /// Empty because every connection, transaction and command is created and closed within a
        /// single call.
        /// </summary>
        public void Dispose() {
        }
        #endregion
    }
}
