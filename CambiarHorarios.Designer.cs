namespace PribeZa
{
    partial class CambiarHorarios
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
            this.TsbCargar = new System.Windows.Forms.ToolStripButton();
            this.TsbQuitar = new System.Windows.Forms.ToolStripButton();
            this.TsbGuardar = new System.Windows.Forms.ToolStripButton();
            this.TsbSalir = new System.Windows.Forms.ToolStripButton();
            this.LblHorarios = new System.Windows.Forms.Label();
            this.DdlHorarios = new System.Windows.Forms.ComboBox();
            this.LblFecha = new System.Windows.Forms.Label();
            this.DtpFecha = new System.Windows.Forms.DateTimePicker();
            this.DgvEmpleados = new System.Windows.Forms.DataGridView();
            this.Clave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumeroEmpleado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Horario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TsOperaciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvEmpleados)).BeginInit();
            this.SuspendLayout();
            // 
            // TsOperaciones
            // 
            this.TsOperaciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbCargar,
            this.TsbQuitar,
            this.TsbGuardar,
            this.TsbSalir});
            this.TsOperaciones.Location = new System.Drawing.Point(0, 0);
            this.TsOperaciones.Name = "TsOperaciones";
            this.TsOperaciones.Size = new System.Drawing.Size(560, 25);
            this.TsOperaciones.TabIndex = 0;
            // 
            // TsbCargar
            // 
            this.TsbCargar.Name = "TsbCargar";
            this.TsbCargar.Text = "Agregar empleados";
            this.TsbCargar.Click += new System.EventHandler(this.TsbCargar_Click);
            // 
            // TsbQuitar
            // 
            this.TsbQuitar.Name = "TsbQuitar";
            this.TsbQuitar.Text = "Quitar";
            this.TsbQuitar.Click += new System.EventHandler(this.TsbQuitar_Click);
            // 
            // TsbGuardar
            // 
            this.TsbGuardar.Name = "TsbGuardar";
            this.TsbGuardar.Text = "Guardar";
            this.TsbGuardar.Click += new System.EventHandler(this.TsbGuardar_Click);
            // 
            // TsbSalir
            // 
            this.TsbSalir.Name = "TsbSalir";
            this.TsbSalir.Text = "Salir";
            this.TsbSalir.Click += new System.EventHandler(this.TsbSalir_Click);
            // 
            // LblHorarios
            // 
            this.LblHorarios.AutoSize = true;
            this.LblHorarios.Location = new System.Drawing.Point(12, 39);
            this.LblHorarios.Text = "Horario nuevo:";
            this.LblHorarios.Name = "LblHorarios";
            this.LblHorarios.TabIndex = 1;
            // 
            // DdlHorarios
            // 
            this.DdlHorarios.Location = new System.Drawing.Point(180, 36);
            this.DdlHorarios.Size = new System.Drawing.Size(260, 20);
            this.DdlHorarios.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlHorarios.Name = "DdlHorarios";
            this.DdlHorarios.TabIndex = 2;
            // 
            // LblFecha
            // 
            this.LblFecha.AutoSize = true;
            this.LblFecha.Location = new System.Drawing.Point(12, 67);
            this.LblFecha.Text = "A partir del:";
            this.LblFecha.Name = "LblFecha";
            this.LblFecha.TabIndex = 3;
            // 
            // DtpFecha
            // 
            this.DtpFecha.Location = new System.Drawing.Point(180, 64);
            this.DtpFecha.Size = new System.Drawing.Size(120, 20);
            this.DtpFecha.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DtpFecha.Name = "DtpFecha";
            this.DtpFecha.TabIndex = 4;
            // 
            // DgvEmpleados
            // 
            this.DgvEmpleados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Clave,
            this.NumeroEmpleado,
            this.Nombre,
            this.Horario});
            this.DgvEmpleados.AllowUserToAddRows = false;
            this.DgvEmpleados.AllowUserToDeleteRows = false;
            this.DgvEmpleados.ReadOnly = true;
            this.DgvEmpleados.RowHeadersVisible = false;
            this.DgvEmpleados.MultiSelect = false;
            this.DgvEmpleados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvEmpleados.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DgvEmpleados.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DgvEmpleados.Location = new System.Drawing.Point(12, 96);
            this.DgvEmpleados.Size = new System.Drawing.Size(536, 292);
            this.DgvEmpleados.Name = "DgvEmpleados";
            this.DgvEmpleados.TabIndex = 5;
            // 
            // Clave
            // 
            this.Clave.HeaderText = "Clave";
            this.Clave.Name = "Clave";
            this.Clave.ReadOnly = true;
            this.Clave.Visible = false;
            // 
            // NumeroEmpleado
            // 
            this.NumeroEmpleado.HeaderText = "Número";
            this.NumeroEmpleado.Name = "NumeroEmpleado";
            this.NumeroEmpleado.ReadOnly = true;
            // 
            // Nombre
            // 
            this.Nombre.HeaderText = "Nombre";
            this.Nombre.Name = "Nombre";
            this.Nombre.ReadOnly = true;
            // 
            // Horario
            // 
            this.Horario.HeaderText = "Horario actual";
            this.Horario.Name = "Horario";
            this.Horario.ReadOnly = true;
            this.Horario.Visible = false;
            // 
            // CambiarHorarios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 400);
            this.Controls.Add(this.DgvEmpleados);
            this.Controls.Add(this.DtpFecha);
            this.Controls.Add(this.LblFecha);
            this.Controls.Add(this.DdlHorarios);
            this.Controls.Add(this.LblHorarios);
            this.Controls.Add(this.TsOperaciones);
            this.KeyPreview = true;
            this.Name = "CambiarHorarios";
            this.Text = "Cambiar Horarios";
            this.Load += new System.EventHandler(this.CambiarHorarios_Load);
            this.TsOperaciones.ResumeLayout(false);
            this.TsOperaciones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvEmpleados)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.ToolStripButton TsbCargar;
        private System.Windows.Forms.ToolStripButton TsbQuitar;
        private System.Windows.Forms.ToolStripButton TsbGuardar;
        private System.Windows.Forms.ToolStripButton TsbSalir;
        private System.Windows.Forms.Label LblHorarios;
        private System.Windows.Forms.ComboBox DdlHorarios;
        private System.Windows.Forms.Label LblFecha;
        private System.Windows.Forms.DateTimePicker DtpFecha;
        private System.Windows.Forms.DataGridView DgvEmpleados;
        private System.Windows.Forms.DataGridViewTextBoxColumn Clave;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumeroEmpleado;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn Horario;
    }
}
