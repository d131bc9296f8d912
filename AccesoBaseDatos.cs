/*
 * Tests, stores and restores the database connection string that the data classes read from
 * Settings.Default.CadenaConexion. ProbarConexion opens and closes one connection of the chosen
 * kind. GuardarConexion records a new string in the settings and, for MySQL, also writes it
 * encrypted under LocalMachine in the registry. Conexion reloads the settings string from that
 * registry value, and writes the value first when it is absent. Both storing methods end by
 * opening a MySqlConnection, so they either return true with a string that connects or throw.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using System.Data.SqlClient;
using Microsoft.Win32;
using PribeZa.Properties;

namespace PribeZa
{
    public class AccesoBaseDatos
    {
        /// <summary>
        /// Returns true once Open succeeds. A tipo other than 0 or 1 returns false without
        /// connecting, and a failed Open throws instead of returning false.
        /// </summary>
        public bool ProbarConexion(string cadenaConexion, int tipo)
        {
            try
            {
                bool prueba = false;

                if (tipo == 0) // 0 == Mysql
                {
                    MySqlConnection cnnMySql = new MySqlConnection(cadenaConexion);
                    cnnMySql.Open();
                    prueba = true;
                    cnnMySql.Close();
                    cnnMySql.Dispose();

                }
                else if (tipo == 1) //1 == MSSQL
                {
                    SqlConnection cnnSql = new SqlConnection(cadenaConexion);
                    cnnSql.Open();
                    prueba = true;
                    cnnSql.Close();
                    cnnSql.Dispose();
                }

                return prueba;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool GuardarConexion(string cadenaConexion, short Tipo)
        {
            MySqlConnection cnn = new MySqlConnection();

            try
            {
                if (Tipo == 0)
                {
                    RegistryKey keyALTALIA;
                    Funciones udtFunciones = new Funciones();
                    keyALTALIA = Registry.LocalMachine.CreateSubKey(@"Software\FentaDor\Cronox\Opciones\");
                    // The caller's string must end with a semicolon, or the appended timeout
                    // setting merges into its last value. Desencriptar in Conexion is given the
                    // same argument set, so changing it on one side makes the stored value
                    // unreadable.
                    keyALTALIA.SetValue("CadenaConexion", udtFunciones.Encriptar(cadenaConexion + " default command timeout=500;", "<PASSPHRASE>", "<SALT>", "SHA1", 2, "<INIT_VECTOR_16B>", 256), RegistryValueKind.String);
                }

                // This runs for every Tipo, while the registry is written only for Tipo 0. The
                // test connection below is always MySQL.
                Settings.Default.CadenaConexion = cadenaConexion + " default command timeout=500;";
                Settings.Default.Save();

                cnn.ConnectionString = Settings.Default.CadenaConexion;
                cnn.Open();

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                cnn.Close();
                cnn.Dispose();
            }
        }

        public bool Conexion()
        {
            MySqlConnection cnn = new MySqlConnection();

            try
            {
                RegistryKey keyALTALIA;
                Funciones udtFunciones = new Funciones();

                // Either branch leaves an encrypted value in the registry, taken from the current
                // settings string, so the read below always finds one.
                if (Registry.LocalMachine.OpenSubKey(@"Software\FentaDor\Cronox\Opciones\") == null)
                {
                    keyALTALIA = Registry.LocalMachine.CreateSubKey(@"Software\FentaDor\Cronox\Opciones\");
                    keyALTALIA.SetValue("CadenaConexion", udtFunciones.Encriptar(Settings.Default.CadenaConexion, "<PASSPHRASE>", "<SALT>", "SHA1", 2, "<INIT_VECTOR_16B>", 256), RegistryValueKind.String);
                }
                else
                {
                    keyALTALIA = Registry.LocalMachine.CreateSubKey(@"Software\FentaDor\Cronox\Opciones\");

                    if (keyALTALIA.GetValue("CadenaConexion") == null)
                    {
                        keyALTALIA.SetValue("CadenaConexion", udtFunciones.Encriptar(Settings.Default.CadenaConexion, "<PASSPHRASE>", "<SALT>", "SHA1", 2, "<INIT_VECTOR_16B>", 256), RegistryValueKind.String);
                    }
                }

                keyALTALIA = Registry.LocalMachine.OpenSubKey(@"Software\FentaDor\Cronox\Opciones\");
                // The registry value wins: its decrypted text overwrites CadenaConexion before the
                // test connection is opened.
                Settings.Default.CadenaConexion = udtFunciones.Desencriptar(keyALTALIA.GetValue("CadenaConexion").ToString(), "<PASSPHRASE>", "<SALT>", "SHA1", 2, "<INIT_VECTOR_16B>", 256);
                Settings.Default.Save();

                cnn.ConnectionString = Settings.Default.CadenaConexion;
                cnn.Open();

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                cnn.Close();
                cnn.Dispose();
            }
        }
    }
}
