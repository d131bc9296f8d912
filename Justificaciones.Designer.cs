namespace PribeZa
{
    partial class Justificaciones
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
            this.TsbGuardar = new System.Windows.Forms.ToolStripButton();
            this.TsbReporte = new System.Windows.Forms.ToolStripButton();
            this.TsbSalir = new System.Windows.Forms.ToolStripButton();
            this.LblEmpleado = new System.Windows.Forms.Label();
            this.TxtEmpleado = new System.Windows.Forms.TextBox();
            this.BtnBuscarEmpleados = new System.Windows.Forms.Button();
            this.LblDel = new System.Windows.Forms.Label();
            this.DtpInicio = new System.Windows.Forms.DateTimePicker();
            this.LblAl = new System.Windows.Forms.Label();
            this.DtpFin = new System.Windows.Forms.DateTimePicker();
            this.BtnCargar = new System.Windows.Forms.Button();
            this.DgvRegistros = new System.Windows.Forms.DataGridView();
            this.Clave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Evento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Incidencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Justificacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LblMotivo = new System.Windows.Forms.Label();
            this.TxtMotivo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvRegistros)).BeginInit();
            // 
            // TsOperaciones
            // 
            this.TsOperaciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbGuardar,
            this.TsbReporte,
            this.TsbSalir});
            this.TsOperaciones.Location = new System.Drawing.Point(0, 0);
            this.TsOperaciones.Name = "TsOperaciones";
            this.TsOperaciones.TabIndex = 0;
            // 
            // TsbGuardar
            // 
            this.TsbGuardar.Text = "Guardar";
            this.TsbGuardar.Name = "TsbGuardar";
            this.TsbGuardar.Click += new System.EventHandler(this.TsbGuardar_Click);
            // 
            // TsbReporte
            // 
            this.TsbReporte.Text = "Reporte";
            this.TsbReporte.Name = "TsbReporte";
            this.TsbReporte.Click += new System.EventHandler(this.TsbReporte_Click);
            // 
            // TsbSalir
            // 
            this.TsbSalir.Text = "Salir";
            this.TsbSalir.Name = "TsbSalir";
            this.TsbSalir.Click += new System.EventHandler(this.TsbSalir_Click);
            // 
            // LblEmpleado
            // 
            this.LblEmpleado.AutoSize = true;
            this.LblEmpleado.Location = new System.Drawing.Point(12, 39);
            this.LblEmpleado.Text = "Empleado:";
            this.LblEmpleado.Name = "LblEmpleado";
            this.LblEmpleado.TabIndex = 4;
            // 
            // TxtEmpleado
            // 
            this.TxtEmpleado.Location = new System.Drawing.Point(120, 36);
            this.TxtEmpleado.Size = new System.Drawing.Size(420, 20);
            this.TxtEmpleado.ReadOnly = true;
            this.TxtEmpleado.Name = "TxtEmpleado";
            this.TxtEmpleado.TabIndex = 5;
            // 
            // BtnBuscarEmpleados
            // 
            this.BtnBuscarEmpleados.Location = new System.Drawing.Point(550, 34);
            this.BtnBuscarEmpleados.Size = new System.Drawing.Size(80, 23);
            this.BtnBuscarEmpleados.Text = "Buscar";
            this.BtnBuscarEmpleados.Name = "BtnBuscarEmpleados";
            this.BtnBuscarEmpleados.TabIndex = 6;
            this.BtnBuscarEmpleados.Click += new System.EventHandler(this.BtnBuscarEmpleados_Click);
            // 
            // LblDel
            // 
            this.LblDel.AutoSize = true;
            this.LblDel.Location = new System.Drawing.Point(12, 69);
            this.LblDel.Text = "Del:";
            this.LblDel.Name = "LblDel";
            this.LblDel.TabIndex = 7;
            // 
            // DtpInicio
            // 
            this.DtpInicio.Location = new System.Drawing.Point(120, 66);
            this.DtpInicio.Size = new System.Drawing.Size(120, 20);
            this.DtpInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DtpInicio.Name = "DtpInicio";
            this.DtpInicio.TabIndex = 8;
            // 
            // LblAl
            // 
            this.LblAl.AutoSize = true;
            this.LblAl.Location = new System.Drawing.Point(260, 69);
            this.LblAl.Text = "al:";
            this.LblAl.Name = "LblAl";
            this.LblAl.TabIndex = 9;
            // 
            // DtpFin
            // 
            this.DtpFin.Location = new System.Drawing.Point(300, 66);
            this.DtpFin.Size = new System.Drawing.Size(120, 20);
            this.DtpFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DtpFin.Name = "DtpFin";
            this.DtpFin.TabIndex = 10;
            // 
            // BtnCargar
            // 
            this.BtnCargar.Location = new System.Drawing.Point(550, 64);
            this.BtnCargar.Size = new System.Drawing.Size(80, 23);
            this.BtnCargar.Text = "Cargar";
            this.BtnCargar.Name = "BtnCargar";
            this.BtnCargar.TabIndex = 11;
            this.BtnCargar.Click += new System.EventHandler(this.BtnCargar_Click);
            // 
            // DgvRegistros
            // 
            this.DgvRegistros.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Clave,
            this.Fecha,
            this.Evento,
            this.Incidencia,
            this.Justificacion});
            this.DgvRegistros.Location = new System.Drawing.Point(12, 96);
            this.DgvRegistros.Size = new System.Drawing.Size(618, 220);
            this.DgvRegistros.AllowUserToAddRows = false;
            this.DgvRegistros.AllowUserToDeleteRows = false;
            this.DgvRegistros.ReadOnly = true;
            this.DgvRegistros.RowHeadersVisible = false;
            this.DgvRegistros.MultiSelect = false;
            this.DgvRegistros.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvRegistros.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DgvRegistros.Name = "DgvRegistros";
            this.DgvRegistros.TabIndex = 12;
            // 
            // Clave
            // 
            this.Clave.HeaderText = "Clave";
            this.Clave.Name = "Clave";
            this.Clave.Visible = false;
            // 
            // Fecha
            // 
            this.Fecha.HeaderText = "Fecha";
            this.Fecha.Name = "Fecha";
            // 
            // Evento
            // 
            this.Evento.HeaderText = "Evento";
            this.Evento.Name = "Evento";
            // 
            // Incidencia
            // 
            this.Incidencia.HeaderText = "Incidencia";
            this.Incidencia.Name = "Incidencia";
            // 
            // Justificacion
            // 
            this.Justificacion.HeaderText = "Justificación";
            this.Justificacion.Name = "Justificacion";
            // 
            // LblMotivo
            // 
            this.LblMotivo.AutoSize = true;
            this.LblMotivo.Location = new System.Drawing.Point(12, 331);
            this.LblMotivo.Text = "Motivo:";
            this.LblMotivo.Name = "LblMotivo";
            this.LblMotivo.TabIndex = 13;
            // 
            // TxtMotivo
            // 
            this.TxtMotivo.Location = new System.Drawing.Point(120, 328);
            this.TxtMotivo.Size = new System.Drawing.Size(510, 20);
            this.TxtMotivo.MaxLength = 500;
            this.TxtMotivo.Name = "TxtMotivo";
            this.TxtMotivo.TabIndex = 14;
            // 
            // Justificaciones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 364);
            this.Controls.Add(this.TxtMotivo);
            this.Controls.Add(this.LblMotivo);
            this.Controls.Add(this.DgvRegistros);
            this.Controls.Add(this.BtnCargar);
            this.Controls.Add(this.DtpFin);
            this.Controls.Add(this.LblAl);
            this.Controls.Add(this.DtpInicio);
            this.Controls.Add(this.LblDel);
            this.Controls.Add(this.BtnBuscarEmpleados);
            this.Controls.Add(this.TxtEmpleado);
            this.Controls.Add(this.LblEmpleado);
            this.Controls.Add(this.TsOperaciones);
            this.Name = "Justificaciones";
            this.Text = "Justificaciones";
            this.Load += new System.EventHandler(this.Justificaciones_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DgvRegistros)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.ToolStripButton TsbGuardar;
        private System.Windows.Forms.ToolStripButton TsbReporte;
        private System.Windows.Forms.ToolStripButton TsbSalir;
        private System.Windows.Forms.Label LblEmpleado;
        private System.Windows.Forms.TextBox TxtEmpleado;
        private System.Windows.Forms.Button BtnBuscarEmpleados;
        private System.Windows.Forms.Label LblDel;
        private System.Windows.Forms.DateTimePicker DtpInicio;
        private System.Windows.Forms.Label LblAl;
        private System.Windows.Forms.DateTimePicker DtpFin;
        private System.Windows.Forms.Button BtnCargar;
        private System.Windows.Forms.DataGridView DgvRegistros;
        private System.Windows.Forms.DataGridViewTextBoxColumn Clave;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn Evento;
        private System.Windows.Forms.DataGridViewTextBoxColumn Incidencia;
        private System.Windows.Forms.DataGridViewTextBoxColumn Justificacion;
        private System.Windows.Forms.Label LblMotivo;
        private System.Windows.Forms.TextBox TxtMotivo;
    }
}
