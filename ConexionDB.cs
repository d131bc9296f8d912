/*
 * Dialog that collects a server, database, user and password, tests a connection built from them
 * and, on acceptance, stores it. The constructor fills three fields from application settings
 * (never the password) and keeps the calling form, whose Tag becomes true on accept and null on
 * exit. Probar runs ValidarCampos and then AccesoBaseDatosControl.ProbarConexion. Only a
 * successful test enables Aceptar, and any edit to a field disables it again, so Aceptar only runs
 * on values that passed the last test. Aceptar goes through ActualizarConexion, which copies the
 * fields to settings and saves. One balloon tooltip, set up on Load, marks empty required fields.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PribeZa
{
    public partial class ConexionDB : Form
    {
        /// <summary>
        /// Win32 imports used by PicBarra_MouseDown to drag the window by the picture bar at the
        /// top.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture ( );
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage ( System . IntPtr hWnd, int wMsg, int wParam, int lParam );

        private const int WM_SYSCOMMAND=274;
        private const int MOUSE_MOVE=61458;

        /// <summary>
        /// Helper shared by every handler for message boxes; the constructor also uses it to
        /// recolor the form.
        /// </summary>
        private FuncionesCronox Funcion = new FuncionesCronox ( );
        /// <summary>
        /// Single balloon tooltip reused for all four fields; ValidarCampos shows it and each
        /// TextChanged handler hides it.
        /// </summary>
        private ToolTip m_ttpAcceso = new ToolTip ( );

        /// <summary>
        /// Ventana must not be null, because both Aceptar and Salir write to its Tag.
        /// </summary>
        public ConexionDB ( Form Ventana )
        {
            InitializeComponent ( );
            NuevaVentana = Ventana;
            Funcion . CambiarColores ( this );

            // Assigning Text fires TextChanged, which disables Aceptar, so the dialog always opens
            // needing a test. The password is never prefilled, so ValidarCampos stops at it until
            // the user types one.
            TxtNombreServidor . Text = Properties . Settings . Default . ServidorDB;
            TxtNombreUsuario . Text = Properties . Settings . Default . UsuarioDB;
            if ( Properties . Settings . Default . NombreDB != string . Empty )
                TxtNombreBaseDatos . Text = Properties . Settings . Default . NombreDB;
            else
                TxtNombreBaseDatos . Text = "";
        }

        public bool ProbarConexion ( )
        {
            try
            {
                if ( ValidarCampos ( ) )
                {
                    AccesoBaseDatosControl Acceso = new AccesoBaseDatosControl ( );
                    // Plain key=value pairs joined by semicolons, e.g. server=S; user id=U;
                    // password=P; database=D; and the same string is rebuilt in ActualizarConexion
                    // and BtnAceptar_Click, so a format change must be made in all three places.
                    string Conexion = "server=" + TxtNombreServidor . Text +
                        "; user id=" + TxtNombreUsuario . Text +
                        "; password=" + TxtContrasenia . Text + "; database=" + 
                        TxtNombreBaseDatos . Text + ";";

                    // A true result here is what lets BtnProbar_Click enable Aceptar.
                    if ( Acceso . ProbarConexion ( Conexion , 0 ) )
                    {
                        Funcion . MensajeCronox ( "Se ha conectado." , MensajeTipoCronox . Información );
                        return true;
                    }
                    else
                    {
                        Funcion . MensajeCronox ( "No se ha conectado." , MensajeTipoCronox . Alerta );
                        return false;
                    }
                }
                else
                {
                    // ValidarCampos has already shown the balloon and focused the empty field, so
                    // no message box is added here.
                    return false;
                }
            }
            catch ( SystemException ex )
            {
                // Only SystemException-derived errors are caught; the stack trace and message are
                // shown and the test counts as failed.
                Funcion . MensajeCronox ( ex . StackTrace , ex . Message , MensajeTipoCronox . Alerta );
                return false;
            }
        }
        /// <summary>
        /// Does not validate the fields itself; it relies on Aceptar being enabled only after a
        /// passing test. The settings are assigned before the save, so they change even when
        /// GuardarConexion returns false.
        /// </summary>
        public bool ActualizarConexion ( )
        {
            try
            {
                AccesoBaseDatosControl Acceso = new AccesoBaseDatosControl ( );
                string Conexion = "server=" + TxtNombreServidor . Text +
                    "; user id=" + TxtNombreUsuario . Text +
                    "; password=" + TxtContrasenia . Text + "; database=" + 
                    TxtNombreBaseDatos . Text + ";";
                // Kept for the fields of the next visit; GuardarConexion saves the settings.
                Properties . Settings . Default . ServidorDB = TxtNombreServidor . Text;
                Properties . Settings . Default . UsuarioDB = TxtNombreUsuario . Text;
                Properties . Settings . Default . NombreDB = TxtNombreBaseDatos . Text;
                
                if ( Acceso . GuardarConexion ( Conexion , 0 ) )
                {
                    Funcion . MensajeCronox ( "Se ha guardado la conexión." , MensajeTipoCronox . Información );
                    return true;
                }
                else
                {
                    // A false result here sends BtnAceptar_Click into its branch that asks whether
                    // to keep the values anyway.
                    Funcion . MensajeCronox ( "No se ha guardado la conexion." , MensajeTipoCronox . Información );
                    return false;
                }
            }
            catch ( SystemException ex )
            {
                Funcion . MensajeCronox ( ex . StackTrace , ex . Message , MensajeTipoCronox . Inesperado );
                return false;
            }
        }

        private void PicBarra_MouseDown ( object sender , MouseEventArgs e )
        {
            // Mouse capture is released first so the system command sent next can take over the
            // drag that began on the picture box.
            ReleaseCapture ( );
            SendMessage ( Handle , WM_SYSCOMMAND , MOUSE_MOVE , 0 );
        }
        private bool ValidarCampos ( )
        {
            // Fields are checked in on-screen order: server, database, user, password. Only the
            // first empty one is flagged, so after fixing it a new test reveals the next.
            // Whitespace-only text counts as filled.
            if ( TxtNombreServidor . Text == string . Empty )
            {
                // The tip is anchored at the box's right edge, halfway down; for these 219 by 26
                // boxes that is the point (219, 13).
                m_ttpAcceso . Show ( "" , TxtNombreServidor , TxtNombreServidor . Width , TxtNombreServidor . Height/2 );
                m_ttpAcceso . Show ( "Por favor, ingrese el servidor al que se desea conectar." , TxtNombreServidor ,
                TxtNombreServidor . Width , TxtNombreServidor . Height / 2 );
                TxtNombreServidor . Focus ( );
                return false;
            }

            if ( TxtNombreBaseDatos . Text == string . Empty )
            {
                m_ttpAcceso . Show ( "" , TxtNombreBaseDatos , TxtNombreBaseDatos . Width , TxtNombreBaseDatos . Height / 2 );
                m_ttpAcceso . Show ( "Por favor, ingrese la base de datos a la que se desea conectar." , TxtNombreBaseDatos ,
                TxtNombreBaseDatos . Width , TxtNombreBaseDatos . Height / 2 );
                TxtNombreBaseDatos . Focus ( );
                return false;
            }

            if ( TxtNombreUsuario . Text == string . Empty )
            {
                m_ttpAcceso . Show ( "" , TxtNombreUsuario , TxtNombreUsuario . Width , TxtNombreUsuario . Height / 2 );
                m_ttpAcceso . Show ( "Por favor, ingrese el usuario al  que se desea conectar." , TxtNombreUsuario ,
                TxtNombreUsuario . Width , TxtNombreUsuario . Height / 2 );
                TxtNombreUsuario . Focus ( );
                return false;
            }

            if ( TxtContrasenia . Text == string . Empty )
            {
                m_ttpAcceso . Show ( "" , TxtContrasenia , TxtContrasenia . Width , TxtContrasenia . Height / 2 );
                m_ttpAcceso . Show ( "Por favor, ingrese el password al que se desea conectar." , TxtContrasenia ,
                TxtContrasenia . Width , TxtContrasenia . Height / 2 );
                TxtContrasenia . Focus ( );
                return false;
            }

            return true;
        }

        #region "Cajas de Texto"
        private void TxtNombreServidor_Enter ( object sender , EventArgs e )
        {
            // While the box has focus, its background shows whether it can be edited; Leave resets
            // it to ColorSinFoco.
            if ( !TxtNombreServidor . ReadOnly )
                TxtNombreServidor . BackColor = Properties . Settings . Default . ColorEditable;
            else
                TxtNombreServidor . BackColor = Properties . Settings . Default . ColorNoEditable;
        }
        private void TxtNombreServidor_KeyPress ( object sender , KeyPressEventArgs e )
        {
            // Enter (character 13) becomes Tab, so the user moves through tab order 1, 3, 5, 7:
            // server, database, user, password.
            if ( e . KeyChar == 13 )
                SendKeys . Send ( "{Tab}" );
        }
        private void TxtNombreServidor_Leave ( object sender , EventArgs e )
        {
            TxtNombreServidor . BackColor = Properties . Settings . Default . ColorSinFoco;
        }
        private void TxtNombreServidor_TextChanged ( object sender , EventArgs e )
        {
            // Any edit invalidates the last test, so Aceptar stays off until Probar succeeds
            // again; the balloon on this box is hidden as the user types.
            BtnAceptar . Enabled = false;
            if ( sender . ToString ( ) != string . Empty )
                m_ttpAcceso . Hide ( TxtNombreServidor );
        }

        private void TxtNombreBaseDatos_Enter ( object sender , EventArgs e )
        {
            if ( !TxtNombreBaseDatos . ReadOnly )
                TxtNombreBaseDatos . BackColor = Properties . Settings . Default . ColorEditable;
            else
                TxtNombreBaseDatos . BackColor = Properties . Settings . Default . ColorNoEditable;
        }
        private void TxtNombreBaseDatos_KeyPress ( object sender , KeyPressEventArgs e )
        {
            if ( e . KeyChar == 13 )
                SendKeys . Send ( "{Tab}" );
        }
        private void TxtNombreBaseDatos_TextChanged ( object sender , EventArgs e )
        {
            // Same rule as the server box: an edit disables Aceptar until a new successful test.
            BtnAceptar . Enabled = false;
            if ( sender . ToString ( ) != string . Empty )
                m_ttpAcceso . Hide ( TxtNombreBaseDatos );
        }

        private void TxtNombreUsuario_Enter ( object sender , EventArgs e )
        {
            if ( !TxtNombreUsuario . ReadOnly )
                TxtNombreUsuario . BackColor = Properties . Settings . Default . ColorEditable;
            else
                TxtNombreUsuario . BackColor = Properties . Settings . Default . ColorNoEditable;
        }
        private void TxtNombreUsuario_KeyPress ( object sender , KeyPressEventArgs e )
        {
            if ( e . KeyChar == 13 )
                SendKeys . Send ( "{Tab}" );
        }
        private void TxtNombreUsuario_Leave ( object sender , EventArgs e )
        {
            TxtNombreUsuario . BackColor = Properties . Settings . Default . ColorSinFoco;
        }
        private void TxtNombreBaseDatos_Leave ( object sender , EventArgs e )
        {
            TxtNombreBaseDatos . BackColor = Properties . Settings . Default . ColorSinFoco;
        }
        private void TxtNombreUsuario_TextChanged ( object sender , EventArgs e )
        {
            // Same rule as the server box: an edit disables Aceptar until a new successful test.
            BtnAceptar . Enabled = false;
            if ( sender . ToString ( ) != string . Empty )
                m_ttpAcceso . Hide ( TxtNombreUsuario );
        }


        private void TxtContrasenia_Enter ( object sender , EventArgs e )
        {
            if ( !TxtContrasenia . ReadOnly )
                TxtContrasenia . BackColor = Properties . Settings . Default . ColorEditable;
            else
                TxtContrasenia . BackColor = Properties . Settings . Default . ColorNoEditable;
        }
        private void TxtContrasenia_KeyPress ( object sender , KeyPressEventArgs e )
        {
            if ( e . KeyChar == 13 )
                SendKeys . Send ( "{Tab}" );
        }
        private void TxtContrasenia_Leave ( object sender , EventArgs e )
        {
            TxtContrasenia . BackColor = Properties . Settings . Default . ColorSinFoco;
        }
        private void TxtContrasenia_TextChanged ( object sender , EventArgs e )
        {
            // Same rule as the other boxes: a changed password needs a new successful test before
            // Aceptar can run.
            BtnAceptar . Enabled = false;
            if ( sender . ToString ( ) != string . Empty )
                m_ttpAcceso . Hide ( TxtContrasenia );
        }
        #endregion

        #region "Eventos del formulario"

        private Form NuevaVentana;

        /// <summary>
        /// KeyPreview is on, so these shortcuts work while a text box has focus. F12 checks the
        /// enabled state, so the keyboard cannot skip the test the button requires; F11 and Escape
        /// always run.
        /// </summary>
        private void FrmAcceso_KeyDown ( object sender , KeyEventArgs e )
        {

            switch ( e . KeyCode )
            {
                case Keys . F1: Funcion . MensajeCronox ( "Ayuda" , MensajeTipoCronox . Información ); break;
                case Keys . F11: BtnProbar_Click ( sender , e ); break;
                case Keys . F12: if ( BtnAceptar . Enabled == true ) BtnAceptar_Click ( sender , e ); break;
                case Keys . Escape: BtnSalir_Click ( sender , e ); break;
            }
        }
        private void FrmAcceso_Load ( object sender , EventArgs e )
        {
            // The tooltip style is set once here; ValidarCampos only supplies the text and
            // position.
            m_ttpAcceso . IsBalloon = true;
            m_ttpAcceso . ToolTipIcon = ToolTipIcon . Error;
            m_ttpAcceso . ToolTipTitle = "Campo Obligatorio";

            TxtNombreServidor . Focus ( );
        }


        /// <summary>
        /// A successful save sets Tag to true and closes the dialog. If the test fails, the user is
        /// asked whether to keep the values anyway. Answering yes saves them, then sets Tag and
        /// closes; answering no, or a save that fails, leaves the dialog open and Tag unchanged.
        /// </summary>
        private void BtnAceptar_Click ( object sender , EventArgs e )
        {
            try
            {
                if ( ActualizarConexion ( ) )
                {
                    NuevaVentana . Tag = true;
                    AccesoBaseDatosControl Acceso = new AccesoBaseDatosControl ( );
                    string Conexion = "server=" + TxtNombreServidor . Text +
                        "; user id=" + TxtNombreUsuario . Text +
                        "; password=" + TxtContrasenia . Text + "; database=" + 
                        TxtNombreBaseDatos . Text + ";";
                    Acceso . GuardarConexion ( Conexion , 0 );
                    Close ( );
                }
                else
                {
                    if ( Funcion . MensajeCronox ( "Deseas configurarlo manualmente." , MensajeTipoCronox . Pregunta ) == DialogResult . Yes )
                    {
                        AccesoBaseDatosControl Acceso = new AccesoBaseDatosControl ( );
                        string Conexion = "server=" + TxtNombreServidor . Text +
                            "; user id=" + TxtNombreUsuario . Text +
                            "; password=" + TxtContrasenia . Text + "; database=" + 
                            TxtNombreBaseDatos . Text + ";";
                        Acceso . GuardarConexion ( Conexion , 0 );
                        NuevaVentana . Tag = true;
                        Close ( );
                    }
                }
            }
            catch ( SystemException ex )
            {
                Funcion . MensajeCronox ( ex . StackTrace , ex . Message , MensajeTipoCronox . Inesperado );
            }
        }
        private void BtnSalir_Click ( object sender , EventArgs e )
        {
            // Tag null marks a cancel, distinct from the true set on accept; no settings are
            // written.
            NuevaVentana . Tag = null;
            Close ( );
        }
       
        private void BtnProbar_Click ( object sender , EventArgs e )
        {
            try
            {
                // Aceptar's state mirrors the last test: a failed test and an exception caught
                // inside ProbarConexion both return false and leave it disabled.
                if ( ProbarConexion ( ) )
                    BtnAceptar . Enabled = true;
                else
                    BtnAceptar . Enabled = false;
            }
            catch ( SystemException ex )
            {
                Funcion . MensajeCronox ( ex . StackTrace , ex . Message , MensajeTipoCronox . Inesperado );
            }
        }

        #endregion
    }
}
