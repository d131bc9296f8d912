/*
 * Presents a login form that picks a branch database, lists that branch's active users and checks
 * the typed password before letting the user in. When the form is shown it loads users and then
 * branches. Selecting a branch tests its connection, stores it and reloads the user list, while
 * sucursalactual remembers the last branch that connected so a failed switch can fall back to it.
 * On accept, ValidarCampos and then ValidarContrasena run. With an owner form the outcome goes
 * back through the owner's Tag; otherwise the general configuration is copied into the application
 * settings and the main window is revealed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using PribeZa;
using System.Drawing.Imaging;
using System.IO;
using static PribeZa.Properties.Settings;

namespace PribeZa
{    
    /// <summary>
    /// Runs in two modes: with a Principal window to reveal after login, or with an owner form that
    /// only needs a yes/no answer. Dueno being null or not is what tells the handlers which mode
    /// applies.
    /// </summary>
    public class ValidarUsuario : Form
    {
        #region Declaración de Variables
        /// <summary>
        /// Balloon tooltip shared by field validation and the registration hint;
        /// ValidarUsuarios_Shown_1 sets its style and Funcion.ReiniciarToolTip may replace it.
        /// </summary>
        private System.Windows.Forms.ToolTip TpUsuarios = new System.Windows.Forms.ToolTip();
        public string Error;
        private FuncionesCronox Funcion = new FuncionesCronox();
        /// <summary>
        /// Main window revealed after a successful login; it is null when the form was built with
        /// an owner.
        /// </summary>
        private Principal VentanaPrincipal;
        private UsuarioInfo UsuarioValidado;
        #endregion

        #region Declaracion de Variables Controles
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip tsMovimientos;
        private System.Windows.Forms.ToolStripButton TsbAceptar;
        private System.Windows.Forms.TextBox TxtContrasena;
        private System.Windows.Forms.Label LblContrasenia;
        private System.Windows.Forms.ToolStrip tsOperaciones;
        private System.Windows.Forms.ToolStripLabel TslTitulo;
        private System.Windows.Forms.TableLayoutPanel tblDatos;
        private System.Windows.Forms.PictureBox picBarra;
        private System.Windows.Forms.Label LblUsuarios;
        private System.Windows.Forms.ComboBox DdlUsuarios;
        private System.Windows.Forms.ToolStripButton TsbSalir;
        private System.Windows.Forms.Label lblSucursal;
        private System.Windows.Forms.ComboBox DdlSucursales;
        #endregion

        #region Importaciones

        /// <summary>
        /// Native calls used only by PicBarra_MouseDown to let the user drag the form by its
        /// picture bar.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();

        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(System.IntPtr hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Sent with SendMessage as a system command so the window manager starts moving the window
        /// under the mouse.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x112;
        private const int MOUSE_MOVE = 0xf012;
        #endregion

        #region Constructores

        /// <summary>
        /// Disposes the designer component container, when one exists, before the base form cleans
        /// up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Codigo generado por el Diseñador de Windows Forms

        /// <summary>
        /// Builds the controls: a table whose rows hold branch (row 0), user (row 1) and password
        /// (row 2), a top strip with the title and exit button, a bottom strip with the accept
        /// button, and a picture bar used for dragging. The form has no control box and KeyPreview
        /// on, so ValidarUsuario_KeyDown sees Escape and Return before the focused control does.
        /// The event handlers of this file are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValidarUsuario));
            this.tsMovimientos = new System.Windows.Forms.ToolStrip();
            this.TsbAceptar = new System.Windows.Forms.ToolStripButton();
            this.TxtContrasena = new System.Windows.Forms.TextBox();
            this.LblContrasenia = new System.Windows.Forms.Label();
            this.tsOperaciones = new System.Windows.Forms.ToolStrip();
            this.TslTitulo = new System.Windows.Forms.ToolStripLabel();
            this.TsbSalir = new System.Windows.Forms.ToolStripButton();
            this.tblDatos = new System.Windows.Forms.TableLayoutPanel();
            this.LblUsuarios = new System.Windows.Forms.Label();
            this.DdlUsuarios = new System.Windows.Forms.ComboBox();
            this.lblSucursal = new System.Windows.Forms.Label();
            this.DdlSucursales = new System.Windows.Forms.ComboBox();
            this.picBarra = new System.Windows.Forms.PictureBox();
            this.tsMovimientos.SuspendLayout();
            this.tsOperaciones.SuspendLayout();
            this.tblDatos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBarra)).BeginInit();
            this.SuspendLayout();
            // 
            // tsMovimientos
            // 
            this.tsMovimientos.AutoSize = false;

            this.tsMovimientos.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsMovimientos.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMovimientos.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbAceptar});
            this.tsMovimientos.Location = new System.Drawing.Point(0, 237);
            this.tsMovimientos.Name = "tsMovimientos";
            this.tsMovimientos.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsMovimientos.Size = new System.Drawing.Size(357, 58);
            this.tsMovimientos.TabIndex = 1;
            // 
            // TsbAceptar
            // 
            this.TsbAceptar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TsbAceptar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TsbAceptar.ForeColor = System.Drawing.Color.Black;
            this.TsbAceptar.Image = global::PribeZa.Properties.Resources.aceptar;
            this.TsbAceptar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TsbAceptar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsbAceptar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbAceptar.Margin = new System.Windows.Forms.Padding(0);
            this.TsbAceptar.Name = "TsbAceptar";
            this.TsbAceptar.Size = new System.Drawing.Size(88, 58);
            this.TsbAceptar.Text = "Iniciar Sesión";
            this.TsbAceptar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbAceptar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbAceptar.ToolTipText = "Aceptar(ENTER)";
            this.TsbAceptar.Click += new System.EventHandler(this.TsbAceptar_Click);
            // 
            // TxtContrasena
            // 
            this.TxtContrasena.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TxtContrasena.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtContrasena.Location = new System.Drawing.Point(124, 106);
            this.TxtContrasena.MaxLength = 30;
            this.TxtContrasena.Name = "TxtContrasena";
            this.TxtContrasena.PasswordChar = '●';
            this.TxtContrasena.Size = new System.Drawing.Size(204, 26);
            this.TxtContrasena.TabIndex = 5;
            this.TxtContrasena.TextChanged += new System.EventHandler(this.txtContrasena_TextChanged);
            this.TxtContrasena.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtContrasena_KeyPress);
            this.TxtContrasena.Enter += new System.EventHandler(this.txtContrasena_Enter);
            this.TxtContrasena.Leave += new System.EventHandler(this.txtContrasena_Leave);
            // 
            // LblContrasenia
            // 
            this.LblContrasenia.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblContrasenia.AutoSize = true;
            this.LblContrasenia.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblContrasenia.ForeColor = System.Drawing.Color.Black;
            this.LblContrasenia.Location = new System.Drawing.Point(14, 110);
            this.LblContrasenia.Name = "LblContrasenia";
            this.LblContrasenia.Size = new System.Drawing.Size(104, 19);
            this.LblContrasenia.TabIndex = 4;
            this.LblContrasenia.Text = "Contraseña:";
            // 
            // tsOperaciones
            // 
            this.tsOperaciones.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tsOperaciones.AutoSize = false;
            this.tsOperaciones.Dock = System.Windows.Forms.DockStyle.None;
            this.tsOperaciones.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsOperaciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsOperaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TslTitulo,
            this.TsbSalir});
            this.tsOperaciones.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsOperaciones.Location = new System.Drawing.Point(0, 19);
            this.tsOperaciones.Name = "tsOperaciones";
            this.tsOperaciones.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsOperaciones.ShowItemToolTips = false;
            this.tsOperaciones.Size = new System.Drawing.Size(357, 58);
            this.tsOperaciones.TabIndex = 16;
            // 
            // TslTitulo
            // 
            this.TslTitulo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TslTitulo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TslTitulo.ForeColor = System.Drawing.Color.Black;
            this.TslTitulo.Name = "TslTitulo";
            this.TslTitulo.Size = new System.Drawing.Size(115, 55);
            this.TslTitulo.Text = "Bienvenido";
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
            this.TsbSalir.Size = new System.Drawing.Size(37, 55);
            this.TsbSalir.Text = "Salir";
            this.TsbSalir.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TsbSalir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TsbSalir.ToolTipText = "Salir(ESC)";
            this.TsbSalir.Click += new System.EventHandler(this.TsbSalir_Click);
            // 
            // tblDatos
            // 
            this.tblDatos.ColumnCount = 2;
            this.tblDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 121F));
            this.tblDatos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 218F));
            this.tblDatos.Controls.Add(this.LblUsuarios, 0, 1);
            this.tblDatos.Controls.Add(this.DdlUsuarios, 1, 1);
            this.tblDatos.Controls.Add(this.LblContrasenia, 0, 2);
            this.tblDatos.Controls.Add(this.TxtContrasena, 1, 2);
            this.tblDatos.Controls.Add(this.lblSucursal, 0, 0);
            this.tblDatos.Controls.Add(this.DdlSucursales, 1, 0);
            this.tblDatos.Location = new System.Drawing.Point(6, 80);
            this.tblDatos.Name = "tblDatos";
            this.tblDatos.RowCount = 3;
            this.tblDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tblDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tblDatos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblDatos.Size = new System.Drawing.Size(339, 142);
            this.tblDatos.TabIndex = 0;
            // 
            // LblUsuarios
            // 
            this.LblUsuarios.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LblUsuarios.AutoSize = true;
            this.LblUsuarios.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblUsuarios.ForeColor = System.Drawing.Color.Black;
            this.LblUsuarios.Location = new System.Drawing.Point(43, 67);
            this.LblUsuarios.Name = "LblUsuarios";
            this.LblUsuarios.Size = new System.Drawing.Size(75, 19);
            this.LblUsuarios.TabIndex = 2;
            this.LblUsuarios.Text = "Usuario:";
            // 
            // DdlUsuarios
            // 
            this.DdlUsuarios.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.DdlUsuarios.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlUsuarios.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DdlUsuarios.FormattingEnabled = true;
            this.DdlUsuarios.Location = new System.Drawing.Point(124, 64);
            this.DdlUsuarios.Name = "DdlUsuarios";
            this.DdlUsuarios.Size = new System.Drawing.Size(204, 26);
            this.DdlUsuarios.TabIndex = 3;
            this.DdlUsuarios.DropDownClosed += new System.EventHandler(this.cboEmpleados_DropDownClosed);
            this.DdlUsuarios.Leave += new System.EventHandler(this.cboEmpleados_Leave);
            this.DdlUsuarios.Enter += new System.EventHandler(this.cboEmpleados_Enter);
            this.DdlUsuarios.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboEmpleados_KeyPress);
            // 
            // lblSucursal
            // 
            this.lblSucursal.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSucursal.AutoSize = true;
            this.lblSucursal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblSucursal.ForeColor = System.Drawing.Color.Black;
            this.lblSucursal.Location = new System.Drawing.Point(31, 19);
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Size = new System.Drawing.Size(87, 19);
            this.lblSucursal.TabIndex = 6;
            this.lblSucursal.Text = "Sucursal :";
            // 
            // DdlSucursales
            // 
            this.DdlSucursales.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.DdlSucursales.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlSucursales.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.DdlSucursales.FormattingEnabled = true;
            this.DdlSucursales.Location = new System.Drawing.Point(124, 15);
            this.DdlSucursales.Name = "DdlSucursales";
            this.DdlSucursales.Size = new System.Drawing.Size(204, 26);
            this.DdlSucursales.TabIndex = 7;
            this.DdlSucursales.SelectedIndexChanged += new System.EventHandler(this.DdlSucursales_SelectedIndexChanged);
            // 
            // picBarra
            // 
            this.picBarra.Image = global::PribeZa.Properties.Resources.BarraTitulo;
            this.picBarra.Location = new System.Drawing.Point(0, -1);
            this.picBarra.Margin = new System.Windows.Forms.Padding(0);
            this.picBarra.Name = "picBarra";
            this.picBarra.Size = new System.Drawing.Size(357, 21);
            this.picBarra.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBarra.TabIndex = 17;
            this.picBarra.TabStop = false;
            this.picBarra.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicBarra_MouseDown);
            // 
            // ValidarUsuario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(164)))), ((int)(((byte)(207)))));
            this.ClientSize = new System.Drawing.Size(357, 295);
            this.ControlBox = false;
            this.Controls.Add(this.tsOperaciones);
            this.Controls.Add(this.picBarra);
            this.Controls.Add(this.tblDatos);
            this.Controls.Add(this.tsMovimientos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "ValidarUsuario";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Activated += new System.EventHandler(this.ValidarUsuarios_Activated);
            this.Shown += new System.EventHandler(this.ValidarUsuarios_Shown_1);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ValidarUsuario_KeyDown);
            this.tsMovimientos.ResumeLayout(false);
            this.tsMovimientos.PerformLayout();
            this.tsOperaciones.ResumeLayout(false);
            this.tsOperaciones.PerformLayout();
            this.tblDatos.ResumeLayout(false);
            this.tblDatos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBarra)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Eventos Forma

        /// <summary>
        /// The time clock's check (before enrolling fingers, modo 1, or before exiting, modo 0):
        /// the owner's Tag is 1 once a user's password is accepted, 0 otherwise.
        /// </summary>
        private Form Dueno;

        /// <summary>
        /// Owner mode: runs the Principal constructor with null, then sets the owner's Tag to 0 so
        /// it reads as "not validated" until TsbAceptar_Click sets 1. Closing by any other path
        /// leaves it at 0.
        /// </summary>
        public ValidarUsuario(Form owner, int modo) : this((Principal)null)
        {
            Dueno = owner;
            Dueno.Tag = 0;
        }

        /// <summary>
        /// Focus is requested before the form is visible; ValidarUsuarios_Activated requests it
        /// again once the form is active.
        /// </summary>
        public ValidarUsuario(Principal formVentana)
        {
            VentanaPrincipal = formVentana;
            InitializeComponent();
            UsuarioValidado = new UsuarioInfo();
            Funcion.CambiarColores(this);
            TxtContrasena.Focus();
        }

        private void PicBarra_MouseDown(object sender, MouseEventArgs e)
        {
            // Releasing the mouse capture first lets the system-command move loop take over the
            // drag that began on the bar.
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, MOUSE_MOVE, 0);
            
        }

        /// <summary>
        /// Validation runs in order: fields, then password. Any SystemException thrown along the
        /// way is shown as an unexpected-error message and the form stays open.
        /// </summary>
        private void TsbAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ValidarCampos())
                {
                    if (ValidarContrasena())
                    {
                        // Owner mode stops here: Tag = 1 tells the owner that the password was
                        // accepted, and none of the configuration loading below runs.
                        if (Dueno != null)
                        {
                            Dueno.Tag = 1;
                            Close();
                            return;
                        }
                        // Applies the logged-in user's restrictions to the main window before it
                        // is shown.
                        Funcion.Restricciones(VentanaPrincipal,"Principal");
                        try
                        {
                            ConfiguracionGeneralControl ConConexion = new ConfiguracionGeneralControl();
                            ConfiguracionGeneralInfo IFConexion = new ConfiguracionGeneralInfo();
                            // Loads the stored general configuration; every field below is copied
                            // into the application settings and saved once by Default.Save.
                            IFConexion = ConConexion.Cargar();
                            Default.Domingo = IFConexion.Domingo;
                            Default.Lunes = IFConexion.Lunes;
                            Default.Martes = IFConexion.Martes;
                            Default.Miercoles = IFConexion.Miercoles;
                            Default.Jueves = IFConexion.Jueves;
                            Default.Viernes = IFConexion.Viernes;
                            Default.Sabado = IFConexion.Sabado;
                            Default.AlertaDomingo = IFConexion.AlertaDomingo;
                            Default.AlertaLunes = IFConexion.AlertaLunes;
                            Default.AlertaMartes = IFConexion.AlertaMartes;
                            Default.AlertaMiercoles = IFConexion.AlertaMiercoles;
                            Default.AlertaJueves = IFConexion.AlertaJueves;
                            Default.AlertaViernes = IFConexion.AlertaViernes;
                            Default.AlertaSabado = IFConexion.AlertaSabado;
                            Default.HoraDomingo = IFConexion.HoraDomingo;
                            Default.HoraLunes = IFConexion.HoraLunes;
                            Default.HoraMartes = IFConexion.HoraMartes;
                            Default.HoraMiercoles = IFConexion.HoraMiercoles;
                            Default.HoraJueves = IFConexion.HoraJueves;
                            Default.HoraViernes = IFConexion.HoraViernes;
                            Default.HoraSabado = IFConexion.HoraSabado;
                            // Takes only the minute part of the stored rounding value; a stored
                            // time of 00:15 gives Redondeo = 15.
                            Default.Redondeo = (short)IFConexion.CuantosMinutosRedondear.Minute;
                            Default.TipoLector = IFConexion.TipoLector;
                            Default.AlertaMostrada = false;
                            // Requires the selected branch item to be an ElementoConexion, which
                            // CargarSucursales guarantees; ValidarCampos has already checked that
                            // a branch is selected.
                            Default.ClaveSucursal = ((DdlSucursales.SelectedItem) as ElementoConexion).intClaveSucursal;
                            Default.intFacturaElectronica = IFConexion.ManejaCFDi;
                            Default.strRutaCER = IFConexion.DireccionCER;
                            Default.strRutaKEY = IFConexion.DireccionKEY;
                            Default.strNoCertificado = IFConexion.NoCertificado;
                            Default.strCertificado = IFConexion.Certificado;
                            Default.Contrasena = IFConexion.Contrasena;
                            Default.RutaXMl = IFConexion.DireccionXML;
                            Default.CertificadoKey = IFConexion.CertificadoKey;
                            Default.datFechaVigenciaFin = IFConexion.FechaVigenciaFin;
                            Default.RegimenFiscal = IFConexion.RegimenFiscal;
                            Default.URLWS = IFConexion.URLWS;
                            Default.NumeroCuentaTimbrado = IFConexion.NumeroCuenta;
                            Default.CertificadoKey = IFConexion.CertificadoKey;
                            Default.datFechaVigenciaFin = IFConexion.FechaVigenciaFin;
                            Default.NombreEmpresa = IFConexion.Nombre;
                            Default.RFC = IFConexion.RFC;
                            Default.ClienteID = IFConexion.ClienteID;
                            Default.TipoPAC = IFConexion.TipoPAC;
                            Default.NumeroCuenta = IFConexion.NumeroCuenta;
                            Default.UsuarioTimbrado = IFConexion.UsuarioTimbrado;
                            Default.ContrasenaTimbrado = IFConexion.ContrasenaTimbrado;
                            Default.NumeroTimbres = IFConexion.NumeroTimbres;
                            Default.CertificadoCer = IFConexion.CertificadoCer;
                            Default.Serie = IFConexion.SerieNomina;
                            Default.LeyendaRecibo = IFConexion.LeyendaRecibo;
                            Default.NominaElectronica = IFConexion.ManejaCFDi;
                            Default.Save();                            
                            // With no stored logo, the built-in logo is saved as JPEG and one
                            // extra byte is appended holding the licensed user count, capped at
                            // 255. For example, a 1000-byte buffer becomes a 1001-byte array whose
                            // index 1000 holds the count, and a count of 300 is stored as 255.
                            if (IFConexion.Logotipo == null)
                            {
                                MemoryStream Image = new MemoryStream();
                                Properties.Resources.logotipo.Save(Image, ImageFormat.Jpeg);
                                Byte[] Imagen = Image.GetBuffer();
                                Image.Close();
                                Byte[] arrImagen = new Byte[Imagen.GetLength(0)];
                                RegistrarAplicacion Licencia = new RegistrarAplicacion("CRONOX10", "EnabledCX");
                                int totalUsuarios = Licencia.CargarTotalUsuarios();
                                arrImagen = new Byte[Imagen.GetLength(0) + 1];
                                if (totalUsuarios > byte.MaxValue)
                                {
                                    totalUsuarios = byte.MaxValue;
                                }
                                // The count byte goes into the last slot before the image is
                                // copied; CopyTo fills only indexes 0 to Length-1, so the count
                                // byte is not overwritten.
                                arrImagen[Imagen.GetLength(0)] = Convert.ToByte(totalUsuarios);
                                Imagen.CopyTo(arrImagen, 0);
                                new ConfiguracionGeneralControl().GuardarLogotipo(arrImagen);
                            }
                            // Reveals and restyles the main window only after the settings have
                            // been saved, because these calls can read them.
                            VentanaPrincipal.MostrarBarra();
                            VentanaPrincipal.MostrarAlerta(true);
                            VentanaPrincipal.CrearRegistroColores();
                            VentanaPrincipal.LeerRegistroColores();
                            VentanaPrincipal.LblSaludo.Visible = true;
                            VentanaPrincipal.lblSucursal.Visible = true;
                            VentanaPrincipal.Visible = true;
                            VentanaPrincipal.CambiarColoresGeneral();
                            VentanaPrincipal.PibVerBarra.Visible = true;
                            ConConexion.Dispose();
                            IFConexion.Dispose();
                        }
                        catch (SystemException Ex){
                            Funcion.MensajeCronox(Ex.StackTrace, Ex.Message, MensajeTipoCronox.Inesperado);
                        }
                        // Runs even when the configuration block failed and showed its error, so
                        // the login form always closes after a correct password in main-window
                        // mode.
                        Close();
                    }
                    else
                    {
                        Funcion.MensajeCronox("La contraseña de acceso no es válida. Por favor, intente muevamente.", MensajeTipoCronox.Información);
                        // Selects the rejected password so the next keystroke replaces it.
                        TxtContrasena.Select(0, TxtContrasena.Text.Length);
                        TxtContrasena.Focus();
                    }
                }
            }
            catch (SystemException Ex){
                Funcion.MensajeCronox(Ex.StackTrace, Ex.Message, MensajeTipoCronox.Inesperado);
            }
        }
        
        /// <summary>
        /// In owner mode this closes only this form, leaving the owner's Tag at 0; otherwise it
        /// ends the application.
        /// </summary>
        private void TsbSalir_Click(object sender, EventArgs e)
        {
            if (Dueno != null)
            {
                Close();
                return;
            }
            Application.Exit();
        }

        /// <summary>
        /// Each branch change reloads the branch list (the result is not kept) and then calls
        /// ProbarConexion. If the error text contains "Unable to connect", the selection goes back
        /// to the last branch that connected; when none has connected yet, the application exits.
        /// Setting SelectedIndex back raises this handler again for that branch.
        /// </summary>
        private void DdlSucursales_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                AccesoBaseDatosControl Control = new AccesoBaseDatosControl();
                SucursalesInfo conexion = new SucursalesInfo();
                conexion.NombreSucursal = string.Empty;
                SucursalesControl conexionControl = new SucursalesControl();
                conexionControl.Cargar(conexion);
                ProbarConexion();
            }
            catch (Exception Ex)
            {
                Funcion.MensajeCronox(Ex.StackTrace, Ex.Message, MensajeTipoCronox.Inesperado);
                if (Ex.Message.Contains("Unable to connect"))
                {
                    Funcion.MensajeCronox("La sucursal seleccionada no esta disponible en este momento. Por favor inténtelo más tarde.", MensajeTipoCronox.Información);
                    if (sucursalactual > -1)
                    {
                        DdlSucursales.SelectedIndex = sucursalactual;
                    }
                    else
                    {
                        Application.Exit();
                    }
                }
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion
        /// <summary>
        /// Index of the last branch whose connection test passed; it stays -1 until ProbarConexion
        /// succeeds.
        /// </summary>
        int sucursalactual = -1;

        #region Privados
        /// <summary>
        /// Cargar todos los usuarios activos
        /// </summary>
        public int CargarUsuarios()
        {
            try
            {
                UsuarioInfo UsuarioI = new UsuarioInfo();
                UsuarioI.Estado = "Activo";
                UsuarioControl UsuarioC = new UsuarioControl();
                List<UsuarioInfo> Usuarios = UsuarioC.Cargar(UsuarioI);
                foreach (UsuarioInfo Usuario in Usuarios)
                {
                    DdlUsuarios.Items.Add(Usuario.Nombre);
                    DdlUsuarios.SelectedIndex = 0;
                    Usuario.Dispose();
                }
                UsuarioI.Dispose();
                UsuarioC.Dispose();
                TxtContrasena.Focus();
                return 1;
            }
            catch (SystemException Ex){
                Funcion.MensajeCronox(Ex.StackTrace, Ex.Message, MensajeTipoCronox.Inesperado);
                return 0;
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Cargar todos las sucursales y conectarse a ellas.
        /// </summary>
        public int CargarSucursales()
        {
            AccesoBaseDatosControl acceso = new AccesoBaseDatosControl();
            SucursalesInfo conexion = new SucursalesInfo();
            conexion.NombreSucursal=string.Empty;
            SucursalesControl conexionControl = new SucursalesControl();
            List<SucursalesInfo> conexiones = conexionControl.Cargar(conexion);
            try
            {                
                foreach (SucursalesInfo c in conexiones)
                {
                    // Each branch becomes an ElementoConexion. A port that is not a valid integer
                    // makes Int32.Parse throw, which sends control to the catch block.
                    DdlSucursales.Items.Add(new ElementoConexion(c.NombreServidor, c.NombreBaseDatos, c.Contrasenia, c.NombreUsuario, c.NombreSucursal, c.Clave, Int32.Parse(c.Puerto)));
                    c.Dispose();
                }

                if (DdlSucursales.Items.Count > 0)
                {
                    DdlSucursales.SelectedIndex = 0;
                }
                else
                {
                    Funcion.MensajeCronox("No existen sucursales para seleccionar.", MensajeTipoCronox.Información);
                }
                conexion.Dispose();
                conexionControl.Dispose();
                TxtContrasena.Focus();
                return 1;
            }
            catch (SystemException Ex)
            {
                // Fallback after a failure: the branch named "actual" is read and a connection
                // string without a port is built from its first row. If that connection works and
                // branches are already listed, the first one is selected; otherwise the original
                // error is shown as an alert.
                conexion.NombreSucursal = "actual";
                conexiones = conexionControl.Cargar(conexion);
                String Cadena = conexiones.Count == 0 ? String.Empty : "server=" + conexiones[0].NombreServidor + "; user id=" + conexiones[0].NombreUsuario + "; password=" + this.Funcion.Desencriptar(conexiones[0].Contrasenia, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "sha1", 2, "IV_PLACEHOLDER16", 256) + "; database=" + conexiones[0].NombreBaseDatos + ";";
                if (conexiones.Count > 0 && DdlSucursales.Items.Count > 0 && acceso.ProbarConexion(Cadena, 0))
                {
                    DdlSucursales.SelectedIndex = 0;
                }
                else {
                    Funcion.MensajeCronox(Ex.StackTrace, Ex.Message, MensajeTipoCronox.Alerta);
                }
                conexionControl.Dispose();
                conexion.Dispose();
                return 0;
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Valida la contraseña de acceso del usuario seleccionado
        /// </summary>
        private bool ValidarContrasena()
        {
            try
            {
                UsuarioInfo UsuarioI = new UsuarioInfo();
                UsuarioI.Nombre = DdlUsuarios.SelectedItem.ToString();
                UsuarioI.ConsultaNormal = 1;
                UsuarioControl UsuarioC = new UsuarioControl();
                List<UsuarioInfo> Usuario = UsuarioC.Cargar(UsuarioI);
                foreach (UsuarioInfo U in Usuario)
                {
                    // The typed password is encrypted with the same parameters as the stored value
                    // and the two encrypted strings are compared, so the stored password is never
                    // decrypted here.
                    if (U.Contrasena.Equals(Funcion.Encriptar(TxtContrasena.Text, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "sha1", 2, "IV_PLACEHOLDER16", 256)))
                    {
                        Default.NombreUsuario = U.Nombre;
                        Default.ClaveUsuario = U.ClaveUsuario;
                        Default.ClaveGrupo = U.ClaveGrupo;
                        // A user linked to an employee copies that employee's supervisor flag and
                        // key into the settings. If no employee row is found, both settings keep
                        // their previous values; a user with no employee clears them.
                        if (U.ClaveEmpleado != 0)
                        {
                            EmpleadoInfo EmleadoI = new EmpleadoInfo();
                            EmleadoI.ClaveEmpleado = (int)U.ClaveEmpleado;
                            EmpleadoControl EmpleadoC = new EmpleadoControl();
                            List<EmpleadoInfo> Empleados = EmpleadoC.Cargar(EmleadoI);
                            if (Empleados.Count > 0)
                            {
                                Default.Supervisor = Empleados[0].Supervisor;
                                Default.ClaveEmpleado = Empleados[0].ClaveEmpleado;
                            }
                        }
                        else
                        {
                            Default.Supervisor = false;
                            Default.ClaveEmpleado = 0;
                        }

                        Default.Save();
                        U.Dispose();
                        return true;
                    }
                    U.Dispose();
                    return false;
                }
                UsuarioI.Dispose();
                UsuarioC.Dispose();
            }
            catch (SystemException Ex)
            {
                Funcion.MensajeCronox(Ex.StackTrace, Ex.Message, MensajeTipoCronox.Inesperado);
                return false;
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
            return false;
        }
        /// <summary>
        /// Validar los campos de la pantalla
        /// </summary>
        private bool ValidarCampos()
        {
            if (DdlUsuarios.SelectedIndex == -1)
            {
                this.TpUsuarios.Show(string.Empty, DdlUsuarios, 2500);
                this.TpUsuarios.Show("Por favor, seleccione el usuario.", DdlUsuarios, DdlUsuarios.Width, (DdlUsuarios.Height / 2), 3000);
                DdlUsuarios.Focus();
                return false;
            }
            if (this.TxtContrasena.Text == string.Empty)
            {
                this.TpUsuarios.Show("", this.TxtContrasena, this.TxtContrasena.Width, this.TxtContrasena.Height / 2);
                this.TpUsuarios.Show(string.Empty, this.TxtContrasena, 2500);
                this.TpUsuarios.Show("Por favor, ingrese la contraseña de acceso.", this.TxtContrasena, this.TxtContrasena.Width, this.TxtContrasena.Height / 2, 3000);
                this.TxtContrasena.Focus();
                return false;
            }
            if (this.DdlSucursales.SelectedIndex == -1)
            {
                this.TpUsuarios.Show("", this.DdlSucursales, this.DdlSucursales.Width, this.DdlSucursales.Height / 2, 3000);
                this.TpUsuarios.Show(string.Empty, this.DdlSucursales, 2500);
                this.TpUsuarios.Show("No existen sucursales, por favor verifique.", this.DdlSucursales, this.DdlSucursales.Width, this.DdlSucursales.Height / 2, 3000);
                this.DdlSucursales.Focus();
                return false;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Builds the connection string from the selected branch, decrypting its stored password
        /// and adding its port, for example "server=srv1; user id=u; password=…; database=db;
        /// port=3306;". On success it records the branch index and name, saves the string as the
        /// active connection and reloads the users. A failed test shows an alert and leaves the
        /// previous users and sucursalactual in place.
        /// </summary>
        public void ProbarConexion()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string Cadena = "server=" + ((DdlSucursales.SelectedItem) as ElementoConexion).strServidor + "; user id=" + ((DdlSucursales.SelectedItem) as ElementoConexion).strUsuario + "; password=" + Funcion.Desencriptar(((DdlSucursales.SelectedItem) as ElementoConexion).strContrasenia, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "sha1", 2, "IV_PLACEHOLDER16", 256) + "; database=" + ((DdlSucursales.SelectedItem) as ElementoConexion).strBaseDatos + "; port=" + ((DdlSucursales.SelectedItem) as ElementoConexion).intPuerto.ToString()+";";
                AccesoBaseDatosControl acceso = new AccesoBaseDatosControl();
                if (acceso.ProbarConexion(Cadena, 0))
                {
                    sucursalactual = DdlSucursales.SelectedIndex;
                    Default.NombreSucursal = ((DdlSucursales.SelectedItem) as ElementoConexion).strNombre;
                    Default.Save();
                    // The user list is cleared before CargarUsuarios, because that method only
                    // appends names.
                    DdlUsuarios.Items.Clear();
                    new AccesoBaseDatosControl().GuardarConexion(Cadena, 1);
                    CargarUsuarios();
                }
                else {
                    Funcion.MensajeCronox("No se ha conectado verifique.", MensajeTipoCronox.Alerta);
                }
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// CargarUsuarios runs first, against whatever connection is already active. If it returns
        /// 0, CargarSucursales is skipped by the short-circuit and the accept button is disabled.
        /// </summary>
        private void ValidarUsuarios_Shown_1(object sender, EventArgs e)
        {

            if (CargarUsuarios() == 0 || CargarSucursales() == 0)
            {
                TsbAceptar.Enabled = false;
                Funcion.MensajeCronox("Error al Conectarse con la base de Datos", MensajeTipoCronox.Información);
            }
            #region ToolTips
            this.TpUsuarios.IsBalloon = true;
            this.TpUsuarios.ToolTipIcon = ToolTipIcon.Warning;
            this.TpUsuarios.ToolTipTitle = "Atención";
            this.TpUsuarios.UseFading = true;
            #endregion
            // When the application is not registered, the balloon is restyled and a hint is shown
            // on the password box.
            RegistrarAplicacion Licencia = new RegistrarAplicacion("CRONOX10", "EnabledCX");
            if (!Licencia.Registrado)
            {
                Funcion.ReiniciarToolTip(ref this.TpUsuarios);
                this.TpUsuarios.IsBalloon = true;
                this.TpUsuarios.ToolTipIcon = ToolTipIcon.Info;
                this.TpUsuarios.ToolTipTitle = "Versión Trial";
                this.TpUsuarios.Show("", this.TxtContrasena, this.TxtContrasena.Width, this.TxtContrasena.Height / 2);
                this.TpUsuarios.Show("Teclee la contraseña: admin \r\npara ingresar al sistema como Administrador.", this.TxtContrasena, this.TxtContrasena.Width, this.TxtContrasena.Height / 2);
            }                             
        }

        /// <summary>
        /// Hides the password balloon as soon as the text changes, so a validation warning
        /// disappears once the user starts typing.
        /// </summary>
        private void txtContrasena_TextChanged(object sender, EventArgs e)
        {
            if (sender.ToString() != string.Empty)
            {
                this.TpUsuarios.Hide(this.TxtContrasena);
            }
        }

        /// <summary>
        /// Because KeyPreview is on, Escape ends the application even in owner mode, and Return
        /// triggers the accept logic from any control.
        /// </summary>
        private void ValidarUsuario_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Application.Exit();
            }
            if (e.KeyCode == Keys.Return)
            {
                this.TsbAceptar_Click(sender, e);    
            }
        }

        private void ValidarUsuarios_Activated(object sender, EventArgs e)
        {
            TxtContrasena.Focus();
        }

        /// <summary>
        /// After a user is picked, focus moves straight to the password box.
        /// </summary>
        private void cboEmpleados_DropDownClosed(object sender, EventArgs e)
        {
            TxtContrasena.Focus();
        }

        /// <summary>
        /// Colors the user list from the saved settings depending on whether it is enabled;
        /// cboEmpleados_Leave restores the unfocused color.
        /// </summary>
        private void cboEmpleados_Enter(object sender, EventArgs e)
        {
            if (DdlUsuarios.Enabled)
            {
                DdlUsuarios.BackColor = Default.ColorEditable;
            }
            else
            {
                DdlUsuarios.BackColor = Default.ColorNoEditable;
            }
        }

        private void cboEmpleados_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the next control. On the form level, ValidarUsuario_KeyDown has
            // already handled Return.
            if (e.KeyChar == 13)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void cboEmpleados_Leave(object sender, EventArgs e)
        {
            DdlUsuarios.BackColor = Default.ColorSinFoco;
        }

        private void txtContrasena_Enter(object sender, EventArgs e)
        {
            if (TxtContrasena.Enabled)
            {
                TxtContrasena.BackColor = Default.ColorEditable;
            }
            else
            {
                TxtContrasena.BackColor = Default.ColorNoEditable;
            }
        }

        private void txtContrasena_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void txtContrasena_Leave(object sender, EventArgs e)
        {
            TxtContrasena.BackColor = Default.ColorSinFoco;
        }

        /// <summary>
        /// One entry of the branch list. It keeps the branch password in its stored encrypted form,
        /// which ProbarConexion decrypts. ToString returns the branch name, which is what the combo
        /// box displays.
        /// </summary>
        internal class ElementoConexion
        {
            private string _strServidor = String.Empty;
            public string strServidor
            {
                get { return _strServidor; }
                set { _strServidor = value; }
            }
            private string _strBaseDatos = String.Empty;
            public string strBaseDatos
            {
                get { return _strBaseDatos; }
                set { _strBaseDatos = value; }
            }
            private string _strContrasenia = String.Empty;
            public string strContrasenia
            {
                get { return _strContrasenia; }
                set { _strContrasenia = value; }
            }
            private string _strUsuario = String.Empty;
            public string strUsuario
            {
                get { return _strUsuario; }
                set { _strUsuario = value; }
            }
            private string _strNombre = String.Empty;
            public string strNombre
            {
                get { return _strNombre; }
                set { _strNombre = value; }
            }
            /// <summary>
            /// A default of 3306 applies only until the constructor runs, and the constructor
            /// always overwrites it with the given port.
            /// </summary>
            private int _intPuerto = 3306;
            public int intPuerto 
            {
                get { return _intPuerto; }
                set { _intPuerto = value; }
            }
            private int _intClaveSucursal;
            public int intClaveSucursal
            {
                get { return _intClaveSucursal; }
                set { _intClaveSucursal = value; }
            }
            public ElementoConexion(string servidor, string basedatos, string contrasenia, string usuario, string nombre,int claveSucursal, int puerto)
            {
                this.strServidor = servidor;
                this.strBaseDatos = basedatos;
                this.strContrasenia = contrasenia;
                this.strUsuario = usuario;
                this.strNombre = nombre;
                this.intPuerto = puerto;
                this.intClaveSucursal = claveSucursal;
            }
            public override string ToString()
            {
                return this.strNombre;
            }
        }
    }
}
