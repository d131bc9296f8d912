namespace PribeZa
{
    partial class frmEstatusTimbrado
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
            this.LblEstado = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // LblEstado
            // 
            this.LblEstado.AutoSize = false;
            this.LblEstado.Location = new System.Drawing.Point(12, 12);
            this.LblEstado.Size = new System.Drawing.Size(360, 40);
            this.LblEstado.Text = "Conectando con el servicio de timbrado...";
            this.LblEstado.Name = "LblEstado";
            this.LblEstado.TabIndex = 0;
            // 
            // frmEstatusTimbrado
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 64);
            this.Controls.Add(this.LblEstado);
            this.Name = "frmEstatusTimbrado";
            this.Text = "Estatus de Timbrado";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LblEstado;
    }
}
