/*
 * Reads the application's connection string into Conexion when the form loads and proposes a dated
 * .sql file in the user's personal folder, which Examinar can replace. Respaldar starts the dump
 * program with the server, port, user and database from Conexion and passes the password through
 * the environment. It then waits for the program to finish and reports either success or the
 * program's error output. Conexion is set only in Load, so both buttons depend on Load having run
 * first.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace PribeZa
{
    /// <summary>
    /// Respaldo de la base de datos: the database the connection string names is written, tables,
    /// data and stored procedures, into the file the user picks by MariaDB's own dump program
    /// (mariadb-dump, or mysqldump where that is the name).
    /// </summary>
    public partial class RespaldosDB : Form
    {
        private FuncionesCronox Funcion = new FuncionesCronox();
        private MySqlConnectionStringBuilder Conexion;

        public RespaldosDB()
        {
            InitializeComponent();
            Funcion.CambiarColores(this);
        }

        private void RespaldosDB_Load(object sender, EventArgs e)
        {
            Conexion = new MySqlConnectionStringBuilder(Properties.Settings.Default.CadenaConexion);
            TxtBaseDatos.Text = Conexion.Database;
            // The default name is the database name followed by the current time as yyyyMMdd_HHmm,
            // so two backups started in the same minute get the same default file.
            TxtRuta.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Conexion.Database + "_" + DateTime.Now.ToString("yyyyMMdd_HHmm") + ".sql");
        }

        private void BtnExaminar_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog Dialogo = new SaveFileDialog { Filter = "Respaldo de base de datos (*.sql)|*.sql", FileName = TxtRuta.Text })
                if (Dialogo.ShowDialog(this) == DialogResult.OK)
                    TxtRuta.Text = Dialogo.FileName;
        }

        private void TsbRespaldar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // mariadb-dump is chosen only if /usr/bin/mariadb-dump exists; otherwise mysqldump
                // must be found on the PATH. --single-transaction dumps one consistent snapshot,
                // --routines adds stored procedures, and --result-file sends the output to the
                // quoted path.
                ProcessStartInfo Respaldo = new ProcessStartInfo(File.Exists("/usr/bin/mariadb-dump") ? "mariadb-dump" : "mysqldump",
                    "--routines --single-transaction -h " + Conexion.Server + " -P " + Conexion.Port + " -u " + Conexion.UserID + " --result-file=\"" + TxtRuta.Text + "\" " + Conexion.Database);
                // UseShellExecute must be false for the error redirect and the
                // EnvironmentVariables entry to take effect.
                Respaldo.UseShellExecute = false;
                Respaldo.RedirectStandardError = true;
                // The dump program reads the password from MYSQL_PWD, so the password never
                // appears among the arguments.
                Respaldo.EnvironmentVariables["MYSQL_PWD"] = Conexion.Password;
                using (Process Proceso = Process.Start(Respaldo))
                {
                    // Standard error is read to the end before WaitForExit, so a full pipe cannot
                    // stall the child while this thread waits for it.
                    string Error = Proceso.StandardError.ReadToEnd();
                    Proceso.WaitForExit();
                    // Only exit code zero counts as success; any other code shows the captured
                    // error text.
                    if (Proceso.ExitCode == 0)
                        Funcion.MensajeCronox("Se ha creado con éxito el respaldo de la base de datos.", MensajeTipoCronox.Información);
                    else
                        Funcion.MensajeCronox("Respaldo", Error, MensajeTipoCronox.Inesperado);
                }
            }
            catch (Exception ex)
            {
                // This also catches a failed Process.Start, such as when neither program name can
                // be found.
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void TsbSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
