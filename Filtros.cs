/*
 * Drives a report-filter form whose layout, title, default period and permission key all come from
 * the module string passed to the constructor. Filtros_Load reads that string once and shows,
 * hides, fills and sizes the matching controls. Records are picked through a modal Busquedas
 * dialog, and the rows it hands back through the form's Tag are merged into one of two grids,
 * skipping keys already present. The function-key handler and the toolbar handlers switch on the
 * same module string, so a module name must match the literal strings here exactly, accents
 * included. Pressing the mouse on a picture bar passes the drag to the window system, which moves
 * the form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MicrosoftMSDN;
namespace PribeZa
{
    public partial class Filtros : Form
    {
        /// <summary>
        /// Selects the layout in Filtros_Load and the branches in the key and toolbar handlers. The
        /// parameterless constructor leaves it empty, which falls to the default layout with a
        /// title ending in " de ".
        /// </summary>
        private String Modulo = String.Empty;
        /// <summary>
        /// Shared helper used on this form for colors, permission checks and error messages.
        /// </summary>
        private FuncionesCronox Funcion = new FuncionesCronox();
        /// <summary>
        /// Both tooltips are switched to balloon style in Filtros_Load.
        /// </summary>
        private ToolTip TopFiltros = new ToolTip();
        private ToolTip ToolTipBotones = new ToolTip();
        private Control Contenedor = new Control();
        private Int32 NumeroPaginas = 1;
        private Boolean PrimerPagina = true;
        private Int32 NumeroPagina = 1;
        private TimeSpan Horas = new TimeSpan();
        private String m_strArchivo = String.Empty;
        private RichTextBoxExt m_rtbNuevo = new RichTextBoxExt();
        private Boolean DatosValidos = true;
        /// <summary>
        /// Only read for the catalog modules, where true shows GbxGenerico and raises the form
        /// height from 280 to 440 pixels.
        /// </summary>
        private Boolean Detalles = false;
        private List<Fila> Filas = new List<Fila>();
        private Int32 NumeroFila = 0;
        private Int32 TotalPaginas = 1;
        private Int32 m_intCaracter = 0;
        private Int32 MinutosIntermedios = 0;
        private Int32 DiasIntermedios = 0;
        private Int32 MinutosRetardo = 0;
        private Int32 MinutosFalta = 0;

        /// <summary>
        /// These two user32 imports and the two constants below serve PicBarra_MouseDown. The mouse
        /// capture is released, then WM_SYSCOMMAND is sent with the move code, so the window system
        /// drags the form as if the bar were its caption.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();
        [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);
        private const int WM_SYSCOMMAND = 0x0112;
        private const int MOUSE_MOVE = 0xF012;

        public Filtros()
        {
            InitializeComponent();
            Funcion.CambiarColores(this);
        }

        /// <summary>
        /// The module string must match a literal case in the switches below, or it falls to the
        /// default layout. Both "Dias Feriados" and "Días Feriados" are accepted. The detalles flag
        /// only matters for the catalog modules.
        /// </summary>
        public Filtros(string modulo, Boolean detalles)
        {
            InitializeComponent();
            Modulo = modulo;
            Detalles = detalles;
            Funcion.CambiarColores(this);
        }

        /// <summary>
        /// Shared by BtnLimpiar and BtnLimpiarGenerico, and the sender's Name picks the grid. Any
        /// sender not named exactly "BtnLimpiar" clears DgvGenerico. The key handler calls this
        /// with null event args, which the method never reads.
        /// </summary>
        private void BtnLimpiar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                Control Btn = (Control)sender;
                if (Btn.Name.Equals("BtnLimpiar"))
                {
                    DgvListaEmpleados.Rows.Clear();
                }
                else
                {
                    DgvGenerico.Rows.Clear();
                }
            }
            catch (Exception Error)
            {
                Funcion.MensajeCronox(Error.StackTrace, Error.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Shared by BtnCargar and BtnCargarGenerico. The sender's name picks the search category,
        /// the target grid and the key column used for the duplicate check. For BtnCargar that is
        /// "Empleados" with ClaveEmpleado in DgvListaEmpleados. Otherwise it is the current module
        /// with ClaveRegistro in DgvGenerico.
        /// </summary>
        private void BtnCargar_Click(object sender, EventArgs e)
        {
            try
            {
                String Campo = string.Empty;
                String Indetificador = String.Empty;
                Control bton = (Control)sender;

                if (bton.Name.Equals("BtnCargar"))
                {
                    Campo = "Empleados";
                    Indetificador = "ClaveEmpleado";
                }
                else
                {
                    Campo = Modulo;
                    Indetificador = "ClaveRegistro";
                }

                // The search dialog is given this form, the category in lower case and the
                // category as written. It is shown modally, so the code below runs only after it
                // closes.
                Busquedas B = new Busquedas(this, Campo.ToLower(), true, Campo);

                B.ShowDialog();

                // The selection comes back through the form's Tag, which is cast to a selected-row
                // collection. A null Tag means nothing is added.
                if (this.Tag != null)
                {

                    DataGridViewSelectedRowCollection DGR = (DataGridViewSelectedRowCollection)this.Tag;
                    Int32 LimiteEmpleados = 10;

                    // The configured limit decides the path. Zero skips the limit and runs the
                    // unlimited loop further down, -1 becomes 10, and any other value is used as
                    // is.
                    LimiteEmpleados = new ConfiguracionGeneralControl().CargarLimiteSucursal();
                    if (LimiteEmpleados != 0)
                    {
                        if (LimiteEmpleados == -1)
                            LimiteEmpleados = 10;
                        // The limit is compared with the number of rows already in the employee
                        // grid before anything from the selection is added. That grid is counted
                        // even when the target is the generic grid. If the grid already holds that
                        // many rows, the whole selection is dropped and no message is shown.
                        if (DgvListaEmpleados.Rows.Count < LimiteEmpleados)
                        {
                            // Each selected row is compared against every row already in the
                            // target grid. Any match marks it as existing, so picking the same
                            // record twice adds it once.
                            foreach (DataGridViewRow i in DGR)
                            {
                                Boolean existe = false;
                                if (bton.Name.Equals("BtnCargar"))
                                {
                                    for (int j = 0; j < DgvListaEmpleados.RowCount; j++)
                                    {
                                        // Both sides are parsed as Int16, so keys are compared
                                        // numerically: "007" and "7" match. A non-numeric key, or
                                        // one above 32767, throws. The outer catch then reports
                                        // it, and the rows added before the failure stay in the
                                        // grid.
                                        int x = Int16.Parse(DgvListaEmpleados.Rows[j].Cells[Indetificador].Value.ToString());
                                        int y = Int16.Parse(i.Cells[0].Value.ToString());
                                        if (x == y)
                                            existe = true;
                                    }
                                }
                                else
                                {
                                    for (int j = 0; j < DgvGenerico.RowCount; j++)
                                    {
                                        int x = Int16.Parse(DgvGenerico.Rows[j].Cells[Indetificador].Value.ToString());
                                        // For the generic grid, the record key in the search
                                        // results is read from cell 2, not cell 0.
                                        int y = Int16.Parse(i.Cells[2].Value.ToString());
                                        if (x == y)
                                            existe = true;
                                    }
                                }


                                if (!existe)
                                {
                                    if (bton.Name.Equals("BtnCargar"))
                                    {
                                        // The employee row is laid out as Clave, NumeroEmpleado,
                                        // Nombre, which fills the grid's columns by position.
                                        Object[] Renglon = { i.Cells["Clave"].Value.ToString(), null, null };
                                        Renglon[2] = i.Cells["Nombre"].Value.ToString();
                                        Renglon[1] = i.Cells["NumeroEmpleado"].Value.ToString();
                                        DgvListaEmpleados.Rows.Add(Renglon);
                                    }
                                    else
                                    {
                                        // A generic row holds the key from search cell 2 first and
                                        // the value of search cell 0 second.
                                        Object[] Renglon = { null, null };
                                        Renglon[0] = i.Cells[2].Value.ToString();

                                        Renglon[1] = i.Cells[0].Value.ToString();
                                        DgvGenerico.Rows.Add(Renglon);
                                    }
                                }

                            }
                        }
                    }
                    else
                    {
                        // Unlimited path, reached when the configured limit is 0. It uses the same
                        // duplicate check and row layouts as the limited loop above.
                        foreach (DataGridViewRow i in DGR)
                        {
                            Boolean existe = false;
                            if (bton.Name.Equals("BtnCargar"))
                            {
                                for (int j = 0; j < DgvListaEmpleados.RowCount; j++)
                                {
                                    int x = Int16.Parse(DgvListaEmpleados.Rows[j].Cells[Indetificador].Value.ToString());
                                    int y = Int16.Parse(i.Cells[0].Value.ToString());
                                    if (x == y)
                                        existe = true;
                                }
                            }
                            else
                            {
                                for (int j = 0; j < DgvGenerico.RowCount; j++)
                                {
                                    int x = Int16.Parse(DgvGenerico.Rows[j].Cells[Indetificador].Value.ToString());
                                    int y = Int16.Parse(i.Cells[2].Value.ToString());
                                    if (x == y)
                                        existe = true;
                                }
                            }

                            if (!existe)
                            {
                                if (bton.Name.Equals("BtnCargar"))
                                {
                                    Object[] Renglon = { i.Cells["Clave"].Value.ToString(), null, null };
                                    Renglon[2] = i.Cells["Nombre"].Value.ToString();
                                    Renglon[1] = i.Cells["NumeroEmpleado"].Value.ToString();
                                    DgvListaEmpleados.Rows.Add(Renglon);
                                }
                                else
                                {
                                    Object[] Renglon = { null, null };
                                    Renglon[0] = i.Cells[2].Value.ToString();

                                    Renglon[1] = i.Cells[0].Value.ToString();
                                    DgvGenerico.Rows.Add(Renglon);
                                }
                            }
                        }
                    }

                }

                B.Dispose();
            }
            catch (Exception Error)
            {
                // Parse failures, missing columns or null cells in the search results land here
                // and are shown through the shared message helper.
                Funcion.MensajeCronox(Error.StackTrace, Error.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// F2 and F3 both go through TsbVerReporte_Click, passing the matching toolbar button as
        /// sender. F2 is ignored for Pre-Nómina and F3 is ignored for Actas. F1 only shows a help
        /// message.
        /// </summary>
        private void Filtros_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F1:
                    Funcion.MensajeCronox("Ayuda", MensajeTipoCronox.Información);
                    break;
                case Keys.F2:
                    if (!Modulo.Equals("Pre-Nómina"))
                        TsbVerReporte_Click(TsbVerReporte, e);
                    break;
                case Keys.F3:
                    if (!Modulo.Equals("Actas"))
                        TsbVerReporte_Click(TsbExportarExcel, e);
                    break;
                // F4 loads and F5 clears, but only for the listed modules and only while the
                // matching container is visible. Catalog modules use the generic buttons and the
                // rest use the employee buttons. Modules not listed, such as "Conteo de Personas",
                // ignore both keys.
                case Keys.F4:
                    switch (Modulo)
                    {
                        case "Días Feriados":
                        case "Dias Feriados":
                        case "Grupos":
                        case "Usuarios":
                        case "Horarios":
                            if (GbxGenerico.Visible)
                                BtnCargar_Click(BtnCargarGenerico, null);
                            break;
                        case "Justificaciones":
                        case "Permisos":
                        case "Sanciones":
                        case "Empleados":
                        case "Asistencia":
                        case "Nomina":
                        case "Inasistencia":
                        case "Detallado":
                        case "Pre-Nómina":
                        case "Nómina":
                        case "Actas":
                            if (PnlEmpleadosGenericos.Visible)
                                BtnCargar_Click(BtnCargar, null);
                            break;
                    }
                    break;
                case Keys.F5:
                    switch (Modulo)
                    {
                        case "Días Feriados":
                        case "Dias Feriados":
                        case "Grupos":
                        case "Usuarios":
                        case "Horarios":
                            if (GbxGenerico.Visible)
                                BtnLimpiar_Click(BtnLimpiarGenerico, null);
                            break;
                        case "Justificaciones":
                        case "Permisos":
                        case "Sanciones":
                        case "Empleados":
                        case "Asistencia":
                        case "Nomina":
                        case "Inasistencia":
                        case "Detallado":
                        case "Pre-Nómina":
                        case "Nómina":
                        case "Actas":
                            if (PnlEmpleadosGenericos.Visible)
                                BtnLimpiar_Click(BtnLimpiar, null);
                            break;
                    }
                    break;
                // Escape closes the form through the exit handler, with this form as sender.
                case Keys.Escape:
                    TsbSalir_Click(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Runs once when the form loads. It sets the title and permission key from Modulo, fills
        /// the three start and end date pairs with the current half-month, and zeroes the print
        /// margins. It then lays out the controls for the module. An exception stops the rest of
        /// the setup and is shown as a message, which can leave a partial layout.
        /// </summary>
        private void Filtros_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                TopFiltros.IsBalloon = true;
                ToolTipBotones.IsBalloon = true;
                // The employee panel starts visible. The catalog cases and the default case hide
                // it again below.
                PnlEmpleadosGenericos.Visible = true;
                // The detail and grouping checkboxes are shown only for Asistencia. The Actas and
                // export cases hide CbxDetallado again later.
                if (Modulo.Equals("Asistencia"))
                {
                    CbxDetallado.Visible = true;
                    CbxAgrupado.Visible = true;
                }
                else
                {
                    CbxDetallado.Visible = false;
                    CbxAgrupado.Visible = false;
                }
                // "Detallado" gets its name appended after a space, and the export module replaces
                // the title outright. Every other module gets " de " plus its name, with "Dias
                // Feriados" displayed with its accent.
                if (Modulo.Equals("Detallado"))
                    LblTitulo.Text = LblTitulo.Text + " " + Modulo;
                else if (Modulo.Equals("Exportar a Nomipaq"))
                    LblTitulo.Text = Modulo;
                else
                    LblTitulo.Text = LblTitulo.Text + " de " + (Modulo.Equals("Dias Feriados") ? "Días Feriados" : Modulo);

                // The permission key is "R" plus the module name, or "Exportar" for the export
                // module.
                if (!Modulo.Equals("Exportar a Nomipaq"))
                    Funcion.Restricciones(this, "R" + Modulo);
                else
                    Funcion.Restricciones(this, "Exportar");
                
                #region Periodo

                // The default period is the current half-month. Days 1 to 15 give a period from
                // the 1st at 00:00:00 to the 15th at 23:59:59. Later days give a period from the
                // 16th to the month's last day. The strings are written day first, so
                // Convert.ToDateTime relies on a current culture that reads day/month/year.
                if (DateTime.Today.Day <= 15)
                {
                    DtpFechaInicio.Value = Convert.ToDateTime("1/" + DateTime.Today.Month + "/" + DateTime.Today.Year + " 00:00:00");
                    DtpFechaInicioAsistencia.Value = Convert.ToDateTime("1/" + DateTime.Today.Month + "/" + DateTime.Today.Year + " 00:00:00");
                    DtpFechaInicioGenerico.Value = Convert.ToDateTime("1/" + DateTime.Today.Month + "/" + DateTime.Today.Year + " 00:00:00");

                    DtpFechaFin.Value = Convert.ToDateTime("15/" + DateTime.Today.Month + "/" + DateTime.Today.Year + " 23:59:59");
                    DtpFechaFinAsistencia.Value = Convert.ToDateTime("15/" + DateTime.Today.Month + "/" + DateTime.Today.Year + " 23:59:59");
                    DtpFechaFinGenerico.Value = Convert.ToDateTime("15/" + DateTime.Today.Month + "/" + DateTime.Today.Year + " 23:59:59");
                }
                else
                {
                    DtpFechaInicio.Value = Convert.ToDateTime("16/" + DateTime.Today.Month + "/" + DateTime.Today.Year + " 00:00:00");
                    DtpFechaInicioAsistencia.Value = Convert.ToDateTime("16/" + DateTime.Today.Month + "/" + DateTime.Today.Year + " 00:00:00");
                    DtpFechaInicioGenerico.Value = Convert.ToDateTime("16/" + DateTime.Today.Month + "/" + DateTime.Today.Year + " 00:00:00");

                    // The end of the second half is built as the first day of next month at
                    // 23:59:59, minus one day. For month 4 this gives 1/5 minus a day, which is
                    // 30/4 23:59:59.
                    if (DateTime.Today.Month != 12)
                    {
                        DtpFechaFin.Value = Convert.ToDateTime("1/" + DateTime.Today.AddMonths(1).Month + "/" + DateTime.Today.Year + " 23:59:59").AddDays(-1);
                        DtpFechaFinAsistencia.Value = Convert.ToDateTime("1/" + DateTime.Today.AddMonths(1).Month + "/" + DateTime.Today.Year + " 23:59:59").AddDays(-1);
                        DtpFechaFinGenerico.Value = Convert.ToDateTime("1/" + DateTime.Today.AddMonths(1).Month + "/" + DateTime.Today.Year + " 23:59:59").AddDays(-1);
                    }
                    else
                    {
                        // December needs its own path because next month's number is 1 while the
                        // year stays current. So 1/1 of this year, plus 11 months, gives 1/12, and
                        // plus 30 days gives 31/12 23:59:59.
                        DtpFechaFin.Value = Convert.ToDateTime("1/" + DateTime.Today.AddMonths(1).Month + "/" + DateTime.Today.Year + " 23:59:59").AddMonths(11).AddDays(30);
                        DtpFechaFinAsistencia.Value = Convert.ToDateTime("1/" + DateTime.Today.AddMonths(1).Month + "/" + DateTime.Today.Year + " 23:59:59").AddMonths(11).AddDays(30);
                        DtpFechaFinGenerico.Value = Convert.ToDateTime("1/" + DateTime.Today.AddMonths(1).Month + "/" + DateTime.Today.Year + " 23:59:59").AddMonths(11).AddDays(30);
                    }
                }

                #endregion

                #region Configuración de la página

                // All four default page margins of the print document are set to zero.
                PtdDocumento.DefaultPageSettings.Margins.Left = 0;
                PtdDocumento.DefaultPageSettings.Margins.Right = 0;
                PtdDocumento.DefaultPageSettings.Margins.Top = 0;
                PtdDocumento.DefaultPageSettings.Margins.Bottom = 0;

                #endregion

                // Per-module layout. Each case picks which panels and checkboxes show and sets the
                // form size. A module with no case here gets the default layout.
                switch (Modulo)
                {
                    case "Días Feriados":
                    case "Dias Feriados":
                    case "Grupos":
                    case "Usuarios":
                    case "Horarios":
                        {
                            // Catalog modules use only the generic panel. Detalles adds
                            // GbxGenerico and a taller form.
                            PnlEmpleadosGenericos.Visible = false;
                            if (Detalles)
                            {
                                GbxGenerico.Visible = true;
                                Size = new System.Drawing.Size(460, 440);
                            }
                            else
                            {
                                Size = new System.Drawing.Size(460, 280);
                            }
                            CbxSemanal.Visible = false;
                            CbxQuincenal.Visible = false;
                            lblPeriodo.Visible = false;
                            PnlDatosGenerico.Visible = false;
                            CbxMostrarComida.Visible = false;
                            CbxEntradaSalida.Visible = false;
                            PnlGenerico.Visible = true;
                        }
                        break;
                    case "Empleados":
                        {
                            PnlEmpleados.Visible = true;
                            CargarControlReporte CCR = new CargarControlReporte();
                            // Each filter list starts with a blank entry, added before the loaded
                            // values. "(Vacío)" is dropped from the area list only.
                            DdlArea.Items.Add(new string(' ', 0));
                            DdlDepartamento.Items.Add(new string(' ', 0));
                            DdlPuesto.Items.Add(new string(' ', 0));
                            DdlHorario.Items.Add(new string(' ', 0));
                            
                            foreach (String n in CCR.GetAreas())
                            {
                                if (!n.Equals("(Vacío)"))
                                {
                                    DdlArea.Items.Add(n);
                                }
                            }
                            foreach (String n in CCR.GetDepartamentos())
                                DdlDepartamento.Items.Add(n);
                            foreach (String n in CCR.GetPuestos())
                                DdlPuesto.Items.Add(n);
                            foreach (String n in CCR.GetHorarios())
                                DdlHorario.Items.Add(n);
                            lblPeriodo.Visible = false;
                            CbxSemanal.Visible = false;
                            CbxQuincenal.Visible = false;
                            PnlActas.Visible = false;
                            GbxDatosGenerico.Visible = false;
                            CbxMostrarComida.Visible = false;
                            CbxEntradaSalida.Visible = false;
                            Size = new System.Drawing.Size(700, 560);
                        }
                        break;
                    case "Justificaciones":
                    case "Permisos":
                    case "Sanciones":
                        // Each of these modules fills DdlTipoGenerico with its own type names plus
                        // a trailing blank entry. The selected index points at that last entry: 6
                        // of 7 for Justificaciones and Sanciones, and 12 of 13 for Permisos.
                        if (Modulo.Equals("Justificaciones"))
                        {
                            string[] J = { "Inicio de Actividades", "Salida a comer", "Salida personal", "Salida laboral", "Regreso a la empresa", "Fin actividades", "" };
                            GbxTipoGenerico.Text = "Eventos";
                            DdlTipoGenerico.Items.AddRange(J);
                            DdlTipoGenerico.SelectedIndex = 6;
                        }
                        else if (Modulo.Equals("Permisos"))
                        {
                            string[] J = { "Llegar tarde", "Salir temprano", "Salida personal", "No asistir al trabajo sin goce de sueldo", "No asistir al trabajo con goce de sueldo",
                                           "Tiempo extra", "Tiempo extra (H. Variable)", "Incapacidad", "Periodo de vacaciones", "Acumular tiempo laboral", "Acumular tiempo laboral (H. Variable)",
                                           "Tomar tiempo de comida como laboral", ""};
                            GbxTipoGenerico.Text = "Tipo de permiso";
                            DdlTipoGenerico.Items.AddRange(J);
                            DdlTipoGenerico.SelectedIndex = 12;
                        }
                        else if (Modulo.Equals("Sanciones"))
                        {
                            string[] J = { "Entrada antes del horario asignado", "Salida después del horario asignado", "No tener horario de comida", "No asistir a laborar", "Venir en día de descanso",
                            "Asistir horas adicionales (H. Variable)", ""};
                            GbxTipoGenerico.Text = "Tipo de sanción";
                            DdlTipoGenerico.Items.AddRange(J);
                            DdlTipoGenerico.SelectedIndex = 6;
                        }
                        PnlEmpleadosGenericos.Visible = true;
                        GbxDatosGenerico.Visible = true;
                        lblPeriodo.Visible = false;
                        CbxSemanal.Visible = false;
                        CbxQuincenal.Visible = false;
                        PnlActas.Visible = false;
                        CbxMostrarComida.Visible = false;
                        CbxEntradaSalida.Visible = false;
                        PnlDatosGenerico.Visible = true;
                        Size = new System.Drawing.Size(700, 480);
                        break;
                    case "Asistencia":
                    case "Inasistencia":
                    case "Detallado":
                        PnlAsistencia.Visible = true;
                        // The bonus group is shown for Asistencia and hidden for Inasistencia and
                        // Detallado.
                        if (Modulo.Equals("Inasistencia") || (Modulo.Equals("Detallado")))
                            GbxBono.Visible = false;
                        else
                            GbxBono.Visible = true;
                        lblPeriodo.Visible = false;
                        CbxSemanal.Visible = false;
                        CbxQuincenal.Visible = false;
                        CbxMostrarComida.Visible = false;
                        CbxEntradaSalida.Visible = false;
                        TsbExportarExcel.Visible = true;
                        PnlActas.Visible = false;
                        Size = new System.Drawing.Size(700, 480);
                        break;
                    // This uses the same attendance layout, but the view button is hidden, leaving
                    // only export.
                    case "Inasistencia Detallado":
                        PnlAsistencia.Visible = true;
                        lblPeriodo.Visible = false;
                        CbxSemanal.Visible = false;
                        CbxQuincenal.Visible = false;
                        CbxMostrarComida.Visible = false;
                        CbxEntradaSalida.Visible = false;
                        TsbExportarExcel.Visible = true;
                        TsbVerReporte.Visible = false;
                        PnlActas.Visible = false;
                        Size = new System.Drawing.Size(700, 480);
                        GbxBono.Visible = false;
                        break;
                    // This shows the meal and entry/exit checkboxes, which most other cases hide,
                    // and leaves export as the only toolbar action. F2 is also blocked for this
                    // module in the key handler.
                    case "Pre-Nómina":
                        lblPeriodo.Visible = false;
                        CbxSemanal.Visible = false;
                        CbxQuincenal.Visible = false;
                        GbxBono.Visible = false;
                        PnlActas.Visible = false;
                        PnlAsistencia.Visible = true;
                        CbxMostrarComida.Visible = true;
                        CbxEntradaSalida.Visible = true;
                        TsbVerReporte.Visible = false;
                        TsbExportarExcel.Visible = true;
                        CbxFormatoTexto.Visible = false;
                        Size = new System.Drawing.Size(700, 480);
                        break;
                    case "Nómina":
                        lblPeriodo.Visible = false;
                        CbxSemanal.Visible = false;
                        CbxQuincenal.Visible = false;
                        GbxBono.Visible = false;
                        TsbExportarExcel.Visible = true;
                        PnlAsistencia.Visible = true;
                        PnlActas.Visible = false;
                        TsOperaciones.Visible = true;
                        CbxMostrarComida.Visible = false;
                        CbxEntradaSalida.Visible = false;
                        Size = new System.Drawing.Size(700, 460);
                        break;
                    case "Actas":
                        PnlAsistencia.Visible = true;
                        GbxDatosJefes.Visible = true;
                        // Templates are the .rtf files in the Formatos folder beside the
                        // executable. If the folder is missing, this call throws, and the catch
                        // ends the setup before PnlActas is shown and the form is resized.
                        String[] Lista = Directory.GetFiles(Application.StartupPath + @"\Formatos", "*.rtf*");

                        if (Lista.Length > 0)
                        {
                            for (int i = 0; i <= Lista.Length - 1; i++)
                            {
                                // The name is cut at the last backslash, then the backslash and
                                // the extension are stripped. For "\Acta.rtf" the last dot is at
                                // 5, so Substring(1, 4) gives "Acta".
                                String Nombre = Lista[i].ToString().Substring(Lista[i].LastIndexOf(@"\"));
                                DdlFormatosActas.Items.Add(Nombre.Substring(1, Nombre.LastIndexOf('.') - 1));
                            }

                            // The first template is preselected only when at least one file was
                            // found.
                            DdlFormatosActas.SelectedIndex = 0;
                        }
                        lblPeriodo.Visible = false;
                        CbxSemanal.Visible = false;
                        CbxQuincenal.Visible = false;
                        CbxDetallado.Visible = false;
                        GbxBono.Visible = false;
                        CbxFormatoTexto.Visible = false;
                        CbxMostrarComida.Visible = false;
                        CbxEntradaSalida.Visible = false;
                        PnlActas.Visible = true;
                        Size = new System.Drawing.Size(700, 580);
                        break;
                    case "Conteo de Personas":
                        // The employee group is hidden and the attendance panel is moved up to y =
                        // 80, so the form needs only 280 pixels of height.
                        GbxEmpleadosGenerico.Visible = false;
                        PnlAsistencia.Top = 80;
                        lblPeriodo.Visible = false;
                        CbxSemanal.Visible = false;
                        CbxQuincenal.Visible = false;
                        GbxBono.Visible = false;
                        PnlActas.Visible = false;
                        PnlAsistencia.Visible = true;
                        CbxMostrarComida.Visible = false;
                        CbxEntradaSalida.Visible = false;
                        TsbVerReporte.Visible = false;
                        TsbExportarExcel.Visible = true;
                        CbxFormatoTexto.Visible = false;
                        Size = new System.Drawing.Size(700, 280);
                        break;
                    // The weekly option starts checked and the export button is relabelled. The
                    // file itself is written by TsbVerReporte_Click, which F3 also reaches for
                    // this module.
                    case "Exportar a Nomipaq":
                        CbxSemanal.Visible = true;
                        CbxSemanal.Checked = true;
                        CbxQuincenal.Visible = true;
                        lblPeriodo.Visible = true;
                        CbxDetallado.Visible = false;
                        CbxEntradaSalida.Visible = false;
                        CbxMostrarComida.Visible = false;
                        CbxEntradaSalida.Visible = false;
                        GbxBono.Visible = false;
                        PnlActas.Visible = false;
                        PnlAsistencia.Visible = true;
                        TsbExportarExcel.Text = "Exportar";
                        TsbExportarExcel.ToolTipText = "Exportar";
                        TsbVerReporte.Visible = false;
                        CbxFormatoTexto.Visible = false;
                        Size = new System.Drawing.Size(700, 480);
                        break;
                    // Any other module, including the empty one, hides the employee panel and
                    // keeps the generic size.
                    default:
                        PnlEmpleadosGenericos.Visible = false;
                        Size = new System.Drawing.Size(700, 460);
                        break;
                }
            }
            catch (Exception Error)
            {
                Funcion.MensajeCronox(Error.StackTrace, Error.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Shared handler of the view and export buttons. Pre-Nómina and Conteo de Personas go to
        /// their workbooks, Exportar a Nomipaq writes its file under ArchivosNomiPaq, and every
        /// other module builds its rows, which the sender sends to the preview or to the CSV file.
        /// </summary>
        private void TsbVerReporte_Click(object sender, EventArgs e)
        {
            switch (Modulo)
            {
                case "Pre-Nómina":
                case "Conteo de Personas":
                    // The dates are validated before ChecarOffice runs for these two modules.
                    ValidarFechas();
                    ChecarOffice();
                    break;
                case "Exportar a Nomipaq":
                    // The folder is created first so the file can be written there;
                    // CreateDirectory does nothing if it already exists. The file name carries the
                    // attendance start and end dates as yyyyMMdd, so each period gets its own
                    // name.
                    Directory.CreateDirectory(Application.StartupPath + @"\ArchivosNomiPaq");
                    ArchivoNomipaq(Application.StartupPath + @"\ArchivosNomiPaq\Nomipaq_" + DtpFechaInicioAsistencia.Value.ToString("yyyyMMdd") + "_" + DtpFechaFinAsistencia.Value.ToString("yyyyMMdd") + ".txt");
                    break;
                default:
                    // The original sender is passed on unchanged, whether it came from a toolbar
                    // button or from F2 or F3.
                    TsbExportarExcel_Click(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Escape in the key handler also ends up here.
        /// </summary>
        private void TsbSalir_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                Close();
            }
            catch (Exception Error)
            {
                Funcion.MensajeCronox(Error.StackTrace, Error.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void PicBarra_MouseDown(object sender, MouseEventArgs e)
        {
            // The mouse capture must be released before the move command is sent, or the bar keeps
            // the mouse and the window system cannot start the drag.
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, MOUSE_MOVE, 0);
        }
    }
}
