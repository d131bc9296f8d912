/*
 * Lets the signed-in user change their password in a dialog. Guardar, or F12 through KeyPreview,
 * runs ValidarCampos and then checks that the two new entries match. Only then does
 * ActualizarContraseña load the stored record for the user key kept in settings, encrypt the typed
 * current password with Funcion.Encriptar, compare the two, and save the encrypted new password.
 * One shared tooltip shows validation balloons, and each box's TextChanged hides its balloon
 * again. Focus handlers recolor the boxes from settings colors, and dragging the picture bar moves
 * the window.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PribeZa
{
    /// <summary>
    /// Permite el cambio de contraseña
    /// </summary>
    public partial class CambioContrasena : Form
    {
        //Permite mover la ventana
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();

        /// <summary>
        /// Used with ReleaseCapture: dropping the mouse capture held by the picture bar lets the
        /// system command sent to the form's handle take over the drag, so the window follows the
        /// mouse.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(System.IntPtr hWnd, int wMsg, int wParam, int lParam);

        const int WM_SYSCOMMAND = 0x0112;
        /// <summary>
        /// Passed as wParam with WM_SYSCOMMAND in PicBarra_MouseDown to start moving the window.
        /// </summary>
        const int MOUSE_MOVE = 0xF012;

        /// <summary>
        /// One tooltip shared by all three password boxes. Load styles it as an error balloon,
        /// ValidarCampos shows it, and the TextChanged handlers hide it per box.
        /// </summary>
        ToolTip m_ttpEmpleados = new ToolTip();//Variable para el ToolTip
        FuncionesCronox Funcion = new FuncionesCronox();

        public CambioContrasena()
        {
            InitializeComponent();
            Funcion.CambiarColores(this);
            // The name box only shows whose password changes, so it is read-only and uses the
            // non-editable color.
            TxtNombreUsuario.ReadOnly = true;
            TxtNombreUsuario.BackColor = Properties.Settings.Default.ColorNoEditable;
            TxtNombreUsuario.Text = Properties.Settings.Default.NombreUsuario;
        }

        /// <summary>
        /// Reached only after ValidarCampos passed and both new entries match. On success the
        /// dialog closes; otherwise the three boxes are cleared for another try.
        /// </summary>
        private void ActualizarContraseña()
        {
            try
            {
                UsuarioControl UC = new UsuarioControl();
                UsuarioInfo UI = new UsuarioInfo();

                UI.ClaveUsuario = Properties.Settings.Default.ClaveUsuario;
                // Looks up the user by key and uses only the first row. An empty list makes the
                // index throw ArgumentOutOfRangeException, a SystemException, which the catch
                // below reports as unexpected.
                List<UsuarioInfo> Listado = UC.Cargar(UI);
                string ClaveActual = Listado[0].Contrasena;

                string ClaveActualEncriptada;
                // The typed current password is encrypted with the same arguments as the new one
                // further down, so it matches only a stored value produced the same way. Changing
                // the arguments in one call but not the other stops every comparison from
                // matching.
                ClaveActualEncriptada = Funcion.Encriptar(TxtContrasenaActual.Text, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "sha1", 2, "IV_PLACEHOLDER16", 256);
                if (ClaveActual.Equals(ClaveActualEncriptada))
                {
                    // A fresh info object, so only the user key and the new encrypted password go
                    // to ActualizarContrasena.
                    UI = new UsuarioInfo();
                    UI.ClaveUsuario = Properties.Settings.Default.ClaveUsuario;
                    UI.Contrasena = Funcion.Encriptar(TxtContrasenaNueva.Text, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "sha1", 2, "IV_PLACEHOLDER16", 256);
                    UC.ActualizarContrasena(UI);
                    Funcion.MensajeCronox("Se ha actualizado con éxito la contraseña.", MensajeTipoCronox.Información);
                    this.Close();
                }
                else
                {
                    // A wrong current password clears all three boxes, not just the current one,
                    // and returns focus to the current box.
                    Funcion.MensajeCronox("Debes de proporcionar la contraseña actual para poder cambiarla.", MensajeTipoCronox.Información);
                    LimpiarControles();
                    TxtContrasenaActual.Focus();
                }
            }
            catch (SystemException ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally 
            {
                Cursors.Default.ToString();
            }
        }

        private void LimpiarControles()
        {
            TxtContrasenaActual.Text = String.Empty;
            TxtContrasenaNueva.Text = String.Empty;
            TxtContrasenaNuevaR.Text = String.Empty;
        }

        /// <summary>
        /// Checks the boxes in tab order and stops at the first empty one: a balloon next to it,
        /// focus there, false. Example: current filled, new empty gives a balloon on the new box
        /// and false, and the repeat box is not checked. Only emptiness is tested, not length or
        /// content.
        /// </summary>
        private bool ValidarCampos()
        {
            if (TxtContrasenaActual.Text == String.Empty)
            {
                
                // Offsets are relative to the box: its right edge, half its height down.
                m_ttpEmpleados.Show("",TxtContrasenaActual,TxtContrasenaActual.Width,TxtContrasenaActual.Height/2);
                m_ttpEmpleados.Show("Por favor, ingrese una contraseña a modificar.", TxtContrasenaActual, TxtContrasenaActual.Width, TxtContrasenaActual.Height / 2);
                TxtContrasenaActual.Focus();
                return false;
            }

            if (TxtContrasenaNueva.Text == String.Empty)
            {
                
                m_ttpEmpleados.Show("",TxtContrasenaNueva,TxtContrasenaNueva.Width,TxtContrasenaNueva.Height/2);
                m_ttpEmpleados.Show("Por favor, ingrese una nueva contraseña.", TxtContrasenaNueva, TxtContrasenaNueva.Width, TxtContrasenaNueva.Height / 2);
                TxtContrasenaNueva.Focus();
                return false;
            }

            if (TxtContrasenaNuevaR.Text == String.Empty)
            {
                
                m_ttpEmpleados.Show("",TxtContrasenaNuevaR,TxtContrasenaNuevaR.Width,TxtContrasenaNuevaR.Height/2);
                m_ttpEmpleados.Show("Por favor, ingrese otra vez una nueva contraseña.", TxtContrasenaNuevaR, TxtContrasenaNuevaR.Width, TxtContrasenaNuevaR.Height / 2);
                TxtContrasenaNuevaR.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// KeyPreview lets the form see keys before the focused box. Escape reuses TsbSalir_Click,
        /// so it closes the form even with typed text.
        /// </summary>
        private void CambioContraseña_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F1://Ayuda
                    Funcion.MensajeCronox("Ayuda", MensajeTipoCronox.Información);
                    break;
                case Keys.F12://Aceptar
                    TsbAceptar_Click(sender, e);
                    break;
                case Keys.Escape://Salir
                    TsbSalir_Click(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Styles the shared tooltip before ValidarCampos can first show it.
        /// </summary>
        private void CambioContraseña_Load(object sender, EventArgs e)
        {
            #region ToolTip

            m_ttpEmpleados.IsBalloon = true;
            m_ttpEmpleados.ToolTipIcon = ToolTipIcon.Error;
            m_ttpEmpleados.ToolTipTitle = "Campo Obligatorio";
            #endregion
        }

        private void PicBarra_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, MOUSE_MOVE, 0);
        }

        /// <summary>
        /// A mismatch between new and repeated entries clears only those two boxes and keeps the
        /// current password typed.
        /// </summary>
        private void TsbAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValidarCampos() == true)
                {
                    if (TxtContrasenaNueva.Text == TxtContrasenaNuevaR.Text)
                    {                       
                        ActualizarContraseña();
                    }
                    else
                    {
                        Funcion.MensajeCronox("No coinciden las contraseñas", MensajeTipoCronox.Información);
                        TxtContrasenaNueva.Text=string.Empty;
                        TxtContrasenaNuevaR.Text = string.Empty;
                        TxtContrasenaNueva.Focus();
                    }
                }
            }
            catch (SystemException ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private void TsbCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void TsbSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Focus color depends on ReadOnly: editable or non-editable from settings.
        /// </summary>
        private void TxtContrasena_Enter(object sender, EventArgs e)
        {
            if (TxtContrasenaActual.ReadOnly == false)
            {
                TxtContrasenaActual.BackColor = Properties.Settings.Default.ColorEditable;
            }
            else
            {
                TxtContrasenaActual.BackColor = Properties.Settings.Default.ColorNoEditable;
            }
        }

        /// <summary>
        /// Enter (char 13) is turned into Tab, so focus moves to the next TabIndex and Enter steps
        /// through the fields.
        /// </summary>
        private void TxtContrasena_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// Leaving always sets the unfocused color, whatever ReadOnly is.
        /// </summary>
        private void TxtContrasena_Leave(object sender, EventArgs e)
        {
            TxtContrasenaActual.BackColor = Properties.Settings.Default.ColorSinFoco;
        }

        /// <summary>
        /// Hides this box's validation balloon once its text changes, so the error does not linger
        /// while typing.
        /// </summary>
        private void TxtContrasena_TextChanged(object sender, EventArgs e)
        {
            if (sender.ToString() != string.Empty)
            {
                m_ttpEmpleados.Hide(TxtContrasenaActual);
            }
        }

        /// <summary>
        /// Same focus coloring as the current-password box, for the new password.
        /// </summary>
        private void TxtContrasenaNueva_Enter(object sender, EventArgs e)
        {
            if (TxtContrasenaNueva.ReadOnly == false)
            {
                TxtContrasenaNueva.BackColor = Properties.Settings.Default.ColorEditable;
            }
            else
            {
                TxtContrasenaNueva.BackColor = Properties.Settings.Default.ColorNoEditable;
            }
        }

        /// <summary>
        /// Enter moves on to the repeat box by sending Tab.
        /// </summary>
        private void TxtContrasenaNueva_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void TxtContrasenaNueva_Leave(object sender, EventArgs e)
        {
            TxtContrasenaNueva.BackColor = Properties.Settings.Default.ColorSinFoco;
        }

        /// <summary>
        /// Hides the balloon ValidarCampos may have shown on the new-password box.
        /// </summary>
        private void TxtContrasenaNueva_TextChanged(object sender, EventArgs e)
        {
            if (sender.ToString() != string.Empty)
            {
                m_ttpEmpleados.Hide(TxtContrasenaNueva);
            }
        }

        /// <summary>
        /// Same focus coloring for the repeated password box.
        /// </summary>
        private void TxtContrasenaNuevaR_Enter(object sender, EventArgs e)
        {
            if (TxtContrasenaNuevaR.ReadOnly == false)
            {
                TxtContrasenaNuevaR.BackColor = Properties.Settings.Default.ColorEditable;
            }
            else
            {
                TxtContrasenaNuevaR.BackColor = Properties.Settings.Default.ColorNoEditable;
            }
        }

        /// <summary>
        /// Enter here sends Tab, moving past the last box by TabIndex; it does not trigger Guardar.
        /// </summary>
        private void TxtContrasenaNuevaR_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void TxtContrasenaNuevaR_Leave(object sender, EventArgs e)
        {
            TxtContrasenaNuevaR.BackColor = Properties.Settings.Default.ColorSinFoco;
        }

        /// <summary>
        /// Hides the balloon on the repeat box when its text changes.
        /// </summary>
        private void TxtContrasenaNuevaR_TextChanged(object sender, EventArgs e)
        {
            if (sender.ToString() != string.Empty)
            {
                m_ttpEmpleados.Hide(TxtContrasenaNuevaR);
            }
        }
    }
}
