namespace PribeZa
{
    partial class MensajeEvento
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
            this.LblPregunta = new System.Windows.Forms.Label();
            this.BtnSi = new System.Windows.Forms.Button();
            this.BtnNo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LblPregunta
            // 
            this.LblPregunta.AutoSize = false;
            this.LblPregunta.Location = new System.Drawing.Point(12, 12);
            this.LblPregunta.Size = new System.Drawing.Size(360, 60);
            this.LblPregunta.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.LblPregunta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblPregunta.Text = "";
            this.LblPregunta.Name = "LblPregunta";
            this.LblPregunta.TabIndex = 0;
            // 
            // BtnSi
            // 
            this.BtnSi.Location = new System.Drawing.Point(92, 80);
            this.BtnSi.Size = new System.Drawing.Size(100, 23);
            this.BtnSi.Text = "Sí";
            this.BtnSi.Name = "BtnSi";
            this.BtnSi.TabIndex = 1;
            this.BtnSi.Click += new System.EventHandler(this.BtnSi_Click);
            // 
            // BtnNo
            // 
            this.BtnNo.Location = new System.Drawing.Point(202, 80);
            this.BtnNo.Size = new System.Drawing.Size(100, 23);
            this.BtnNo.Text = "No";
            this.BtnNo.Name = "BtnNo";
            this.BtnNo.TabIndex = 2;
            this.BtnNo.Click += new System.EventHandler(this.BtnNo_Click);
            // 
            // MensajeEvento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 115);
            this.Controls.Add(this.BtnNo);
            this.Controls.Add(this.BtnSi);
            this.Controls.Add(this.LblPregunta);
            this.Name = "MensajeEvento";
            this.Text = "Evento";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LblPregunta;
        private System.Windows.Forms.Button BtnSi;
        private System.Windows.Forms.Button BtnNo;
    }
}
