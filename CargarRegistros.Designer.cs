namespace PribeZa
{
    partial class CargarRegistros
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
            this.DgvDatos = new System.Windows.Forms.DataGridView();
            this.PicBarra = new System.Windows.Forms.PictureBox();
            this.TsOperaciones = new System.Windows.Forms.ToolStrip();
            this.TslTitulo = new System.Windows.Forms.ToolStripLabel();
            this.TsbSalir = new System.Windows.Forms.ToolStripButton();
            this.TsNavegacion = new System.Windows.Forms.ToolStrip();
            this.TsbAceptar = new System.Windows.Forms.ToolStripButton();
            this.TlpCargar = new System.Windows.Forms.TableLayoutPanel();
            this.TxtBusqueda = new System.Windows.Forms.TextBox();
            this.LblBusqueda = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.DgvDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicBarra)).BeginInit();
            this.TsOperaciones.SuspendLayout();
            this.TsNavegacion.SuspendLayout();
            this.TlpCargar.SuspendLayout();
            this.SuspendLayout();
            // 
            // DgvDatos
            // 
            this.DgvDatos.AllowUserToAddRows = false;
            this.DgvDatos.AllowUserToDeleteRows = false;
            this.DgvDatos.AllowUserToResizeColumns = false;
            this.DgvDatos.AllowUserToResizeRows = false;
            this.DgvDatos.BackgroundColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.DgvDatos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TlpCargar.SetColumnSpan(this.DgvDatos, 2);
            this.DgvDatos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgvDatos.Location = new System.Drawing.Point(3, 124);
            this.DgvDatos.Name = "DgvDatos";
            this.DgvDatos.ReadOnly = true;
            this.DgvDatos.RowHeadersVisible = false;
            this.DgvDatos.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DgvDatos.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.DgvDatos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvDatos.Size = new System.Drawing.Size(828, 398);
            this.DgvDatos.TabIndex = 0;
            this.DgvDatos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DgvListaElementos_KeyDown);
            this.DgvDatos.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DgvDatos_MouseDoubleClick);
            // 
            // PicBarra
            // 
            this.PicBarra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TlpCargar.SetColumnSpan(this.PicBarra, 2);
            this.PicBarra.ErrorImage = null;
            this.PicBarra.Image = global::PribeZa.Properties.Resources.BarraTitulo;
            this.PicBarra.InitialImage = null;
            this.PicBarra.Location = new System.Drawing.Point(0, 0);
            this.PicBarra.Margin = new System.Windows.Forms.Padding(0);
            this.PicBarra.Name = "PicBarra";
            this.PicBarra.Size = new System.Drawing.Size(834, 20);
            this.PicBarra.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PicBarra.TabIndex = 2;
            this.PicBarra.TabStop = false;
            this.PicBarra.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicBarra_MouseDown);
            // 
            // TsOperaciones
            // 
            this.TsOperaciones.AutoSize = false;
            this.TlpCargar.SetColumnSpan(this.TsOperaciones, 2);
            this.TsOperaciones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TsOperaciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TslTitulo,
            this.TsbSalir});
            this.TsOperaciones.Location = new System.Drawing.Point(0, 29);
            this.TsOperaciones.Name = "TsOperaciones";
            this.TsOperaciones.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.TsOperaciones.Size = new System.Drawing.Size(834, 57);
            this.TsOperaciones.TabIndex = 4;
            this.TsOperaciones.Text = "toolStrip1";
            // 
            // TslTitulo
            // 
            this.TslTitulo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TslTitulo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TslTitulo.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.TslTitulo.Name = "TslTitulo";
            this.TslTitulo.Size = new System.Drawing.Size(181, 54);
            this.TslTitulo.Text = "Datos Registrados";
            // 
            // TsbSalir
            // 
            this.TsbSalir.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TsbSalir.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbSalir.Image = global::PribeZa.Properties.Resources.salir;
            this.TsbSalir.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsbSalir.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbSalir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbSalir.Name = "TsbSalir";
            this.TsbSalir.Size = new System.Drawing.Size(42, 54);
            this.TsbSalir.Text = "Salir";
            this.TsbSalir.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbSalir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbSalir.ToolTipText = "Salir(ESC)";
            this.TsbSalir.Click += new System.EventHandler(this.TsbSalir_Click);
            // 
            // TsNavegacion
            // 
            this.TsNavegacion.AutoSize = false;
            this.TlpCargar.SetColumnSpan(this.TsNavegacion, 2);
            this.TsNavegacion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TsNavegacion.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsNavegacion.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbAceptar});
            this.TsNavegacion.Location = new System.Drawing.Point(0, 539);
            this.TsNavegacion.Name = "TsNavegacion";
            this.TsNavegacion.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.TsNavegacion.Size = new System.Drawing.Size(834, 56);
            this.TsNavegacion.TabIndex = 16;
            this.TsNavegacion.Text = "toolStrip1";
            // 
            // TsbAceptar
            // 
            this.TsbAceptar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TsbAceptar.AutoSize = false;
            this.TsbAceptar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbAceptar.ForeColor = System.Drawing.Color.Black;
            this.TsbAceptar.Image = global::PribeZa.Properties.Resources.cargar;
            this.TsbAceptar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbAceptar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbAceptar.Name = "TsbAceptar";
            this.TsbAceptar.Size = new System.Drawing.Size(65, 51);
            this.TsbAceptar.Text = "Cargar";
            this.TsbAceptar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbAceptar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbAceptar.ToolTipText = "Cargar(F12)";
            this.TsbAceptar.Click += new System.EventHandler(this.TsbCargar_Click);
            // 
            // TlpCargar
            // 
            this.TlpCargar.ColumnCount = 2;
            this.TlpCargar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.TlpCargar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 746F));
            this.TlpCargar.Controls.Add(this.PicBarra, 0, 0);
            this.TlpCargar.Controls.Add(this.TxtBusqueda, 1, 3);
            this.TlpCargar.Controls.Add(this.LblBusqueda, 0, 3);
            this.TlpCargar.Controls.Add(this.TsOperaciones, 0, 2);
            this.TlpCargar.Controls.Add(this.DgvDatos, 0, 4);
            this.TlpCargar.Controls.Add(this.TsNavegacion, 0, 6);
            this.TlpCargar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpCargar.Location = new System.Drawing.Point(0, 0);
            this.TlpCargar.Name = "TlpCargar";
            this.TlpCargar.RowCount = 7;
            this.TlpCargar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TlpCargar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.TlpCargar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.TlpCargar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TlpCargar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 404F));
            this.TlpCargar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.TlpCargar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.TlpCargar.Size = new System.Drawing.Size(834, 595);
            this.TlpCargar.TabIndex = 17;
            // 
            // TxtBusqueda
            // 
            this.TxtBusqueda.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtBusqueda.Location = new System.Drawing.Point(91, 93);
            this.TxtBusqueda.Name = "TxtBusqueda";
            this.TxtBusqueda.Size = new System.Drawing.Size(740, 20);
            this.TxtBusqueda.TabIndex = 18;
            this.TxtBusqueda.Enter += new System.EventHandler(this.TxtBusqueda_Enter);
            this.TxtBusqueda.Leave += new System.EventHandler(this.TxtBusqueda_Leave);
            this.TxtBusqueda.TextChanged += new System.EventHandler(this.TxtBusqueda_TextChanged);
            // 
            // LblBusqueda
            // 
            this.LblBusqueda.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblBusqueda.AutoSize = true;
            this.LblBusqueda.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblBusqueda.Location = new System.Drawing.Point(6, 95);
            this.LblBusqueda.Name = "LblBusqueda";
            this.LblBusqueda.Size = new System.Drawing.Size(79, 16);
            this.LblBusqueda.TabIndex = 17;
            this.LblBusqueda.Text = "Búsqueda :";
            // 
            // CargarRegistros
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(137, 164, 207);
            this.ClientSize = new System.Drawing.Size(834, 595);
            this.ControlBox = false;
            this.Controls.Add(this.TlpCargar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "CargarRegistros";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cargar_KeyDown);
            this.Load += new System.EventHandler(this.Cargar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DgvDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicBarra)).EndInit();
            this.TsOperaciones.ResumeLayout(false);
            this.TsOperaciones.PerformLayout();
            this.TsNavegacion.ResumeLayout(false);
            this.TsNavegacion.PerformLayout();
            this.TlpCargar.ResumeLayout(false);
            this.TlpCargar.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox PicBarra;
        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.ToolStripLabel TslTitulo;
        private System.Windows.Forms.ToolStripButton TsbSalir;
        private System.Windows.Forms.ToolStrip TsNavegacion;
        private System.Windows.Forms.ToolStripButton TsbAceptar;
        public System.Windows.Forms.DataGridView DgvDatos;
        private System.Windows.Forms.TableLayoutPanel TlpCargar;
        private System.Windows.Forms.Label LblBusqueda;
        private System.Windows.Forms.TextBox TxtBusqueda;
    }
}
