/*
 * Lets the user pick a configured device, a record format and a file, then stores the file's
 * punches as that device's through DescargarRegistros. Load fills the device combo in the order of
 * Lista, so the selected combo index finds the matching DispositivosInfo when downloading. The
 * format combo chooses between the badge/date/mode path and the fixed-width path. On either path,
 * when the device's GenerarEmpleado is set, unknown employees are created before the punches are
 * stored. The last record returned is shown only when storing ends without an exception.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PribeZa
{
    /// <summary>
    /// Descargar Desde Archivo: stores the punches of a file downloaded from a clock as that
    /// device's (DescargarRegistros), creating first the employees it doesn't know when the
    /// device says so. A file is either "badge,date time,mode" lines or the other brand's
    /// fixed-width lines.
    /// </summary>
    public partial class ExaminarArchivo : Form
    {
        private FuncionesCronox Funcion = new FuncionesCronox();
        /// <summary>
        /// Devices loaded at Load. Item i of DdlDispositivo is Lista[i], so the two must be filled
        /// together and kept in the same order.
        /// </summary>
        private List<DispositivosInfo> Lista = new List<DispositivosInfo>();

        public ExaminarArchivo()
        {
            InitializeComponent();
            Funcion.CambiarColores(this);
        }

        private void ExaminarArchivo_Load(object sender, EventArgs e)
        {
            try
            {
                Funcion.Restricciones(this, "DescargarDesdeArchivo");
                Lista = new DispositivosControl().Cargar(new DispositivosInfo());
                foreach (DispositivosInfo Dispositivo in Lista)
                    DdlDispositivo.Items.Add(Dispositivo.Nombre);
                // Selects the first format by default, so SelectedIndex is 0 or 1 when
                // downloading. Any index other than 0 takes the fixed-width path.
                DdlFormato.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private void BtnExaminar_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog Dialogo = new OpenFileDialog())
            {
                Dialogo.Title = "Archivo de registros";
                Dialogo.Filter = "Registros (*.dat;*.txt)|*.dat;*.txt|Todos los archivos (*.*)|*.*";
                if (Dialogo.ShowDialog(this) == DialogResult.OK)
                    TxtArchivo.Text = Dialogo.FileName;
            }
        }

        private void TsbDescargar_Click(object sender, EventArgs e)
        {
            // A device must be chosen and the path must name an existing file. TxtArchivo is
            // read-only, so it holds only what the dialog returned.
            if (DdlDispositivo.SelectedIndex < 0 || !System.IO.File.Exists(TxtArchivo.Text))
            {
                Funcion.MensajeCronox("Por favor seleccione el dispositivo y el archivo de registros", MensajeTipoCronox.Alerta);
                return;
            }
            DispositivosInfo Dispositivo = Lista[DdlDispositivo.SelectedIndex];
            DescargarRegistros Descarga = new DescargarRegistros();
            string Ultimo;
            try
            {
                Cursor = Cursors.WaitCursor;
                if (DdlFormato.SelectedIndex == 0)
                {
                    if (Dispositivo.GenerarEmpleado)
                        Descarga.CrearEmpleadoInexistenteFingerPrint(TxtArchivo.Text, 0);
                    // The history of the punches read goes beside the program, as the device download keeps it.
                    Ultimo = Descarga.AlmacenarRegistros(TxtArchivo.Text, Application.StartupPath + "\\" + Dispositivo.Clave + "-" + Dispositivo.Nombre + ".dat", Dispositivo.ClaveDispositivo, Dispositivo.SegundosRegistro, false, new DateTime(1900, 1, 1));
                }
                else
                {
                    if (Dispositivo.GenerarEmpleado)
                        Descarga.CrearEmpleadoInexistenteOtro(TxtArchivo.Text, 0);
                    Ultimo = Descarga.AlmacenarRegistrosOtro(TxtArchivo.Text, Dispositivo.SegundosRegistro);
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
                // Returning here skips the success message, and the finally block still restores
                // the cursor.
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            Funcion.MensajeCronox("Se han almacenado los registros del archivo. Último registro: " + Ultimo, MensajeTipoCronox.Información);
        }

        private void TsbSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
