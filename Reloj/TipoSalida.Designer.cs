namespace PribeZa
{
    partial class TipoSalida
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
            this.LblTitulo = new System.Windows.Forms.Label();
            this.BtnSalidaComer = new System.Windows.Forms.Button();
            this.BtnSalidaPersonal = new System.Windows.Forms.Button();
            this.BtnSalidaLaboral = new System.Windows.Forms.Button();
            this.BtnFinActividades = new System.Windows.Forms.Button();
            this.BtnCancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LblTitulo
            // 
            this.LblTitulo.AutoSize = true;
            this.LblTitulo.Location = new System.Drawing.Point(12, 12);
            this.LblTitulo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.LblTitulo.Text = "Seleccione el tipo de salida";
            this.LblTitulo.Name = "LblTitulo";
            this.LblTitulo.TabIndex = 0;
            // 
            // BtnSalidaComer
            // 
            this.BtnSalidaComer.Location = new System.Drawing.Point(12, 44);
            this.BtnSalidaComer.Size = new System.Drawing.Size(170, 23);
            this.BtnSalidaComer.Text = "Salida a comer";
            this.BtnSalidaComer.Name = "BtnSalidaComer";
            this.BtnSalidaComer.TabIndex = 1;
            this.BtnSalidaComer.Click += new System.EventHandler(this.BtnSalidaComer_Click);
            // 
            // BtnSalidaPersonal
            // 
            this.BtnSalidaPersonal.Location = new System.Drawing.Point(192, 44);
            this.BtnSalidaPersonal.Size = new System.Drawing.Size(170, 23);
            this.BtnSalidaPersonal.Text = "Salida personal";
            this.BtnSalidaPersonal.Name = "BtnSalidaPersonal";
            this.BtnSalidaPersonal.TabIndex = 2;
            this.BtnSalidaPersonal.Click += new System.EventHandler(this.BtnSalidaPersonal_Click);
            // 
            // BtnSalidaLaboral
            // 
            this.BtnSalidaLaboral.Location = new System.Drawing.Point(12, 76);
            this.BtnSalidaLaboral.Size = new System.Drawing.Size(170, 23);
            this.BtnSalidaLaboral.Text = "Salida laboral";
            this.BtnSalidaLaboral.Name = "BtnSalidaLaboral";
            this.BtnSalidaLaboral.TabIndex = 3;
            this.BtnSalidaLaboral.Click += new System.EventHandler(this.BtnSalidaLaboral_Click);
            // 
            // BtnFinActividades
            // 
            this.BtnFinActividades.Location = new System.Drawing.Point(192, 76);
            this.BtnFinActividades.Size = new System.Drawing.Size(170, 23);
            this.BtnFinActividades.Text = "Fin de actividades";
            this.BtnFinActividades.Name = "BtnFinActividades";
            this.BtnFinActividades.TabIndex = 4;
            this.BtnFinActividades.Click += new System.EventHandler(this.BtnFinActividades_Click);
            // 
            // BtnCancelar
            // 
            this.BtnCancelar.Location = new System.Drawing.Point(262, 112);
            this.BtnCancelar.Size = new System.Drawing.Size(100, 23);
            this.BtnCancelar.Text = "Cancelar";
            this.BtnCancelar.Name = "BtnCancelar";
            this.BtnCancelar.TabIndex = 5;
            this.BtnCancelar.Click += new System.EventHandler(this.BtnCancelar_Click);
            // 
            // TipoSalida
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 147);
            this.Controls.Add(this.BtnCancelar);
            this.Controls.Add(this.BtnFinActividades);
            this.Controls.Add(this.BtnSalidaLaboral);
            this.Controls.Add(this.BtnSalidaPersonal);
            this.Controls.Add(this.BtnSalidaComer);
            this.Controls.Add(this.LblTitulo);
            this.Name = "TipoSalida";
            this.Text = "Tipo de salida";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LblTitulo;
        private System.Windows.Forms.Button BtnSalidaComer;
        private System.Windows.Forms.Button BtnSalidaPersonal;
        private System.Windows.Forms.Button BtnSalidaLaboral;
        private System.Windows.Forms.Button BtnFinActividades;
        private System.Windows.Forms.Button BtnCancelar;
    }
}
