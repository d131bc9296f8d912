namespace PribeZa
{
    partial class frmCreditos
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
            this.TsbSalir = new System.Windows.Forms.ToolStripButton();
            this.LblTituloNombre = new System.Windows.Forms.Label();
            this.LblNombre = new System.Windows.Forms.Label();
            this.LblTituloVersion = new System.Windows.Forms.Label();
            this.LblVersion = new System.Windows.Forms.Label();
            this.LblTituloSistema = new System.Windows.Forms.Label();
            this.LblSistema = new System.Windows.Forms.Label();
            this.TsOperaciones.SuspendLayout();
            this.SuspendLayout();
            // 
            // TsOperaciones
            // 
            this.TsOperaciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbSalir});
            this.TsOperaciones.Location = new System.Drawing.Point(0, 0);
            this.TsOperaciones.Name = "TsOperaciones";
            this.TsOperaciones.Size = new System.Drawing.Size(470, 25);
            this.TsOperaciones.TabIndex = 0;
            // 
            // TsbSalir
            // 
            this.TsbSalir.Name = "TsbSalir";
            this.TsbSalir.Text = "Salir";
            this.TsbSalir.Click += new System.EventHandler(this.TsbSalir_Click);
            // 
            // LblTituloNombre
            // 
            this.LblTituloNombre.AutoSize = true;
            this.LblTituloNombre.Location = new System.Drawing.Point(12, 39);
            this.LblTituloNombre.Text = "Programa:";
            this.LblTituloNombre.Name = "LblTituloNombre";
            this.LblTituloNombre.TabIndex = 1;
            // 
            // LblNombre
            // 
            this.LblNombre.Location = new System.Drawing.Point(180, 36);
            this.LblNombre.Size = new System.Drawing.Size(260, 20);
            this.LblNombre.Name = "LblNombre";
            this.LblNombre.TabIndex = 2;
            // 
            // LblTituloVersion
            // 
            this.LblTituloVersion.AutoSize = true;
            this.LblTituloVersion.Location = new System.Drawing.Point(12, 67);
            this.LblTituloVersion.Text = "Versión:";
            this.LblTituloVersion.Name = "LblTituloVersion";
            this.LblTituloVersion.TabIndex = 3;
            // 
            // LblVersion
            // 
            this.LblVersion.Location = new System.Drawing.Point(180, 64);
            this.LblVersion.Size = new System.Drawing.Size(260, 20);
            this.LblVersion.Name = "LblVersion";
            this.LblVersion.TabIndex = 4;
            // 
            // LblTituloSistema
            // 
            this.LblTituloSistema.AutoSize = true;
            this.LblTituloSistema.Location = new System.Drawing.Point(12, 95);
            this.LblTituloSistema.Text = "Sistema operativo:";
            this.LblTituloSistema.Name = "LblTituloSistema";
            this.LblTituloSistema.TabIndex = 5;
            // 
            // LblSistema
            // 
            this.LblSistema.Location = new System.Drawing.Point(180, 92);
            this.LblSistema.Size = new System.Drawing.Size(260, 20);
            this.LblSistema.Name = "LblSistema";
            this.LblSistema.TabIndex = 6;
            // 
            // frmCreditos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 130);
            this.Controls.Add(this.LblSistema);
            this.Controls.Add(this.LblTituloSistema);
            this.Controls.Add(this.LblVersion);
            this.Controls.Add(this.LblTituloVersion);
            this.Controls.Add(this.LblNombre);
            this.Controls.Add(this.LblTituloNombre);
            this.Controls.Add(this.TsOperaciones);
            this.KeyPreview = true;
            this.Name = "frmCreditos";
            this.Text = "Soporte Técnico";
            this.Load += new System.EventHandler(this.frmCreditos_Load);
            this.TsOperaciones.ResumeLayout(false);
            this.TsOperaciones.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.ToolStripButton TsbSalir;
        private System.Windows.Forms.Label LblTituloNombre;
        private System.Windows.Forms.Label LblNombre;
        private System.Windows.Forms.Label LblTituloVersion;
        private System.Windows.Forms.Label LblVersion;
        private System.Windows.Forms.Label LblTituloSistema;
        private System.Windows.Forms.Label LblSistema;
    }
}
