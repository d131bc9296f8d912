namespace PribeZa
{
    partial class TablaImpuestos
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
            this.TsbSalir = new System.Windows.Forms.ToolStripButton();
            this.LblTabla = new System.Windows.Forms.Label();
            this.DgvImpuestos = new System.Windows.Forms.DataGridView();
            this.GrpImss = new System.Windows.Forms.GroupBox();
            this.LblExcedenteEspecie = new System.Windows.Forms.Label();
            this.TxtExcedenteEspecie = new System.Windows.Forms.TextBox();
            this.LblPrestaciones = new System.Windows.Forms.Label();
            this.TxtPrestaciones = new System.Windows.Forms.TextBox();
            this.LblPensionados = new System.Windows.Forms.Label();
            this.TxtPensionados = new System.Windows.Forms.TextBox();
            this.LblInvalidez = new System.Windows.Forms.Label();
            this.TxtInvalidez = new System.Windows.Forms.TextBox();
            this.LblVejez = new System.Windows.Forms.Label();
            this.TxtVejez = new System.Windows.Forms.TextBox();
            this.LblSalario = new System.Windows.Forms.Label();
            this.TxtSalario = new System.Windows.Forms.TextBox();
            this.GrpConsulta = new System.Windows.Forms.GroupBox();
            this.LblIngreso = new System.Windows.Forms.Label();
            this.TxtIngreso = new System.Windows.Forms.TextBox();
            this.LblAnios = new System.Windows.Forms.Label();
            this.NudAnios = new System.Windows.Forms.NumericUpDown();
            this.BtnConsultar = new System.Windows.Forms.Button();
            this.LblResultado = new System.Windows.Forms.Label();
            this.LimiteInferior = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LimiteSuperior = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CuotaFija = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Porcentaje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IngresoDesde = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IngresoHasta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreditoSalario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvImpuestos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudAnios)).BeginInit();
            // 
            // TsOperaciones
            // 
            this.TsOperaciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbGuardar,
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
            // TsbSalir
            // 
            this.TsbSalir.Text = "Salir";
            this.TsbSalir.Name = "TsbSalir";
            this.TsbSalir.Click += new System.EventHandler(this.TsbSalir_Click);
            // 
            // LblTabla
            // 
            this.LblTabla.AutoSize = true;
            this.LblTabla.Location = new System.Drawing.Point(12, 33);
            this.LblTabla.Text = "Tabla mensual del ISR y del subsidio al empleo:";
            this.LblTabla.Name = "LblTabla";
            this.LblTabla.TabIndex = 1;
            // 
            // DgvImpuestos
            // 
            this.DgvImpuestos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LimiteInferior,
            this.LimiteSuperior,
            this.CuotaFija,
            this.Porcentaje,
            this.IngresoDesde,
            this.IngresoHasta,
            this.CreditoSalario});
            this.DgvImpuestos.AllowUserToAddRows = true;
            this.DgvImpuestos.AllowUserToDeleteRows = false;
            this.DgvImpuestos.RowHeadersVisible = false;
            this.DgvImpuestos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DgvImpuestos.Location = new System.Drawing.Point(12, 52);
            this.DgvImpuestos.Size = new System.Drawing.Size(700, 240);
            this.DgvImpuestos.Name = "DgvImpuestos";
            this.DgvImpuestos.TabIndex = 2;
            // 
            // GrpImss
            // 
            this.GrpImss.Controls.Add(this.TxtSalario);
            this.GrpImss.Controls.Add(this.LblSalario);
            this.GrpImss.Controls.Add(this.TxtVejez);
            this.GrpImss.Controls.Add(this.LblVejez);
            this.GrpImss.Controls.Add(this.TxtInvalidez);
            this.GrpImss.Controls.Add(this.LblInvalidez);
            this.GrpImss.Controls.Add(this.TxtPensionados);
            this.GrpImss.Controls.Add(this.LblPensionados);
            this.GrpImss.Controls.Add(this.TxtPrestaciones);
            this.GrpImss.Controls.Add(this.LblPrestaciones);
            this.GrpImss.Controls.Add(this.TxtExcedenteEspecie);
            this.GrpImss.Controls.Add(this.LblExcedenteEspecie);
            this.GrpImss.Location = new System.Drawing.Point(12, 300);
            this.GrpImss.Size = new System.Drawing.Size(700, 75);
            this.GrpImss.Text = "Cuotas del IMSS (%) y salario mínimo";
            this.GrpImss.Name = "GrpImss";
            this.GrpImss.TabIndex = 3;
            // 
            // LblExcedenteEspecie
            // 
            this.LblExcedenteEspecie.AutoSize = true;
            this.LblExcedenteEspecie.Location = new System.Drawing.Point(10, 22);
            this.LblExcedenteEspecie.Text = "Excedente especie:";
            this.LblExcedenteEspecie.Name = "LblExcedenteEspecie";
            this.LblExcedenteEspecie.TabIndex = 4;
            // 
            // TxtExcedenteEspecie
            // 
            this.TxtExcedenteEspecie.Location = new System.Drawing.Point(120, 19);
            this.TxtExcedenteEspecie.Size = new System.Drawing.Size(100, 20);
            this.TxtExcedenteEspecie.Name = "TxtExcedenteEspecie";
            this.TxtExcedenteEspecie.TabIndex = 5;
            // 
            // LblPrestaciones
            // 
            this.LblPrestaciones.AutoSize = true;
            this.LblPrestaciones.Location = new System.Drawing.Point(240, 22);
            this.LblPrestaciones.Text = "Prestaciones:";
            this.LblPrestaciones.Name = "LblPrestaciones";
            this.LblPrestaciones.TabIndex = 6;
            // 
            // TxtPrestaciones
            // 
            this.TxtPrestaciones.Location = new System.Drawing.Point(330, 19);
            this.TxtPrestaciones.Size = new System.Drawing.Size(100, 20);
            this.TxtPrestaciones.Name = "TxtPrestaciones";
            this.TxtPrestaciones.TabIndex = 7;
            // 
            // LblPensionados
            // 
            this.LblPensionados.AutoSize = true;
            this.LblPensionados.Location = new System.Drawing.Point(460, 22);
            this.LblPensionados.Text = "Pensionados:";
            this.LblPensionados.Name = "LblPensionados";
            this.LblPensionados.TabIndex = 8;
            // 
            // TxtPensionados
            // 
            this.TxtPensionados.Location = new System.Drawing.Point(560, 19);
            this.TxtPensionados.Size = new System.Drawing.Size(100, 20);
            this.TxtPensionados.Name = "TxtPensionados";
            this.TxtPensionados.TabIndex = 9;
            // 
            // LblInvalidez
            // 
            this.LblInvalidez.AutoSize = true;
            this.LblInvalidez.Location = new System.Drawing.Point(10, 48);
            this.LblInvalidez.Text = "Invalidez y vida:";
            this.LblInvalidez.Name = "LblInvalidez";
            this.LblInvalidez.TabIndex = 10;
            // 
            // TxtInvalidez
            // 
            this.TxtInvalidez.Location = new System.Drawing.Point(120, 45);
            this.TxtInvalidez.Size = new System.Drawing.Size(100, 20);
            this.TxtInvalidez.Name = "TxtInvalidez";
            this.TxtInvalidez.TabIndex = 11;
            // 
            // LblVejez
            // 
            this.LblVejez.AutoSize = true;
            this.LblVejez.Location = new System.Drawing.Point(240, 48);
            this.LblVejez.Text = "Cesantía y vejez:";
            this.LblVejez.Name = "LblVejez";
            this.LblVejez.TabIndex = 12;
            // 
            // TxtVejez
            // 
            this.TxtVejez.Location = new System.Drawing.Point(330, 45);
            this.TxtVejez.Size = new System.Drawing.Size(100, 20);
            this.TxtVejez.Name = "TxtVejez";
            this.TxtVejez.TabIndex = 13;
            // 
            // LblSalario
            // 
            this.LblSalario.AutoSize = true;
            this.LblSalario.Location = new System.Drawing.Point(460, 48);
            this.LblSalario.Text = "Salario mínimo:";
            this.LblSalario.Name = "LblSalario";
            this.LblSalario.TabIndex = 14;
            // 
            // TxtSalario
            // 
            this.TxtSalario.Location = new System.Drawing.Point(560, 45);
            this.TxtSalario.Size = new System.Drawing.Size(100, 20);
            this.TxtSalario.Name = "TxtSalario";
            this.TxtSalario.TabIndex = 15;
            // 
            // GrpConsulta
            // 
            this.GrpConsulta.Controls.Add(this.LblResultado);
            this.GrpConsulta.Controls.Add(this.BtnConsultar);
            this.GrpConsulta.Controls.Add(this.NudAnios);
            this.GrpConsulta.Controls.Add(this.LblAnios);
            this.GrpConsulta.Controls.Add(this.TxtIngreso);
            this.GrpConsulta.Controls.Add(this.LblIngreso);
            this.GrpConsulta.Location = new System.Drawing.Point(12, 383);
            this.GrpConsulta.Size = new System.Drawing.Size(700, 80);
            this.GrpConsulta.Text = "Consulta";
            this.GrpConsulta.Name = "GrpConsulta";
            this.GrpConsulta.TabIndex = 16;
            // 
            // LblIngreso
            // 
            this.LblIngreso.AutoSize = true;
            this.LblIngreso.Location = new System.Drawing.Point(10, 22);
            this.LblIngreso.Text = "Ingreso mensual:";
            this.LblIngreso.Name = "LblIngreso";
            this.LblIngreso.TabIndex = 17;
            // 
            // TxtIngreso
            // 
            this.TxtIngreso.Location = new System.Drawing.Point(120, 19);
            this.TxtIngreso.Size = new System.Drawing.Size(100, 20);
            this.TxtIngreso.Name = "TxtIngreso";
            this.TxtIngreso.TabIndex = 18;
            // 
            // LblAnios
            // 
            this.LblAnios.AutoSize = true;
            this.LblAnios.Location = new System.Drawing.Point(240, 22);
            this.LblAnios.Text = "Antigüedad (años):";
            this.LblAnios.Name = "LblAnios";
            this.LblAnios.TabIndex = 19;
            // 
            // NudAnios
            // 
            this.NudAnios.Location = new System.Drawing.Point(350, 19);
            this.NudAnios.Size = new System.Drawing.Size(60, 20);
            this.NudAnios.Maximum = 60;
            this.NudAnios.Name = "NudAnios";
            this.NudAnios.TabIndex = 20;
            // 
            // BtnConsultar
            // 
            this.BtnConsultar.Location = new System.Drawing.Point(430, 17);
            this.BtnConsultar.Size = new System.Drawing.Size(100, 23);
            this.BtnConsultar.Text = "Consultar";
            this.BtnConsultar.Name = "BtnConsultar";
            this.BtnConsultar.TabIndex = 21;
            this.BtnConsultar.Click += new System.EventHandler(this.BtnConsultar_Click);
            // 
            // LblResultado
            // 
            this.LblResultado.AutoSize = true;
            this.LblResultado.Location = new System.Drawing.Point(10, 50);
            this.LblResultado.Text = "";
            this.LblResultado.Name = "LblResultado";
            this.LblResultado.TabIndex = 22;
            // 
            // LimiteInferior
            // 
            this.LimiteInferior.HeaderText = "Límite inferior";
            this.LimiteInferior.Name = "LimiteInferior";
            // 
            // LimiteSuperior
            // 
            this.LimiteSuperior.HeaderText = "Límite superior";
            this.LimiteSuperior.Name = "LimiteSuperior";
            // 
            // CuotaFija
            // 
            this.CuotaFija.HeaderText = "Cuota fija";
            this.CuotaFija.Name = "CuotaFija";
            // 
            // Porcentaje
            // 
            this.Porcentaje.HeaderText = "% sobre excedente";
            this.Porcentaje.Name = "Porcentaje";
            // 
            // IngresoDesde
            // 
            this.IngresoDesde.HeaderText = "Subsidio desde";
            this.IngresoDesde.Name = "IngresoDesde";
            // 
            // IngresoHasta
            // 
            this.IngresoHasta.HeaderText = "Subsidio hasta";
            this.IngresoHasta.Name = "IngresoHasta";
            // 
            // CreditoSalario
            // 
            this.CreditoSalario.HeaderText = "Subsidio";
            this.CreditoSalario.Name = "CreditoSalario";
            // 
            // TablaImpuestos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(724, 475);
            this.Controls.Add(this.GrpConsulta);
            this.Controls.Add(this.GrpImss);
            this.Controls.Add(this.DgvImpuestos);
            this.Controls.Add(this.LblTabla);
            this.Controls.Add(this.TsOperaciones);
            this.Name = "TablaImpuestos";
            this.Text = "Tabla de Impuestos";
            this.Load += new System.EventHandler(this.TablaImpuestos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DgvImpuestos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudAnios)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.ToolStripButton TsbGuardar;
        private System.Windows.Forms.ToolStripButton TsbSalir;
        private System.Windows.Forms.Label LblTabla;
        private System.Windows.Forms.DataGridView DgvImpuestos;
        private System.Windows.Forms.GroupBox GrpImss;
        private System.Windows.Forms.Label LblExcedenteEspecie;
        private System.Windows.Forms.TextBox TxtExcedenteEspecie;
        private System.Windows.Forms.Label LblPrestaciones;
        private System.Windows.Forms.TextBox TxtPrestaciones;
        private System.Windows.Forms.Label LblPensionados;
        private System.Windows.Forms.TextBox TxtPensionados;
        private System.Windows.Forms.Label LblInvalidez;
        private System.Windows.Forms.TextBox TxtInvalidez;
        private System.Windows.Forms.Label LblVejez;
        private System.Windows.Forms.TextBox TxtVejez;
        private System.Windows.Forms.Label LblSalario;
        private System.Windows.Forms.TextBox TxtSalario;
        private System.Windows.Forms.GroupBox GrpConsulta;
        private System.Windows.Forms.Label LblIngreso;
        private System.Windows.Forms.TextBox TxtIngreso;
        private System.Windows.Forms.Label LblAnios;
        private System.Windows.Forms.NumericUpDown NudAnios;
        private System.Windows.Forms.Button BtnConsultar;
        private System.Windows.Forms.Label LblResultado;
        private System.Windows.Forms.DataGridViewTextBoxColumn LimiteInferior;
        private System.Windows.Forms.DataGridViewTextBoxColumn LimiteSuperior;
        private System.Windows.Forms.DataGridViewTextBoxColumn CuotaFija;
        private System.Windows.Forms.DataGridViewTextBoxColumn Porcentaje;
        private System.Windows.Forms.DataGridViewTextBoxColumn IngresoDesde;
        private System.Windows.Forms.DataGridViewTextBoxColumn IngresoHasta;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreditoSalario;
    }
}
