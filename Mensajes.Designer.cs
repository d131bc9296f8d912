namespace PribeZa
{
    partial class Mensajes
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mensajes));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.picBarra = new System.Windows.Forms.PictureBox();
            this.lblerror = new System.Windows.Forms.Label();
            this.btnReintentar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnDetalles = new System.Windows.Forms.Button();
            this.txtDetalles = new System.Windows.Forms.TextBox();
            this.grbConexion = new System.Windows.Forms.GroupBox();
            this.cmdConfigurar = new System.Windows.Forms.Button();
            this.ptbError = new System.Windows.Forms.PictureBox();
            this.grbErrorInesperado = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnDetallesBD = new System.Windows.Forms.Button();
            this.btnAceptarBD = new System.Windows.Forms.Button();
            this.lblErrorBaseDatos = new System.Windows.Forms.Label();
            this.grbAvisoExito = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.lblExitoMensaje = new System.Windows.Forms.Label();
            this.grbAlerta = new System.Windows.Forms.GroupBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblAlerta = new System.Windows.Forms.Label();
            this.btnAlertaAceptar = new System.Windows.Forms.Button();
            this.grbPregunta = new System.Windows.Forms.GroupBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.btnPreguntaAceptar = new System.Windows.Forms.Button();
            this.btnPreguntaCancelar = new System.Windows.Forms.Button();
            this.lblPregunta = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBarra)).BeginInit();
            this.grbConexion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbError)).BeginInit();
            this.grbErrorInesperado.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.grbAvisoExito.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.grbAlerta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.grbPregunta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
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
            // picBarra
            // 
            resources.ApplyResources(this.picBarra, "picBarra");
            this.picBarra.Image = Registro.Resource.Barra_Titulo_Habilitada;
            this.picBarra.Name = "picBarra";
            this.picBarra.TabStop = false;
            this.picBarra.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBarra_MouseDown);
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
            // grbConexion
            // 
            this.grbConexion.Controls.Add(this.cmdConfigurar);
            this.grbConexion.Controls.Add(this.ptbError);
            this.grbConexion.Controls.Add(this.lblerror);
            this.grbConexion.Controls.Add(this.btnReintentar);
            this.grbConexion.Controls.Add(this.btnDetalles);
            this.grbConexion.Controls.Add(this.btnCancelar);
            resources.ApplyResources(this.grbConexion, "grbConexion");
            this.grbConexion.Name = "grbConexion";
            this.grbConexion.TabStop = false;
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
            this.ptbError.Image = Registro.Resource.Error;
            this.ptbError.Name = "ptbError";
            this.ptbError.TabStop = false;
            // 
            // grbErrorInesperado
            // 
            this.grbErrorInesperado.Controls.Add(this.pictureBox1);
            this.grbErrorInesperado.Controls.Add(this.btnDetallesBD);
            this.grbErrorInesperado.Controls.Add(this.btnAceptarBD);
            this.grbErrorInesperado.Controls.Add(this.lblErrorBaseDatos);
            resources.ApplyResources(this.grbErrorInesperado, "grbErrorInesperado");
            this.grbErrorInesperado.Name = "grbErrorInesperado";
            this.grbErrorInesperado.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = Registro.Resource.Error;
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
            // grbAvisoExito
            // 
            this.grbAvisoExito.Controls.Add(this.pictureBox2);
            this.grbAvisoExito.Controls.Add(this.btnAceptar);
            this.grbAvisoExito.Controls.Add(this.lblExitoMensaje);
            resources.ApplyResources(this.grbAvisoExito, "grbAvisoExito");
            this.grbAvisoExito.Name = "grbAvisoExito";
            this.grbAvisoExito.TabStop = false;
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Image = Registro.Resource.Informacion;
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
            // grbAlerta
            // 
            this.grbAlerta.Controls.Add(this.pictureBox3);
            this.grbAlerta.Controls.Add(this.lblAlerta);
            this.grbAlerta.Controls.Add(this.btnAlertaAceptar);
            resources.ApplyResources(this.grbAlerta, "grbAlerta");
            this.grbAlerta.Name = "grbAlerta";
            this.grbAlerta.TabStop = false;
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Image = Registro.Resource.Alerta;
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
            // grbPregunta
            // 
            this.grbPregunta.BackColor = System.Drawing.Color.White;
            this.grbPregunta.Controls.Add(this.pictureBox4);
            this.grbPregunta.Controls.Add(this.btnPreguntaAceptar);
            this.grbPregunta.Controls.Add(this.btnPreguntaCancelar);
            this.grbPregunta.Controls.Add(this.lblPregunta);
            resources.ApplyResources(this.grbPregunta, "grbPregunta");
            this.grbPregunta.Name = "grbPregunta";
            this.grbPregunta.TabStop = false;
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Image = Registro.Resource.Pregunta;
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
            // Mensajes
            // 
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.picBarra);
            this.Controls.Add(this.txtDetalles);
            this.Controls.Add(this.grbConexion);
            this.Controls.Add(this.grbAlerta);
            this.Controls.Add(this.grbAvisoExito);
            this.Controls.Add(this.grbPregunta);
            this.Controls.Add(this.grbErrorInesperado);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Mensajes";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBarra)).EndInit();
            this.grbConexion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ptbError)).EndInit();
            this.grbErrorInesperado.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.grbAvisoExito.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.grbAlerta.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.grbPregunta.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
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
        private System.Windows.Forms.GroupBox grbConexion;
        public System.Windows.Forms.Label lblerror;
        private System.Windows.Forms.GroupBox grbErrorInesperado;
        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.Label lblErrorBaseDatos;
        private System.Windows.Forms.Button btnDetallesBD;
        private System.Windows.Forms.Button btnAceptarBD;
        private System.Windows.Forms.GroupBox grbAvisoExito;
        private System.Windows.Forms.PictureBox pictureBox2;
        public System.Windows.Forms.Label lblExitoMensaje;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.GroupBox grbAlerta;
        private System.Windows.Forms.PictureBox pictureBox3;
        public System.Windows.Forms.Label lblAlerta;
        private System.Windows.Forms.Button btnAlertaAceptar;
        private System.Windows.Forms.GroupBox grbPregunta;
        private System.Windows.Forms.Label lblPregunta;
        private System.Windows.Forms.Button btnPreguntaAceptar;
        private System.Windows.Forms.Button btnPreguntaCancelar;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Button cmdConfigurar;
    }
}
