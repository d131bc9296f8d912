namespace PribeZa
{
    partial class Permisos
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
            this.TsbReporte = new System.Windows.Forms.ToolStripButton();
            this.TsbSalir = new System.Windows.Forms.ToolStripButton();
            this.LblEmpleados = new System.Windows.Forms.Label();
            this.TxtEmpleados = new System.Windows.Forms.TextBox();
            this.BtnBuscarEmpleados = new System.Windows.Forms.Button();
            this.DgvPermisos = new System.Windows.Forms.DataGridView();
            this.Clave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Inicio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Motivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LblTipo = new System.Windows.Forms.Label();
            this.DdlTipo = new System.Windows.Forms.ComboBox();
            this.LblFechas = new System.Windows.Forms.Label();
            this.McaFecha = new System.Windows.Forms.MonthCalendar();
            this.LblHoraInicio = new System.Windows.Forms.Label();
            this.DtpHoraInicio = new System.Windows.Forms.DateTimePicker();
            this.LblDuracion = new System.Windows.Forms.Label();
            this.NudDuracion = new System.Windows.Forms.NumericUpDown();
            this.LblLimite = new System.Windows.Forms.Label();
            this.DtpLimite = new System.Windows.Forms.DateTimePicker();
            this.LblPorcentaje = new System.Windows.Forms.Label();
            this.NudPorcentaje = new System.Windows.Forms.NumericUpDown();
            this.LblTipoIncapacidad = new System.Windows.Forms.Label();
            this.DdlTipoIncapacidad = new System.Windows.Forms.ComboBox();
            this.LblMotivo = new System.Windows.Forms.Label();
            this.TxtMotivo = new System.Windows.Forms.TextBox();
            this.LblPersona = new System.Windows.Forms.Label();
            this.TxtPersona = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvPermisos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudDuracion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudPorcentaje)).BeginInit();
            // 
            // TsOperaciones
            // 
            this.TsOperaciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbNuevo,
            this.TsbGuardar,
            this.TsbEliminar,
            this.TsbReporte,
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
            // LblEmpleados
            // 
            this.LblEmpleados.AutoSize = true;
            this.LblEmpleados.Location = new System.Drawing.Point(12, 39);
            this.LblEmpleados.Text = "Empleado:";
            this.LblEmpleados.Name = "LblEmpleados";
            this.LblEmpleados.TabIndex = 6;
            // 
            // TxtEmpleados
            // 
            this.TxtEmpleados.Location = new System.Drawing.Point(120, 36);
            this.TxtEmpleados.Size = new System.Drawing.Size(420, 20);
            this.TxtEmpleados.ReadOnly = true;
            this.TxtEmpleados.Name = "TxtEmpleados";
            this.TxtEmpleados.TabIndex = 7;
            // 
            // BtnBuscarEmpleados
            // 
            this.BtnBuscarEmpleados.Location = new System.Drawing.Point(550, 34);
            this.BtnBuscarEmpleados.Size = new System.Drawing.Size(80, 23);
            this.BtnBuscarEmpleados.Text = "Buscar";
            this.BtnBuscarEmpleados.Name = "BtnBuscarEmpleados";
            this.BtnBuscarEmpleados.TabIndex = 8;
            this.BtnBuscarEmpleados.Click += new System.EventHandler(this.BtnBuscarEmpleados_Click);
            // 
            // DgvPermisos
            // 
            this.DgvPermisos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Clave,
            this.Nombre,
            this.Tipo,
            this.Inicio,
            this.Fin,
            this.Motivo});
            this.DgvPermisos.Location = new System.Drawing.Point(12, 66);
            this.DgvPermisos.Size = new System.Drawing.Size(618, 130);
            this.DgvPermisos.AllowUserToAddRows = false;
            this.DgvPermisos.AllowUserToDeleteRows = false;
            this.DgvPermisos.ReadOnly = true;
            this.DgvPermisos.RowHeadersVisible = false;
            this.DgvPermisos.MultiSelect = false;
            this.DgvPermisos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvPermisos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DgvPermisos.Name = "DgvPermisos";
            this.DgvPermisos.TabIndex = 9;
            // 
            // Clave
            // 
            this.Clave.HeaderText = "Clave";
            this.Clave.Name = "Clave";
            this.Clave.Visible = false;
            // 
            // Nombre
            // 
            this.Nombre.HeaderText = "Empleado";
            this.Nombre.Name = "Nombre";
            // 
            // Tipo
            // 
            this.Tipo.HeaderText = "Tipo";
            this.Tipo.Name = "Tipo";
            // 
            // Inicio
            // 
            this.Inicio.HeaderText = "Inicio";
            this.Inicio.Name = "Inicio";
            // 
            // Fin
            // 
            this.Fin.HeaderText = "Fin";
            this.Fin.Name = "Fin";
            // 
            // Motivo
            // 
            this.Motivo.HeaderText = "Motivo";
            this.Motivo.Name = "Motivo";
            // 
            // LblTipo
            // 
            this.LblTipo.AutoSize = true;
            this.LblTipo.Location = new System.Drawing.Point(12, 209);
            this.LblTipo.Text = "Tipo:";
            this.LblTipo.Name = "LblTipo";
            this.LblTipo.TabIndex = 10;
            // 
            // DdlTipo
            // 
            this.DdlTipo.Location = new System.Drawing.Point(120, 206);
            this.DdlTipo.Size = new System.Drawing.Size(300, 21);
            this.DdlTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlTipo.Items.AddRange(new object[] {
            "Llegar tarde",
            "Salir temprano",
            "Salida personal",
            "No asistir al trabajo sin goce de sueldo",
            "No asistir al trabajo con goce de sueldo",
            "Tiempo extra",
            "Tiempo extra (H. Variable)",
            "Incapacidad",
            "Periodo de vacaciones",
            "Acumular tiempo laboral",
            "Acumular tiempo laboral (H. Variable)",
            "Tomar tiempo de comida como laboral"});
            this.DdlTipo.Name = "DdlTipo";
            this.DdlTipo.TabIndex = 11;
            // 
            // LblFechas
            // 
            this.LblFechas.AutoSize = true;
            this.LblFechas.Location = new System.Drawing.Point(12, 237);
            this.LblFechas.Text = "Fechas:";
            this.LblFechas.Name = "LblFechas";
            this.LblFechas.TabIndex = 12;
            // 
            // McaFecha
            // 
            this.McaFecha.Location = new System.Drawing.Point(120, 234);
            this.McaFecha.MaxSelectionCount = 366;
            this.McaFecha.Name = "McaFecha";
            this.McaFecha.TabIndex = 13;
            // 
            // LblHoraInicio
            // 
            this.LblHoraInicio.AutoSize = true;
            this.LblHoraInicio.Location = new System.Drawing.Point(400, 240);
            this.LblHoraInicio.Text = "Hora de inicio:";
            this.LblHoraInicio.Name = "LblHoraInicio";
            this.LblHoraInicio.TabIndex = 14;
            // 
            // DtpHoraInicio
            // 
            this.DtpHoraInicio.Location = new System.Drawing.Point(520, 237);
            this.DtpHoraInicio.Size = new System.Drawing.Size(110, 20);
            this.DtpHoraInicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtpHoraInicio.CustomFormat = "HH:mm";
            this.DtpHoraInicio.ShowUpDown = true;
            this.DtpHoraInicio.Name = "DtpHoraInicio";
            this.DtpHoraInicio.TabIndex = 15;
            // 
            // LblDuracion
            // 
            this.LblDuracion.AutoSize = true;
            this.LblDuracion.Location = new System.Drawing.Point(400, 268);
            this.LblDuracion.Text = "Duración (minutos):";
            this.LblDuracion.Name = "LblDuracion";
            this.LblDuracion.TabIndex = 16;
            // 
            // NudDuracion
            // 
            this.NudDuracion.Location = new System.Drawing.Point(520, 265);
            this.NudDuracion.Size = new System.Drawing.Size(110, 20);
            this.NudDuracion.Maximum = new decimal(new int[] {1440, 0, 0, 0});
            this.NudDuracion.Name = "NudDuracion";
            this.NudDuracion.TabIndex = 17;
            // 
            // LblLimite
            // 
            this.LblLimite.AutoSize = true;
            this.LblLimite.Location = new System.Drawing.Point(400, 296);
            this.LblLimite.Text = "Tolerancia:";
            this.LblLimite.Name = "LblLimite";
            this.LblLimite.TabIndex = 18;
            // 
            // DtpLimite
            // 
            this.DtpLimite.Location = new System.Drawing.Point(520, 293);
            this.DtpLimite.Size = new System.Drawing.Size(110, 20);
            this.DtpLimite.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtpLimite.CustomFormat = "HH:mm";
            this.DtpLimite.ShowUpDown = true;
            this.DtpLimite.Name = "DtpLimite";
            this.DtpLimite.TabIndex = 19;
            // 
            // LblPorcentaje
            // 
            this.LblPorcentaje.AutoSize = true;
            this.LblPorcentaje.Location = new System.Drawing.Point(400, 324);
            this.LblPorcentaje.Text = "Pago de incapacidad (%):";
            this.LblPorcentaje.Name = "LblPorcentaje";
            this.LblPorcentaje.TabIndex = 20;
            // 
            // NudPorcentaje
            // 
            this.NudPorcentaje.Location = new System.Drawing.Point(520, 321);
            this.NudPorcentaje.Size = new System.Drawing.Size(110, 20);
            this.NudPorcentaje.Name = "NudPorcentaje";
            this.NudPorcentaje.TabIndex = 21;
            // 
            // LblTipoIncapacidad
            // 
            this.LblTipoIncapacidad.AutoSize = true;
            this.LblTipoIncapacidad.Location = new System.Drawing.Point(400, 352);
            this.LblTipoIncapacidad.Text = "Incapacidad:";
            this.LblTipoIncapacidad.Name = "LblTipoIncapacidad";
            this.LblTipoIncapacidad.TabIndex = 22;
            // 
            // DdlTipoIncapacidad
            // 
            this.DdlTipoIncapacidad.Location = new System.Drawing.Point(520, 349);
            this.DdlTipoIncapacidad.Size = new System.Drawing.Size(110, 21);
            this.DdlTipoIncapacidad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlTipoIncapacidad.Items.AddRange(new object[] {
            "Riesgo de trabajo",
            "Maternidad",
            "Enfermedad general"});
            this.DdlTipoIncapacidad.Name = "DdlTipoIncapacidad";
            this.DdlTipoIncapacidad.TabIndex = 23;
            // 
            // LblMotivo
            // 
            this.LblMotivo.AutoSize = true;
            this.LblMotivo.Location = new System.Drawing.Point(12, 409);
            this.LblMotivo.Text = "Motivo:";
            this.LblMotivo.Name = "LblMotivo";
            this.LblMotivo.TabIndex = 24;
            // 
            // TxtMotivo
            // 
            this.TxtMotivo.Location = new System.Drawing.Point(120, 406);
            this.TxtMotivo.Size = new System.Drawing.Size(510, 20);
            this.TxtMotivo.MaxLength = 500;
            this.TxtMotivo.Name = "TxtMotivo";
            this.TxtMotivo.TabIndex = 25;
            // 
            // LblPersona
            // 
            this.LblPersona.AutoSize = true;
            this.LblPersona.Location = new System.Drawing.Point(12, 437);
            this.LblPersona.Text = "Persona que autoriza:";
            this.LblPersona.Name = "LblPersona";
            this.LblPersona.TabIndex = 26;
            // 
            // TxtPersona
            // 
            this.TxtPersona.Location = new System.Drawing.Point(120, 434);
            this.TxtPersona.Size = new System.Drawing.Size(510, 20);
            this.TxtPersona.MaxLength = 200;
            this.TxtPersona.Name = "TxtPersona";
            this.TxtPersona.TabIndex = 27;
            // 
            // Permisos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 470);
            this.Controls.Add(this.TxtPersona);
            this.Controls.Add(this.LblPersona);
            this.Controls.Add(this.TxtMotivo);
            this.Controls.Add(this.LblMotivo);
            this.Controls.Add(this.DdlTipoIncapacidad);
            this.Controls.Add(this.LblTipoIncapacidad);
            this.Controls.Add(this.NudPorcentaje);
            this.Controls.Add(this.LblPorcentaje);
            this.Controls.Add(this.DtpLimite);
            this.Controls.Add(this.LblLimite);
            this.Controls.Add(this.NudDuracion);
            this.Controls.Add(this.LblDuracion);
            this.Controls.Add(this.DtpHoraInicio);
            this.Controls.Add(this.LblHoraInicio);
            this.Controls.Add(this.McaFecha);
            this.Controls.Add(this.LblFechas);
            this.Controls.Add(this.DdlTipo);
            this.Controls.Add(this.LblTipo);
            this.Controls.Add(this.DgvPermisos);
            this.Controls.Add(this.BtnBuscarEmpleados);
            this.Controls.Add(this.TxtEmpleados);
            this.Controls.Add(this.LblEmpleados);
            this.Controls.Add(this.TsOperaciones);
            this.Name = "Permisos";
            this.Text = "Permisos y Vacaciones";
            this.Load += new System.EventHandler(this.Permisos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DgvPermisos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudDuracion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudPorcentaje)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.ToolStripButton TsbNuevo;
        private System.Windows.Forms.ToolStripButton TsbGuardar;
        private System.Windows.Forms.ToolStripButton TsbEliminar;
        private System.Windows.Forms.ToolStripButton TsbReporte;
        private System.Windows.Forms.ToolStripButton TsbSalir;
        private System.Windows.Forms.Label LblEmpleados;
        private System.Windows.Forms.TextBox TxtEmpleados;
        private System.Windows.Forms.Button BtnBuscarEmpleados;
        private System.Windows.Forms.DataGridView DgvPermisos;
        private System.Windows.Forms.DataGridViewTextBoxColumn Clave;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Inicio;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fin;
        private System.Windows.Forms.DataGridViewTextBoxColumn Motivo;
        private System.Windows.Forms.Label LblTipo;
        private System.Windows.Forms.ComboBox DdlTipo;
        private System.Windows.Forms.Label LblFechas;
        private System.Windows.Forms.MonthCalendar McaFecha;
        private System.Windows.Forms.Label LblHoraInicio;
        private System.Windows.Forms.DateTimePicker DtpHoraInicio;
        private System.Windows.Forms.Label LblDuracion;
        private System.Windows.Forms.NumericUpDown NudDuracion;
        private System.Windows.Forms.Label LblLimite;
        private System.Windows.Forms.DateTimePicker DtpLimite;
        private System.Windows.Forms.Label LblPorcentaje;
        private System.Windows.Forms.NumericUpDown NudPorcentaje;
        private System.Windows.Forms.Label LblTipoIncapacidad;
        private System.Windows.Forms.ComboBox DdlTipoIncapacidad;
        private System.Windows.Forms.Label LblMotivo;
        private System.Windows.Forms.TextBox TxtMotivo;
        private System.Windows.Forms.Label LblPersona;
        private System.Windows.Forms.TextBox TxtPersona;
    }
}
