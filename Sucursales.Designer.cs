namespace PribeZa
{
    partial class Sucursales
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
            this.TsbEditar = new System.Windows.Forms.ToolStripButton();
            this.TsbGuardar = new System.Windows.Forms.ToolStripButton();
            this.TsbEliminar = new System.Windows.Forms.ToolStripButton();
            this.TsbProbar = new System.Windows.Forms.ToolStripButton();
            this.TsbSalir = new System.Windows.Forms.ToolStripButton();
            this.LblNombreSucursal = new System.Windows.Forms.Label();
            this.TxtNombreSucursal = new System.Windows.Forms.TextBox();
            this.LblServidor = new System.Windows.Forms.Label();
            this.TxtServidor = new System.Windows.Forms.TextBox();
            this.LblBaseDatos = new System.Windows.Forms.Label();
            this.TxtBaseDatos = new System.Windows.Forms.TextBox();
            this.LblPuerto = new System.Windows.Forms.Label();
            this.TxtPuerto = new System.Windows.Forms.TextBox();
            this.LblUsuario = new System.Windows.Forms.Label();
            this.TxtUsuario = new System.Windows.Forms.TextBox();
            this.LblContrasena = new System.Windows.Forms.Label();
            this.TxtContrasena = new System.Windows.Forms.TextBox();
            this.DgvSucursales = new System.Windows.Forms.DataGridView();
            this.Clave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Servidor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BaseDatos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Puerto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Usuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Contrasena = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TsOperaciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvSucursales)).BeginInit();
            this.SuspendLayout();
            // 
            // TsOperaciones
            // 
            this.TsOperaciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbNuevo,
            this.TsbEditar,
            this.TsbGuardar,
            this.TsbEliminar,
            this.TsbProbar,
            this.TsbSalir});
            this.TsOperaciones.Location = new System.Drawing.Point(0, 0);
            this.TsOperaciones.Name = "TsOperaciones";
            this.TsOperaciones.Size = new System.Drawing.Size(640, 25);
            this.TsOperaciones.TabIndex = 0;
            // 
            // TsbNuevo
            // 
            this.TsbNuevo.Name = "TsbNuevo";
            this.TsbNuevo.Text = "Nuevo";
            this.TsbNuevo.Click += new System.EventHandler(this.TsbNuevo_Click);
            // 
            // TsbEditar
            // 
            this.TsbEditar.Name = "TsbEditar";
            this.TsbEditar.Text = "Editar";
            this.TsbEditar.Click += new System.EventHandler(this.TsbEditar_Click);
            // 
            // TsbGuardar
            // 
            this.TsbGuardar.Name = "TsbGuardar";
            this.TsbGuardar.Text = "Guardar";
            this.TsbGuardar.Click += new System.EventHandler(this.TsbGuardar_Click);
            // 
            // TsbEliminar
            // 
            this.TsbEliminar.Name = "TsbEliminar";
            this.TsbEliminar.Text = "Eliminar";
            this.TsbEliminar.Click += new System.EventHandler(this.TsbEliminar_Click);
            // 
            // TsbProbar
            // 
            this.TsbProbar.Name = "TsbProbar";
            this.TsbProbar.Text = "Probar conexión";
            this.TsbProbar.Click += new System.EventHandler(this.TsbProbar_Click);
            // 
            // TsbSalir
            // 
            this.TsbSalir.Name = "TsbSalir";
            this.TsbSalir.Text = "Salir";
            this.TsbSalir.Click += new System.EventHandler(this.TsbSalir_Click);
            // 
            // LblNombreSucursal
            // 
            this.LblNombreSucursal.AutoSize = true;
            this.LblNombreSucursal.Location = new System.Drawing.Point(12, 39);
            this.LblNombreSucursal.Text = "Nombre de la sucursal:";
            this.LblNombreSucursal.Name = "LblNombreSucursal";
            this.LblNombreSucursal.TabIndex = 1;
            // 
            // TxtNombreSucursal
            // 
            this.TxtNombreSucursal.Location = new System.Drawing.Point(180, 36);
            this.TxtNombreSucursal.Size = new System.Drawing.Size(260, 20);
            this.TxtNombreSucursal.MaxLength = 100;
            this.TxtNombreSucursal.Name = "TxtNombreSucursal";
            this.TxtNombreSucursal.TabIndex = 2;
            // 
            // LblServidor
            // 
            this.LblServidor.AutoSize = true;
            this.LblServidor.Location = new System.Drawing.Point(12, 67);
            this.LblServidor.Text = "Servidor:";
            this.LblServidor.Name = "LblServidor";
            this.LblServidor.TabIndex = 3;
            // 
            // TxtServidor
            // 
            this.TxtServidor.Location = new System.Drawing.Point(180, 64);
            this.TxtServidor.Size = new System.Drawing.Size(260, 20);
            this.TxtServidor.MaxLength = 200;
            this.TxtServidor.Name = "TxtServidor";
            this.TxtServidor.TabIndex = 4;
            // 
            // LblBaseDatos
            // 
            this.LblBaseDatos.AutoSize = true;
            this.LblBaseDatos.Location = new System.Drawing.Point(12, 95);
            this.LblBaseDatos.Text = "Base de datos:";
            this.LblBaseDatos.Name = "LblBaseDatos";
            this.LblBaseDatos.TabIndex = 5;
            // 
            // TxtBaseDatos
            // 
            this.TxtBaseDatos.Location = new System.Drawing.Point(180, 92);
            this.TxtBaseDatos.Size = new System.Drawing.Size(260, 20);
            this.TxtBaseDatos.MaxLength = 100;
            this.TxtBaseDatos.Name = "TxtBaseDatos";
            this.TxtBaseDatos.TabIndex = 6;
            // 
            // LblPuerto
            // 
            this.LblPuerto.AutoSize = true;
            this.LblPuerto.Location = new System.Drawing.Point(12, 123);
            this.LblPuerto.Text = "Puerto:";
            this.LblPuerto.Name = "LblPuerto";
            this.LblPuerto.TabIndex = 7;
            // 
            // TxtPuerto
            // 
            this.TxtPuerto.Location = new System.Drawing.Point(180, 120);
            this.TxtPuerto.Size = new System.Drawing.Size(80, 20);
            this.TxtPuerto.MaxLength = 5;
            this.TxtPuerto.Name = "TxtPuerto";
            this.TxtPuerto.TabIndex = 8;
            // 
            // LblUsuario
            // 
            this.LblUsuario.AutoSize = true;
            this.LblUsuario.Location = new System.Drawing.Point(12, 151);
            this.LblUsuario.Text = "Usuario:";
            this.LblUsuario.Name = "LblUsuario";
            this.LblUsuario.TabIndex = 9;
            // 
            // TxtUsuario
            // 
            this.TxtUsuario.Location = new System.Drawing.Point(180, 148);
            this.TxtUsuario.Size = new System.Drawing.Size(260, 20);
            this.TxtUsuario.MaxLength = 100;
            this.TxtUsuario.Name = "TxtUsuario";
            this.TxtUsuario.TabIndex = 10;
            // 
            // LblContrasena
            // 
            this.LblContrasena.AutoSize = true;
            this.LblContrasena.Location = new System.Drawing.Point(12, 179);
            this.LblContrasena.Text = "Contraseña:";
            this.LblContrasena.Name = "LblContrasena";
            this.LblContrasena.TabIndex = 11;
            // 
            // TxtContrasena
            // 
            this.TxtContrasena.Location = new System.Drawing.Point(180, 176);
            this.TxtContrasena.Size = new System.Drawing.Size(260, 20);
            this.TxtContrasena.PasswordChar = '*';
            this.TxtContrasena.Name = "TxtContrasena";
            this.TxtContrasena.TabIndex = 12;
            // 
            // DgvSucursales
            // 
            this.DgvSucursales.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Clave,
            this.Nombre,
            this.Servidor,
            this.BaseDatos,
            this.Puerto,
            this.Usuario,
            this.Contrasena});
            this.DgvSucursales.AllowUserToAddRows = false;
            this.DgvSucursales.AllowUserToDeleteRows = false;
            this.DgvSucursales.ReadOnly = true;
            this.DgvSucursales.RowHeadersVisible = false;
            this.DgvSucursales.MultiSelect = false;
            this.DgvSucursales.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvSucursales.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DgvSucursales.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DgvSucursales.Location = new System.Drawing.Point(12, 208);
            this.DgvSucursales.Size = new System.Drawing.Size(616, 220);
            this.DgvSucursales.Name = "DgvSucursales";
            this.DgvSucursales.SelectionChanged += new System.EventHandler(this.DgvSucursales_SelectionChanged);
            this.DgvSucursales.TabIndex = 13;
            // 
            // Clave
            // 
            this.Clave.HeaderText = "Clave";
            this.Clave.Name = "Clave";
            this.Clave.ReadOnly = true;
            this.Clave.Visible = false;
            // 
            // Nombre
            // 
            this.Nombre.HeaderText = "Sucursal";
            this.Nombre.Name = "Nombre";
            this.Nombre.ReadOnly = true;
            // 
            // Servidor
            // 
            this.Servidor.HeaderText = "Servidor";
            this.Servidor.Name = "Servidor";
            this.Servidor.ReadOnly = true;
            // 
            // BaseDatos
            // 
            this.BaseDatos.HeaderText = "Base de datos";
            this.BaseDatos.Name = "BaseDatos";
            this.BaseDatos.ReadOnly = true;
            // 
            // Puerto
            // 
            this.Puerto.HeaderText = "Puerto";
            this.Puerto.Name = "Puerto";
            this.Puerto.ReadOnly = true;
            // 
            // Usuario
            // 
            this.Usuario.HeaderText = "Usuario";
            this.Usuario.Name = "Usuario";
            this.Usuario.ReadOnly = true;
            // 
            // Contrasena
            // 
            this.Contrasena.HeaderText = "Contraseña";
            this.Contrasena.Name = "Contrasena";
            this.Contrasena.ReadOnly = true;
            this.Contrasena.Visible = false;
            // 
            // Sucursales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 440);
            this.Controls.Add(this.DgvSucursales);
            this.Controls.Add(this.TxtContrasena);
            this.Controls.Add(this.LblContrasena);
            this.Controls.Add(this.TxtUsuario);
            this.Controls.Add(this.LblUsuario);
            this.Controls.Add(this.TxtPuerto);
            this.Controls.Add(this.LblPuerto);
            this.Controls.Add(this.TxtBaseDatos);
            this.Controls.Add(this.LblBaseDatos);
            this.Controls.Add(this.TxtServidor);
            this.Controls.Add(this.LblServidor);
            this.Controls.Add(this.TxtNombreSucursal);
            this.Controls.Add(this.LblNombreSucursal);
            this.Controls.Add(this.TsOperaciones);
            this.KeyPreview = true;
            this.Name = "Sucursales";
            this.Text = "Sucursales";
            this.Load += new System.EventHandler(this.Sucursales_Load);
            this.TsOperaciones.ResumeLayout(false);
            this.TsOperaciones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvSucursales)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.ToolStripButton TsbNuevo;
        private System.Windows.Forms.ToolStripButton TsbEditar;
        private System.Windows.Forms.ToolStripButton TsbGuardar;
        private System.Windows.Forms.ToolStripButton TsbEliminar;
        private System.Windows.Forms.ToolStripButton TsbProbar;
        private System.Windows.Forms.ToolStripButton TsbSalir;
        private System.Windows.Forms.Label LblNombreSucursal;
        private System.Windows.Forms.TextBox TxtNombreSucursal;
        private System.Windows.Forms.Label LblServidor;
        private System.Windows.Forms.TextBox TxtServidor;
        private System.Windows.Forms.Label LblBaseDatos;
        private System.Windows.Forms.TextBox TxtBaseDatos;
        private System.Windows.Forms.Label LblPuerto;
        private System.Windows.Forms.TextBox TxtPuerto;
        private System.Windows.Forms.Label LblUsuario;
        private System.Windows.Forms.TextBox TxtUsuario;
        private System.Windows.Forms.Label LblContrasena;
        private System.Windows.Forms.TextBox TxtContrasena;
        private System.Windows.Forms.DataGridView DgvSucursales;
        private System.Windows.Forms.DataGridViewTextBoxColumn Clave;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn Servidor;
        private System.Windows.Forms.DataGridViewTextBoxColumn BaseDatos;
        private System.Windows.Forms.DataGridViewTextBoxColumn Puerto;
        private System.Windows.Forms.DataGridViewTextBoxColumn Usuario;
        private System.Windows.Forms.DataGridViewTextBoxColumn Contrasena;
    }
}
