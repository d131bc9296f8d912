namespace PribeZa
{
    partial class SancionesMasivas
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.PicBarra = new System.Windows.Forms.PictureBox();
            this.TsOperaciones = new System.Windows.Forms.ToolStrip();
            this.LblTitulo = new System.Windows.Forms.ToolStripLabel();
            this.TlsSeparador1 = new System.Windows.Forms.ToolStripSeparator();
            this.TsbNuevo = new System.Windows.Forms.ToolStripButton();
            this.TsbEditar = new System.Windows.Forms.ToolStripButton();
            this.TsbEliminar = new System.Windows.Forms.ToolStripButton();
            this.TsbBuscar = new System.Windows.Forms.ToolStripButton();
            this.TsbReporte = new System.Windows.Forms.ToolStripButton();
            this.TlsSeparador2 = new System.Windows.Forms.ToolStripSeparator();
            this.TsbSalir = new System.Windows.Forms.ToolStripButton();
            this.TlpEmpleados = new System.Windows.Forms.TableLayoutPanel();
            this.TxtNombre = new System.Windows.Forms.TextBox();
            this.BtnBuscarEmpleados = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.LblCargar = new System.Windows.Forms.Label();
            this.TabControlSanciones = new System.Windows.Forms.TabControl();
            this.TabSanciones = new System.Windows.Forms.TabPage();
            this.DgvListaSanciones = new System.Windows.Forms.DataGridView();
            this.Clave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Motivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TipoPermiso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TabDatos = new System.Windows.Forms.TabPage();
            this.GbxDatos = new System.Windows.Forms.GroupBox();
            this.TlpDatos = new System.Windows.Forms.TableLayoutPanel();
            this.LblLimite = new System.Windows.Forms.Label();
            this.PbxRequeridoMotivo = new System.Windows.Forms.PictureBox();
            this.LblMotivo = new System.Windows.Forms.Label();
            this.TxtMotivo = new System.Windows.Forms.TextBox();
            this.LblTipo = new System.Windows.Forms.Label();
            this.DdlTipo = new System.Windows.Forms.ComboBox();
            this.LblTiempo = new System.Windows.Forms.Label();
            this.DtpInicio = new System.Windows.Forms.DateTimePicker();
            this.LblFin = new System.Windows.Forms.Label();
            this.DtpFin = new System.Windows.Forms.DateTimePicker();
            this.DtpLimite = new System.Windows.Forms.DateTimePicker();
            this.LblPersona = new System.Windows.Forms.Label();
            this.TxtPersona = new System.Windows.Forms.TextBox();
            this.PbxRequeridoPersona = new System.Windows.Forms.PictureBox();
            this.txtComentario = new System.Windows.Forms.TextBox();
            this.lblComentario = new System.Windows.Forms.Label();
            this.McaFecha = new System.Windows.Forms.MonthCalendar();
            this.TsNavegacion = new System.Windows.Forms.ToolStrip();
            this.TsbCancelar = new System.Windows.Forms.ToolStripButton();
            this.TsbGuardar = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.PicBarra)).BeginInit();
            this.TsOperaciones.SuspendLayout();
            this.TlpEmpleados.SuspendLayout();
            this.TabControlSanciones.SuspendLayout();
            this.TabSanciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvListaSanciones)).BeginInit();
            this.TabDatos.SuspendLayout();
            this.GbxDatos.SuspendLayout();
            this.TlpDatos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbxRequeridoMotivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbxRequeridoPersona)).BeginInit();
            this.TsNavegacion.SuspendLayout();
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
            this.PicBarra.Margin = new System.Windows.Forms.Padding(4);
            this.PicBarra.Name = "PicBarra";
            this.PicBarra.Size = new System.Drawing.Size(825, 22);
            this.PicBarra.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PicBarra.TabIndex = 11;
            this.PicBarra.TabStop = false;
            this.PicBarra.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicBarra_MouseDown);
            // 
            // TsOperaciones
            // 
            this.TsOperaciones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TsOperaciones.AutoSize = false;
            this.TsOperaciones.Dock = System.Windows.Forms.DockStyle.None;
            this.TsOperaciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LblTitulo,
            this.TlsSeparador1,
            this.TsbNuevo,
            this.TsbEditar,
            this.TsbEliminar,
            this.TsbBuscar,
            this.TsbReporte,
            this.TlsSeparador2,
            this.TsbSalir});
            this.TsOperaciones.Location = new System.Drawing.Point(0, 22);
            this.TsOperaciones.Name = "TsOperaciones";
            this.TsOperaciones.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.TsOperaciones.Size = new System.Drawing.Size(825, 58);
            this.TsOperaciones.TabIndex = 12;
            // 
            // LblTitulo
            // 
            this.LblTitulo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.LblTitulo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTitulo.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.LblTitulo.Name = "LblTitulo";
            this.LblTitulo.Size = new System.Drawing.Size(108, 55);
            this.LblTitulo.Text = "Sanciones";
            // 
            // TlsSeparador1
            // 
            this.TlsSeparador1.AutoSize = false;
            this.TlsSeparador1.Name = "TlsSeparador1";
            this.TlsSeparador1.Size = new System.Drawing.Size(6, 51);
            // 
            // TsbNuevo
            // 
            this.TsbNuevo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbNuevo.ForeColor = System.Drawing.Color.Black;
            this.TsbNuevo.Image = global::PribeZa.Properties.Resources.nuevo;
            this.TsbNuevo.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsbNuevo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbNuevo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbNuevo.Name = "TsbNuevo";
            this.TsbNuevo.Size = new System.Drawing.Size(46, 55);
            this.TsbNuevo.Text = "Nuevo";
            this.TsbNuevo.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbNuevo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbNuevo.ToolTipText = "Nuevo(F2)";
            this.TsbNuevo.Click += new System.EventHandler(this.TsbNuevo_Click);
            // 
            // TsbEditar
            // 
            this.TsbEditar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbEditar.ForeColor = System.Drawing.Color.Black;
            this.TsbEditar.Image = global::PribeZa.Properties.Resources.editar;
            this.TsbEditar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsbEditar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbEditar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbEditar.Name = "TsbEditar";
            this.TsbEditar.Size = new System.Drawing.Size(44, 55);
            this.TsbEditar.Text = "Editar";
            this.TsbEditar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbEditar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbEditar.ToolTipText = "Editar(F3)";
            this.TsbEditar.Click += new System.EventHandler(this.TsbEditar_Click);
            // 
            // TsbEliminar
            // 
            this.TsbEliminar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbEliminar.ForeColor = System.Drawing.Color.Black;
            this.TsbEliminar.Image = global::PribeZa.Properties.Resources.eliminar;
            this.TsbEliminar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsbEliminar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbEliminar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbEliminar.Name = "TsbEliminar";
            this.TsbEliminar.Size = new System.Drawing.Size(57, 55);
            this.TsbEliminar.Text = "Eliminar";
            this.TsbEliminar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbEliminar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbEliminar.ToolTipText = "Eliminar(F4)";
            this.TsbEliminar.Click += new System.EventHandler(this.TsbEliminar_Click);
            // 
            // TsbBuscar
            // 
            this.TsbBuscar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbBuscar.ForeColor = System.Drawing.Color.Black;
            this.TsbBuscar.Image = global::PribeZa.Properties.Resources.buscar;
            this.TsbBuscar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsbBuscar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbBuscar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbBuscar.Name = "TsbBuscar";
            this.TsbBuscar.Size = new System.Drawing.Size(52, 55);
            this.TsbBuscar.Text = "Buscar";
            this.TsbBuscar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbBuscar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbBuscar.ToolTipText = "Buscar(F5)";
            this.TsbBuscar.Click += new System.EventHandler(this.TsbBuscar_Click);
            // 
            // TsbReporte
            // 
            this.TsbReporte.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbReporte.ForeColor = System.Drawing.Color.Black;
            this.TsbReporte.Image = global::PribeZa.Properties.Resources.reportes;
            this.TsbReporte.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsbReporte.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbReporte.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbReporte.Name = "TsbReporte";
            this.TsbReporte.Size = new System.Drawing.Size(56, 55);
            this.TsbReporte.Text = "Reporte";
            this.TsbReporte.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbReporte.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbReporte.ToolTipText = "Reporte(f6)";
            this.TsbReporte.Click += new System.EventHandler(this.TsbReporte_Click);
            // 
            // TlsSeparador2
            // 
            this.TlsSeparador2.Name = "TlsSeparador2";
            this.TlsSeparador2.Size = new System.Drawing.Size(6, 58);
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
            // TlpEmpleados
            // 
            this.TlpEmpleados.ColumnCount = 3;
            this.TlpEmpleados.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 161F));
            this.TlpEmpleados.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 537F));
            this.TlpEmpleados.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.TlpEmpleados.Controls.Add(this.TxtNombre, 1, 0);
            this.TlpEmpleados.Controls.Add(this.BtnBuscarEmpleados, 2, 0);
            this.TlpEmpleados.Controls.Add(this.label3, 0, 0);
            this.TlpEmpleados.Controls.Add(this.LblCargar, 2, 1);
            this.TlpEmpleados.ForeColor = System.Drawing.Color.Black;
            this.TlpEmpleados.Location = new System.Drawing.Point(12, 86);
            this.TlpEmpleados.Name = "TlpEmpleados";
            this.TlpEmpleados.RowCount = 2;
            this.TlpEmpleados.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.TlpEmpleados.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpEmpleados.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TlpEmpleados.Size = new System.Drawing.Size(791, 66);
            this.TlpEmpleados.TabIndex = 13;
            // 
            // TxtNombre
            // 
            this.TxtNombre.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TxtNombre.Location = new System.Drawing.Point(164, 11);
            this.TxtNombre.Name = "TxtNombre";
            this.TxtNombre.Size = new System.Drawing.Size(531, 22);
            this.TxtNombre.TabIndex = 0;
            this.TxtNombre.Leave += new System.EventHandler(this.Control_Leave);
            this.TxtNombre.Enter += new System.EventHandler(this.Control_Enter);
            this.TxtNombre.Validating += new System.ComponentModel.CancelEventHandler(this.TxtTexto_Validating);
            // 
            // BtnBuscarEmpleados
            // 
            this.BtnBuscarEmpleados.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnBuscarEmpleados.Image = global::PribeZa.Properties.Resources.cargar;
            this.BtnBuscarEmpleados.Location = new System.Drawing.Point(726, 4);
            this.BtnBuscarEmpleados.Name = "BtnBuscarEmpleados";
            this.BtnBuscarEmpleados.Size = new System.Drawing.Size(37, 36);
            this.BtnBuscarEmpleados.TabIndex = 0;
            this.BtnBuscarEmpleados.UseVisualStyleBackColor = true;
            this.BtnBuscarEmpleados.Click += new System.EventHandler(this.BtnBuscarEmpleados_Click);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(154, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = "Nombre del empelado:";
            // 
            // LblCargar
            // 
            this.LblCargar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.LblCargar.AutoSize = true;
            this.LblCargar.Location = new System.Drawing.Point(719, 47);
            this.LblCargar.Name = "LblCargar";
            this.LblCargar.Size = new System.Drawing.Size(51, 16);
            this.LblCargar.TabIndex = 6;
            this.LblCargar.Text = "Cargar";
            // 
            // TabControlSanciones
            // 
            this.TabControlSanciones.Controls.Add(this.TabSanciones);
            this.TabControlSanciones.Controls.Add(this.TabDatos);
            this.TabControlSanciones.Location = new System.Drawing.Point(12, 158);
            this.TabControlSanciones.Name = "TabControlSanciones";
            this.TabControlSanciones.SelectedIndex = 0;
            this.TabControlSanciones.Size = new System.Drawing.Size(801, 421);
            this.TabControlSanciones.TabIndex = 20;
            this.TabControlSanciones.Tag = "-1";
            this.TabControlSanciones.SelectedIndexChanged += new System.EventHandler(this.TabControlSanciones_SelectedIndexChanged);
            // 
            // TabSanciones
            // 
            this.TabSanciones.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(164)))), ((int)(((byte)(207)))));
            this.TabSanciones.Controls.Add(this.DgvListaSanciones);
            this.TabSanciones.Location = new System.Drawing.Point(4, 25);
            this.TabSanciones.Name = "TabSanciones";
            this.TabSanciones.Padding = new System.Windows.Forms.Padding(3);
            this.TabSanciones.Size = new System.Drawing.Size(793, 392);
            this.TabSanciones.TabIndex = 2;
            this.TabSanciones.Text = "Sanciones";
            // 
            // DgvListaSanciones
            // 
            this.DgvListaSanciones.AllowUserToAddRows = false;
            this.DgvListaSanciones.AllowUserToDeleteRows = false;
            this.DgvListaSanciones.AllowUserToResizeRows = false;
            this.DgvListaSanciones.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.DgvListaSanciones.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvListaSanciones.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Clave,
            this.Motivo,
            this.TipoPermiso,
            this.Fecha});
            this.DgvListaSanciones.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(164)))), ((int)(((byte)(207)))));
            this.DgvListaSanciones.Location = new System.Drawing.Point(17, 22);
            this.DgvListaSanciones.MultiSelect = false;
            this.DgvListaSanciones.Name = "DgvListaSanciones";
            this.DgvListaSanciones.ReadOnly = true;
            this.DgvListaSanciones.RowHeadersVisible = false;
            this.DgvListaSanciones.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DgvListaSanciones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvListaSanciones.Size = new System.Drawing.Size(770, 328);
            this.DgvListaSanciones.TabIndex = 0;
            this.DgvListaSanciones.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DgvListaSanciones_MouseDoubleClick);
            this.DgvListaSanciones.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DgvListaElementos_KeyDown);
            // 
            // Clave
            // 
            this.Clave.DataPropertyName = "ClavePermiso";
            this.Clave.HeaderText = "Clave";
            this.Clave.Name = "Clave";
            this.Clave.ReadOnly = true;
            this.Clave.Visible = false;
            this.Clave.Width = 50;
            // 
            // Motivo
            // 
            this.Motivo.DataPropertyName = "Motivo";
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.Motivo.DefaultCellStyle = dataGridViewCellStyle1;
            this.Motivo.FillWeight = 133.1179F;
            this.Motivo.HeaderText = "Motivo";
            this.Motivo.Name = "Motivo";
            this.Motivo.ReadOnly = true;
            this.Motivo.Width = 300;
            // 
            // TipoPermiso
            // 
            this.TipoPermiso.DataPropertyName = "TipoPermiso";
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            this.TipoPermiso.DefaultCellStyle = dataGridViewCellStyle2;
            this.TipoPermiso.FillWeight = 193.8654F;
            this.TipoPermiso.HeaderText = "Tipo";
            this.TipoPermiso.Name = "TipoPermiso";
            this.TipoPermiso.ReadOnly = true;
            this.TipoPermiso.Width = 300;
            // 
            // Fecha
            // 
            this.Fecha.DataPropertyName = "Fecha";
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            this.Fecha.DefaultCellStyle = dataGridViewCellStyle3;
            this.Fecha.FillWeight = 61.18386F;
            this.Fecha.HeaderText = "Fecha";
            this.Fecha.Name = "Fecha";
            this.Fecha.ReadOnly = true;
            this.Fecha.Width = 160;
            // 
            // TabDatos
            // 
            this.TabDatos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(164)))), ((int)(((byte)(207)))));
            this.TabDatos.Controls.Add(this.GbxDatos);
            this.TabDatos.Location = new System.Drawing.Point(4, 25);
            this.TabDatos.Name = "TabDatos";
            this.TabDatos.Padding = new System.Windows.Forms.Padding(3);
            this.TabDatos.Size = new System.Drawing.Size(793, 392);
            this.TabDatos.TabIndex = 4;
            this.TabDatos.Text = "Datos";
            // 
            // GbxDatos
            // 
            this.GbxDatos.Controls.Add(this.TlpDatos);
            this.GbxDatos.ForeColor = System.Drawing.Color.Black;
            this.GbxDatos.Location = new System.Drawing.Point(19, 6);
            this.GbxDatos.Name = "GbxDatos";
            this.GbxDatos.Size = new System.Drawing.Size(756, 380);
            this.GbxDatos.TabIndex = 0;
            this.GbxDatos.TabStop = false;
            this.GbxDatos.Text = "Datos generales";
            // 
            // TlpDatos
            // 
            this.TlpDatos.ColumnCount = 8;
            this.TlpDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.TlpDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.TlpDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.TlpDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.TlpDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 232F));
            this.TlpDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 149F));
            this.TlpDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.TlpDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.TlpDatos.Controls.Add(this.LblLimite, 5, 3);
            this.TlpDatos.Controls.Add(this.PbxRequeridoMotivo, 7, 0);
            this.TlpDatos.Controls.Add(this.LblMotivo, 0, 0);
            this.TlpDatos.Controls.Add(this.TxtMotivo, 1, 0);
            this.TlpDatos.Controls.Add(this.LblTipo, 0, 2);
            this.TlpDatos.Controls.Add(this.DdlTipo, 1, 2);
            this.TlpDatos.Controls.Add(this.LblTiempo, 0, 3);
            this.TlpDatos.Controls.Add(this.DtpInicio, 1, 3);
            this.TlpDatos.Controls.Add(this.LblFin, 2, 3);
            this.TlpDatos.Controls.Add(this.DtpFin, 3, 3);
            this.TlpDatos.Controls.Add(this.DtpLimite, 6, 3);
            this.TlpDatos.Controls.Add(this.LblPersona, 0, 4);
            this.TlpDatos.Controls.Add(this.TxtPersona, 2, 4);
            this.TlpDatos.Controls.Add(this.PbxRequeridoPersona, 5, 4);
            this.TlpDatos.Controls.Add(this.txtComentario, 2, 5);
            this.TlpDatos.Controls.Add(this.lblComentario, 0, 5);
            this.TlpDatos.Controls.Add(this.McaFecha, 4, 1);
            this.TlpDatos.Location = new System.Drawing.Point(19, 27);
            this.TlpDatos.Name = "TlpDatos";
            this.TlpDatos.RowCount = 6;
            this.TlpDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.TlpDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 196F));
            this.TlpDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.TlpDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.TlpDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.TlpDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.TlpDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TlpDatos.Size = new System.Drawing.Size(718, 343);
            this.TlpDatos.TabIndex = 0;
            // 
            // LblLimite
            // 
            this.LblLimite.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblLimite.AutoSize = true;
            this.LblLimite.Location = new System.Drawing.Point(501, 255);
            this.LblLimite.Name = "LblLimite";
            this.LblLimite.Size = new System.Drawing.Size(137, 16);
            this.LblLimite.TabIndex = 22;
            this.LblLimite.Text = "Tiempo de holgura :";
            this.LblLimite.Visible = false;
            // 
            // PbxRequeridoMotivo
            // 
            this.PbxRequeridoMotivo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PbxRequeridoMotivo.Image = global::PribeZa.Properties.Resources.requerido;
            this.PbxRequeridoMotivo.Location = new System.Drawing.Point(695, 4);
            this.PbxRequeridoMotivo.Name = "PbxRequeridoMotivo";
            this.PbxRequeridoMotivo.Size = new System.Drawing.Size(17, 19);
            this.PbxRequeridoMotivo.TabIndex = 16;
            this.PbxRequeridoMotivo.TabStop = false;
            // 
            // LblMotivo
            // 
            this.LblMotivo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblMotivo.AutoSize = true;
            this.LblMotivo.Location = new System.Drawing.Point(16, 5);
            this.LblMotivo.Name = "LblMotivo";
            this.LblMotivo.Size = new System.Drawing.Size(58, 16);
            this.LblMotivo.TabIndex = 0;
            this.LblMotivo.Text = "Motivo :";
            // 
            // TxtMotivo
            // 
            this.TxtMotivo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TlpDatos.SetColumnSpan(this.TxtMotivo, 6);
            this.TxtMotivo.Location = new System.Drawing.Point(80, 3);
            this.TxtMotivo.MaxLength = 99;
            this.TxtMotivo.Name = "TxtMotivo";
            this.TxtMotivo.Size = new System.Drawing.Size(604, 22);
            this.TxtMotivo.TabIndex = 0;
            this.TxtMotivo.Leave += new System.EventHandler(this.Control_Leave);
            this.TxtMotivo.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // LblTipo
            // 
            this.LblTipo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblTipo.AutoSize = true;
            this.LblTipo.Location = new System.Drawing.Point(30, 228);
            this.LblTipo.Name = "LblTipo";
            this.LblTipo.Size = new System.Drawing.Size(44, 16);
            this.LblTipo.TabIndex = 18;
            this.LblTipo.Text = "Tipo :";
            // 
            // DdlTipo
            // 
            this.TlpDatos.SetColumnSpan(this.DdlTipo, 4);
            this.DdlTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlTipo.FormattingEnabled = true;
            this.DdlTipo.Items.AddRange(new object[] {
            "Entrada antes del horario asignado",
            "Salida después del horario asignado",
            "No tener horario de comida",
            "No asistir a laborar",
            "Venir en día de descanso",
            "Asistir horas adicionales (H. Variable)"});
            this.DdlTipo.Location = new System.Drawing.Point(80, 226);
            this.DdlTipo.Name = "DdlTipo";
            this.DdlTipo.Size = new System.Drawing.Size(300, 24);
            this.DdlTipo.TabIndex = 2;
            this.DdlTipo.SelectedIndexChanged += new System.EventHandler(this.DdlTipo_SelectedIndexChanged);
            this.DdlTipo.Leave += new System.EventHandler(this.Control_Leave);
            this.DdlTipo.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // LblTiempo
            // 
            this.LblTiempo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblTiempo.AutoSize = true;
            this.LblTiempo.Location = new System.Drawing.Point(6, 255);
            this.LblTiempo.Name = "LblTiempo";
            this.LblTiempo.Size = new System.Drawing.Size(68, 16);
            this.LblTiempo.TabIndex = 22;
            this.LblTiempo.Text = "Tiempo  :";
            // 
            // DtpInicio
            // 
            this.DtpInicio.CustomFormat = "hh:mm tt";
            this.DtpInicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtpInicio.Location = new System.Drawing.Point(80, 253);
            this.DtpInicio.Name = "DtpInicio";
            this.DtpInicio.ShowUpDown = true;
            this.DtpInicio.Size = new System.Drawing.Size(89, 22);
            this.DtpInicio.TabIndex = 3;
            this.DtpInicio.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.DtpInicio.ValueChanged += new System.EventHandler(this.DtpGenerico_ValueChanged);
            // 
            // LblFin
            // 
            this.LblFin.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblFin.AutoSize = true;
            this.LblFin.Location = new System.Drawing.Point(179, 255);
            this.LblFin.Name = "LblFin";
            this.LblFin.Size = new System.Drawing.Size(36, 16);
            this.LblFin.TabIndex = 26;
            this.LblFin.Text = "Fin :";
            // 
            // DtpFin
            // 
            this.TlpDatos.SetColumnSpan(this.DtpFin, 2);
            this.DtpFin.CustomFormat = "hh:mm tt";
            this.DtpFin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtpFin.Location = new System.Drawing.Point(221, 253);
            this.DtpFin.Name = "DtpFin";
            this.DtpFin.ShowUpDown = true;
            this.DtpFin.Size = new System.Drawing.Size(88, 22);
            this.DtpFin.TabIndex = 4;
            this.DtpFin.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.DtpFin.ValueChanged += new System.EventHandler(this.DtpGenerico_ValueChanged);
            this.DtpFin.Validating += new System.ComponentModel.CancelEventHandler(this.DtpHorarios_Validating);
            // 
            // DtpLimite
            // 
            this.TlpDatos.SetColumnSpan(this.DtpLimite, 2);
            this.DtpLimite.CustomFormat = "HH:mm";
            this.DtpLimite.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtpLimite.Location = new System.Drawing.Point(644, 253);
            this.DtpLimite.Name = "DtpLimite";
            this.DtpLimite.ShowUpDown = true;
            this.DtpLimite.Size = new System.Drawing.Size(68, 22);
            this.DtpLimite.TabIndex = 5;
            this.DtpLimite.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.DtpLimite.Visible = false;
            // 
            // LblPersona
            // 
            this.LblPersona.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblPersona.AutoSize = true;
            this.TlpDatos.SetColumnSpan(this.LblPersona, 2);
            this.LblPersona.Location = new System.Drawing.Point(17, 281);
            this.LblPersona.Name = "LblPersona";
            this.LblPersona.Size = new System.Drawing.Size(152, 16);
            this.LblPersona.TabIndex = 27;
            this.LblPersona.Text = "Persona que autoriza :";
            // 
            // TxtPersona
            // 
            this.TxtPersona.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TlpDatos.SetColumnSpan(this.TxtPersona, 3);
            this.TxtPersona.Location = new System.Drawing.Point(175, 279);
            this.TxtPersona.MaxLength = 99;
            this.TxtPersona.Name = "TxtPersona";
            this.TxtPersona.Size = new System.Drawing.Size(314, 22);
            this.TxtPersona.TabIndex = 6;
            this.TxtPersona.Leave += new System.EventHandler(this.Control_Leave);
            this.TxtPersona.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // PbxRequeridoPersona
            // 
            this.PbxRequeridoPersona.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PbxRequeridoPersona.Image = global::PribeZa.Properties.Resources.requerido;
            this.PbxRequeridoPersona.Location = new System.Drawing.Point(495, 281);
            this.PbxRequeridoPersona.Name = "PbxRequeridoPersona";
            this.PbxRequeridoPersona.Size = new System.Drawing.Size(17, 16);
            this.PbxRequeridoPersona.TabIndex = 17;
            this.PbxRequeridoPersona.TabStop = false;
            // 
            // txtComentario
            // 
            this.TlpDatos.SetColumnSpan(this.txtComentario, 6);
            this.txtComentario.Location = new System.Drawing.Point(175, 305);
            this.txtComentario.MaxLength = 500;
            this.txtComentario.Multiline = true;
            this.txtComentario.Name = "txtComentario";
            this.txtComentario.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtComentario.Size = new System.Drawing.Size(537, 35);
            this.txtComentario.TabIndex = 29;
            this.txtComentario.Leave += new System.EventHandler(this.txtComentario_Leave);
            this.txtComentario.Enter += new System.EventHandler(this.txtComentario_Enter);
            // 
            // lblComentario
            // 
            this.lblComentario.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblComentario.AutoSize = true;
            this.TlpDatos.SetColumnSpan(this.lblComentario, 2);
            this.lblComentario.Location = new System.Drawing.Point(73, 314);
            this.lblComentario.Name = "lblComentario";
            this.lblComentario.Size = new System.Drawing.Size(96, 16);
            this.lblComentario.TabIndex = 28;
            this.lblComentario.Text = "Comentarios :";
            // 
            // McaFecha
            // 
            this.McaFecha.BackColor = System.Drawing.Color.OldLace;
            this.McaFecha.FirstDayOfWeek = System.Windows.Forms.Day.Monday;
            this.McaFecha.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.McaFecha.ForeColor = System.Drawing.Color.Black;
            this.McaFecha.Location = new System.Drawing.Point(269, 36);
            this.McaFecha.MaxSelectionCount = 1;
            this.McaFecha.Name = "McaFecha";
            this.McaFecha.ShowToday = false;
            this.McaFecha.ShowTodayCircle = false;
            this.McaFecha.TabIndex = 1;
            this.McaFecha.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(164)))), ((int)(((byte)(207)))));
            this.McaFecha.TitleForeColor = System.Drawing.Color.Blue;
            this.McaFecha.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.McaFecha_DateSelected);
            // 
            // TsNavegacion
            // 
            this.TsNavegacion.AutoSize = false;
            this.TsNavegacion.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TsNavegacion.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsNavegacion.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbCancelar,
            this.TsbGuardar});
            this.TsNavegacion.Location = new System.Drawing.Point(0, 582);
            this.TsNavegacion.Name = "TsNavegacion";
            this.TsNavegacion.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.TsNavegacion.Size = new System.Drawing.Size(825, 58);
            this.TsNavegacion.TabIndex = 21;
            this.TsNavegacion.Tag = "1";
            this.TsNavegacion.Text = "toolStrip1";
            // 
            // TsbCancelar
            // 
            this.TsbCancelar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TsbCancelar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbCancelar.ForeColor = System.Drawing.Color.Black;
            this.TsbCancelar.Image = global::PribeZa.Properties.Resources.cancelar;
            this.TsbCancelar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsbCancelar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbCancelar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbCancelar.Name = "TsbCancelar";
            this.TsbCancelar.Size = new System.Drawing.Size(62, 55);
            this.TsbCancelar.Text = "Cancelar";
            this.TsbCancelar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbCancelar.ToolTipText = "Cancelar(ESC)";
            this.TsbCancelar.Click += new System.EventHandler(this.TsbCancelar_Click);
            // 
            // TsbGuardar
            // 
            this.TsbGuardar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TsbGuardar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbGuardar.ForeColor = System.Drawing.Color.Black;
            this.TsbGuardar.Image = global::PribeZa.Properties.Resources.guardar;
            this.TsbGuardar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsbGuardar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbGuardar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbGuardar.Name = "TsbGuardar";
            this.TsbGuardar.Size = new System.Drawing.Size(59, 55);
            this.TsbGuardar.Text = "Guardar";
            this.TsbGuardar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbGuardar.ToolTipText = "Guardar(F12)";
            this.TsbGuardar.Click += new System.EventHandler(this.TsbGuardar_Click);
            // 
            // SancionesMasivas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(164)))), ((int)(((byte)(207)))));
            this.ClientSize = new System.Drawing.Size(825, 640);
            this.ControlBox = false;
            this.Controls.Add(this.TsNavegacion);
            this.Controls.Add(this.TabControlSanciones);
            this.Controls.Add(this.TlpEmpleados);
            this.Controls.Add(this.TsOperaciones);
            this.Controls.Add(this.PicBarra);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SancionesMasivas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Sanciones_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Sanciones_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.PicBarra)).EndInit();
            this.TsOperaciones.ResumeLayout(false);
            this.TsOperaciones.PerformLayout();
            this.TlpEmpleados.ResumeLayout(false);
            this.TlpEmpleados.PerformLayout();
            this.TabControlSanciones.ResumeLayout(false);
            this.TabSanciones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgvListaSanciones)).EndInit();
            this.TabDatos.ResumeLayout(false);
            this.GbxDatos.ResumeLayout(false);
            this.TlpDatos.ResumeLayout(false);
            this.TlpDatos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbxRequeridoMotivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbxRequeridoPersona)).EndInit();
            this.TsNavegacion.ResumeLayout(false);
            this.TsNavegacion.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox PicBarra;
        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.ToolStripLabel LblTitulo;
        private System.Windows.Forms.ToolStripSeparator TlsSeparador1;
        private System.Windows.Forms.ToolStripButton TsbNuevo;
        private System.Windows.Forms.ToolStripButton TsbEditar;
        private System.Windows.Forms.ToolStripButton TsbEliminar;
        private System.Windows.Forms.ToolStripButton TsbBuscar;
        private System.Windows.Forms.ToolStripButton TsbReporte;
        private System.Windows.Forms.ToolStripSeparator TlsSeparador2;
        private System.Windows.Forms.ToolStripButton TsbSalir;
        private System.Windows.Forms.TableLayoutPanel TlpEmpleados;
        private System.Windows.Forms.TabControl TabControlSanciones;
        private System.Windows.Forms.TabPage TabSanciones;
        private System.Windows.Forms.DataGridView DgvListaSanciones;
        private System.Windows.Forms.TabPage TabDatos;
        private System.Windows.Forms.GroupBox GbxDatos;
        private System.Windows.Forms.TableLayoutPanel TlpDatos;
        private System.Windows.Forms.PictureBox PbxRequeridoMotivo;        
        private System.Windows.Forms.Label LblMotivo;
        private System.Windows.Forms.TextBox TxtMotivo;
        private System.Windows.Forms.Label LblTipo;
        private System.Windows.Forms.ComboBox DdlTipo;
        private System.Windows.Forms.Label LblTiempo;      
        private System.Windows.Forms.DateTimePicker DtpInicio;      
        private System.Windows.Forms.Label LblFin;
        private System.Windows.Forms.MonthCalendar McaFecha;      
        private System.Windows.Forms.Label LblPersona;
        private System.Windows.Forms.TextBox TxtPersona;     
        private System.Windows.Forms.DateTimePicker DtpFin;
        private System.Windows.Forms.PictureBox PbxRequeridoPersona;
        private System.Windows.Forms.ToolStrip TsNavegacion;
        private System.Windows.Forms.ToolStripButton TsbCancelar;
        private System.Windows.Forms.ToolStripButton TsbGuardar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Clave;
        private System.Windows.Forms.DataGridViewTextBoxColumn Motivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn TipoPermiso;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fecha;
        private System.Windows.Forms.Label LblLimite;
        private System.Windows.Forms.DateTimePicker DtpLimite;
        private System.Windows.Forms.TextBox TxtNombre;
        private System.Windows.Forms.Button BtnBuscarEmpleados;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label LblCargar;
        private System.Windows.Forms.Label lblComentario;
        private System.Windows.Forms.TextBox txtComentario;
    }
}
