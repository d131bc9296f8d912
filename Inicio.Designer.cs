namespace PribeZa
{
    partial class Inicio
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
            this.PbxLogotipo = new System.Windows.Forms.PictureBox();
            this.LblBienvenida = new System.Windows.Forms.Label();
            this.LblVersion = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // PbxLogotipo
            // 
            this.PbxLogotipo.Location = new System.Drawing.Point(12, 12);
            this.PbxLogotipo.Size = new System.Drawing.Size(160, 160);
            this.PbxLogotipo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PbxLogotipo.Image = global::PribeZa.Properties.Resources.logotipo;
            this.PbxLogotipo.Name = "PbxLogotipo";
            this.PbxLogotipo.TabIndex = 0;
            // 
            // LblBienvenida
            // 
            this.LblBienvenida.AutoSize = true;
            this.LblBienvenida.Location = new System.Drawing.Point(190, 60);
            this.LblBienvenida.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.LblBienvenida.Text = "Bienvenido";
            this.LblBienvenida.Name = "LblBienvenida";
            this.LblBienvenida.TabIndex = 1;
            // 
            // LblVersion
            // 
            this.LblVersion.AutoSize = true;
            this.LblVersion.Location = new System.Drawing.Point(190, 100);
            this.LblVersion.Text = "";
            this.LblVersion.Name = "LblVersion";
            this.LblVersion.TabIndex = 2;
            // 
            // Inicio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 190);
            this.Controls.Add(this.LblVersion);
            this.Controls.Add(this.LblBienvenida);
            this.Controls.Add(this.PbxLogotipo);
            this.Name = "Inicio";
            this.Text = "Inicio";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox PbxLogotipo;
        private System.Windows.Forms.Label LblBienvenida;
        private System.Windows.Forms.Label LblVersion;
    }
}
