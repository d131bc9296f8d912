namespace PribeZa
{
    partial class Bonificaciones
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
            this.LblNombre = new System.Windows.Forms.Label();
            this.TxtNombre = new System.Windows.Forms.TextBox();
            this.LblTipo = new System.Windows.Forms.Label();
            this.DdlTipo = new System.Windows.Forms.ComboBox();
            this.DgvBonificaciones = new System.Windows.Forms.DataGridView();
            this.Clave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TipoBonificacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TsOperaciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvBonificaciones)).BeginInit();
            this.SuspendLayout();
            // 
            // TsOperaciones
            // 
            this.TsOperaciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbNuevo,
            this.TsbGuardar,
            this.TsbEliminar,
            this.TsbSalir});
            this.TsOperaciones.Location = new System.Drawing.Point(0, 0);
            this.TsOperaciones.Name = "TsOperaciones";
            this.TsOperaciones.Size = new System.Drawing.Size(520, 25);
            this.TsOperaciones.TabIndex = 0;
            // 
            // TsbNuevo
            // 
            this.TsbNuevo.Name = "TsbNuevo";
            this.TsbNuevo.Text = "Nuevo";
            this.TsbNuevo.Click += new System.EventHandler(this.TsbNuevo_Click);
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
            // TsbSalir
            // 
            this.TsbSalir.Name = "TsbSalir";
            this.TsbSalir.Text = "Salir";
            this.TsbSalir.Click += new System.EventHandler(this.TsbSalir_Click);
            // 
            // LblNombre
            // 
            this.LblNombre.AutoSize = true;
            this.LblNombre.Location = new System.Drawing.Point(12, 39);
            this.LblNombre.Text = "Nombre:";
            this.LblNombre.Name = "LblNombre";
            this.LblNombre.TabIndex = 1;
            // 
            // TxtNombre
            // 
            this.TxtNombre.Location = new System.Drawing.Point(180, 36);
            this.TxtNombre.Size = new System.Drawing.Size(260, 20);
            this.TxtNombre.MaxLength = 100;
            this.TxtNombre.Name = "TxtNombre";
            this.TxtNombre.TabIndex = 2;
            // 
            // LblTipo
            // 
            this.LblTipo.AutoSize = true;
            this.LblTipo.Location = new System.Drawing.Point(12, 67);
            this.LblTipo.Text = "Tipo:";
            this.LblTipo.Name = "LblTipo";
            this.LblTipo.TabIndex = 3;
            // 
            // DdlTipo
            // 
            this.DdlTipo.Location = new System.Drawing.Point(180, 64);
            this.DdlTipo.Size = new System.Drawing.Size(260, 20);
            this.DdlTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlTipo.Items.AddRange(new object[] {
            "Llegar Temprano",
            "Asistencia"});
            this.DdlTipo.Name = "DdlTipo";
            this.DdlTipo.TabIndex = 4;
            // 
            // DgvBonificaciones
            // 
            this.DgvBonificaciones.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Clave,
            this.Nombre,
            this.TipoBonificacion});
            this.DgvBonificaciones.AllowUserToAddRows = false;
            this.DgvBonificaciones.AllowUserToDeleteRows = false;
            this.DgvBonificaciones.ReadOnly = true;
            this.DgvBonificaciones.RowHeadersVisible = false;
            this.DgvBonificaciones.MultiSelect = false;
            this.DgvBonificaciones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvBonificaciones.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DgvBonificaciones.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DgvBonificaciones.Location = new System.Drawing.Point(12, 96);
            this.DgvBonificaciones.Size = new System.Drawing.Size(496, 272);
            this.DgvBonificaciones.Name = "DgvBonificaciones";
            this.DgvBonificaciones.SelectionChanged += new System.EventHandler(this.DgvBonificaciones_SelectionChanged);
            this.DgvBonificaciones.TabIndex = 5;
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
            this.Nombre.HeaderText = "Nombre";
            this.Nombre.Name = "Nombre";
            this.Nombre.ReadOnly = true;
            // 
            // TipoBonificacion
            // 
            this.TipoBonificacion.HeaderText = "Tipo";
            this.TipoBonificacion.Name = "TipoBonificacion";
            this.TipoBonificacion.ReadOnly = true;
            // 
            // Bonificaciones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 380);
            this.Controls.Add(this.DgvBonificaciones);
            this.Controls.Add(this.DdlTipo);
            this.Controls.Add(this.LblTipo);
            this.Controls.Add(this.TxtNombre);
            this.Controls.Add(this.LblNombre);
            this.Controls.Add(this.TsOperaciones);
            this.KeyPreview = true;
            this.Name = "Bonificaciones";
            this.Text = "Bonificaciones";
            this.Load += new System.EventHandler(this.Bonificaciones_Load);
            this.TsOperaciones.ResumeLayout(false);
            this.TsOperaciones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvBonificaciones)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.ToolStripButton TsbNuevo;
        private System.Windows.Forms.ToolStripButton TsbGuardar;
        private System.Windows.Forms.ToolStripButton TsbEliminar;
        private System.Windows.Forms.ToolStripButton TsbSalir;
        private System.Windows.Forms.Label LblNombre;
        private System.Windows.Forms.TextBox TxtNombre;
        private System.Windows.Forms.Label LblTipo;
        private System.Windows.Forms.ComboBox DdlTipo;
        private System.Windows.Forms.DataGridView DgvBonificaciones;
        private System.Windows.Forms.DataGridViewTextBoxColumn Clave;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn TipoBonificacion;
    }
}
