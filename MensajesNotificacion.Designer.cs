namespace PribeZa
{
    partial class MensajesNotificacion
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MensajesNotificacion));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblerror = new System.Windows.Forms.Label();
            this.btnReintentar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnDetalles = new System.Windows.Forms.Button();
            this.txtDetalles = new System.Windows.Forms.TextBox();
            this.GrbConexion = new System.Windows.Forms.GroupBox();
            this.cmdConfigurar = new System.Windows.Forms.Button();
            this.ptbError = new System.Windows.Forms.PictureBox();
            this.GrbErrorInesperado = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnDetallesBD = new System.Windows.Forms.Button();
            this.btnAceptarBD = new System.Windows.Forms.Button();
            this.lblErrorBaseDatos = new System.Windows.Forms.Label();
            this.GrbInformacion = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.lblExitoMensaje = new System.Windows.Forms.Label();
            this.GrbAlerta = new System.Windows.Forms.GroupBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblAlerta = new System.Windows.Forms.Label();
            this.btnAlertaAceptar = new System.Windows.Forms.Button();
            this.GrbPregunta = new System.Windows.Forms.GroupBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.btnPreguntaAceptar = new System.Windows.Forms.Button();
            this.btnPreguntaCancelar = new System.Windows.Forms.Button();
            this.lblPregunta = new System.Windows.Forms.Label();
            this.picBarra = new System.Windows.Forms.PictureBox();
            this.GbxErrorAlerta = new System.Windows.Forms.GroupBox();
            this.PbxAlerta = new System.Windows.Forms.PictureBox();
            this.BtnDetallesAlerta = new System.Windows.Forms.Button();
            this.BtnAceptarAlerta = new System.Windows.Forms.Button();
            this.LblAlertaError = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.GrbConexion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbError)).BeginInit();
            this.GrbErrorInesperado.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.GrbInformacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.GrbAlerta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.GrbPregunta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBarra)).BeginInit();
            this.GbxErrorAlerta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbxAlerta)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblerror
            // 
            resources.ApplyResources(this.lblerror, "lblerror");
            this.lblerror.Name = "lblerror";
            // 
            // btnReintentar
            // 
            resources.ApplyResources(this.btnReintentar, "btnReintentar");
            this.btnReintentar.Name = "btnReintentar";
            this.btnReintentar.UseVisualStyleBackColor = true;
            this.btnReintentar.Click += new System.EventHandler(this.btnReintentar_Click);
            // 
            // btnCancelar
            // 
            resources.ApplyResources(this.btnCancelar, "btnCancelar");
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnDetalles
            // 
            resources.ApplyResources(this.btnDetalles, "btnDetalles");
            this.btnDetalles.Name = "btnDetalles";
            this.btnDetalles.UseVisualStyleBackColor = true;
            this.btnDetalles.Click += new System.EventHandler(this.btnDetalles_Click);
            // 
            // txtDetalles
            // 
            resources.ApplyResources(this.txtDetalles, "txtDetalles");
            this.txtDetalles.Name = "txtDetalles";
            // 
            // GrbConexion
            // 
            this.GrbConexion.Controls.Add(this.cmdConfigurar);
            this.GrbConexion.Controls.Add(this.ptbError);
            this.GrbConexion.Controls.Add(this.btnReintentar);
            this.GrbConexion.Controls.Add(this.btnDetalles);
            this.GrbConexion.Controls.Add(this.btnCancelar);
            this.GrbConexion.Controls.Add(this.lblerror);
            resources.ApplyResources(this.GrbConexion, "GrbConexion");
            this.GrbConexion.Name = "GrbConexion";
            this.GrbConexion.TabStop = false;
            // 
            // cmdConfigurar
            // 
            resources.ApplyResources(this.cmdConfigurar, "cmdConfigurar");
            this.cmdConfigurar.Name = "cmdConfigurar";
            this.cmdConfigurar.UseVisualStyleBackColor = true;
            this.cmdConfigurar.Click += new System.EventHandler(this.cmdConfigurar_Click);
            // 
            // ptbError
            // 
            resources.ApplyResources(this.ptbError, "ptbError");
            this.ptbError.Name = "ptbError";
            this.ptbError.TabStop = false;
            // 
            // GrbErrorInesperado
            // 
            this.GrbErrorInesperado.Controls.Add(this.pictureBox1);
            this.GrbErrorInesperado.Controls.Add(this.btnDetallesBD);
            this.GrbErrorInesperado.Controls.Add(this.btnAceptarBD);
            this.GrbErrorInesperado.Controls.Add(this.lblErrorBaseDatos);
            resources.ApplyResources(this.GrbErrorInesperado, "GrbErrorInesperado");
            this.GrbErrorInesperado.Name = "GrbErrorInesperado";
            this.GrbErrorInesperado.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::PribeZa.Properties.Resources.inesperado;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // btnDetallesBD
            // 
            resources.ApplyResources(this.btnDetallesBD, "btnDetallesBD");
            this.btnDetallesBD.Name = "btnDetallesBD";
            this.btnDetallesBD.UseVisualStyleBackColor = true;
            this.btnDetallesBD.Click += new System.EventHandler(this.btnDetallesBD_Click);
            // 
            // btnAceptarBD
            // 
            resources.ApplyResources(this.btnAceptarBD, "btnAceptarBD");
            this.btnAceptarBD.Name = "btnAceptarBD";
            this.btnAceptarBD.UseVisualStyleBackColor = true;
            this.btnAceptarBD.Click += new System.EventHandler(this.btnAceptarBD_Click);
            // 
            // lblErrorBaseDatos
            // 
            resources.ApplyResources(this.lblErrorBaseDatos, "lblErrorBaseDatos");
            this.lblErrorBaseDatos.Name = "lblErrorBaseDatos";
            // 
            // GrbInformacion
            // 
            this.GrbInformacion.Controls.Add(this.pictureBox2);
            this.GrbInformacion.Controls.Add(this.btnAceptar);
            this.GrbInformacion.Controls.Add(this.lblExitoMensaje);
            resources.ApplyResources(this.GrbInformacion, "GrbInformacion");
            this.GrbInformacion.Name = "GrbInformacion";
            this.GrbInformacion.TabStop = false;
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Image = global::PribeZa.Properties.Resources.informacion;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // btnAceptar
            // 
            resources.ApplyResources(this.btnAceptar, "btnAceptar");
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // lblExitoMensaje
            // 
            resources.ApplyResources(this.lblExitoMensaje, "lblExitoMensaje");
            this.lblExitoMensaje.Name = "lblExitoMensaje";
            // 
            // GrbAlerta
            // 
            this.GrbAlerta.Controls.Add(this.pictureBox3);
            this.GrbAlerta.Controls.Add(this.lblAlerta);
            this.GrbAlerta.Controls.Add(this.btnAlertaAceptar);
            resources.ApplyResources(this.GrbAlerta, "GrbAlerta");
            this.GrbAlerta.Name = "GrbAlerta";
            this.GrbAlerta.TabStop = false;
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Image = global::PribeZa.Properties.Resources.alerta;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // lblAlerta
            // 
            resources.ApplyResources(this.lblAlerta, "lblAlerta");
            this.lblAlerta.Name = "lblAlerta";
            // 
            // btnAlertaAceptar
            // 
            resources.ApplyResources(this.btnAlertaAceptar, "btnAlertaAceptar");
            this.btnAlertaAceptar.Name = "btnAlertaAceptar";
            this.btnAlertaAceptar.UseVisualStyleBackColor = true;
            this.btnAlertaAceptar.Click += new System.EventHandler(this.btnAlertaAceptar_Click);
            // 
            // GrbPregunta
            // 
            this.GrbPregunta.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.GrbPregunta.Controls.Add(this.pictureBox4);
            this.GrbPregunta.Controls.Add(this.btnPreguntaAceptar);
            this.GrbPregunta.Controls.Add(this.btnPreguntaCancelar);
            this.GrbPregunta.Controls.Add(this.lblPregunta);
            resources.ApplyResources(this.GrbPregunta, "GrbPregunta");
            this.GrbPregunta.Name = "GrbPregunta";
            this.GrbPregunta.TabStop = false;
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Image = global::PribeZa.Properties.Resources.preguntaBlanca;
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // btnPreguntaAceptar
            // 
            resources.ApplyResources(this.btnPreguntaAceptar, "btnPreguntaAceptar");
            this.btnPreguntaAceptar.Name = "btnPreguntaAceptar";
            this.btnPreguntaAceptar.UseVisualStyleBackColor = true;
            this.btnPreguntaAceptar.Click += new System.EventHandler(this.btnPreguntaAceptar_Click);
            // 
            // btnPreguntaCancelar
            // 
            resources.ApplyResources(this.btnPreguntaCancelar, "btnPreguntaCancelar");
            this.btnPreguntaCancelar.Name = "btnPreguntaCancelar";
            this.btnPreguntaCancelar.UseVisualStyleBackColor = true;
            this.btnPreguntaCancelar.Click += new System.EventHandler(this.btnPreguntaCancelar_Click);
            // 
            // lblPregunta
            // 
            resources.ApplyResources(this.lblPregunta, "lblPregunta");
            this.lblPregunta.Name = "lblPregunta";
            // 
            // picBarra
            // 
            resources.ApplyResources(this.picBarra, "picBarra");
            this.picBarra.Image = global::PribeZa.Properties.Resources.BarraTitulo;
            this.picBarra.Name = "picBarra";
            this.picBarra.TabStop = false;
            this.picBarra.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBarra_MouseDown);
            // 
            // GbxErrorAlerta
            // 
            this.GbxErrorAlerta.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.GbxErrorAlerta.Controls.Add(this.PbxAlerta);
            this.GbxErrorAlerta.Controls.Add(this.BtnDetallesAlerta);
            this.GbxErrorAlerta.Controls.Add(this.BtnAceptarAlerta);
            this.GbxErrorAlerta.Controls.Add(this.LblAlertaError);
            resources.ApplyResources(this.GbxErrorAlerta, "GbxErrorAlerta");
            this.GbxErrorAlerta.Name = "GbxErrorAlerta";
            this.GbxErrorAlerta.TabStop = false;
            // 
            // PbxAlerta
            // 
            resources.ApplyResources(this.PbxAlerta, "PbxAlerta");
            this.PbxAlerta.Image = global::PribeZa.Properties.Resources.alerta;
            this.PbxAlerta.Name = "PbxAlerta";
            this.PbxAlerta.TabStop = false;
            // 
            // BtnDetallesAlerta
            // 
            resources.ApplyResources(this.BtnDetallesAlerta, "BtnDetallesAlerta");
            this.BtnDetallesAlerta.Name = "BtnDetallesAlerta";
            this.BtnDetallesAlerta.UseVisualStyleBackColor = true;
            this.BtnDetallesAlerta.Click += new System.EventHandler(this.btnDetallesBD_Click);
            // 
            // BtnAceptarAlerta
            // 
            resources.ApplyResources(this.BtnAceptarAlerta, "BtnAceptarAlerta");
            this.BtnAceptarAlerta.Name = "BtnAceptarAlerta";
            this.BtnAceptarAlerta.UseVisualStyleBackColor = true;
            this.BtnAceptarAlerta.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // LblAlertaError
            // 
            resources.ApplyResources(this.LblAlertaError, "LblAlertaError");
            this.LblAlertaError.Name = "LblAlertaError";
            // 
            // MensajesNotificacion
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.picBarra);
            this.Controls.Add(this.txtDetalles);
            this.Controls.Add(this.GrbConexion);
            this.Controls.Add(this.GrbAlerta);
            this.Controls.Add(this.GrbInformacion);
            this.Controls.Add(this.GrbPregunta);
            this.Controls.Add(this.GrbErrorInesperado);
            this.Controls.Add(this.GbxErrorAlerta);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "MensajesNotificacion";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.GrbConexion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ptbError)).EndInit();
            this.GrbErrorInesperado.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.GrbInformacion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.GrbAlerta.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.GrbPregunta.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBarra)).EndInit();
            this.GbxErrorAlerta.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PbxAlerta)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox picBarra;
        private System.Windows.Forms.PictureBox ptbError;
        private System.Windows.Forms.Button btnDetalles;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnReintentar;
        private System.Windows.Forms.TextBox txtDetalles;
        private System.Windows.Forms.GroupBox GrbConexion;
        public System.Windows.Forms.Label lblerror;
        private System.Windows.Forms.GroupBox GrbErrorInesperado;
        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.Label lblErrorBaseDatos;
        private System.Windows.Forms.Button btnDetallesBD;
        private System.Windows.Forms.Button btnAceptarBD;
        private System.Windows.Forms.GroupBox GrbInformacion;
        private System.Windows.Forms.PictureBox pictureBox2;
        public System.Windows.Forms.Label lblExitoMensaje;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.GroupBox GrbAlerta;
        private System.Windows.Forms.PictureBox pictureBox3;
        public System.Windows.Forms.Label lblAlerta;
        private System.Windows.Forms.Button btnAlertaAceptar;
        private System.Windows.Forms.GroupBox GrbPregunta;
        private System.Windows.Forms.Label lblPregunta;
        private System.Windows.Forms.Button btnPreguntaAceptar;
        private System.Windows.Forms.Button btnPreguntaCancelar;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Button cmdConfigurar;
        private System.Windows.Forms.GroupBox GbxErrorAlerta;
        private System.Windows.Forms.PictureBox PbxAlerta;
        private System.Windows.Forms.Button BtnDetallesAlerta;
        private System.Windows.Forms.Button BtnAceptarAlerta;
        public System.Windows.Forms.Label LblAlertaError;
    }
}
