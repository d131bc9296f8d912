namespace PribeZa
{
    partial class VistaPrevia
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VistaPrevia));
            this.ucFormManagement1 = new PrintBar.ucFormManagement();
            this.PrbVistaPrevia = new PrintBar.ucPrintBar();
            this.SuspendLayout();
            // 
            // ucFormManagement1
            // 
            this.ucFormManagement1.Extras = null;
            this.ucFormManagement1.Location = new System.Drawing.Point(0, 0);
            this.ucFormManagement1.MaximumSize = new System.Drawing.Size(1, 1);
            this.ucFormManagement1.MinimumSize = new System.Drawing.Size(1, 1);
            this.ucFormManagement1.Name = "ucFormManagement1";
            this.ucFormManagement1.NamePrepend = "";
            this.ucFormManagement1.Size = new System.Drawing.Size(1, 1);
            this.ucFormManagement1.TabIndex = 1;
            // 
            // PrbVistaPrevia
            // 
            this.PrbVistaPrevia.Document = null;
            this.PrbVistaPrevia.FormManagement = this.ucFormManagement1;
            this.PrbVistaPrevia.Location = new System.Drawing.Point(0, 0);
            this.PrbVistaPrevia.Name = "PrbVistaPrevia";
            this.PrbVistaPrevia.PreviewControl = null;
            this.PrbVistaPrevia.Size = new System.Drawing.Size(504, 25);
            this.PrbVistaPrevia.TabIndex = 0;
            this.PrbVistaPrevia.Text = "ucPrintBar1";
            this.PrbVistaPrevia.Zoom = 0D;
            this.PrbVistaPrevia.PrintPropertiesChanged += new global::printPropertiesChanged(this.PrbVistaPrevia_PrintPropertiesChanged);
            // 
            // VistaPrevia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 362);
            this.Controls.Add(this.ucFormManagement1);
            this.Controls.Add(this.PrbVistaPrevia);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VistaPrevia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Vista Previa";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Resize += new System.EventHandler(this.frmVistaPrevia_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private PrintBar.ucPrintBar PrbVistaPrevia;
        private PrintBar.ucFormManagement ucFormManagement1;
    }
}
