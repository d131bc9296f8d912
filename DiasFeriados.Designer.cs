namespace PribeZa
{
    partial class DiasFeriados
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
            this.TsbReporte = new System.Windows.Forms.ToolStripButton();
            this.TsbSalir = new System.Windows.Forms.ToolStripButton();
            this.LblFecha = new System.Windows.Forms.Label();
            this.DtpFecha = new System.Windows.Forms.DateTimePicker();
            this.LblComentario = new System.Windows.Forms.Label();
            this.TxtComentario = new System.Windows.Forms.TextBox();
            this.CbxActivo = new System.Windows.Forms.CheckBox();
            this.DgvDiasFeriados = new System.Windows.Forms.DataGridView();
            this.Clave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Comentario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Estado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TsOperaciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvDiasFeriados)).BeginInit();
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
            this.TsbReporte,
            this.TsbSalir});
            this.TsOperaciones.Location = new System.Drawing.Point(0, 0);
            this.TsOperaciones.Name = "TsOperaciones";
            this.TsOperaciones.Size = new System.Drawing.Size(560, 25);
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
            // TsbReporte
            // 
            this.TsbReporte.Name = "TsbReporte";
            this.TsbReporte.Text = "Reporte";
            this.TsbReporte.Click += new System.EventHandler(this.TsbReporte_Click);
            // 
            // TsbSalir
            // 
            this.TsbSalir.Name = "TsbSalir";
            this.TsbSalir.Text = "Salir";
            this.TsbSalir.Click += new System.EventHandler(this.TsbSalir_Click);
            // 
            // LblFecha
            // 
            this.LblFecha.AutoSize = true;
            this.LblFecha.Location = new System.Drawing.Point(12, 39);
            this.LblFecha.Text = "Fecha:";
            this.LblFecha.Name = "LblFecha";
            this.LblFecha.TabIndex = 1;
            // 
            // DtpFecha
            // 
            this.DtpFecha.Location = new System.Drawing.Point(180, 36);
            this.DtpFecha.Size = new System.Drawing.Size(120, 20);
            this.DtpFecha.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DtpFecha.Name = "DtpFecha";
            this.DtpFecha.TabIndex = 2;
            // 
            // LblComentario
            // 
            this.LblComentario.AutoSize = true;
            this.LblComentario.Location = new System.Drawing.Point(12, 67);
            this.LblComentario.Text = "Comentario:";
            this.LblComentario.Name = "LblComentario";
            this.LblComentario.TabIndex = 3;
            // 
            // TxtComentario
            // 
            this.TxtComentario.Location = new System.Drawing.Point(180, 64);
            this.TxtComentario.Size = new System.Drawing.Size(260, 20);
            this.TxtComentario.MaxLength = 300;
            this.TxtComentario.Name = "TxtComentario";
            this.TxtComentario.TabIndex = 4;
            // 
            // CbxActivo
            // 
            this.CbxActivo.Location = new System.Drawing.Point(12, 92);
            this.CbxActivo.Size = new System.Drawing.Size(120, 20);
            this.CbxActivo.Text = "Activo";
            this.CbxActivo.Checked = true;
            this.CbxActivo.Name = "CbxActivo";
            this.CbxActivo.TabIndex = 5;
            // 
            // DgvDiasFeriados
            // 
            this.DgvDiasFeriados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Clave,
            this.Fecha,
            this.Comentario,
            this.Estado});
            this.DgvDiasFeriados.AllowUserToAddRows = false;
            this.DgvDiasFeriados.AllowUserToDeleteRows = false;
            this.DgvDiasFeriados.ReadOnly = true;
            this.DgvDiasFeriados.RowHeadersVisible = false;
            this.DgvDiasFeriados.MultiSelect = false;
            this.DgvDiasFeriados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvDiasFeriados.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DgvDiasFeriados.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DgvDiasFeriados.Location = new System.Drawing.Point(12, 124);
            this.DgvDiasFeriados.Size = new System.Drawing.Size(536, 284);
            this.DgvDiasFeriados.Name = "DgvDiasFeriados";
            this.DgvDiasFeriados.SelectionChanged += new System.EventHandler(this.DgvDiasFeriados_SelectionChanged);
            this.DgvDiasFeriados.TabIndex = 6;
            // 
            // Clave
            // 
            this.Clave.HeaderText = "Clave";
            this.Clave.Name = "Clave";
            this.Clave.ReadOnly = true;
            this.Clave.Visible = false;
            // 
            // Fecha
            // 
            this.Fecha.HeaderText = "Fecha";
            this.Fecha.Name = "Fecha";
            this.Fecha.ReadOnly = true;
            // 
            // Comentario
            // 
            this.Comentario.HeaderText = "Comentario";
            this.Comentario.Name = "Comentario";
            this.Comentario.ReadOnly = true;
            // 
            // Estado
            // 
            this.Estado.HeaderText = "Estado";
            this.Estado.Name = "Estado";
            this.Estado.ReadOnly = true;
            // 
            // DiasFeriados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 420);
            this.Controls.Add(this.DgvDiasFeriados);
            this.Controls.Add(this.CbxActivo);
            this.Controls.Add(this.TxtComentario);
            this.Controls.Add(this.LblComentario);
            this.Controls.Add(this.DtpFecha);
            this.Controls.Add(this.LblFecha);
            this.Controls.Add(this.TsOperaciones);
            this.KeyPreview = true;
            this.Name = "DiasFeriados";
            this.Text = "Días Feriados";
            this.Load += new System.EventHandler(this.DiasFeriados_Load);
            this.TsOperaciones.ResumeLayout(false);
            this.TsOperaciones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvDiasFeriados)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.ToolStripButton TsbNuevo;
        private System.Windows.Forms.ToolStripButton TsbEditar;
        private System.Windows.Forms.ToolStripButton TsbGuardar;
        private System.Windows.Forms.ToolStripButton TsbEliminar;
        private System.Windows.Forms.ToolStripButton TsbReporte;
        private System.Windows.Forms.ToolStripButton TsbSalir;
        private System.Windows.Forms.Label LblFecha;
        private System.Windows.Forms.DateTimePicker DtpFecha;
        private System.Windows.Forms.Label LblComentario;
        private System.Windows.Forms.TextBox TxtComentario;
        private System.Windows.Forms.CheckBox CbxActivo;
        private System.Windows.Forms.DataGridView DgvDiasFeriados;
        private System.Windows.Forms.DataGridViewTextBoxColumn Clave;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn Comentario;
        private System.Windows.Forms.DataGridViewTextBoxColumn Estado;
    }
}
