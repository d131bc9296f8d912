namespace PribeZa
{
    partial class frmDescripcionCancelacion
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
            this.BtnCancelarPAC = new System.Windows.Forms.Button();
            this.BtnMarcarCancelado = new System.Windows.Forms.Button();
            this.BtnSalir = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LblPregunta
            // 
            this.LblPregunta.AutoSize = false;
            this.LblPregunta.Location = new System.Drawing.Point(12, 12);
            this.LblPregunta.Size = new System.Drawing.Size(400, 50);
            this.LblPregunta.Text = "";
            this.LblPregunta.Name = "LblPregunta";
            this.LblPregunta.TabIndex = 0;
            // 
            // BtnCancelarPAC
            // 
            this.BtnCancelarPAC.Location = new System.Drawing.Point(12, 70);
            this.BtnCancelarPAC.Size = new System.Drawing.Size(150, 23);
            this.BtnCancelarPAC.Text = "Cancelar en el PAC";
            this.BtnCancelarPAC.Name = "BtnCancelarPAC";
            this.BtnCancelarPAC.TabIndex = 1;
            this.BtnCancelarPAC.Click += new System.EventHandler(this.BtnCancelarPAC_Click);
            // 
            // BtnMarcarCancelado
            // 
            this.BtnMarcarCancelado.Location = new System.Drawing.Point(172, 70);
            this.BtnMarcarCancelado.Size = new System.Drawing.Size(150, 23);
            this.BtnMarcarCancelado.Text = "Sólo marcar cancelado";
            this.BtnMarcarCancelado.Name = "BtnMarcarCancelado";
            this.BtnMarcarCancelado.TabIndex = 2;
            this.BtnMarcarCancelado.Click += new System.EventHandler(this.BtnMarcarCancelado_Click);
            // 
            // BtnSalir
            // 
            this.BtnSalir.Location = new System.Drawing.Point(332, 70);
            this.BtnSalir.Size = new System.Drawing.Size(80, 23);
            this.BtnSalir.Text = "Salir";
            this.BtnSalir.Name = "BtnSalir";
            this.BtnSalir.TabIndex = 3;
            this.BtnSalir.Click += new System.EventHandler(this.BtnSalir_Click);
            // 
            // frmDescripcionCancelacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 105);
            this.Controls.Add(this.BtnSalir);
            this.Controls.Add(this.BtnMarcarCancelado);
            this.Controls.Add(this.BtnCancelarPAC);
            this.Controls.Add(this.LblPregunta);
            this.Name = "frmDescripcionCancelacion";
            this.Text = "Cancelación del CFDi";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LblPregunta;
        private System.Windows.Forms.Button BtnCancelarPAC;
        private System.Windows.Forms.Button BtnMarcarCancelado;
        private System.Windows.Forms.Button BtnSalir;
    }
}
