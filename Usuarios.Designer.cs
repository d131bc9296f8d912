namespace PribeZa
{
    partial class Usuarios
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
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
            this.TsNavegacion = new System.Windows.Forms.ToolStrip();
            this.TsbCancelar = new System.Windows.Forms.ToolStripButton();
            this.TsbGuardar = new System.Windows.Forms.ToolStripButton();
            this.TabControlUsuarios = new System.Windows.Forms.TabControl();
            this.TabGrupos = new System.Windows.Forms.TabPage();
            this.DgvListaUsuarios = new System.Windows.Forms.DataGridView();
            this.Clave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NombreGrupo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Estado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TabDatos = new System.Windows.Forms.TabPage();
            this.PanelDatos = new System.Windows.Forms.Panel();
            this.GrbDatosGenerales = new System.Windows.Forms.GroupBox();
            this.TablaDatos = new System.Windows.Forms.TableLayoutPanel();
            this.BtnCargar = new System.Windows.Forms.Button();
            this.LblUsuarioCreo = new System.Windows.Forms.Label();
            this.LblNombre = new System.Windows.Forms.Label();
            this.TxtNombre = new System.Windows.Forms.TextBox();
            this.LblContrasenia = new System.Windows.Forms.Label();
            this.LblGrupo = new System.Windows.Forms.Label();
            this.TxtContrasena = new System.Windows.Forms.TextBox();
            this.CbxEstado = new System.Windows.Forms.CheckBox();
            this.TxtGrupos = new System.Windows.Forms.TextBox();
            this.TxtUsuarioCreo = new System.Windows.Forms.TextBox();
            this.PbxRequeridoNombre = new System.Windows.Forms.PictureBox();
            this.PbxRequeridoContrasenia = new System.Windows.Forms.PictureBox();
            this.PbxRequeridoGrupo = new System.Windows.Forms.PictureBox();
            this.LblEmpleado = new System.Windows.Forms.Label();
            this.TxtNombreEmpleado = new System.Windows.Forms.TextBox();
            this.BtnCargarEmpleado = new System.Windows.Forms.Button();
            this.TxtClaveEmpleado = new System.Windows.Forms.TextBox();
            this.PicBarra = new System.Windows.Forms.PictureBox();
            this.TsOperaciones.SuspendLayout();
            this.TsNavegacion.SuspendLayout();
            this.TabControlUsuarios.SuspendLayout();
            this.TabGrupos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvListaUsuarios)).BeginInit();
            this.TabDatos.SuspendLayout();
            this.PanelDatos.SuspendLayout();
            this.GrbDatosGenerales.SuspendLayout();
            this.TablaDatos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbxRequeridoNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbxRequeridoContrasenia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbxRequeridoGrupo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicBarra)).BeginInit();
            this.SuspendLayout();
            // 
            // TsOperaciones
            // 
            this.TsOperaciones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
            this.TsOperaciones.Location = new System.Drawing.Point(0, 18);
            this.TsOperaciones.Name = "TsOperaciones";
            this.TsOperaciones.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.TsOperaciones.Size = new System.Drawing.Size(655, 58);
            this.TsOperaciones.TabIndex = 6;
            this.TsOperaciones.Text = "toolStrip1";
            // 
            // LblTitulo
            // 
            this.LblTitulo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.LblTitulo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTitulo.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.LblTitulo.Name = "LblTitulo";
            this.LblTitulo.Size = new System.Drawing.Size(93, 55);
            this.LblTitulo.Text = "Usuarios";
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
            // TsNavegacion
            // 
            this.TsNavegacion.AutoSize = false;
            this.TsNavegacion.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TsNavegacion.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsNavegacion.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbCancelar,
            this.TsbGuardar});
            this.TsNavegacion.Location = new System.Drawing.Point(0, 624);
            this.TsNavegacion.Name = "TsNavegacion";
            this.TsNavegacion.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.TsNavegacion.Size = new System.Drawing.Size(655, 58);
            this.TsNavegacion.TabIndex = 13;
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
            // TabControlUsuarios
            // 
            this.TabControlUsuarios.Controls.Add(this.TabGrupos);
            this.TabControlUsuarios.Controls.Add(this.TabDatos);
            this.TabControlUsuarios.Location = new System.Drawing.Point(12, 79);
            this.TabControlUsuarios.Name = "TabControlUsuarios";
            this.TabControlUsuarios.SelectedIndex = 0;
            this.TabControlUsuarios.Size = new System.Drawing.Size(631, 536);
            this.TabControlUsuarios.TabIndex = 17;
            this.TabControlUsuarios.Tag = "-1";
            this.TabControlUsuarios.SelectedIndexChanged += new System.EventHandler(this.TabControlUsuarios_SelectedIndexChanged);
            // 
            // TabGrupos
            // 
            this.TabGrupos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(164)))), ((int)(((byte)(207)))));
            this.TabGrupos.Controls.Add(this.DgvListaUsuarios);
            this.TabGrupos.Location = new System.Drawing.Point(4, 25);
            this.TabGrupos.Name = "TabGrupos";
            this.TabGrupos.Padding = new System.Windows.Forms.Padding(3);
            this.TabGrupos.Size = new System.Drawing.Size(623, 507);
            this.TabGrupos.TabIndex = 2;
            this.TabGrupos.Text = "Usuarios";
            // 
            // DgvListaUsuarios
            // 
            this.DgvListaUsuarios.AllowUserToAddRows = false;
            this.DgvListaUsuarios.AllowUserToDeleteRows = false;
            this.DgvListaUsuarios.AllowUserToResizeRows = false;
            this.DgvListaUsuarios.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DgvListaUsuarios.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.DgvListaUsuarios.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvListaUsuarios.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Clave,
            this.Nombre,
            this.NombreGrupo,
            this.Estado});
            this.DgvListaUsuarios.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(164)))), ((int)(((byte)(207)))));
            this.DgvListaUsuarios.Location = new System.Drawing.Point(18, 33);
            this.DgvListaUsuarios.MultiSelect = false;
            this.DgvListaUsuarios.Name = "DgvListaUsuarios";
            this.DgvListaUsuarios.ReadOnly = true;
            this.DgvListaUsuarios.RowHeadersVisible = false;
            this.DgvListaUsuarios.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvListaUsuarios.Size = new System.Drawing.Size(587, 439);
            this.DgvListaUsuarios.TabIndex = 0;
            this.DgvListaUsuarios.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DgvListaUsuarios_MouseDoubleClick);
            this.DgvListaUsuarios.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DgvListaElementos_KeyDown);
            // 
            // Clave
            // 
            this.Clave.DataPropertyName = "ClaveUsuario";
            this.Clave.HeaderText = "Clave";
            this.Clave.Name = "Clave";
            this.Clave.ReadOnly = true;
            this.Clave.Visible = false;
            // 
            // Nombre
            // 
            this.Nombre.DataPropertyName = "Nombre";
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.Nombre.DefaultCellStyle = dataGridViewCellStyle1;
            this.Nombre.FillWeight = 127.1574F;
            this.Nombre.HeaderText = "Nombre";
            this.Nombre.Name = "Nombre";
            this.Nombre.ReadOnly = true;
            // 
            // NombreGrupo
            // 
            this.NombreGrupo.DataPropertyName = "NombreGrupo";
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            this.NombreGrupo.DefaultCellStyle = dataGridViewCellStyle2;
            this.NombreGrupo.FillWeight = 127.1574F;
            this.NombreGrupo.HeaderText = "Grupo";
            this.NombreGrupo.Name = "NombreGrupo";
            this.NombreGrupo.ReadOnly = true;
            // 
            // Estado
            // 
            this.Estado.DataPropertyName = "Estado";
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            this.Estado.DefaultCellStyle = dataGridViewCellStyle3;
            this.Estado.FillWeight = 45.68528F;
            this.Estado.HeaderText = "Estado";
            this.Estado.Name = "Estado";
            this.Estado.ReadOnly = true;
            // 
            // TabDatos
            // 
            this.TabDatos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(164)))), ((int)(((byte)(207)))));
            this.TabDatos.Controls.Add(this.PanelDatos);
            this.TabDatos.Location = new System.Drawing.Point(4, 25);
            this.TabDatos.Name = "TabDatos";
            this.TabDatos.Padding = new System.Windows.Forms.Padding(3);
            this.TabDatos.Size = new System.Drawing.Size(623, 507);
            this.TabDatos.TabIndex = 4;
            this.TabDatos.Text = "Datos";
            // 
            // PanelDatos
            // 
            this.PanelDatos.Controls.Add(this.GrbDatosGenerales);
            this.PanelDatos.Location = new System.Drawing.Point(1, 3);
            this.PanelDatos.Name = "PanelDatos";
            this.PanelDatos.Size = new System.Drawing.Size(622, 502);
            this.PanelDatos.TabIndex = 15;
            // 
            // GrbDatosGenerales
            // 
            this.GrbDatosGenerales.Controls.Add(this.TablaDatos);
            this.GrbDatosGenerales.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrbDatosGenerales.ForeColor = System.Drawing.Color.Black;
            this.GrbDatosGenerales.Location = new System.Drawing.Point(24, 16);
            this.GrbDatosGenerales.Margin = new System.Windows.Forms.Padding(4);
            this.GrbDatosGenerales.Name = "GrbDatosGenerales";
            this.GrbDatosGenerales.Padding = new System.Windows.Forms.Padding(4);
            this.GrbDatosGenerales.Size = new System.Drawing.Size(564, 201);
            this.GrbDatosGenerales.TabIndex = 0;
            this.GrbDatosGenerales.TabStop = false;
            this.GrbDatosGenerales.Text = "Datos Generales";
            // 
            // TablaDatos
            // 
            this.TablaDatos.ColumnCount = 4;
            this.TablaDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.TablaDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 336F));
            this.TablaDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.TablaDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.TablaDatos.Controls.Add(this.BtnCargar, 2, 2);
            this.TablaDatos.Controls.Add(this.LblUsuarioCreo, 0, 3);
            this.TablaDatos.Controls.Add(this.LblNombre, 0, 0);
            this.TablaDatos.Controls.Add(this.TxtNombre, 1, 0);
            this.TablaDatos.Controls.Add(this.LblContrasenia, 0, 1);
            this.TablaDatos.Controls.Add(this.LblGrupo, 0, 2);
            this.TablaDatos.Controls.Add(this.TxtContrasena, 1, 1);
            this.TablaDatos.Controls.Add(this.CbxEstado, 1, 5);
            this.TablaDatos.Controls.Add(this.TxtGrupos, 1, 2);
            this.TablaDatos.Controls.Add(this.TxtUsuarioCreo, 1, 3);
            this.TablaDatos.Controls.Add(this.PbxRequeridoNombre, 3, 0);
            this.TablaDatos.Controls.Add(this.PbxRequeridoContrasenia, 3, 1);
            this.TablaDatos.Controls.Add(this.PbxRequeridoGrupo, 3, 2);
            this.TablaDatos.Controls.Add(this.LblEmpleado, 0, 4);
            this.TablaDatos.Controls.Add(this.TxtNombreEmpleado, 1, 4);
            this.TablaDatos.Controls.Add(this.BtnCargarEmpleado, 2, 4);
            this.TablaDatos.Controls.Add(this.TxtClaveEmpleado, 0, 5);
            this.TablaDatos.Location = new System.Drawing.Point(16, 33);
            this.TablaDatos.Name = "TablaDatos";
            this.TablaDatos.RowCount = 6;
            this.TablaDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.TablaDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.TablaDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.TablaDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.TablaDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.TablaDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.TablaDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TablaDatos.Size = new System.Drawing.Size(528, 158);
            this.TablaDatos.TabIndex = 1;
            // 
            // BtnCargar
            // 
            this.BtnCargar.Location = new System.Drawing.Point(435, 53);
            this.BtnCargar.Name = "BtnCargar";
            this.BtnCargar.Size = new System.Drawing.Size(65, 23);
            this.BtnCargar.TabIndex = 2;
            this.BtnCargar.Text = "Cargar";
            this.BtnCargar.UseVisualStyleBackColor = true;
            this.BtnCargar.Click += new System.EventHandler(this.BtnCargar_Click);
            // 
            // LblUsuarioCreo
            // 
            this.LblUsuarioCreo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblUsuarioCreo.AutoSize = true;
            this.LblUsuarioCreo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblUsuarioCreo.Location = new System.Drawing.Point(34, 84);
            this.LblUsuarioCreo.Name = "LblUsuarioCreo";
            this.LblUsuarioCreo.Size = new System.Drawing.Size(59, 15);
            this.LblUsuarioCreo.TabIndex = 6;
            this.LblUsuarioCreo.Text = "Creador :";
            // 
            // LblNombre
            // 
            this.LblNombre.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblNombre.AutoSize = true;
            this.LblNombre.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblNombre.Location = new System.Drawing.Point(35, 5);
            this.LblNombre.Name = "LblNombre";
            this.LblNombre.Size = new System.Drawing.Size(58, 15);
            this.LblNombre.TabIndex = 0;
            this.LblNombre.Text = "Nombre :";
            // 
            // TxtNombre
            // 
            this.TablaDatos.SetColumnSpan(this.TxtNombre, 2);
            this.TxtNombre.Location = new System.Drawing.Point(99, 3);
            this.TxtNombre.MaxLength = 99;
            this.TxtNombre.Name = "TxtNombre";
            this.TxtNombre.Size = new System.Drawing.Size(401, 21);
            this.TxtNombre.TabIndex = 0;
            this.TxtNombre.Leave += new System.EventHandler(this.Control_Leave);
            this.TxtNombre.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // LblContrasenia
            // 
            this.LblContrasenia.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblContrasenia.AutoSize = true;
            this.LblContrasenia.Location = new System.Drawing.Point(17, 30);
            this.LblContrasenia.Name = "LblContrasenia";
            this.LblContrasenia.Size = new System.Drawing.Size(76, 15);
            this.LblContrasenia.TabIndex = 1;
            this.LblContrasenia.Text = "Contraseña:";
            // 
            // LblGrupo
            // 
            this.LblGrupo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblGrupo.AutoSize = true;
            this.LblGrupo.Location = new System.Drawing.Point(49, 57);
            this.LblGrupo.Name = "LblGrupo";
            this.LblGrupo.Size = new System.Drawing.Size(44, 15);
            this.LblGrupo.TabIndex = 8;
            this.LblGrupo.Text = "Grupo:";
            // 
            // TxtContrasena
            // 
            this.TablaDatos.SetColumnSpan(this.TxtContrasena, 2);
            this.TxtContrasena.Location = new System.Drawing.Point(99, 28);
            this.TxtContrasena.MaxLength = 30;
            this.TxtContrasena.Name = "TxtContrasena";
            this.TxtContrasena.PasswordChar = '*';
            this.TxtContrasena.Size = new System.Drawing.Size(401, 21);
            this.TxtContrasena.TabIndex = 1;
            this.TxtContrasena.Leave += new System.EventHandler(this.Control_Leave);
            this.TxtContrasena.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // CbxEstado
            // 
            this.CbxEstado.AutoSize = true;
            this.CbxEstado.Location = new System.Drawing.Point(99, 136);
            this.CbxEstado.Name = "CbxEstado";
            this.CbxEstado.Size = new System.Drawing.Size(61, 19);
            this.CbxEstado.TabIndex = 4;
            this.CbxEstado.Text = "Activo";
            this.CbxEstado.UseVisualStyleBackColor = true;
            this.CbxEstado.Leave += new System.EventHandler(this.Control_Leave);
            this.CbxEstado.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // TxtGrupos
            // 
            this.TxtGrupos.Location = new System.Drawing.Point(99, 53);
            this.TxtGrupos.Name = "TxtGrupos";
            this.TxtGrupos.Size = new System.Drawing.Size(330, 21);
            this.TxtGrupos.TabIndex = 0;
            this.TxtGrupos.TabStop = false;
            this.TxtGrupos.Leave += new System.EventHandler(this.Control_Leave);
            this.TxtGrupos.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // TxtUsuarioCreo
            // 
            this.TablaDatos.SetColumnSpan(this.TxtUsuarioCreo, 2);
            this.TxtUsuarioCreo.Location = new System.Drawing.Point(99, 82);
            this.TxtUsuarioCreo.MaxLength = 80;
            this.TxtUsuarioCreo.Name = "TxtUsuarioCreo";
            this.TxtUsuarioCreo.ReadOnly = true;
            this.TxtUsuarioCreo.Size = new System.Drawing.Size(401, 21);
            this.TxtUsuarioCreo.TabIndex = 3;
            this.TxtUsuarioCreo.TabStop = false;
            this.TxtUsuarioCreo.Leave += new System.EventHandler(this.Control_Leave);
            this.TxtUsuarioCreo.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // PbxRequeridoNombre
            // 
            this.PbxRequeridoNombre.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PbxRequeridoNombre.Image = global::PribeZa.Properties.Resources.requerido;
            this.PbxRequeridoNombre.Location = new System.Drawing.Point(506, 3);
            this.PbxRequeridoNombre.Name = "PbxRequeridoNombre";
            this.PbxRequeridoNombre.Size = new System.Drawing.Size(17, 19);
            this.PbxRequeridoNombre.TabIndex = 15;
            this.PbxRequeridoNombre.TabStop = false;
            // 
            // PbxRequeridoContrasenia
            // 
            this.PbxRequeridoContrasenia.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PbxRequeridoContrasenia.Image = global::PribeZa.Properties.Resources.requerido;
            this.PbxRequeridoContrasenia.Location = new System.Drawing.Point(506, 28);
            this.PbxRequeridoContrasenia.Name = "PbxRequeridoContrasenia";
            this.PbxRequeridoContrasenia.Size = new System.Drawing.Size(17, 19);
            this.PbxRequeridoContrasenia.TabIndex = 16;
            this.PbxRequeridoContrasenia.TabStop = false;
            // 
            // PbxRequeridoGrupo
            // 
            this.PbxRequeridoGrupo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PbxRequeridoGrupo.Image = global::PribeZa.Properties.Resources.requerido;
            this.PbxRequeridoGrupo.Location = new System.Drawing.Point(506, 55);
            this.PbxRequeridoGrupo.Name = "PbxRequeridoGrupo";
            this.PbxRequeridoGrupo.Size = new System.Drawing.Size(17, 19);
            this.PbxRequeridoGrupo.TabIndex = 17;
            this.PbxRequeridoGrupo.TabStop = false;
            // 
            // LblEmpleado
            // 
            this.LblEmpleado.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblEmpleado.AutoSize = true;
            this.LblEmpleado.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblEmpleado.Location = new System.Drawing.Point(24, 111);
            this.LblEmpleado.Name = "LblEmpleado";
            this.LblEmpleado.Size = new System.Drawing.Size(69, 15);
            this.LblEmpleado.TabIndex = 18;
            this.LblEmpleado.Text = "Empleado :";
            // 
            // TxtNombreEmpleado
            // 
            this.TxtNombreEmpleado.Location = new System.Drawing.Point(99, 108);
            this.TxtNombreEmpleado.Name = "TxtNombreEmpleado";
            this.TxtNombreEmpleado.Size = new System.Drawing.Size(330, 21);
            this.TxtNombreEmpleado.TabIndex = 19;
            this.TxtNombreEmpleado.TabStop = false;
            this.TxtNombreEmpleado.Leave += new System.EventHandler(this.Control_Leave);
            this.TxtNombreEmpleado.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // BtnCargarEmpleado
            // 
            this.BtnCargarEmpleado.Location = new System.Drawing.Point(435, 108);
            this.BtnCargarEmpleado.Name = "BtnCargarEmpleado";
            this.BtnCargarEmpleado.Size = new System.Drawing.Size(65, 22);
            this.BtnCargarEmpleado.TabIndex = 20;
            this.BtnCargarEmpleado.Text = "Cargar";
            this.BtnCargarEmpleado.UseVisualStyleBackColor = true;
            this.BtnCargarEmpleado.Click += new System.EventHandler(this.BtnCargarEmpleado_Click);
            // 
            // TxtClaveEmpleado
            // 
            this.TxtClaveEmpleado.Location = new System.Drawing.Point(3, 136);
            this.TxtClaveEmpleado.Name = "TxtClaveEmpleado";
            this.TxtClaveEmpleado.Size = new System.Drawing.Size(90, 21);
            this.TxtClaveEmpleado.TabIndex = 21;
            this.TxtClaveEmpleado.Visible = false;
            // 
            // PicBarra
            // 
            this.PicBarra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.PicBarra.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.PicBarra.ErrorImage = null;
            this.PicBarra.Image = global::PribeZa.Properties.Resources.BarraTitulo;
            this.PicBarra.InitialImage = null;
            this.PicBarra.Location = new System.Drawing.Point(-1, -1);
            this.PicBarra.Margin = new System.Windows.Forms.Padding(4);
            this.PicBarra.Name = "PicBarra";
            this.PicBarra.Size = new System.Drawing.Size(656, 22);
            this.PicBarra.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PicBarra.TabIndex = 8;
            this.PicBarra.TabStop = false;
            this.PicBarra.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicBarra_MouseDown);
            // 
            // Usuarios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(164)))), ((int)(((byte)(207)))));
            this.ClientSize = new System.Drawing.Size(655, 682);
            this.ControlBox = false;
            this.Controls.Add(this.TsNavegacion);
            this.Controls.Add(this.TabControlUsuarios);
            this.Controls.Add(this.TsOperaciones);
            this.Controls.Add(this.PicBarra);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Usuarios";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "8";
            this.Load += new System.EventHandler(this.Usuarios_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Usuarios_KeyDown);
            this.TsOperaciones.ResumeLayout(false);
            this.TsOperaciones.PerformLayout();
            this.TsNavegacion.ResumeLayout(false);
            this.TsNavegacion.PerformLayout();
            this.TabControlUsuarios.ResumeLayout(false);
            this.TabGrupos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgvListaUsuarios)).EndInit();
            this.TabDatos.ResumeLayout(false);
            this.PanelDatos.ResumeLayout(false);
            this.GrbDatosGenerales.ResumeLayout(false);
            this.TablaDatos.ResumeLayout(false);
            this.TablaDatos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbxRequeridoNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbxRequeridoContrasenia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbxRequeridoGrupo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicBarra)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.ToolStripLabel LblTitulo;
        private System.Windows.Forms.ToolStripSeparator TlsSeparador1;
        private System.Windows.Forms.ToolStripButton TsbNuevo;
        private System.Windows.Forms.ToolStripButton TsbEditar;
        private System.Windows.Forms.ToolStripButton TsbEliminar;
        private System.Windows.Forms.ToolStripButton TsbReporte;
        private System.Windows.Forms.ToolStripButton TsbBuscar;
        private System.Windows.Forms.ToolStripSeparator TlsSeparador2;
        private System.Windows.Forms.ToolStripButton TsbSalir;
        private System.Windows.Forms.PictureBox PicBarra;
        private System.Windows.Forms.ToolStrip TsNavegacion;
        private System.Windows.Forms.ToolStripButton TsbGuardar;
        private System.Windows.Forms.ToolStripButton TsbCancelar;
        private System.Windows.Forms.TabControl TabControlUsuarios;
        private System.Windows.Forms.TabPage TabGrupos;
        private System.Windows.Forms.TabPage TabDatos;
        private System.Windows.Forms.Panel PanelDatos;
        private System.Windows.Forms.GroupBox GrbDatosGenerales;
        private System.Windows.Forms.DataGridView DgvListaUsuarios;
        private System.Windows.Forms.TableLayoutPanel TablaDatos;
        private System.Windows.Forms.Label LblNombre;
        private System.Windows.Forms.TextBox TxtNombre;
        private System.Windows.Forms.Label LblUsuarioCreo;
        private System.Windows.Forms.TextBox TxtUsuarioCreo;
        private System.Windows.Forms.Label LblContrasenia;
        private System.Windows.Forms.Label LblGrupo;
        private System.Windows.Forms.TextBox TxtContrasena;
        private System.Windows.Forms.CheckBox CbxEstado;
        private System.Windows.Forms.DataGridViewTextBoxColumn Clave;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn NombreGrupo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Estado;
        private System.Windows.Forms.Button BtnCargar;
        private System.Windows.Forms.TextBox TxtGrupos;
        private System.Windows.Forms.PictureBox PbxRequeridoNombre;
        private System.Windows.Forms.PictureBox PbxRequeridoContrasenia;
        private System.Windows.Forms.PictureBox PbxRequeridoGrupo;
        private System.Windows.Forms.Label LblEmpleado;
        private System.Windows.Forms.TextBox TxtNombreEmpleado;
        private System.Windows.Forms.Button BtnCargarEmpleado;
        private System.Windows.Forms.TextBox TxtClaveEmpleado;
    }
}
