/*
 * Runs the start-up trial check before opening the main form. An unregistered copy keeps an
 * encrypted state code and an encrypted last-run time in two values under
 * HKLM\SOFTWARE\Microsoft\OLE. The state code chooses the path: 0 means the trial has ended, 1
 * means the trial is running, 2 means the copy was registered from the prompt. Each path either
 * exits or runs Updater and then Principal one after the other, since Application.Run blocks until
 * its form closes. Every encrypt and decrypt call uses the same key arguments, so stored values
 * stay readable.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;

namespace PribeZa
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal para la aplicación.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The registration check uses the same name pair each time a RegistrarAplicacion is
            // built below, so each one reads the same registration.
            RegistrarAplicacion RegistrarCx = new RegistrarAplicacion("CRONOX10", "EnabledCX");

            if (!RegistrarCx.Registrado)
            {
                FuncionesCronox ClassFuncionesCronox = new FuncionesCronox();
                // The key is opened writable because the state and the last-run time are rewritten
                // on most paths below.
                RegistryKey RegKeySoftware = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\OLE\\", true);

                // On first run, or if either value has been deleted, both values are reset: the
                // state goes to 1 (trial) and the time goes to now.
                if (RegKeySoftware.GetValue("LaunchOLEDCOMX") == null || RegKeySoftware.GetValue("DefaultOLEDCOMX") == null)
                {
                    RegKeySoftware.SetValue("LaunchOLEDCOMX", ClassFuncionesCronox.Encriptar("1", "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", 2, "IV_PLACEHOLDER16", 256));
                    RegKeySoftware.SetValue("DefaultOLEDCOMX", ClassFuncionesCronox.Encriptar(DateTime.Now.ToString(), "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", 2, "IV_PLACEHOLDER16", 256));
                }

                // int.Parse throws FormatException if the decrypted text is not a whole number, so
                // a corrupted value stops start-up here.
                int LaunchInfo = int.Parse(ClassFuncionesCronox.Desencriptar(RegKeySoftware.GetValue("LaunchOLEDCOMX").ToString(), "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", 2, "IV_PLACEHOLDER16", 256).ToString());

                if (LaunchInfo == 0)
                {
                    if (ClassFuncionesCronox.MensajeCronox("El periodo de prueba ha terminado. ¿Desea registrar la aplicación?", MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                    {
                        RegistrarAplicacion RegistrarCxPrincipal = new RegistrarAplicacion("CRONOX10", "EnabledCX");

                        RegistrarCxPrincipal.MostrarRegistro();

                        if (!RegistrarCxPrincipal.Registrado)
                        {
                            Application.Exit();
                            return;
                        }
                        else
                        {
                            // After registering from the expired state, the state is set to 2, so
                            // later runs take the LaunchInfo == 2 branch directly.
                            RegKeySoftware.SetValue("LaunchOLEDCOMX", ClassFuncionesCronox.Encriptar("2", "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", 2, "IV_PLACEHOLDER16", 256));
                        }

                        Application.Run(new Updater(false));
                        Application.Run(new Principal());
                        return;
                    }
                    else
                    {
                        Application.Exit();
                        return;
                    }
                }
                else if (LaunchInfo == 1)
                {
                    // A stored last-run time later than now means the clock was set back since the
                    // last run, so the trial is ended at once.
                    if (Convert.ToDateTime(ClassFuncionesCronox.Desencriptar(RegKeySoftware.GetValue("DefaultOLEDCOMX").ToString(), "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", 2, "IV_PLACEHOLDER16", 256)) > DateTime.Now)
                    {
                        RegKeySoftware.SetValue("LaunchOLEDCOMX", ClassFuncionesCronox.Encriptar("0", "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", 2, "IV_PLACEHOLDER16", 256));

                        if (ClassFuncionesCronox.MensajeCronox("El periodo de prueba ha terminado. ¿Desea registrar la aplicación?", MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                        {
                            RegistrarAplicacion RegistrarCxSegundo = new RegistrarAplicacion("CRONOX10", "EnabledCX");

                            RegistrarCxSegundo.MostrarRegistro();

                            if (!RegistrarCxSegundo.Registrado)
                            {
                                Application.Exit();
                                return;
                            }

                            Application.Run(new Updater(false));
                            Application.Run(new Principal());
                            return;
                        }
                        else
                        {
                            Application.Exit();
                            return;
                        }
                    }
                    // The current time becomes the new last-run time before the check below. The
                    // time is written with DateTime.ToString and read with Convert.ToDateTime,
                    // both using the current culture, so the two must match.
                    RegKeySoftware.SetValue("DefaultOLEDCOMX", ClassFuncionesCronox.Encriptar(DateTime.Now.ToString(), "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", 2, "IV_PLACEHOLDER16", 256));

                    DirectoryInfo DirFec = new DirectoryInfo(Application.StartupPath);

                    // The trial starts when the application folder was created. If the folder was
                    // created on day 0, a run on day 31 gives a last-run time later than day 0 +
                    // 30 and ends the trial. A folder created after the last-run time also ends
                    // it.
                    if (Convert.ToDateTime(ClassFuncionesCronox.Desencriptar(RegKeySoftware.GetValue("DefaultOLEDCOMX").ToString(), "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", 2, "IV_PLACEHOLDER16", 256)) > DirFec.CreationTime.AddDays(30) || DirFec.CreationTime > Convert.ToDateTime(ClassFuncionesCronox.Desencriptar(RegKeySoftware.GetValue("DefaultOLEDCOMX").ToString(), "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", 2, "IV_PLACEHOLDER16", 256)))
                    {
                        RegKeySoftware.SetValue("LaunchOLEDCOMX", ClassFuncionesCronox.Encriptar("0", "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", 2, "IV_PLACEHOLDER16", 256));

                        if (ClassFuncionesCronox.MensajeCronox("El periodo de prueba ha terminado. ¿Desea registrar la aplicación?", MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                        {
                            RegistrarAplicacion RegistrarCxFin = new RegistrarAplicacion("CRONOX10", "EnabledCX");

                            RegistrarCxFin.MostrarRegistro();

                            if (!RegistrarCxFin.Registrado)
                            {
                                Application.Exit();
                                return;
                            }

                            Application.Run(new Updater(false));
                            Application.Run(new Principal());
                            return;
                        }
                        else
                        {
                            Application.Exit();
                            return;
                        }
                    }

                    // A run inside the trial opens only Principal and skips Updater.
                    Application.Run(new Principal());
                    return;
                }
                else if (LaunchInfo == 2)
                {
                    Application.Run(new Updater(false));
                    Application.Run(new Principal());
                    return;
                }
                else
                {
                    // Any other decoded state exits without showing a message.
                    Application.Exit();
                    return;
                }
            }
            else
            {
                Application.Run(new Updater(false));
                Application.Run(new Principal());
            }
        }
    }
}
