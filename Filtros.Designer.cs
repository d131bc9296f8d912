namespace PribeZa
{
    partial class Filtros
    {
        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Filtros));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            this.TsTitulo = new System.Windows.Forms.ToolStrip();
            this.LblTitulo = new System.Windows.Forms.ToolStripLabel();
            this.TlsSeparador1 = new System.Windows.Forms.ToolStripSeparator();
            this.TsbSalir = new System.Windows.Forms.ToolStripButton();
            this.TsOperaciones = new System.Windows.Forms.ToolStrip();
            this.TsbExportarExcel = new System.Windows.Forms.ToolStripButton();
            this.TsbVerReporte = new System.Windows.Forms.ToolStripButton();
            this.PnlGenerico = new System.Windows.Forms.Panel();
            this.LblTexto = new System.Windows.Forms.Label();
            this.GbxGenerico = new System.Windows.Forms.GroupBox();
            this.TlpListaGenerico = new System.Windows.Forms.TableLayoutPanel();
            this.BtnCargarGenerico = new System.Windows.Forms.Button();
            this.DgvGenerico = new System.Windows.Forms.DataGridView();
            this.ClaveRegistro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NombreRegistro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BtnLimpiarGenerico = new System.Windows.Forms.Button();
            this.LblNotaGenerico = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.PnlEmpleados = new System.Windows.Forms.Panel();
            this.GbxDatos = new System.Windows.Forms.GroupBox();
            this.TlpDatos = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.RbtActivo = new System.Windows.Forms.RadioButton();
            this.RbtInactivo = new System.Windows.Forms.RadioButton();
            this.RbtTodos = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.RbtActualizado = new System.Windows.Forms.RadioButton();
            this.RbtCualquiera = new System.Windows.Forms.RadioButton();
            this.RbtCreado = new System.Windows.Forms.RadioButton();
            this.LblArea = new System.Windows.Forms.Label();
            this.LblPuesto = new System.Windows.Forms.Label();
            this.DdlArea = new System.Windows.Forms.ComboBox();
            this.LblDepartamento = new System.Windows.Forms.Label();
            this.DdlPuesto = new System.Windows.Forms.ComboBox();
            this.DdlDepartamento = new System.Windows.Forms.ComboBox();
            this.LblHorario = new System.Windows.Forms.Label();
            this.DdlHorario = new System.Windows.Forms.ComboBox();
            this.LblInicio = new System.Windows.Forms.Label();
            this.DtpFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.DtpFechaFin = new System.Windows.Forms.DateTimePicker();
            this.LblFin = new System.Windows.Forms.Label();
            this.GbxReporteEmpleados = new System.Windows.Forms.GroupBox();
            this.TlpTipoReporte = new System.Windows.Forms.TableLayoutPanel();
            this.RbtFicha = new System.Windows.Forms.RadioButton();
            this.RbtReporteCompleto = new System.Windows.Forms.RadioButton();
            this.PnlDatosGenerico = new System.Windows.Forms.Panel();
            this.GbxDatosGenerico = new System.Windows.Forms.GroupBox();
            this.GbxFechasGenerico = new System.Windows.Forms.GroupBox();
            this.TlpRangoFechasGenerico = new System.Windows.Forms.TableLayoutPanel();
            this.DtpFechaInicioGenerico = new System.Windows.Forms.DateTimePicker();
            this.LblInicioGenerico = new System.Windows.Forms.Label();
            this.LblFinGenerico = new System.Windows.Forms.Label();
            this.DtpFechaFinGenerico = new System.Windows.Forms.DateTimePicker();
            this.GbxTipoGenerico = new System.Windows.Forms.GroupBox();
            this.DdlTipoGenerico = new System.Windows.Forms.ComboBox();
            this.PnlAsistencia = new System.Windows.Forms.Panel();
            this.GbxDatosAsistencia = new System.Windows.Forms.GroupBox();
            this.GbxBono = new System.Windows.Forms.GroupBox();
            this.CbxBono = new System.Windows.Forms.CheckBox();
            this.CbxFaltas = new System.Windows.Forms.CheckBox();
            this.GbxRangoAsistencia = new System.Windows.Forms.GroupBox();
            this.TlpRangoAsistencia = new System.Windows.Forms.TableLayoutPanel();
            this.LblInicioAsistencia = new System.Windows.Forms.Label();
            this.DtpFechaInicioAsistencia = new System.Windows.Forms.DateTimePicker();
            this.DtpFechaFinAsistencia = new System.Windows.Forms.DateTimePicker();
            this.LblFinAsistencia = new System.Windows.Forms.Label();
            this.GbxDatosJefes = new System.Windows.Forms.GroupBox();
            this.TlpActas = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.TxtNombreJefe = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPuestoJefe = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TxtNombreCoord = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TxtPuestoCoord = new System.Windows.Forms.TextBox();
            this.DdlFormatosActas = new System.Windows.Forms.ComboBox();
            this.CbxFormatoTexto = new System.Windows.Forms.CheckBox();
            this.PnlEmpleadosGenericos = new System.Windows.Forms.Panel();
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
            this.PtdDocumento = new System.Drawing.Printing.PrintDocument();
            this.CbxDetallado = new System.Windows.Forms.CheckBox();
            this.PicBarra = new System.Windows.Forms.PictureBox();
            this.BtnBuscarEmpleados = new System.Windows.Forms.Button();
            this.CbxMostrarComida = new System.Windows.Forms.CheckBox();
            this.CbxEntradaSalida = new System.Windows.Forms.CheckBox();
            this.lblPeriodo = new System.Windows.Forms.Label();
            this.CbxSemanal = new System.Windows.Forms.CheckBox();
            this.CbxQuincenal = new System.Windows.Forms.CheckBox();
            this.PnlActas = new System.Windows.Forms.Panel();
            this.GbxFiniquito = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.txtVacacionesProporcionales = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtImss = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtPrimaVacacional = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtIspt = new System.Windows.Forms.TextBox();
            this.txtAguinaldo = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.CbxAgrupado = new System.Windows.Forms.CheckBox();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Clave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Puesto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Departamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Estado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TsTitulo.SuspendLayout();
            this.TsOperaciones.SuspendLayout();
            this.PnlGenerico.SuspendLayout();
            this.GbxGenerico.SuspendLayout();
            this.TlpListaGenerico.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvGenerico)).BeginInit();
            this.PnlEmpleados.SuspendLayout();
            this.GbxDatos.SuspendLayout();
            this.TlpDatos.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.GbxReporteEmpleados.SuspendLayout();
            this.TlpTipoReporte.SuspendLayout();
            this.PnlDatosGenerico.SuspendLayout();
            this.GbxDatosGenerico.SuspendLayout();
            this.GbxFechasGenerico.SuspendLayout();
            this.TlpRangoFechasGenerico.SuspendLayout();
            this.GbxTipoGenerico.SuspendLayout();
            this.PnlAsistencia.SuspendLayout();
            this.GbxDatosAsistencia.SuspendLayout();
            this.GbxBono.SuspendLayout();
            this.GbxRangoAsistencia.SuspendLayout();
            this.TlpRangoAsistencia.SuspendLayout();
            this.GbxDatosJefes.SuspendLayout();
            this.TlpActas.SuspendLayout();
            this.PnlEmpleadosGenericos.SuspendLayout();
            this.GbxEmpleadosGenerico.SuspendLayout();
            this.TlpListaEmpleados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvListaEmpleados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicBarra)).BeginInit();
            this.GbxFiniquito.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TsTitulo
            // 
            this.TsTitulo.AutoSize = false;
            this.TsTitulo.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsTitulo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LblTitulo,
            this.TlsSeparador1,
            this.TsbSalir});
            this.TsTitulo.Location = new System.Drawing.Point(0, 22);
            this.TsTitulo.Name = "TsTitulo";
            this.TsTitulo.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.TsTitulo.Size = new System.Drawing.Size(755, 58);
            this.TsTitulo.TabIndex = 13;
            // 
            // LblTitulo
            // 
            this.LblTitulo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.LblTitulo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTitulo.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.LblTitulo.Name = "LblTitulo";
            this.LblTitulo.Size = new System.Drawing.Size(83, 55);
            this.LblTitulo.Text = "Reporte";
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
            this.TsbSalir.Image = ((System.Drawing.Image)(resources.GetObject("TsbSalir.Image")));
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
            // TsOperaciones
            // 
            this.TsOperaciones.AutoSize = false;
            this.TsOperaciones.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TsOperaciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbExportarExcel,
            this.TsbVerReporte});
            this.TsOperaciones.Location = new System.Drawing.Point(0, 614);
            this.TsOperaciones.Name = "TsOperaciones";
            this.TsOperaciones.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.TsOperaciones.Size = new System.Drawing.Size(755, 55);
            this.TsOperaciones.TabIndex = 22;
            this.TsOperaciones.Tag = "1";
            this.TsOperaciones.Text = "toolStrip1";
            // 
            // TsbExportarExcel
            // 
            this.TsbExportarExcel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbExportarExcel.ForeColor = System.Drawing.Color.Black;
            this.TsbExportarExcel.Image = ((System.Drawing.Image)(resources.GetObject("TsbExportarExcel.Image")));
            this.TsbExportarExcel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsbExportarExcel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbExportarExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbExportarExcel.Name = "TsbExportarExcel";
            this.TsbExportarExcel.Size = new System.Drawing.Size(109, 52);
            this.TsbExportarExcel.Text = "Exportar a Excel";
            this.TsbExportarExcel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbExportarExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbExportarExcel.ToolTipText = "Exportar a excel (F3)";
            this.TsbExportarExcel.Click += new System.EventHandler(this.TsbVerReporte_Click);
            // 
            // TsbVerReporte
            // 
            this.TsbVerReporte.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TsbVerReporte.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbVerReporte.ForeColor = System.Drawing.Color.Black;
            this.TsbVerReporte.Image = ((System.Drawing.Image)(resources.GetObject("TsbVerReporte.Image")));
            this.TsbVerReporte.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsbVerReporte.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbVerReporte.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbVerReporte.Name = "TsbVerReporte";
            this.TsbVerReporte.Size = new System.Drawing.Size(109, 52);
            this.TsbVerReporte.Text = "Mostrar reporte";
            this.TsbVerReporte.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbVerReporte.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbVerReporte.ToolTipText = "Mostrar reporte (F2)";
            this.TsbVerReporte.Click += new System.EventHandler(this.TsbVerReporte_Click);
            // 
            // PnlGenerico
            // 
            this.PnlGenerico.Controls.Add(this.LblTexto);
            this.PnlGenerico.Controls.Add(this.GbxGenerico);
            this.PnlGenerico.Location = new System.Drawing.Point(6, 90);
            this.PnlGenerico.Name = "PnlGenerico";
            this.PnlGenerico.Size = new System.Drawing.Size(445, 266);
            this.PnlGenerico.TabIndex = 23;
            this.PnlGenerico.Visible = false;
            // 
            // LblTexto
            // 
            this.LblTexto.ForeColor = System.Drawing.Color.Black;
            this.LblTexto.Location = new System.Drawing.Point(25, 15);
            this.LblTexto.Name = "LblTexto";
            this.LblTexto.Size = new System.Drawing.Size(392, 87);
            this.LblTexto.TabIndex = 0;
            this.LblTexto.Text = "Por favor, de click sobre el botón \"Mostrar reporte\" para ver el reporte deseado " +
                "o de click sobre el botón \"Exportar a Excel\" para hacer la exportación en un arc" +
                "hivo compatible con Excel";
            this.LblTexto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // GbxGenerico
            // 
            this.GbxGenerico.Controls.Add(this.TlpListaGenerico);
            this.GbxGenerico.ForeColor = System.Drawing.Color.Black;
            this.GbxGenerico.Location = new System.Drawing.Point(10, 95);
            this.GbxGenerico.Name = "GbxGenerico";
            this.GbxGenerico.Size = new System.Drawing.Size(423, 164);
            this.GbxGenerico.TabIndex = 5;
            this.GbxGenerico.TabStop = false;
            this.GbxGenerico.Text = "Lista de registros";
            this.GbxGenerico.Visible = false;
            // 
            // TlpListaGenerico
            // 
            this.TlpListaGenerico.ColumnCount = 2;
            this.TlpListaGenerico.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 81.72839F));
            this.TlpListaGenerico.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.2716F));
            this.TlpListaGenerico.Controls.Add(this.BtnCargarGenerico, 1, 0);
            this.TlpListaGenerico.Controls.Add(this.DgvGenerico, 0, 0);
            this.TlpListaGenerico.Controls.Add(this.BtnLimpiarGenerico, 1, 2);
            this.TlpListaGenerico.Controls.Add(this.LblNotaGenerico, 0, 4);
            this.TlpListaGenerico.Controls.Add(this.label2, 1, 1);
            this.TlpListaGenerico.Controls.Add(this.label3, 1, 3);
            this.TlpListaGenerico.Location = new System.Drawing.Point(11, 18);
            this.TlpListaGenerico.Name = "TlpListaGenerico";
            this.TlpListaGenerico.RowCount = 5;
            this.TlpListaGenerico.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.TlpListaGenerico.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TlpListaGenerico.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TlpListaGenerico.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.TlpListaGenerico.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.12389F));
            this.TlpListaGenerico.Size = new System.Drawing.Size(405, 143);
            this.TlpListaGenerico.TabIndex = 4;
            // 
            // BtnCargarGenerico
            // 
            this.BtnCargarGenerico.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnCargarGenerico.Image = ((System.Drawing.Image)(resources.GetObject("BtnCargarGenerico.Image")));
            this.BtnCargarGenerico.Location = new System.Drawing.Point(352, 3);
            this.BtnCargarGenerico.Name = "BtnCargarGenerico";
            this.BtnCargarGenerico.Size = new System.Drawing.Size(32, 32);
            this.BtnCargarGenerico.TabIndex = 2;
            this.BtnCargarGenerico.UseVisualStyleBackColor = true;
            this.BtnCargarGenerico.Click += new System.EventHandler(this.BtnCargar_Click);
            // 
            // DgvGenerico
            // 
            this.DgvGenerico.AllowUserToAddRows = false;
            this.DgvGenerico.AllowUserToDeleteRows = false;
            this.DgvGenerico.AllowUserToResizeColumns = false;
            this.DgvGenerico.AllowUserToResizeRows = false;
            this.DgvGenerico.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DgvGenerico.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.DgvGenerico.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvGenerico.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClaveRegistro,
            this.NombreRegistro});
            this.DgvGenerico.GridColor = System.Drawing.Color.FromArgb(137, 164, 207);
            this.DgvGenerico.Location = new System.Drawing.Point(3, 3);
            this.DgvGenerico.MultiSelect = false;
            this.DgvGenerico.Name = "DgvGenerico";
            this.DgvGenerico.ReadOnly = true;
            this.DgvGenerico.RowHeadersVisible = false;
            this.TlpListaGenerico.SetRowSpan(this.DgvGenerico, 4);
            this.DgvGenerico.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvGenerico.Size = new System.Drawing.Size(324, 114);
            this.DgvGenerico.TabIndex = 1;
            // 
            // ClaveRegistro
            // 
            this.ClaveRegistro.DataPropertyName = "Clave";
            this.ClaveRegistro.HeaderText = "Clave";
            this.ClaveRegistro.Name = "ClaveRegistro";
            this.ClaveRegistro.ReadOnly = true;
            this.ClaveRegistro.Visible = false;
            // 
            // NombreRegistro
            // 
            this.NombreRegistro.DataPropertyName = "Nombre";
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            this.NombreRegistro.DefaultCellStyle = dataGridViewCellStyle5;
            this.NombreRegistro.FillWeight = 153.4021F;
            this.NombreRegistro.HeaderText = "Nombre";
            this.NombreRegistro.Name = "NombreRegistro";
            this.NombreRegistro.ReadOnly = true;
            // 
            // BtnLimpiarGenerico
            // 
            this.BtnLimpiarGenerico.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnLimpiarGenerico.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnLimpiarGenerico.BackgroundImage")));
            this.BtnLimpiarGenerico.Location = new System.Drawing.Point(352, 63);
            this.BtnLimpiarGenerico.Name = "BtnLimpiarGenerico";
            this.BtnLimpiarGenerico.Size = new System.Drawing.Size(32, 32);
            this.BtnLimpiarGenerico.TabIndex = 3;
            this.BtnLimpiarGenerico.UseVisualStyleBackColor = true;
            this.BtnLimpiarGenerico.Click += new System.EventHandler(this.BtnLimpiar_Click);
            // 
            // LblNotaGenerico
            // 
            this.LblNotaGenerico.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblNotaGenerico.AutoSize = true;
            this.LblNotaGenerico.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblNotaGenerico.Location = new System.Drawing.Point(3, 124);
            this.LblNotaGenerico.Name = "LblNotaGenerico";
            this.LblNotaGenerico.Size = new System.Drawing.Size(302, 15);
            this.LblNotaGenerico.TabIndex = 4;
            this.LblNotaGenerico.Text = "* Si desea todos los registros, deje en blanco la lista";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(342, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 16);
            this.label2.TabIndex = 6;
            this.label2.Text = "Cargar";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(339, 101);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 16);
            this.label3.TabIndex = 7;
            this.label3.Text = "Limpiar";
            // 
            // PnlEmpleados
            // 
            this.PnlEmpleados.Controls.Add(this.GbxDatos);
            this.PnlEmpleados.Controls.Add(this.GbxReporteEmpleados);
            this.PnlEmpleados.ForeColor = System.Drawing.Color.Black;
            this.PnlEmpleados.Location = new System.Drawing.Point(11, 261);
            this.PnlEmpleados.Name = "PnlEmpleados";
            this.PnlEmpleados.Size = new System.Drawing.Size(680, 213);
            this.PnlEmpleados.TabIndex = 24;
            this.PnlEmpleados.Visible = false;
            // 
            // GbxDatos
            // 
            this.GbxDatos.Controls.Add(this.TlpDatos);
            this.GbxDatos.ForeColor = System.Drawing.Color.Black;
            this.GbxDatos.Location = new System.Drawing.Point(6, 2);
            this.GbxDatos.Name = "GbxDatos";
            this.GbxDatos.Size = new System.Drawing.Size(670, 151);
            this.GbxDatos.TabIndex = 4;
            this.GbxDatos.TabStop = false;
            this.GbxDatos.Text = "Datos";
            // 
            // TlpDatos
            // 
            this.TlpDatos.ColumnCount = 9;
            this.TlpDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.TlpDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.TlpDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.TlpDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.TlpDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.TlpDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.TlpDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 122F));
            this.TlpDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.TlpDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 148F));
            this.TlpDatos.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.TlpDatos.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.TlpDatos.Controls.Add(this.LblArea, 0, 0);
            this.TlpDatos.Controls.Add(this.LblPuesto, 7, 0);
            this.TlpDatos.Controls.Add(this.DdlArea, 1, 0);
            this.TlpDatos.Controls.Add(this.LblDepartamento, 3, 0);
            this.TlpDatos.Controls.Add(this.DdlPuesto, 8, 0);
            this.TlpDatos.Controls.Add(this.DdlDepartamento, 6, 0);
            this.TlpDatos.Controls.Add(this.LblHorario, 7, 1);
            this.TlpDatos.Controls.Add(this.DdlHorario, 8, 1);
            this.TlpDatos.Controls.Add(this.LblInicio, 0, 3);
            this.TlpDatos.Controls.Add(this.DtpFechaInicio, 1, 3);
            this.TlpDatos.Controls.Add(this.DtpFechaFin, 6, 3);
            this.TlpDatos.Controls.Add(this.LblFin, 4, 3);
            this.TlpDatos.ForeColor = System.Drawing.Color.Black;
            this.TlpDatos.Location = new System.Drawing.Point(3, 18);
            this.TlpDatos.Name = "TlpDatos";
            this.TlpDatos.RowCount = 4;
            this.TlpDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.00145F));
            this.TlpDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.00146F));
            this.TlpDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24.99896F));
            this.TlpDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24.99813F));
            this.TlpDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TlpDatos.Size = new System.Drawing.Size(664, 130);
            this.TlpDatos.TabIndex = 2;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.TlpDatos.SetColumnSpan(this.tableLayoutPanel3, 7);
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 153F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 157F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 133F));
            this.tableLayoutPanel3.Controls.Add(this.RbtActivo, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.RbtInactivo, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.RbtTodos, 2, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 67);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(443, 26);
            this.tableLayoutPanel3.TabIndex = 36;
            // 
            // RbtActivo
            // 
            this.RbtActivo.AutoSize = true;
            this.RbtActivo.Location = new System.Drawing.Point(3, 3);
            this.RbtActivo.Name = "RbtActivo";
            this.RbtActivo.Size = new System.Drawing.Size(71, 20);
            this.RbtActivo.TabIndex = 0;
            this.RbtActivo.TabStop = true;
            this.RbtActivo.Text = "Activos";
            this.RbtActivo.UseVisualStyleBackColor = true;
            // 
            // RbtInactivo
            // 
            this.RbtInactivo.AutoSize = true;
            this.RbtInactivo.Location = new System.Drawing.Point(156, 3);
            this.RbtInactivo.Name = "RbtInactivo";
            this.RbtInactivo.Size = new System.Drawing.Size(82, 20);
            this.RbtInactivo.TabIndex = 1;
            this.RbtInactivo.TabStop = true;
            this.RbtInactivo.Text = "Inactivos";
            this.RbtInactivo.UseVisualStyleBackColor = true;
            // 
            // RbtTodos
            // 
            this.RbtTodos.AutoSize = true;
            this.RbtTodos.Checked = true;
            this.RbtTodos.Location = new System.Drawing.Point(313, 3);
            this.RbtTodos.Name = "RbtTodos";
            this.RbtTodos.Size = new System.Drawing.Size(63, 20);
            this.RbtTodos.TabIndex = 2;
            this.RbtTodos.TabStop = true;
            this.RbtTodos.Text = "Todos";
            this.RbtTodos.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.TlpDatos.SetColumnSpan(this.tableLayoutPanel2, 7);
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 152F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 158F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 133F));
            this.tableLayoutPanel2.Controls.Add(this.RbtActualizado, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.RbtCualquiera, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.RbtCreado, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 35);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(443, 26);
            this.tableLayoutPanel2.TabIndex = 36;
            // 
            // RbtActualizado
            // 
            this.RbtActualizado.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.RbtActualizado.AutoSize = true;
            this.RbtActualizado.Location = new System.Drawing.Point(3, 3);
            this.RbtActualizado.Name = "RbtActualizado";
            this.RbtActualizado.Size = new System.Drawing.Size(143, 20);
            this.RbtActualizado.TabIndex = 1;
            this.RbtActualizado.Text = "Fecha actualizado";
            this.RbtActualizado.UseVisualStyleBackColor = true;
            this.RbtActualizado.CheckedChanged += new System.EventHandler(this.RbtGenerico_CheckedChanged);
            // 
            // RbtCualquiera
            // 
            this.RbtCualquiera.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.RbtCualquiera.AutoSize = true;
            this.RbtCualquiera.Checked = true;
            this.RbtCualquiera.Location = new System.Drawing.Point(313, 3);
            this.RbtCualquiera.Name = "RbtCualquiera";
            this.RbtCualquiera.Size = new System.Drawing.Size(127, 20);
            this.RbtCualquiera.TabIndex = 1;
            this.RbtCualquiera.TabStop = true;
            this.RbtCualquiera.Text = "Cualquier Fecha";
            this.RbtCualquiera.UseVisualStyleBackColor = true;
            this.RbtCualquiera.CheckedChanged += new System.EventHandler(this.RbtGenerico_CheckedChanged);
            // 
            // RbtCreado
            // 
            this.RbtCreado.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.RbtCreado.AutoSize = true;
            this.RbtCreado.Location = new System.Drawing.Point(155, 3);
            this.RbtCreado.Name = "RbtCreado";
            this.RbtCreado.Size = new System.Drawing.Size(113, 20);
            this.RbtCreado.TabIndex = 0;
            this.RbtCreado.Text = "Fecha creado";
            this.RbtCreado.UseVisualStyleBackColor = true;
            this.RbtCreado.CheckedChanged += new System.EventHandler(this.RbtGenerico_CheckedChanged);
            // 
            // LblArea
            // 
            this.LblArea.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblArea.AutoSize = true;
            this.LblArea.Location = new System.Drawing.Point(3, 8);
            this.LblArea.Name = "LblArea";
            this.LblArea.Size = new System.Drawing.Size(46, 16);
            this.LblArea.TabIndex = 2;
            this.LblArea.Text = "Area :";
            // 
            // LblPuesto
            // 
            this.LblPuesto.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblPuesto.AutoSize = true;
            this.LblPuesto.Location = new System.Drawing.Point(452, 8);
            this.LblPuesto.Name = "LblPuesto";
            this.LblPuesto.Size = new System.Drawing.Size(59, 16);
            this.LblPuesto.TabIndex = 2;
            this.LblPuesto.Text = "Puesto :";
            // 
            // DdlArea
            // 
            this.TlpDatos.SetColumnSpan(this.DdlArea, 2);
            this.DdlArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlArea.FormattingEnabled = true;
            this.DdlArea.Location = new System.Drawing.Point(63, 3);
            this.DdlArea.Name = "DdlArea";
            this.DdlArea.Size = new System.Drawing.Size(130, 24);
            this.DdlArea.TabIndex = 1;
            // 
            // LblDepartamento
            // 
            this.LblDepartamento.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblDepartamento.AutoSize = true;
            this.TlpDatos.SetColumnSpan(this.LblDepartamento, 3);
            this.LblDepartamento.Location = new System.Drawing.Point(218, 8);
            this.LblDepartamento.Name = "LblDepartamento";
            this.LblDepartamento.Size = new System.Drawing.Size(106, 16);
            this.LblDepartamento.TabIndex = 2;
            this.LblDepartamento.Text = "Departamento :";
            // 
            // DdlPuesto
            // 
            this.DdlPuesto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlPuesto.FormattingEnabled = true;
            this.DdlPuesto.Location = new System.Drawing.Point(519, 3);
            this.DdlPuesto.Name = "DdlPuesto";
            this.DdlPuesto.Size = new System.Drawing.Size(130, 24);
            this.DdlPuesto.TabIndex = 1;
            // 
            // DdlDepartamento
            // 
            this.DdlDepartamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlDepartamento.FormattingEnabled = true;
            this.DdlDepartamento.Location = new System.Drawing.Point(330, 3);
            this.DdlDepartamento.Name = "DdlDepartamento";
            this.DdlDepartamento.Size = new System.Drawing.Size(108, 24);
            this.DdlDepartamento.TabIndex = 1;
            // 
            // LblHorario
            // 
            this.LblHorario.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblHorario.AutoSize = true;
            this.LblHorario.Location = new System.Drawing.Point(452, 40);
            this.LblHorario.Name = "LblHorario";
            this.LblHorario.Size = new System.Drawing.Size(59, 16);
            this.LblHorario.TabIndex = 3;
            this.LblHorario.Text = "Horario:";
            // 
            // DdlHorario
            // 
            this.DdlHorario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlHorario.FormattingEnabled = true;
            this.DdlHorario.Location = new System.Drawing.Point(519, 35);
            this.DdlHorario.Name = "DdlHorario";
            this.DdlHorario.Size = new System.Drawing.Size(130, 24);
            this.DdlHorario.TabIndex = 4;
            // 
            // LblInicio
            // 
            this.LblInicio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblInicio.AutoSize = true;
            this.LblInicio.Location = new System.Drawing.Point(3, 105);
            this.LblInicio.Name = "LblInicio";
            this.LblInicio.Size = new System.Drawing.Size(51, 16);
            this.LblInicio.TabIndex = 2;
            this.LblInicio.Text = "Inicio :";
            // 
            // DtpFechaInicio
            // 
            this.DtpFechaInicio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TlpDatos.SetColumnSpan(this.DtpFechaInicio, 3);
            this.DtpFechaInicio.CustomFormat = "dd/MM/yyyy hh:mm:ss tt";
            this.DtpFechaInicio.Enabled = false;
            this.DtpFechaInicio.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DtpFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtpFechaInicio.Location = new System.Drawing.Point(63, 102);
            this.DtpFechaInicio.Name = "DtpFechaInicio";
            this.DtpFechaInicio.Size = new System.Drawing.Size(178, 22);
            this.DtpFechaInicio.TabIndex = 0;
            this.DtpFechaInicio.Value = new System.DateTime(2010, 7, 19, 0, 0, 0, 0);
            // 
            // DtpFechaFin
            // 
            this.DtpFechaFin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TlpDatos.SetColumnSpan(this.DtpFechaFin, 3);
            this.DtpFechaFin.CustomFormat = "dd/MM/yyyy hh:mm:ss tt";
            this.DtpFechaFin.Enabled = false;
            this.DtpFechaFin.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DtpFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtpFechaFin.Location = new System.Drawing.Point(330, 102);
            this.DtpFechaFin.Name = "DtpFechaFin";
            this.DtpFechaFin.Size = new System.Drawing.Size(179, 22);
            this.DtpFechaFin.TabIndex = 0;
            this.DtpFechaFin.Value = new System.DateTime(2010, 7, 19, 0, 0, 0, 0);
            // 
            // LblFin
            // 
            this.LblFin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblFin.AutoSize = true;
            this.TlpDatos.SetColumnSpan(this.LblFin, 2);
            this.LblFin.Location = new System.Drawing.Point(286, 105);
            this.LblFin.Name = "LblFin";
            this.LblFin.Size = new System.Drawing.Size(36, 16);
            this.LblFin.TabIndex = 2;
            this.LblFin.Text = "Fin :";
            // 
            // GbxReporteEmpleados
            // 
            this.GbxReporteEmpleados.Controls.Add(this.TlpTipoReporte);
            this.GbxReporteEmpleados.ForeColor = System.Drawing.Color.Black;
            this.GbxReporteEmpleados.Location = new System.Drawing.Point(6, 156);
            this.GbxReporteEmpleados.Name = "GbxReporteEmpleados";
            this.GbxReporteEmpleados.Size = new System.Drawing.Size(670, 47);
            this.GbxReporteEmpleados.TabIndex = 5;
            this.GbxReporteEmpleados.TabStop = false;
            this.GbxReporteEmpleados.Text = "Tipo de Reporte";
            // 
            // TlpTipoReporte
            // 
            this.TlpTipoReporte.ColumnCount = 2;
            this.TlpTipoReporte.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 156F));
            this.TlpTipoReporte.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.TlpTipoReporte.Controls.Add(this.RbtFicha, 0, 0);
            this.TlpTipoReporte.Controls.Add(this.RbtReporteCompleto, 1, 0);
            this.TlpTipoReporte.Location = new System.Drawing.Point(182, 15);
            this.TlpTipoReporte.Name = "TlpTipoReporte";
            this.TlpTipoReporte.RowCount = 1;
            this.TlpTipoReporte.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpTipoReporte.Size = new System.Drawing.Size(306, 28);
            this.TlpTipoReporte.TabIndex = 0;
            // 
            // RbtFicha
            // 
            this.RbtFicha.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.RbtFicha.AutoSize = true;
            this.RbtFicha.Checked = true;
            this.RbtFicha.Location = new System.Drawing.Point(3, 4);
            this.RbtFicha.Name = "RbtFicha";
            this.RbtFicha.Size = new System.Drawing.Size(149, 20);
            this.RbtFicha.TabIndex = 0;
            this.RbtFicha.TabStop = true;
            this.RbtFicha.Text = "Ficha de empleado";
            this.RbtFicha.UseVisualStyleBackColor = true;
            // 
            // RbtReporteCompleto
            // 
            this.RbtReporteCompleto.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.RbtReporteCompleto.AutoSize = true;
            this.RbtReporteCompleto.Location = new System.Drawing.Point(159, 4);
            this.RbtReporteCompleto.Name = "RbtReporteCompleto";
            this.RbtReporteCompleto.Size = new System.Drawing.Size(139, 20);
            this.RbtReporteCompleto.TabIndex = 0;
            this.RbtReporteCompleto.Text = "Reporte completo";
            this.RbtReporteCompleto.UseVisualStyleBackColor = true;
            // 
            // PnlDatosGenerico
            // 
            this.PnlDatosGenerico.Controls.Add(this.GbxDatosGenerico);
            this.PnlDatosGenerico.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PnlDatosGenerico.Location = new System.Drawing.Point(6, 261);
            this.PnlDatosGenerico.Name = "PnlDatosGenerico";
            this.PnlDatosGenerico.Size = new System.Drawing.Size(684, 131);
            this.PnlDatosGenerico.TabIndex = 25;
            this.PnlDatosGenerico.Visible = false;
            // 
            // GbxDatosGenerico
            // 
            this.GbxDatosGenerico.Controls.Add(this.GbxFechasGenerico);
            this.GbxDatosGenerico.Controls.Add(this.GbxTipoGenerico);
            this.GbxDatosGenerico.ForeColor = System.Drawing.Color.Black;
            this.GbxDatosGenerico.Location = new System.Drawing.Point(5, 11);
            this.GbxDatosGenerico.Name = "GbxDatosGenerico";
            this.GbxDatosGenerico.Size = new System.Drawing.Size(670, 111);
            this.GbxDatosGenerico.TabIndex = 6;
            this.GbxDatosGenerico.TabStop = false;
            this.GbxDatosGenerico.Text = "Datos";
            // 
            // GbxFechasGenerico
            // 
            this.GbxFechasGenerico.Controls.Add(this.TlpRangoFechasGenerico);
            this.GbxFechasGenerico.ForeColor = System.Drawing.Color.Black;
            this.GbxFechasGenerico.Location = new System.Drawing.Point(241, 26);
            this.GbxFechasGenerico.Name = "GbxFechasGenerico";
            this.GbxFechasGenerico.Size = new System.Drawing.Size(425, 70);
            this.GbxFechasGenerico.TabIndex = 5;
            this.GbxFechasGenerico.TabStop = false;
            this.GbxFechasGenerico.Text = "Rango de fechas";
            // 
            // TlpRangoFechasGenerico
            // 
            this.TlpRangoFechasGenerico.ColumnCount = 4;
            this.TlpRangoFechasGenerico.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.TlpRangoFechasGenerico.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 166F));
            this.TlpRangoFechasGenerico.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TlpRangoFechasGenerico.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 169F));
            this.TlpRangoFechasGenerico.Controls.Add(this.DtpFechaInicioGenerico, 1, 0);
            this.TlpRangoFechasGenerico.Controls.Add(this.LblInicioGenerico, 0, 0);
            this.TlpRangoFechasGenerico.Controls.Add(this.LblFinGenerico, 2, 0);
            this.TlpRangoFechasGenerico.Controls.Add(this.DtpFechaFinGenerico, 3, 0);
            this.TlpRangoFechasGenerico.ForeColor = System.Drawing.Color.Black;
            this.TlpRangoFechasGenerico.Location = new System.Drawing.Point(3, 21);
            this.TlpRangoFechasGenerico.Name = "TlpRangoFechasGenerico";
            this.TlpRangoFechasGenerico.RowCount = 1;
            this.TlpRangoFechasGenerico.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34.48276F));
            this.TlpRangoFechasGenerico.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.TlpRangoFechasGenerico.Size = new System.Drawing.Size(419, 42);
            this.TlpRangoFechasGenerico.TabIndex = 2;
            // 
            // DtpFechaInicioGenerico
            // 
            this.DtpFechaInicioGenerico.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.DtpFechaInicioGenerico.CustomFormat = "dd/MM/yyyy hh:mm:ss tt";
            this.DtpFechaInicioGenerico.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DtpFechaInicioGenerico.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtpFechaInicioGenerico.Location = new System.Drawing.Point(56, 11);
            this.DtpFechaInicioGenerico.Name = "DtpFechaInicioGenerico";
            this.DtpFechaInicioGenerico.Size = new System.Drawing.Size(160, 20);
            this.DtpFechaInicioGenerico.TabIndex = 0;
            this.DtpFechaInicioGenerico.Value = new System.DateTime(2009, 5, 21, 0, 0, 0, 0);
            // 
            // LblInicioGenerico
            // 
            this.LblInicioGenerico.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblInicioGenerico.AutoSize = true;
            this.LblInicioGenerico.Location = new System.Drawing.Point(3, 13);
            this.LblInicioGenerico.Name = "LblInicioGenerico";
            this.LblInicioGenerico.Size = new System.Drawing.Size(47, 16);
            this.LblInicioGenerico.TabIndex = 2;
            this.LblInicioGenerico.Text = "Inicio:";
            // 
            // LblFinGenerico
            // 
            this.LblFinGenerico.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblFinGenerico.AutoSize = true;
            this.LblFinGenerico.Location = new System.Drawing.Point(222, 13);
            this.LblFinGenerico.Name = "LblFinGenerico";
            this.LblFinGenerico.Size = new System.Drawing.Size(32, 16);
            this.LblFinGenerico.TabIndex = 2;
            this.LblFinGenerico.Text = "Fin:";
            // 
            // DtpFechaFinGenerico
            // 
            this.DtpFechaFinGenerico.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.DtpFechaFinGenerico.CustomFormat = "dd/MM/yyyy hh:mm:ss tt";
            this.DtpFechaFinGenerico.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DtpFechaFinGenerico.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtpFechaFinGenerico.Location = new System.Drawing.Point(260, 11);
            this.DtpFechaFinGenerico.Name = "DtpFechaFinGenerico";
            this.DtpFechaFinGenerico.Size = new System.Drawing.Size(153, 20);
            this.DtpFechaFinGenerico.TabIndex = 0;
            this.DtpFechaFinGenerico.Value = new System.DateTime(2009, 5, 21, 0, 0, 0, 0);
            // 
            // GbxTipoGenerico
            // 
            this.GbxTipoGenerico.Controls.Add(this.DdlTipoGenerico);
            this.GbxTipoGenerico.ForeColor = System.Drawing.Color.Black;
            this.GbxTipoGenerico.Location = new System.Drawing.Point(4, 25);
            this.GbxTipoGenerico.Name = "GbxTipoGenerico";
            this.GbxTipoGenerico.Size = new System.Drawing.Size(235, 70);
            this.GbxTipoGenerico.TabIndex = 6;
            this.GbxTipoGenerico.TabStop = false;
            this.GbxTipoGenerico.Text = "Eventos";
            // 
            // DdlTipoGenerico
            // 
            this.DdlTipoGenerico.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlTipoGenerico.FormattingEnabled = true;
            this.DdlTipoGenerico.Location = new System.Drawing.Point(3, 30);
            this.DdlTipoGenerico.Name = "DdlTipoGenerico";
            this.DdlTipoGenerico.Size = new System.Drawing.Size(225, 24);
            this.DdlTipoGenerico.TabIndex = 0;
            // 
            // PnlAsistencia
            // 
            this.PnlAsistencia.Controls.Add(this.GbxDatosAsistencia);
            this.PnlAsistencia.Location = new System.Drawing.Point(8, 261);
            this.PnlAsistencia.Name = "PnlAsistencia";
            this.PnlAsistencia.Size = new System.Drawing.Size(681, 125);
            this.PnlAsistencia.TabIndex = 27;
            this.PnlAsistencia.Visible = false;
            // 
            // GbxDatosAsistencia
            // 
            this.GbxDatosAsistencia.Controls.Add(this.GbxBono);
            this.GbxDatosAsistencia.Controls.Add(this.GbxRangoAsistencia);
            this.GbxDatosAsistencia.ForeColor = System.Drawing.Color.Black;
            this.GbxDatosAsistencia.Location = new System.Drawing.Point(3, 5);
            this.GbxDatosAsistencia.Name = "GbxDatosAsistencia";
            this.GbxDatosAsistencia.Size = new System.Drawing.Size(670, 111);
            this.GbxDatosAsistencia.TabIndex = 7;
            this.GbxDatosAsistencia.TabStop = false;
            this.GbxDatosAsistencia.Text = "Datos";
            // 
            // GbxBono
            // 
            this.GbxBono.Controls.Add(this.CbxBono);
            this.GbxBono.Controls.Add(this.CbxFaltas);
            this.GbxBono.ForeColor = System.Drawing.Color.Black;
            this.GbxBono.Location = new System.Drawing.Point(3, 25);
            this.GbxBono.Name = "GbxBono";
            this.GbxBono.Size = new System.Drawing.Size(238, 70);
            this.GbxBono.TabIndex = 6;
            this.GbxBono.TabStop = false;
            this.GbxBono.Text = "Parámetros";
            // 
            // CbxBono
            // 
            this.CbxBono.AutoSize = true;
            this.CbxBono.Location = new System.Drawing.Point(3, 21);
            this.CbxBono.Name = "CbxBono";
            this.CbxBono.Size = new System.Drawing.Size(170, 20);
            this.CbxBono.TabIndex = 0;
            this.CbxBono.Text = "Mostrar bonificaciones";
            this.CbxBono.UseVisualStyleBackColor = true;
            // 
            // CbxFaltas
            // 
            this.CbxFaltas.AutoSize = true;
            this.CbxFaltas.Location = new System.Drawing.Point(3, 42);
            this.CbxFaltas.Name = "CbxFaltas";
            this.CbxFaltas.Size = new System.Drawing.Size(232, 20);
            this.CbxFaltas.TabIndex = 1;
            this.CbxFaltas.Text = "Mostrar días c/ faltas por retardo";
            this.CbxFaltas.UseVisualStyleBackColor = true;
            // 
            // GbxRangoAsistencia
            // 
            this.GbxRangoAsistencia.Controls.Add(this.TlpRangoAsistencia);
            this.GbxRangoAsistencia.ForeColor = System.Drawing.Color.Black;
            this.GbxRangoAsistencia.Location = new System.Drawing.Point(242, 25);
            this.GbxRangoAsistencia.Name = "GbxRangoAsistencia";
            this.GbxRangoAsistencia.Size = new System.Drawing.Size(421, 70);
            this.GbxRangoAsistencia.TabIndex = 5;
            this.GbxRangoAsistencia.TabStop = false;
            this.GbxRangoAsistencia.Text = "Rango de fechas";
            // 
            // TlpRangoAsistencia
            // 
            this.TlpRangoAsistencia.ColumnCount = 4;
            this.TlpRangoAsistencia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.TlpRangoAsistencia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 157F));
            this.TlpRangoAsistencia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.TlpRangoAsistencia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 158F));
            this.TlpRangoAsistencia.Controls.Add(this.LblInicioAsistencia, 0, 0);
            this.TlpRangoAsistencia.Controls.Add(this.DtpFechaInicioAsistencia, 1, 0);
            this.TlpRangoAsistencia.Controls.Add(this.DtpFechaFinAsistencia, 3, 0);
            this.TlpRangoAsistencia.Controls.Add(this.LblFinAsistencia, 2, 0);
            this.TlpRangoAsistencia.ForeColor = System.Drawing.Color.Black;
            this.TlpRangoAsistencia.Location = new System.Drawing.Point(3, 21);
            this.TlpRangoAsistencia.Name = "TlpRangoAsistencia";
            this.TlpRangoAsistencia.RowCount = 1;
            this.TlpRangoAsistencia.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34.48276F));
            this.TlpRangoAsistencia.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.TlpRangoAsistencia.Size = new System.Drawing.Size(407, 42);
            this.TlpRangoAsistencia.TabIndex = 2;
            // 
            // LblInicioAsistencia
            // 
            this.LblInicioAsistencia.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblInicioAsistencia.AutoSize = true;
            this.LblInicioAsistencia.Location = new System.Drawing.Point(3, 13);
            this.LblInicioAsistencia.Name = "LblInicioAsistencia";
            this.LblInicioAsistencia.Size = new System.Drawing.Size(47, 16);
            this.LblInicioAsistencia.TabIndex = 2;
            this.LblInicioAsistencia.Text = "Inicio:";
            // 
            // DtpFechaInicioAsistencia
            // 
            this.DtpFechaInicioAsistencia.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.DtpFechaInicioAsistencia.CustomFormat = "dd/MM/yyyy hh:mm:ss tt";
            this.DtpFechaInicioAsistencia.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DtpFechaInicioAsistencia.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtpFechaInicioAsistencia.Location = new System.Drawing.Point(56, 11);
            this.DtpFechaInicioAsistencia.Name = "DtpFechaInicioAsistencia";
            this.DtpFechaInicioAsistencia.Size = new System.Drawing.Size(151, 20);
            this.DtpFechaInicioAsistencia.TabIndex = 0;
            this.DtpFechaInicioAsistencia.Value = new System.DateTime(2009, 5, 21, 0, 0, 0, 0);
            // 
            // DtpFechaFinAsistencia
            // 
            this.DtpFechaFinAsistencia.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.DtpFechaFinAsistencia.CustomFormat = "dd/MM/yyyy hh:mm:ss tt";
            this.DtpFechaFinAsistencia.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DtpFechaFinAsistencia.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtpFechaFinAsistencia.Location = new System.Drawing.Point(252, 11);
            this.DtpFechaFinAsistencia.Name = "DtpFechaFinAsistencia";
            this.DtpFechaFinAsistencia.Size = new System.Drawing.Size(152, 20);
            this.DtpFechaFinAsistencia.TabIndex = 0;
            this.DtpFechaFinAsistencia.Value = new System.DateTime(2009, 5, 21, 0, 0, 0, 0);
            // 
            // LblFinAsistencia
            // 
            this.LblFinAsistencia.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblFinAsistencia.AutoSize = true;
            this.LblFinAsistencia.Location = new System.Drawing.Point(213, 13);
            this.LblFinAsistencia.Name = "LblFinAsistencia";
            this.LblFinAsistencia.Size = new System.Drawing.Size(32, 16);
            this.LblFinAsistencia.TabIndex = 2;
            this.LblFinAsistencia.Text = "Fin:";
            // 
            // GbxDatosJefes
            // 
            this.GbxDatosJefes.Controls.Add(this.TlpActas);
            this.GbxDatosJefes.ForeColor = System.Drawing.Color.Black;
            this.GbxDatosJefes.Location = new System.Drawing.Point(16, 399);
            this.GbxDatosJefes.Name = "GbxDatosJefes";
            this.GbxDatosJefes.Size = new System.Drawing.Size(677, 102);
            this.GbxDatosJefes.TabIndex = 1;
            this.GbxDatosJefes.TabStop = false;
            this.GbxDatosJefes.Text = "Datos";
            this.GbxDatosJefes.Visible = false;
            // 
            // TlpActas
            // 
            this.TlpActas.ColumnCount = 4;
            this.TlpActas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 158F));
            this.TlpActas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 184F));
            this.TlpActas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.TlpActas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 244F));
            this.TlpActas.Controls.Add(this.label4, 0, 0);
            this.TlpActas.Controls.Add(this.label6, 0, 1);
            this.TlpActas.Controls.Add(this.TxtNombreJefe, 1, 1);
            this.TlpActas.Controls.Add(this.label7, 2, 1);
            this.TlpActas.Controls.Add(this.txtPuestoJefe, 3, 1);
            this.TlpActas.Controls.Add(this.label8, 0, 2);
            this.TlpActas.Controls.Add(this.TxtNombreCoord, 1, 2);
            this.TlpActas.Controls.Add(this.label9, 2, 2);
            this.TlpActas.Controls.Add(this.TxtPuestoCoord, 3, 2);
            this.TlpActas.Controls.Add(this.DdlFormatosActas, 1, 0);
            this.TlpActas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpActas.Location = new System.Drawing.Point(3, 18);
            this.TlpActas.Name = "TlpActas";
            this.TlpActas.RowCount = 3;
            this.TlpActas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.TlpActas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.TlpActas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.TlpActas.Size = new System.Drawing.Size(671, 81);
            this.TlpActas.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(59, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 16);
            this.label4.TabIndex = 4;
            this.label4.Text = "Tipo de Acta :";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(44, 31);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(111, 16);
            this.label6.TabIndex = 0;
            this.label6.Text = "Jefe Inmediato :";
            // 
            // TxtNombreJefe
            // 
            this.TxtNombreJefe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.TxtNombreJefe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtNombreJefe.Location = new System.Drawing.Point(161, 30);
            this.TxtNombreJefe.MaxLength = 100;
            this.TxtNombreJefe.Name = "TxtNombreJefe";
            this.TxtNombreJefe.Size = new System.Drawing.Size(178, 22);
            this.TxtNombreJefe.TabIndex = 4;
            this.TxtNombreJefe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtTestigoUno_KeyPress);
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(365, 31);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 16);
            this.label7.TabIndex = 1;
            this.label7.Text = "Puesto :";
            // 
            // txtPuestoJefe
            // 
            this.txtPuestoJefe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.txtPuestoJefe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPuestoJefe.Location = new System.Drawing.Point(430, 30);
            this.txtPuestoJefe.MaxLength = 100;
            this.txtPuestoJefe.Name = "txtPuestoJefe";
            this.txtPuestoJefe.Size = new System.Drawing.Size(238, 22);
            this.txtPuestoJefe.TabIndex = 5;
            this.txtPuestoJefe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtTestigoUno_KeyPress);
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(4, 58);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(151, 16);
            this.label8.TabIndex = 2;
            this.label8.Text = "Coordinador Admtvo. :";
            // 
            // TxtNombreCoord
            // 
            this.TxtNombreCoord.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.TxtNombreCoord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtNombreCoord.Location = new System.Drawing.Point(161, 55);
            this.TxtNombreCoord.MaxLength = 100;
            this.TxtNombreCoord.Name = "TxtNombreCoord";
            this.TxtNombreCoord.Size = new System.Drawing.Size(178, 22);
            this.TxtNombreCoord.TabIndex = 6;
            this.TxtNombreCoord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtTestigoUno_KeyPress);
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(365, 58);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 16);
            this.label9.TabIndex = 3;
            this.label9.Text = "Puesto :";
            // 
            // TxtPuestoCoord
            // 
            this.TxtPuestoCoord.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.TxtPuestoCoord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtPuestoCoord.Location = new System.Drawing.Point(430, 55);
            this.TxtPuestoCoord.MaxLength = 100;
            this.TxtPuestoCoord.Name = "TxtPuestoCoord";
            this.TxtPuestoCoord.Size = new System.Drawing.Size(238, 22);
            this.TxtPuestoCoord.TabIndex = 7;
            this.TxtPuestoCoord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtTestigoUno_KeyPress);
            // 
            // DdlFormatosActas
            // 
            this.DdlFormatosActas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.DdlFormatosActas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlFormatosActas.FormattingEnabled = true;
            this.DdlFormatosActas.Location = new System.Drawing.Point(161, 3);
            this.DdlFormatosActas.Name = "DdlFormatosActas";
            this.DdlFormatosActas.Size = new System.Drawing.Size(178, 24);
            this.DdlFormatosActas.TabIndex = 0;
            this.DdlFormatosActas.SelectedIndexChanged += new System.EventHandler(this.DdlFormatosActas_SelectedIndexChanged);
            // 
            // CbxFormatoTexto
            // 
            this.CbxFormatoTexto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CbxFormatoTexto.AutoSize = true;
            this.CbxFormatoTexto.ForeColor = System.Drawing.Color.Black;
            this.CbxFormatoTexto.Location = new System.Drawing.Point(616, 591);
            this.CbxFormatoTexto.Name = "CbxFormatoTexto";
            this.CbxFormatoTexto.Size = new System.Drawing.Size(122, 20);
            this.CbxFormatoTexto.TabIndex = 0;
            this.CbxFormatoTexto.Text = "Ajuste de línea";
            this.CbxFormatoTexto.UseVisualStyleBackColor = true;
            // 
            // PnlEmpleadosGenericos
            // 
            this.PnlEmpleadosGenericos.Controls.Add(this.GbxEmpleadosGenerico);
            this.PnlEmpleadosGenericos.Location = new System.Drawing.Point(10, 83);
            this.PnlEmpleadosGenericos.Name = "PnlEmpleadosGenericos";
            this.PnlEmpleadosGenericos.Size = new System.Drawing.Size(680, 179);
            this.PnlEmpleadosGenericos.TabIndex = 26;
            this.PnlEmpleadosGenericos.Visible = false;
            // 
            // GbxEmpleadosGenerico
            // 
            this.GbxEmpleadosGenerico.Controls.Add(this.TlpListaEmpleados);
            this.GbxEmpleadosGenerico.ForeColor = System.Drawing.Color.Black;
            this.GbxEmpleadosGenerico.Location = new System.Drawing.Point(5, 5);
            this.GbxEmpleadosGenerico.Name = "GbxEmpleadosGenerico";
            this.GbxEmpleadosGenerico.Size = new System.Drawing.Size(670, 171);
            this.GbxEmpleadosGenerico.TabIndex = 4;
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
            this.TlpListaEmpleados.Location = new System.Drawing.Point(17, 17);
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
            this.DgvListaEmpleados.GridColor = System.Drawing.Color.FromArgb(137, 164, 207);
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
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            this.NombreEmpelado.DefaultCellStyle = dataGridViewCellStyle6;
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
            // PtdDocumento
            // 
            this.PtdDocumento.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PtdDocumento_PrintPage);
            this.PtdDocumento.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.PtdDocumento_BeginPrint);
            // 
            // CbxDetallado
            // 
            this.CbxDetallado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CbxDetallado.AutoSize = true;
            this.CbxDetallado.ForeColor = System.Drawing.Color.Black;
            this.CbxDetallado.Location = new System.Drawing.Point(446, 591);
            this.CbxDetallado.Name = "CbxDetallado";
            this.CbxDetallado.Size = new System.Drawing.Size(88, 20);
            this.CbxDetallado.TabIndex = 28;
            this.CbxDetallado.Text = "Detallado";
            this.CbxDetallado.UseVisualStyleBackColor = true;
            // 
            // PicBarra
            // 
            this.PicBarra.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.PicBarra.Dock = System.Windows.Forms.DockStyle.Top;
            this.PicBarra.ErrorImage = null;
            this.PicBarra.Image = ((System.Drawing.Image)(resources.GetObject("PicBarra.Image")));
            this.PicBarra.InitialImage = null;
            this.PicBarra.Location = new System.Drawing.Point(0, 0);
            this.PicBarra.Margin = new System.Windows.Forms.Padding(4);
            this.PicBarra.Name = "PicBarra";
            this.PicBarra.Size = new System.Drawing.Size(755, 22);
            this.PicBarra.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PicBarra.TabIndex = 12;
            this.PicBarra.TabStop = false;
            this.PicBarra.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicBarra_MouseDown);
            // 
            // BtnBuscarEmpleados
            // 
            this.BtnBuscarEmpleados.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnBuscarEmpleados.Image = ((System.Drawing.Image)(resources.GetObject("BtnBuscarEmpleados.Image")));
            this.BtnBuscarEmpleados.Location = new System.Drawing.Point(637, 32);
            this.BtnBuscarEmpleados.Name = "BtnBuscarEmpleados";
            this.BtnBuscarEmpleados.Size = new System.Drawing.Size(38, 36);
            this.BtnBuscarEmpleados.TabIndex = 2;
            this.BtnBuscarEmpleados.UseVisualStyleBackColor = true;
            // 
            // CbxMostrarComida
            // 
            this.CbxMostrarComida.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CbxMostrarComida.AutoSize = true;
            this.CbxMostrarComida.ForeColor = System.Drawing.Color.Black;
            this.CbxMostrarComida.Location = new System.Drawing.Point(616, 591);
            this.CbxMostrarComida.Name = "CbxMostrarComida";
            this.CbxMostrarComida.Size = new System.Drawing.Size(127, 20);
            this.CbxMostrarComida.TabIndex = 29;
            this.CbxMostrarComida.Text = "Mostrar Comida";
            this.CbxMostrarComida.UseVisualStyleBackColor = true;
            // 
            // CbxEntradaSalida
            // 
            this.CbxEntradaSalida.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CbxEntradaSalida.AutoSize = true;
            this.CbxEntradaSalida.ForeColor = System.Drawing.Color.Black;
            this.CbxEntradaSalida.Location = new System.Drawing.Point(446, 591);
            this.CbxEntradaSalida.Name = "CbxEntradaSalida";
            this.CbxEntradaSalida.Size = new System.Drawing.Size(132, 20);
            this.CbxEntradaSalida.TabIndex = 30;
            this.CbxEntradaSalida.Text = "Entrada y Salida";
            this.CbxEntradaSalida.UseVisualStyleBackColor = true;
            // 
            // lblPeriodo
            // 
            this.lblPeriodo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPeriodo.AutoSize = true;
            this.lblPeriodo.Location = new System.Drawing.Point(372, 592);
            this.lblPeriodo.Name = "lblPeriodo";
            this.lblPeriodo.Size = new System.Drawing.Size(66, 16);
            this.lblPeriodo.TabIndex = 32;
            this.lblPeriodo.Text = "Periodo :";
            // 
            // CbxSemanal
            // 
            this.CbxSemanal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CbxSemanal.AutoSize = true;
            this.CbxSemanal.Location = new System.Drawing.Point(446, 592);
            this.CbxSemanal.Name = "CbxSemanal";
            this.CbxSemanal.Size = new System.Drawing.Size(84, 20);
            this.CbxSemanal.TabIndex = 33;
            this.CbxSemanal.Text = "Semanal";
            this.CbxSemanal.UseVisualStyleBackColor = true;
            this.CbxSemanal.CheckedChanged += new System.EventHandler(this.CbxSemanal_CheckedChanged);
            // 
            // CbxQuincenal
            // 
            this.CbxQuincenal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CbxQuincenal.AutoSize = true;
            this.CbxQuincenal.Location = new System.Drawing.Point(616, 592);
            this.CbxQuincenal.Name = "CbxQuincenal";
            this.CbxQuincenal.Size = new System.Drawing.Size(92, 20);
            this.CbxQuincenal.TabIndex = 34;
            this.CbxQuincenal.Text = "Quincenal";
            this.CbxQuincenal.UseVisualStyleBackColor = true;
            this.CbxQuincenal.CheckedChanged += new System.EventHandler(this.CbxQuincenal_CheckedChanged);
            // 
            // PnlActas
            // 
            this.PnlActas.Location = new System.Drawing.Point(0, 512);
            this.PnlActas.Name = "PnlActas";
            this.PnlActas.Size = new System.Drawing.Size(129, 64);
            this.PnlActas.TabIndex = 31;
            // 
            // GbxFiniquito
            // 
            this.GbxFiniquito.Controls.Add(this.tableLayoutPanel1);
            this.GbxFiniquito.ForeColor = System.Drawing.Color.Black;
            this.GbxFiniquito.Location = new System.Drawing.Point(12, 270);
            this.GbxFiniquito.Name = "GbxFiniquito";
            this.GbxFiniquito.Size = new System.Drawing.Size(677, 115);
            this.GbxFiniquito.TabIndex = 35;
            this.GbxFiniquito.TabStop = false;
            this.GbxFiniquito.Text = "Datos";
            this.GbxFiniquito.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 194F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 148F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtVacacionesProporcionales, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label11, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtImss, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.label12, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtPrimaVacacional, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label13, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtIspt, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtAguinaldo, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label10, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 18);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(671, 94);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(110, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(81, 16);
            this.label5.TabIndex = 4;
            this.label5.Text = "Aguinaldo :";
            // 
            // txtVacacionesProporcionales
            // 
            this.txtVacacionesProporcionales.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.txtVacacionesProporcionales.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVacacionesProporcionales.Location = new System.Drawing.Point(197, 30);
            this.txtVacacionesProporcionales.MaxLength = 100;
            this.txtVacacionesProporcionales.Name = "txtVacacionesProporcionales";
            this.txtVacacionesProporcionales.Size = new System.Drawing.Size(142, 22);
            this.txtVacacionesProporcionales.TabIndex = 4;
            this.txtVacacionesProporcionales.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtTestigoUno_KeyPress);
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(360, 31);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 16);
            this.label11.TabIndex = 1;
            this.label11.Text = "IMSS :";
            // 
            // txtImss
            // 
            this.txtImss.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtImss.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtImss.Location = new System.Drawing.Point(415, 30);
            this.txtImss.MaxLength = 100;
            this.txtImss.Name = "txtImss";
            this.txtImss.Size = new System.Drawing.Size(202, 22);
            this.txtImss.TabIndex = 5;
            this.txtImss.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtTestigoUno_KeyPress);
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(3, 65);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(188, 16);
            this.label12.TabIndex = 2;
            this.label12.Text = "Prima vacacional proporc.  :";
            // 
            // txtPrimaVacacional
            // 
            this.txtPrimaVacacional.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.txtPrimaVacacional.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrimaVacacional.Location = new System.Drawing.Point(197, 62);
            this.txtPrimaVacacional.MaxLength = 100;
            this.txtPrimaVacacional.Name = "txtPrimaVacacional";
            this.txtPrimaVacacional.Size = new System.Drawing.Size(142, 22);
            this.txtPrimaVacacional.TabIndex = 6;
            this.txtPrimaVacacional.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtTestigoUno_KeyPress);
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(350, 65);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(59, 16);
            this.label13.TabIndex = 3;
            this.label13.Text = "I.S.P.T. :";
            // 
            // txtIspt
            // 
            this.txtIspt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtIspt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIspt.Location = new System.Drawing.Point(415, 62);
            this.txtIspt.MaxLength = 100;
            this.txtIspt.Name = "txtIspt";
            this.txtIspt.Size = new System.Drawing.Size(202, 22);
            this.txtIspt.TabIndex = 7;
            this.txtIspt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtTestigoUno_KeyPress);
            // 
            // txtAguinaldo
            // 
            this.txtAguinaldo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAguinaldo.Location = new System.Drawing.Point(197, 3);
            this.txtAguinaldo.MaxLength = 20;
            this.txtAguinaldo.Name = "txtAguinaldo";
            this.txtAguinaldo.Size = new System.Drawing.Size(142, 22);
            this.txtAguinaldo.TabIndex = 8;
            this.txtAguinaldo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtTestigoUno_KeyPress);
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 31);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(187, 16);
            this.label10.TabIndex = 0;
            this.label10.Text = "Vacaciones proporcionales :";
            // 
            // CbxAgrupado
            // 
            this.CbxAgrupado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CbxAgrupado.AutoSize = true;
            this.CbxAgrupado.Location = new System.Drawing.Point(277, 591);
            this.CbxAgrupado.Name = "CbxAgrupado";
            this.CbxAgrupado.Size = new System.Drawing.Size(89, 20);
            this.CbxAgrupado.TabIndex = 36;
            this.CbxAgrupado.Text = "Agrupado";
            this.CbxAgrupado.UseVisualStyleBackColor = true;
            this.CbxAgrupado.Visible = false;
            this.CbxAgrupado.CheckedChanged += new System.EventHandler(this.CbxAgrupado_CheckedChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Clave";
            this.dataGridViewTextBoxColumn1.HeaderText = "Clave";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Nombre";
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn2.FillWeight = 153.4021F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Nombre";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 321;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Clave";
            this.dataGridViewTextBoxColumn3.HeaderText = "Clave";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "NumeroEmpleado";
            this.dataGridViewTextBoxColumn4.FillWeight = 129.0298F;
            this.dataGridViewTextBoxColumn4.HeaderText = "Número";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 229;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Nombre";
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn5.FillWeight = 153.4021F;
            this.dataGridViewTextBoxColumn5.HeaderText = "Nombre";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 272;
            // 
            // Clave
            // 
            this.Clave.DataPropertyName = "ClaveEmpleado";
            this.Clave.HeaderText = "Clave";
            this.Clave.Name = "Clave";
            this.Clave.ReadOnly = true;
            this.Clave.Visible = false;
            // 
            // Nombre
            // 
            this.Nombre.DataPropertyName = "Nombre";
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.White;
            this.Nombre.DefaultCellStyle = dataGridViewCellStyle9;
            this.Nombre.FillWeight = 182.4319F;
            this.Nombre.HeaderText = "Nombre";
            this.Nombre.Name = "Nombre";
            this.Nombre.ReadOnly = true;
            // 
            // Puesto
            // 
            this.Puesto.DataPropertyName = "Puesto";
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            this.Puesto.DefaultCellStyle = dataGridViewCellStyle10;
            this.Puesto.FillWeight = 88.93555F;
            this.Puesto.HeaderText = "Puesto";
            this.Puesto.Name = "Puesto";
            this.Puesto.ReadOnly = true;
            // 
            // Departamento
            // 
            this.Departamento.DataPropertyName = "Departamento";
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.Black;
            this.Departamento.DefaultCellStyle = dataGridViewCellStyle12;
            this.Departamento.FillWeight = 88.93555F;
            this.Departamento.HeaderText = "Departamento";
            this.Departamento.Name = "Departamento";
            this.Departamento.ReadOnly = true;
            // 
            // Estado
            // 
            this.Estado.DataPropertyName = "EstadoEmpresa";
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.Black;
            this.Estado.DefaultCellStyle = dataGridViewCellStyle14;
            this.Estado.FillWeight = 50.76142F;
            this.Estado.HeaderText = "Estado";
            this.Estado.Name = "Estado";
            this.Estado.ReadOnly = true;
            // 
            // Filtros
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(164)))), ((int)(((byte)(207)))));
            this.ClientSize = new System.Drawing.Size(755, 669);
            this.ControlBox = false;
            this.Controls.Add(this.CbxDetallado);
            this.Controls.Add(this.CbxAgrupado);
            this.Controls.Add(this.PnlDatosGenerico);
            this.Controls.Add(this.CbxQuincenal);
            this.Controls.Add(this.CbxSemanal);
            this.Controls.Add(this.lblPeriodo);
            this.Controls.Add(this.PnlActas);
            this.Controls.Add(this.CbxEntradaSalida);
            this.Controls.Add(this.CbxMostrarComida);
            this.Controls.Add(this.TsOperaciones);
            this.Controls.Add(this.CbxFormatoTexto);
            this.Controls.Add(this.TsTitulo);
            this.Controls.Add(this.PicBarra);
            this.Controls.Add(this.GbxFiniquito);
            this.Controls.Add(this.PnlAsistencia);
            this.Controls.Add(this.PnlEmpleadosGenericos);
            this.Controls.Add(this.PnlGenerico);
            this.Controls.Add(this.GbxDatosJefes);
            this.Controls.Add(this.PnlEmpleados);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Filtros";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Filtros_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Filtros_KeyDown);
            this.TsTitulo.ResumeLayout(false);
            this.TsTitulo.PerformLayout();
            this.TsOperaciones.ResumeLayout(false);
            this.TsOperaciones.PerformLayout();
            this.PnlGenerico.ResumeLayout(false);
            this.GbxGenerico.ResumeLayout(false);
            this.TlpListaGenerico.ResumeLayout(false);
            this.TlpListaGenerico.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvGenerico)).EndInit();
            this.PnlEmpleados.ResumeLayout(false);
            this.GbxDatos.ResumeLayout(false);
            this.TlpDatos.ResumeLayout(false);
            this.TlpDatos.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.GbxReporteEmpleados.ResumeLayout(false);
            this.TlpTipoReporte.ResumeLayout(false);
            this.TlpTipoReporte.PerformLayout();
            this.PnlDatosGenerico.ResumeLayout(false);
            this.GbxDatosGenerico.ResumeLayout(false);
            this.GbxFechasGenerico.ResumeLayout(false);
            this.TlpRangoFechasGenerico.ResumeLayout(false);
            this.TlpRangoFechasGenerico.PerformLayout();
            this.GbxTipoGenerico.ResumeLayout(false);
            this.PnlAsistencia.ResumeLayout(false);
            this.GbxDatosAsistencia.ResumeLayout(false);
            this.GbxBono.ResumeLayout(false);
            this.GbxBono.PerformLayout();
            this.GbxRangoAsistencia.ResumeLayout(false);
            this.TlpRangoAsistencia.ResumeLayout(false);
            this.TlpRangoAsistencia.PerformLayout();
            this.GbxDatosJefes.ResumeLayout(false);
            this.TlpActas.ResumeLayout(false);
            this.TlpActas.PerformLayout();
            this.PnlEmpleadosGenericos.ResumeLayout(false);
            this.GbxEmpleadosGenerico.ResumeLayout(false);
            this.TlpListaEmpleados.ResumeLayout(false);
            this.TlpListaEmpleados.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvListaEmpleados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicBarra)).EndInit();
            this.GbxFiniquito.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip TsTitulo;
        private System.Windows.Forms.ToolStripLabel LblTitulo;
        private System.Windows.Forms.ToolStripSeparator TlsSeparador1;
        private System.Windows.Forms.ToolStripButton TsbSalir;
        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.ToolStripButton TsbExportarExcel;
        private System.Windows.Forms.ToolStripButton TsbVerReporte;
        private System.Windows.Forms.Panel PnlGenerico;
        private System.Windows.Forms.Label LblTexto;
        private System.Windows.Forms.GroupBox GbxGenerico;
        private System.Windows.Forms.TableLayoutPanel TlpListaGenerico;
        private System.Windows.Forms.Button BtnCargarGenerico;
        private System.Windows.Forms.DataGridView DgvGenerico;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClaveRegistro;
        private System.Windows.Forms.DataGridViewTextBoxColumn NombreRegistro;
        private System.Windows.Forms.Button BtnLimpiarGenerico;
        private System.Windows.Forms.Label LblNotaGenerico;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel PnlEmpleados;
        private System.Windows.Forms.GroupBox GbxDatos;
        private System.Windows.Forms.TableLayoutPanel TlpDatos;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.RadioButton RbtActivo;
        private System.Windows.Forms.RadioButton RbtInactivo;
        private System.Windows.Forms.RadioButton RbtTodos;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.RadioButton RbtActualizado;
        private System.Windows.Forms.RadioButton RbtCualquiera;
        private System.Windows.Forms.RadioButton RbtCreado;
        private System.Windows.Forms.Label LblArea;
        private System.Windows.Forms.Label LblPuesto;
        private System.Windows.Forms.ComboBox DdlArea;
        private System.Windows.Forms.Label LblDepartamento;
        private System.Windows.Forms.ComboBox DdlPuesto;
        private System.Windows.Forms.ComboBox DdlDepartamento;
        private System.Windows.Forms.Label LblHorario;
        private System.Windows.Forms.ComboBox DdlHorario;
        private System.Windows.Forms.Label LblInicio;
        private System.Windows.Forms.DateTimePicker DtpFechaInicio;
        private System.Windows.Forms.DateTimePicker DtpFechaFin;
        private System.Windows.Forms.Label LblFin;
        private System.Windows.Forms.GroupBox GbxReporteEmpleados;
        private System.Windows.Forms.TableLayoutPanel TlpTipoReporte;
        private System.Windows.Forms.RadioButton RbtFicha;
        private System.Windows.Forms.RadioButton RbtReporteCompleto;
        private System.Windows.Forms.Panel PnlDatosGenerico;
        private System.Windows.Forms.GroupBox GbxDatosGenerico;
        private System.Windows.Forms.GroupBox GbxFechasGenerico;
        private System.Windows.Forms.TableLayoutPanel TlpRangoFechasGenerico;
        private System.Windows.Forms.DateTimePicker DtpFechaInicioGenerico;
        private System.Windows.Forms.Label LblInicioGenerico;
        private System.Windows.Forms.Label LblFinGenerico;
        private System.Windows.Forms.DateTimePicker DtpFechaFinGenerico;
        private System.Windows.Forms.GroupBox GbxTipoGenerico;
        private System.Windows.Forms.ComboBox DdlTipoGenerico;
        private System.Windows.Forms.Panel PnlAsistencia;
        private System.Windows.Forms.GroupBox GbxDatosAsistencia;
        private System.Windows.Forms.GroupBox GbxBono;
        private System.Windows.Forms.CheckBox CbxBono;
        private System.Windows.Forms.CheckBox CbxFaltas;
        private System.Windows.Forms.GroupBox GbxRangoAsistencia;
        private System.Windows.Forms.TableLayoutPanel TlpRangoAsistencia;
        private System.Windows.Forms.Label LblInicioAsistencia;
        private System.Windows.Forms.DateTimePicker DtpFechaInicioAsistencia;
        private System.Windows.Forms.DateTimePicker DtpFechaFinAsistencia;
        private System.Windows.Forms.Label LblFinAsistencia;
        private System.Windows.Forms.GroupBox GbxDatosJefes;
        private System.Windows.Forms.TableLayoutPanel TlpActas;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox TxtNombreJefe;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtPuestoJefe;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox TxtNombreCoord;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox TxtPuestoCoord;
        private System.Windows.Forms.ComboBox DdlFormatosActas;
        private System.Windows.Forms.CheckBox CbxFormatoTexto;
        private System.Windows.Forms.Panel PnlEmpleadosGenericos;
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
        private System.Drawing.Printing.PrintDocument PtdDocumento;
        private System.Windows.Forms.CheckBox CbxDetallado;
        private System.Windows.Forms.PictureBox PicBarra;
        private System.Windows.Forms.Button BtnBuscarEmpleados;
        private System.Windows.Forms.CheckBox CbxMostrarComida;
        private System.Windows.Forms.CheckBox CbxEntradaSalida;
        private System.Windows.Forms.Label lblPeriodo;
        private System.Windows.Forms.CheckBox CbxSemanal;
        private System.Windows.Forms.CheckBox CbxQuincenal;
        private System.Windows.Forms.Panel PnlActas;
        private System.Windows.Forms.GroupBox GbxFiniquito;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtVacacionesProporcionales;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtImss;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtPrimaVacacional;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtIspt;
        private System.Windows.Forms.TextBox txtAguinaldo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox CbxAgrupado;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Clave;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn Puesto;
        private System.Windows.Forms.DataGridViewTextBoxColumn Departamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn Estado;
    }
}
