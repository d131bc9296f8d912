/*
 * Shows one of five message panels (connection error, unexpected error, question, alert,
 * information), picked by a window type and message type pair. It records the button the user
 * pressed in the public Operacion field, and appends the error text to a log file for error
 * windows. Each constructor hides every panel, lets AjustarVentanaMensaje reveal and fill one,
 * then runs FuncionesCronox.CambiarColores over the form. Callers read Operacion once the form has
 * closed. Dragging the picBarra image moves the window, and the details buttons enlarge the form
 * to show txtDetalles.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;

namespace PribeZa
{
    public partial class MensajesNuevos : Form
    {

        /// <summary>
        /// Sending these two values together reports a left-button press on the caption area, so
        /// Windows starts its own window-drag loop.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int HT_CAPTION = 0x2;
        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// Called before SendMessage so that picBarra gives up the mouse capture it took on
        /// MouseDown and the system drag can take over.
        /// </summary>
        [DllImportAttribute("user32.dll", EntryPoint = "ReleaseCapture")]
        private static extern bool ReleaseCapture();

        /// <summary>
        /// Shared helper that the click handlers use to report their own exceptions and to call
        /// FlushMemory.
        /// </summary>
        FuncionesCronox Funcion = new FuncionesCronox();

        /// <summary>
        /// The form starts 143 pixels tall, and a details button later grows it to 220.
        /// </summary>
        public MensajesNuevos(TipoVentanaMensajeCronox TipoVentana, MensajeTipoCronox TipoMensaje, string Mensaje, string Error, Color ColorFondo)
        {
            InitializeComponent();
            this.Size = new Size(this.Width, 143);



            // Every panel starts hidden so that only the one chosen below is shown; a type pair
            // that matches no case leaves all of them hidden.
            grbAlerta.Visible = false;
            grbAvisoExito.Visible = false;
            grbConexion.Visible = false;
            grbErrorInesperado.Visible = false;
            grbPregunta.Visible = false;

            AjustarVentanaMensaje(TipoVentana, TipoMensaje, Mensaje, Error, ColorFondo);

            // Runs after ColorFondo has been assigned, so ColorFondo does not overwrite any
            // colours this call sets.
            FuncionesCronox F = new FuncionesCronox();
            F.CambiarColores(this);



        }

        /// <summary>
        /// Same as the first constructor plus an optional final size. Only ancho is checked: ancho
        /// 0 keeps the 143-pixel height whatever alto holds, while ancho 400 and alto 300 resize
        /// the form to 400 by 300.
        /// </summary>
        public MensajesNuevos(TipoVentanaMensajeCronox TipoVentana, MensajeTipoCronox TipoMensaje, string Mensaje, string Error, Color ColorFondo, int ancho, int alto)
        {
            InitializeComponent();
            this.Size = new Size(this.Width, 143);



            grbAlerta.Visible = false;
            grbAvisoExito.Visible = false;
            grbConexion.Visible = false;
            grbErrorInesperado.Visible = false;
            grbPregunta.Visible = false;

            AjustarVentanaMensaje(TipoVentana, TipoMensaje, Mensaje, Error, ColorFondo);

            FuncionesCronox F = new FuncionesCronox();
            F.CambiarColores(this);
            // Applied last, so it replaces the 143-pixel height set above.
            if (ancho > 0)
            {
                this.Width = ancho;
                this.Height = alto;
            }
        }

        /// <summary>
        /// Error with Conexión uses grbConexion, and Error with Inesperado uses grbErrorInesperado;
        /// both also put Error into txtDetalles. Normal with Pregunta or Alerta uses its own panel.
        /// Normal with Información or Inesperado both use grbAvisoExito.
        /// </summary>
        private void AjustarVentanaMensaje(TipoVentanaMensajeCronox TipoVentana, MensajeTipoCronox TipoMensaje,
           string Mensaje, string Error, Color ColorFondo)
        {
            //Ajustes de tipo de ventana y de mensaje

            this.BackColor = ColorFondo;
            switch (TipoVentana)
            {
                case TipoVentanaMensajeCronox.Error:
                    switch (TipoMensaje)
                    {
                        case MensajeTipoCronox.Conexión:
                            grbConexion.Visible = true;
                            grbConexion.BackColor = ColorFondo;
                            lblerror.Text = Mensaje;
                            txtDetalles.Text = Error;
                            break;
                        case MensajeTipoCronox.Inesperado:
                            grbErrorInesperado.Visible = true;
                            grbErrorInesperado.BackColor = ColorFondo;
                            lblErrorBaseDatos.Text = Mensaje;
                            txtDetalles.Text = Error;
                            break;
                    }
                    // Every Error window is logged, including one whose message type matched no
                    // panel.
                    GuardarErrorArchivo(Error);
                    break;
                case TipoVentanaMensajeCronox.Normal:
                    switch (TipoMensaje)
                    {
                        case MensajeTipoCronox.Pregunta:
                            grbPregunta.Visible = true;
                            grbPregunta.BackColor = ColorFondo;
                            lblPregunta.Text = Mensaje;
                            break;
                        case MensajeTipoCronox.Alerta:
                            grbAlerta.Visible = true;
                            grbAlerta.BackColor = ColorFondo;
                            lblAlerta.Text = Mensaje;
                            break;
                        case MensajeTipoCronox.Información:
                            grbAvisoExito.Visible = true;
                            grbAvisoExito.BackColor = ColorFondo;
                            lblExitoMensaje.Text = Mensaje;
                            break;
                        case MensajeTipoCronox.Inesperado:
                            grbAvisoExito.Visible = true;
                            grbAvisoExito.BackColor = ColorFondo;
                            lblExitoMensaje.Text = Mensaje;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Appends Error as one line to Excepciones.log in the application's startup folder;
        /// File.AppendText creates the file if it is absent. Any failure shows a fixed message box
        /// and is not rethrown.
        /// </summary>
        public void GuardarErrorArchivo(string Error)
        {
            try
            {
                StreamWriter sw = File.AppendText(Application.StartupPath + "\\Excepciones.log");
                sw.WriteLine(Error);
                sw.Close();
            }
            catch (Exception)
            {
                MessageBox.Show("Ocurrio una excepción en el sistema. El archivo log no se puede crear. Verifique los permisos requeridos para crear archivos.");
            }
        }
        #region Eventos En Mensajes Nuevos

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Set before Close so the caller finds OK in Operacion after the dialog ends.
                this.Operacion = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                Funcion.FlushMemory();
            }
        }

        /// <summary>
        /// Closes without setting Operacion, so it keeps its earlier value, DialogResult.None
        /// unless a button changed it.
        /// </summary>
        private void btnAceptarBD_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Close();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                Funcion.FlushMemory();
            }
        }

        private void btnAlertaAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.Operacion = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                Funcion.FlushMemory();
            }
        }

        /// <summary>
        /// Disposes this form and ends the whole application, not just the dialog.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Dispose();
                Application.Exit();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                Funcion.FlushMemory();
            }
        }

        /// <summary>
        /// Reveals the error text copied into txtDetalles and grows the form from 143 to 220 pixels
        /// tall to make room for it.
        /// </summary>
        private void btnDetalles_Click(object sender, EventArgs e)
        {
            txtDetalles.Visible = true;
            this.Size = new Size(this.Size.Width, 220);
        }

        /// <summary>
        /// Same behaviour as btnDetalles, used by the unexpected-error panel.
        /// </summary>
        private void btnDetallesBD_Click(object sender, EventArgs e)
        {
            txtDetalles.Visible = true;
            this.Size = new Size(this.Size.Width, 220);
        }

        private void btnPreguntaAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Yes and No from the question panel tell the caller which answer was chosen.
                this.Operacion = System.Windows.Forms.DialogResult.Yes;
                Close();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                Funcion.FlushMemory();
            }
        }

        private void btnPreguntaCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.Operacion = System.Windows.Forms.DialogResult.No;
                Close();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                Funcion.FlushMemory();
            }
        }

        private void btnReintentar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Retry lets the caller repeat the failed connection attempt.
                this.Operacion = System.Windows.Forms.DialogResult.Retry;
                Close();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                Funcion.FlushMemory();
            }
        }
        /// <summary>
        /// Opens ConexionDB modally with this form as its argument, then acts as Retry: it sets
        /// Operacion to Retry and closes, so the caller retries with the new settings.
        /// </summary>
        private void cmdConfigurar_Click(object sender, EventArgs e)
        {
            ConexionDB C = new ConexionDB(this);
            C.ShowDialog();
            btnReintentar_Click(sender, e);

        }


        #endregion



        /// <summary>
        /// Holds the result the caller reads after closing. It is DialogResult.None until a handler
        /// sets it.
        /// </summary>
        public DialogResult Operacion;

        /// <summary>
        /// Only a left-button press starts the drag; other buttons are ignored.
        /// </summary>
        private void picBarra_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {

                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }









    }


}
