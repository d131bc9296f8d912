namespace PribeZa
{
    partial class Calculos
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
            this.DgvCalculo = new System.Windows.Forms.DataGridView();
            this.BtnCerrar = new System.Windows.Forms.Button();
            this.Concepto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Valor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvCalculo)).BeginInit();
            // 
            // DgvCalculo
            // 
            this.DgvCalculo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Concepto,
            this.Valor});
            this.DgvCalculo.AllowUserToAddRows = false;
            this.DgvCalculo.AllowUserToDeleteRows = false;
            this.DgvCalculo.RowHeadersVisible = false;
            this.DgvCalculo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DgvCalculo.ReadOnly = true;
            this.DgvCalculo.MultiSelect = false;
            this.DgvCalculo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvCalculo.Location = new System.Drawing.Point(12, 12);
            this.DgvCalculo.Size = new System.Drawing.Size(400, 500);
            this.DgvCalculo.Name = "DgvCalculo";
            this.DgvCalculo.TabIndex = 0;
            // 
            // BtnCerrar
            // 
            this.BtnCerrar.Location = new System.Drawing.Point(312, 520);
            this.BtnCerrar.Size = new System.Drawing.Size(100, 23);
            this.BtnCerrar.Text = "Cerrar";
            this.BtnCerrar.Name = "BtnCerrar";
            this.BtnCerrar.TabIndex = 1;
            this.BtnCerrar.Click += new System.EventHandler(this.BtnCerrar_Click);
            // 
            // Concepto
            // 
            this.Concepto.HeaderText = "Concepto";
            this.Concepto.Name = "Concepto";
            // 
            // Valor
            // 
            this.Valor.HeaderText = "Valor";
            this.Valor.FillWeight = 50F;
            this.Valor.Name = "Valor";
            // 
            // Calculos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 555);
            this.Controls.Add(this.BtnCerrar);
            this.Controls.Add(this.DgvCalculo);
            this.Name = "Calculos";
            this.Text = "Cálculo de la Nómina";
            ((System.ComponentModel.ISupportInitialize)(this.DgvCalculo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView DgvCalculo;
        private System.Windows.Forms.Button BtnCerrar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Concepto;
        private System.Windows.Forms.DataGridViewTextBoxColumn Valor;
    }
}
