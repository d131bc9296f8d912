namespace PribeZa
{
    partial class ReporteBonificaciones
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReporteBonificaciones));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.PicBarra = new System.Windows.Forms.PictureBox();
            this.TsTitulo = new System.Windows.Forms.ToolStrip();
            this.LblTitulo = new System.Windows.Forms.ToolStripLabel();
            this.TlsSeparador1 = new System.Windows.Forms.ToolStripSeparator();
            this.TsbSalir = new System.Windows.Forms.ToolStripButton();
            this.TsOperaciones = new System.Windows.Forms.ToolStrip();
            this.TsbExportarExcel = new System.Windows.Forms.ToolStripButton();
            this.TsbVerReporte = new System.Windows.Forms.ToolStripButton();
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
            this.PtdDocumento = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.PicBarra)).BeginInit();
            this.TsTitulo.SuspendLayout();
            this.TsOperaciones.SuspendLayout();
            this.PnlAsistencia.SuspendLayout();
            this.GbxDatosAsistencia.SuspendLayout();
            this.GbxRangoAsistencia.SuspendLayout();
            this.TlpRangoAsistencia.SuspendLayout();
            this.GbxEmpleadosGenerico.SuspendLayout();
            this.TlpListaEmpleados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvListaEmpleados)).BeginInit();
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
            this.LblTitulo.Size = new System.Drawing.Size(254, 55);
            this.LblTitulo.Text = "Reporte de Bonificaciones";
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
            // TsOperaciones
            // 
            this.TsOperaciones.AutoSize = false;
            this.TsOperaciones.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TsOperaciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbExportarExcel,
            this.TsbVerReporte});
            this.TsOperaciones.Location = new System.Drawing.Point(0, 417);
            this.TsOperaciones.Name = "TsOperaciones";
            this.TsOperaciones.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.TsOperaciones.Size = new System.Drawing.Size(688, 55);
            this.TsOperaciones.TabIndex = 23;
            this.TsOperaciones.Tag = "1";
            this.TsOperaciones.Text = "toolStrip1";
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
            this.TsbExportarExcel.Size = new System.Drawing.Size(109, 52);
            this.TsbExportarExcel.Text = "Exportar a Excel";
            this.TsbExportarExcel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbExportarExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbExportarExcel.ToolTipText = "Exporar a excel";
            this.TsbExportarExcel.Click += new System.EventHandler(this.TsbVerReporte_Click);
            // 
            // TsbVerReporte
            // 
            this.TsbVerReporte.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TsbVerReporte.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbVerReporte.ForeColor = System.Drawing.Color.Black;
            this.TsbVerReporte.Image = global::PribeZa.Properties.Resources.reportes;
            this.TsbVerReporte.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsbVerReporte.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbVerReporte.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbVerReporte.Name = "TsbVerReporte";
            this.TsbVerReporte.Size = new System.Drawing.Size(109, 52);
            this.TsbVerReporte.Text = "Mostrar reporte";
            this.TsbVerReporte.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbVerReporte.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbVerReporte.ToolTipText = "Mostrar reporte";
            this.TsbVerReporte.Click += new System.EventHandler(this.TsbVerReporte_Click);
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
            // PtdDocumento
            // 
            this.PtdDocumento.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PtdDocumento_PrintPage);
            this.PtdDocumento.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.PtdDocumento_BeginPrint);
            // 
            // ReporteBonificaciones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(164)))), ((int)(((byte)(207)))));
            this.ClientSize = new System.Drawing.Size(688, 472);
            this.ControlBox = false;
            this.Controls.Add(this.GbxEmpleadosGenerico);
            this.Controls.Add(this.PnlAsistencia);
            this.Controls.Add(this.TsOperaciones);
            this.Controls.Add(this.TsTitulo);
            this.Controls.Add(this.PicBarra);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ReporteBonificaciones";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.ReporteBonificaciones_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PicBarra)).EndInit();
            this.TsTitulo.ResumeLayout(false);
            this.TsTitulo.PerformLayout();
            this.TsOperaciones.ResumeLayout(false);
            this.TsOperaciones.PerformLayout();
            this.PnlAsistencia.ResumeLayout(false);
            this.GbxDatosAsistencia.ResumeLayout(false);
            this.GbxRangoAsistencia.ResumeLayout(false);
            this.TlpRangoAsistencia.ResumeLayout(false);
            this.TlpRangoAsistencia.PerformLayout();
            this.GbxEmpleadosGenerico.ResumeLayout(false);
            this.TlpListaEmpleados.ResumeLayout(false);
            this.TlpListaEmpleados.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvListaEmpleados)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label LblFinAsistencia;
        private System.Windows.Forms.DateTimePicker DtpFechaFinAsistencia;
        private System.Windows.Forms.DateTimePicker DtpFechaInicioAsistencia;
        private System.Windows.Forms.Label LblInicioAsistencia;
        private System.Windows.Forms.TableLayoutPanel TlpRangoAsistencia;
        private System.Windows.Forms.GroupBox GbxRangoAsistencia;
        private System.Windows.Forms.GroupBox GbxDatosAsistencia;
        private System.Windows.Forms.Panel PnlAsistencia;
        private System.Windows.Forms.ToolStripButton TsbVerReporte;
        private System.Windows.Forms.ToolStripButton TsbExportarExcel;
        private System.Windows.Forms.ToolStrip TsOperaciones;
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
        private System.Drawing.Printing.PrintDocument PtdDocumento;
    }
}
