namespace PribeZa
{
    partial class Horarios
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
            this.LblHorarios = new System.Windows.Forms.Label();
            this.DdlHorarios = new System.Windows.Forms.ComboBox();
            this.LblNombre = new System.Windows.Forms.Label();
            this.TxtNombre = new System.Windows.Forms.TextBox();
            this.LblTipoHorario = new System.Windows.Forms.Label();
            this.DdlTipoHorario = new System.Windows.Forms.ComboBox();
            this.LblNumeroHorarios = new System.Windows.Forms.Label();
            this.NudNumeroHorarios = new System.Windows.Forms.NumericUpDown();
            this.LblCuandoRotar = new System.Windows.Forms.Label();
            this.DdlCuandoRotar = new System.Windows.Forms.ComboBox();
            this.LblMinutosRetardo = new System.Windows.Forms.Label();
            this.NudMinutosRetardo = new System.Windows.Forms.NumericUpDown();
            this.LblMinutosFalta = new System.Windows.Forms.Label();
            this.NudMinutosFalta = new System.Windows.Forms.NumericUpDown();
            this.CbxAsistenciaPerfecta = new System.Windows.Forms.CheckBox();
            this.CbxContabilizar = new System.Windows.Forms.CheckBox();
            this.CbxReemplazar = new System.Windows.Forms.CheckBox();
            this.DtpReemplazar = new System.Windows.Forms.DateTimePicker();
            this.DgvTiempos = new System.Windows.Forms.DataGridView();
            this.Numero = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NombreDia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Laborable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.InicioDia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Entrada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Salida = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Comida = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SalidaComer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RegresoComer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FinDia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TsOperaciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvTiempos)).BeginInit();
            this.SuspendLayout();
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
            this.TsOperaciones.Size = new System.Drawing.Size(780, 25);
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
            // LblHorarios
            // 
            this.LblHorarios.AutoSize = true;
            this.LblHorarios.Location = new System.Drawing.Point(12, 39);
            this.LblHorarios.Text = "Horario:";
            this.LblHorarios.Name = "LblHorarios";
            this.LblHorarios.TabIndex = 1;
            // 
            // DdlHorarios
            // 
            this.DdlHorarios.Location = new System.Drawing.Point(180, 36);
            this.DdlHorarios.Size = new System.Drawing.Size(260, 20);
            this.DdlHorarios.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlHorarios.SelectedIndexChanged += new System.EventHandler(this.DdlHorarios_SelectedIndexChanged);
            this.DdlHorarios.Name = "DdlHorarios";
            this.DdlHorarios.TabIndex = 2;
            // 
            // LblNombre
            // 
            this.LblNombre.AutoSize = true;
            this.LblNombre.Location = new System.Drawing.Point(12, 67);
            this.LblNombre.Text = "Nombre:";
            this.LblNombre.Name = "LblNombre";
            this.LblNombre.TabIndex = 3;
            // 
            // TxtNombre
            // 
            this.TxtNombre.Location = new System.Drawing.Point(180, 64);
            this.TxtNombre.Size = new System.Drawing.Size(260, 20);
            this.TxtNombre.MaxLength = 100;
            this.TxtNombre.Name = "TxtNombre";
            this.TxtNombre.TabIndex = 4;
            // 
            // LblTipoHorario
            // 
            this.LblTipoHorario.AutoSize = true;
            this.LblTipoHorario.Location = new System.Drawing.Point(12, 95);
            this.LblTipoHorario.Text = "Tipo:";
            this.LblTipoHorario.Name = "LblTipoHorario";
            this.LblTipoHorario.TabIndex = 5;
            // 
            // DdlTipoHorario
            // 
            this.DdlTipoHorario.Location = new System.Drawing.Point(180, 92);
            this.DdlTipoHorario.Size = new System.Drawing.Size(120, 20);
            this.DdlTipoHorario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlTipoHorario.Items.AddRange(new object[] {
            "Fijo",
            "Rotativo"});
            this.DdlTipoHorario.Name = "DdlTipoHorario";
            this.DdlTipoHorario.TabIndex = 6;
            // 
            // LblNumeroHorarios
            // 
            this.LblNumeroHorarios.AutoSize = true;
            this.LblNumeroHorarios.Location = new System.Drawing.Point(12, 123);
            this.LblNumeroHorarios.Text = "Número de horarios:";
            this.LblNumeroHorarios.Name = "LblNumeroHorarios";
            this.LblNumeroHorarios.TabIndex = 7;
            // 
            // NudNumeroHorarios
            // 
            this.NudNumeroHorarios.Location = new System.Drawing.Point(180, 120);
            this.NudNumeroHorarios.Size = new System.Drawing.Size(60, 20);
            this.NudNumeroHorarios.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.NudNumeroHorarios.Maximum = new decimal(new int[] {4, 0, 0, 0});
            this.NudNumeroHorarios.ValueChanged += new System.EventHandler(this.NudNumeroHorarios_ValueChanged);
            this.NudNumeroHorarios.Name = "NudNumeroHorarios";
            this.NudNumeroHorarios.TabIndex = 8;
            // 
            // LblCuandoRotar
            // 
            this.LblCuandoRotar.AutoSize = true;
            this.LblCuandoRotar.Location = new System.Drawing.Point(12, 151);
            this.LblCuandoRotar.Text = "Rotar:";
            this.LblCuandoRotar.Name = "LblCuandoRotar";
            this.LblCuandoRotar.TabIndex = 9;
            // 
            // DdlCuandoRotar
            // 
            this.DdlCuandoRotar.Location = new System.Drawing.Point(180, 148);
            this.DdlCuandoRotar.Size = new System.Drawing.Size(120, 20);
            this.DdlCuandoRotar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlCuandoRotar.Items.AddRange(new object[] {
            "Cada semana",
            "Cada 15 días",
            "Cada mes"});
            this.DdlCuandoRotar.Name = "DdlCuandoRotar";
            this.DdlCuandoRotar.TabIndex = 10;
            // 
            // LblMinutosRetardo
            // 
            this.LblMinutosRetardo.AutoSize = true;
            this.LblMinutosRetardo.Location = new System.Drawing.Point(12, 179);
            this.LblMinutosRetardo.Text = "Minutos para retardo:";
            this.LblMinutosRetardo.Name = "LblMinutosRetardo";
            this.LblMinutosRetardo.TabIndex = 11;
            // 
            // NudMinutosRetardo
            // 
            this.NudMinutosRetardo.Location = new System.Drawing.Point(180, 176);
            this.NudMinutosRetardo.Size = new System.Drawing.Size(60, 20);
            this.NudMinutosRetardo.Maximum = new decimal(new int[] {600, 0, 0, 0});
            this.NudMinutosRetardo.Name = "NudMinutosRetardo";
            this.NudMinutosRetardo.TabIndex = 12;
            // 
            // LblMinutosFalta
            // 
            this.LblMinutosFalta.AutoSize = true;
            this.LblMinutosFalta.Location = new System.Drawing.Point(12, 207);
            this.LblMinutosFalta.Text = "Minutos para falta:";
            this.LblMinutosFalta.Name = "LblMinutosFalta";
            this.LblMinutosFalta.TabIndex = 13;
            // 
            // NudMinutosFalta
            // 
            this.NudMinutosFalta.Location = new System.Drawing.Point(180, 204);
            this.NudMinutosFalta.Size = new System.Drawing.Size(60, 20);
            this.NudMinutosFalta.Maximum = new decimal(new int[] {600, 0, 0, 0});
            this.NudMinutosFalta.Name = "NudMinutosFalta";
            this.NudMinutosFalta.TabIndex = 14;
            // 
            // CbxAsistenciaPerfecta
            // 
            this.CbxAsistenciaPerfecta.Location = new System.Drawing.Point(12, 232);
            this.CbxAsistenciaPerfecta.Size = new System.Drawing.Size(200, 20);
            this.CbxAsistenciaPerfecta.Text = "Asistencia perfecta";
            this.CbxAsistenciaPerfecta.Name = "CbxAsistenciaPerfecta";
            this.CbxAsistenciaPerfecta.TabIndex = 15;
            // 
            // CbxContabilizar
            // 
            this.CbxContabilizar.Location = new System.Drawing.Point(12, 260);
            this.CbxContabilizar.Size = new System.Drawing.Size(330, 20);
            this.CbxContabilizar.Text = "El descanso trabajado cuenta como horas extra";
            this.CbxContabilizar.Name = "CbxContabilizar";
            this.CbxContabilizar.TabIndex = 16;
            // 
            // CbxReemplazar
            // 
            this.CbxReemplazar.Location = new System.Drawing.Point(12, 288);
            this.CbxReemplazar.Size = new System.Drawing.Size(210, 20);
            this.CbxReemplazar.Text = "Aplicar los cambios a partir del";
            this.CbxReemplazar.Name = "CbxReemplazar";
            this.CbxReemplazar.TabIndex = 17;
            // 
            // DtpReemplazar
            // 
            this.DtpReemplazar.Location = new System.Drawing.Point(230, 288);
            this.DtpReemplazar.Size = new System.Drawing.Size(110, 20);
            this.DtpReemplazar.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DtpReemplazar.Name = "DtpReemplazar";
            this.DtpReemplazar.TabIndex = 18;
            // 
            // DgvTiempos
            // 
            this.DgvTiempos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Numero,
            this.Dia,
            this.NombreDia,
            this.Laborable,
            this.InicioDia,
            this.Entrada,
            this.Salida,
            this.Comida,
            this.SalidaComer,
            this.RegresoComer,
            this.FinDia});
            this.DgvTiempos.AllowUserToAddRows = false;
            this.DgvTiempos.AllowUserToDeleteRows = false;
            this.DgvTiempos.RowHeadersVisible = false;
            this.DgvTiempos.MultiSelect = false;
            this.DgvTiempos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvTiempos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DgvTiempos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DgvTiempos.Location = new System.Drawing.Point(12, 320);
            this.DgvTiempos.Size = new System.Drawing.Size(756, 268);
            this.DgvTiempos.Name = "DgvTiempos";
            this.DgvTiempos.TabIndex = 19;
            // 
            // Numero
            // 
            this.Numero.HeaderText = "Horario";
            this.Numero.Name = "Numero";
            this.Numero.ReadOnly = true;
            // 
            // Dia
            // 
            this.Dia.HeaderText = "Clave del día";
            this.Dia.Name = "Dia";
            this.Dia.ReadOnly = true;
            this.Dia.Visible = false;
            // 
            // NombreDia
            // 
            this.NombreDia.HeaderText = "Día";
            this.NombreDia.Name = "NombreDia";
            this.NombreDia.ReadOnly = true;
            // 
            // Laborable
            // 
            this.Laborable.HeaderText = "Laborable";
            this.Laborable.Name = "Laborable";
            // 
            // InicioDia
            // 
            this.InicioDia.HeaderText = "Inicio del día";
            this.InicioDia.Name = "InicioDia";
            // 
            // Entrada
            // 
            this.Entrada.HeaderText = "Entrada";
            this.Entrada.Name = "Entrada";
            // 
            // Salida
            // 
            this.Salida.HeaderText = "Salida";
            this.Salida.Name = "Salida";
            // 
            // Comida
            // 
            this.Comida.HeaderText = "Comida";
            this.Comida.Name = "Comida";
            // 
            // SalidaComer
            // 
            this.SalidaComer.HeaderText = "Salida a comer";
            this.SalidaComer.Name = "SalidaComer";
            // 
            // RegresoComer
            // 
            this.RegresoComer.HeaderText = "Regreso";
            this.RegresoComer.Name = "RegresoComer";
            // 
            // FinDia
            // 
            this.FinDia.HeaderText = "Fin del día";
            this.FinDia.Name = "FinDia";
            // 
            // Horarios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 600);
            this.Controls.Add(this.DgvTiempos);
            this.Controls.Add(this.DtpReemplazar);
            this.Controls.Add(this.CbxReemplazar);
            this.Controls.Add(this.CbxContabilizar);
            this.Controls.Add(this.CbxAsistenciaPerfecta);
            this.Controls.Add(this.NudMinutosFalta);
            this.Controls.Add(this.LblMinutosFalta);
            this.Controls.Add(this.NudMinutosRetardo);
            this.Controls.Add(this.LblMinutosRetardo);
            this.Controls.Add(this.DdlCuandoRotar);
            this.Controls.Add(this.LblCuandoRotar);
            this.Controls.Add(this.NudNumeroHorarios);
            this.Controls.Add(this.LblNumeroHorarios);
            this.Controls.Add(this.DdlTipoHorario);
            this.Controls.Add(this.LblTipoHorario);
            this.Controls.Add(this.TxtNombre);
            this.Controls.Add(this.LblNombre);
            this.Controls.Add(this.DdlHorarios);
            this.Controls.Add(this.LblHorarios);
            this.Controls.Add(this.TsOperaciones);
            this.KeyPreview = true;
            this.Name = "Horarios";
            this.Text = "Horarios";
            this.Load += new System.EventHandler(this.Horarios_Load);
            this.TsOperaciones.ResumeLayout(false);
            this.TsOperaciones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvTiempos)).EndInit();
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
        private System.Windows.Forms.Label LblHorarios;
        private System.Windows.Forms.ComboBox DdlHorarios;
        private System.Windows.Forms.Label LblNombre;
        private System.Windows.Forms.TextBox TxtNombre;
        private System.Windows.Forms.Label LblTipoHorario;
        private System.Windows.Forms.ComboBox DdlTipoHorario;
        private System.Windows.Forms.Label LblNumeroHorarios;
        private System.Windows.Forms.NumericUpDown NudNumeroHorarios;
        private System.Windows.Forms.Label LblCuandoRotar;
        private System.Windows.Forms.ComboBox DdlCuandoRotar;
        private System.Windows.Forms.Label LblMinutosRetardo;
        private System.Windows.Forms.NumericUpDown NudMinutosRetardo;
        private System.Windows.Forms.Label LblMinutosFalta;
        private System.Windows.Forms.NumericUpDown NudMinutosFalta;
        private System.Windows.Forms.CheckBox CbxAsistenciaPerfecta;
        private System.Windows.Forms.CheckBox CbxContabilizar;
        private System.Windows.Forms.CheckBox CbxReemplazar;
        private System.Windows.Forms.DateTimePicker DtpReemplazar;
        private System.Windows.Forms.DataGridView DgvTiempos;
        private System.Windows.Forms.DataGridViewTextBoxColumn Numero;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dia;
        private System.Windows.Forms.DataGridViewTextBoxColumn NombreDia;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Laborable;
        private System.Windows.Forms.DataGridViewTextBoxColumn InicioDia;
        private System.Windows.Forms.DataGridViewTextBoxColumn Entrada;
        private System.Windows.Forms.DataGridViewTextBoxColumn Salida;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Comida;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalidaComer;
        private System.Windows.Forms.DataGridViewTextBoxColumn RegresoComer;
        private System.Windows.Forms.DataGridViewTextBoxColumn FinDia;
    }
}
