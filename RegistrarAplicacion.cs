/*
 * Checks and reports an application's license state from a registry value named by AplicacionKey
 * under the Winlogon key of LocalMachine. Each check reads the value, passes it through
 * Funciones.Desencriptar with AplicacionID and fixed parameters, and splits the result on '|'.
 * Registrado and RegistradoAddenda compare the third field with the processed output of the
 * Registrar or RegistrarAddenda form's CargarDetalles. The Mostrar methods open those forms.
 * CargarTotalUsuarios and MostrarSerial read the fourth field, and MostrarSerial also builds a
 * formatted serial from the first three fields.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using PribeZa;

namespace PribeZa
{
    public class RegistrarAplicacion
    {
        /// <summary>
        /// AplicacionID is the password for every Desencriptar and Encriptar call and the start of
        /// both salts, so it must match the one used when the registry value was written.
        /// </summary>
        private string AplicacionID = string.Empty;
        /// <summary>
        /// Used both as the registry value name and as the product selector in CargarClave.
        /// </summary>
        private string AplicacionKey = string.Empty;
        /// <summary>
        /// When true, MostrarRegistro opens the dialog even if the application is already
        /// registered.
        /// </summary>
        private bool Mostrar = false;
        private bool MostrarAddenda = false;
        
        public RegistrarAplicacion(string AplicacionID, string AplicacionKey)
        {
            this.AplicacionID = AplicacionID;
            this.AplicacionKey = AplicacionKey;
        }

        /// <summary>
        /// Same as the two-argument constructor, but also sets whether the dialog shows for an
        /// already registered application.
        /// </summary>
        public RegistrarAplicacion(string AplicacionID, string AplicacionKey,bool Mostrar)
        {
            this.AplicacionID = AplicacionID;
            this.AplicacionKey = AplicacionKey;
            this.Mostrar = Mostrar;
        }

        /// <summary>
        /// Returns the MD5 of the UTF-8 bytes as 32 uppercase hex characters, two per byte.
        /// </summary>
        protected string GetMD5Hash(string Cadena)
        {
            MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider();
            //debido a que el método no tipa de forma nativa la matriz de bytes 
            //se debe transformar la de cadena de caracteres a arreglo de bytes mediante UF8Encoder
            byte[] hashedBytes = md5Hasher.ComputeHash(Encoding.UTF8.GetBytes(Cadena));
            //volvemos a transformar el arreglo a tipo cadena por medio de conversión hexadecimal
            StringBuilder hashedStr = new StringBuilder();
            foreach (byte hashedByte in hashedBytes)
            {
                hashedStr.Append(hashedByte.ToString("x2").ToUpper());
            }
            return hashedStr.ToString();
        }

        /// <summary>
        /// Reads a decimal string and returns it in uppercase hex, e.g. "13050" gives "32FA".
        /// int.Parse throws on non-numeric or empty input.
        /// </summary>
        protected string ConvertirHEX(string cadena)
        {
            return int.Parse(cadena.ToString()).ToString("X");
        }
    
        /// <summary>
        /// Maps AplicacionKey, and for some keys the PID, to a product code from "0" to "17". An
        /// unknown key, or a known key with an unlisted PID (e.g. EnabledVM with "3"), reaches the
        /// final return and yields an empty string.
        /// </summary>
        protected string CargarClave(string PID)
        {
            switch (AplicacionKey)
            {
                #region Máquinas Virtuales
                case "EnabledVM":
                    switch (PID)
                    {
                        case "0":
                            return "0";
                        case "1":
                            return "1";
                        case "2":
                            return "2";
                    }
                    break;
                case "EnabledVMG":
                    return "3";
                case "EnabledVMF":
                    switch (PID)
                    {
                        case "0":
                            return "4";
                        case "1":
                            return "5";
                    }
                    break;
                #endregion

                #region Seguridad Terminal
                case "EnabledST":
                    return "6";
                #endregion
 
                #region Multi-Impresión
                case "EnabledMI":
                    return "7";
                #endregion

                #region Dynamics
                case "EnabledDY":
                    return "8";
                case "EnabledDYS":
                    return "9";
                #endregion

                #region Poliza
                case "EnabledPL":
                    return "10";
                #endregion

                #region Facturación
                case "EnabledFR":
                    return "11";
                #endregion

                // For this key the PID is matched against fixed strings, e.g. "50" gives "13".
                case "EnabledCX":
                    switch (PID)
                    {
                        case "10":
                            return "12";
                        case "50":
                            return "13";
                        case "300":
                            return "14";
                        case "0":
                            return "15";
                    }
                    break;
                #region PolizaFiscal
                case "EnabledPF":
                    return "16";
                #endregion

                #region JasperExport
                case "EnabledJE":
                    return "17";
                #endregion

            }
            return string.Empty;
        } 

        /// <summary>
        /// True only when the registry value exists, its processed form has at least three '|'
        /// fields once empty ones are removed, and the third field equals the processed
        /// CargarDetalles result of a new Registrar form.
        /// </summary>
        public bool Registrado
        {
            get
            {
                Funciones Funcion = new Funciones();
                Microsoft.Win32.RegistryKey R = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Winlogon\", true);
                if (R != null)
                {
                    if (R.GetValue(AplicacionKey) == null)
                    {
                        return false;
                    }
                    string clave = Funcion.Desencriptar(R.GetValue(AplicacionKey).ToString(), AplicacionID, AplicacionID + "salt", "SHA1", 2, "@1G2a7R4cWT7k7K0", 256);
                    string[] valoresClave = clave.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    if (valoresClave.Length >= 3)
                    {
                        Registrar Reg = new Registrar(AplicacionID, AplicacionKey);
                        // This call uses a different salt suffix and fixed string from the
                        // registry read above, so the two processing steps are not
                        // interchangeable.
                        string Clave_3 = Funcion.Desencriptar(Reg.CargarDetalles(), AplicacionID, AplicacionID + "Za1ta", "SHA1", 2, "@9X1aTR4wWT6k7K5", 256);
                        return (valoresClave[2] == Clave_3);
                    }
                    return false;

                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Same check as Registrado, but the reference value comes from a RegistrarAddenda form.
        /// </summary>
        public bool RegistradoAddenda
        {
            get
            {
                Funciones Funcion = new Funciones();
                Microsoft.Win32.RegistryKey R = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Winlogon\", true);
                if (R.GetValue(AplicacionKey) == null)
                {
                    return false;
                }
                string clave = Funcion.Desencriptar(R.GetValue(AplicacionKey).ToString(), AplicacionID, AplicacionID + "salt", "SHA1", 2, "@1G2a7R4cWT7k7K0", 256);
                string[] valoresClave = clave.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                if (valoresClave.Length >= 3)
                {
                    RegistrarAddenda Reg = new RegistrarAddenda(AplicacionID, AplicacionKey);
                    string Clave_3 = Funcion.Desencriptar(Reg.CargarDetalles(), AplicacionID, AplicacionID + "Za1ta", "SHA1", 2, "@9X1aTR4wWT6k7K5", 256);
                    return (valoresClave[2] == Clave_3);
                }
                return false;
            }
        }

        /// <summary>
        /// The Registrado getter reads the registry on each use. The modal dialog blocks until it
        /// closes, then the form is disposed.
        /// </summary>
        public void MostrarRegistro()
        {
            if (!Registrado)
            {
                Registrar RegistrarAplicacion = new Registrar(AplicacionID, AplicacionKey);
                RegistrarAplicacion.ShowDialog();
                RegistrarAplicacion.Dispose();
            }
            else
            {
                if (Mostrar)
                {
                    Registrar RegistrarAplicacion = new Registrar(AplicacionID, AplicacionKey);
                    RegistrarAplicacion.ShowDialog();
                    RegistrarAplicacion.Dispose();
                }
            }
        }

        /// <summary>
        /// Opens the RegistrarAddenda dialog when RegistradoAddenda is false, or when
        /// MostrarAddenda is true.
        /// </summary>
        public void MostrarRegistroAddenda()
        {
            if (!RegistradoAddenda)
            {
                RegistrarAddenda RegistrarAplicacion = new RegistrarAddenda(AplicacionID, AplicacionKey);
                RegistrarAplicacion.ShowDialog();
                RegistrarAplicacion.Dispose();
            }
            else
            {
                if (MostrarAddenda)
                {
                    RegistrarAddenda RegistrarAplicacion = new RegistrarAddenda(AplicacionID, AplicacionKey);
                    RegistrarAplicacion.ShowDialog();
                    RegistrarAplicacion.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the fourth field as an integer. It returns -1 when the value is missing or the
        /// field count is not exactly four. If the field is not an integer, TryParse leaves Retorno
        /// at 0, so 0 is returned.
        /// </summary>
        public int CargarTotalUsuarios()
        {
            Funciones Func = new Funciones();
            Microsoft.Win32.RegistryKey R = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Winlogon\", true);
            if (R.GetValue(AplicacionKey) == null)
                return -1;

            string clave = Func.Desencriptar(R.GetValue(AplicacionKey).ToString(), AplicacionID, AplicacionID + "salt", "SHA1", 2, "@1G2a7R4cWT7k7K0", 256);
            string[] valoresClave = clave.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            if (valoresClave.Length == 4)
            {
                int Retorno = -1;
                int.TryParse(valoresClave[3], out Retorno);
                return Retorno;
            }
            return -1;
        }

        public string MostrarSerial()
        {
            #region Extraer Datos de la Aplicacion
            Funciones Func = new Funciones();
            Microsoft.Win32.RegistryKey R = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Winlogon\", true);
            if (R.GetValue(AplicacionKey) == null)
                return string.Empty;

            string clave = Func.Desencriptar(R.GetValue(AplicacionKey).ToString(), AplicacionID, AplicacionID + "salt", "SHA1", 2, "@1G2a7R4cWT7k7K0", 256);
            string[] valoresClave = clave.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            // At least four fields are needed because indexes 0 to 3 are read below.
            if (valoresClave.Length < 4)
                return string.Empty;
            #endregion
            
            // Fields 0 and 1 become the password and salt for encrypting field 2. The result is
            // then hashed to 32 hex characters.
            string Serial = Func.Encriptar(valoresClave[2].ToString().Trim(),valoresClave[0].ToString().Trim(),valoresClave[1].ToString().Trim(), "SHA1", 2, "@1B2c3D4e5F6g7H8", 256);
            StringBuilder Sb = new StringBuilder();
            Serial = GetMD5Hash(Serial);
            // Groups the hash: at each i that is a multiple of 5 from 5 to 30, it appends the
            // previous five characters and a dash. At i = 31 it appends the last two characters
            // and stops. The result is six 5-character groups followed by two characters, e.g.
            // "ABCDE-…-UVWXY-Z1".
            for (int i = 0; i < Serial.Length; i++)
            {
                if (i % 5 == 0 && i != 0)
                {
                    if (i < 31)
                        Sb.Append(Serial.Substring(i - 5, 5) + "-");
                }
                else
                {
                    if (i > 30)
                    {
                        Sb.Append(Serial.Substring(i - 1));
                        break;
                    }
                }
            }
            
            // Prefix code: the CargarClave code padded to 2 digits, followed by field 3 padded to
            // 3 digits, read as decimal and written as 5-digit hex. Example: EnabledCX with "50"
            // gives "13" + "050" = 13050, which is 32FA, so the prefix is "EIT-032FA-". An empty
            // code pads to "00".
            return "EIT-" + ConvertirHEX(CargarClave(valoresClave[3]).PadLeft(2, '0') + valoresClave[3].ToString().PadLeft(3, '0')).PadLeft(5, '0') + "-" + Sb.ToString();
        }
    }
}
