namespace PribeZa
{
    partial class ConexionDB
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
            this.TsOperaciones = new System.Windows.Forms.ToolStrip();
            this.LblTitulo = new System.Windows.Forms.ToolStripLabel();
            this.TsSeparador = new System.Windows.Forms.ToolStripSeparator();
            this.BtnSalir = new System.Windows.Forms.ToolStripButton();
            this.TsMovimientos = new System.Windows.Forms.ToolStrip();
            this.BtnProbarConexion = new System.Windows.Forms.ToolStripButton();
            this.BtnAceptar = new System.Windows.Forms.ToolStripButton();
            this.TapDatos = new System.Windows.Forms.TableLayoutPanel();
            this.LblNombreServidor = new System.Windows.Forms.Label();
            this.LblContrasenia = new System.Windows.Forms.Label();
            this.TxtNombreUsuario = new System.Windows.Forms.TextBox();
            this.LblNombreUsuario = new System.Windows.Forms.Label();
            this.LblNombreBaseDatos = new System.Windows.Forms.Label();
            this.TxtNombreBaseDatos = new System.Windows.Forms.TextBox();
            this.TxtContrasenia = new System.Windows.Forms.TextBox();
            this.TxtNombreServidor = new System.Windows.Forms.TextBox();
            this.picBarra = new System.Windows.Forms.PictureBox();
            this.TsOperaciones.SuspendLayout();
            this.TsMovimientos.SuspendLayout();
            this.TapDatos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBarra)).BeginInit();
            this.SuspendLayout();
            // 
            // TsOperaciones
            // 
            this.TsOperaciones.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.TsOperaciones.AutoSize = false;
            this.TsOperaciones.BackColor = System.Drawing.Color.Transparent;
            this.TsOperaciones.Dock = System.Windows.Forms.DockStyle.None;
            this.TsOperaciones.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsOperaciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LblTitulo,
            this.TsSeparador,
            this.BtnSalir});
            this.TsOperaciones.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.TsOperaciones.Location = new System.Drawing.Point(0, 20);
            this.TsOperaciones.Name = "TsOperaciones";
            this.TsOperaciones.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.TsOperaciones.ShowItemToolTips = false;
            this.TsOperaciones.Size = new System.Drawing.Size(384, 58);
            this.TsOperaciones.TabIndex = 18;
            // 
            // LblTitulo
            // 
            this.LblTitulo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.LblTitulo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTitulo.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.LblTitulo.Name = "LblTitulo";
            this.LblTitulo.Size = new System.Drawing.Size(179, 55);
            this.LblTitulo.Text = "Acceso al Sistema";
            // 
            // TsSeparador
            // 
            this.TsSeparador.AutoSize = false;
            this.TsSeparador.Name = "TsSeparador";
            this.TsSeparador.Size = new System.Drawing.Size(6, 51);
            // 
            // BtnSalir
            // 
            this.BtnSalir.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.BtnSalir.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSalir.Image = global::PribeZa.Properties.Resources.salir;
            this.BtnSalir.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnSalir.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.BtnSalir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnSalir.Name = "BtnSalir";
            this.BtnSalir.Size = new System.Drawing.Size(37, 55);
            this.BtnSalir.Text = "Salir";
            this.BtnSalir.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnSalir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BtnSalir.ToolTipText = "Salir(ESC)";
            this.BtnSalir.Click += new System.EventHandler(this.BtnSalir_Click);
            // 
            // TsMovimientos
            // 
            this.TsMovimientos.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.TsMovimientos.AutoSize = false;
            this.TsMovimientos.BackColor = System.Drawing.Color.Transparent;
            this.TsMovimientos.Dock = System.Windows.Forms.DockStyle.None;
            this.TsMovimientos.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsMovimientos.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnProbarConexion,
            this.BtnAceptar});
            this.TsMovimientos.Location = new System.Drawing.Point(0, 252);
            this.TsMovimientos.Name = "TsMovimientos";
            this.TsMovimientos.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.TsMovimientos.Size = new System.Drawing.Size(384, 58);
            this.TsMovimientos.TabIndex = 17;
            // 
            // BtnProbarConexion
            // 
            this.BtnProbarConexion.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.BtnProbarConexion.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnProbarConexion.Image = global::PribeZa.Properties.Resources.cambio_de_conexion;
            this.BtnProbarConexion.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnProbarConexion.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.BtnProbarConexion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnProbarConexion.Name = "BtnProbarConexion";
            this.BtnProbarConexion.Size = new System.Drawing.Size(50, 55);
            this.BtnProbarConexion.Text = "Probar";
            this.BtnProbarConexion.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnProbarConexion.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BtnProbarConexion.ToolTipText = "Probar(F11)";
            this.BtnProbarConexion.Click += new System.EventHandler(this.BtnProbar_Click);
            // 
            // BtnAceptar
            // 
            this.BtnAceptar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.BtnAceptar.Enabled = false;
            this.BtnAceptar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAceptar.Image = global::PribeZa.Properties.Resources.reiniciar;
            this.BtnAceptar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnAceptar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.BtnAceptar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnAceptar.Margin = new System.Windows.Forms.Padding(0);
            this.BtnAceptar.Name = "BtnAceptar";
            this.BtnAceptar.Size = new System.Drawing.Size(56, 58);
            this.BtnAceptar.Text = "Aceptar";
            this.BtnAceptar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnAceptar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BtnAceptar.ToolTipText = "Aceptar(F12)";
            this.BtnAceptar.Click += new System.EventHandler(this.BtnAceptar_Click);
            // 
            // TapDatos
            // 
            this.TapDatos.ColumnCount = 2;
            this.TapDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.TapDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 225F));
            this.TapDatos.Controls.Add(this.LblNombreServidor, 0, 0);
            this.TapDatos.Controls.Add(this.LblContrasenia, 0, 3);
            this.TapDatos.Controls.Add(this.TxtNombreUsuario, 1, 2);
            this.TapDatos.Controls.Add(this.LblNombreUsuario, 0, 2);
            this.TapDatos.Controls.Add(this.LblNombreBaseDatos, 0, 1);
            this.TapDatos.Controls.Add(this.TxtNombreBaseDatos, 1, 1);
            this.TapDatos.Controls.Add(this.TxtContrasenia, 1, 3);
            this.TapDatos.Controls.Add(this.TxtNombreServidor, 1, 0);
            this.TapDatos.Location = new System.Drawing.Point(12, 86);
            this.TapDatos.Name = "TapDatos";
            this.TapDatos.RowCount = 4;
            this.TapDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TapDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TapDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.TapDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.TapDatos.Size = new System.Drawing.Size(360, 154);
            this.TapDatos.TabIndex = 19;
            // 
            // LblNombreServidor
            // 
            this.LblNombreServidor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblNombreServidor.AutoSize = true;
            this.LblNombreServidor.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblNombreServidor.ForeColor = System.Drawing.Color.Black;
            this.LblNombreServidor.Location = new System.Drawing.Point(42, 10);
            this.LblNombreServidor.Name = "LblNombreServidor";
            this.LblNombreServidor.Size = new System.Drawing.Size(90, 19);
            this.LblNombreServidor.TabIndex = 0;
            this.LblNombreServidor.Text = "* Servidor:";
            // 
            // LblContrasenia
            // 
            this.LblContrasenia.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblContrasenia.AutoSize = true;
            this.LblContrasenia.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblContrasenia.ForeColor = System.Drawing.Color.Black;
            this.LblContrasenia.Location = new System.Drawing.Point(18, 125);
            this.LblContrasenia.Name = "LblContrasenia";
            this.LblContrasenia.Size = new System.Drawing.Size(114, 19);
            this.LblContrasenia.TabIndex = 6;
            this.LblContrasenia.Text = "* Contraseña:";
            // 
            // TxtNombreUsuario
            // 
            this.TxtNombreUsuario.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TxtNombreUsuario.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtNombreUsuario.Location = new System.Drawing.Point(138, 85);
            this.TxtNombreUsuario.MaxLength = 50;
            this.TxtNombreUsuario.Name = "TxtNombreUsuario";
            this.TxtNombreUsuario.Size = new System.Drawing.Size(219, 26);
            this.TxtNombreUsuario.TabIndex = 5;
            this.TxtNombreUsuario.TextChanged += new System.EventHandler(this.TxtNombreServidor_TextChanged);
            this.TxtNombreUsuario.Leave += new System.EventHandler(this.TxtNombreServidor_Leave);
            this.TxtNombreUsuario.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNombreServidor_KeyPress);
            this.TxtNombreUsuario.Enter += new System.EventHandler(this.TxtNombreServidor_Enter);
            // 
            // LblNombreUsuario
            // 
            this.LblNombreUsuario.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblNombreUsuario.AutoSize = true;
            this.LblNombreUsuario.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblNombreUsuario.ForeColor = System.Drawing.Color.Black;
            this.LblNombreUsuario.Location = new System.Drawing.Point(47, 88);
            this.LblNombreUsuario.Name = "LblNombreUsuario";
            this.LblNombreUsuario.Size = new System.Drawing.Size(85, 19);
            this.LblNombreUsuario.TabIndex = 4;
            this.LblNombreUsuario.Text = "* Usuario:";
            // 
            // LblNombreBaseDatos
            // 
            this.LblNombreBaseDatos.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblNombreBaseDatos.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblNombreBaseDatos.ForeColor = System.Drawing.Color.Black;
            this.LblNombreBaseDatos.Location = new System.Drawing.Point(4, 50);
            this.LblNombreBaseDatos.Name = "LblNombreBaseDatos";
            this.LblNombreBaseDatos.Size = new System.Drawing.Size(128, 19);
            this.LblNombreBaseDatos.TabIndex = 2;
            this.LblNombreBaseDatos.Text = "Base de Datos:";
            // 
            // TxtNombreBaseDatos
            // 
            this.TxtNombreBaseDatos.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TxtNombreBaseDatos.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtNombreBaseDatos.Location = new System.Drawing.Point(138, 47);
            this.TxtNombreBaseDatos.MaxLength = 30;
            this.TxtNombreBaseDatos.Name = "TxtNombreBaseDatos";
            this.TxtNombreBaseDatos.Size = new System.Drawing.Size(219, 26);
            this.TxtNombreBaseDatos.TabIndex = 3;
            this.TxtNombreBaseDatos.TextChanged += new System.EventHandler(this.TxtNombreBaseDatos_TextChanged);
            this.TxtNombreBaseDatos.Leave += new System.EventHandler(this.TxtNombreBaseDatos_Leave);
            this.TxtNombreBaseDatos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNombreBaseDatos_KeyPress);
            this.TxtNombreBaseDatos.Enter += new System.EventHandler(this.TxtNombreBaseDatos_Enter);
            // 
            // TxtContrasenia
            // 
            this.TxtContrasenia.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TxtContrasenia.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtContrasenia.Location = new System.Drawing.Point(138, 122);
            this.TxtContrasenia.MaxLength = 30;
            this.TxtContrasenia.Name = "TxtContrasenia";
            this.TxtContrasenia.PasswordChar = '*';
            this.TxtContrasenia.Size = new System.Drawing.Size(219, 26);
            this.TxtContrasenia.TabIndex = 7;
            this.TxtContrasenia.TextChanged += new System.EventHandler(this.TxtContrasenia_TextChanged);
            this.TxtContrasenia.Leave += new System.EventHandler(this.TxtContrasenia_Leave);
            this.TxtContrasenia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtContrasenia_KeyPress);
            this.TxtContrasenia.Enter += new System.EventHandler(this.TxtContrasenia_Enter);
            // 
            // TxtNombreServidor
            // 
            this.TxtNombreServidor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TxtNombreServidor.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtNombreServidor.Location = new System.Drawing.Point(138, 7);
            this.TxtNombreServidor.MaxLength = 50;
            this.TxtNombreServidor.Name = "TxtNombreServidor";
            this.TxtNombreServidor.Size = new System.Drawing.Size(219, 26);
            this.TxtNombreServidor.TabIndex = 1;
            this.TxtNombreServidor.TextChanged += new System.EventHandler(this.TxtNombreServidor_TextChanged);
            this.TxtNombreServidor.Leave += new System.EventHandler(this.TxtNombreServidor_Leave);
            this.TxtNombreServidor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNombreServidor_KeyPress);
            this.TxtNombreServidor.Enter += new System.EventHandler(this.TxtNombreServidor_Enter);
            // 
            // picBarra
            // 
            this.picBarra.Image = global::PribeZa.Properties.Resources.BarraTitulo;
            this.picBarra.Location = new System.Drawing.Point(0, 0);
            this.picBarra.Margin = new System.Windows.Forms.Padding(0);
            this.picBarra.Name = "picBarra";
            this.picBarra.Size = new System.Drawing.Size(386, 21);
            this.picBarra.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBarra.TabIndex = 20;
            this.picBarra.TabStop = false;
            this.picBarra.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicBarra_MouseDown);
            // 
            // ConexionDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(384, 308);
            this.ControlBox = false;
            this.Controls.Add(this.TsOperaciones);
            this.Controls.Add(this.picBarra);
            this.Controls.Add(this.TapDatos);
            this.Controls.Add(this.TsMovimientos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "ConexionDB";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmAcceso_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAcceso_KeyDown);
            this.TsOperaciones.ResumeLayout(false);
            this.TsOperaciones.PerformLayout();
            this.TsMovimientos.ResumeLayout(false);
            this.TsMovimientos.PerformLayout();
            this.TapDatos.ResumeLayout(false);
            this.TapDatos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBarra)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.ToolStripLabel LblTitulo;
        private System.Windows.Forms.ToolStripSeparator TsSeparador;
        private System.Windows.Forms.ToolStripButton BtnSalir;
        private System.Windows.Forms.ToolStrip TsMovimientos;
        private System.Windows.Forms.ToolStripButton BtnProbarConexion;
        private System.Windows.Forms.ToolStripButton BtnAceptar;
        private System.Windows.Forms.TableLayoutPanel TapDatos;
        private System.Windows.Forms.Label LblNombreServidor;
        private System.Windows.Forms.Label LblContrasenia;
        private System.Windows.Forms.TextBox TxtNombreUsuario;
        private System.Windows.Forms.Label LblNombreUsuario;
        private System.Windows.Forms.Label LblNombreBaseDatos;
        private System.Windows.Forms.TextBox TxtNombreServidor;
        private System.Windows.Forms.TextBox TxtNombreBaseDatos;
        private System.Windows.Forms.TextBox TxtContrasenia;
        private System.Windows.Forms.PictureBox picBarra;
    }
}
