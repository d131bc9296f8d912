namespace PribeZa
{
    partial class Bitacora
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
            this.TsbBuscar = new System.Windows.Forms.ToolStripButton();
            this.TsbExportar = new System.Windows.Forms.ToolStripButton();
            this.TsbEliminar = new System.Windows.Forms.ToolStripButton();
            this.TsbSalir = new System.Windows.Forms.ToolStripButton();
            this.LblDel = new System.Windows.Forms.Label();
            this.DtpInicio = new System.Windows.Forms.DateTimePicker();
            this.LblAl = new System.Windows.Forms.Label();
            this.DtpFin = new System.Windows.Forms.DateTimePicker();
            this.DgvBitacora = new System.Windows.Forms.DataGridView();
            this.Fecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Lector = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Evento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Descripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvBitacora)).BeginInit();
            // 
            // TsOperaciones
            // 
            this.TsOperaciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbBuscar,
            this.TsbExportar,
            this.TsbEliminar,
            this.TsbSalir});
            this.TsOperaciones.Location = new System.Drawing.Point(0, 0);
            this.TsOperaciones.Name = "TsOperaciones";
            this.TsOperaciones.TabIndex = 0;
            // 
            // TsbBuscar
            // 
            this.TsbBuscar.Text = "Buscar";
            this.TsbBuscar.Name = "TsbBuscar";
            this.TsbBuscar.Click += new System.EventHandler(this.TsbBuscar_Click);
            // 
            // TsbExportar
            // 
            this.TsbExportar.Text = "Exportar";
            this.TsbExportar.Name = "TsbExportar";
            this.TsbExportar.Click += new System.EventHandler(this.TsbExportar_Click);
            // 
            // TsbEliminar
            // 
            this.TsbEliminar.Text = "Eliminar";
            this.TsbEliminar.Name = "TsbEliminar";
            this.TsbEliminar.Click += new System.EventHandler(this.TsbEliminar_Click);
            // 
            // TsbSalir
            // 
            this.TsbSalir.Text = "Salir";
            this.TsbSalir.Name = "TsbSalir";
            this.TsbSalir.Click += new System.EventHandler(this.TsbSalir_Click);
            // 
            // LblDel
            // 
            this.LblDel.AutoSize = true;
            this.LblDel.Location = new System.Drawing.Point(12, 39);
            this.LblDel.Text = "Del:";
            this.LblDel.Name = "LblDel";
            this.LblDel.TabIndex = 5;
            // 
            // DtpInicio
            // 
            this.DtpInicio.Location = new System.Drawing.Point(60, 36);
            this.DtpInicio.Size = new System.Drawing.Size(120, 20);
            this.DtpInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DtpInicio.Name = "DtpInicio";
            this.DtpInicio.TabIndex = 6;
            // 
            // LblAl
            // 
            this.LblAl.AutoSize = true;
            this.LblAl.Location = new System.Drawing.Point(200, 39);
            this.LblAl.Text = "al:";
            this.LblAl.Name = "LblAl";
            this.LblAl.TabIndex = 7;
            // 
            // DtpFin
            // 
            this.DtpFin.Location = new System.Drawing.Point(230, 36);
            this.DtpFin.Size = new System.Drawing.Size(120, 20);
            this.DtpFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DtpFin.Name = "DtpFin";
            this.DtpFin.TabIndex = 8;
            // 
            // DgvBitacora
            // 
            this.DgvBitacora.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Fecha,
            this.Lector,
            this.Evento,
            this.Descripcion});
            this.DgvBitacora.Location = new System.Drawing.Point(12, 66);
            this.DgvBitacora.Size = new System.Drawing.Size(718, 330);
            this.DgvBitacora.AllowUserToAddRows = false;
            this.DgvBitacora.AllowUserToDeleteRows = false;
            this.DgvBitacora.ReadOnly = true;
            this.DgvBitacora.RowHeadersVisible = false;
            this.DgvBitacora.MultiSelect = false;
            this.DgvBitacora.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvBitacora.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DgvBitacora.Name = "DgvBitacora";
            this.DgvBitacora.TabIndex = 9;
            // 
            // Fecha
            // 
            this.Fecha.HeaderText = "Fecha";
            this.Fecha.Name = "Fecha";
            // 
            // Lector
            // 
            this.Lector.HeaderText = "Dispositivo";
            this.Lector.Name = "Lector";
            // 
            // Evento
            // 
            this.Evento.HeaderText = "Evento";
            this.Evento.Name = "Evento";
            // 
            // Descripcion
            // 
            this.Descripcion.HeaderText = "Descripción";
            this.Descripcion.Name = "Descripcion";
            // 
            // Bitacora
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 408);
            this.Controls.Add(this.DgvBitacora);
            this.Controls.Add(this.DtpFin);
            this.Controls.Add(this.LblAl);
            this.Controls.Add(this.DtpInicio);
            this.Controls.Add(this.LblDel);
            this.Controls.Add(this.TsOperaciones);
            this.Name = "Bitacora";
            this.Text = "Bitácora del Dispositivo";
            this.Load += new System.EventHandler(this.Bitacora_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DgvBitacora)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.ToolStripButton TsbBuscar;
        private System.Windows.Forms.ToolStripButton TsbExportar;
        private System.Windows.Forms.ToolStripButton TsbEliminar;
        private System.Windows.Forms.ToolStripButton TsbSalir;
        private System.Windows.Forms.Label LblDel;
        private System.Windows.Forms.DateTimePicker DtpInicio;
        private System.Windows.Forms.Label LblAl;
        private System.Windows.Forms.DateTimePicker DtpFin;
        private System.Windows.Forms.DataGridView DgvBitacora;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn Lector;
        private System.Windows.Forms.DataGridViewTextBoxColumn Evento;
        private System.Windows.Forms.DataGridViewTextBoxColumn Descripcion;
    }
}
