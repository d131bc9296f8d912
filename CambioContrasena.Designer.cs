namespace PribeZa
{
    partial class CambioContrasena
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PicBarra = new System.Windows.Forms.PictureBox();
            this.TsNavegacion = new System.Windows.Forms.ToolStrip();
            this.TsbCancelar = new System.Windows.Forms.ToolStripButton();
            this.TsbAceptar = new System.Windows.Forms.ToolStripButton();
            this.tslTitulo = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TsOperaciones = new System.Windows.Forms.ToolStrip();
            this.TsbSalir = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.PbxRequeridoRClave = new System.Windows.Forms.PictureBox();
            this.PbxRequeridoClaveNueva = new System.Windows.Forms.PictureBox();
            this.PbxRequeridoActual = new System.Windows.Forms.PictureBox();
            this.PbxRequeridoNombre = new System.Windows.Forms.PictureBox();
            this.LblUsuario = new System.Windows.Forms.Label();
            this.TxtContrasenaNuevaR = new System.Windows.Forms.TextBox();
            this.LblContasenaActual = new System.Windows.Forms.Label();
            this.TxtContrasenaNueva = new System.Windows.Forms.TextBox();
            this.LblContrasenaNueva = new System.Windows.Forms.Label();
            this.TxtContrasenaActual = new System.Windows.Forms.TextBox();
            this.LblContrasenaNuevaR = new System.Windows.Forms.Label();
            this.TxtNombreUsuario = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.PicBarra)).BeginInit();
            this.TsNavegacion.SuspendLayout();
            this.TsOperaciones.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbxRequeridoRClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbxRequeridoClaveNueva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbxRequeridoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbxRequeridoNombre)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PicBarra
            // 
            this.PicBarra.Dock = System.Windows.Forms.DockStyle.Top;
            this.PicBarra.Image = global::PribeZa.Properties.Resources.BarraTitulo;
            this.PicBarra.Location = new System.Drawing.Point(0, 0);
            this.PicBarra.Name = "PicBarra";
            this.PicBarra.Size = new System.Drawing.Size(401, 23);
            this.PicBarra.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PicBarra.TabIndex = 15;
            this.PicBarra.TabStop = false;
            this.PicBarra.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicBarra_MouseDown);
            // 
            // TsNavegacion
            // 
            this.TsNavegacion.AutoSize = false;
            this.TsNavegacion.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TsNavegacion.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsNavegacion.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbCancelar,
            this.TsbAceptar});
            this.TsNavegacion.Location = new System.Drawing.Point(0, 211);
            this.TsNavegacion.Name = "TsNavegacion";
            this.TsNavegacion.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.TsNavegacion.Size = new System.Drawing.Size(401, 53);
            this.TsNavegacion.TabIndex = 9;
            this.TsNavegacion.Text = "toolStrip1";
            // 
            // TsbCancelar
            // 
            this.TsbCancelar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TsbCancelar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbCancelar.ForeColor = System.Drawing.Color.Black;
            this.TsbCancelar.Image = global::PribeZa.Properties.Resources.cancelar;
            this.TsbCancelar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsbCancelar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbCancelar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbCancelar.Name = "TsbCancelar";
            this.TsbCancelar.Size = new System.Drawing.Size(62, 50);
            this.TsbCancelar.Text = "Cancelar";
            this.TsbCancelar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbCancelar.ToolTipText = "Cancelar(ESC)";
            this.TsbCancelar.Click += new System.EventHandler(this.TsbCancelar_Click);
            // 
            // TsbAceptar
            // 
            this.TsbAceptar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TsbAceptar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbAceptar.ForeColor = System.Drawing.Color.Black;
            this.TsbAceptar.Image = global::PribeZa.Properties.Resources.guardar;
            this.TsbAceptar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsbAceptar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbAceptar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbAceptar.Name = "TsbAceptar";
            this.TsbAceptar.Size = new System.Drawing.Size(59, 50);
            this.TsbAceptar.Text = "Guardar";
            this.TsbAceptar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbAceptar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbAceptar.ToolTipText = "Guardar(F12)";
            this.TsbAceptar.Click += new System.EventHandler(this.TsbAceptar_Click);
            // 
            // tslTitulo
            // 
            this.tslTitulo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tslTitulo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslTitulo.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tslTitulo.Name = "tslTitulo";
            this.tslTitulo.Size = new System.Drawing.Size(222, 51);
            this.tslTitulo.Text = "Cambio de Contraseña";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AutoSize = false;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 51);
            // 
            // TsOperaciones
            // 
            this.TsOperaciones.AutoSize = false;
            this.TsOperaciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslTitulo,
            this.toolStripSeparator1,
            this.TsbSalir});
            this.TsOperaciones.Location = new System.Drawing.Point(0, 23);
            this.TsOperaciones.Name = "TsOperaciones";
            this.TsOperaciones.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.TsOperaciones.Size = new System.Drawing.Size(401, 54);
            this.TsOperaciones.TabIndex = 16;
            this.TsOperaciones.Text = "toolStrip1";
            // 
            // TsbSalir
            // 
            this.TsbSalir.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TsbSalir.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbSalir.ForeColor = System.Drawing.Color.Black;
            this.TsbSalir.Image = global::PribeZa.Properties.Resources.salir;
            this.TsbSalir.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsbSalir.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbSalir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbSalir.Name = "TsbSalir";
            this.TsbSalir.Size = new System.Drawing.Size(37, 51);
            this.TsbSalir.Text = "Salir";
            this.TsbSalir.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbSalir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbSalir.ToolTipText = "Salir(ESC)";
            this.TsbSalir.Click += new System.EventHandler(this.TsbSalir_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 129F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 219F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel2.Controls.Add(this.PbxRequeridoRClave, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.PbxRequeridoClaveNueva, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.PbxRequeridoActual, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.PbxRequeridoNombre, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.LblUsuario, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.TxtContrasenaNuevaR, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.LblContasenaActual, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.TxtContrasenaNueva, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.LblContrasenaNueva, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.TxtContrasenaActual, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.LblContrasenaNuevaR, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.TxtNombreUsuario, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(13, 20);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(373, 100);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // PbxRequeridoRClave
            // 
            this.PbxRequeridoRClave.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PbxRequeridoRClave.Image = global::PribeZa.Properties.Resources.requerido;
            this.PbxRequeridoRClave.Location = new System.Drawing.Point(351, 78);
            this.PbxRequeridoRClave.Name = "PbxRequeridoRClave";
            this.PbxRequeridoRClave.Size = new System.Drawing.Size(17, 19);
            this.PbxRequeridoRClave.TabIndex = 17;
            this.PbxRequeridoRClave.TabStop = false;
            // 
            // PbxRequeridoClaveNueva
            // 
            this.PbxRequeridoClaveNueva.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PbxRequeridoClaveNueva.Image = global::PribeZa.Properties.Resources.requerido;
            this.PbxRequeridoClaveNueva.Location = new System.Drawing.Point(351, 53);
            this.PbxRequeridoClaveNueva.Name = "PbxRequeridoClaveNueva";
            this.PbxRequeridoClaveNueva.Size = new System.Drawing.Size(17, 19);
            this.PbxRequeridoClaveNueva.TabIndex = 17;
            this.PbxRequeridoClaveNueva.TabStop = false;
            // 
            // PbxRequeridoActual
            // 
            this.PbxRequeridoActual.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PbxRequeridoActual.Image = global::PribeZa.Properties.Resources.requerido;
            this.PbxRequeridoActual.Location = new System.Drawing.Point(351, 28);
            this.PbxRequeridoActual.Name = "PbxRequeridoActual";
            this.PbxRequeridoActual.Size = new System.Drawing.Size(17, 19);
            this.PbxRequeridoActual.TabIndex = 17;
            this.PbxRequeridoActual.TabStop = false;
            // 
            // PbxRequeridoNombre
            // 
            this.PbxRequeridoNombre.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PbxRequeridoNombre.Image = global::PribeZa.Properties.Resources.requerido;
            this.PbxRequeridoNombre.Location = new System.Drawing.Point(351, 3);
            this.PbxRequeridoNombre.Name = "PbxRequeridoNombre";
            this.PbxRequeridoNombre.Size = new System.Drawing.Size(17, 19);
            this.PbxRequeridoNombre.TabIndex = 17;
            this.PbxRequeridoNombre.TabStop = false;
            // 
            // LblUsuario
            // 
            this.LblUsuario.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblUsuario.AutoSize = true;
            this.LblUsuario.ForeColor = System.Drawing.Color.Black;
            this.LblUsuario.Location = new System.Drawing.Point(74, 5);
            this.LblUsuario.Name = "LblUsuario";
            this.LblUsuario.Size = new System.Drawing.Size(52, 15);
            this.LblUsuario.TabIndex = 0;
            this.LblUsuario.Text = "Nombre";
            // 
            // TxtContrasenaNuevaR
            // 
            this.TxtContrasenaNuevaR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.TxtContrasenaNuevaR.Location = new System.Drawing.Point(132, 78);
            this.TxtContrasenaNuevaR.MaxLength = 30;
            this.TxtContrasenaNuevaR.Name = "TxtContrasenaNuevaR";
            this.TxtContrasenaNuevaR.PasswordChar = '*';
            this.TxtContrasenaNuevaR.Size = new System.Drawing.Size(213, 21);
            this.TxtContrasenaNuevaR.TabIndex = 3;
            this.TxtContrasenaNuevaR.TextChanged += new System.EventHandler(this.TxtContrasenaNuevaR_TextChanged);
            this.TxtContrasenaNuevaR.Leave += new System.EventHandler(this.TxtContrasenaNuevaR_Leave);
            this.TxtContrasenaNuevaR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtContrasenaNuevaR_KeyPress);
            this.TxtContrasenaNuevaR.Enter += new System.EventHandler(this.TxtContrasenaNuevaR_Enter);
            // 
            // LblContasenaActual
            // 
            this.LblContasenaActual.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblContasenaActual.AutoSize = true;
            this.LblContasenaActual.ForeColor = System.Drawing.Color.Black;
            this.LblContasenaActual.Location = new System.Drawing.Point(14, 30);
            this.LblContasenaActual.Name = "LblContasenaActual";
            this.LblContasenaActual.Size = new System.Drawing.Size(112, 15);
            this.LblContasenaActual.TabIndex = 2;
            this.LblContasenaActual.Text = "Contraseña Actual";
            // 
            // TxtContrasenaNueva
            // 
            this.TxtContrasenaNueva.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.TxtContrasenaNueva.Location = new System.Drawing.Point(132, 53);
            this.TxtContrasenaNueva.MaxLength = 30;
            this.TxtContrasenaNueva.Name = "TxtContrasenaNueva";
            this.TxtContrasenaNueva.PasswordChar = '*';
            this.TxtContrasenaNueva.Size = new System.Drawing.Size(213, 21);
            this.TxtContrasenaNueva.TabIndex = 2;
            this.TxtContrasenaNueva.TextChanged += new System.EventHandler(this.TxtContrasenaNueva_TextChanged);
            this.TxtContrasenaNueva.Leave += new System.EventHandler(this.TxtContrasenaNueva_Leave);
            this.TxtContrasenaNueva.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtContrasenaNueva_KeyPress);
            this.TxtContrasenaNueva.Enter += new System.EventHandler(this.TxtContrasenaNueva_Enter);
            // 
            // LblContrasenaNueva
            // 
            this.LblContrasenaNueva.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblContrasenaNueva.AutoSize = true;
            this.LblContrasenaNueva.ForeColor = System.Drawing.Color.Black;
            this.LblContrasenaNueva.Location = new System.Drawing.Point(50, 55);
            this.LblContrasenaNueva.Name = "LblContrasenaNueva";
            this.LblContrasenaNueva.Size = new System.Drawing.Size(76, 15);
            this.LblContrasenaNueva.TabIndex = 4;
            this.LblContrasenaNueva.Text = "Nueva Clave";
            // 
            // TxtContrasenaActual
            // 
            this.TxtContrasenaActual.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.TxtContrasenaActual.Location = new System.Drawing.Point(132, 28);
            this.TxtContrasenaActual.MaxLength = 30;
            this.TxtContrasenaActual.Name = "TxtContrasenaActual";
            this.TxtContrasenaActual.PasswordChar = '*';
            this.TxtContrasenaActual.Size = new System.Drawing.Size(213, 21);
            this.TxtContrasenaActual.TabIndex = 1;
            this.TxtContrasenaActual.TextChanged += new System.EventHandler(this.TxtContrasena_TextChanged);
            this.TxtContrasenaActual.Leave += new System.EventHandler(this.TxtContrasena_Leave);
            this.TxtContrasenaActual.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtContrasena_KeyPress);
            this.TxtContrasenaActual.Enter += new System.EventHandler(this.TxtContrasena_Enter);
            // 
            // LblContrasenaNuevaR
            // 
            this.LblContrasenaNuevaR.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblContrasenaNuevaR.AutoSize = true;
            this.LblContrasenaNuevaR.ForeColor = System.Drawing.Color.Black;
            this.LblContrasenaNuevaR.Location = new System.Drawing.Point(14, 80);
            this.LblContrasenaNuevaR.Name = "LblContrasenaNuevaR";
            this.LblContrasenaNuevaR.Size = new System.Drawing.Size(112, 15);
            this.LblContrasenaNuevaR.TabIndex = 6;
            this.LblContrasenaNuevaR.Text = "Reingrese la Clave";
            // 
            // TxtNombreUsuario
            // 
            this.TxtNombreUsuario.Location = new System.Drawing.Point(132, 3);
            this.TxtNombreUsuario.Name = "TxtNombreUsuario";
            this.TxtNombreUsuario.Size = new System.Drawing.Size(213, 21);
            this.TxtNombreUsuario.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(6, 77);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(390, 129);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Cambio de Contraseña";
            // 
            // CambioContrasena
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(164)))), ((int)(((byte)(207)))));
            this.ClientSize = new System.Drawing.Size(401, 264);
            this.ControlBox = false;
            this.Controls.Add(this.TsOperaciones);
            this.Controls.Add(this.PicBarra);
            this.Controls.Add(this.TsNavegacion);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "CambioContrasena";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.CambioContraseña_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CambioContraseña_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.PicBarra)).EndInit();
            this.TsNavegacion.ResumeLayout(false);
            this.TsNavegacion.PerformLayout();
            this.TsOperaciones.ResumeLayout(false);
            this.TsOperaciones.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbxRequeridoRClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbxRequeridoClaveNueva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbxRequeridoActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbxRequeridoNombre)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox PicBarra;
        private System.Windows.Forms.ToolStrip TsNavegacion;
        private System.Windows.Forms.ToolStripButton TsbAceptar;
        private System.Windows.Forms.ToolStripButton TsbCancelar;
        private System.Windows.Forms.ToolStripLabel tslTitulo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label LblUsuario;
        private System.Windows.Forms.TextBox TxtContrasenaNuevaR;
        private System.Windows.Forms.Label LblContasenaActual;
        private System.Windows.Forms.TextBox TxtContrasenaNueva;
        private System.Windows.Forms.Label LblContrasenaNueva;
        private System.Windows.Forms.TextBox TxtContrasenaActual;
        private System.Windows.Forms.Label LblContrasenaNuevaR;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStripButton TsbSalir;
        private System.Windows.Forms.TextBox TxtNombreUsuario;
        private System.Windows.Forms.PictureBox PbxRequeridoRClave;
        private System.Windows.Forms.PictureBox PbxRequeridoClaveNueva;
        private System.Windows.Forms.PictureBox PbxRequeridoActual;
        private System.Windows.Forms.PictureBox PbxRequeridoNombre;


    }
}
