namespace PribeZa
{
    partial class MensajePeticion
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
            this.LblMensaje = new System.Windows.Forms.Label();
            this.BtnCancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LblMensaje
            // 
            this.LblMensaje.AutoSize = false;
            this.LblMensaje.Location = new System.Drawing.Point(12, 12);
            this.LblMensaje.Size = new System.Drawing.Size(360, 60);
            this.LblMensaje.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.LblMensaje.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblMensaje.Text = "Coloque su dedo en el lector";
            this.LblMensaje.Name = "LblMensaje";
            this.LblMensaje.TabIndex = 0;
            // 
            // BtnCancelar
            // 
            this.BtnCancelar.Location = new System.Drawing.Point(272, 80);
            this.BtnCancelar.Size = new System.Drawing.Size(100, 23);
            this.BtnCancelar.Text = "Cancelar";
            this.BtnCancelar.Name = "BtnCancelar";
            this.BtnCancelar.TabIndex = 1;
            this.BtnCancelar.Click += new System.EventHandler(this.BtnCancelar_Click);
            // 
            // MensajePeticion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 115);
            this.Controls.Add(this.BtnCancelar);
            this.Controls.Add(this.LblMensaje);
            this.Name = "MensajePeticion";
            this.Text = "Lector de huella";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LblMensaje;
        private System.Windows.Forms.Button BtnCancelar;
    }
}
