/*
 * Manages user accounts in a form with two tabs: a read-only grid listing users and a Datos tab
 * showing the selected user's fields. Toolbar buttons and function keys switch between browse mode
 * and edit mode through Habilitar_Deshabilitar. The fields TipoOperacion and RegistroNuevo record
 * whether an edit or a new record is in progress. Entering the Datos tab loads the selected row
 * from the cached list UsuariosCargados and decrypts the password for display. Saving validates
 * the fields, checks for a duplicate name, encrypts the password, passes a UsuarioInfo to
 * UsuarioControl and reloads the list; after each lookup dialog closes, the chosen row is read
 * from the form's Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;



namespace PribeZa
{
    public partial class Usuarios : Form
    {
        /// <summary>
        /// Imported for PicBarra_MouseDown, where ReleaseCapture and SendMessage together let the
        /// window be dragged by the picture bar at the top of the form.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(System.IntPtr hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Values passed to SendMessage in PicBarra_MouseDown; WM_SYSCOMMAND is the standard
        /// Windows system-command message.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x112;
        private const int MOUSE_MOVE = 0xF012;

        /// <summary>
        /// 1 while a record started with Nuevo is on the Datos tab, 0 when an existing row is shown
        /// or edited; AsignarValores uses it to choose between key 0 and the selected row's key.
        /// </summary>
        int RegistroNuevo;
        /// <summary>
        /// 1 while Nuevo or Editar has put the form in edit mode, 0 otherwise. While it is 1,
        /// TabControlUsuarios_SelectedIndexChanged keeps forcing the Datos tab, so it must be reset
        /// before any code moves back to the list.
        /// </summary>
        int TipoOperacion;
        /// <summary>
        /// Name of the user last loaded into the Datos tab, so UsuarioExistente can skip the
        /// duplicate check when an edit keeps the same name.
        /// </summary>
        string NombreActual;
        /// <summary>
        /// Balloon tooltip configured in Usuarios_Load and used by VerificarDatos to point at an
        /// empty required field.
        /// </summary>
        ToolTip ToolTipUsuarios = new ToolTip();
        private FuncionesCronox Funcion = new FuncionesCronox();
        /// <summary>
        /// Last user list read through UsuarioControl; it is also the grid's DataSource, and
        /// BuscarUsuario and CargarBusqueda search it instead of querying again.
        /// </summary>
        List<UsuarioInfo> UsuariosCargados;

        public Usuarios()
        {
            InitializeComponent();
            // Without this, binding UsuariosCargados would add a column for every property; only
            // the designer columns, bound by DataPropertyName, are shown.
            DgvListaUsuarios.AutoGenerateColumns = false;
            Funcion.CambiarColores(this);
            RegistroNuevo = 0;
            TipoOperacion = 0;
            UsuariosCargados = new List<UsuarioInfo>();
        }

        #region EVENTOS

        /// <summary>
        /// Opens the group lookup modally; once it closes, a non-null Tag is cast to the chosen
        /// DataGridViewRow and its first cell becomes the group name. The cursor is restored in
        /// finally even when the dialog or the cast throws.
        /// </summary>
        private void BtnCargar_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                CargarRegistros Informacion = new CargarRegistros(this, "grupos", "Grupos");
                Informacion.ShowDialog();
                if (this.Tag != null)
                {
                    var informacion = (DataGridViewRow)this.Tag;
                    TxtGrupos.Text = informacion.Cells[0].Value.ToString();
                }
                Informacion.Dispose();
            }
            catch (Exception error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same lookup pattern for employees: the row's Clave cell goes to the hidden
        /// TxtClaveEmpleado, which AsignarValores later parses as a short, and its Nombre cell is
        /// shown beside the button.
        /// </summary>
        private void BtnCargarEmpleado_Click(object sender, EventArgs e)
        {
            string tipo = "Empleados";
            Busquedas Informacion = new Busquedas(this, tipo.ToLower(), false, tipo);
            Informacion.ShowDialog();
            if (Tag != null)
            {
                var row = (DataGridViewRow)Tag;
                TxtClaveEmpleado.Text = row.Cells["Clave"].Value.ToString();
                TxtNombreEmpleado.Text = row.Cells["Nombre"].Value.ToString();
            }
            Informacion.Dispose();
        }

        /// <summary>
        /// Colors a focused field by mode: in edit mode (TsbGuardar visible) typed fields get
        /// ColorEditable, while the three fields filled only by lookups or marked read-only get
        /// ColorNoEditable; in browse mode every field gets ColorNoEditable.
        /// </summary>
        private void Control_Enter(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Control c = (Control)sender;
                if (TsbGuardar.Visible)
                {
                    if (!c.Name.Equals("TxtGrupos") &&
                        !c.Name.Equals("TxtUsuarioCreo") &&
                        !c.Name.Equals("TxtNombreEmpleado"))
                    {
                        c.BackColor = Properties.Settings.Default.ColorEditable;
                    }
                    else
                    {
                        c.BackColor = Properties.Settings.Default.ColorNoEditable;
                    }
                }
                else
                {
                    c.BackColor = Properties.Settings.Default.ColorNoEditable;
                }
            }
            catch (Exception error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Undoes Control_Enter when focus leaves: check boxes take the form's back color so they
        /// blend into the panel, every other control returns to white.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Control c = (Control)sender;
                if (c is CheckBox)
                {
                    c.BackColor = this.BackColor;
                }
                else
                {
                    c.BackColor = System.Drawing.Color.White;
                }
            }
            catch (Exception error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void DgvListaUsuarios_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Selecting the Datos tab fires TabControlUsuarios_SelectedIndexChanged, which loads
            // the selected row into the fields.
            this.TabControlUsuarios.SelectedIndex = 1;
        }

        private void DgvListaElementos_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Enter on the grid does the same as a double click.
                if (e.KeyCode == Keys.Return)
                {
                    this.TabControlUsuarios.SelectedIndex = 1;
                }
            }
            catch (Exception error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the user search dialog; the first cell of the returned row is passed to
        /// CargarBusqueda, which matches it against user names.
        /// </summary>
        private void TsbBuscar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Busquedas ayuda = new Busquedas(this, "usuarios", false, "Usuarios");
            ayuda.ShowDialog();
            if (Tag != null)
            {
                var informacion = (DataGridViewRow)this.Tag;
                CargarBusqueda(informacion.Cells[0].Value.ToString());
            }
            ayuda.Dispose();
            Cursor.Current = Cursors.Arrow;
        }

        private void TsbCancelar_Click(object sender, EventArgs e)
        {
            // Must be cleared before the tab change below, or
            // TabControlUsuarios_SelectedIndexChanged would force the Datos tab back.
            TipoOperacion = 0;
            Habilitar_Deshabilitar(true);
            // Discards unsaved edits by reloading the list, which also returns the form to browse
            // mode.
            RefrescarDatos();
            this.TabControlUsuarios.SelectedIndex = 0;
        }

        private void TsbEditar_Click(object sender, EventArgs e)
        {

            // MultiSelect is off in the grid, so this check amounts to requiring that a row is
            // selected.
            if (DgvListaUsuarios.SelectedRows.Count == 1)
            {
                RegistroNuevo = 0;
                // The tab switch happens while TipoOperacion is still 0, so the selected row's
                // data is loaded; setting TipoOperacion to 1 afterwards then locks the form on
                // this tab.
                this.TabControlUsuarios.SelectedIndex = 1;
                Habilitar_Deshabilitar(false);
                TxtNombre.Focus();
                BtnCargar.Enabled = true;
                TipoOperacion = 1;
            }
            else
            {
                Funcion.MensajeCronox("Debes seleccionar el nombre del usuario", MensajeTipoCronox.Alerta);
            }
        }

        /// <summary>
        /// Deletes the selected user after confirmation, keyed by the hidden Clave column. Any
        /// SystemException, such as a key outside the short range or a failure inside Borrar, shows
        /// a generic alert instead of the error details.
        /// </summary>
        private void TsbEliminar_Click(object sender, EventArgs e)
        {
            try
            {
                if (DgvListaUsuarios.SelectedRows.Count == 1)
                {
                    if (Funcion.MensajeCronox("¿Realmente desea eliminar el registro?", MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                    {
                        UsuarioControl Control = new UsuarioControl();
                        UsuarioInfo Informacion = new UsuarioInfo();
                        Informacion.ClaveUsuario = short.Parse(DgvListaUsuarios.SelectedRows[0].Cells["Clave"].Value.ToString());
                        Control.Borrar(Informacion);
                        Funcion.MensajeCronox("Se ha eliminado con éxito el usuario.", MensajeTipoCronox.Información);
                        RefrescarDatos();
                        TabControlUsuarios.SelectedIndex = 0;
                    }
                }
                else
                {
                    Funcion.MensajeCronox("Debes seleccionar el nombre del usuario", MensajeTipoCronox.Alerta);
                }
            }
            catch (SystemException)
            {
                Funcion.MensajeCronox("No es posible eliminar el usuario", MensajeTipoCronox.Alerta);
            }
        }

        private void TsbGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                // Save passes three gates in order: required fields, duplicate name, then the
                // write in AsignarValores; each failure shows its own message and leaves the form
                // in edit mode.
                if (VerificarDatos())
                {
                    if (!UsuarioExistente())
                    {
                        if (AsignarValores())
                        {
                            int Indice = 0;
                            Funcion.MensajeCronox("Se ha guardado con éxito el usuario.", MensajeTipoCronox.Información);
                            // For an edit the grid position is remembered before reloading,
                            // because rebinding the list changes the selection.
                            if (RegistroNuevo == 0)
                            {
                                Indice = DgvListaUsuarios.SelectedRows[0].Index;
                            }
                            // Both calls reload the list from UsuarioControl and end with
                            // Habilitar_Deshabilitar(true), so the form is back in browse mode
                            // here; CargarDatos also restyles each row's first cell.
                            RefrescarDatos();
                            CargarDatos();
                            if (RegistroNuevo == 1)
                            {
                                TipoOperacion = 0;
                                TabControlUsuarios.SelectedIndex = 0;
                            }
                            else
                            {
                                TipoOperacion = 0;
                                // Reselects by position, not by key: if the edited user was at row
                                // 3 before saving, row 3 is selected afterwards. Going to tab 0
                                // and back to 1 makes SelectedIndexChanged fire for Datos and
                                // reload the saved values.
                                DgvListaUsuarios.Rows[Indice].Cells[1].Selected = true;
                                TabControlUsuarios.SelectedIndex = 0;
                                TabControlUsuarios.SelectedIndex = 1;
                            }
                        }
                        else
                        {
                            Funcion.MensajeCronox(" No ha sido posible guardar el usuario.", MensajeTipoCronox.Alerta);
                        }
                    }
                    else
                    {
                        Funcion.MensajeCronox("Nombre de usuario ya existe, por favor ingrese otro.", MensajeTipoCronox.Información);
                    }
                }
            }
            catch (SystemException error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private void TsbNuevo_Click(object sender, EventArgs e)
        {
            // Set before the tab switch so SelectedIndexChanged takes the locking branch and does
            // not load the selected row; LimpiarTexto then empties the fields.
            TipoOperacion = 1;
            RegistroNuevo = 1;
            this.TabControlUsuarios.SelectedIndex = 1;
            LimpiarTexto();
            Habilitar_Deshabilitar(false);
            // Habilitar_Deshabilitar resets TxtUsuarioCreo to white, so its color and text are set
            // after that call; the creator shown is the signed-in name from settings, the same
            // value AsignarValores stores.
            TxtUsuarioCreo.ReadOnly = true;
            TxtUsuarioCreo.BackColor = Properties.Settings.Default.ColorNoEditable;
            TxtUsuarioCreo.Text = Properties.Settings.Default.NombreUsuario;
            TxtNombre.Focus();
            BtnCargar.Enabled = true;
        }

        private void TsbReporte_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Opens the report filter dialog for users, owned by this form.
                Filtros Reporte = new Filtros("Usuarios", false);
                Reporte.ShowDialog(this);
            }
            catch (SystemException error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void TsbSalir_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only in edit mode, when TsbGuardar is visible and unsaved
            // changes may exist.
            if (TsbGuardar.Visible)
            {
                if (Funcion.MensajeCronox("Los cambios se perderán, ¿está seguro de salir?", MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                {
                    this.Dispose();
                    this.Close();
                }
            }
            else
            {
                this.Dispose();
                this.Close();
            }
        }

        private void Usuarios_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form before the focused control. Each
            // function key mirrors a toolbar button and runs only in browse mode (TsbGuardar
            // hidden) with that button enabled; F12 works only in edit mode.
            switch (e.KeyCode)
            {
                case Keys.F1:
                    Funcion.MensajeCronox("Ayuda", MensajeTipoCronox.Información);
                    break;
                case Keys.F2:
                    if (!TsbGuardar.Visible && TsbNuevo.Enabled)
                    {
                        TsbNuevo_Click(TsbNuevo, e);
                    }
                    break;
                case Keys.F3:
                    if (!TsbGuardar.Visible && TsbEditar.Enabled)
                    {
                        TsbEditar_Click(TsbEditar, e);
                    }
                    break;
                case Keys.F4:
                    if (!TsbGuardar.Visible && TsbEliminar.Enabled)
                    {
                        TsbEliminar_Click(TsbEliminar, e);
                    }
                    break;
                case Keys.F5:
                    if (!TsbGuardar.Visible && TsbBuscar.Enabled)
                    {
                        TsbBuscar_Click(TsbBuscar, e);
                    }
                    break;
                case Keys.F6:
                    if (!TsbGuardar.Visible && TsbReporte.Enabled)
                    {
                        TsbReporte_Click(TsbReporte, e);
                    }
                    break;
                case Keys.F7:
                    // F7 reloads the grid and shares the TsbReporte.Enabled guard.
                    if (!TsbGuardar.Visible && TsbReporte.Enabled)
                    {
                        CargarDatos();
                    }
                    break;
                case Keys.F12:
                    if (TsbGuardar.Visible)
                    {
                        TsbGuardar_Click(TsbGuardar, e);
                    }
                    break;
                case Keys.Escape:
                    // Escape cancels while TsbNuevo is disabled, as it is in edit mode; otherwise
                    // it exits through TsbSalir_Click and its confirmation.
                    if (!TsbNuevo.Enabled)
                    {
                        TsbCancelar_Click(TsbCancelar, e);
                    }
                    else
                    {
                        TsbSalir_Click(TsbSalir, e);
                    }
                    break;
            }
        }

        private void Usuarios_Load(object sender, EventArgs e)
        {
            ToolTipUsuarios.IsBalloon = true;
            ToolTipUsuarios.ToolTipIcon = ToolTipIcon.Error;
            ToolTipUsuarios.ToolTipTitle = "Campo Obligatorio";
            // Starts in browse mode and applies Funcion.Restricciones for this form before
            // RefrescarDatos fills the grid.
            Habilitar_Deshabilitar(true);
            Funcion.Restricciones(this, "Usuarios");
            RefrescarDatos();
            TxtNombre.Focus();
        }

        private void PicBarra_MouseDown(object sender, MouseEventArgs e)
        {
            // Releasing the mouse capture and sending the system command lets Windows move the
            // form while the button stays down on the title picture.
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, MOUSE_MOVE, 0);
        }

        private void TabControlUsuarios_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the Datos tab selected as long as TipoOperacion is 1; assigning the index of
            // the tab already shown does not raise the event again. Otherwise, arriving on Datos
            // with one row selected fills the fields from the cached UsuarioInfo.
            if (TipoOperacion == 1)
            {
                TabControlUsuarios.SelectedIndex = 1;
            }
            else
            {
                if (TabControlUsuarios.SelectedTab.Text.Equals("Datos"))
                {
                    if (TipoOperacion == 0 || RegistroNuevo == 0)
                    {
                        if (DgvListaUsuarios.SelectedRows.Count == 1)
                        {
                            UsuarioInfo Informacion = BuscarUsuario();
                            TxtNombre.Text = Informacion.Nombre;
                            NombreActual = Informacion.Nombre;
                            // Must use the same arguments as the Funcion.Encriptar call in
                            // AsignarValores, or stored passwords will not decrypt.
                            TxtContrasena.Text = Funcion.Desencriptar(Informacion.Contrasena, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "sha1", 2, "IV_PLACEHOLDER16", 256);
                            TxtGrupos.Text = Informacion.NombreGrupo;
                            TxtUsuarioCreo.Text = Informacion.NombreUsuarioCreo;
                            // Only the exact string Activo checks the box; any other state leaves
                            // it unchecked, matching the two values AsignarValores writes.
                            if (Informacion.Estado.Equals("Activo"))
                            {
                                CbxEstado.Checked = true;
                            }
                            else
                            {
                                CbxEstado.Checked = false;
                            }
                            // Cleared first so an employee from the previously shown user does not
                            // remain; a ClaveEmpleado of 0 means no employee is linked.
                            TxtClaveEmpleado.Text = string.Empty;
                            TxtNombreEmpleado.Text = string.Empty;

                            if (Informacion.ClaveEmpleado != 0)
                            {
                                TxtClaveEmpleado.Text = Informacion.ClaveEmpleado.ToString();
                                TxtNombreEmpleado.Text = Informacion.NombreEmpleado;
                            }
                            Informacion.Dispose();
                        }
                    }
                }
            }
        }

        private void TxtUsuarioCreo_Enter(object sender, EventArgs e)
        {
            // Colors TxtUsuarioCreo by its ReadOnly flag alone, not by whether the form is in edit
            // mode.
            if (!TxtUsuarioCreo.ReadOnly)
            {
                TxtUsuarioCreo.BackColor = Properties.Settings.Default.ColorEditable;
            }
            else
            {
                TxtUsuarioCreo.BackColor = Properties.Settings.Default.ColorNoEditable;
            }
        }

        #endregion

		#region METODOS

        /// <summary>
        /// Builds a UsuarioInfo from the fields and saves it through UsuarioControl. Returns true
        /// once Guardar completes, false after reporting a SystemException from it; parse errors
        /// above the try are not caught here and reach the handler in TsbGuardar_Click.
        /// </summary>
        public bool AsignarValores()
        {
            UsuarioInfo Informacion = new UsuarioInfo();
            // Key 0 marks a new record; an edit takes the key from the selected row's hidden Clave
            // column.
            if (RegistroNuevo == 1)
            {
                Informacion.ClaveUsuario = 0;
            }
            else
            {
                Informacion.ClaveUsuario = short.Parse(DgvListaUsuarios.SelectedRows[0].Cells["Clave"].Value.ToString());
            }
            Informacion.Nombre = TxtNombre.Text;
            // The password is stored only in encrypted form; these arguments must match the
            // Desencriptar call in TabControlUsuarios_SelectedIndexChanged.
            Informacion.Contrasena = Funcion.Encriptar(TxtContrasena.Text, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "sha1", 2, "IV_PLACEHOLDER16", 256);
            Informacion.NombreGrupo = TxtGrupos.Text;
            if (CbxEstado.Checked)
            {
                Informacion.Estado = "Activo";
            }
            else
            {
                Informacion.Estado = "Inactivo";
            }
            // Creator and updater are both set to the current settings user on every save, new or
            // edited.
            Informacion.NombreUsuarioCreo = Properties.Settings.Default.NombreUsuario;
            Informacion.NombreUsuarioActualizo = Properties.Settings.Default.NombreUsuario;

            // Employee fields are assigned only when a lookup filled the hidden key; with an empty
            // key they are not assigned here.
            if (TxtClaveEmpleado.Text != "")
            {
                Informacion.ClaveEmpleado = short.Parse(TxtClaveEmpleado.Text);
                Informacion.NombreEmpleado = TxtNombreEmpleado.Text;
            }

            try
            {
                UsuarioControl Control = new UsuarioControl();
                Control.Guardar(Informacion);
                Control.Dispose();
                return true;
            }
            catch (SystemException error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
                return false;
            }
            finally
            {
                // Disposed on both the success and the failure path.
                Informacion.Dispose();
            }
        }

        private UsuarioInfo BuscarUsuario()
        {
            // Looks up the selected row's key in the cached list; List.Find returns null when no
            // cached user has that key. The key is parsed again for each element compared.
            return UsuariosCargados.Find(usuario => usuario.ClaveUsuario == int.Parse(DgvListaUsuarios.SelectedRows[0].Cells["Clave"].Value.ToString()));
        }

        /// <summary>
        /// Selects the grid row whose name equals the given name and opens it on the Datos tab.
        /// </summary>
        public void CargarBusqueda(string nombre)
        {
            UsuarioInfo Informacion;
            int i;
            LimpiarTexto();
            try
            {
                if (!nombre.Equals(string.Empty))
                {
                    // If no cached user has that name, Find returns null and reading Nombre throws
                    // a NullReferenceException, which the catch below reports.
                    Informacion = UsuariosCargados.Find(usuarioB => usuarioB.Nombre.Equals(nombre));
                    // Column 1 is the Nombre column; the first row whose value matches is selected
                    // and the scan stops.
                    for (i = 0; i < DgvListaUsuarios.Rows.Count; i++)
                    {
                        if (DgvListaUsuarios.Rows[i].Cells[1].Value.ToString().Equals(Informacion.Nombre))
                        {
                            DgvListaUsuarios.Rows[i].Cells[1].Selected = true;
                            break;
                        }
                    }
                    // Going to tab 0 and then 1 makes SelectedIndexChanged fire on Datos even if
                    // it was already shown, so the fields load for the newly selected row.
                    TabControlUsuarios.SelectedIndex = 0;
                    TabControlUsuarios.SelectedIndex = 1;
                }
                else
                {
                    if (TipoOperacion == 1)
                    {
                        TsbNuevo.Enabled = true;
                    }
                    else
                    {
                        TsbNuevo.Enabled = false;
                    }
                    TsbEditar.Enabled = false;
                    TsbEliminar.Enabled = false;
                    TsbReporte.Enabled = false;
                    TsbBuscar.Enabled = false;
                }
            }
            catch (SystemException error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            // Runs after either branch and after a caught error, so the form always ends in browse
            // mode.
            Habilitar_Deshabilitar(true);
        }

        /// <summary>
        /// Reloads the user list like RefrescarDatos and also gives each row's first cell a white
        /// style; an empty result leaves the previous DataSource bound.
        /// </summary>
        private void CargarDatos()
        {
            LimpiarTexto();

            try
            {
                UsuarioControl Control = new UsuarioControl();
                UsuarioInfo Informacion = new UsuarioInfo();
                UsuariosCargados = Control.Cargar(Informacion);
                if (UsuariosCargados.Count > 0)
                {
                    DgvListaUsuarios.DataSource = UsuariosCargados;
                    DataGridViewCellStyle Estilo = new DataGridViewCellStyle();
                    Estilo.BackColor = Color.White;
                    for (int i = 0; i < DgvListaUsuarios.Rows.Count; i++)
                    {
                        DgvListaUsuarios.Rows[i].Cells[0].Style = Estilo;
                    }
                    DgvListaUsuarios.Refresh();
                }
                else
                {
                    if (TipoOperacion == 1)
                    {
                        TsbNuevo.Enabled = true;
                    }
                    else
                    {
                        TsbNuevo.Enabled = false;
                    }
                    TsbEditar.Enabled = false;
                    TsbEliminar.Enabled = false;
                    TsbReporte.Enabled = false;
                    TsbBuscar.Enabled = false;
                }
            }
            catch (SystemException error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            Habilitar_Deshabilitar(true);
        }

        /// <summary>
        /// Reports whether another user already has the name in TxtNombre. For example, editing ana
        /// and keeping ana returns false without a query; renaming to luis while luis exists
        /// returns true and blocks the save.
        /// </summary>
        public bool UsuarioExistente()
        {
            try
            {
                UsuarioControl Control = new UsuarioControl();
                UsuarioInfo Informacion = new UsuarioInfo();
                Informacion.Nombre = TxtNombre.Text;
                // Cargar is called with the name and ConsultaNormal set to 1; any row it returns
                // counts as a duplicate.
                Informacion.ConsultaNormal = 1;
                if (RegistroNuevo == 0 && NombreActual.Equals(Informacion.Nombre))
                {
                    return false;
                }
                // This local list shadows the field of the same name, so the grid's cached list is
                // not replaced.
                var UsuariosCargados = Control.Cargar(Informacion);
                if (UsuariosCargados.Count > 0)
                {
                    Control.Dispose();
                    return true;
                }
                else
                {
                    Control.Dispose();
                    return false;
                }

            }
            catch (SystemException error)
            {
                // On failure the error is reported and false is returned, so TsbGuardar_Click goes
                // on to AsignarValores.
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
                return false;
            }
        }

        /// <summary>
        /// true puts the form in browse mode, false in edit mode: toolbar actions and
        /// Guardar/Cancelar swap visibility, and the typed fields become editable.
        /// </summary>
        private void Habilitar_Deshabilitar(bool opcion)
        {
            TsbNuevo.Enabled = opcion;
            TsbEditar.Enabled = opcion;
            TsbEliminar.Enabled = opcion;
            TsbReporte.Enabled = opcion;
            TsbBuscar.Enabled = opcion;
            TsbGuardar.Visible = !opcion;
            TsbCancelar.Visible = !opcion;
            TxtNombre.ReadOnly = opcion;
            TxtContrasena.ReadOnly = opcion;
            if (!opcion)
            {
                // The password is shown in clear text while editing and masked with asterisks
                // otherwise.
                TxtContrasena.PasswordChar = (char)0;
            }
            else
            {
                TxtContrasena.PasswordChar = '*';
            }
            CbxEstado.Enabled = !opcion;
            CbxEstado.BackColor = this.BackColor;
            BtnCargar.Enabled = !opcion;
            BtnCargarEmpleado.Enabled = !opcion;
            // Group, creator and employee name stay read-only in both modes; they change only
            // through the Cargar buttons or code.
            TxtUsuarioCreo.ReadOnly = true;
            TxtGrupos.ReadOnly = true;
            TxtNombreEmpleado.ReadOnly = true;
            // Backgrounds are reset to white in both modes; Control_Enter recolors a field when it
            // gets focus.
            TxtUsuarioCreo.BackColor = Color.White;
            TxtGrupos.BackColor = Color.White;
            TxtNombreEmpleado.BackColor = Color.White;
            TxtContrasena.BackColor = Color.White;
            TxtNombre.BackColor = Color.White;
        }

        /// <summary>
        /// Clears the editable and lookup fields; TxtUsuarioCreo is left as it is, and TsbNuevo
        /// fills it separately.
        /// </summary>
        private void LimpiarTexto()
        {
            TxtNombre.Text = string.Empty;
            TxtContrasena.Text = string.Empty;
            TxtGrupos.Text = string.Empty;
            TxtNombreEmpleado.Text = string.Empty;
            TxtClaveEmpleado.Text = string.Empty;
            CbxEstado.Checked = false;
        }

        /// <summary>
        /// Reloads all users into UsuariosCargados and binds them to the grid, then returns to
        /// browse mode.
        /// </summary>
        private void RefrescarDatos()
        {
            LimpiarTexto();
            TxtNombre.Focus();
            try
            {
                UsuarioControl Control = new UsuarioControl();
                UsuarioInfo Informacion = new UsuarioInfo();
                UsuariosCargados = Control.Cargar(Informacion);
                GrupoControl Control2 = new GrupoControl();
                GrupoInfo Informacion2 = new GrupoInfo();
                Control2.Cargar(Informacion2);
                // The grid is rebound only when users exist; with none, the previous DataSource
                // stays bound.
                if (UsuariosCargados.Count > 0)
                {
                    DgvListaUsuarios.DataSource = UsuariosCargados;
                }
                else
                {
                    if (TipoOperacion == 1)
                    {
                        TsbNuevo.Enabled = true;
                    }
                    else
                    {
                        TsbNuevo.Enabled = false;
                    }
                    TsbEditar.Enabled = false;
                    TsbEliminar.Enabled = false;
                    TsbReporte.Enabled = false;
                    TsbBuscar.Enabled = false;
                }
                Control.Dispose();
            }
            catch (SystemException error)
            {
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
            }
            Habilitar_Deshabilitar(true);
        }

        /// <summary>
        /// Checks the required fields in the order name, password, group and stops at the first
        /// empty one, showing a balloon at the field's right edge, half its height down. A value of
        /// only spaces is not empty and passes.
        /// </summary>
        private bool VerificarDatos()
        {
            if (TxtNombre.Text == string.Empty)
            {
                ToolTipUsuarios.Show("", TxtNombre, TxtNombre.Width, TxtNombre.Height / 2, 3000);
                ToolTipUsuarios.Show("Por favor, ingrese el nombre del usuario.", TxtNombre, TxtNombre.Width, TxtNombre.Height / 2);
                TxtNombre.Focus();
                return false;
            }
            if (TxtContrasena.Text == string.Empty)
            {
                ToolTipUsuarios.Show("", TxtContrasena, TxtContrasena.Width, TxtContrasena.Height / 2, 3000);
                ToolTipUsuarios.Show(string.Empty, TxtContrasena, 2500);
                ToolTipUsuarios.Show("Por favor, ingrese la constraseña.", TxtContrasena, TxtContrasena.Width, TxtContrasena.Height / 2);
                TxtContrasena.Focus();
                return false;
            }
            if (TxtGrupos.Text == string.Empty)
            {
                ToolTipUsuarios.Show("", TxtGrupos, TxtGrupos.Width, TxtGrupos.Height / 2, 3000);
                ToolTipUsuarios.Show("Por favor, asigne un grupo.", TxtGrupos, TxtGrupos.Width, TxtGrupos.Height / 2);
                TxtContrasena.Focus();
                return false;
            }

            return true;
        }
        #endregion

    }
}
