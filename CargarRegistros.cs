/*
 * Shows the records of one catalog in a read-only grid and hands the row the user picks back to
 * the calling form. The constructor builds the columns in InicializarGrid and then the rows in
 * CargarDatos; both switch on the same class key, so an unknown key leaves the grid with no
 * columns and no rows. Typing in the search box moves a yellow highlight to the first row whose
 * value in the current column starts with the text. The grid's Tag holds the index of that
 * highlighted row, and -1 means no row is highlighted. Loading a row by button, F12, Enter or
 * double click puts that DataGridViewRow in the caller's Tag. Leaving with Salir or Escape puts
 * null there instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using static PribeZa.Properties.Settings;


namespace PribeZa
{
    public partial class CargarRegistros : Form
    {
        /// <summary>
        /// Together with SendMessage, this lets the user drag the window by its title picture,
        /// because the form shows no control box.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();

        [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hwnd, int wmsg, int wparam, int lparam);

        private const int WM_SYSCOMMAND = 274;
        private const int MOUSE_MOVE = 61458;

        /// <summary>
        /// Supplies the colour scheme and the message boxes that the form shows.
        /// </summary>
        private FuncionesCronox Funcion = new FuncionesCronox();
        /// <summary>
        /// Public value; only TsbCancelar_Click sets it, to 1, just before it closes the form.
        /// </summary>
        public int Boton = 0;
        /// <summary>
        /// Catalog key, which is "grupos", "usuarios" or "horarios". Any other value leaves the
        /// grid with no columns and no rows.
        /// </summary>
        string Clase = string.Empty;
        /// <summary>
        /// Calling form; its Tag receives the chosen row, or null.
        /// </summary>
        Form Ventana;

        /// <summary>
        /// The order matters. InitializeComponent must create DgvDatos before its columns are
        /// added, and the columns must exist before CargarDatos adds rows sized to them. For
        /// example, a catalog of "Usuarios" gives the title "Datos Registrados de Usuarios".
        /// </summary>
        public CargarRegistros(Form ventana, string clase, string catalogo)
        {
            Ventana = ventana;
            Clase = clase;

            InitializeComponent();
            InicializarGrid();
            CargarDatos();
            this.TslTitulo.Text += " de " + catalogo;
            this.Funcion.CambiarColores(this);
        }

        /// <summary>
        /// KeyPreview is on, so these keys work whichever control has focus.
        /// </summary>
        private void Cargar_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F1:
                    this.Funcion.MensajeCronox("Ayuda", MensajeTipoCronox.Información);
                    break;

                case Keys.F12:
                    this.TsbCargar_Click(sender, e);
                    break;

                case Keys.Escape:
                    this.TsbSalir_Click(sender, e);
                    break;
            }
        }

        private void Cargar_Load(object sender, EventArgs e)
        {
            // Selects the first cell when there is data. Focus then goes to the search box, so the
            // user can type at once.
            if (DgvDatos.Rows.Count > 0 && DgvDatos.Columns.Count > 0)
                DgvDatos.Rows[0].Cells[0].Selected = true;

            TxtBusqueda.Focus();
        }

        private void DgvDatos_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // TsbCargar_Click never reads its arguments, so passing nulls is enough.
            this.TsbCargar_Click(null, null);
        }

        private void DgvListaElementos_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Pressing Enter on the grid loads the current row, the same as the Cargar button.
                if (e.KeyCode == Keys.Return)
                    this.TsbCargar_Click(null, null);
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void PicBarra_MouseDown(object sender, MouseEventArgs e)
        {
            // Releasing the mouse and sending the system move command makes Windows move the form
            // as if its caption had been grabbed.
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, MOUSE_MOVE, 0);
        }

        /// <summary>
        /// With rows present, the caller gets the DataGridViewRow itself and reads its cells from
        /// it. With an empty grid, the form shows a notice and closes without touching Ventana.Tag.
        /// </summary>
        private void TsbCargar_Click(object sender, EventArgs e)
        {
            if (DgvDatos.Rows.Count > 0)
            {
                if (DgvDatos.CurrentRow.Index >= 0)
                {
                    Ventana.Tag = DgvDatos.CurrentRow;
                    Close();
                }
            }
            else
            {
                Funcion.MensajeCronox("No hay registros por cargar.", MensajeTipoCronox.Información);
                Close();
            }
        }

        private void TsbCancelar_Click(object sender, EventArgs e)
        {
            this.Boton = 1;
            this.Close();
        }

        private void TsbSalir_Click(object sender, EventArgs e)
        {
            // Null tells the caller that no record was chosen.
            Ventana.Tag = null;
            this.Close();
        }

        private void TxtBusqueda_Enter(object sender, EventArgs e)
        {
            // The background colours come from application settings: one for editable text, one
            // for read-only text, and one for when the box loses focus.
            if (TxtBusqueda.ReadOnly == false)
                TxtBusqueda.BackColor = Default.ColorEditable;
            else
                TxtBusqueda.BackColor = Default.ColorNoEditable;
        }

        private void TxtBusqueda_Leave(object sender, EventArgs e)
        {
            TxtBusqueda.BackColor = Default.ColorSinFoco;
        }

        /// <summary>
        /// The update runs in three steps. First it clears the previous highlight by giving that
        /// cell a white style in the current column. Next it searches again, then scrolls so the
        /// match is the first row shown and paints it yellow. For example, with rows "Ana", "Beto"
        /// and "Bruno", typing "b" highlights row 1. Typing "bru" clears row 1 and highlights row
        /// 2. Clearing the text makes BuscarRenglon return -1, so no row stays highlighted.
        /// </summary>
        private void TxtBusqueda_TextChanged(object sender, EventArgs e)
        {
            // The grid starts with a null Tag; -1 marks that nothing is highlighted yet.
            if (DgvDatos.Tag == null) 
                DgvDatos.Tag = -1;

            if (DgvDatos.Rows.Count > 0)
            {
                DataGridViewCellStyle Estilo;

                if (int.Parse(DgvDatos.Tag.ToString()) >= 0)
                {
                    Estilo = new DataGridViewCellStyle();
                    Estilo.BackColor = Color.White;
                    DgvDatos.Rows[int.Parse(DgvDatos.Tag.ToString())].Cells[DgvDatos.CurrentCell.ColumnIndex].Style = Estilo;
                }

                DgvDatos.Tag = BuscarRenglon();

                if (int.Parse(DgvDatos.Tag.ToString()) >= 0)
                {
                    DgvDatos.FirstDisplayedScrollingRowIndex = int.Parse(DgvDatos.Tag.ToString());
                    DgvDatos.DisplayedRowCount(false);
                    Estilo = new DataGridViewCellStyle();
                    Estilo.BackColor = Color.Yellow;
                    DgvDatos.Rows[int.Parse(DgvDatos.Tag.ToString())].Cells[DgvDatos.CurrentCell.ColumnIndex].Style = Estilo;
                }
            }
        }

        /// <summary>
        /// Each case passes a new, empty Info object to its Control's Cargar and adds one row for
        /// each result. The values go in the same order as the columns made in InicializarGrid. If
        /// an exception occurs, the form shows it in a message box and keeps whatever rows were
        /// already added.
        /// </summary>
        private void CargarDatos()
        {
            DgvDatos.Rows.Clear();
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                switch (Clase)
                {
                    case "grupos":
                        GrupoInfo Grupo = new GrupoInfo();
                        GrupoControl GrupoControl = new GrupoControl();
                        List<GrupoInfo> Grupos = GrupoControl.Cargar(Grupo);
                        foreach (GrupoInfo c in Grupos)
                        {
                            // Groups fill a single Nombre column.
                            object[] Row = new object[] { c.Nombre.ToString() };
                            DgvDatos.Rows.Add(Row);
                            Grupo.Dispose();
                        }
                        Grupo.Dispose();
                        GrupoControl.Dispose();
                        break;

                    case "usuarios":
                        UsuarioInfo Usuario = new UsuarioInfo();
                        UsuarioControl UsuarioControl = new UsuarioControl();
                        List<UsuarioInfo> Usuarios = UsuarioControl.Cargar(Usuario);
                        foreach (UsuarioInfo c in Usuarios)
                        {
                            // Users fill the Nombre, Grupo and Estado columns, in that order.
                            object[] Row = new object[] { c.Nombre.ToString() , c.NombreGrupo.ToString(), c.Estado.ToString()};
                            DgvDatos.Rows.Add(Row);
                            c.Dispose();
                        }
                        Usuario.Dispose();
                        UsuarioControl.Dispose();
                        break;

                    case "horarios":
                        HorarioInfo Horario = new HorarioInfo();
                        HorarioControl HorarioControl = new HorarioControl();
                        List<HorarioInfo> Horarios = HorarioControl.Cargar(Horario);
                        foreach (HorarioInfo c in Horarios)
                        {
                            // Schedules fill the Clave, Nombre and Tipo columns, in that order.
                            object[] Row = new object[] { c.ClaveHorario.ToString(), c.Nombre.ToString(), c.TipoHorario.ToString() };
                            DgvDatos.Rows.Add(Row);
                        }
                        break;
                }

                this.TxtBusqueda.Focus();
                Cursor.Current = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Arrow;
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private DataGridViewComboBoxColumn CrearComboBoxColumn(string Nombre, string Encabezado, bool Visible, int Ancho, string[] Valores)
        {
            DataGridViewComboBoxColumn ComboBox = new DataGridViewComboBoxColumn();
            ComboBox.Name = Nombre;
            ComboBox.HeaderText = Encabezado;
            ComboBox.Visible = Visible;
            ComboBox.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
            ComboBox.Width = Ancho;
            ComboBox.Items.AddRange(Valores);

            return ComboBox;
        }

        /// <summary>
        /// Unlike the string overload, the items here are objects, shown through their strNombre
        /// property and valued by their bytClave property.
        /// </summary>
        private DataGridViewComboBoxColumn CrearComboBoxColumn(string Nombre, string Encabezado, bool Visible, int Ancho, object[] Valores)
        {
            DataGridViewComboBoxColumn ComboBox = new DataGridViewComboBoxColumn();
            ComboBox.Name = Nombre;
            ComboBox.HeaderText = Encabezado;
            ComboBox.Visible = Visible;
            ComboBox.Width = Ancho;
            ComboBox.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
            ComboBox.DisplayMember = "strNombre";
            ComboBox.ValueMember = "bytClave";
            ComboBox.Items.AddRange(Valores);

            return ComboBox;
        }

        private DataGridViewTextBoxColumn CrearTextColumn(string Nombre, string Encabezado, bool Visible, int Ancho)
        {
            return new DataGridViewTextBoxColumn() { Name = Nombre, HeaderText = Encabezado, Visible = Visible, Width = Ancho };
        }

        /// <summary>
        /// Scans the rows from the top and returns the index of the first row whose value in the
        /// current column starts with the search text. The match ignores case and uses the current
        /// culture. Empty text gives -1 right away without matching any row. For example, with "ma"
        /// the rows "Luis" and "María" return 1.
        /// </summary>
        private int BuscarRenglon()
        {
            for (int i = 0; i < DgvDatos.Rows.Count; i++)
            {
                if (TxtBusqueda.Text != string.Empty)
                {
                    if (DgvDatos.Rows[i].Cells[DgvDatos.CurrentCell.ColumnIndex].Value.ToString().StartsWith(TxtBusqueda.Text, true, null))
                        return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Adds the columns for the catalog given by the class key. Each column's width is fixed in
        /// pixels, and the grid does not let the user resize it.
        /// </summary>
        private void InicializarGrid()
        {
            Cursor.Current = Cursors.WaitCursor;

            switch (Clase)
            {
                case "grupos":
                    this.DgvDatos.Columns.Add(CrearTextColumn("Nombre", "Nombre", true, 200));
                    break;

                case "usuarios":
                    this.DgvDatos.Columns.Add(CrearTextColumn("Nombre", "Nombre", true, 150));
                    this.DgvDatos.Columns.Add(CrearTextColumn("Grupo", "Nombre del Grupo", true, 150));
                    this.DgvDatos.Columns.Add(CrearTextColumn("Estado", "Estado", true, 50));
                    break;

                case "horarios":
                    this.DgvDatos.Columns.Add(CrearTextColumn("Clave", "Clave", true, 50));
                    this.DgvDatos.Columns.Add(CrearTextColumn("Nombre", "Nombre", true, 250));
                    this.DgvDatos.Columns.Add(CrearTextColumn("Tipo", "Tipo Horario", true, 100));
                    break;
            }
            Cursor.Current = Cursors.Arrow;
        }
    }
}
