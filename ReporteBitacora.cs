namespace PribeZa {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Diagnostics;
    using System.Threading;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Xml;
    using OfficeOpenXml;
    using OfficeOpenXml.Drawing;
    using OfficeOpenXml.Style;
    using PribeZa.Properties;

    /// <summary>
    /// Bitácora report form. The user picks employees and a date range, then exports a sheet with a
    /// day code and overtime per day for each employee.
    /// </summary>
    public class ReporteBitacora : Form {
        /// <summary>
        /// Window message and command values sent by PicBarra_MouseDown to start the drag.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x112;
        private const int MOUSE_MOVE = 0xF012;
        ThreadStart delegado;
        /// <summary>
        /// Records processed so far in Generar, used for the progress bar.
        /// </summary>
        int avance;
        bool Detalles;
        int MinutosIntermedios;
        /// <summary>
        /// Written by DiferenciaFechas and read right after each call.
        /// </summary>
        int DiasIntermedios;
        /// <summary>
        /// Set by CalcularHorario from the schedule it last loaded, and read in the LaborDia
        /// sanction branch of ListaFaltas.
        /// </summary>
        int MinutosRetardo;
        int MinutosFalta;


        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);
        #region Propiedades
        String Modulo = string.Empty;
        FuncionesCronox Funcion = new FuncionesCronox();
        /// <summary>
        /// Shows the date-range warning; balloon style is set in the Load handler.
        /// </summary>
        private ToolTip TopFiltros = new ToolTip();
        private ToolTip ToolTipBotones = new ToolTip();
        /// <summary>
        /// ValidarFechas replaces this with the date pickers' parent before the tooltip uses it.
        /// </summary>
        private Control Contenedor = new Control();
        string m_strArchivo = string.Empty;
        MicrosoftMSDN.RichTextBoxExt m_rtbNuevo = new MicrosoftMSDN.RichTextBoxExt();
        #endregion


        #region Constructores
        /// <summary>
        /// CambiarColores runs after InitializeComponent because it restyles controls that must
        /// already exist.
        /// </summary>
        public ReporteBitacora() {
            InitializeComponent();
            Funcion.CambiarColores(this);
        }

        /// <summary>
        /// Same order as the other constructor: controls are created before being recoloured.
        /// </summary>
        public ReporteBitacora(string modulo, bool detalles) {
            InitializeComponent();
            Modulo = modulo;
            Detalles = detalles;
            Funcion.CambiarColores(this);
        }
        #endregion


        #region Eventos
        /// <summary>
        /// Empties the whole list. With no rows, Generar falls back to the supervisor's employees
        /// or an empty key list.
        /// </summary>
        private void BtnLimpiar_Click(object sender, EventArgs e) {
            try {
                this.Cursor = Cursors.WaitCursor;

                Control botonPresionado = (Control)sender;
                if (botonPresionado.Name.Equals("BtnLimpiar")) {
                    DgvListaEmpleados.Rows.Clear();
                }
                else {
                    DgvListaEmpleados.Rows.Clear();
                }
            }
            catch (Exception ex) {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the Empleados search and appends the chosen employees to the grid, skipping keys
        /// already listed. The dialog receives this form, and its selection is read back from
        /// this.Tag.
        /// </summary>
        private void BtnCargar_Click(object sender, EventArgs e) {
            try {
                string Forma = string.Empty;
                string ClaveEmpleado = string.Empty;
                Control Boton = (Control)sender;
                Forma = "Empleados";
                ClaveEmpleado = "ClaveEmpleado";

                Busquedas pantalla = new Busquedas(this, Forma.ToLower(), true, Forma);
                pantalla.ShowDialog();
                // A null Tag means nothing was chosen.
                if (this.Tag != null) {
                    DataGridViewSelectedRowCollection Seleccion = (DataGridViewSelectedRowCollection)this.Tag;
                    foreach (DataGridViewRow row in Seleccion) {
                        bool yaExiste = false;
                        // For BtnCargar the key is in the first selected cell and named columns
                        // are copied. Otherwise the key is cell 2 and the number is cell 0.
                        if (Boton.Name.Equals("BtnCargar")) {
                            for (int i = 0; i < DgvListaEmpleados.RowCount; i++) {
                                // Keys are compared as numbers. A value outside the short range
                                // throws and ends in the catch.
                                int claveInternaEmpleado = short.Parse(DgvListaEmpleados.Rows[i].Cells[ClaveEmpleado].Value.ToString());
                                int claveInternaSeleccion = short.Parse(row.Cells[0].Value.ToString());
                                if (claveInternaEmpleado == claveInternaSeleccion) {
                                    yaExiste = true;
                                }
                            }
                        }
                        else {
                            for (int i = 0; i < DgvListaEmpleados.RowCount; i++) {
                                int claveInternaEmpleado = short.Parse(DgvListaEmpleados.Rows[i].Cells[ClaveEmpleado].Value.ToString());
                                int claveInternaSeleccion = short.Parse(row.Cells[2].Value.ToString());
                                if (claveInternaEmpleado == claveInternaSeleccion) {
                                    yaExiste = true;
                                }
                            }
                        }

                        if (!yaExiste) {
                            if (Boton.Name.Equals("BtnCargar")) {
                                object[] fila = new object[] { 
                                    row.Cells["Clave"].Value.ToString(), 
                                    row.Cells["NumeroEmpleado"].Value.ToString(),
                                    row.Cells["Nombre"].Value.ToString()
                                };
                                DgvListaEmpleados.Rows.Add(fila);
                            }
                            else {
                                object[] fila = new object[] { 
                                    row.Cells[2].Value.ToString(), 
                                    row.Cells[0].Value.ToString()
                                };
                                DgvListaEmpleados.Rows.Add(fila);
                            }
                        }
                    }
                }
                pantalla.Dispose();
            }
            catch (Exception ex) {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// RowIndex −1 is the header. The row removed is the current one, which the click on its
        /// Eliminar cell has just made current.
        /// </summary>
        private void DgvListaEmpleados_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex >= 0 && e.ColumnIndex == Eliminar.Index) {
                DgvListaEmpleados.Rows.Remove(DgvListaEmpleados.CurrentRow);
            }
        }

        /// <summary>
        /// Lets the user drag the window by the picture bar. Mouse capture is released first so
        /// Windows can take over the drag started by the system command.
        /// </summary>
        private void PicBarra_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e) {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, MOUSE_MOVE, 0);
        }

        /// <summary>
        /// Defaults the range to the current half of the month. Example: on day 20 the range is day
        /// 16 at 00:00:00 to the last day at 23:59:59.
        /// </summary>
        private void ReporteBonificaciones_Load(object sender, EventArgs e) {
            try {
                this.Cursor = Cursors.WaitCursor;

                // Generar updates labels, progress bar and buttons from its worker thread. This
                // turns off the check that would throw InvalidOperationException on those calls.
                CheckForIllegalCrossThreadCalls = false;
                TopFiltros.IsBalloon = true;
                ToolTipBotones.IsBalloon = true;

                if (DateTime.Today.Day <= 15) {
                    // The strings are day/month/year, so parsing needs a current culture that
                    // reads the day first.
                    DtpFechaInicioAsistencia.Value = Convert.ToDateTime("1/" + DateTime.Today.Month + "/" + DateTime.Today.Year + " 00:00:00");
                    DtpFechaFinAsistencia.Value = Convert.ToDateTime("15/" + DateTime.Today.Month + "/" + DateTime.Today.Year + " 23:59:59");
                }
                else {
                    DtpFechaInicioAsistencia.Value = Convert.ToDateTime("16/" + DateTime.Today.Month + "/" + DateTime.Today.Year + " 00:00:00");
                    // Outside December, day 1 of next month at 23:59:59 minus one day is this
                    // month's last day. In December, next month is January of the same year, so 11
                    // months and 30 days are added: 1/1 → 1/12 → 31/12.
                    if (DateTime.Today.Month != 12)
                        DtpFechaFinAsistencia.Value = Convert.ToDateTime("1/" + DateTime.Today.AddMonths(1).Month + "/" + DateTime.Today.Year + " 23:59:59").AddDays(-1);
                    else
                        DtpFechaFinAsistencia.Value = Convert.ToDateTime("1/" + DateTime.Today.AddMonths(1).Month + "/" + DateTime.Today.Year + " 23:59:59").AddMonths(11).AddDays(30);
                }
            }
            catch (Exception ex) {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally {
                this.Cursor = Cursors.Default;
            }
        }

        private void TsbSalir_Click(object sender, EventArgs e) {
            try {
                this.Cursor = Cursors.WaitCursor;

                this.Close();
            }
            catch (Exception ex) {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs Generar on a separate thread so the form keeps painting while the workbook is
        /// built. Export, load, clear and exit stay disabled until Generar's finally.
        /// </summary>
        private void TsbVerReporte_Click(object sender, EventArgs e) {
            // avance is a field and keeps its value between runs.
            avance = 0;
            delegado = new ThreadStart(Generar);
            Thread subproceso = new Thread(delegado);

            pgbAvance.Visible = true;
            // A disabled export button stops a second worker from starting while one is running.
            TsbExportarExcel.Enabled = false;
            BtnCargar.Enabled = false;
            BtnLimpiar.Enabled = false;
            TsbSalir.Enabled = false;

            lblProceso.Text = "";
            lblProceso.Visible = true;
            pgbAvance.Value = 0;
            subproceso.Start();
        }

        /// <summary>
        /// Runs on the worker thread started by TsbVerReporte_Click and updates controls directly.
        /// It builds the employee key list, loads stored rows plus synthesized ones, writes an xlsx
        /// to the temp folder and opens it.
        /// </summary>
        private void Generar() {
            try {
                this.Cursor = Cursors.WaitCursor;

                // ValidarFechas also sets Contenedor, which the warning tooltip in the else branch
                // is anchored to.
                if (ValidarFechas()) {
                    string CadenaClaveEmpleados = string.Empty;
                    string parcialCadena = string.Empty;
                    //Invocamos a las clases necesarias para obtener los datos
                    //Creamos el objeto que tiene los filtros del procedimiento almacenado
                    #region Se valida el limite a mostrar
                    int lmtSuc = 10;
                    ConfiguracionGeneralControl consConfGral = new ConfiguracionGeneralControl();
                    // The limit from the general configuration is passed to every employee load in
                    // this method.
                    lmtSuc = consConfGral.CargarLimiteSucursal();
                    if (DgvListaEmpleados.RowCount != 0) {
                        for (Int32 i = 0; i < DgvListaEmpleados.RowCount; i++) {
                            // short.Parse limits keys to −32768..32767. A larger key throws, and
                            // the report stops in the catch.
                            parcialCadena += short.Parse(DgvListaEmpleados.Rows[i].Cells["ClaveEmpleado"].Value.ToString());
                            // The key list stays under 500 characters. It is copied only after
                            // each check passes, so the key or comma that reaches 500 is left out.
                            if (parcialCadena.Length >= 500) {
                                Funcion.MensajeCronox("Solo se mostrarán " + (i + 1) + "Empleados", MensajeTipoCronox.Información);
                                break;
                            }
                            CadenaClaveEmpleados = parcialCadena;
                            parcialCadena += ",";
                            if (parcialCadena.Length >= 500) {
                                Funcion.MensajeCronox("Solo se mostrarán " + (i + 1) + "Empleados", MensajeTipoCronox.Información);
                                break;
                            }
                            CadenaClaveEmpleados = parcialCadena;
                        }
                    }
                    else {
                        CadenaClaveEmpleados = string.Empty;
                        // With an empty grid, only a supervisor gets a key list: the active
                        // employees whose ClaveSupervisor is the user's own ClaveEmpleado. Other
                        // users send an empty list.
                        if (Settings.Default.Supervisor) {
                            EmpleadoInfo filtros = new EmpleadoInfo();
                            filtros.ClaveEmpleado = 0;
                            filtros.NumeroEmpleado = 0;
                            filtros.EstadoEmpresa = "Activo";
                            if (Settings.Default.Supervisor) {
                                filtros.ClaveSupervisor = Settings.Default.ClaveEmpleado;
                            }
                            EmpleadoControl consEmpleados = new EmpleadoControl();
                            List<EmpleadoInfo> lista = consEmpleados.Cargar(filtros, lmtSuc);
                            foreach (EmpleadoInfo info in lista) {
                                CadenaClaveEmpleados += info.ClaveEmpleado + ",";
                            }
                        }
                    }
                    // Drops the trailing comma left by either builder. Example: "12,15," becomes
                    // "12,15".
                    if (CadenaClaveEmpleados.EndsWith(",")) {
                        CadenaClaveEmpleados = CadenaClaveEmpleados.Substring(0, CadenaClaveEmpleados.Length - 1);
                    }
                    #endregion


                    AsistenciaInfo filtrosAsistencia = new AsistenciaInfo();
                    // MotivoExtra carries the comma-separated keys to ReporteBitacoraControl.
                    filtrosAsistencia.MotivoExtra = CadenaClaveEmpleados;
                    filtrosAsistencia.InicioActividades = Convert.ToDateTime(DtpFechaInicioAsistencia.Value);
                    filtrosAsistencia.FinActividades = Convert.ToDateTime(DtpFechaFinAsistencia.Value);


                    ReporteBitacoraControl consAsistencia = new ReporteBitacoraControl();

                    //Mandamos mensaje de proceso
                    lblProceso.Text = "Cargando datos, por favor espere.";
                    List<AsistenciaInfo> listaAsistencia = consAsistencia.Cargar(filtrosAsistencia);

                    consAsistencia.Dispose();
                    filtrosAsistencia.Dispose();
                    //Concatenamos las faltas que no traia el procedimiento
                    EmpleadoInfo filtrosEmpleado = new EmpleadoInfo();
                    filtrosEmpleado.Claves = CadenaClaveEmpleados;
                    filtrosEmpleado.ClaveEmpleado = 0;
                    filtrosEmpleado.NumeroEmpleado = 0;
                    filtrosEmpleado.EstadoEmpresa = "Activo";
                    if (Settings.Default.Supervisor) {
                        filtrosEmpleado.ClaveSupervisor = Settings.Default.ClaveEmpleado;
                    }
                    EmpleadoControl consultarListaEmpleados = new EmpleadoControl();
                    // The same key list and limit select the employees whose missing days are
                    // synthesized. The merged result is what the sheet is built from.
                    List<AsistenciaInfo> listaAsistenciaConFaltas = ListaFaltas(consultarListaEmpleados.Cargar(filtrosEmpleado, lmtSuc), listaAsistencia);
                    // The return still runs the finally block, which restores the buttons and
                    // hides the progress bar.
                    if (listaAsistenciaConFaltas.Count == 0) {
                        Funcion.MensajeCronox("No se encontraron registros", MensajeTipoCronox.Alerta);
                        return;
                    }
                    // GetTempFileName creates an empty .tmp file; the workbook is written under
                    // the same path with .xlsx in its place.
                    string fileName = Path.GetTempFileName().Replace(".tmp", ".xlsx");
                    FileInfo fi = new FileInfo(fileName);
                    ExcelPackage package = new ExcelPackage(fi);
                    ExcelWorksheet worksheet = package.Workbook.Worksheets.Add("Reporte de Bitacora");
                    //CONFIGURACIONES DE INICIO
                    //Configuramos los encabezados del reporte
                    worksheet.View.ZoomScale = 80;
                    // Rows 2 and 3 hold the company names (columns I–Y) and the week and date
                    // range (columns AD–AM).
                    worksheet.Row(2).Height = 35;
                    worksheet.Row(3).Height = 30;
                    DateTime fechaInicio = Convert.ToDateTime(DtpFechaInicioAsistencia.Value);
                    DateTime fechaFin = Convert.ToDateTime(DtpFechaFinAsistencia.Value);
                    CultureInfo m_cultureInfo = Thread.CurrentThread.CurrentCulture;
                    TextInfo m_textInfo = m_cultureInfo.TextInfo;
                    //Se agrega el logotipo
                    string ExePath = Path.GetDirectoryName(Application.ExecutablePath);
                    // The logo file next to the executable is optional, but the configured logo
                    // below is always added.
                    if (File.Exists(ExePath + "\\logotipo2.jpg")) {
                        Image logotipo = Image.FromFile(ExePath + "\\logotipo2.jpg");
                        ExcelPicture Excelogotipo = worksheet.Drawings.AddPicture("Logotipo2", logotipo);
                        Excelogotipo.Border.LineCap = OfficeOpenXml.Drawing.eLineCap.Round;
                        Excelogotipo.Border.LineStyle = OfficeOpenXml.Drawing.eLineStyle.Solid;
                        Excelogotipo.Border.Width = 2;
                        Excelogotipo.SetSize(400, 80);
                        Excelogotipo.SetPosition(1, 0, 1, 0);
                    }
                    ConfiguracionGeneralInfo consultaConfiguracion = new ConfiguracionGeneralControl().Cargar();
                    Image logotipo1 = null;
                    // Missing configured bytes, or bytes that fail to convert, fall back to the
                    // built-in logo.
                    if (consultaConfiguracion.Logotipo != null) {
                        try {
                            logotipo1 = Funcion.BytesToImg(consultaConfiguracion.Logotipo);
                        }
                        catch (Exception) {
                            logotipo1 = Resources.logotipo;
                        }
                    }
                    else {
                        logotipo1 = Resources.logotipo;
                    }
                    ExcelPicture logotipo2 = worksheet.Drawings.AddPicture("Logotipo", logotipo1);
                    logotipo2.Border.LineCap = OfficeOpenXml.Drawing.eLineCap.Round;
                    logotipo2.Border.LineStyle = OfficeOpenXml.Drawing.eLineStyle.Solid;
                    logotipo2.Border.Width = 2;
                    logotipo2.SetSize(230, 73);
                    logotipo2.SetPosition(4, 0, 1, 0);
                    //Agregamos los encabezados del reporte
                    //Razon Social
                    lblProceso.Text = "Iniciando...";
                    if (File.Exists(ExePath + "\\empresa.xml")) {
                        XmlDocument documentoXml = new XmlDocument();
                        // With no resolver, loading does not fetch external DTDs or entities the
                        // file may reference.
                        documentoXml.XmlResolver = null;
                        documentoXml.Load(ExePath + "\\empresa.xml");
                        XmlNodeList nodoEmpresa = documentoXml.GetElementsByTagName("empresa");
                        // The file needs at least one empresa element with a nombre child.
                        // Otherwise a NullReferenceException ends the report in the catch.
                        String razonSocialEmpresa = ((XmlElement)nodoEmpresa[0]).GetElementsByTagName("nombre")[0].InnerText;

                        worksheet.Cells[2, 9].Value = razonSocialEmpresa.Trim().ToUpper();
                        worksheet.Cells[2, 9, 2, 25].Merge = true;
                        worksheet.Cells[2, 9].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[2, 9].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(255, 255, 255));
                        worksheet.Cells[2, 9].Style.Font.Bold = true;
                        worksheet.Cells[2, 9].Style.Font.Size = 22;
                        worksheet.Cells[2, 9].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                        worksheet.Cells[2, 9].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                        worksheet.Cells[2, 9].Style.WrapText = true;
                    }
                    // Month names follow the current thread culture.
                    String fechasRango = "DEL " + fechaInicio.ToString("dd 'de' MMMM 'de' yyyy") + " AL " + fechaFin.ToString("dd 'de' MMMM 'de' yyyy");
                    // Example: a range touching weeks 2 and 3 gives "Semana: 2, 3".
                    String semanaReporte = "Semana:" + NumeroSemanas();
                    worksheet.Cells[2, 30].Value = m_textInfo.ToTitleCase(semanaReporte);
                    worksheet.Cells[2, 30, 2, 39].Merge = true;
                    worksheet.Cells[2, 30].Style.Fill.PatternType = ExcelFillStyle.Solid;
                    worksheet.Cells[2, 30].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(255, 255, 255));
                    worksheet.Cells[2, 30].Style.Font.Bold = true;
                    worksheet.Cells[2, 30].Style.Font.Size = 18;
                    worksheet.Cells[2, 30].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    worksheet.Cells[2, 30].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    worksheet.Cells[2, 30].Style.WrapText = true;
                    // ToTitleCase leaves words that are entirely upper case unchanged, so the
                    // range text keeps its capitals.
                    worksheet.Cells[3, 30].Value = m_textInfo.ToTitleCase(fechasRango.ToUpper());
                    worksheet.Cells[3, 30, 3, 39].Merge = true;
                    worksheet.Cells[3, 30].Style.Fill.PatternType = ExcelFillStyle.Solid;
                    worksheet.Cells[3, 30].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(255, 255, 255));
                    worksheet.Cells[3, 30].Style.Font.Bold = true;
                    worksheet.Cells[3, 30].Style.Font.Size = 11;
                    worksheet.Cells[3, 30].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    worksheet.Cells[3, 30].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    worksheet.Cells[3, 30].Style.WrapText = true;
                    //Nombre Empresa
                    worksheet.Cells[3, 9].Value = consultaConfiguracion.Nombre.ToUpper();
                    worksheet.Cells[3, 9, 3, 25].Merge = true;
                    worksheet.Cells[3, 9].Style.Fill.PatternType = ExcelFillStyle.Solid;
                    worksheet.Cells[3, 9].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(255, 255, 255));
                    worksheet.Cells[3, 9].Style.Font.Bold = true;
                    worksheet.Cells[3, 9].Style.Font.Size = 16;
                    worksheet.Cells[3, 9].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    worksheet.Cells[3, 9].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    worksheet.Cells[3, 9].Style.WrapText = true;

                    #region Tabla de departamentos
                    //Se agrega el departamento
                    worksheet.Cells[6, 9].Value = "DEPARTAMENTO SOLICITANTE";
                    worksheet.Cells[6, 9, 6, 13].Merge = true;
                    worksheet.Cells[6, 9].Style.Fill.PatternType = ExcelFillStyle.Solid;
                    worksheet.Cells[6, 9].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(255, 255, 255));
                    worksheet.Cells[6, 9].Style.Font.Bold = true;
                    worksheet.Cells[6, 9].Style.Font.Size = 11;
                    worksheet.Cells[6, 9].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    worksheet.Cells[6, 9].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    worksheet.Cells[6, 9].Style.WrapText = true;

                    worksheet.Cells[6, 14].Value = "";
                    worksheet.Cells[6, 14, 6, 25].Merge = true;
                    worksheet.Cells[6, 14].Style.Fill.PatternType = ExcelFillStyle.Solid;
                    worksheet.Cells[6, 14].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(255, 255, 255));
                    worksheet.Cells[6, 14].Style.Font.Bold = true;
                    worksheet.Cells[6, 14].Style.Font.Size = 11;
                    worksheet.Cells[6, 14].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    worksheet.Cells[6, 14].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    worksheet.Cells[6, 14].Style.WrapText = true;
                    worksheet.Cells[6, 14].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;

                    //Se agrega el centro de costos
                    worksheet.Cells[7, 10].Value = "CENTRO DE COSTOS";
                    worksheet.Cells[7, 10, 7, 13].Merge = true;
                    worksheet.Cells[7, 10].Style.Fill.PatternType = ExcelFillStyle.Solid;
                    worksheet.Cells[7, 10].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(255, 255, 255));
                    worksheet.Cells[7, 10].Style.Font.Bold = true;
                    worksheet.Cells[7, 10].Style.Font.Size = 11;
                    worksheet.Cells[7, 10].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    worksheet.Cells[7, 10].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    worksheet.Cells[7, 10].Style.WrapText = true;

                    worksheet.Cells[7, 14].Value = "";
                    worksheet.Cells[7, 14, 7, 25].Merge = true;
                    worksheet.Cells[7, 14].Style.Fill.PatternType = ExcelFillStyle.Solid;
                    worksheet.Cells[7, 14].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(255, 255, 255));
                    worksheet.Cells[7, 14].Style.Font.Bold = true;
                    worksheet.Cells[7, 14].Style.Font.Size = 11;
                    worksheet.Cells[7, 14].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    worksheet.Cells[7, 14].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    worksheet.Cells[7, 14].Style.WrapText = true;
                    worksheet.Cells[7, 14].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;

                    #endregion

                    // The header block fills rows 11–15 and data starts at row 16. Columns: B
                    // number, C–F name, G–H shift, I–L position, M–N area. Then come one column
                    // per day for attendance, one per day for overtime, a total, and six for
                    // comments.
                    int fila_encabezado = 11;
                    #region Encabezado

                    #region Numero de empleado
                    worksheet.Column(2).Width = 10;
                    worksheet.Cells[fila_encabezado, 2].Value = "NÚMERO DE NÓMINA";
                    worksheet.Cells[fila_encabezado, 2, fila_encabezado + 4, 2].Merge = true;
                    worksheet.Cells[fila_encabezado, 2].Style.Fill.PatternType = ExcelFillStyle.Solid;
                    worksheet.Cells[fila_encabezado, 2].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(192, 192, 192));
                    worksheet.Cells[fila_encabezado, 2].Style.Font.Bold = true;
                    worksheet.Cells[fila_encabezado, 2].Style.Font.Size = 9;
                    worksheet.Cells[fila_encabezado, 2].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    worksheet.Cells[fila_encabezado, 2].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    worksheet.Cells[fila_encabezado, 2].Style.WrapText = true;

                    worksheet.Cells[fila_encabezado + 4, 2].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila_encabezado, 2].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila_encabezado, 2].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila_encabezado, 2].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                    #endregion
                    #region Agregamos el encabezado de Nombre
                    worksheet.Cells[fila_encabezado, 3].Value = "NOMBRE";
                    worksheet.Cells[fila_encabezado, 3, fila_encabezado + 4, 6].Merge = true;
                    worksheet.Cells[fila_encabezado, 3].Style.Fill.PatternType = ExcelFillStyle.Solid;
                    worksheet.Cells[fila_encabezado, 3].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(192, 192, 192));
                    worksheet.Cells[fila_encabezado, 3].Style.Font.Bold = true;
                    worksheet.Cells[fila_encabezado, 3].Style.Font.Size = 9;
                    worksheet.Cells[fila_encabezado, 3].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    worksheet.Cells[fila_encabezado, 3].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    worksheet.Cells[fila_encabezado, 3].Style.WrapText = true;

                    worksheet.Cells[fila_encabezado + 4, 3].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila_encabezado, 3].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila_encabezado, 3].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila_encabezado, 3].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                    #endregion
                    #region Turno
                    worksheet.Cells[fila_encabezado, 7].Value = "TURNO";
                    worksheet.Cells[fila_encabezado, 7, fila_encabezado + 4, 8].Merge = true;
                    worksheet.Cells[fila_encabezado, 7].Style.Fill.PatternType = ExcelFillStyle.Solid;
                    worksheet.Cells[fila_encabezado, 7].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(192, 192, 192));
                    worksheet.Cells[fila_encabezado, 7].Style.Font.Bold = true;
                    worksheet.Cells[fila_encabezado, 7].Style.Font.Size = 09;
                    worksheet.Cells[fila_encabezado, 7].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    worksheet.Cells[fila_encabezado, 7].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    worksheet.Cells[fila_encabezado, 7].Style.WrapText = true;

                    worksheet.Cells[fila_encabezado + 4, 7].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila_encabezado, 7].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila_encabezado, 7].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila_encabezado, 7].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                    #endregion
                    #region Puesto
                    worksheet.Cells[fila_encabezado, 9].Value = "PUESTO";
                    worksheet.Cells[fila_encabezado, 9, fila_encabezado + 4, 12].Merge = true;
                    worksheet.Cells[fila_encabezado, 9].Style.Fill.PatternType = ExcelFillStyle.Solid;
                    worksheet.Cells[fila_encabezado, 9].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(150, 150, 150));
                    worksheet.Cells[fila_encabezado, 9].Style.Font.Bold = true;
                    worksheet.Cells[fila_encabezado, 9].Style.Font.Size = 09;
                    worksheet.Cells[fila_encabezado, 9].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    worksheet.Cells[fila_encabezado, 9].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    worksheet.Cells[fila_encabezado, 9].Style.WrapText = true;

                    worksheet.Cells[fila_encabezado + 4, 9].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila_encabezado, 9].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila_encabezado, 9].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila_encabezado, 9].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                    #endregion                    
                    #region Area                    
                    worksheet.Cells[fila_encabezado, 13].Value = "ÁREA";
                    worksheet.Cells[fila_encabezado, 13, fila_encabezado + 4, 14].Merge = true;
                    worksheet.Cells[fila_encabezado, 13].Style.Fill.PatternType = ExcelFillStyle.Solid;
                    worksheet.Cells[fila_encabezado, 13].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(150, 150, 150));
                    worksheet.Cells[fila_encabezado, 13].Style.Font.Bold = true;
                    worksheet.Cells[fila_encabezado, 13].Style.Font.Size = 09;
                    worksheet.Cells[fila_encabezado, 13].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    worksheet.Cells[fila_encabezado, 13].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    worksheet.Cells[fila_encabezado, 13].Style.WrapText = true;

                    worksheet.Cells[fila_encabezado + 4, 13].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila_encabezado, 13].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila_encabezado, 13].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila_encabezado, 13].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                    #endregion
                    #region Asistencias
                    #region Encabezado del rango
                    // Counts days with both ends included. Example: day 1 00:00 to day 15 23:59:59
                    // gives 14 + 1 = 15. Attendance then fills columns 15–29, overtime 30–44, the
                    // total 45 and comments 46–51.
                    TimeSpan ts = fechaFin - fechaInicio;
                    int DiasIntervalo = (ts.Days) + 1;
                    worksheet.Cells[fila_encabezado - 1, 15].Value = "ASISTENCIA";
                    // The merge spans exactly the columns the day loop below writes.
                    worksheet.Cells[fila_encabezado - 1, 15, fila_encabezado - 1, (15 + DiasIntervalo) - 1].Merge = true;
                    worksheet.Cells[fila_encabezado - 1, 15].Style.Fill.PatternType = ExcelFillStyle.Solid;
                    worksheet.Cells[fila_encabezado - 1, 15].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(254, 255, 0));
                    worksheet.Cells[fila_encabezado - 1, 15].Style.Font.Bold = true;
                    worksheet.Cells[fila_encabezado - 1, 15].Style.Font.Size = 9;
                    worksheet.Cells[fila_encabezado - 1, 15].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    worksheet.Cells[fila_encabezado - 1, 15].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    worksheet.Cells[fila_encabezado - 1, 15].Style.WrapText = true;

                    worksheet.Cells[fila_encabezado - 1, 15].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila_encabezado - 1, 15].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila_encabezado - 1, 15].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila_encabezado - 1, 15 + DiasIntervalo - 1].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                    #endregion
                    DateTime FechaActual = fechaInicio;
                    int ColumnaTemporal = 15;
                    // A do-while writes at least one column; ValidarFechas already requires start
                    // ≤ end.
                    do {
                        worksheet.Column(ColumnaTemporal).Width = 4;
                        // Day abbreviations follow the current culture.
                        worksheet.Cells[fila_encabezado, ColumnaTemporal].Value = m_textInfo.ToTitleCase(FechaActual.ToString("ddd"));
                        worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(254, 255, 0));
                        worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Font.Bold = true;
                        worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Font.Size = 9;
                        worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                        worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                        worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                        worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                        worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                        worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Border.Right.Style = ExcelBorderStyle.Thin;

                        worksheet.Cells[fila_encabezado + 1, ColumnaTemporal].Value = m_textInfo.ToTitleCase(FechaActual.ToString("dd-MMM-yy"));
                        worksheet.Cells[fila_encabezado + 1, ColumnaTemporal, fila_encabezado + 4, ColumnaTemporal].Merge = true;
                        worksheet.Cells[fila_encabezado + 1, ColumnaTemporal].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[fila_encabezado + 1, ColumnaTemporal].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(254, 255, 0));
                        worksheet.Cells[fila_encabezado + 1, ColumnaTemporal].Style.Font.Bold = true;
                        worksheet.Cells[fila_encabezado + 1, ColumnaTemporal].Style.Font.Size = 9;
                        worksheet.Cells[fila_encabezado + 1, ColumnaTemporal].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                        worksheet.Cells[fila_encabezado + 1, ColumnaTemporal].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                        worksheet.Cells[fila_encabezado + 4, ColumnaTemporal].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                        worksheet.Cells[fila_encabezado + 1, ColumnaTemporal].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                        worksheet.Cells[fila_encabezado + 1, ColumnaTemporal].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                        worksheet.Cells[fila_encabezado + 1, ColumnaTemporal].Style.Border.Right.Style = ExcelBorderStyle.Thin;

                        // Dates are rotated to fit the width-4 day columns.
                        worksheet.Cells[fila_encabezado + 1, ColumnaTemporal].Style.TextRotation = 90;
                        ColumnaTemporal++;
                        FechaActual = FechaActual.AddDays(1);
                    } while (FechaActual <= fechaFin);
                    #endregion
                    #region Tiempo extra
                    #region Encabezado del rango
                    // ColumnaTemporal now points at the first overtime column, 15 + DiasIntervalo.
                    worksheet.Cells[fila_encabezado - 1, ColumnaTemporal].Value = "TIEMPO EXTRA";
                    worksheet.Cells[fila_encabezado - 1, ColumnaTemporal, fila_encabezado - 1, ColumnaTemporal + DiasIntervalo - 1].Merge = true;
                    worksheet.Cells[fila_encabezado - 1, ColumnaTemporal].Style.Fill.PatternType = ExcelFillStyle.Solid;
                    worksheet.Cells[fila_encabezado - 1, ColumnaTemporal].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(204, 255, 204));
                    worksheet.Cells[fila_encabezado - 1, ColumnaTemporal].Style.Font.Bold = true;
                    worksheet.Cells[fila_encabezado - 1, ColumnaTemporal].Style.Font.Size = 9;
                    worksheet.Cells[fila_encabezado - 1, ColumnaTemporal].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    worksheet.Cells[fila_encabezado - 1, ColumnaTemporal].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    worksheet.Cells[fila_encabezado - 1, ColumnaTemporal].Style.WrapText = true;

                    worksheet.Cells[fila_encabezado - 1, ColumnaTemporal].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila_encabezado - 1, ColumnaTemporal].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila_encabezado - 1, ColumnaTemporal].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila_encabezado - 1, ColumnaTemporal + DiasIntervalo - 1].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                    #endregion
                    FechaActual = fechaInicio;
                    do {
                        worksheet.Column(ColumnaTemporal).Width = 4;
                        worksheet.Cells[fila_encabezado, ColumnaTemporal].Value = m_textInfo.ToTitleCase(FechaActual.ToString("ddd"));
                        worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(204, 255, 204));
                        worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Font.Bold = true;
                        worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Font.Size = 9;
                        worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                        worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                        worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                        worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                        worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                        worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Border.Right.Style = ExcelBorderStyle.Thin;

                        worksheet.Cells[fila_encabezado + 1, ColumnaTemporal].Value = m_textInfo.ToTitleCase(FechaActual.ToString("dd-MMM-yy"));
                        worksheet.Cells[fila_encabezado + 1, ColumnaTemporal, fila_encabezado + 4, ColumnaTemporal].Merge = true;
                        worksheet.Cells[fila_encabezado + 1, ColumnaTemporal].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[fila_encabezado + 1, ColumnaTemporal].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(204, 255, 204));
                        worksheet.Cells[fila_encabezado + 1, ColumnaTemporal].Style.Font.Bold = true;
                        worksheet.Cells[fila_encabezado + 1, ColumnaTemporal].Style.Font.Size = 9;
                        worksheet.Cells[fila_encabezado + 1, ColumnaTemporal].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                        worksheet.Cells[fila_encabezado + 1, ColumnaTemporal].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                        worksheet.Cells[fila_encabezado + 1, ColumnaTemporal].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                        worksheet.Cells[fila_encabezado + 4, ColumnaTemporal].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                        worksheet.Cells[fila_encabezado + 1, ColumnaTemporal].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                        worksheet.Cells[fila_encabezado + 1, ColumnaTemporal].Style.Border.Right.Style = ExcelBorderStyle.Thin;

                        worksheet.Cells[fila_encabezado + 1, ColumnaTemporal].Style.TextRotation = 90;
                        ColumnaTemporal++;
                        FechaActual = FechaActual.AddDays(1);
                    } while (FechaActual <= fechaFin);
                    #endregion
                    #region Total
                    // The total column sits right after the last overtime day.
                    worksheet.Column(ColumnaTemporal).Width = 4;
                    worksheet.Cells[fila_encabezado, ColumnaTemporal].Value = "TOTAL";
                    worksheet.Cells[fila_encabezado, ColumnaTemporal, fila_encabezado + 4, ColumnaTemporal].Merge = true;
                    worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Fill.PatternType = ExcelFillStyle.Solid;
                    worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(192, 192, 192));
                    worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Font.Bold = true;
                    worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Font.Size = 9;
                    worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.VerticalAlignment = ExcelVerticalAlignment.Bottom;
                    worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.WrapText = true;

                    worksheet.Cells[fila_encabezado + 4, ColumnaTemporal].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                    //Columna para agregar rotaciones
                    worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.TextRotation = 90;
                    #endregion

                    //Agregamos encabezado de comentarios
                    ColumnaTemporal += 1;
                    // Comments take this column plus the next five.
                    worksheet.Cells[fila_encabezado, ColumnaTemporal].Value = "COMENTARIOS";
                    worksheet.Cells[fila_encabezado, ColumnaTemporal, fila_encabezado + 4, ColumnaTemporal + 5].Merge = true;
                    worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Fill.PatternType = ExcelFillStyle.Solid;
                    worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(192, 192, 192));
                    worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Font.Bold = true;
                    worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Font.Size = 9;
                    worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.WrapText = true;
                    worksheet.Cells[fila_encabezado + 4, ColumnaTemporal].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila_encabezado, ColumnaTemporal].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila_encabezado, ColumnaTemporal + 5].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                    #endregion

                    //Variables para recorrer la informacion
                    int NumeroActual = -1;
                    // NumeroActual starts at −1, so the first record always opens a row unless an
                    // employee number is −1.
                    string NombreActual = string.Empty;
                    //Agregamos un contador para almacenar multiples renglones con mismo MUN
                    int fila = fila_encabezado + 5;
                    int Columna = 2;
                    // Keeps the first employee on row 16; each later employee moves down one row.
                    bool first = false;
                    //Acumuladores
                    double TotalTiempoExtra = 0;
                    #region Detalle
                    lblProceso.Text = "Procesando( 0 de " + listaAsistenciaConFaltas.Count + ")...";
                    // Each employee's records must be contiguous. A record for an employee already
                    // passed starts a new row for them.
                    foreach (AsistenciaInfo Registros in listaAsistenciaConFaltas) {
                        if (NumeroActual != Registros.NumeroEmpleado) {
                            if (first) {
                                fila++;
                            }
                            else {
                                first = true;
                            }
                            NumeroActual = Registros.NumeroEmpleado;
                            NombreActual = Registros.NombreEmpleado;
                            // Restarts at column B. The widths added below (1, 4, 2, 4, 2) bring
                            // Columna to 15, the first attendance column.
                            Columna = 2;
                            #region Columnas Informativas
                            #region Número de Empleado
                            worksheet.Cells[fila, Columna].Value = Registros.NumeroEmpleado;
                            worksheet.Cells[fila, Columna, fila, Columna].Merge = true;
                            worksheet.Cells[fila, Columna].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            worksheet.Cells[fila, Columna].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(255, 255, 153));
                            worksheet.Cells[fila, Columna].Style.Font.Size = 9;
                            worksheet.Cells[fila, Columna].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                            worksheet.Cells[fila, Columna].Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;
                            worksheet.Cells[fila, Columna].Style.WrapText = false;
                            worksheet.Cells[fila, Columna].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                            worksheet.Cells[fila, Columna].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                            worksheet.Cells[fila, Columna].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                            worksheet.Cells[fila, Columna].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                            Columna += 1;
                            #endregion
                            #region Nombre de empleado
                            worksheet.Cells[fila, Columna].Value = Registros.NombreEmpleado;
                            worksheet.Cells[fila, Columna, fila, Columna + 3].Merge = true;
                            worksheet.Cells[fila, Columna].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            worksheet.Cells[fila, Columna].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(255, 255, 153));
                            worksheet.Cells[fila, Columna].Style.Font.Size = 9;
                            worksheet.Cells[fila, Columna].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                            worksheet.Cells[fila, Columna].Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;
                            worksheet.Cells[fila, Columna].Style.WrapText = false;
                            worksheet.Cells[fila, Columna].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                            worksheet.Cells[fila, Columna].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                            worksheet.Cells[fila, Columna].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                            worksheet.Cells[fila, Columna + 3].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                            Columna += 4;
                            #endregion
                            #region Nombre del Horario
                            worksheet.Cells[fila, Columna].Value = Registros.NombreHorario;
                            worksheet.Cells[fila, Columna, fila, Columna + 1].Merge = true;
                            worksheet.Cells[fila, Columna].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            worksheet.Cells[fila, Columna].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(255, 255, 153));
                            worksheet.Cells[fila, Columna].Style.Font.Size = 9;
                            worksheet.Cells[fila, Columna].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                            worksheet.Cells[fila, Columna].Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;
                            worksheet.Cells[fila, Columna].Style.WrapText = false;
                            worksheet.Cells[fila, Columna].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                            worksheet.Cells[fila, Columna].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                            worksheet.Cells[fila, Columna].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                            worksheet.Cells[fila, Columna].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                            Columna += 2;
                            #endregion
                            #region Nombre del Puesto
                            worksheet.Cells[fila, Columna].Value = Registros.PuestoEmpleado;
                            worksheet.Cells[fila, Columna, fila, Columna + 3].Merge = true;
                            worksheet.Cells[fila, Columna].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            worksheet.Cells[fila, Columna].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(255, 255, 153));
                            worksheet.Cells[fila, Columna].Style.Font.Size = 9;
                            worksheet.Cells[fila, Columna].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                            worksheet.Cells[fila, Columna].Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;
                            worksheet.Cells[fila, Columna].Style.WrapText = false;
                            worksheet.Cells[fila, Columna].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                            worksheet.Cells[fila, Columna].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                            worksheet.Cells[fila, Columna].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                            worksheet.Cells[fila, Columna + 3].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                            Columna += 4;
                            #endregion
                            #region Nombre del Area
                            worksheet.Cells[fila, Columna].Value = Registros.AreaEmpleado;
                            worksheet.Cells[fila, Columna, fila, Columna + 1].Merge = true;
                            worksheet.Cells[fila, Columna].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            worksheet.Cells[fila, Columna].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(255, 255, 153));
                            worksheet.Cells[fila, Columna].Style.Font.Size = 9;
                            worksheet.Cells[fila, Columna].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                            worksheet.Cells[fila, Columna].Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;
                            worksheet.Cells[fila, Columna].Style.WrapText = false;
                            worksheet.Cells[fila, Columna].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                            worksheet.Cells[fila, Columna].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                            worksheet.Cells[fila, Columna].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                            worksheet.Cells[fila, Columna + 1].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                            Columna += 2;
                            #endregion
                            #endregion

                            //Acumuladores de totales
                            double hrsLaboradas_aux = 0;
                            // Visits every day of the range for this employee, looking that day up
                            // in the whole merged list.
                            FechaActual = fechaInicio;
                            do {
                                string columnaComentario = string.Empty;
                                double tiempoExtra = 0;
                                // Matches on employee number and date text; the first record found
                                // for the day is used.
                                AsistenciaInfo registrosRepetidos = listaAsistenciaConFaltas.Find(
                                        delegate(AsistenciaInfo registroBuscado) {
                                            return (registroBuscado.NumeroEmpleado == NumeroActual && registroBuscado.InicioActividades.ToShortDateString().Equals(FechaActual.ToShortDateString()));
                                        });
                                if (registrosRepetidos != null) {
                                    // Overtime is read as a time of day and converted to decimal
                                    // hours. Example: 01:30:36 → 1 + 30/60 + 36/3600 = 1.51.
                                    string extraTotalPagadas = registrosRepetidos.ExtraPagadas.ToString("HH:mm:ss");
                                    string[] extraPagadas = extraTotalPagadas.Split(':');
                                    tiempoExtra = double.Parse(extraPagadas[0]) + (double.Parse(extraPagadas[1]) / 60) + (double.Parse(extraPagadas[2]) / 3600);

                                    // Overtime below the employee's ConsiderarTiempoExtra minutes
                                    // is dropped. Example: 1.51 h is 90.6 min, so with a threshold
                                    // of 120 it becomes 0.
                                    if (tiempoExtra > 0) {
                                        EmpleadoInfo filtrosEmp = new EmpleadoInfo();
                                        filtrosEmp.ClaveEmpleado = registrosRepetidos.ClaveEmpleado;
                                        List<EmpleadoInfo> listaEmpleados = new EmpleadoControl().Cargar(filtrosEmp);
                                        // The last employee loaded supplies the threshold. If none
                                        // is loaded, the filter object's own value is used.
                                        foreach (EmpleadoInfo item in listaEmpleados) {
                                            filtrosEmp = item;
                                        }
                                        double verificarConsiderarMin = tiempoExtra * 60.00;
                                        if (verificarConsiderarMin < filtrosEmp.ConsiderarTiempoExtra) {
                                            tiempoExtra = 0;
                                        }
                                    }

                                    // Order of the day code: falta, holiday, permit, sanction,
                                    // lateness, then attended. Only the first that applies is
                                    // written.
                                    if (registrosRepetidos.EsFalta || registrosRepetidos.Falta) {
                                        columnaComentario = "FI";    //Falta injustificada
                                    }
                                    else {
                                        if (registrosRepetidos.DiaFeriado) {
                                            columnaComentario = "FE";
                                        }
                                        else {
                                            char[] separadores = new char[] { ',' };
                                            // A permit counts when the comma list holds at least
                                            // one non-empty item.
                                            string[] listaPermisos = registrosRepetidos.MotivoPermiso.Split(separadores, StringSplitOptions.RemoveEmptyEntries);
                                            foreach (string motivo in listaPermisos) {
                                                if (motivo != String.Empty) {
                                                    columnaComentario = "P";
                                                    break;
                                                }
                                            }
                                            if (columnaComentario == String.Empty) {
                                                string[] listaSanciones = registrosRepetidos.MotivoSancion.Split(separadores, StringSplitOptions.RemoveEmptyEntries);
                                                foreach (string sancion in listaSanciones) {
                                                    if (sancion != String.Empty) {
                                                        columnaComentario = "C";
                                                        break;
                                                    }
                                                }
                                            }
                                            if (columnaComentario == String.Empty && registrosRepetidos.Retardo) {
                                                columnaComentario = "R";
                                            }
                                            if (columnaComentario == String.Empty) { //asistencia
                                                columnaComentario = "A";
                                            }
                                        }
                                    }
                                }
                                else {
                                    // D marks a day with no record for this employee in the merged
                                    // list.
                                    columnaComentario = "D";
                                }
                                // Running overtime for this employee, written after the last day.
                                hrsLaboradas_aux += tiempoExtra;
                                #region Agregamos las faltas, retardos, permisos o asistencia y tiempo extra
                                worksheet.Cells[fila, Columna].Value = columnaComentario;
                                worksheet.Cells[fila, Columna].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                worksheet.Cells[fila, Columna].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(255, 255, 153));
                                worksheet.Cells[fila, Columna].Style.Font.Size = 9;
                                worksheet.Cells[fila, Columna].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                                worksheet.Cells[fila, Columna].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                                worksheet.Cells[fila, Columna].Style.WrapText = false;
                                worksheet.Cells[fila, Columna].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                                worksheet.Cells[fila, Columna].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                                worksheet.Cells[fila, Columna].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                                worksheet.Cells[fila, Columna].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                                // The overtime cell sits DiasIntervalo columns right of its day
                                // code, under the matching date.
                                worksheet.Cells[fila, Columna + DiasIntervalo].Value = tiempoExtra;
                                worksheet.Cells[fila, Columna + DiasIntervalo].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                worksheet.Cells[fila, Columna + DiasIntervalo].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(204, 255, 204));
                                worksheet.Cells[fila, Columna + DiasIntervalo].Style.Font.Size = 9;
                                worksheet.Cells[fila, Columna + DiasIntervalo].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                                worksheet.Cells[fila, Columna + DiasIntervalo].Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                                worksheet.Cells[fila, Columna + DiasIntervalo].Style.WrapText = false;
                                // The sheet shows one decimal, while the cell keeps the full
                                // value.
                                worksheet.Cells[fila, Columna + DiasIntervalo].Style.Numberformat.Format = "###0.0";
                                worksheet.Cells[fila, Columna + DiasIntervalo].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                                worksheet.Cells[fila, Columna + DiasIntervalo].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                                worksheet.Cells[fila, Columna + DiasIntervalo].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                                worksheet.Cells[fila, Columna + DiasIntervalo].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                                Columna++;
                                #endregion
                                FechaActual = FechaActual.AddDays(1);
                            } while (FechaActual <= fechaFin);
                            // After the day loop Columna is 15 + DiasIntervalo, so the employee
                            // total lands in column 15 + 2 × DiasIntervalo, under TOTAL.
                            TotalTiempoExtra += hrsLaboradas_aux;
                            //Agregamos el total de tiempo extra
                            worksheet.Cells[fila, Columna + DiasIntervalo].Value = hrsLaboradas_aux;
                            worksheet.Cells[fila, Columna + DiasIntervalo].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            worksheet.Cells[fila, Columna + DiasIntervalo].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(204, 255, 204));
                            worksheet.Cells[fila, Columna + DiasIntervalo].Style.Font.Size = 9;
                            worksheet.Cells[fila, Columna + DiasIntervalo].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                            worksheet.Cells[fila, Columna + DiasIntervalo].Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                            worksheet.Cells[fila, Columna + DiasIntervalo].Style.WrapText = false;
                            worksheet.Cells[fila, Columna + DiasIntervalo].Style.Numberformat.Format = "###0.0";
                            worksheet.Cells[fila, Columna + DiasIntervalo].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                            worksheet.Cells[fila, Columna + DiasIntervalo].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                            worksheet.Cells[fila, Columna + DiasIntervalo].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                            worksheet.Cells[fila, Columna + DiasIntervalo].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                            //Agregamos parcial de totales
                            worksheet.Cells[fila, Columna + DiasIntervalo + 1].Value = "";
                            // A blank merged area, six columns wide, under COMENTARIOS.
                            worksheet.Cells[fila, Columna + DiasIntervalo + 1, fila, Columna + DiasIntervalo + 6].Merge = true;
                            worksheet.Cells[fila, Columna + DiasIntervalo + 1].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            worksheet.Cells[fila, Columna + DiasIntervalo + 1].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(255, 255, 255));
                            worksheet.Cells[fila, Columna + DiasIntervalo + 1].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            worksheet.Cells[fila, Columna + DiasIntervalo + 1].Style.Font.Size = 9;
                            worksheet.Cells[fila, Columna + DiasIntervalo + 1].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                            worksheet.Cells[fila, Columna + DiasIntervalo + 1].Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                            worksheet.Cells[fila, Columna + DiasIntervalo + 1].Style.WrapText = false;
                            worksheet.Cells[fila, Columna + DiasIntervalo + 1].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                            worksheet.Cells[fila, Columna + DiasIntervalo + 1].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                            worksheet.Cells[fila, Columna + DiasIntervalo + 1].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                            worksheet.Cells[fila, Columna + DiasIntervalo + 6].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                        }
                        // Progress counts records, not employees, so it also advances on records
                        // that add nothing to the sheet.
                        avance++;
                        // Integer division. Example: 3 of 8 gives 300 / 8 = 37.
                        pgbAvance.Value = Convert.ToInt32((avance * 100) / listaAsistenciaConFaltas.Count);
                        lblProceso.Text = "Procesando( " + avance + " de " + listaAsistenciaConFaltas.Count + ")...";

                        int proceso = Convert.ToInt32((avance * 100) / listaAsistenciaConFaltas.Count);
                        // The percentage is painted straight onto the bar and disappears at its
                        // next repaint.
                        pgbAvance.CreateGraphics().DrawString(proceso.ToString() + "%", new Font("Arial", (float)8.25, FontStyle.Regular), Brushes.Black, new PointF(pgbAvance.Width / 2 - 10, pgbAvance.Height / 2 - 7));
                    }
                    #endregion

                    #region Total TOTAL
                    // The grand total goes one row below the last employee, in the total column,
                    // which Columna still points at from that employee.
                    fila += 1;
                    worksheet.Cells[fila, Columna + DiasIntervalo].Value = TotalTiempoExtra;
                    worksheet.Cells[fila, Columna + DiasIntervalo].Style.Fill.PatternType = ExcelFillStyle.Solid;
                    worksheet.Cells[fila, Columna + DiasIntervalo].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(204, 255, 204));
                    worksheet.Cells[fila, Columna + DiasIntervalo].Style.Font.Size = 9;
                    worksheet.Cells[fila, Columna + DiasIntervalo].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    worksheet.Cells[fila, Columna + DiasIntervalo].Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                    worksheet.Cells[fila, Columna + DiasIntervalo].Style.WrapText = false;
                    worksheet.Cells[fila, Columna + DiasIntervalo].Style.Numberformat.Format = "###0.0";
                    worksheet.Cells[fila, Columna + DiasIntervalo].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila, Columna + DiasIntervalo].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila, Columna + DiasIntervalo].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila, Columna + DiasIntervalo].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                    // The TOTAL label is merged over the two overtime columns left of the grand
                    // total.
                    worksheet.Cells[fila, Columna + DiasIntervalo - 2].Value = "TOTAL";
                    worksheet.Cells[fila, Columna + DiasIntervalo - 2, fila, Columna + DiasIntervalo - 1].Merge = true;
                    worksheet.Cells[fila, Columna + DiasIntervalo - 2].Style.Fill.PatternType = ExcelFillStyle.Solid;
                    worksheet.Cells[fila, Columna + DiasIntervalo - 2].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(204, 255, 204));
                    worksheet.Cells[fila, Columna + DiasIntervalo - 2].Style.Font.Size = 9;
                    worksheet.Cells[fila, Columna + DiasIntervalo - 2].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    worksheet.Cells[fila, Columna + DiasIntervalo - 2].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    worksheet.Cells[fila, Columna + DiasIntervalo - 2].Style.WrapText = false;
                    worksheet.Cells[fila, Columna + DiasIntervalo - 2].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila, Columna + DiasIntervalo - 2].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila, Columna + DiasIntervalo - 2].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila, Columna + DiasIntervalo - 1].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                    #endregion
                    lblProceso.Text = "Finalizando...";
                    //Reajustamos la fila para poner las firmas del documento
                    fila += 7;
                    #region Firmas del Reporte
                    // Seven rows below the grand total. Signature blocks sit in columns B–E, H–K,
                    // N–T and X–AF.
                    Columna = 2;
                    worksheet.Cells[fila, Columna].Value = "";
                    worksheet.Cells[fila, Columna, fila, Columna + 3].Merge = true;
                    worksheet.Cells[fila, Columna].Style.Fill.PatternType = ExcelFillStyle.Solid;
                    worksheet.Cells[fila, Columna].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(255, 255, 255));
                    worksheet.Cells[fila, Columna].Style.Font.Size = 9;
                    worksheet.Cells[fila, Columna].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    worksheet.Cells[fila, Columna].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    worksheet.Cells[fila, Columna].Style.WrapText = false;
                    worksheet.Cells[fila, Columna].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                    //Firma del supervisor
                    worksheet.Cells[fila + 1, Columna].Value = "SUPERVISOR";
                    worksheet.Cells[fila + 1, Columna, fila + 1, Columna + 3].Merge = true;
                    worksheet.Cells[fila + 1, Columna].Style.Fill.PatternType = ExcelFillStyle.Solid;
                    worksheet.Cells[fila + 1, Columna].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(255, 255, 255));
                    worksheet.Cells[fila + 1, Columna].Style.Font.Bold = true;
                    worksheet.Cells[fila + 1, Columna].Style.Font.Size = 9;
                    worksheet.Cells[fila + 1, Columna].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    worksheet.Cells[fila + 1, Columna].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    worksheet.Cells[fila + 1, Columna].Style.WrapText = false;
                    #region Parcial de firmas 1
                    Columna += 6;
                    worksheet.Cells[fila, Columna].Value = "";
                    worksheet.Cells[fila, Columna, fila, Columna + 3].Merge = true;
                    worksheet.Cells[fila, Columna].Style.Fill.PatternType = ExcelFillStyle.Solid;
                    worksheet.Cells[fila, Columna].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(255, 255, 255));
                    worksheet.Cells[fila, Columna].Style.Font.Size = 9;
                    worksheet.Cells[fila, Columna].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    worksheet.Cells[fila, Columna].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    worksheet.Cells[fila, Columna].Style.WrapText = false;
                    worksheet.Cells[fila, Columna].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila + 1, Columna].Value = "GERENTE O DIRECTOR DE ÁREA";
                    worksheet.Cells[fila + 1, Columna, fila + 1, Columna + 3].Merge = true;
                    worksheet.Cells[fila + 1, Columna].Style.Fill.PatternType = ExcelFillStyle.Solid;
                    worksheet.Cells[fila + 1, Columna].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(255, 255, 255));
                    worksheet.Cells[fila + 1, Columna].Style.Font.Bold = true;
                    worksheet.Cells[fila + 1, Columna].Style.Font.Size = 9;
                    worksheet.Cells[fila + 1, Columna].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    worksheet.Cells[fila + 1, Columna].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    worksheet.Cells[fila + 1, Columna].Style.WrapText = false;
                    #endregion
                    #region Parcial de firmas 2
                    Columna += 6;
                    worksheet.Cells[fila, Columna].Value = "";
                    worksheet.Cells[fila, Columna, fila, Columna + 6].Merge = true;
                    worksheet.Cells[fila, Columna].Style.Fill.PatternType = ExcelFillStyle.Solid;
                    worksheet.Cells[fila, Columna].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(255, 255, 255));
                    worksheet.Cells[fila, Columna].Style.Font.Size = 9;
                    worksheet.Cells[fila, Columna].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    worksheet.Cells[fila, Columna].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    worksheet.Cells[fila, Columna].Style.WrapText = false;
                    worksheet.Cells[fila, Columna].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila + 1, Columna].Value = "DIRECTOR DE PLANTA";
                    worksheet.Cells[fila + 1, Columna, fila + 1, Columna + 6].Merge = true;
                    worksheet.Cells[fila + 1, Columna].Style.Fill.PatternType = ExcelFillStyle.Solid;
                    worksheet.Cells[fila + 1, Columna].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(255, 255, 255));
                    worksheet.Cells[fila + 1, Columna].Style.Font.Bold = true;
                    worksheet.Cells[fila + 1, Columna].Style.Font.Size = 9;
                    worksheet.Cells[fila + 1, Columna].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    worksheet.Cells[fila + 1, Columna].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    worksheet.Cells[fila + 1, Columna].Style.WrapText = false;
                    #endregion
                    #region Parcial de firmas 3
                    Columna += 10;
                    worksheet.Cells[fila, Columna].Value = "";
                    worksheet.Cells[fila, Columna, fila, Columna + 8].Merge = true;
                    worksheet.Cells[fila, Columna].Style.Fill.PatternType = ExcelFillStyle.Solid;
                    worksheet.Cells[fila, Columna].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(255, 255, 255));
                    worksheet.Cells[fila, Columna].Style.Font.Size = 9;
                    worksheet.Cells[fila, Columna].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    worksheet.Cells[fila, Columna].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    worksheet.Cells[fila, Columna].Style.WrapText = false;
                    worksheet.Cells[fila, Columna].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                    worksheet.Cells[fila + 1, Columna].Value = "RECURSOS HUMANOS";
                    worksheet.Cells[fila + 1, Columna, fila + 1, Columna + 8].Merge = true;
                    worksheet.Cells[fila + 1, Columna].Style.Fill.PatternType = ExcelFillStyle.Solid;
                    worksheet.Cells[fila + 1, Columna].Style.Fill.BackgroundColor.SetColor(Color.FromArgb(255, 255, 255));
                    worksheet.Cells[fila + 1, Columna].Style.Font.Bold = true;
                    worksheet.Cells[fila + 1, Columna].Style.Font.Size = 9;
                    worksheet.Cells[fila + 1, Columna].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                    worksheet.Cells[fila + 1, Columna].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    worksheet.Cells[fila + 1, Columna].Style.WrapText = false;
                    #endregion
                    #endregion
                    package.Save();
                    //Lo abrimos hasta el excel
                    if (File.Exists(fileName)) {
                        // Opens the workbook with whatever program is associated with .xlsx.
                        Process.Start(fileName);
                    }
                }
                else {
                    // Reached when the start is after the end. The tooltip points at Contenedor,
                    // which ValidarFechas has just set.
                    Funcion.ReiniciarToolTip(ref TopFiltros);
                    TopFiltros.Active = true;
                    TopFiltros.Show("", Contenedor, Contenedor.Width, Contenedor.Height / 2, 2000);
                    TopFiltros.Show("Por favor verifique que la fecha de inicio sea menor a la de fin", Contenedor, Contenedor.Width, Contenedor.Height / 2, 2000);
                }
            }
            catch (Exception ex) {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally {
                // The finally runs on every path, including the early return and exceptions, so
                // the controls disabled before the thread started always come back.
                this.Cursor = Cursors.Default;
                pgbAvance.Visible = false;
                TsbExportarExcel.Enabled = true;
                lblProceso.Visible = false;
                BtnCargar.Enabled = true;
                BtnLimpiar.Enabled = true;
                TsbSalir.Enabled = true;

            }
        }
        #endregion

        /// <summary>
        /// Returns three items in fixed order: [0] permit or holiday found, [1] the matching
        /// PermisoInfo or null, [2] holiday found. Callers cast by position, so the order must not
        /// change.
        /// </summary>
        private ArrayList BuscarPermiso(DateTime fecha, int claveEmpleado, bool diaCompleto) {
            ArrayList retorno = new ArrayList();
            bool tienePermiso = false;
            bool esDiaFeriado = false;
            PermisoInfo permisoActual = null;
            DateTime fechaInicio = new DateTime();
            DateTime fechaFin = new DateTime();
            PermisoControl consultaPermisos = new PermisoControl();

            //Cargamos los permisos vigentes en de ese dia
            PermisoInfo infoPermiso = new PermisoInfo();
            // Permits are loaded for one month on either side of fecha; whether they cover the
            // exact day is checked below.
            infoPermiso.FechaCreacion = fecha.AddMonths(-1);
            infoPermiso.FechaActualizacion = fecha.AddMonths(1);
            infoPermiso.ClaveEmpleado = claveEmpleado;
            List<PermisoInfo> listaPermisos = consultaPermisos.Cargar(infoPermiso);
            DiasFeriadosInfo Info = new DiasFeriadosInfo();
            Info.FechaCreacion = fecha;
            Info.FechaActualizacion = fecha;
            DiasFeriadosControl consDias = new DiasFeriadosControl();
            List<DiasFeriadosInfo> diasFeriados = consDias.Cargar(Info);
            infoPermiso.Dispose();
            consultaPermisos.Dispose();
            consDias.Dispose();
            Info.Dispose();
            // A holiday takes precedence over any permit and yields [true, null, true].
            if (diasFeriados.Count > 0) {
                tienePermiso = true;
                esDiaFeriado = true;
            }
            else if (listaPermisos.Count > 0) {//Calculamos si existe algun tipo de permiso            
                foreach (PermisoInfo info in listaPermisos) {

                    // Whole-day types apply only when diaCompleto is true. The first permit whose
                    // days cover fecha is returned.
                    if (info.TipoPermiso == 3 || info.TipoPermiso == 4 || info.TipoPermiso == 7 || info.TipoPermiso == 8) {//Verificamos permisos de vacaciones o de dia completo              
                        fechaInicio = Convert.ToDateTime(info.FechaInicio.ToShortDateString() + " 00:00:00");
                        // Coverage ends at 23:59:00 of the permit's last day, so a fecha in that
                        // day's final minute falls outside.
                        fechaFin = Convert.ToDateTime(info.FechaFin.ToShortDateString() + " 23:59:00");
                        if (DateTime.Compare(fecha, fechaInicio) >= 0 && DateTime.Compare(fecha, fechaFin) <= 0 && diaCompleto) {
                            tienePermiso = true;
                            permisoActual = info;
                            break;
                        }
                        else {
                            continue;
                        }
                    }
                    else if (info.TipoPermiso == 0) {//Verificamos si es permiso a minutos
                        fechaInicio = Convert.ToDateTime(info.FechaInicio.ToShortDateString() + " 00:00:00");
                        fechaFin = Convert.ToDateTime(info.FechaFin.ToShortDateString() + " 23:59:00");
                        if (DateTime.Compare(fecha, fechaInicio) >= 0 && DateTime.Compare(fecha, fechaFin) <= 0 && !diaCompleto) {
                            tienePermiso = true;
                            permisoActual = info;
                            break;
                        }
                    }
                }
            }
            retorno.Add(tienePermiso);
            retorno.Add(permisoActual);
            retorno.Add(esDiaFeriado);
            return retorno;
        }

        /// <summary>
        /// Returns the rotation number (1-based) in force on fecha, counted forward from the number
        /// saved on the employee's last Entrada before that date. Non-rotating schedules, and
        /// employees with no earlier entry, get 1. As a side effect it sets MinutosRetardo and
        /// MinutosFalta.
        /// </summary>
        private int CalcularHorario(int claveHorario, DateTime fecha, int claveEmpleado) {
            int NumeroHorario = 0;
            int diaInicioHorario = 0;
            int diaFinHorario = 0;
            int ciclos = 0;

            DateTime fechaInicio = new DateTime();
            DateTime fechaFin = new DateTime();
            DateTime fechaInicioHorario = new DateTime();

            //Obtenemos informacion de los horarios
            HorarioControl consultaHorario = new HorarioControl();
            HorarioInfo infoHorario = new HorarioInfo();
            infoHorario.CargarTiemposHorario = 1;
            infoHorario.ClaveHorario = claveHorario;
            // The schedule list must hold at least one item; every [0] read below throws
            // otherwise.
            List<HorarioInfo> listaHorario = consultaHorario.Cargar(infoHorario);
            // Only entries from four months before the report start are loaded. A last entry older
            // than that is not found, and the result is 1.
            List<RegistroInfo> registros = CargarDatos(claveEmpleado);
            MinutosRetardo = listaHorario[0].MinutosRetardo;
            MinutosFalta = listaHorario[0].MinutosFalta;
            //Buscamos el ultimo registro para saber los datos de los horarios 
            RegistroInfo ultimoRegistro = registros.FindLast(
                        delegate(RegistroInfo registroI) {
                            // FindLast returns the latest matching entry only if registros is in
                            // chronological order.
                            return (DateTime.Compare(registroI.Fecha, fecha) < 0 && registroI.TipoEvento == (int)Enumerador.Evento.Entrada);
                        });
            if (ultimoRegistro != null) {
                fechaInicioHorario = ultimoRegistro.Fecha;
                // TipoHorario must equal "Rotativo" exactly; any other value gives 1.
                if (listaHorario[0].TipoHorario.Equals("Rotativo")) {//Si el Horario es rotativo
                    //Configuramos el dia de la semana de las fechas
                    if (listaHorario[0].CuandoRotar == 0) {
                        // Weekly rotation. Weekdays come from Funcion.NumeroDiaSemana. The start
                        // is moved back to day 0 of its week, and day 0 itself stays as it is.
                        diaInicioHorario = Funcion.NumeroDiaSemana(fechaInicioHorario.DayOfWeek);
                        diaFinHorario = Funcion.NumeroDiaSemana(fecha.DayOfWeek);
                        if (diaInicioHorario > 0) {//Si es el domingo la fecha se queda como esta
                            fechaInicio = Convert.ToDateTime(fechaInicioHorario.AddDays(-diaInicioHorario).ToShortDateString() + " 00:00:00");
                        }
                        else {
                            fechaInicio = Convert.ToDateTime(fechaInicioHorario.ToShortDateString() + " 00:00:00");
                        }
                        // On day 6 the end bound stays on fecha at 23:59. On any other day it
                        // moves to the next midnight.
                        if (diaFinHorario == 6) {
                            fechaFin = Convert.ToDateTime(fecha.ToShortDateString() + " 23:59:00");
                        }
                        else {
                            fechaFin = Convert.ToDateTime((fecha.AddDays(1)).ToShortDateString() + " 00:00:00");
                        }
                        // Only DiasIntermedios, the whole days between the two bounds, is used
                        // here.
                        DiferenciaFechas(fechaInicio, fechaFin);
                        // Seven days or fewer keeps the stored number. Beyond that the number
                        // advances once per full 7 days and wraps to 1 after NumeroHorarios.
                        // Example: stored 2, NumeroHorarios 3, 15 days → 2 steps → 3, then 1.
                        if (DiasIntermedios <= 7) {
                            NumeroHorario = ultimoRegistro.NumeroHorarioActual;
                        }
                        else {
                            ciclos = DiasIntermedios / 7;
                            if (ciclos == 0) {
                                ciclos = 1;
                            }
                            NumeroHorario = ultimoRegistro.NumeroHorarioActual;
                            for (int i = 0; i < ciclos; i++) {
                                NumeroHorario++;
                                if (NumeroHorario > listaHorario[0].NumeroHorarios) {
                                    NumeroHorario = 1;
                                }
                            }

                        }
                    }
                    else if (listaHorario[0].CuandoRotar == 1) {//Si el Horario es quincenal
                        // Half-month rotation. Periods run from day 1 to 15 and from day 16 to
                        // month end, and the number advances once for each period stepped over.
                        diaInicioHorario = fechaInicioHorario.Day;
                        diaFinHorario = fecha.Day;
                        if (diaInicioHorario >= 1 && diaInicioHorario <= 15) {
                            fechaInicio = new DateTime(fechaInicioHorario.Year, fechaInicioHorario.Month, 1, 0, 0, 0);
                            fechaFin = new DateTime(fechaInicioHorario.Year, fechaInicioHorario.Month, 15, 23, 59, 0);
                        }
                        else {
                            fechaInicio = new DateTime(fechaInicioHorario.Year, fechaInicioHorario.Month, 16, 0, 0, 0);
                            // Adding a month to day 16 and subtracting 16 days lands on the last
                            // day of the start month. Example: day 16 of February → day 16 of
                            // March − 16 → last day of February.
                            fechaFin = Convert.ToDateTime(fechaInicio.AddMonths(1).AddDays(-fechaInicio.Day).ToShortDateString() + " 23:59:00");
                        }
                        NumeroHorario = ultimoRegistro.NumeroHorarioActual;
                        // Example: last entry on day 10, fecha on day 3 of the next month. The
                        // loop steps to 16–end, then to 1–15 of the next month, and the stored
                        // number advances by 2.
                        do {
                            if (DateTime.Compare(fecha, fechaInicio) >= 0 && DateTime.Compare(fecha, fechaFin) <= 0) {
                                break;
                            }
                            if (fechaInicio.Day == 1) {
                                fechaInicio = Convert.ToDateTime(fechaFin.AddDays(1).ToShortDateString() + " 00:00:00");
                                fechaFin = Convert.ToDateTime(fechaInicio.AddMonths(1).AddDays(-fechaInicio.Day).ToShortDateString() + " 23:59:00");
                            }
                            else {
                                fechaInicio = Convert.ToDateTime(fechaFin.AddDays(1).ToShortDateString() + " 00:00:00");
                                // A period beginning on day 16 is followed by days 1 to 15 of the
                                // next month.
                                fechaFin = Convert.ToDateTime(fechaInicio.AddDays(14).ToShortDateString() + " 23:59:00");
                            }
                            NumeroHorario++;
                            if (NumeroHorario > listaHorario[0].NumeroHorarios) {
                                NumeroHorario = 1;
                            }
                        } while (DateTime.Compare(fechaInicio, fecha) < 0);
                    }
                    else {//Si el Horario es mensual
                        // Monthly rotation: the number advances once per calendar month stepped
                        // from the month of the last entry until the month holding fecha.
                        diaInicioHorario = fechaInicioHorario.Day;
                        diaFinHorario = fecha.Day;
                        fechaInicio = new DateTime(fechaInicioHorario.Year, fechaInicioHorario.Month, 1, 0, 0, 0);
                        fechaFin = Convert.ToDateTime(fechaInicio.AddMonths(1).AddDays(-fechaInicio.Day).ToShortDateString() + " 23:59:00");
                        NumeroHorario = ultimoRegistro.NumeroHorarioActual;
                        do {
                            if (DateTime.Compare(fecha, fechaInicio) >= 0 && DateTime.Compare(fecha, fechaFin) <= 0) {
                                break;
                            }
                            fechaInicio = fechaInicio.AddMonths(1);
                            fechaFin = Convert.ToDateTime(fechaInicio.AddMonths(1).AddDays(-fechaInicio.Day).ToShortDateString() + " 23:59:00");
                            NumeroHorario++;
                            if (NumeroHorario > listaHorario[0].NumeroHorarios) {
                                NumeroHorario = 1;
                            }
                        } while (DateTime.Compare(fechaInicio, fecha) < 0);
                    }
                }
                else {
                    NumeroHorario = 1;
                }
            }
            else {
                NumeroHorario = 1;
            }
            return NumeroHorario;
        }

        /// <summary>
        /// Loads all entries of one employee from four months before the report start to one day
        /// after its end, taking the range from the date pickers.
        /// </summary>
        public List<RegistroInfo> CargarDatos(int claveEmpleado) {
            RegistroControl consultaRegistro = new RegistroControl();
            RegistroInfo info = new RegistroInfo();
            info.ClaveEmpleado = claveEmpleado;
            info.JustificacionI.FechaHoraReal = DtpFechaInicioAsistencia.Value.AddMonths(-4);
            info.JustificacionI.FechaActualizacion = DtpFechaFinAsistencia.Value.AddDays(1);
            List<RegistroInfo> listaRegistros = consultaRegistro.Cargar(info);
            info.Dispose();
            consultaRegistro.Dispose();
            return listaRegistros;
        }

        /// <summary>
        /// Results go into DiasIntermedios and MinutosIntermedios instead of a return value.
        /// Argument order does not matter, since absolute values are taken.
        /// </summary>
        private void DiferenciaFechas(DateTime fechaInicio, DateTime fechaFin) {
            TimeSpan Diferencia = fechaInicio.Subtract(fechaFin);
            int DeDias = Math.Abs(Diferencia.Days);
            DiasIntermedios = DeDias;
            int DeHoras = Math.Abs(Diferencia.Hours);
            // Any whole-day difference adds one flat 24 hours to the minutes. Example: 2 days 3 h
            // 10 min gives DiasIntermedios 2 and MinutosIntermedios (3 + 24) × 60 + 10 = 1630. A
            // same-day gap of 25 minutes gives 25.
            if (DeDias > 0) {
                DeHoras += 24;
            }
            DeHoras *= 60;
            MinutosIntermedios = Math.Abs(Diferencia.Minutes);
            MinutosIntermedios += DeHoras;
        }

        /// <summary>
        /// True when a Salida follows registro and no Entrada comes between them, or when a Salida
        /// follows and there is no later Entrada. False when no later Salida exists. Reloads the
        /// employee's entries on every call.
        /// </summary>
        private bool ExisteFinActividades(RegistroInfo registro) {
            List<RegistroInfo> registros = CargarDatos(registro.ClaveEmpleado);
            // Find returns the first match in list order, so "next" event holds only for
            // chronologically ordered records.
            RegistroInfo ultimoRegistro = registros.Find(
                    delegate(RegistroInfo registroI) {
                        return (DateTime.Compare(registroI.Fecha, registro.Fecha) > 0 && registroI.TipoEvento == (int)Enumerador.Evento.Salida);
                    });
            RegistroInfo ultimoRegistro2 = registros.Find(
                    delegate(RegistroInfo registroI) {
                        return (DateTime.Compare(registroI.Fecha, registro.Fecha) > 0 && registroI.TipoEvento == (int)Enumerador.Evento.Entrada);
                    });
            if (ultimoRegistro != null) {
                if (ultimoRegistro2 != null) {
                    if (DateTime.Compare(ultimoRegistro.Fecha, ultimoRegistro2.Fecha) > 0) {
                        return false;
                    } 
                }
            }
            else {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds one entry per employee and day that needs its own mark (falta, holiday, permit or
        /// sanction), then merges those entries into the stored-procedure rows. Generar opens a new
        /// sheet row whenever the employee number changes, so this merge must keep each employee's
        /// rows together.
        /// </summary>
        private List<AsistenciaInfo> ListaFaltas(List<EmpleadoInfo> empleadosReporte, List<AsistenciaInfo> asistencias) {
            List<AsistenciaInfo> FaltasInjustificadas = new List<AsistenciaInfo>();
            string[] MotivosFalta = {
				"No registró inicio de actividades",
				"No registró fin de actividades",
				"Retardos acumulados",
				"Inicio de actividades fuera de tiempo",
                "Por sanción: ",
                "Por permiso: ",
                "Dia de descanso"
			};

            DateTime FechaInicioBusqueda = Convert.ToDateTime(DtpFechaInicioAsistencia.Value);
            DateTime FechaFinBusqueda = Convert.ToDateTime(DtpFechaFinAsistencia.Value);

            // Entrada events in the report range are collected once for all employees. The per-day
            // checks below then search this list in memory instead of querying for every day.
            List<RegistroInfo> Registros = new List<RegistroInfo>();
            // Vamos con los empleados a los que es necesario validar sus inicio de actividades
            // Asi evitamos un tiempo grande de busqueda
            foreach (EmpleadoInfo EmpleadoActual in empleadosReporte) {
                RegistroInfo filtrosEmpleado = new RegistroInfo();
                filtrosEmpleado.ClaveEmpleado = EmpleadoActual.ClaveEmpleado;
                filtrosEmpleado.TipoEvento = (int)Enumerador.Evento.Entrada;
                filtrosEmpleado.JustificacionI.FechaHoraReal = FechaInicioBusqueda;
                filtrosEmpleado.JustificacionI.FechaActualizacion = FechaFinBusqueda;
                RegistroControl consultaRegistros = new RegistroControl();
                List<RegistroInfo> listaRegistros = consultaRegistros.Cargar(filtrosEmpleado);
                filtrosEmpleado.Dispose();
                consultaRegistros.Dispose();
                // The loop below reads Fecha, ClaveEmpleado, HoraInicio, Retardo and Falta from
                // these objects after Dispose has been called on them. Dispose on RegistroInfo
                // must leave those values readable.
                foreach (RegistroInfo info in listaRegistros) {
                    Registros.Add(info);
                    info.Dispose();
                }
            }

            //Checamos las asistencias
            foreach (EmpleadoInfo EmpleadoActual in empleadosReporte) {
                // Created at most once per employee. They capture FechaTemporal and EmpleadoActual
                // as variables, so each later Find uses the day being checked at that moment.
                Predicate<RegistroInfo> buscarRegistroHoy = null;
                Predicate<RegistroInfo> buscarRegistrpHoraYClaveEmpleado = null;
                // Reset for each employee because the day loop at the bottom advances both search
                // bounds.
                FechaInicioBusqueda = Convert.ToDateTime(DtpFechaInicioAsistencia.Value);
                FechaFinBusqueda = Convert.ToDateTime(DtpFechaFinAsistencia.Value);
                DateTime FechaTemporal = FechaInicioBusqueda;
                // Late-arrival count for one employee across the whole range. It increases only in
                // the LaborDia sanction branch. It is reset when a stored record carries both
                // Retardo and Falta.
                int RetardosAcumulados = 0;
                int cont_falta = 0;
                do {
                    bool esFalta = false;
                    bool esDiaFeriado = false;
                    string motivoPermiso = string.Empty;
                    string motivoSancion = string.Empty;
                    bool tienePermiso = false;
                    bool tieneSancion = false;
                    string motivoFalta = "";
                    int EmpleadoClaveHorario = 0;

                    // Days before FechaActualizarHorario use the schedule the employee had before
                    // the change. Example: with the change on day 10, days 1–9 use
                    // ClaveHorarioAnterior and day 10 onward uses ClaveHorario.
                    if (FechaTemporal < EmpleadoActual.FechaActualizarHorario) {
                        EmpleadoClaveHorario = EmpleadoActual.ClaveHorarioAnterior;
                    }
                    else {
                        EmpleadoClaveHorario = EmpleadoActual.ClaveHorario;
                    }
                    // This call also sets MinutosRetardo and MinutosFalta for this schedule, and
                    // the LaborDia sanction branch further down reads them. It must stay ahead of
                    // that branch.
                    int NumeroHorario = CalcularHorario(EmpleadoClaveHorario, FechaTemporal, EmpleadoActual.ClaveEmpleado);
                    //Cargamos los tiempos del horario actual            
                    var infoTiemposHorario = new TiemposHorarioInfo();
                    infoTiemposHorario.ClaveHorario = EmpleadoClaveHorario;
                    infoTiemposHorario.NumeroHorario = NumeroHorario;
                    // Times are looked up per schedule, rotation number and weekday, with the
                    // weekday numbered by Funcion.NumeroDiaSemana.
                    infoTiemposHorario.Dia = Funcion.NumeroDiaSemana(FechaTemporal.DayOfWeek);
                    TiemposHorariosControl cargarTiempos = new TiemposHorariosControl();
                    List<TiemposHorarioInfo> listaTiempos = cargarTiempos.Cargar(infoTiemposHorario);

                    TiemposHorarioInfo TiemposHorariosActual = new TiemposHorarioInfo();
                    // No times for this rotation number sends the day to the else branch. There
                    // the user is warned and the day gets no entry.
                    if (listaTiempos.Count > 0) {
                        TiemposHorariosActual = listaTiempos[0];
                        // A normal working day is enabled and not a rest day. Any other day only
                        // produces an entry when a LaborDia sanction requires work on it.
                        if (TiemposHorariosActual.DiaHabilitado == 1 && TiemposHorariosActual.Descanso == 0) {
                            List<RegistroInfo> listaRegistrosHoy = Registros;
                            if (buscarRegistroHoy == null) {
                                buscarRegistroHoy = delegate(RegistroInfo registroBuscado) {
                                    return registroBuscado.Fecha.ToShortDateString().Equals(FechaTemporal.ToShortDateString()) && 
                                        registroBuscado.ClaveEmpleado == EmpleadoActual.ClaveEmpleado;
                                };
                            }
                            // Takes the first Entrada of this employee on this date; any later
                            // entry on the same day is not examined.
                            RegistroInfo RegistroActual = listaRegistrosHoy.Find(buscarRegistroHoy);

                            //Indicamos las asistencias que no tienen registros
                            if (RegistroActual != null) {

                                // With an entry present only a minute permit (type 0) can apply,
                                // hence diaCompleto is false. The holiday flag comes from the same
                                // call.
                                ArrayList retornoPermiso = BuscarPermiso(FechaTemporal, EmpleadoActual.ClaveEmpleado, false);
                                bool tienePermisoMin = (bool)retornoPermiso[0];
                                PermisoInfo permisoMin = (PermisoInfo)retornoPermiso[1];
                                esDiaFeriado = (bool)retornoPermiso[2];
                                DateTime fechaHoraInicio = new DateTime();
                                DateTime fechaSalida = new DateTime();
                                // A minute permit moves the expected start later by its Duracion.
                                // Example: HoraInicio 08:00 with a 30-minute permit expects the
                                // entry at 08:30.
                                if (tienePermisoMin && permisoMin != null) {
                                    // Date and time are joined as text and parsed back. This
                                    // relies on the short date and short time formats of the
                                    // current culture parsing back into the same values.
                                    fechaHoraInicio = Convert.ToDateTime(RegistroActual.Fecha.ToShortDateString() + " " + RegistroActual.HoraInicio.AddMinutes(permisoMin.Duracion).ToShortTimeString());
                                }
                                else {
                                    fechaHoraInicio = Convert.ToDateTime(RegistroActual.Fecha.ToShortDateString() + " " + RegistroActual.HoraInicio.ToShortTimeString());
                                }
                                fechaSalida = RegistroActual.Fecha;
                                // True when the recorded entry is at or after the expected start.
                                // An earlier entry skips the lateness checks and only needs an end
                                // of activities.
                                if (DateTime.Compare(fechaHoraInicio, fechaSalida) <= 0) {
                                    // Lateness here comes from the Retardo and Falta flags already
                                    // stored on the record, not from a minute difference.
                                    if (RegistroActual.Retardo && !tienePermisoMin) {
                                        if (RegistroActual.Falta && RegistroActual.Retardo == false) {
                                            motivoFalta = MotivosFalta[3];
                                            esFalta = true;
                                            cont_falta++;
                                        }
                                        else {
                                            // An entry with no following end of activities counts
                                            // as a falta with reason index 1, whatever the
                                            // lateness flags say.
                                            if (!ExisteFinActividades(RegistroActual)) {
                                                motivoFalta = MotivosFalta[1];
                                                esFalta = true;
                                                cont_falta++;
                                                // A day the record marks both late and falta
                                                // restarts the running late count.
                                                if (RegistroActual.Retardo && RegistroActual.Falta) {
                                                    RetardosAcumulados = 0;
                                                }
                                            }
                                            else {
                                                // With an end of activities present, a record marked
                                                // both late and falta is reported with reason index
                                                // 2, and the late count restarts.
                                                if (RegistroActual.Retardo && RegistroActual.Falta) {
                                                    motivoFalta = MotivosFalta[2];
                                                    esFalta = true;
                                                    RetardosAcumulados = 0;
                                                    cont_falta++;
                                                }
                                            }
                                        }
                                    }
                                    else if (tienePermisoMin) {
                                        if (!ExisteFinActividades(RegistroActual)) {
                                            motivoFalta = MotivosFalta[1];
                                            esFalta = true;
                                            cont_falta++;
                                        }
                                    }
                                    else {
                                        if (!ExisteFinActividades(RegistroActual)) {
                                            motivoFalta = MotivosFalta[1];
                                            esFalta = true;
                                            cont_falta++;
                                        }
                                    }
                                }
                                else {
                                    if (!ExisteFinActividades(RegistroActual)) {
                                        motivoFalta = MotivosFalta[1];
                                        esFalta = true;
                                        cont_falta++;
                                    }
                                }
                            }
                            else {//Si no hay registro de asistencia hoy, verificamos si trae permiso                    
                                // Without an entry only a whole-day permit (types 3, 4, 7 or 8) or
                                // a holiday can cover the day, hence diaCompleto is true.
                                ArrayList retornoPermiso = BuscarPermiso(FechaTemporal, EmpleadoActual.ClaveEmpleado, true);
                                bool tienePermisoMin = (bool)retornoPermiso[0];
                                esDiaFeriado = (bool)retornoPermiso[2];
                                // On a holiday BuscarPermiso returns true with no permit, so this
                                // branch is skipped. The holiday flag alone marks the day.
                                if (!tienePermisoMin) {
                                    SancionControl consultaSanciones = new SancionControl();
                                    SancionInfo infoSancion = new SancionInfo();
                                    infoSancion.FechaCreacion = FechaTemporal;
                                    infoSancion.FechaActualizacion = FechaTemporal;
                                    infoSancion.ClaveEmpleado = EmpleadoActual.ClaveEmpleado;
                                    // Only sanctions of type TemporalFalta covering this exact
                                    // date are loaded.
                                    infoSancion.TipoSancion = (int)Enumerador.TipoSancion.TemporalFalta;
                                    List<SancionInfo> listaSanciones = consultaSanciones.Cargar(infoSancion);
                                    infoSancion.Dispose();
                                    consultaSanciones.Dispose();
                                    if (listaSanciones.Count > 0) {
                                        // A sanction day is reported through tieneSancion with the
                                        // sanction's reason. esFalta stays false.
                                        motivoFalta = MotivosFalta[4] + "No asistir a laborar";
                                        motivoSancion = listaSanciones[0].Motivo;
                                        esFalta = false;
                                        tieneSancion = true;
                                        cont_falta++;
                                    }
                                    else {
                                        motivoFalta = MotivosFalta[0];
                                        esFalta = true;
                                        cont_falta++;
                                    }
                                }
                                else if (tienePermisoMin) {
                                    PermisoInfo permisoMin = (PermisoInfo)retornoPermiso[1];
                                    // Indexed by TipoPermiso, so only types 0 to 11 fit. Any other
                                    // type throws IndexOutOfRangeException, which ends the report
                                    // in Generar's catch.
                                    string[] tiposPermisos ={"",
											"",
											"",
											"No asistir al trabajo sin goce de sueldo",
											"No asistir al trabajo con goce de sueldo",
											"",
											"",
											"Incapacidad",
											"Periodo de vacaciones",
											"",
											"",
											""
										};

                                    // A null permit here means the day is a holiday, and nothing
                                    // beyond esDiaFeriado is set.
                                    if (permisoMin != null) {
                                        tienePermiso = true;
                                        motivoFalta = MotivosFalta[5] + tiposPermisos[permisoMin.TipoPermiso];
                                        motivoPermiso = permisoMin.Motivo;
                                        // A permit of this type still counts as a falta.
                                        // MotivoPermiso keeps the permit's own text.
                                        if (tiposPermisos[permisoMin.TipoPermiso].Equals("No asistir al trabajo sin goce de sueldo")) {
                                            motivoFalta = MotivosFalta[5] + tiposPermisos[permisoMin.TipoPermiso];
                                            esFalta = true;
                                            cont_falta++;
                                        }
                                    }
                                }
                            }
                        }
                        else {
                            // Rest day or disabled day: it only produces an entry when a LaborDia
                            // sanction for this date requires the employee to work.
                            SancionControl consultaSanciones = new SancionControl();
                            SancionInfo infoSancion = new SancionInfo();
                            infoSancion.FechaCreacion = FechaTemporal;
                            infoSancion.FechaActualizacion = FechaTemporal;
                            infoSancion.ClaveEmpleado = EmpleadoActual.ClaveEmpleado;
                            infoSancion.TipoSancion = (int)Enumerador.TipoSancion.LaborDia;
                            List<SancionInfo> listaSanciones = consultaSanciones.Cargar(infoSancion);
                            infoSancion.Dispose();
                            consultaSanciones.Dispose();
                            if (listaSanciones.Count > 0) {
                                List<RegistroInfo> listaRegistrosHoy2 = Registros;
                                if (buscarRegistrpHoraYClaveEmpleado == null) {
                                    buscarRegistrpHoraYClaveEmpleado = delegate(RegistroInfo registroBuscado) {
                                        return registroBuscado.Fecha.ToShortDateString().Equals(FechaTemporal.ToShortDateString()) && 
                                            registroBuscado.ClaveEmpleado == EmpleadoActual.ClaveEmpleado;
                                    };
                                }
                                RegistroInfo RegistroActual = listaRegistrosHoy2.Find(buscarRegistrpHoraYClaveEmpleado);
                                if (RegistroActual != null) {
                                    DateTime fechaHoraInicio = new DateTime();
                                    DateTime fechaSalida = new DateTime();
                                    // On a sanction day lateness is measured from the sanction's
                                    // HoraInicio, not from the schedule's start.
                                    fechaHoraInicio = Convert.ToDateTime(RegistroActual.Fecha.ToShortDateString() + " " + listaSanciones[0].HoraInicio.ToShortTimeString());
                                    fechaSalida = RegistroActual.Fecha;
                                    if (DateTime.Compare(fechaHoraInicio, fechaSalida) <= 0) {
                                        // Fills MinutosIntermedios with the minutes between the
                                        // required start and the recorded entry.
                                        DiferenciaFechas(fechaHoraInicio, fechaSalida);
                                        // Both thresholds come from the schedule CalcularHorario
                                        // loaded for this day. Example: with MinutosRetardo 10 and
                                        // MinutosFalta 30, 12 minutes counts as late and 35 as a
                                        // falta (reason index 3).
                                        if (MinutosIntermedios >= MinutosRetardo) {
                                            if (MinutosIntermedios >= MinutosFalta) {
                                                motivoFalta = MotivosFalta[3];
                                                esFalta = true;
                                                cont_falta++;
                                            }
                                            else {
                                                if (!ExisteFinActividades(RegistroActual)) {
                                                    motivoFalta = MotivosFalta[1];
                                                    esFalta = true;
                                                    cont_falta++;
                                                }
                                                RetardosAcumulados++;
                                                // The test is equality. With RetardosFalta 3 only
                                                // the third late day is marked, and the count is not
                                                // reset in this branch.
                                                if (RetardosAcumulados == EmpleadoActual.RetardosFalta) {
                                                    motivoFalta = MotivosFalta[2];
                                                    esFalta = true;
                                                    cont_falta++;
                                                }
                                            }
                                        }
                                    }
                                }
                                else {
                                    // A required working day with no entry at all is a falta with
                                    // reason index 0.
                                    motivoFalta = MotivosFalta[0];
                                    esFalta = true;
                                    cont_falta++;
                                }
                            }
                        }
                    }
                    else {
                        // Only a warning: no entry is added for this day and the loop continues
                        // with the next date.
                        Funcion.MensajeCronox("Para el empleado " + EmpleadoActual.NumeroEmpleado + " ya no existe el número de horario " + NumeroHorario + ". Favor de verificar.", MensajeTipoCronox.Alerta);
                    }
                    //Checar si el empleado tiene permiso o falta ese dia

                    if (esFalta || esDiaFeriado || tienePermiso || tieneSancion) {
                        var input = new AsistenciaInfo();
                        //Concatenamos la informacion de la falta
                        input.ClaveEmpleado = EmpleadoActual.ClaveEmpleado;
                        input.NombreEmpleado = EmpleadoActual.Nombre;
                        input.NumeroEmpleado = EmpleadoActual.NumeroEmpleado;
                        input.AreaEmpleado = EmpleadoActual.Area;
                        input.PuestoEmpleado = EmpleadoActual.Puesto;
                        input.ClaveHorario = EmpleadoActual.ClaveHorario;
                        input.Bonificaciones = EmpleadoActual.Bonificaciones == 1;
                        input.TipoBonificacion = EmpleadoActual.TipoBonificacion;
                        input.PorcentajeBonificacion = EmpleadoActual.PorcentajePagarBono;
                        input.MinutosBonificacion = EmpleadoActual.MinutosHolguraBonificacion;
                        input.TienePermiso = tienePermiso;
                        input.MotivoPermiso = motivoPermiso;
                        input.MotivoSancion = motivoSancion;
                        //Calculamos el horario actual en el que el empleado iba a checar
                        HorarioControl horarioConsultando = new HorarioControl();
                        HorarioInfo horarioFiltro = new HorarioInfo();
                        horarioFiltro.ClaveHorario = EmpleadoActual.ClaveHorario;
                        // The employee's current schedule must exist. An empty list throws at
                        // index 0, which aborts the whole report.
                        List<HorarioInfo> listaHorarios = horarioConsultando.Cargar(horarioFiltro);
                        input.NombreHorario = listaHorarios[0].Nombre;
                        // At this point FechaInicioBusqueda equals the day being checked, because
                        // the bottom of the loop moves it along with FechaTemporal.
                        input.InicioActividades = Convert.ToDateTime(FechaInicioBusqueda.ToShortDateString() + " 00:00:00");
                        input.EsFalta = esFalta;
                        input.DiaFeriado = esDiaFeriado;
                        input.MotivoFalta = motivoFalta;
                        if (TiemposHorariosActual != null) {
                            input.HoraInicio = TiemposHorariosActual.Entrada;
                            // Salida is used as minutes after Entrada. Example: Entrada 08:00 with
                            // Salida 540 gives HoraFin 17:00.
                            input.HoraFin = TiemposHorariosActual.Entrada.AddMinutes(TiemposHorariosActual.Salida);
                            DateTime HorasLaborales = new DateTime(1900, 1, 1, 0, 0, 0);
                            // Worked time is Salida minus RegresoComer minutes, kept as a time of
                            // day on a fixed base date. Example: 540 − 60 = 480 minutes, shown as
                            // 08:00.
                            int horasLaborales_aux = TiemposHorariosActual.Salida - TiemposHorariosActual.RegresoComer;
                            input.HorasLaborales = HorasLaborales.AddMinutes(horasLaborales_aux);
                            // A holiday that is not a falta is reported as a full scheduled day
                            // worked.
                            if (esDiaFeriado && !esFalta) {
                                DateTime TiempoComida = new DateTime(1900, 1, 1, 0, 0, 0);
                                input.TiempoComida = TiempoComida.AddMinutes(TiemposHorariosActual.RegresoComer);
                                input.InicioActividades = Convert.ToDateTime(FechaInicioBusqueda.ToShortDateString() + " " + input.HoraInicio.ToString("H:mm:ss"));
                                input.FinActividades = Convert.ToDateTime(FechaInicioBusqueda.ToShortDateString() + " " + input.HoraFin.ToString("H:mm:ss"));
                                input.TotalLaboradas = input.HorasLaborales;
                            }
                        }
                        FaltasInjustificadas.Add(input);
                    }
                    // The loop continues while the end date is on or after the next day, comparing
                    // dates only, so the last day of the range is included.
                    FechaTemporal = FechaTemporal.AddDays(1);
                    FechaInicioBusqueda = FechaTemporal;
                    FechaFinBusqueda = Convert.ToDateTime(FechaInicioBusqueda.ToShortDateString() + " 23:59:00");
                } while (DateTime.Compare(DtpFechaFinAsistencia.Value.Date, FechaTemporal.Date) >= 0);

            }
            // Merge phase. asistencias must arrive grouped by ClaveEmpleado and in date order.
            // Each synthesized entry dated on or before a stored row is placed ahead of that row.
            // One dated the same day as a stored row is dropped, because the stored row stands for
            // that day.
            List<AsistenciaInfo> asistenciasResultantes = new List<AsistenciaInfo>();
            bool primeraVez = true;
            int ClaveEmpleadoActual = 0;
            DateTime FechaActual = new DateTime();
            foreach (AsistenciaInfo AsistenciaActual in asistencias) {
                if (ClaveEmpleadoActual != AsistenciaActual.ClaveEmpleado) {
                    // primeraVez is set to false after every processed row, so this block runs on
                    // each change of employee except the very first row.
                    if (!primeraVez) {
                        #region Ajuste de faltas por dia querys unidos por causa del union ALL
                        //busco los faltas incluidos en el arreglo temporal
                        List<AsistenciaInfo> tempFaltas = FaltasInjustificadas;
                        // Picks the remaining entries of the previous employee dated after that
                        // employee's first stored date. They are appended after that employee's
                        // stored rows.
                        Predicate<AsistenciaInfo> buscarFaltas = delegate(AsistenciaInfo faltaActual) {
                            DateTime asistenciaFecha = Convert.ToDateTime(faltaActual.InicioActividades.ToShortDateString() + " " + "00:00:00");
                            DateTime asistenciaFechaActual = Convert.ToDateTime(FechaActual.ToShortDateString() + " " + "00:00:00");

                            return (DateTime.Compare(asistenciaFecha, asistenciaFechaActual) > 0 && faltaActual.ClaveEmpleado == ClaveEmpleadoActual);
                        };

                        List<AsistenciaInfo> faltasTemp = tempFaltas.FindAll(buscarFaltas);

                        //1) si se comparan los datos y cumples con las condiciones
                        //y cumple (fecha completa que tiene la falta contendra en fecha y hora la asis.fecha)
                        //2) en caso de que la comparacion es igual se lleva la falta a otro arreglo
                        foreach (AsistenciaInfo faltaActualTemp in faltasTemp) {
                            DateTime fechaTemp = Convert.ToDateTime(faltaActualTemp.InicioActividades.ToShortDateString() + " " + "00:00:00");
                            DateTime fechaNoasis = Convert.ToDateTime(FechaActual.ToShortDateString() + " " + "00:00:00");
                            if (DateTime.Compare(fechaTemp, fechaNoasis) == 0) {
                                FaltasInjustificadas.Remove(faltaActualTemp);
                            }
                            else {
                                asistenciasResultantes.Add(faltaActualTemp);
                                FaltasInjustificadas.Remove(faltaActualTemp);
                            }

                        }
                        #endregion

                    }
                    //Actualizamos los datos
                    primeraVez = true;
                    ClaveEmpleadoActual = AsistenciaActual.ClaveEmpleado;
                    // FechaActual keeps the employee's first stored date, not the latest one,
                    // until the employee changes.
                    FechaActual = AsistenciaActual.InicioActividades;
                }
                #region Ajuste de faltas por rango de fecha consulta Between
                //buscamos las faltas (que genero el procedimiento almacenado) que cumplen con las siguientes condiciones:
                //1) el num. empleado es el mismo
                //2) la fecha de la falta debe ser menor o igual a la FechaActual (fecha inicio que tiene el reporte-procedimiento) 
                List<AsistenciaInfo> tempFaltas2 = FaltasInjustificadas;
                // Picks entries of this employee dated on or before the current stored row,
                // comparing dates only.
                Predicate<AsistenciaInfo> buscarFaltas2 = delegate(AsistenciaInfo faltaActual) {
                    DateTime asistenciaFecha = Convert.ToDateTime(faltaActual.InicioActividades.ToShortDateString() + " " + "00:00:00");
                    DateTime finFecha = Convert.ToDateTime(AsistenciaActual.InicioActividades.ToShortDateString() + " " + "00:00:00");
                    return (DateTime.Compare(asistenciaFecha, finFecha) <= 0 && faltaActual.ClaveEmpleado == AsistenciaActual.ClaveEmpleado);
                };

                List<AsistenciaInfo> faltasTemp2 = tempFaltas2.FindAll(buscarFaltas2);

                //por cada una de las faltas encontradas 
                //1) si se comparan los datos y cumples con las condiciones
                //y cumple (fecha completa que tiene la falta contendra en fecha y hora la asis.fecha)
                //2) en caso de que la comparacion es igual se lleva la falta a otro arreglo
                foreach (AsistenciaInfo faltaActualTemp in faltasTemp2) {
                    DateTime fechaTemp = Convert.ToDateTime(faltaActualTemp.InicioActividades.ToShortDateString() + " " + "00:00:00");
                    DateTime fechaNoasis = Convert.ToDateTime(AsistenciaActual.InicioActividades.ToShortDateString() + " " + "00:00:00");
                    // A synthesized entry on the same date as the stored row is discarded. Every
                    // picked entry leaves FaltasInjustificadas either way, so none is emitted
                    // twice.
                    if (DateTime.Compare(fechaTemp, fechaNoasis) != 0) {
                        asistenciasResultantes.Add(faltaActualTemp);
                    }
                    FaltasInjustificadas.Remove(faltaActualTemp);
                }
                #endregion
                primeraVez = false;
                asistenciasResultantes.Add(AsistenciaActual);
            }

            // Leftover entries of the last employee seen in asistencias go right after that
            // employee's stored rows.
            List<AsistenciaInfo> faltasEmpleadosSiguientes = FaltasInjustificadas.FindAll(
                delegate(AsistenciaInfo faltaActual) {
                    return (faltaActual.ClaveEmpleado == ClaveEmpleadoActual);
                }
            );

            foreach (AsistenciaInfo faltaActualTemp in faltasEmpleadosSiguientes) {
                asistenciasResultantes.Add(faltaActualTemp);
                FaltasInjustificadas.Remove(faltaActualTemp);
            }


            // Employees with no stored rows at all go last. They stay contiguous per employee
            // because the day loop generated them one employee at a time.
            foreach (AsistenciaInfo AsistenciaActual in FaltasInjustificadas) {
                asistenciasResultantes.Add(AsistenciaActual);
            }

            return asistenciasResultantes;
        }



        /// <summary>
        /// Compares full date and time, and equal values pass. Also stores the date pickers' parent
        /// in Contenedor for the warning tooltip.
        /// </summary>
        private bool ValidarFechas() {
            DateTime FechaInicial = new DateTime(1900, 1, 1);
            DateTime FechaFinal = new DateTime(1900, 1, 1);
            Contenedor = DtpFechaInicioAsistencia.Parent;
            FechaInicial = DtpFechaInicioAsistencia.Value;
            FechaFinal = DtpFechaFinAsistencia.Value;

            return DateTime.Compare(FechaInicial, FechaFinal) <= 0;
        }

        /// <summary>
        /// Lists the distinct week numbers in the range, in the order they are met, with weeks
        /// starting on Monday. Example: weeks 2 and 3 give " 2, 3", leading space included.
        /// </summary>
        private string NumeroSemanas() {
            string respuesta = string.Empty;
            CultureInfo ci = new CultureInfo("es-MX");
            Calendar cal = ci.Calendar;
            DateTime Inicio = DtpFechaInicioAsistencia.Value;
            DateTime fin = DtpFechaFinAsistencia.Value;
            DateTime temp = Inicio;
            List<int> semanas = new List<int>();
            do {
                // With the FirstDay rule, week 1 begins on 1 January, so a range crossing the new
                // year lists a high number followed by 1.
                int weekNo = cal.GetWeekOfYear(temp, CalendarWeekRule.FirstDay, DayOfWeek.Monday);
                bool seGuarda = false;
                foreach (int item in semanas) {
                    if (item == weekNo) {
                        seGuarda = true;
                        break;
                    }
                }
                if (!seGuarda) {
                    semanas.Add(weekNo);
                }
                // Compares full DateTime values, so the last day is included when its time of day
                // is not earlier than Inicio's.
                temp = temp.AddDays(1);
            } while (temp <= fin);
            foreach (int item in semanas) {
                respuesta = respuesta + " " + item + ",";
            }
            if (respuesta.EndsWith(",")) {
                respuesta = respuesta.Substring(0, respuesta.Length - 1);
            }
            return respuesta;
        }

        #region Diseñador
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReporteBitacora));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.PicBarra = new System.Windows.Forms.PictureBox();
            this.TsTitulo = new System.Windows.Forms.ToolStrip();
            this.LblTitulo = new System.Windows.Forms.ToolStripLabel();
            this.TlsSeparador1 = new System.Windows.Forms.ToolStripSeparator();
            this.TsbSalir = new System.Windows.Forms.ToolStripButton();
            this.PnlAsistencia = new System.Windows.Forms.Panel();
            this.GbxDatosAsistencia = new System.Windows.Forms.GroupBox();
            this.GbxRangoAsistencia = new System.Windows.Forms.GroupBox();
            this.TlpRangoAsistencia = new System.Windows.Forms.TableLayoutPanel();
            this.LblInicioAsistencia = new System.Windows.Forms.Label();
            this.DtpFechaInicioAsistencia = new System.Windows.Forms.DateTimePicker();
            this.DtpFechaFinAsistencia = new System.Windows.Forms.DateTimePicker();
            this.LblFinAsistencia = new System.Windows.Forms.Label();
            this.GbxEmpleadosGenerico = new System.Windows.Forms.GroupBox();
            this.TlpListaEmpleados = new System.Windows.Forms.TableLayoutPanel();
            this.BtnCargar = new System.Windows.Forms.Button();
            this.DgvListaEmpleados = new System.Windows.Forms.DataGridView();
            this.ClaveEmpleado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumeroEmpelado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NombreEmpelado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Eliminar = new System.Windows.Forms.DataGridViewButtonColumn();
            this.BtnLimpiar = new System.Windows.Forms.Button();
            this.LblNotaEmpleados = new System.Windows.Forms.Label();
            this.LblCargar = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TsbExportarExcel = new System.Windows.Forms.ToolStripButton();
            this.TsOperaciones = new System.Windows.Forms.ToolStrip();
            this.pgbAvance = new System.Windows.Forms.ProgressBar();
            this.lblProceso = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.PicBarra)).BeginInit();
            this.TsTitulo.SuspendLayout();
            this.PnlAsistencia.SuspendLayout();
            this.GbxDatosAsistencia.SuspendLayout();
            this.GbxRangoAsistencia.SuspendLayout();
            this.TlpRangoAsistencia.SuspendLayout();
            this.GbxEmpleadosGenerico.SuspendLayout();
            this.TlpListaEmpleados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvListaEmpleados)).BeginInit();
            this.TsOperaciones.SuspendLayout();
            this.SuspendLayout();
            // 
            // PicBarra
            // 
            this.PicBarra.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.PicBarra.Dock = System.Windows.Forms.DockStyle.Top;
            this.PicBarra.ErrorImage = null;
            this.PicBarra.Image = global::PribeZa.Properties.Resources.BarraTitulo;
            this.PicBarra.InitialImage = null;
            this.PicBarra.Location = new System.Drawing.Point(0, 0);
            this.PicBarra.Margin = new System.Windows.Forms.Padding(5);
            this.PicBarra.Name = "PicBarra";
            this.PicBarra.Size = new System.Drawing.Size(688, 23);
            this.PicBarra.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PicBarra.TabIndex = 13;
            this.PicBarra.TabStop = false;
            this.PicBarra.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicBarra_MouseDown);
            // 
            // TsTitulo
            // 
            this.TsTitulo.AutoSize = false;
            this.TsTitulo.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsTitulo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LblTitulo,
            this.TlsSeparador1,
            this.TsbSalir});
            this.TsTitulo.Location = new System.Drawing.Point(0, 23);
            this.TsTitulo.Name = "TsTitulo";
            this.TsTitulo.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.TsTitulo.Size = new System.Drawing.Size(688, 58);
            this.TsTitulo.TabIndex = 14;
            // 
            // LblTitulo
            // 
            this.LblTitulo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.LblTitulo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTitulo.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.LblTitulo.Name = "LblTitulo";
            this.LblTitulo.Size = new System.Drawing.Size(194, 55);
            this.LblTitulo.Text = "Reporte de Bitácora";
            // 
            // TlsSeparador1
            // 
            this.TlsSeparador1.AutoSize = false;
            this.TlsSeparador1.Name = "TlsSeparador1";
            this.TlsSeparador1.Size = new System.Drawing.Size(6, 51);
            // 
            // TsbSalir
            // 
            this.TsbSalir.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TsbSalir.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbSalir.ForeColor = System.Drawing.Color.Black;
            this.TsbSalir.Image = global::PribeZa.Properties.Resources.salir;
            this.TsbSalir.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsbSalir.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbSalir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbSalir.Name = "TsbSalir";
            this.TsbSalir.Size = new System.Drawing.Size(37, 55);
            this.TsbSalir.Text = "Salir";
            this.TsbSalir.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbSalir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbSalir.ToolTipText = "Salir(ESC)";
            this.TsbSalir.Click += new System.EventHandler(this.TsbSalir_Click);
            // 
            // PnlAsistencia
            // 
            this.PnlAsistencia.Controls.Add(this.GbxDatosAsistencia);
            this.PnlAsistencia.Location = new System.Drawing.Point(4, 272);
            this.PnlAsistencia.Name = "PnlAsistencia";
            this.PnlAsistencia.Size = new System.Drawing.Size(678, 133);
            this.PnlAsistencia.TabIndex = 28;
            // 
            // GbxDatosAsistencia
            // 
            this.GbxDatosAsistencia.Controls.Add(this.GbxRangoAsistencia);
            this.GbxDatosAsistencia.ForeColor = System.Drawing.Color.Black;
            this.GbxDatosAsistencia.Location = new System.Drawing.Point(8, 11);
            this.GbxDatosAsistencia.Name = "GbxDatosAsistencia";
            this.GbxDatosAsistencia.Size = new System.Drawing.Size(662, 111);
            this.GbxDatosAsistencia.TabIndex = 7;
            this.GbxDatosAsistencia.TabStop = false;
            this.GbxDatosAsistencia.Text = "Datos";
            // 
            // GbxRangoAsistencia
            // 
            this.GbxRangoAsistencia.Controls.Add(this.TlpRangoAsistencia);
            this.GbxRangoAsistencia.ForeColor = System.Drawing.Color.Black;
            this.GbxRangoAsistencia.Location = new System.Drawing.Point(43, 21);
            this.GbxRangoAsistencia.Name = "GbxRangoAsistencia";
            this.GbxRangoAsistencia.Size = new System.Drawing.Size(576, 70);
            this.GbxRangoAsistencia.TabIndex = 5;
            this.GbxRangoAsistencia.TabStop = false;
            this.GbxRangoAsistencia.Text = "Rango de fechas";
            // 
            // TlpRangoAsistencia
            // 
            this.TlpRangoAsistencia.ColumnCount = 5;
            this.TlpRangoAsistencia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.TlpRangoAsistencia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.TlpRangoAsistencia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 173F));
            this.TlpRangoAsistencia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.TlpRangoAsistencia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 197F));
            this.TlpRangoAsistencia.Controls.Add(this.LblInicioAsistencia, 0, 0);
            this.TlpRangoAsistencia.Controls.Add(this.DtpFechaInicioAsistencia, 1, 0);
            this.TlpRangoAsistencia.Controls.Add(this.DtpFechaFinAsistencia, 4, 0);
            this.TlpRangoAsistencia.Controls.Add(this.LblFinAsistencia, 3, 0);
            this.TlpRangoAsistencia.ForeColor = System.Drawing.Color.Black;
            this.TlpRangoAsistencia.Location = new System.Drawing.Point(6, 21);
            this.TlpRangoAsistencia.Name = "TlpRangoAsistencia";
            this.TlpRangoAsistencia.RowCount = 1;
            this.TlpRangoAsistencia.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34.48276F));
            this.TlpRangoAsistencia.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.TlpRangoAsistencia.Size = new System.Drawing.Size(556, 42);
            this.TlpRangoAsistencia.TabIndex = 2;
            // 
            // LblInicioAsistencia
            // 
            this.LblInicioAsistencia.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblInicioAsistencia.AutoSize = true;
            this.LblInicioAsistencia.Location = new System.Drawing.Point(3, 13);
            this.LblInicioAsistencia.Name = "LblInicioAsistencia";
            this.LblInicioAsistencia.Size = new System.Drawing.Size(51, 16);
            this.LblInicioAsistencia.TabIndex = 2;
            this.LblInicioAsistencia.Text = "Inicio :";
            // 
            // DtpFechaInicioAsistencia
            // 
            this.DtpFechaInicioAsistencia.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TlpRangoAsistencia.SetColumnSpan(this.DtpFechaInicioAsistencia, 2);
            this.DtpFechaInicioAsistencia.CustomFormat = "ddd.  dd/MM/yyyy";
            this.DtpFechaInicioAsistencia.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtpFechaInicioAsistencia.Location = new System.Drawing.Point(81, 10);
            this.DtpFechaInicioAsistencia.Name = "DtpFechaInicioAsistencia";
            this.DtpFechaInicioAsistencia.Size = new System.Drawing.Size(188, 22);
            this.DtpFechaInicioAsistencia.TabIndex = 0;
            this.DtpFechaInicioAsistencia.Value = new System.DateTime(2013, 1, 4, 0, 0, 0, 0);
            // 
            // DtpFechaFinAsistencia
            // 
            this.DtpFechaFinAsistencia.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.DtpFechaFinAsistencia.CustomFormat = "ddd.  dd/MM/yyyy";
            this.DtpFechaFinAsistencia.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtpFechaFinAsistencia.Location = new System.Drawing.Point(362, 10);
            this.DtpFechaFinAsistencia.Name = "DtpFechaFinAsistencia";
            this.DtpFechaFinAsistencia.Size = new System.Drawing.Size(187, 22);
            this.DtpFechaFinAsistencia.TabIndex = 0;
            this.DtpFechaFinAsistencia.Value = new System.DateTime(2013, 1, 4, 0, 0, 0, 0);
            // 
            // LblFinAsistencia
            // 
            this.LblFinAsistencia.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblFinAsistencia.AutoSize = true;
            this.LblFinAsistencia.Location = new System.Drawing.Point(305, 13);
            this.LblFinAsistencia.Name = "LblFinAsistencia";
            this.LblFinAsistencia.Size = new System.Drawing.Size(36, 16);
            this.LblFinAsistencia.TabIndex = 2;
            this.LblFinAsistencia.Text = "Fin :";
            // 
            // GbxEmpleadosGenerico
            // 
            this.GbxEmpleadosGenerico.Controls.Add(this.TlpListaEmpleados);
            this.GbxEmpleadosGenerico.ForeColor = System.Drawing.Color.Black;
            this.GbxEmpleadosGenerico.Location = new System.Drawing.Point(12, 95);
            this.GbxEmpleadosGenerico.Name = "GbxEmpleadosGenerico";
            this.GbxEmpleadosGenerico.Size = new System.Drawing.Size(662, 171);
            this.GbxEmpleadosGenerico.TabIndex = 29;
            this.GbxEmpleadosGenerico.TabStop = false;
            this.GbxEmpleadosGenerico.Text = "Empleados";
            // 
            // TlpListaEmpleados
            // 
            this.TlpListaEmpleados.ColumnCount = 2;
            this.TlpListaEmpleados.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 87.85046F));
            this.TlpListaEmpleados.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.14953F));
            this.TlpListaEmpleados.Controls.Add(this.BtnCargar, 1, 0);
            this.TlpListaEmpleados.Controls.Add(this.DgvListaEmpleados, 0, 0);
            this.TlpListaEmpleados.Controls.Add(this.BtnLimpiar, 1, 2);
            this.TlpListaEmpleados.Controls.Add(this.LblNotaEmpleados, 0, 4);
            this.TlpListaEmpleados.Controls.Add(this.LblCargar, 1, 1);
            this.TlpListaEmpleados.Controls.Add(this.label1, 1, 3);
            this.TlpListaEmpleados.Location = new System.Drawing.Point(14, 17);
            this.TlpListaEmpleados.Name = "TlpListaEmpleados";
            this.TlpListaEmpleados.RowCount = 5;
            this.TlpListaEmpleados.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.TlpListaEmpleados.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.TlpListaEmpleados.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TlpListaEmpleados.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.TlpListaEmpleados.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.TlpListaEmpleados.Size = new System.Drawing.Size(642, 148);
            this.TlpListaEmpleados.TabIndex = 3;
            // 
            // BtnCargar
            // 
            this.BtnCargar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnCargar.Image = ((System.Drawing.Image)(resources.GetObject("BtnCargar.Image")));
            this.BtnCargar.Location = new System.Drawing.Point(587, 5);
            this.BtnCargar.Name = "BtnCargar";
            this.BtnCargar.Size = new System.Drawing.Size(32, 32);
            this.BtnCargar.TabIndex = 2;
            this.BtnCargar.UseVisualStyleBackColor = true;
            this.BtnCargar.Click += new System.EventHandler(this.BtnCargar_Click);
            // 
            // DgvListaEmpleados
            // 
            this.DgvListaEmpleados.AllowUserToAddRows = false;
            this.DgvListaEmpleados.AllowUserToDeleteRows = false;
            this.DgvListaEmpleados.AllowUserToResizeColumns = false;
            this.DgvListaEmpleados.AllowUserToResizeRows = false;
            this.DgvListaEmpleados.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DgvListaEmpleados.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.DgvListaEmpleados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvListaEmpleados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClaveEmpleado,
            this.NumeroEmpelado,
            this.NombreEmpelado,
            this.Eliminar});
            this.DgvListaEmpleados.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(164)))), ((int)(((byte)(207)))));
            this.DgvListaEmpleados.Location = new System.Drawing.Point(3, 3);
            this.DgvListaEmpleados.MultiSelect = false;
            this.DgvListaEmpleados.Name = "DgvListaEmpleados";
            this.DgvListaEmpleados.ReadOnly = true;
            this.DgvListaEmpleados.RowHeadersVisible = false;
            this.TlpListaEmpleados.SetRowSpan(this.DgvListaEmpleados, 4);
            this.DgvListaEmpleados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvListaEmpleados.Size = new System.Drawing.Size(553, 122);
            this.DgvListaEmpleados.TabIndex = 1;
            this.DgvListaEmpleados.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvListaEmpleados_CellContentClick);
            // 
            // ClaveEmpleado
            // 
            this.ClaveEmpleado.DataPropertyName = "Clave";
            this.ClaveEmpleado.HeaderText = "Clave";
            this.ClaveEmpleado.Name = "ClaveEmpleado";
            this.ClaveEmpleado.ReadOnly = true;
            this.ClaveEmpleado.Visible = false;
            // 
            // NumeroEmpelado
            // 
            this.NumeroEmpelado.DataPropertyName = "NumeroEmpleado";
            this.NumeroEmpelado.FillWeight = 129.0298F;
            this.NumeroEmpelado.HeaderText = "Número";
            this.NumeroEmpelado.Name = "NumeroEmpelado";
            this.NumeroEmpelado.ReadOnly = true;
            // 
            // NombreEmpelado
            // 
            this.NombreEmpelado.DataPropertyName = "Nombre";
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.NombreEmpelado.DefaultCellStyle = dataGridViewCellStyle1;
            this.NombreEmpelado.FillWeight = 153.4021F;
            this.NombreEmpelado.HeaderText = "Nombre";
            this.NombreEmpelado.Name = "NombreEmpelado";
            this.NombreEmpelado.ReadOnly = true;
            // 
            // Eliminar
            // 
            this.Eliminar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Eliminar.HeaderText = "Eliminar";
            this.Eliminar.Name = "Eliminar";
            this.Eliminar.ReadOnly = true;
            this.Eliminar.Text = "Eliminar";
            this.Eliminar.UseColumnTextForButtonValue = true;
            this.Eliminar.Width = 67;
            // 
            // BtnLimpiar
            // 
            this.BtnLimpiar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnLimpiar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnLimpiar.BackgroundImage")));
            this.BtnLimpiar.Location = new System.Drawing.Point(587, 69);
            this.BtnLimpiar.Name = "BtnLimpiar";
            this.BtnLimpiar.Size = new System.Drawing.Size(32, 32);
            this.BtnLimpiar.TabIndex = 3;
            this.BtnLimpiar.UseVisualStyleBackColor = true;
            this.BtnLimpiar.Click += new System.EventHandler(this.BtnLimpiar_Click);
            // 
            // LblNotaEmpleados
            // 
            this.LblNotaEmpleados.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblNotaEmpleados.AutoSize = true;
            this.LblNotaEmpleados.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblNotaEmpleados.Location = new System.Drawing.Point(3, 131);
            this.LblNotaEmpleados.Name = "LblNotaEmpleados";
            this.LblNotaEmpleados.Size = new System.Drawing.Size(396, 15);
            this.LblNotaEmpleados.TabIndex = 4;
            this.LblNotaEmpleados.Text = "* Si desea todos los empleados, deje en blanco la lista de empleados";
            // 
            // LblCargar
            // 
            this.LblCargar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.LblCargar.AutoSize = true;
            this.LblCargar.Location = new System.Drawing.Point(577, 44);
            this.LblCargar.Name = "LblCargar";
            this.LblCargar.Size = new System.Drawing.Size(51, 16);
            this.LblCargar.TabIndex = 5;
            this.LblCargar.Text = "Cargar";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(574, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 16);
            this.label1.TabIndex = 6;
            this.label1.Text = "Limpiar";
            // 
            // TsbExportarExcel
            // 
            this.TsbExportarExcel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbExportarExcel.ForeColor = System.Drawing.Color.Black;
            this.TsbExportarExcel.Image = global::PribeZa.Properties.Resources.exel;
            this.TsbExportarExcel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsbExportarExcel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbExportarExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbExportarExcel.Name = "TsbExportarExcel";
            this.TsbExportarExcel.Size = new System.Drawing.Size(109, 61);
            this.TsbExportarExcel.Text = "Exportar a Excel";
            this.TsbExportarExcel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbExportarExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbExportarExcel.ToolTipText = "Exporar a excel";
            this.TsbExportarExcel.Click += new System.EventHandler(this.TsbVerReporte_Click);
            // 
            // TsOperaciones
            // 
            this.TsOperaciones.AutoSize = false;
            this.TsOperaciones.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TsOperaciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbExportarExcel});
            this.TsOperaciones.Location = new System.Drawing.Point(0, 408);
            this.TsOperaciones.Name = "TsOperaciones";
            this.TsOperaciones.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.TsOperaciones.Size = new System.Drawing.Size(688, 64);
            this.TsOperaciones.TabIndex = 23;
            this.TsOperaciones.Tag = "1";
            this.TsOperaciones.Text = "toolStrip1";
            // 
            // pgbAvance
            // 
            this.pgbAvance.Location = new System.Drawing.Point(329, 437);
            this.pgbAvance.Name = "pgbAvance";
            this.pgbAvance.Size = new System.Drawing.Size(347, 23);
            this.pgbAvance.TabIndex = 30;
            this.pgbAvance.Visible = false;
            // 
            // lblProceso
            // 
            this.lblProceso.AutoSize = true;
            this.lblProceso.Location = new System.Drawing.Point(326, 418);
            this.lblProceso.Name = "lblProceso";
            this.lblProceso.Size = new System.Drawing.Size(0, 16);
            this.lblProceso.TabIndex = 31;
            this.lblProceso.Visible = false;
            // 
            // ReporteBitacora
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(164)))), ((int)(((byte)(207)))));
            this.ClientSize = new System.Drawing.Size(688, 472);
            this.ControlBox = false;
            this.Controls.Add(this.lblProceso);
            this.Controls.Add(this.pgbAvance);
            this.Controls.Add(this.GbxEmpleadosGenerico);
            this.Controls.Add(this.PnlAsistencia);
            this.Controls.Add(this.TsOperaciones);
            this.Controls.Add(this.TsTitulo);
            this.Controls.Add(this.PicBarra);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ReporteBitacora";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.ReporteBonificaciones_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PicBarra)).EndInit();
            this.TsTitulo.ResumeLayout(false);
            this.TsTitulo.PerformLayout();
            this.PnlAsistencia.ResumeLayout(false);
            this.GbxDatosAsistencia.ResumeLayout(false);
            this.GbxRangoAsistencia.ResumeLayout(false);
            this.TlpRangoAsistencia.ResumeLayout(false);
            this.TlpRangoAsistencia.PerformLayout();
            this.GbxEmpleadosGenerico.ResumeLayout(false);
            this.TlpListaEmpleados.ResumeLayout(false);
            this.TlpListaEmpleados.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvListaEmpleados)).EndInit();
            this.TsOperaciones.ResumeLayout(false);
            this.TsOperaciones.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LblFinAsistencia;
        private System.Windows.Forms.DateTimePicker DtpFechaFinAsistencia;
        private System.Windows.Forms.DateTimePicker DtpFechaInicioAsistencia;
        private System.Windows.Forms.Label LblInicioAsistencia;
        private System.Windows.Forms.TableLayoutPanel TlpRangoAsistencia;
        private System.Windows.Forms.GroupBox GbxRangoAsistencia;
        private System.Windows.Forms.GroupBox GbxDatosAsistencia;
        private System.Windows.Forms.Panel PnlAsistencia;
        private System.Windows.Forms.ToolStripButton TsbSalir;
        private System.Windows.Forms.ToolStripSeparator TlsSeparador1;
        private System.Windows.Forms.ToolStripLabel LblTitulo;
        private System.Windows.Forms.ToolStrip TsTitulo;
        private System.Windows.Forms.PictureBox PicBarra;
        private System.Windows.Forms.GroupBox GbxEmpleadosGenerico;
        private System.Windows.Forms.TableLayoutPanel TlpListaEmpleados;
        private System.Windows.Forms.Button BtnCargar;
        private System.Windows.Forms.DataGridView DgvListaEmpleados;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClaveEmpleado;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumeroEmpelado;
        private System.Windows.Forms.DataGridViewTextBoxColumn NombreEmpelado;
        private System.Windows.Forms.DataGridViewButtonColumn Eliminar;
        private System.Windows.Forms.Button BtnLimpiar;
        private System.Windows.Forms.Label LblNotaEmpleados;
        private System.Windows.Forms.Label LblCargar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripButton TsbExportarExcel;
        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.ProgressBar pgbAvance;
        private System.Windows.Forms.Label lblProceso;
        #endregion
    }
}
