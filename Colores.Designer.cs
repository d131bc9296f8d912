namespace PribeZa
{
    partial class Colores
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
            this.TsbAceptar = new System.Windows.Forms.ToolStripButton();
            this.TsbCancelar = new System.Windows.Forms.ToolStripButton();
            this.LblColorFondoVentana = new System.Windows.Forms.Label();
            this.txtColorFondoVentana = new System.Windows.Forms.TextBox();
            this.LblColorBarrasVentana = new System.Windows.Forms.Label();
            this.txtColorBarrasVentana = new System.Windows.Forms.TextBox();
            this.LblColortituloVentana = new System.Windows.Forms.Label();
            this.txtColortituloVentana = new System.Windows.Forms.TextBox();
            this.LblColorEtiquetasVentana = new System.Windows.Forms.Label();
            this.txtColorEtiquetasVentana = new System.Windows.Forms.TextBox();
            this.LblColorEtiquetasIconosVentana = new System.Windows.Forms.Label();
            this.txtColorEtiquetasIconosVentana = new System.Windows.Forms.TextBox();
            this.LblColorBarrasSistema = new System.Windows.Forms.Label();
            this.txtColorBarrasSistema = new System.Windows.Forms.TextBox();
            this.LblColorEtiquetasSistema = new System.Windows.Forms.Label();
            this.txtColorEtiquetasSistema = new System.Windows.Forms.TextBox();
            this.LblColorFondosistema = new System.Windows.Forms.Label();
            this.txtColorFondosistema = new System.Windows.Forms.TextBox();
            this.LblColoredicionControl = new System.Windows.Forms.Label();
            this.txtColoredicionControl = new System.Windows.Forms.TextBox();
            this.LblColorNoEdicionControl = new System.Windows.Forms.Label();
            this.txtColorNoEdicionControl = new System.Windows.Forms.TextBox();
            this.LblColorSinfocoControl = new System.Windows.Forms.Label();
            this.txtColorSinfocoControl = new System.Windows.Forms.TextBox();
            this.chkOcultarBarra = new System.Windows.Forms.CheckBox();
            this.TsOperaciones.SuspendLayout();
            this.SuspendLayout();
            // 
            // TsOperaciones
            // 
            this.TsOperaciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbAceptar,
            this.TsbCancelar});
            this.TsOperaciones.Location = new System.Drawing.Point(0, 0);
            this.TsOperaciones.Name = "TsOperaciones";
            this.TsOperaciones.Size = new System.Drawing.Size(330, 25);
            this.TsOperaciones.TabIndex = 0;
            // 
            // TsbAceptar
            // 
            this.TsbAceptar.Name = "TsbAceptar";
            this.TsbAceptar.Text = "Aceptar";
            this.TsbAceptar.Click += new System.EventHandler(this.TsbAceptar_Click);
            // 
            // TsbCancelar
            // 
            this.TsbCancelar.Name = "TsbCancelar";
            this.TsbCancelar.Text = "Cancelar";
            this.TsbCancelar.Click += new System.EventHandler(this.TsbCancelar_Click);
            // 
            // LblColorFondoVentana
            // 
            this.LblColorFondoVentana.AutoSize = true;
            this.LblColorFondoVentana.Location = new System.Drawing.Point(12, 39);
            this.LblColorFondoVentana.Text = "Fondo de la ventana:";
            this.LblColorFondoVentana.Name = "LblColorFondoVentana";
            this.LblColorFondoVentana.TabIndex = 1;
            // 
            // txtColorFondoVentana
            // 
            this.txtColorFondoVentana.Location = new System.Drawing.Point(180, 36);
            this.txtColorFondoVentana.Size = new System.Drawing.Size(120, 20);
            this.txtColorFondoVentana.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtColorFondoVentana.Click += new System.EventHandler(this.Color_Click);
            this.txtColorFondoVentana.Name = "txtColorFondoVentana";
            this.txtColorFondoVentana.TabIndex = 2;
            // 
            // LblColorBarrasVentana
            // 
            this.LblColorBarrasVentana.AutoSize = true;
            this.LblColorBarrasVentana.Location = new System.Drawing.Point(12, 67);
            this.LblColorBarrasVentana.Text = "Barras de la ventana:";
            this.LblColorBarrasVentana.Name = "LblColorBarrasVentana";
            this.LblColorBarrasVentana.TabIndex = 3;
            // 
            // txtColorBarrasVentana
            // 
            this.txtColorBarrasVentana.Location = new System.Drawing.Point(180, 64);
            this.txtColorBarrasVentana.Size = new System.Drawing.Size(120, 20);
            this.txtColorBarrasVentana.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtColorBarrasVentana.Click += new System.EventHandler(this.Color_Click);
            this.txtColorBarrasVentana.Name = "txtColorBarrasVentana";
            this.txtColorBarrasVentana.TabIndex = 4;
            // 
            // LblColortituloVentana
            // 
            this.LblColortituloVentana.AutoSize = true;
            this.LblColortituloVentana.Location = new System.Drawing.Point(12, 95);
            this.LblColortituloVentana.Text = "Título de la ventana:";
            this.LblColortituloVentana.Name = "LblColortituloVentana";
            this.LblColortituloVentana.TabIndex = 5;
            // 
            // txtColortituloVentana
            // 
            this.txtColortituloVentana.Location = new System.Drawing.Point(180, 92);
            this.txtColortituloVentana.Size = new System.Drawing.Size(120, 20);
            this.txtColortituloVentana.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtColortituloVentana.Click += new System.EventHandler(this.Color_Click);
            this.txtColortituloVentana.Name = "txtColortituloVentana";
            this.txtColortituloVentana.TabIndex = 6;
            // 
            // LblColorEtiquetasVentana
            // 
            this.LblColorEtiquetasVentana.AutoSize = true;
            this.LblColorEtiquetasVentana.Location = new System.Drawing.Point(12, 123);
            this.LblColorEtiquetasVentana.Text = "Etiquetas de la ventana:";
            this.LblColorEtiquetasVentana.Name = "LblColorEtiquetasVentana";
            this.LblColorEtiquetasVentana.TabIndex = 7;
            // 
            // txtColorEtiquetasVentana
            // 
            this.txtColorEtiquetasVentana.Location = new System.Drawing.Point(180, 120);
            this.txtColorEtiquetasVentana.Size = new System.Drawing.Size(120, 20);
            this.txtColorEtiquetasVentana.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtColorEtiquetasVentana.Click += new System.EventHandler(this.Color_Click);
            this.txtColorEtiquetasVentana.Name = "txtColorEtiquetasVentana";
            this.txtColorEtiquetasVentana.TabIndex = 8;
            // 
            // LblColorEtiquetasIconosVentana
            // 
            this.LblColorEtiquetasIconosVentana.AutoSize = true;
            this.LblColorEtiquetasIconosVentana.Location = new System.Drawing.Point(12, 151);
            this.LblColorEtiquetasIconosVentana.Text = "Etiquetas de los iconos:";
            this.LblColorEtiquetasIconosVentana.Name = "LblColorEtiquetasIconosVentana";
            this.LblColorEtiquetasIconosVentana.TabIndex = 9;
            // 
            // txtColorEtiquetasIconosVentana
            // 
            this.txtColorEtiquetasIconosVentana.Location = new System.Drawing.Point(180, 148);
            this.txtColorEtiquetasIconosVentana.Size = new System.Drawing.Size(120, 20);
            this.txtColorEtiquetasIconosVentana.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtColorEtiquetasIconosVentana.Click += new System.EventHandler(this.Color_Click);
            this.txtColorEtiquetasIconosVentana.Name = "txtColorEtiquetasIconosVentana";
            this.txtColorEtiquetasIconosVentana.TabIndex = 10;
            // 
            // LblColorBarrasSistema
            // 
            this.LblColorBarrasSistema.AutoSize = true;
            this.LblColorBarrasSistema.Location = new System.Drawing.Point(12, 179);
            this.LblColorBarrasSistema.Text = "Barras del sistema:";
            this.LblColorBarrasSistema.Name = "LblColorBarrasSistema";
            this.LblColorBarrasSistema.TabIndex = 11;
            // 
            // txtColorBarrasSistema
            // 
            this.txtColorBarrasSistema.Location = new System.Drawing.Point(180, 176);
            this.txtColorBarrasSistema.Size = new System.Drawing.Size(120, 20);
            this.txtColorBarrasSistema.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtColorBarrasSistema.Click += new System.EventHandler(this.Color_Click);
            this.txtColorBarrasSistema.Name = "txtColorBarrasSistema";
            this.txtColorBarrasSistema.TabIndex = 12;
            // 
            // LblColorEtiquetasSistema
            // 
            this.LblColorEtiquetasSistema.AutoSize = true;
            this.LblColorEtiquetasSistema.Location = new System.Drawing.Point(12, 207);
            this.LblColorEtiquetasSistema.Text = "Etiquetas del sistema:";
            this.LblColorEtiquetasSistema.Name = "LblColorEtiquetasSistema";
            this.LblColorEtiquetasSistema.TabIndex = 13;
            // 
            // txtColorEtiquetasSistema
            // 
            this.txtColorEtiquetasSistema.Location = new System.Drawing.Point(180, 204);
            this.txtColorEtiquetasSistema.Size = new System.Drawing.Size(120, 20);
            this.txtColorEtiquetasSistema.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtColorEtiquetasSistema.Click += new System.EventHandler(this.Color_Click);
            this.txtColorEtiquetasSistema.Name = "txtColorEtiquetasSistema";
            this.txtColorEtiquetasSistema.TabIndex = 14;
            // 
            // LblColorFondosistema
            // 
            this.LblColorFondosistema.AutoSize = true;
            this.LblColorFondosistema.Location = new System.Drawing.Point(12, 235);
            this.LblColorFondosistema.Text = "Fondo del sistema:";
            this.LblColorFondosistema.Name = "LblColorFondosistema";
            this.LblColorFondosistema.TabIndex = 15;
            // 
            // txtColorFondosistema
            // 
            this.txtColorFondosistema.Location = new System.Drawing.Point(180, 232);
            this.txtColorFondosistema.Size = new System.Drawing.Size(120, 20);
            this.txtColorFondosistema.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtColorFondosistema.Click += new System.EventHandler(this.Color_Click);
            this.txtColorFondosistema.Name = "txtColorFondosistema";
            this.txtColorFondosistema.TabIndex = 16;
            // 
            // LblColoredicionControl
            // 
            this.LblColoredicionControl.AutoSize = true;
            this.LblColoredicionControl.Location = new System.Drawing.Point(12, 263);
            this.LblColoredicionControl.Text = "Control en edición:";
            this.LblColoredicionControl.Name = "LblColoredicionControl";
            this.LblColoredicionControl.TabIndex = 17;
            // 
            // txtColoredicionControl
            // 
            this.txtColoredicionControl.Location = new System.Drawing.Point(180, 260);
            this.txtColoredicionControl.Size = new System.Drawing.Size(120, 20);
            this.txtColoredicionControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtColoredicionControl.Click += new System.EventHandler(this.Color_Click);
            this.txtColoredicionControl.Name = "txtColoredicionControl";
            this.txtColoredicionControl.TabIndex = 18;
            // 
            // LblColorNoEdicionControl
            // 
            this.LblColorNoEdicionControl.AutoSize = true;
            this.LblColorNoEdicionControl.Location = new System.Drawing.Point(12, 291);
            this.LblColorNoEdicionControl.Text = "Control sin edición:";
            this.LblColorNoEdicionControl.Name = "LblColorNoEdicionControl";
            this.LblColorNoEdicionControl.TabIndex = 19;
            // 
            // txtColorNoEdicionControl
            // 
            this.txtColorNoEdicionControl.Location = new System.Drawing.Point(180, 288);
            this.txtColorNoEdicionControl.Size = new System.Drawing.Size(120, 20);
            this.txtColorNoEdicionControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtColorNoEdicionControl.Click += new System.EventHandler(this.Color_Click);
            this.txtColorNoEdicionControl.Name = "txtColorNoEdicionControl";
            this.txtColorNoEdicionControl.TabIndex = 20;
            // 
            // LblColorSinfocoControl
            // 
            this.LblColorSinfocoControl.AutoSize = true;
            this.LblColorSinfocoControl.Location = new System.Drawing.Point(12, 319);
            this.LblColorSinfocoControl.Text = "Control sin foco:";
            this.LblColorSinfocoControl.Name = "LblColorSinfocoControl";
            this.LblColorSinfocoControl.TabIndex = 21;
            // 
            // txtColorSinfocoControl
            // 
            this.txtColorSinfocoControl.Location = new System.Drawing.Point(180, 316);
            this.txtColorSinfocoControl.Size = new System.Drawing.Size(120, 20);
            this.txtColorSinfocoControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtColorSinfocoControl.Click += new System.EventHandler(this.Color_Click);
            this.txtColorSinfocoControl.Name = "txtColorSinfocoControl";
            this.txtColorSinfocoControl.TabIndex = 22;
            // 
            // chkOcultarBarra
            // 
            this.chkOcultarBarra.Location = new System.Drawing.Point(12, 344);
            this.chkOcultarBarra.Size = new System.Drawing.Size(220, 20);
            this.chkOcultarBarra.Text = "Ocultar la barra de menú";
            this.chkOcultarBarra.Name = "chkOcultarBarra";
            this.chkOcultarBarra.TabIndex = 23;
            // 
            // Colores
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 390);
            this.Controls.Add(this.chkOcultarBarra);
            this.Controls.Add(this.txtColorSinfocoControl);
            this.Controls.Add(this.LblColorSinfocoControl);
            this.Controls.Add(this.txtColorNoEdicionControl);
            this.Controls.Add(this.LblColorNoEdicionControl);
            this.Controls.Add(this.txtColoredicionControl);
            this.Controls.Add(this.LblColoredicionControl);
            this.Controls.Add(this.txtColorFondosistema);
            this.Controls.Add(this.LblColorFondosistema);
            this.Controls.Add(this.txtColorEtiquetasSistema);
            this.Controls.Add(this.LblColorEtiquetasSistema);
            this.Controls.Add(this.txtColorBarrasSistema);
            this.Controls.Add(this.LblColorBarrasSistema);
            this.Controls.Add(this.txtColorEtiquetasIconosVentana);
            this.Controls.Add(this.LblColorEtiquetasIconosVentana);
            this.Controls.Add(this.txtColorEtiquetasVentana);
            this.Controls.Add(this.LblColorEtiquetasVentana);
            this.Controls.Add(this.txtColortituloVentana);
            this.Controls.Add(this.LblColortituloVentana);
            this.Controls.Add(this.txtColorBarrasVentana);
            this.Controls.Add(this.LblColorBarrasVentana);
            this.Controls.Add(this.txtColorFondoVentana);
            this.Controls.Add(this.LblColorFondoVentana);
            this.Controls.Add(this.TsOperaciones);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.KeyPreview = true;
            this.Name = "Colores";
            this.Text = "Cambiar Colores";
            this.TsOperaciones.ResumeLayout(false);
            this.TsOperaciones.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.ToolStripButton TsbAceptar;
        private System.Windows.Forms.ToolStripButton TsbCancelar;
        private System.Windows.Forms.Label LblColorFondoVentana;
        public System.Windows.Forms.TextBox txtColorFondoVentana;
        private System.Windows.Forms.Label LblColorBarrasVentana;
        public System.Windows.Forms.TextBox txtColorBarrasVentana;
        private System.Windows.Forms.Label LblColortituloVentana;
        public System.Windows.Forms.TextBox txtColortituloVentana;
        private System.Windows.Forms.Label LblColorEtiquetasVentana;
        public System.Windows.Forms.TextBox txtColorEtiquetasVentana;
        private System.Windows.Forms.Label LblColorEtiquetasIconosVentana;
        public System.Windows.Forms.TextBox txtColorEtiquetasIconosVentana;
        private System.Windows.Forms.Label LblColorBarrasSistema;
        public System.Windows.Forms.TextBox txtColorBarrasSistema;
        private System.Windows.Forms.Label LblColorEtiquetasSistema;
        public System.Windows.Forms.TextBox txtColorEtiquetasSistema;
        private System.Windows.Forms.Label LblColorFondosistema;
        public System.Windows.Forms.TextBox txtColorFondosistema;
        private System.Windows.Forms.Label LblColoredicionControl;
        public System.Windows.Forms.TextBox txtColoredicionControl;
        private System.Windows.Forms.Label LblColorNoEdicionControl;
        public System.Windows.Forms.TextBox txtColorNoEdicionControl;
        private System.Windows.Forms.Label LblColorSinfocoControl;
        public System.Windows.Forms.TextBox txtColorSinfocoControl;
        public System.Windows.Forms.CheckBox chkOcultarBarra;
    }
}
