namespace PribeZa
{
    partial class RespaldosDB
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
            this.TsbRespaldar = new System.Windows.Forms.ToolStripButton();
            this.TsbSalir = new System.Windows.Forms.ToolStripButton();
            this.LblBaseDatos = new System.Windows.Forms.Label();
            this.TxtBaseDatos = new System.Windows.Forms.TextBox();
            this.LblRuta = new System.Windows.Forms.Label();
            this.TxtRuta = new System.Windows.Forms.TextBox();
            this.BtnExaminar = new System.Windows.Forms.Button();
            this.TsOperaciones.SuspendLayout();
            this.SuspendLayout();
            // 
            // TsOperaciones
            // 
            this.TsOperaciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbRespaldar,
            this.TsbSalir});
            this.TsOperaciones.Location = new System.Drawing.Point(0, 0);
            this.TsOperaciones.Name = "TsOperaciones";
            this.TsOperaciones.Size = new System.Drawing.Size(470, 25);
            this.TsOperaciones.TabIndex = 0;
            // 
            // TsbRespaldar
            // 
            this.TsbRespaldar.Name = "TsbRespaldar";
            this.TsbRespaldar.Text = "Respaldar";
            this.TsbRespaldar.Click += new System.EventHandler(this.TsbRespaldar_Click);
            // 
            // TsbSalir
            // 
            this.TsbSalir.Name = "TsbSalir";
            this.TsbSalir.Text = "Salir";
            this.TsbSalir.Click += new System.EventHandler(this.TsbSalir_Click);
            // 
            // LblBaseDatos
            // 
            this.LblBaseDatos.AutoSize = true;
            this.LblBaseDatos.Location = new System.Drawing.Point(12, 39);
            this.LblBaseDatos.Text = "Base de datos:";
            this.LblBaseDatos.Name = "LblBaseDatos";
            this.LblBaseDatos.TabIndex = 1;
            // 
            // TxtBaseDatos
            // 
            this.TxtBaseDatos.Location = new System.Drawing.Point(180, 36);
            this.TxtBaseDatos.Size = new System.Drawing.Size(260, 20);
            this.TxtBaseDatos.ReadOnly = true;
            this.TxtBaseDatos.Name = "TxtBaseDatos";
            this.TxtBaseDatos.TabIndex = 2;
            // 
            // LblRuta
            // 
            this.LblRuta.AutoSize = true;
            this.LblRuta.Location = new System.Drawing.Point(12, 67);
            this.LblRuta.Text = "Archivo del respaldo:";
            this.LblRuta.Name = "LblRuta";
            this.LblRuta.TabIndex = 3;
            // 
            // TxtRuta
            // 
            this.TxtRuta.Location = new System.Drawing.Point(180, 64);
            this.TxtRuta.Size = new System.Drawing.Size(260, 20);
            this.TxtRuta.Name = "TxtRuta";
            this.TxtRuta.TabIndex = 4;
            // 
            // BtnExaminar
            // 
            this.BtnExaminar.Location = new System.Drawing.Point(340, 92);
            this.BtnExaminar.Size = new System.Drawing.Size(100, 23);
            this.BtnExaminar.Text = "Examinar...";
            this.BtnExaminar.Click += new System.EventHandler(this.BtnExaminar_Click);
            this.BtnExaminar.Name = "BtnExaminar";
            this.BtnExaminar.TabIndex = 5;
            // 
            // RespaldosDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 140);
            this.Controls.Add(this.BtnExaminar);
            this.Controls.Add(this.TxtRuta);
            this.Controls.Add(this.LblRuta);
            this.Controls.Add(this.TxtBaseDatos);
            this.Controls.Add(this.LblBaseDatos);
            this.Controls.Add(this.TsOperaciones);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.KeyPreview = true;
            this.Name = "RespaldosDB";
            this.Text = "Respaldos de Base de Datos";
            this.Load += new System.EventHandler(this.RespaldosDB_Load);
            this.TsOperaciones.ResumeLayout(false);
            this.TsOperaciones.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.ToolStripButton TsbRespaldar;
        private System.Windows.Forms.ToolStripButton TsbSalir;
        private System.Windows.Forms.Label LblBaseDatos;
        private System.Windows.Forms.TextBox TxtBaseDatos;
        private System.Windows.Forms.Label LblRuta;
        private System.Windows.Forms.TextBox TxtRuta;
        private System.Windows.Forms.Button BtnExaminar;
    }
}
