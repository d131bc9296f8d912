/*
 * Shows one of five message panels (connection error, unexpected error, question, alert,
 * information) in a single borderless dialog and reports the user's choice through the public
 * Operacion field. The constructor hides every panel and shrinks the window. AjustarVentanaMensaje
 * then picks one panel from the window type and message type, fills its label and the shared
 * details box, and for error windows appends the error text to a log file. Most button handlers
 * set Operacion to OK, Yes, No or Retry before closing, so a caller reads it once the dialog has
 * closed. Dragging the title image moves the window through Win32 messages.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices; 
using System.Windows.Forms;

namespace PribeZa
{
    public partial class Mensajes : Form
    {
        #region Mover Una Forma sin Barra de Titulo

        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HT_CAPTION tells Windows that a left click landed on the
        /// caption, which starts the system's own window-move loop even though the form has no
        /// caption bar.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int HT_CAPTION = 0x2;

        /// <summary>
        /// Both imports come from user32 and are used only by picBarra_MouseDown.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        private static extern bool ReleaseCapture();
        #endregion

        /// <summary>
        /// Holds the user's answer after the dialog closes. btnAceptarBD and btnCancelar do not set
        /// it, so it keeps its default None in those paths.
        /// </summary>
        public DialogResult Operacion;
        /// <summary>
        /// Used only to report exceptions thrown inside the button handlers, as an Inesperado
        /// message.
        /// </summary>
        Funciones Funcion = new Funciones();

        #region CONTRUCTOR
        public Mensajes(TipoVentanaMensaje TipoVentana, MensajeTipo TipoMensaje, string Mensaje, string Error,
            Color ColorFondo)
        {
            // This must run first because it creates every control that the following lines hide
            // or fill.
            InitializeComponent();
            
            // A height of 143 leaves the details text box below the visible area. The details
            // buttons later grow the height to 220 to reveal it.
            Size = new Size(this.Width, 143);
            grbAlerta.Visible = false;
            grbAvisoExito.Visible = false;
            grbConexion.Visible = false;
            grbErrorInesperado.Visible = false;
            grbPregunta.Visible = false;
            // Hiding all panels first guarantees that at most one is visible afterwards. If the
            // type combination matches no case, the dialog shows no panel at all.
            AjustarVentanaMensaje(TipoVentana, TipoMensaje, Mensaje, Error,ColorFondo);
            FuncionesCronox Mi_Funciones = new FuncionesCronox();
            // Runs after AjustarVentanaMensaje and receives the whole form, so it sees the panel
            // and colours already chosen.
            Mi_Funciones.CambiarColores(this);
        }
        #endregion

        /// <summary>
        /// File.AppendText creates Excepciones.log in the startup folder if it is missing, and each
        /// call adds the error text as one line. A failure shows a message box instead of throwing,
        /// so the dialog still opens.
        /// </summary>
        public void GuardarErrorArchivo(string Error)
        {
            try
            {
                StreamWriter TextoLog = File.AppendText(Application.StartupPath + @"\Excepciones.log");
                TextoLog.WriteLine(Error);
                TextoLog.Close();
            }
            catch (Exception)
            {
                MessageBox.Show("Ocurrio una excepción en el sistema. El archivo log no se puede crear. Verifique los permisos requeridos para crear archivos.");
            }
        }

        private void AjustarVentanaMensaje(TipoVentanaMensaje TipoVentana, MensajeTipo TipoMensaje, string Mensaje,
            string Error,Color ColorFondo)
        {
            // The chosen background colour is applied to the form here and to the visible panel
            // below, so the two match.
            BackColor = ColorFondo;

            // For example, Error with Inesperado shows grbErrorInesperado, puts Mensaje in its
            // label and Error in txtDetalles, and then logs Error. Normal with Pregunta only shows
            // grbPregunta with Mensaje.
            switch (TipoVentana)
            {
                case TipoVentanaMensaje.Error:
                    switch (TipoMensaje)
                    {

                        case MensajeTipo.Conexión:
                            grbConexion.Visible = true;
                            grbConexion.BackColor = ColorFondo;
                            lblerror.Text = Mensaje;
                            txtDetalles.Text = Error;
                            break;
                        case MensajeTipo.Inesperado:
                            grbErrorInesperado.Visible = true;
                            grbErrorInesperado.BackColor = ColorFondo;
                            lblErrorBaseDatos.Text = Mensaje;
                            txtDetalles.Text = Error;
                            break;

                    }
                    // Runs for every Error window, even when TipoMensaje matches neither inner
                    // case.
                    GuardarErrorArchivo(Error);
                    break;
                case TipoVentanaMensaje.Normal:
                    switch (TipoMensaje)
                    {
                        case MensajeTipo.Pregunta:
                            grbPregunta.Visible = true;
                            grbPregunta.BackColor = ColorFondo;
                            lblPregunta.Text = Mensaje;
                            break;
                        case MensajeTipo.Alerta:
                            grbAlerta.Visible = true;
                            grbAlerta.BackColor = ColorFondo;
                            lblAlerta.Text = Mensaje;
                            break;
                        case MensajeTipo.Información:
                            grbAvisoExito.Visible = true;
                            grbAvisoExito.BackColor = ColorFondo;
                            lblExitoMensaje.Text = Mensaje;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Metodo que procesa el resultado de la ventana cuando se hace clic en el botón Aceptar
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                // The finally block restores the default cursor and calls FlushMemory whether or
                // not Close throws.
                Cursor.Current = Cursors.WaitCursor;
                Operacion = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception Excep)
            {
                Funcion.Mensaje(Excep.StackTrace, Excep.Message, MensajeTipo.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                new FuncionesCronox().FlushMemory();
            }
        }

        /// <summary>
        /// Metodo que procesa el resultado de la ventana cuando se hace clic en el botón Aceptar de error de
        /// conexion a DB.
        /// </summary>
        private void btnAceptarBD_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Closes without setting Operacion, unlike the other accept buttons.
                Close();
            }
            catch (Exception Excep)
            {
                Funcion.Mensaje(Excep.StackTrace, Excep.Message, MensajeTipo.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                new FuncionesCronox().FlushMemory();
            }
        }
        
        /// <summary>
        /// Metodo que procesa el resultado de la ventana cuando se hace clic en el botón Aceptar de Alerta
        /// </summary>
        private void btnAlertaAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Operacion = DialogResult.OK;
                Close();
            }
            catch (Exception Excep)
            {
                Funcion.Mensaje(Excep.StackTrace, Excep.Message, MensajeTipo.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                new FuncionesCronox().FlushMemory();
            }
        }

        /// <summary>
        /// Metodo que procesa el resultado de la ventana cuando se hace clic en el botón Cancelar
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Disposes the form and then ends the whole application, not just this dialog.
                base.Dispose();
                Application.Exit();
            }
            catch (Exception Excep)
            {
                Funcion.Mensaje(Excep.StackTrace, Excep.Message, MensajeTipo.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                new FuncionesCronox().FlushMemory();
            }
        }

        private void btnDetalles_Click(object sender, EventArgs e)
        {
            txtDetalles.Visible = true;
            // Grows the window from 143 to 220 pixels high so txtDetalles, filled in the
            // constructor with the error text, becomes visible. Repeated clicks keep it at 220.
            Size = new Size(Size.Width, 220);
        }

        private void btnDetallesBD_Click(object sender, EventArgs e)
        {
            // Same as btnDetalles_Click, for the unexpected-error panel.
            txtDetalles.Visible = true;
            Size = new Size(Size.Width, 220);
        }

        /// <summary>
        /// Metodo que procesa el resultado de la ventana cuando se hace clic en el botón Aceptar de Pregunta
        /// </summary>
        private void btnPreguntaAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The question panel answers Yes or No rather than OK or Cancel.
                Operacion = DialogResult.Yes;
                Close();
            }
            catch (Exception Excep)
            {
                Funcion.Mensaje(Excep.StackTrace, Excep.Message, MensajeTipo.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                new FuncionesCronox().FlushMemory();
            }
        }

        /// <summary>
        /// Metodo que procesa el resultado de la ventana cuando se hace clic en el botón Cancelar de Pregunta
        /// </summary>
        private void btnPreguntaCancelar_Click(object sender, EventArgs e)
        {
            try
            { 
                Cursor.Current = Cursors.WaitCursor;
                Operacion = System.Windows.Forms.DialogResult.No;
                Close();
            }
            catch (Exception Excep)
            {
                Funcion.Mensaje(Excep.StackTrace, Excep.Message, MensajeTipo.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                new FuncionesCronox().FlushMemory();
            }
        }

        /// <summary>
        /// Metodo que procesa el resultado de la ventana cuando se hace clic en el botón Reintentar
        /// </summary>
        private void btnReintentar_Click(object sender, EventArgs e)
        {
            try
            { 
                Cursor.Current = Cursors.WaitCursor;
                // A caller can test for Retry to repeat the failed operation after the dialog
                // closes.
                Operacion = DialogResult.Retry;
                Close();
            }
            catch (Exception Excep)
            {
                Funcion.Mensaje(Excep.StackTrace, Excep.Message, MensajeTipo.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                new FuncionesCronox().FlushMemory();
            }

        }
        
        /// <summary>
        /// Raised when the configure button of the connection panel is clicked, with the button's
        /// own sender and event arguments.
        /// </summary>
        public delegate void Configurar(object sender, EventArgs e);
        public event Configurar Configurar_Click;
        private void cmdConfigurar_Click(object sender, EventArgs e)
        {
            // Subscribers run first, and the null-conditional call makes no subscriber a no-op.
            // Only then does the retry handler set Operacion to Retry and close the dialog.
            Configurar_Click?.Invoke(sender, e);
            btnReintentar_Click(sender, e);
        }

        private void picBarra_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag. ReleaseCapture must come first so Windows can
            // take over the mouse for the move.
            if (e.Button == MouseButtons.Left)
            {
                // Liberar la captura del ratón
                ReleaseCapture();
                // Enviar un mensaje para que Windows considere que estamos arrastrando
                // el formulario.
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }
    }
}
