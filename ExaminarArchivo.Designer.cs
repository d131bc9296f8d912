namespace PribeZa
{
    partial class ExaminarArchivo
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
            this.TsbDescargar = new System.Windows.Forms.ToolStripButton();
            this.TsbSalir = new System.Windows.Forms.ToolStripButton();
            this.LblDispositivo = new System.Windows.Forms.Label();
            this.DdlDispositivo = new System.Windows.Forms.ComboBox();
            this.LblFormato = new System.Windows.Forms.Label();
            this.DdlFormato = new System.Windows.Forms.ComboBox();
            this.LblArchivo = new System.Windows.Forms.Label();
            this.TxtArchivo = new System.Windows.Forms.TextBox();
            this.BtnExaminar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TsOperaciones
            // 
            this.TsOperaciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbDescargar,
            this.TsbSalir});
            this.TsOperaciones.Location = new System.Drawing.Point(0, 0);
            this.TsOperaciones.Name = "TsOperaciones";
            this.TsOperaciones.TabIndex = 0;
            // 
            // TsbDescargar
            // 
            this.TsbDescargar.Text = "Descargar";
            this.TsbDescargar.Name = "TsbDescargar";
            this.TsbDescargar.Click += new System.EventHandler(this.TsbDescargar_Click);
            // 
            // TsbSalir
            // 
            this.TsbSalir.Text = "Salir";
            this.TsbSalir.Name = "TsbSalir";
            this.TsbSalir.Click += new System.EventHandler(this.TsbSalir_Click);
            // 
            // LblDispositivo
            // 
            this.LblDispositivo.AutoSize = true;
            this.LblDispositivo.Location = new System.Drawing.Point(12, 39);
            this.LblDispositivo.Text = "Dispositivo:";
            this.LblDispositivo.Name = "LblDispositivo";
            this.LblDispositivo.TabIndex = 1;
            // 
            // DdlDispositivo
            // 
            this.DdlDispositivo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlDispositivo.Location = new System.Drawing.Point(100, 36);
            this.DdlDispositivo.Size = new System.Drawing.Size(300, 21);
            this.DdlDispositivo.Name = "DdlDispositivo";
            this.DdlDispositivo.TabIndex = 2;
            // 
            // LblFormato
            // 
            this.LblFormato.AutoSize = true;
            this.LblFormato.Location = new System.Drawing.Point(12, 69);
            this.LblFormato.Text = "Formato:";
            this.LblFormato.Name = "LblFormato";
            this.LblFormato.TabIndex = 3;
            // 
            // DdlFormato
            // 
            this.DdlFormato.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlFormato.Items.AddRange(new object[] {
            "Número, fecha y modo",
            "Otro (ancho fijo)"});
            this.DdlFormato.Location = new System.Drawing.Point(100, 66);
            this.DdlFormato.Size = new System.Drawing.Size(300, 21);
            this.DdlFormato.Name = "DdlFormato";
            this.DdlFormato.TabIndex = 4;
            // 
            // LblArchivo
            // 
            this.LblArchivo.AutoSize = true;
            this.LblArchivo.Location = new System.Drawing.Point(12, 99);
            this.LblArchivo.Text = "Archivo:";
            this.LblArchivo.Name = "LblArchivo";
            this.LblArchivo.TabIndex = 5;
            // 
            // TxtArchivo
            // 
            this.TxtArchivo.Location = new System.Drawing.Point(100, 96);
            this.TxtArchivo.Size = new System.Drawing.Size(300, 20);
            this.TxtArchivo.ReadOnly = true;
            this.TxtArchivo.Name = "TxtArchivo";
            this.TxtArchivo.TabIndex = 6;
            // 
            // BtnExaminar
            // 
            this.BtnExaminar.Location = new System.Drawing.Point(410, 94);
            this.BtnExaminar.Size = new System.Drawing.Size(100, 23);
            this.BtnExaminar.Text = "Examinar...";
            this.BtnExaminar.Name = "BtnExaminar";
            this.BtnExaminar.TabIndex = 7;
            this.BtnExaminar.Click += new System.EventHandler(this.BtnExaminar_Click);
            // 
            // ExaminarArchivo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 130);
            this.Controls.Add(this.BtnExaminar);
            this.Controls.Add(this.TxtArchivo);
            this.Controls.Add(this.LblArchivo);
            this.Controls.Add(this.DdlFormato);
            this.Controls.Add(this.LblFormato);
            this.Controls.Add(this.DdlDispositivo);
            this.Controls.Add(this.LblDispositivo);
            this.Controls.Add(this.TsOperaciones);
            this.Name = "ExaminarArchivo";
            this.Text = "Descargar Desde Archivo";
            this.Load += new System.EventHandler(this.ExaminarArchivo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.ToolStripButton TsbDescargar;
        private System.Windows.Forms.ToolStripButton TsbSalir;
        private System.Windows.Forms.Label LblDispositivo;
        private System.Windows.Forms.ComboBox DdlDispositivo;
        private System.Windows.Forms.Label LblFormato;
        private System.Windows.Forms.ComboBox DdlFormato;
        private System.Windows.Forms.Label LblArchivo;
        private System.Windows.Forms.TextBox TxtArchivo;
        private System.Windows.Forms.Button BtnExaminar;
    }
}
