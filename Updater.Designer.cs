namespace PribeZa
{
    partial class Updater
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
            this.LblVersion = new System.Windows.Forms.Label();
            this.LblEstado = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // LblVersion
            // 
            this.LblVersion.AutoSize = true;
            this.LblVersion.Location = new System.Drawing.Point(12, 12);
            this.LblVersion.Text = "";
            this.LblVersion.Name = "LblVersion";
            this.LblVersion.TabIndex = 0;
            // 
            // LblEstado
            // 
            this.LblEstado.AutoSize = true;
            this.LblEstado.Location = new System.Drawing.Point(12, 40);
            this.LblEstado.Text = "Buscando actualizaciones...";
            this.LblEstado.Name = "LblEstado";
            this.LblEstado.TabIndex = 1;
            // 
            // Updater
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 70);
            this.Controls.Add(this.LblEstado);
            this.Controls.Add(this.LblVersion);
            this.Name = "Updater";
            this.Text = "Actualización";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LblVersion;
        private System.Windows.Forms.Label LblEstado;
    }
}
