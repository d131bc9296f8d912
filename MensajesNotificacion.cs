/*
 * Shows a single notification dialog whose visible panel depends on the window type and message
 * kind chosen in the constructor. The chosen panel gets the caller's text and background color.
 * The Error text goes into a hidden details box and is appended to a log file. Each button stores
 * the user's choice in Operacion and closes the form, so the caller shows the dialog and reads
 * Operacion afterwards. A picture strip stands in for the title bar and drags the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

namespace PribeZa
{
    public partial class MensajesNotificacion : Form
    {
        /// <summary>
        /// Holds the user's choice for the caller. It stays at its default, DialogResult.None, when
        /// the form closes through a handler that does not assign it, such as btnAceptarBD_Click.
        /// </summary>
        public DialogResult Operacion;

        #region Mover Formulario
        /// <summary>
        /// These are the Win32 values for a non-client left-button press and the caption hit-test
        /// area.
        /// </summary>
        const int WM_NCLBUTTONDOWN = 161;
        const int HT_CAPTION = 2;

        [DllImport("user32.dll")]
        static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        static extern bool ReleaseCapture();

        /// <summary>
        /// The form has no control box, so this picture acts as the title bar and lets the user
        /// drag the window.
        /// </summary>
        private void picBarra_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The mouse capture must be released first. The sent message then makes Windows
                // treat the press as a click on the caption and start its own window move.
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }
        #endregion

        #region Inicialización
        public MensajesNotificacion(TipoVentanaMensaje TipoVentana, MensajeTipo TipoMensaje, string Mensaje, string Error, Color ColorFondo)
        {
            InitializeComponent();

            //Ocultamos los controles de la ventana de mensaje por defecto
            this.Size = new Size(this.Width, 143);
            // GbxErrorAlerta is not hidden here, so its visibility before AjustarVentanaMensaje
            // runs comes from the designer resources.
            this.GrbAlerta.Visible = false;
            this.GrbInformacion.Visible = false;
            this.GrbConexion.Visible = false;
            this.GrbErrorInesperado.Visible = false;
            this.GrbPregunta.Visible = false;

            //Ajustamos los controles según los parámetros enviados
            AjustarVentanaMensaje(TipoVentana, TipoMensaje, Mensaje, Error, ColorFondo);
        }
        /// <summary>
        /// Uses an outer switch on the window type and an inner switch on the message kind. A
        /// pairing with no case, such as Normal with Conexión, still sets the form color but makes
        /// no panel visible.
        /// </summary>
        private void AjustarVentanaMensaje(TipoVentanaMensaje TipoVentana, MensajeTipo TipoMensaje, string Mensaje, string Error, Color ColorFondo)
        {
            this.BackColor = ColorFondo;

            switch (TipoVentana)
            {
                ///Si la ventana es de tipo error
                case TipoVentanaMensaje.Error:
                    switch (TipoMensaje)
                    {
                        /// Si el error es de conexión
                        case MensajeTipo.Conexión:
                            //Visualizamos la etiqueta
                            this.GrbConexion.Visible = true;
                            this.GrbConexion.BackColor = ColorFondo;
                            this.lblerror.Text = Mensaje;
                            // The Error text stays in the hidden details box until a details
                            // button reveals it.
                            this.txtDetalles.Text = Error;
                            break;

                        /// Si el error es inesperado
                        case MensajeTipo.Inesperado:
                            //Visualizamos la etiqueta
                            this.GrbErrorInesperado.Visible = true;
                            this.GrbConexion.BackColor = ColorFondo;
                            this.lblErrorBaseDatos.Text = Mensaje;
                            this.txtDetalles.Text = Error;
                            break;

                        /// Si el error es de alerta
                        case MensajeTipo.Alerta:
                            //Visualizamos la etiqueta
                            this.GbxErrorAlerta.Visible = true;
                            this.GrbConexion.BackColor = ColorFondo;
                            this.LblAlertaError.Text = Mensaje;
                            this.txtDetalles.Text = Error;
                            break;
                    }
                    // Runs for every Error window, even when the inner switch matched no case.
                    GuardarErrorArchivo(Error);
                    break;

                ///Si la ventana es normal
                case TipoVentanaMensaje.Normal:
                    switch (TipoMensaje)
                    {
                        /// Si el mensaje es de pregunta
                        case MensajeTipo.Pregunta:
                            //Visualizamos la etiqueta
                            this.GrbPregunta.Visible = true;
                            this.GrbPregunta.BackColor = ColorFondo;
                            this.lblPregunta.Text = Mensaje;
                            break;

                        /// Si el mensaje es de alerta
                        case MensajeTipo.Alerta:
                            //Visualizamos la etiqueta
                            this.GrbAlerta.Visible = true;
                            this.GrbAlerta.BackColor = ColorFondo;
                            this.lblAlerta.Text = Mensaje;
                            break;

                        /// Si el mensaje es de Información
                        case MensajeTipo.Información:
                            this.GrbInformacion.Visible = true;
                            this.GrbInformacion.BackColor = ColorFondo;
                            this.lblExitoMensaje.Text = Mensaje;
                            break;
                    }
                    break;
            }
        }

        //Proceso para guardar Errores detectados en un archivo log
        public void GuardarErrorArchivo(string Error)
        {
            try
            {
                StreamWriter _Escritura;
                // Appends to Excepciones.log in the executable's folder and creates the file if it
                // is missing. Each call adds the whole Error string followed by one line break.
                _Escritura = File.AppendText(Application.StartupPath + "\\" + "Excepciones.log");
                _Escritura.WriteLine(Error);
                _Escritura.Close();
            }
            catch (Exception)
            {
                // Any failure to open or write the file ends up here, so the dialog still appears.
                MessageBox.Show("Ocurrio una excepción en el sistema. El archivo log no se puede crear. Verifique los permisos requeridos para crear archivos.");
            }
        }
        #endregion

        #region Botones de Acción
        /// <summary>
        /// The designer also wires BtnAceptarAlerta to this handler.
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            this.Operacion = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// Closes without setting Operacion, so the caller sees whatever value it already had.
        /// </summary>
        private void btnAceptarBD_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btnAlertaAceptar_Click(object sender, EventArgs e)
        {
            this.Operacion = DialogResult.OK;
            this.Close();
        }
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Ends the whole application instead of just closing this dialog.
            Application.Exit();
        }
        /// <summary>
        /// Grows the form from its compact height of 143 to 220 so the details box fits below the
        /// panel.
        /// </summary>
        private void btnDetalles_Click(object sender, EventArgs e)
        {
            this.txtDetalles.Visible = true;
            this.Size = new Size(this.Size.Width, 220);
        }
        /// <summary>
        /// Shared by btnDetallesBD and BtnDetallesAlerta, and it behaves the same as
        /// btnDetalles_Click.
        /// </summary>
        private void btnDetallesBD_Click(object sender, EventArgs e)
        {
            this.txtDetalles.Visible = true;
            this.Size = new Size(this.Size.Width, 220);
        }
        private void btnPreguntaAceptar_Click(object sender, EventArgs e)
        {
            this.Operacion = DialogResult.Yes;
            this.Close();
        }
        private void btnPreguntaCancelar_Click(object sender, EventArgs e)
        {
            this.Operacion = DialogResult.No;
            this.Close();
        }
        private void btnReintentar_Click(object sender, EventArgs e)
        {
            this.Operacion = DialogResult.Retry;
            this.Close();
        }
        private void cmdConfigurar_Click(object sender, EventArgs e)
        {
            // Opens ConexionDB modally, passing this form to it. When ConexionDB closes, the retry
            // handler runs, so Operacion becomes Retry and this dialog closes.
            ConexionDB CBD = new ConexionDB(this);
            CBD.ShowDialog();
            btnReintentar_Click(sender, new EventArgs());
        } 
        #endregion
    }
}
