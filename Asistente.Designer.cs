namespace PribeZa
{
    partial class Asistente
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
            this.TsbCapturar = new System.Windows.Forms.ToolStripButton();
            this.TsbGuardar = new System.Windows.Forms.ToolStripButton();
            this.TsbEliminar = new System.Windows.Forms.ToolStripButton();
            this.TsbSalir = new System.Windows.Forms.ToolStripButton();
            this.LblEmpleado = new System.Windows.Forms.Label();
            this.DdlEmpleados = new System.Windows.Forms.ComboBox();
            this.LblDedo = new System.Windows.Forms.Label();
            this.DdlDedo = new System.Windows.Forms.ComboBox();
            this.PbxHuella = new System.Windows.Forms.PictureBox();
            this.LblEstado = new System.Windows.Forms.Label();
            this.DgvHuellas = new System.Windows.Forms.DataGridView();
            this.Clave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dedo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TsOperaciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbxHuella)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvHuellas)).BeginInit();
            this.SuspendLayout();
            // 
            // TsOperaciones
            // 
            this.TsOperaciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbCapturar,
            this.TsbGuardar,
            this.TsbEliminar,
            this.TsbSalir});
            this.TsOperaciones.Location = new System.Drawing.Point(0, 0);
            this.TsOperaciones.Name = "TsOperaciones";
            this.TsOperaciones.Size = new System.Drawing.Size(520, 25);
            this.TsOperaciones.TabIndex = 0;
            // 
            // TsbCapturar
            // 
            this.TsbCapturar.Name = "TsbCapturar";
            this.TsbCapturar.Text = "Capturar";
            this.TsbCapturar.Click += new System.EventHandler(this.TsbCapturar_Click);
            // 
            // TsbGuardar
            // 
            this.TsbGuardar.Enabled = false;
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
            // LblEmpleado
            // 
            this.LblEmpleado.AutoSize = true;
            this.LblEmpleado.Location = new System.Drawing.Point(12, 39);
            this.LblEmpleado.Name = "LblEmpleado";
            this.LblEmpleado.Text = "Empleado:";
            // 
            // DdlEmpleados
            // 
            this.DdlEmpleados.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlEmpleados.Location = new System.Drawing.Point(90, 36);
            this.DdlEmpleados.Name = "DdlEmpleados";
            this.DdlEmpleados.Size = new System.Drawing.Size(260, 21);
            this.DdlEmpleados.TabIndex = 1;
            this.DdlEmpleados.SelectedIndexChanged += new System.EventHandler(this.DdlEmpleados_SelectedIndexChanged);
            // 
            // LblDedo
            // 
            this.LblDedo.AutoSize = true;
            this.LblDedo.Location = new System.Drawing.Point(12, 67);
            this.LblDedo.Name = "LblDedo";
            this.LblDedo.Text = "Dedo:";
            // 
            // DdlDedo
            // 
            this.DdlDedo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlDedo.Items.AddRange(new object[] {
            "Pulgar derecho",
            "Índice derecho",
            "Medio derecho",
            "Anular derecho",
            "Meñique derecho",
            "Pulgar izquierdo",
            "Índice izquierdo",
            "Medio izquierdo",
            "Anular izquierdo",
            "Meñique izquierdo"});
            this.DdlDedo.Location = new System.Drawing.Point(90, 64);
            this.DdlDedo.Name = "DdlDedo";
            this.DdlDedo.Size = new System.Drawing.Size(260, 21);
            this.DdlDedo.TabIndex = 2;
            // 
            // PbxHuella
            // 
            this.PbxHuella.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PbxHuella.Location = new System.Drawing.Point(370, 36);
            this.PbxHuella.Name = "PbxHuella";
            this.PbxHuella.Size = new System.Drawing.Size(138, 160);
            this.PbxHuella.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // LblEstado
            // 
            this.LblEstado.AutoSize = true;
            this.LblEstado.Location = new System.Drawing.Point(12, 95);
            this.LblEstado.Name = "LblEstado";
            this.LblEstado.Text = "";
            // 
            // DgvHuellas
            // 
            this.DgvHuellas.AllowUserToAddRows = false;
            this.DgvHuellas.AllowUserToDeleteRows = false;
            this.DgvHuellas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DgvHuellas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Clave,
            this.Dedo});
            this.DgvHuellas.Location = new System.Drawing.Point(12, 120);
            this.DgvHuellas.MultiSelect = false;
            this.DgvHuellas.Name = "DgvHuellas";
            this.DgvHuellas.ReadOnly = true;
            this.DgvHuellas.RowHeadersVisible = false;
            this.DgvHuellas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvHuellas.Size = new System.Drawing.Size(338, 150);
            this.DgvHuellas.TabIndex = 3;
            // 
            // Clave
            // 
            this.Clave.HeaderText = "Clave";
            this.Clave.Name = "Clave";
            this.Clave.Visible = false;
            // 
            // Dedo
            // 
            this.Dedo.HeaderText = "Huellas registradas";
            this.Dedo.Name = "Dedo";
            // 
            // Asistente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 282);
            this.Controls.Add(this.DgvHuellas);
            this.Controls.Add(this.LblEstado);
            this.Controls.Add(this.PbxHuella);
            this.Controls.Add(this.DdlDedo);
            this.Controls.Add(this.LblDedo);
            this.Controls.Add(this.DdlEmpleados);
            this.Controls.Add(this.LblEmpleado);
            this.Controls.Add(this.TsOperaciones);
            this.Name = "Asistente";
            this.Text = "Asistente de Huella";
            this.Load += new System.EventHandler(this.Asistente_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Asistente_FormClosing);
            this.TsOperaciones.ResumeLayout(false);
            this.TsOperaciones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbxHuella)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvHuellas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.ToolStripButton TsbCapturar;
        private System.Windows.Forms.ToolStripButton TsbGuardar;
        private System.Windows.Forms.ToolStripButton TsbEliminar;
        private System.Windows.Forms.ToolStripButton TsbSalir;
        private System.Windows.Forms.Label LblEmpleado;
        private System.Windows.Forms.ComboBox DdlEmpleados;
        private System.Windows.Forms.Label LblDedo;
        private System.Windows.Forms.ComboBox DdlDedo;
        private System.Windows.Forms.PictureBox PbxHuella;
        private System.Windows.Forms.Label LblEstado;
        private System.Windows.Forms.DataGridView DgvHuellas;
        private System.Windows.Forms.DataGridViewTextBoxColumn Clave;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dedo;
    }
}
