/*
 * A Windows Forms dialog that collects a server, database, user and password and tests or saves
 * them as a connection string through AccesoBaseDatosControl. Accept stays disabled until a test
 * succeeds, and any later edit disables it again. The result goes back through the Tag of the form
 * passed to the constructor: true after Accept saves, null after Exit. Dragging the picture strip
 * moves the window, and F1, F11, F12 and Escape act as shortcuts.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using PribeZaControl;
using PribeZaInformacion;
using PribeZaFunciones;

namespace PribeZa
{
    public partial class ConexionDB : Form
    {
        /// <summary>
        /// ReleaseCapture and SendMessage are used together in PicBarra_MouseDown so that dragging
        /// the picture strip moves the window.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(System.IntPtr hWnd, int wMsg, int wParam, int lParam);

        private const int WM_SYSCOMMAND = 0x112;
        /// <summary>
        /// Sent as the wParam of WM_SYSCOMMAND, this asks Windows to move the window as though its
        /// caption were being dragged.
        /// </summary>
        private const int MOUSE_MOVE = 0xF012;

        /// <summary>
        /// The caller's form, which receives the dialog's outcome in its Tag.
        /// </summary>
        private Form NuevaVentana;

        private Funciones Funcion = new Funciones();

        /// <summary>
        /// Balloon for required-field errors: FrmAcceso_Load styles it, ValidarCampos shows it on
        /// the first empty field, and the TextChanged handlers hide it.
        /// </summary>
        ToolTip m_ttpAcceso = new ToolTip();

        public ConexionDB(Form Ventana)
        {
            InitializeComponent();
            NuevaVentana = Ventana;
            CambiarColores();
        }

        /// <summary>
        /// Returns true only when every field passes ValidarCampos and
        /// AccesoBaseDatosControl.ProbarConexion accepts the string. Otherwise it returns false
        /// after ValidarCampos shows its balloon, a failure message appears, or a SystemException
        /// is caught and reported.
        /// </summary>
        public bool ProbarConexion()
        {
            try
            {
                if (ValidarCampos())
                {
                    AccesoBaseDatosControl ConeccionDB = new AccesoBaseDatosControl();
                    // Text is joined as typed, in a fixed key order: server S, database D, user U
                    // and password P give "server=S; user id=U; password=P; database=D;".
                    String Conexion = "server=" + TxtNombreServidor.Text + "; user id=" + TxtNombreUsuario.Text + "; password=" + TxtContrasenia.Text + "; database=" + TxtNombreBaseDatos.Text + ";";
                    if (ConeccionDB.ProbarConexion(Conexion, 0))
                    {
                        Funcion.Mensaje("Se ha conectado.", MensajeTipo.Información);
                        return true;
                    }
                    else
                    {
                        Funcion.Mensaje("No se ha conectado.", MensajeTipo.Alerta);
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (SystemException ex)
            {
                Funcion.Mensaje("Ha fallado el intento de conexión",ex.Message, MensajeTipo.Alerta);
                return false;
            }
        }

        /// <summary>
        /// Saves the connection string built from the current fields without calling ValidarCampos
        /// first. It reports the outcome in a message box and returns false when saving fails or
        /// throws a SystemException.
        /// </summary>
        public bool ActualizarConexion()
        {
            try
            {
                AccesoBaseDatosControl ConeccionDB = new AccesoBaseDatosControl();
                string Conexion = "server=" + TxtNombreServidor.Text + "; user id=" + TxtNombreUsuario.Text + "; password=" + TxtContrasenia.Text + "; database=" + TxtNombreBaseDatos.Text + ";";
                if (ConeccionDB.GuardarConexion(Conexion, 0))
                {
                    Funcion.Mensaje("Se ha guardado la conexión.", MensajeTipo.Información);
                    return true;
                }
                else
                {
                    Funcion.Mensaje("No se ha guardado la conexion.", MensajeTipo.Información);
                    return false;
                }
            }
            catch (SystemException ex)
            {
                Funcion.Mensaje(ex.StackTrace, ex.Message, MensajeTipo.Inesperado);
                return false;
            }
        }

        private void PicBarra_MouseDown(object sender, MouseEventArgs e)
        {
            // Mouse capture is released first so that Windows can take over tracking the drag
            // started by this click.
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, MOUSE_MOVE, 0);
        }

        /// <summary>
        /// Checks the fields in screen order: server, database, user, password. It stops at the
        /// first empty one, shows the balloon beside it and moves focus there, so only one error
        /// shows at a time.
        /// </summary>
        private bool ValidarCampos()
        {

            if (TxtNombreServidor.Text == String.Empty)
            {
                // The balloon is placed at the box's right edge, halfway down its height.
                m_ttpAcceso.Show("", TxtNombreServidor, TxtNombreServidor.Width, TxtNombreServidor.Height / 2);
                m_ttpAcceso.Show("Por favor, ingrese el servidor al que se desea conectar.", TxtNombreServidor, TxtNombreServidor.Width, TxtNombreServidor.Height / 2);
                TxtNombreServidor.Focus();
                return false;
            }
            else if (TxtNombreBaseDatos.Text == String.Empty)
            {
                m_ttpAcceso.Show("", TxtNombreBaseDatos, TxtNombreBaseDatos.Width, TxtNombreBaseDatos.Height / 2);
                m_ttpAcceso.Show("Por favor, ingrese la base de datos a la que se desea conectar.", TxtNombreBaseDatos, TxtNombreBaseDatos.Width, TxtNombreBaseDatos.Height / 2);
                TxtNombreBaseDatos.Focus();
                return false;
            }
            else if (TxtNombreUsuario.Text == String.Empty)
            {
                m_ttpAcceso.Show("", TxtNombreUsuario, TxtNombreUsuario.Width, TxtNombreUsuario.Height / 2);
                m_ttpAcceso.Show("Por favor, ingrese el usuario al  que se desea conectar.", TxtNombreUsuario, TxtNombreUsuario.Width, TxtNombreUsuario.Height / 2);
                TxtNombreUsuario.Focus();
                return false;
            }
            else if (TxtContrasenia.Text == String.Empty)
            {
                m_ttpAcceso.Show("", TxtContrasenia, TxtContrasenia.Width, TxtContrasenia.Height / 2);
                m_ttpAcceso.Show("Por favor, ingrese el password al que se desea conectar.", TxtContrasenia, TxtContrasenia.Width, TxtContrasenia.Height / 2);
                TxtContrasenia.Focus();
                return false;
            }
            else
            {
                
                return true;
            }
        }

        public void CambiarColores()
        {
        }

        #region Eventos de la forma

        private void TxtNombreServidor_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter (character 13) is turned into Tab so that pressing it moves focus to the next
        /// control in tab order.
        /// </summary>
        private void TxtNombreServidor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (Char)13)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void TxtNombreServidor_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any edit disables Accept, so a changed value must be tested again before it can be
        /// accepted.
        /// </summary>
        private void TxtNombreServidor_TextChanged(object sender, EventArgs e)
        {
            BtnAceptar.Enabled = false;
            if (sender.ToString() != String.Empty)
            {
                m_ttpAcceso.Hide(TxtNombreServidor);
            }
        }

        private void TxtNombreBaseDatos_Enter(object sender, EventArgs e)
        {
        }

        private void TxtNombreBaseDatos_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (Char)13)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void TxtNombreBaseDatos_TextChanged(object sender, EventArgs e)
        {
            BtnAceptar.Enabled = false;
            if (sender.ToString() != String.Empty)
            {
                m_ttpAcceso.Hide(TxtNombreBaseDatos);
            }
        }

        private void TxtNombreUsuario_Enter(object sender, EventArgs e)
        {
        }

        private void TxtNombreUsuario_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (Char)13)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void TxtNombreUsuario_Leave(object sender, EventArgs e)
        {
        }

        private void TxtNombreBaseDatos_Leave(object sender, EventArgs e)
        {
        }

        private void TxtNombreUsuario_TextChanged(object sender, EventArgs e)
        {
            BtnAceptar.Enabled = false;
            if (sender.ToString() != String.Empty)
            {
                m_ttpAcceso.Hide(TxtNombreUsuario);
            }
        }

        private void TxtContrasenia_Enter(object sender, EventArgs e)
        {
        }

        private void TxtContrasenia_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (Char)13)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void TxtContrasenia_Leave(object sender, EventArgs e)
        {
        }

        private void TxtContrasenia_TextChanged(object sender, EventArgs e)
        {
            BtnAceptar.Enabled = false;
            if (sender.ToString() != String.Empty)
            {
                m_ttpAcceso.Hide(TxtContrasenia);
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so these shortcuts fire whichever control has focus.
        /// </summary>
        private void FrmAcceso_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F1:
                    Funcion.Mensaje("Ayuda", MensajeTipo.Información);
                    break;
                case Keys.F11:
                    BtnProbar_Click(sender, e);
                    break;
                case Keys.F12:
                    // F12 acts only while Accept is enabled, which matches clicking the enabled
                    // button.
                    if (BtnAceptar.Enabled)
                    {
                        BtnAceptar_Click(sender, e);
                        break;
                    }
                    break;
                case Keys.Escape:
                    BtnSalir_Click(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Sets the balloon's style, icon and title once for every message ValidarCampos shows,
        /// then puts focus on the server box.
        /// </summary>
        private void FrmAcceso_Load(object sender, EventArgs e)
        {
            m_ttpAcceso.IsBalloon = true;
            m_ttpAcceso.ToolTipIcon = ToolTipIcon.Error;
            m_ttpAcceso.ToolTipTitle = "Campo Obligatorio";
            TxtNombreServidor.Focus();
        }

        #endregion






        #region Eventos de los botones

        /// <summary>
        /// When ActualizarConexion saves, the caller's Tag becomes true, the same string is saved
        /// again and the dialog closes. When saving fails, a Yes to the question saves the string
        /// again, sets Tag true and closes. A No leaves the dialog open. A SystemException is shown
        /// in a message box.
        /// </summary>
        private void BtnAceptar_Click(object sender, EventArgs e)
        {
            try{
            if (this.ActualizarConexion())
            {
                NuevaVentana.Tag = true;
                AccesoBaseDatosControl Acceso = new AccesoBaseDatosControl();
                Acceso.GuardarConexion("server=" + TxtNombreServidor.Text + "; user id=" + TxtNombreUsuario.Text + "; password=" + TxtContrasenia.Text + "; database=" + TxtNombreBaseDatos.Text + ";", 0);
                this.Close();
            }else if(Funcion.Mensaje("Deseas configurarlo manualmente.", MensajeTipo.Pregunta)== DialogResult.Yes){
                AccesoBaseDatosControl Acceso = new AccesoBaseDatosControl();
                Acceso.GuardarConexion("server=" + TxtNombreServidor.Text + "; user id=" + TxtNombreUsuario.Text + "; password=" + TxtContrasenia.Text + "; database=" + TxtNombreBaseDatos.Text + ";", 0);
                NuevaVentana.Tag = true;
                this.Close();
            }
            }catch(SystemException ex){
            Funcion.Mensaje(ex.StackTrace, ex.Message, MensajeTipo.Inesperado);
            }
        }

        /// <summary>
        /// A null Tag tells the caller that no connection was accepted.
        /// </summary>
        private void BtnSalir_Click(object sender, EventArgs e)
        {
            NuevaVentana.Tag = null;
            this.Close();
        }

        /// <summary>
        /// Accept is enabled only when ProbarConexion returns true, and is disabled again after a
        /// failed test.
        /// </summary>
        private void BtnProbar_Click(object sender, EventArgs e)
        {
            try{
                if (this.ProbarConexion())
                {
                    BtnAceptar.Enabled = true;
                }
                else
                {
                    BtnAceptar.Enabled = false;
                }
            }catch(SystemException ex){
            Funcion.Mensaje(ex.StackTrace, ex.Message +"Ernesto", MensajeTipo.Alerta);
            }
        }

        #endregion
    }
}
