namespace PribeZa
{
    partial class Dispositivos
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.TsOperaciones = new System.Windows.Forms.ToolStrip();
            this.TsbNuevo = new System.Windows.Forms.ToolStripButton();
            this.TsbGuardar = new System.Windows.Forms.ToolStripButton();
            this.TsbEliminar = new System.Windows.Forms.ToolStripButton();
            this.TsbSalir = new System.Windows.Forms.ToolStripButton();
            this.TsbDescargar = new System.Windows.Forms.ToolStripButton();
            this.TsbConectar = new System.Windows.Forms.ToolStripButton();
            this.TsbDesconectar = new System.Windows.Forms.ToolStripButton();
            this.TsbEnviar = new System.Windows.Forms.ToolStripButton();
            this.TsbRespaldar = new System.Windows.Forms.ToolStripButton();
            this.DgvDispositivos = new System.Windows.Forms.DataGridView();
            this.Clave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Numero = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LblNombre = new System.Windows.Forms.Label();
            this.TxtNombre = new System.Windows.Forms.TextBox();
            this.LblClave = new System.Windows.Forms.Label();
            this.NudClave = new System.Windows.Forms.NumericUpDown();
            this.LblTipo = new System.Windows.Forms.Label();
            this.DdlTipo = new System.Windows.Forms.ComboBox();
            this.LblIp = new System.Windows.Forms.Label();
            this.TxtIp = new System.Windows.Forms.TextBox();
            this.LblAcceso = new System.Windows.Forms.Label();
            this.NudAcceso = new System.Windows.Forms.NumericUpDown();
            this.CbxActivo = new System.Windows.Forms.CheckBox();
            this.LblDatosConexion = new System.Windows.Forms.Label();
            this.TxtDatosConexion = new System.Windows.Forms.TextBox();
            this.LblManejadorBD = new System.Windows.Forms.Label();
            this.DdlManejadorBD = new System.Windows.Forms.ComboBox();
            this.LblSegundos = new System.Windows.Forms.Label();
            this.NudSegundosRegistro = new System.Windows.Forms.NumericUpDown();
            this.CbxGenerarEmpleado = new System.Windows.Forms.CheckBox();
            this.CbxEliminarRegistros = new System.Windows.Forms.CheckBox();
            this.LblFechaEliminar = new System.Windows.Forms.Label();
            this.DtpFechaEliminar = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvDispositivos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudAcceso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudSegundosRegistro)).BeginInit();
            // 
            // TsOperaciones
            // 
            this.TsOperaciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbNuevo,
            this.TsbGuardar,
            this.TsbEliminar,
            this.TsbDescargar,
            this.TsbConectar,
            this.TsbDesconectar,
            this.TsbEnviar,
            this.TsbRespaldar,
            this.TsbSalir});
            this.TsOperaciones.Location = new System.Drawing.Point(0, 0);
            this.TsOperaciones.Name = "TsOperaciones";
            this.TsOperaciones.TabIndex = 0;
            // 
            // TsbNuevo
            // 
            this.TsbNuevo.Text = "Nuevo";
            this.TsbNuevo.Name = "TsbNuevo";
            this.TsbNuevo.Click += new System.EventHandler(this.TsbNuevo_Click);
            // 
            // TsbGuardar
            // 
            this.TsbGuardar.Text = "Guardar";
            this.TsbGuardar.Name = "TsbGuardar";
            this.TsbGuardar.Click += new System.EventHandler(this.TsbGuardar_Click);
            // 
            // TsbEliminar
            // 
            this.TsbEliminar.Text = "Eliminar";
            this.TsbEliminar.Name = "TsbEliminar";
            this.TsbEliminar.Click += new System.EventHandler(this.TsbEliminar_Click);
            // 
            // TsbDescargar
            // 
            this.TsbDescargar.Text = "Descargar Registros";
            this.TsbDescargar.Name = "TsbDescargar";
            this.TsbDescargar.Click += new System.EventHandler(this.TsbDescargar_Click);
            // 
            // TsbConectar
            // 
            this.TsbConectar.Text = "Conectar";
            this.TsbConectar.Name = "TsbConectar";
            this.TsbConectar.Click += new System.EventHandler(this.TsbConectar_Click);
            // 
            // TsbDesconectar
            // 
            this.TsbDesconectar.Text = "Desconectar";
            this.TsbDesconectar.Name = "TsbDesconectar";
            this.TsbDesconectar.Click += new System.EventHandler(this.TsbDesconectar_Click);
            // 
            // TsbEnviar
            // 
            this.TsbEnviar.Text = "Enviar Usuarios y Huellas";
            this.TsbEnviar.Name = "TsbEnviar";
            this.TsbEnviar.Click += new System.EventHandler(this.TsbEnviar_Click);
            // 
            // TsbRespaldar
            // 
            this.TsbRespaldar.Text = "Respaldar Huellas";
            this.TsbRespaldar.Name = "TsbRespaldar";
            this.TsbRespaldar.Click += new System.EventHandler(this.TsbRespaldar_Click);
            // 
            // TsbSalir
            // 
            this.TsbSalir.Text = "Salir";
            this.TsbSalir.Name = "TsbSalir";
            this.TsbSalir.Click += new System.EventHandler(this.TsbSalir_Click);
            // 
            // DgvDispositivos
            // 
            this.DgvDispositivos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Clave,
            this.Numero,
            this.Nombre,
            this.Tipo,
            this.Ip});
            this.DgvDispositivos.Location = new System.Drawing.Point(12, 36);
            this.DgvDispositivos.Size = new System.Drawing.Size(618, 150);
            this.DgvDispositivos.AllowUserToAddRows = false;
            this.DgvDispositivos.AllowUserToDeleteRows = false;
            this.DgvDispositivos.ReadOnly = true;
            this.DgvDispositivos.RowHeadersVisible = false;
            this.DgvDispositivos.MultiSelect = false;
            this.DgvDispositivos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvDispositivos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DgvDispositivos.Name = "DgvDispositivos";
            this.DgvDispositivos.TabIndex = 5;
            this.DgvDispositivos.SelectionChanged += new System.EventHandler(this.DgvDispositivos_SelectionChanged);
            // 
            // Clave
            // 
            this.Clave.HeaderText = "Clave";
            this.Clave.Name = "Clave";
            this.Clave.Visible = false;
            // 
            // Numero
            // 
            this.Numero.HeaderText = "Número";
            this.Numero.Name = "Numero";
            // 
            // Nombre
            // 
            this.Nombre.HeaderText = "Nombre";
            this.Nombre.Name = "Nombre";
            // 
            // Tipo
            // 
            this.Tipo.HeaderText = "Tipo";
            this.Tipo.Name = "Tipo";
            // 
            // Ip
            // 
            this.Ip.HeaderText = "IP";
            this.Ip.Name = "Ip";
            // 
            // LblNombre
            // 
            this.LblNombre.AutoSize = true;
            this.LblNombre.Location = new System.Drawing.Point(12, 201);
            this.LblNombre.Text = "Nombre:";
            this.LblNombre.Name = "LblNombre";
            this.LblNombre.TabIndex = 6;
            // 
            // TxtNombre
            // 
            this.TxtNombre.Location = new System.Drawing.Point(170, 198);
            this.TxtNombre.Size = new System.Drawing.Size(200, 20);
            this.TxtNombre.MaxLength = 100;
            this.TxtNombre.Name = "TxtNombre";
            this.TxtNombre.TabIndex = 7;
            // 
            // LblClave
            // 
            this.LblClave.AutoSize = true;
            this.LblClave.Location = new System.Drawing.Point(390, 201);
            this.LblClave.Text = "Número:";
            this.LblClave.Name = "LblClave";
            this.LblClave.TabIndex = 8;
            // 
            // NudClave
            // 
            this.NudClave.Location = new System.Drawing.Point(480, 198);
            this.NudClave.Size = new System.Drawing.Size(150, 20);
            this.NudClave.Maximum = new decimal(new int[] {999999, 0, 0, 0});
            this.NudClave.Name = "NudClave";
            this.NudClave.TabIndex = 9;
            // 
            // LblTipo
            // 
            this.LblTipo.AutoSize = true;
            this.LblTipo.Location = new System.Drawing.Point(12, 229);
            this.LblTipo.Text = "Tipo:";
            this.LblTipo.Name = "LblTipo";
            this.LblTipo.TabIndex = 10;
            // 
            // DdlTipo
            // 
            this.DdlTipo.Location = new System.Drawing.Point(170, 226);
            this.DdlTipo.Size = new System.Drawing.Size(200, 21);
            this.DdlTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlTipo.Items.AddRange(new object[] {
            "ZK X628",
            "BioEntry Plus",
            "tc300",
            "tc350"});
            this.DdlTipo.Name = "DdlTipo";
            this.DdlTipo.TabIndex = 11;
            // 
            // LblIp
            // 
            this.LblIp.AutoSize = true;
            this.LblIp.Location = new System.Drawing.Point(390, 229);
            this.LblIp.Text = "IP:";
            this.LblIp.Name = "LblIp";
            this.LblIp.TabIndex = 12;
            // 
            // TxtIp
            // 
            this.TxtIp.Location = new System.Drawing.Point(480, 226);
            this.TxtIp.Size = new System.Drawing.Size(150, 20);
            this.TxtIp.MaxLength = 100;
            this.TxtIp.Name = "TxtIp";
            this.TxtIp.TabIndex = 13;
            // 
            // LblAcceso
            // 
            this.LblAcceso.AutoSize = true;
            this.LblAcceso.Location = new System.Drawing.Point(12, 257);
            this.LblAcceso.Text = "Puerto:";
            this.LblAcceso.Name = "LblAcceso";
            this.LblAcceso.TabIndex = 14;
            // 
            // NudAcceso
            // 
            this.NudAcceso.Location = new System.Drawing.Point(170, 254);
            this.NudAcceso.Size = new System.Drawing.Size(100, 20);
            this.NudAcceso.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.NudAcceso.Name = "NudAcceso";
            this.NudAcceso.TabIndex = 15;
            // 
            // CbxActivo
            // 
            this.CbxActivo.Location = new System.Drawing.Point(390, 254);
            this.CbxActivo.Size = new System.Drawing.Size(240, 20);
            this.CbxActivo.Text = "Activo";
            this.CbxActivo.Checked = true;
            this.CbxActivo.Name = "CbxActivo";
            this.CbxActivo.TabIndex = 16;
            // 
            // LblDatosConexion
            // 
            this.LblDatosConexion.AutoSize = true;
            this.LblDatosConexion.Location = new System.Drawing.Point(12, 285);
            this.LblDatosConexion.Text = "Base de eventos:";
            this.LblDatosConexion.Name = "LblDatosConexion";
            this.LblDatosConexion.TabIndex = 17;
            // 
            // TxtDatosConexion
            // 
            this.TxtDatosConexion.Location = new System.Drawing.Point(170, 282);
            this.TxtDatosConexion.Size = new System.Drawing.Size(460, 20);
            this.TxtDatosConexion.MaxLength = 500;
            this.TxtDatosConexion.Name = "TxtDatosConexion";
            this.TxtDatosConexion.TabIndex = 18;
            // 
            // LblManejadorBD
            // 
            this.LblManejadorBD.AutoSize = true;
            this.LblManejadorBD.Location = new System.Drawing.Point(12, 313);
            this.LblManejadorBD.Text = "Manejador:";
            this.LblManejadorBD.Name = "LblManejadorBD";
            this.LblManejadorBD.TabIndex = 19;
            // 
            // DdlManejadorBD
            // 
            this.DdlManejadorBD.Location = new System.Drawing.Point(170, 310);
            this.DdlManejadorBD.Size = new System.Drawing.Size(200, 21);
            this.DdlManejadorBD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlManejadorBD.Items.AddRange(new object[] {
            "SQL Server",
            "MySQL"});
            this.DdlManejadorBD.Name = "DdlManejadorBD";
            this.DdlManejadorBD.TabIndex = 20;
            // 
            // LblSegundos
            // 
            this.LblSegundos.AutoSize = true;
            this.LblSegundos.Location = new System.Drawing.Point(390, 313);
            this.LblSegundos.Text = "Segundos entre checadas:";
            this.LblSegundos.Name = "LblSegundos";
            this.LblSegundos.TabIndex = 21;
            // 
            // NudSegundosRegistro
            // 
            this.NudSegundosRegistro.Location = new System.Drawing.Point(560, 310);
            this.NudSegundosRegistro.Size = new System.Drawing.Size(70, 20);
            this.NudSegundosRegistro.Maximum = new decimal(new int[] {3600, 0, 0, 0});
            this.NudSegundosRegistro.Name = "NudSegundosRegistro";
            this.NudSegundosRegistro.TabIndex = 22;
            // 
            // CbxGenerarEmpleado
            // 
            this.CbxGenerarEmpleado.Location = new System.Drawing.Point(12, 340);
            this.CbxGenerarEmpleado.Size = new System.Drawing.Size(350, 20);
            this.CbxGenerarEmpleado.Text = "Crear los empleados que no existan";
            this.CbxGenerarEmpleado.Name = "CbxGenerarEmpleado";
            this.CbxGenerarEmpleado.TabIndex = 23;
            // 
            // CbxEliminarRegistros
            // 
            this.CbxEliminarRegistros.Location = new System.Drawing.Point(390, 340);
            this.CbxEliminarRegistros.Size = new System.Drawing.Size(240, 20);
            this.CbxEliminarRegistros.Text = "Eliminar registros descargados";
            this.CbxEliminarRegistros.Name = "CbxEliminarRegistros";
            this.CbxEliminarRegistros.TabIndex = 24;
            // 
            // LblFechaEliminar
            // 
            this.LblFechaEliminar.AutoSize = true;
            this.LblFechaEliminar.Location = new System.Drawing.Point(12, 369);
            this.LblFechaEliminar.Text = "Eliminar hasta:";
            this.LblFechaEliminar.Name = "LblFechaEliminar";
            this.LblFechaEliminar.TabIndex = 25;
            // 
            // DtpFechaEliminar
            // 
            this.DtpFechaEliminar.Location = new System.Drawing.Point(170, 366);
            this.DtpFechaEliminar.Size = new System.Drawing.Size(200, 20);
            this.DtpFechaEliminar.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DtpFechaEliminar.Name = "DtpFechaEliminar";
            this.DtpFechaEliminar.TabIndex = 26;
            // 
            // Dispositivos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 400);
            this.Controls.Add(this.DtpFechaEliminar);
            this.Controls.Add(this.LblFechaEliminar);
            this.Controls.Add(this.CbxEliminarRegistros);
            this.Controls.Add(this.CbxGenerarEmpleado);
            this.Controls.Add(this.NudSegundosRegistro);
            this.Controls.Add(this.LblSegundos);
            this.Controls.Add(this.DdlManejadorBD);
            this.Controls.Add(this.LblManejadorBD);
            this.Controls.Add(this.TxtDatosConexion);
            this.Controls.Add(this.LblDatosConexion);
            this.Controls.Add(this.CbxActivo);
            this.Controls.Add(this.NudAcceso);
            this.Controls.Add(this.LblAcceso);
            this.Controls.Add(this.TxtIp);
            this.Controls.Add(this.LblIp);
            this.Controls.Add(this.DdlTipo);
            this.Controls.Add(this.LblTipo);
            this.Controls.Add(this.NudClave);
            this.Controls.Add(this.LblClave);
            this.Controls.Add(this.TxtNombre);
            this.Controls.Add(this.LblNombre);
            this.Controls.Add(this.DgvDispositivos);
            this.Controls.Add(this.TsOperaciones);
            this.Name = "Dispositivos";
            this.Text = "Dispositivos";
            this.Load += new System.EventHandler(this.Dispositivos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DgvDispositivos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudAcceso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudSegundosRegistro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.ToolStripButton TsbNuevo;
        private System.Windows.Forms.ToolStripButton TsbGuardar;
        private System.Windows.Forms.ToolStripButton TsbEliminar;
        private System.Windows.Forms.ToolStripButton TsbSalir;
        private System.Windows.Forms.ToolStripButton TsbDescargar;
        private System.Windows.Forms.ToolStripButton TsbConectar;
        private System.Windows.Forms.ToolStripButton TsbDesconectar;
        private System.Windows.Forms.ToolStripButton TsbEnviar;
        private System.Windows.Forms.ToolStripButton TsbRespaldar;
        private System.Windows.Forms.DataGridView DgvDispositivos;
        private System.Windows.Forms.DataGridViewTextBoxColumn Clave;
        private System.Windows.Forms.DataGridViewTextBoxColumn Numero;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ip;
        private System.Windows.Forms.Label LblNombre;
        private System.Windows.Forms.TextBox TxtNombre;
        private System.Windows.Forms.Label LblClave;
        private System.Windows.Forms.NumericUpDown NudClave;
        private System.Windows.Forms.Label LblTipo;
        private System.Windows.Forms.ComboBox DdlTipo;
        private System.Windows.Forms.Label LblIp;
        private System.Windows.Forms.TextBox TxtIp;
        private System.Windows.Forms.Label LblAcceso;
        private System.Windows.Forms.NumericUpDown NudAcceso;
        private System.Windows.Forms.CheckBox CbxActivo;
        private System.Windows.Forms.Label LblDatosConexion;
        private System.Windows.Forms.TextBox TxtDatosConexion;
        private System.Windows.Forms.Label LblManejadorBD;
        private System.Windows.Forms.ComboBox DdlManejadorBD;
        private System.Windows.Forms.Label LblSegundos;
        private System.Windows.Forms.NumericUpDown NudSegundosRegistro;
        private System.Windows.Forms.CheckBox CbxGenerarEmpleado;
        private System.Windows.Forms.CheckBox CbxEliminarRegistros;
        private System.Windows.Forms.Label LblFechaEliminar;
        private System.Windows.Forms.DateTimePicker DtpFechaEliminar;
    }
}
