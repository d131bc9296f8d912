/*
 * Builds the grid's columns and rows once on load from the table name given to the constructor,
 * then hides rows as the user types and hands the selection back through the owner's Tag before
 * closing. The constructor clears that Tag first, so a caller reading it after the dialog closes,
 * including by the title-bar close button, sees null unless Aceptar ran with at least one row
 * selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PribeZa
{
    /// <summary>
    /// Search dialog. It lists the rows of the named table through its business class, filters
    /// them by the typed text and leaves the choice in the owner's Tag: the DataGridViewRow when
    /// one row is chosen, the DataGridViewSelectedRowCollection when several may be, null when
    /// cancelled. Employees, sanctions and payroll receipts carry their key in the first cell (and
    /// in "Clave"); the generic tables of Filtros carry the name in the first cell and the key in
    /// the third.
    /// </summary>
    public partial class Busquedas : Form
    {
        #region Variables
        /// <summary>
        /// Owner whose Tag receives the result; the caller reads it after this dialog closes.
        /// </summary>
        private Form Ventana;
        private String Tabla;
        private Boolean Multiple;
        /// <summary>
        /// Only the sanctions query uses it; the shorter constructor passes 0.
        /// </summary>
        private Int32 ClaveEmpleado;
        private FuncionesCronox Funcion = new FuncionesCronox();
        #endregion

        #region Constructores
        public Busquedas(Form ventana, string tabla, bool multiple, string titulo)
            : this(ventana, tabla, multiple, titulo, 0)
        {
        }

        /// <summary>
        /// claveEmpleado limits the sanctions to that employee's.
        /// </summary>
        public Busquedas(Form ventana, string tabla, bool multiple, string titulo, int claveEmpleado)
        {
            InitializeComponent();
            Ventana = ventana;
            Tabla = tabla;
            Multiple = multiple;
            ClaveEmpleado = claveEmpleado;
            Text = "Búsqueda de " + titulo;
            DgvResultados.MultiSelect = multiple;
            // Clears any result left by an earlier search with the same owner.
            Ventana.Tag = null;
            Funcion.CambiarColores(this);
        }
        #endregion

        #region Eventos
        private void Busquedas_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                CargarRegistros();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                // Restored in finally so a failed load does not leave the wait cursor on.
                Cursor = Cursors.Default;
            }
        }

        private void TxtBuscar_TextChanged(object sender, EventArgs e)
        {
            Filtrar(TxtBuscar.Text);
        }

        private void BtnAceptar_Click(object sender, EventArgs e)
        {
            // With nothing selected the dialog stays open, so pressing Enter (AcceptButton) before
            // choosing does nothing.
            if (DgvResultados.SelectedRows.Count == 0)
                return;
            if (Multiple)
                Ventana.Tag = DgvResultados.SelectedRows;
            else
                Ventana.Tag = DgvResultados.SelectedRows[0];
            Close();
        }

        private void BtnCancelar_Click(object sender, EventArgs e)
        {
            Ventana.Tag = null;
            Close();
        }

        private void DgvResultados_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 on the header, so a double-click there does not accept.
            if (e.RowIndex >= 0)
                BtnAceptar_Click(sender, e);
        }
        #endregion

        #region Privados
        /// <summary>
        /// Shows only the rows with a cell that holds the text, ignoring case.
        /// </summary>
        private void Filtrar(string texto)
        {
            DgvResultados.CurrentCell = null;
            foreach (DataGridViewRow Renglon in DgvResultados.Rows)
            {
                // Empty text shows every row; otherwise a row stays visible only if some visible
                // cell contains the text, e.g. "ram" matches "Ramírez" in any case.
                bool Contiene = texto == string.Empty;
                foreach (DataGridViewCell Celda in Renglon.Cells)
                    if (Celda.Visible && Celda.Value != null && Celda.Value.ToString().IndexOf(texto, StringComparison.CurrentCultureIgnoreCase) >= 0)
                        Contiene = true;
                Renglon.Visible = Contiene;
                // Deselecting every row keeps a row hidden by the filter from being returned by
                // Aceptar.
                Renglon.Selected = false;
            }
        }

        private void Columnas(params string[] nombres)
        {
            // Each name serves as both column name and header, which is why callers can read cells
            // by these names.
            foreach (string Nombre in nombres)
                DgvResultados.Columns.Add(Nombre, Nombre);
        }

        private void CargarRegistros()
        {
            // An unknown table name adds no columns and leaves the grid empty.
            switch (Tabla)
            {
                case "empleados":
                    Columnas("Clave", "NumeroEmpleado", "Nombre", "Horario", "TipoHorario", "ClaveHorarioAnterior", "FechaActualizar");
                    EmpleadoInfo Filtro = new EmpleadoInfo();
                    // A supervisor sees only the employees whose supervisor key is the signed-in
                    // employee's.
                    if (Properties.Settings.Default.Supervisor)
                        Filtro.ClaveSupervisor = Properties.Settings.Default.ClaveEmpleado;
                    foreach (EmpleadoInfo Empleado in new EmpleadoControl().Cargar(Filtro, new ConfiguracionGeneralControl().CargarLimiteSucursal()))
                        DgvResultados.Rows.Add(Empleado.ClaveEmpleado, Empleado.NumeroEmpleado, Empleado.Nombre, Empleado.ClaveHorario, Empleado.TipoHorario, Empleado.ClaveHorarioAnterior, Empleado.FechaActualizarHorario);
                    // Columns 3 to 6 (Horario, TipoHorario, ClaveHorarioAnterior, FechaActualizar)
                    // are hidden but stay in each row for the caller to read.
                    for (int i = 3; i < 7; i++)
                        DgvResultados.Columns[i].Visible = false;
                    break;
                case "sanciones":
                    Columnas("Clave", "Fecha", "Motivo", "Nombre");
                    foreach (SancionInfo Sancion in new SancionControl().Cargar(new SancionInfo { ClaveEmpleado = ClaveEmpleado }))
                        DgvResultados.Rows.Add(Sancion.ClaveSancion, Sancion.Fecha.ToShortDateString(), Sancion.Motivo, Sancion.Nombre);
                    break;
                case "nominas":
                    Columnas("Clave", "Folio", "NumeroEmpleado", "NombreEmpleado", "FechaPago");
                    foreach (NominaElectronicaInfo Nomina in new NominaElectronicaControl().Cargar(new NominaElectronicaInfo()))
                        DgvResultados.Rows.Add(Nomina.ClaveNomina, Nomina.Folio, Nomina.NumeroEmpleado, Nomina.NombreEmpleado, Nomina.FechaPago.ToShortDateString());
                    break;
                case "usuarios":
                    Columnas("Nombre", "Grupo", "Clave");
                    foreach (UsuarioInfo Usuario in new UsuarioControl().Cargar(new UsuarioInfo()))
                        DgvResultados.Rows.Add(Usuario.Nombre, Usuario.NombreGrupo, Usuario.ClaveUsuario);
                    break;
                case "grupos":
                    Columnas("Nombre", "Creado por", "Clave");
                    foreach (GrupoInfo Grupo in new GrupoControl().Cargar(new GrupoInfo()))
                        DgvResultados.Rows.Add(Grupo.Nombre, Grupo.NombreUsuarioCreo, Grupo.ClaveGrupo);
                    break;
                case "horarios":
                    Columnas("Nombre", "Tipo", "Clave");
                    foreach (HorarioInfo Horario in new HorarioControl().Cargar(new HorarioInfo()))
                        DgvResultados.Rows.Add(Horario.Nombre, Horario.TipoHorario, Horario.ClaveHorario);
                    break;
                case "días feriados":
                // Both spellings of the table name are accepted.
                case "dias feriados":
                    Columnas("Fecha", "Comentario", "Clave");
                    foreach (DiasFeriadosInfo Dia in new DiasFeriadosControl().Cargar(new DiasFeriadosInfo()))
                        DgvResultados.Rows.Add(Dia.Fecha.ToShortDateString(), Dia.Comentario, Dia.ClaveDiaFeriado);
                    break;
            }
            // Leaves nothing preselected, so Aceptar returns nothing until the user picks a row.
            DgvResultados.ClearSelection();
        }
        #endregion
    }
}
