namespace PribeZa
{
    partial class Conceptos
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
            this.TsbNuevo = new System.Windows.Forms.ToolStripButton();
            this.TsbGuardar = new System.Windows.Forms.ToolStripButton();
            this.TsbEliminar = new System.Windows.Forms.ToolStripButton();
            this.TsbSalir = new System.Windows.Forms.ToolStripButton();
            this.DgvConceptos = new System.Windows.Forms.DataGridView();
            this.LblClaveInterna = new System.Windows.Forms.Label();
            this.TxtClaveInterna = new System.Windows.Forms.TextBox();
            this.LblConcepto = new System.Windows.Forms.Label();
            this.TxtConcepto = new System.Windows.Forms.TextBox();
            this.Clave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClaveInterna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Concepto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TipoActual = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvConceptos)).BeginInit();
            // 
            // TsOperaciones
            // 
            this.TsOperaciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbNuevo,
            this.TsbGuardar,
            this.TsbEliminar,
            this.TsbSalir});
            this.TsOperaciones.Location = new System.Drawing.Point(0, 0);
            this.TsOperaciones.Name = "TsOperaciones";
            this.TsOperaciones.TabIndex = 0;
            // 
            // TsbNuevo
            // 
            this.TsbNuevo.Text = "Nuevo";
            this.TsbNuevo.Name = "TsbNuevo";
            this.TsbNuevo.Click += new System.EventHandler(this.TsbNuevo_Click);
            // 
            // TsbGuardar
            // 
            this.TsbGuardar.Text = "Guardar";
            this.TsbGuardar.Name = "TsbGuardar";
            this.TsbGuardar.Click += new System.EventHandler(this.TsbGuardar_Click);
            // 
            // TsbEliminar
            // 
            this.TsbEliminar.Text = "Eliminar";
            this.TsbEliminar.Name = "TsbEliminar";
            this.TsbEliminar.Click += new System.EventHandler(this.TsbEliminar_Click);
            // 
            // TsbSalir
            // 
            this.TsbSalir.Text = "Salir";
            this.TsbSalir.Name = "TsbSalir";
            this.TsbSalir.Click += new System.EventHandler(this.TsbSalir_Click);
            // 
            // DgvConceptos
            // 
            this.DgvConceptos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Clave,
            this.ClaveInterna,
            this.Concepto,
            this.TipoActual});
            this.DgvConceptos.AllowUserToAddRows = false;
            this.DgvConceptos.AllowUserToDeleteRows = false;
            this.DgvConceptos.RowHeadersVisible = false;
            this.DgvConceptos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DgvConceptos.ReadOnly = true;
            this.DgvConceptos.MultiSelect = false;
            this.DgvConceptos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvConceptos.Location = new System.Drawing.Point(12, 36);
            this.DgvConceptos.Size = new System.Drawing.Size(560, 260);
            this.DgvConceptos.Name = "DgvConceptos";
            this.DgvConceptos.TabIndex = 1;
            this.DgvConceptos.SelectionChanged += new System.EventHandler(this.DgvConceptos_SelectionChanged);
            // 
            // LblClaveInterna
            // 
            this.LblClaveInterna.AutoSize = true;
            this.LblClaveInterna.Location = new System.Drawing.Point(12, 309);
            this.LblClaveInterna.Text = "Clave:";
            this.LblClaveInterna.Name = "LblClaveInterna";
            this.LblClaveInterna.TabIndex = 2;
            // 
            // TxtClaveInterna
            // 
            this.TxtClaveInterna.Location = new System.Drawing.Point(80, 306);
            this.TxtClaveInterna.Size = new System.Drawing.Size(80, 20);
            this.TxtClaveInterna.MaxLength = 20;
            this.TxtClaveInterna.Name = "TxtClaveInterna";
            this.TxtClaveInterna.TabIndex = 3;
            // 
            // LblConcepto
            // 
            this.LblConcepto.AutoSize = true;
            this.LblConcepto.Location = new System.Drawing.Point(180, 309);
            this.LblConcepto.Text = "Concepto:";
            this.LblConcepto.Name = "LblConcepto";
            this.LblConcepto.TabIndex = 4;
            // 
            // TxtConcepto
            // 
            this.TxtConcepto.Location = new System.Drawing.Point(250, 306);
            this.TxtConcepto.Size = new System.Drawing.Size(322, 20);
            this.TxtConcepto.MaxLength = 200;
            this.TxtConcepto.Name = "TxtConcepto";
            this.TxtConcepto.TabIndex = 5;
            // 
            // Clave
            // 
            this.Clave.HeaderText = "Clave";
            this.Clave.Visible = false;
            this.Clave.Name = "Clave";
            // 
            // ClaveInterna
            // 
            this.ClaveInterna.HeaderText = "Clave";
            this.ClaveInterna.FillWeight = 20F;
            this.ClaveInterna.Name = "ClaveInterna";
            // 
            // Concepto
            // 
            this.Concepto.HeaderText = "Concepto";
            this.Concepto.Name = "Concepto";
            // 
            // TipoActual
            // 
            this.TipoActual.HeaderText = "Tipo SAT";
            this.TipoActual.FillWeight = 20F;
            this.TipoActual.Name = "TipoActual";
            // 
            // Conceptos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 340);
            this.Controls.Add(this.TxtConcepto);
            this.Controls.Add(this.LblConcepto);
            this.Controls.Add(this.TxtClaveInterna);
            this.Controls.Add(this.LblClaveInterna);
            this.Controls.Add(this.DgvConceptos);
            this.Controls.Add(this.TsOperaciones);
            this.Name = "Conceptos";
            this.Text = "Conceptos";
            this.Load += new System.EventHandler(this.Conceptos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DgvConceptos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.ToolStripButton TsbNuevo;
        private System.Windows.Forms.ToolStripButton TsbGuardar;
        private System.Windows.Forms.ToolStripButton TsbEliminar;
        private System.Windows.Forms.ToolStripButton TsbSalir;
        private System.Windows.Forms.DataGridView DgvConceptos;
        private System.Windows.Forms.Label LblClaveInterna;
        private System.Windows.Forms.TextBox TxtClaveInterna;
        private System.Windows.Forms.Label LblConcepto;
        private System.Windows.Forms.TextBox TxtConcepto;
        private System.Windows.Forms.DataGridViewTextBoxColumn Clave;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClaveInterna;
        private System.Windows.Forms.DataGridViewTextBoxColumn Concepto;
        private System.Windows.Forms.DataGridViewTextBoxColumn TipoActual;
    }
}
