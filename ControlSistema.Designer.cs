namespace PribeZa
{
    partial class ControlSistema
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
            this.TsbGuardar = new System.Windows.Forms.ToolStripButton();
            this.TsbSalir = new System.Windows.Forms.ToolStripButton();
            this.LblNombre = new System.Windows.Forms.Label();
            this.TxtNombre = new System.Windows.Forms.TextBox();
            this.LblDireccion = new System.Windows.Forms.Label();
            this.TxtDireccion = new System.Windows.Forms.TextBox();
            this.LblCiudad = new System.Windows.Forms.Label();
            this.TxtCiudad = new System.Windows.Forms.TextBox();
            this.LblEstado = new System.Windows.Forms.Label();
            this.TxtEstado = new System.Windows.Forms.TextBox();
            this.LblTelefono = new System.Windows.Forms.Label();
            this.TxtTelefono = new System.Windows.Forms.TextBox();
            this.LblCodigoPostal = new System.Windows.Forms.Label();
            this.TxtCodigoPostal = new System.Windows.Forms.TextBox();
            this.LblSitioWeb = new System.Windows.Forms.Label();
            this.TxtSitioWeb = new System.Windows.Forms.TextBox();
            this.LblLogotipo = new System.Windows.Forms.Label();
            this.PbxLogotipo = new System.Windows.Forms.PictureBox();
            this.BtnLogotipo = new System.Windows.Forms.Button();
            this.LblDias = new System.Windows.Forms.Label();
            this.CbxDomingo = new System.Windows.Forms.CheckBox();
            this.CbxLunes = new System.Windows.Forms.CheckBox();
            this.CbxMartes = new System.Windows.Forms.CheckBox();
            this.CbxMiercoles = new System.Windows.Forms.CheckBox();
            this.CbxJueves = new System.Windows.Forms.CheckBox();
            this.CbxViernes = new System.Windows.Forms.CheckBox();
            this.CbxSabado = new System.Windows.Forms.CheckBox();
            this.LblAlertas = new System.Windows.Forms.Label();
            this.CbxAlertaDomingo = new System.Windows.Forms.CheckBox();
            this.DtpHoraDomingo = new System.Windows.Forms.DateTimePicker();
            this.CbxAlertaLunes = new System.Windows.Forms.CheckBox();
            this.DtpHoraLunes = new System.Windows.Forms.DateTimePicker();
            this.CbxAlertaMartes = new System.Windows.Forms.CheckBox();
            this.DtpHoraMartes = new System.Windows.Forms.DateTimePicker();
            this.CbxAlertaMiercoles = new System.Windows.Forms.CheckBox();
            this.DtpHoraMiercoles = new System.Windows.Forms.DateTimePicker();
            this.CbxAlertaJueves = new System.Windows.Forms.CheckBox();
            this.DtpHoraJueves = new System.Windows.Forms.DateTimePicker();
            this.CbxAlertaViernes = new System.Windows.Forms.CheckBox();
            this.DtpHoraViernes = new System.Windows.Forms.DateTimePicker();
            this.CbxAlertaSabado = new System.Windows.Forms.CheckBox();
            this.DtpHoraSabado = new System.Windows.Forms.DateTimePicker();
            this.LblRedondear = new System.Windows.Forms.Label();
            this.NudRedondear = new System.Windows.Forms.NumericUpDown();
            this.LblJustificante = new System.Windows.Forms.Label();
            this.NudJustificante = new System.Windows.Forms.NumericUpDown();
            this.LblComoRegistrar = new System.Windows.Forms.Label();
            this.DdlComoRegistrar = new System.Windows.Forms.ComboBox();
            this.LblTipoLector = new System.Windows.Forms.Label();
            this.DdlTipoLector = new System.Windows.Forms.ComboBox();
            this.CbxPedirContrasenia = new System.Windows.Forms.CheckBox();
            this.CbxPuntualDependeAsistencia = new System.Windows.Forms.CheckBox();
            this.CbxManejaCFDi = new System.Windows.Forms.CheckBox();
            this.LblRFC = new System.Windows.Forms.Label();
            this.TxtRFC = new System.Windows.Forms.TextBox();
            this.LblRegistroPatronal = new System.Windows.Forms.Label();
            this.TxtRegistroPatronal = new System.Windows.Forms.TextBox();
            this.LblRegimenFiscal = new System.Windows.Forms.Label();
            this.TxtRegimenFiscal = new System.Windows.Forms.TextBox();
            this.LblSerieNomina = new System.Windows.Forms.Label();
            this.TxtSerieNomina = new System.Windows.Forms.TextBox();
            this.LblFolioProximaNomina = new System.Windows.Forms.Label();
            this.TxtFolioProximaNomina = new System.Windows.Forms.TextBox();
            this.LblDireccionCER = new System.Windows.Forms.Label();
            this.TxtDireccionCER = new System.Windows.Forms.TextBox();
            this.BtnCER = new System.Windows.Forms.Button();
            this.LblDireccionKEY = new System.Windows.Forms.Label();
            this.TxtDireccionKEY = new System.Windows.Forms.TextBox();
            this.BtnKEY = new System.Windows.Forms.Button();
            this.LblContrasena = new System.Windows.Forms.Label();
            this.TxtContrasena = new System.Windows.Forms.TextBox();
            this.LblNoCertificado = new System.Windows.Forms.Label();
            this.TxtNoCertificado = new System.Windows.Forms.TextBox();
            this.LblTipoPAC = new System.Windows.Forms.Label();
            this.DdlTipoPAC = new System.Windows.Forms.ComboBox();
            this.LblURLWS = new System.Windows.Forms.Label();
            this.TxtURLWS = new System.Windows.Forms.TextBox();
            this.LblUsuarioTimbrado = new System.Windows.Forms.Label();
            this.TxtUsuarioTimbrado = new System.Windows.Forms.TextBox();
            this.LblContrasenaTimbrado = new System.Windows.Forms.Label();
            this.TxtContrasenaTimbrado = new System.Windows.Forms.TextBox();
            this.LblNumeroCuenta = new System.Windows.Forms.Label();
            this.TxtNumeroCuenta = new System.Windows.Forms.TextBox();
            this.LblLeyendaRecibo = new System.Windows.Forms.Label();
            this.TxtLeyendaRecibo = new System.Windows.Forms.TextBox();
            this.LblNomipaqDiasTrabajados = new System.Windows.Forms.Label();
            this.TxtNomipaqDiasTrabajados = new System.Windows.Forms.TextBox();
            this.LblNomipaqHorasExtras = new System.Windows.Forms.Label();
            this.TxtNomipaqHorasExtras = new System.Windows.Forms.TextBox();
            this.LblNomipaqDescanso = new System.Windows.Forms.Label();
            this.TxtNomipaqDescanso = new System.Windows.Forms.TextBox();
            this.LblNomipaqVacaciones = new System.Windows.Forms.Label();
            this.TxtNomipaqVacaciones = new System.Windows.Forms.TextBox();
            this.LblNomipaqPermisosSinSueldo = new System.Windows.Forms.Label();
            this.TxtNomipaqPermisosSinSueldo = new System.Windows.Forms.TextBox();
            this.LblNomipaqPermisoConSueldo = new System.Windows.Forms.Label();
            this.TxtNomipaqPermisoConSueldo = new System.Windows.Forms.TextBox();
            this.LblNomipaqIncapacidad = new System.Windows.Forms.Label();
            this.TxtNomipaqIncapacidad = new System.Windows.Forms.TextBox();
            this.LblNomipaqMaternidad = new System.Windows.Forms.Label();
            this.TxtNomipaqMaternidad = new System.Windows.Forms.TextBox();
            this.LblNomipaqFeriado = new System.Windows.Forms.Label();
            this.TxtNomipaqFeriado = new System.Windows.Forms.TextBox();
            this.LblNomipaqFaltas = new System.Windows.Forms.Label();
            this.TxtNomipaqFaltas = new System.Windows.Forms.TextBox();
            this.LblNomipaqHorasExtras3 = new System.Windows.Forms.Label();
            this.TxtNomipaqHorasExtras3 = new System.Windows.Forms.TextBox();
            this.LblDireccionXML = new System.Windows.Forms.Label();
            this.TxtDireccionXML = new System.Windows.Forms.TextBox();
            this.TsOperaciones.SuspendLayout();
            this.SuspendLayout();
            // 
            // TsOperaciones
            // 
            this.TsOperaciones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperaciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsbGuardar,
            this.TsbSalir});
            this.TsOperaciones.Location = new System.Drawing.Point(0, 0);
            this.TsOperaciones.Name = "TsOperaciones";
            this.TsOperaciones.Size = new System.Drawing.Size(480, 25);
            this.TsOperaciones.TabIndex = 0;
            // 
            // TsbGuardar
            // 
            this.TsbGuardar.Name = "TsbGuardar";
            this.TsbGuardar.Text = "Guardar";
            this.TsbGuardar.Click += new System.EventHandler(this.TsbGuardar_Click);
            // 
            // TsbSalir
            // 
            this.TsbSalir.Name = "TsbSalir";
            this.TsbSalir.Text = "Salir";
            this.TsbSalir.Click += new System.EventHandler(this.TsbSalir_Click);
            // 
            // LblNombre
            // 
            this.LblNombre.AutoSize = true;
            this.LblNombre.Location = new System.Drawing.Point(12, 39);
            this.LblNombre.Text = "Empresa:";
            this.LblNombre.Name = "LblNombre";
            this.LblNombre.TabIndex = 1;
            // 
            // TxtNombre
            // 
            this.TxtNombre.Location = new System.Drawing.Point(180, 36);
            this.TxtNombre.Size = new System.Drawing.Size(260, 20);
            this.TxtNombre.Name = "TxtNombre";
            this.TxtNombre.TabIndex = 2;
            // 
            // LblDireccion
            // 
            this.LblDireccion.AutoSize = true;
            this.LblDireccion.Location = new System.Drawing.Point(12, 67);
            this.LblDireccion.Text = "Dirección:";
            this.LblDireccion.Name = "LblDireccion";
            this.LblDireccion.TabIndex = 3;
            // 
            // TxtDireccion
            // 
            this.TxtDireccion.Location = new System.Drawing.Point(180, 64);
            this.TxtDireccion.Size = new System.Drawing.Size(260, 20);
            this.TxtDireccion.Name = "TxtDireccion";
            this.TxtDireccion.TabIndex = 4;
            // 
            // LblCiudad
            // 
            this.LblCiudad.AutoSize = true;
            this.LblCiudad.Location = new System.Drawing.Point(12, 95);
            this.LblCiudad.Text = "Ciudad:";
            this.LblCiudad.Name = "LblCiudad";
            this.LblCiudad.TabIndex = 5;
            // 
            // TxtCiudad
            // 
            this.TxtCiudad.Location = new System.Drawing.Point(180, 92);
            this.TxtCiudad.Size = new System.Drawing.Size(260, 20);
            this.TxtCiudad.Name = "TxtCiudad";
            this.TxtCiudad.TabIndex = 6;
            // 
            // LblEstado
            // 
            this.LblEstado.AutoSize = true;
            this.LblEstado.Location = new System.Drawing.Point(12, 123);
            this.LblEstado.Text = "Estado:";
            this.LblEstado.Name = "LblEstado";
            this.LblEstado.TabIndex = 7;
            // 
            // TxtEstado
            // 
            this.TxtEstado.Location = new System.Drawing.Point(180, 120);
            this.TxtEstado.Size = new System.Drawing.Size(260, 20);
            this.TxtEstado.Name = "TxtEstado";
            this.TxtEstado.TabIndex = 8;
            // 
            // LblTelefono
            // 
            this.LblTelefono.AutoSize = true;
            this.LblTelefono.Location = new System.Drawing.Point(12, 151);
            this.LblTelefono.Text = "Teléfono:";
            this.LblTelefono.Name = "LblTelefono";
            this.LblTelefono.TabIndex = 9;
            // 
            // TxtTelefono
            // 
            this.TxtTelefono.Location = new System.Drawing.Point(180, 148);
            this.TxtTelefono.Size = new System.Drawing.Size(260, 20);
            this.TxtTelefono.Name = "TxtTelefono";
            this.TxtTelefono.TabIndex = 10;
            // 
            // LblCodigoPostal
            // 
            this.LblCodigoPostal.AutoSize = true;
            this.LblCodigoPostal.Location = new System.Drawing.Point(12, 179);
            this.LblCodigoPostal.Text = "Código postal:";
            this.LblCodigoPostal.Name = "LblCodigoPostal";
            this.LblCodigoPostal.TabIndex = 11;
            // 
            // TxtCodigoPostal
            // 
            this.TxtCodigoPostal.Location = new System.Drawing.Point(180, 176);
            this.TxtCodigoPostal.Size = new System.Drawing.Size(100, 20);
            this.TxtCodigoPostal.Name = "TxtCodigoPostal";
            this.TxtCodigoPostal.TabIndex = 12;
            // 
            // LblSitioWeb
            // 
            this.LblSitioWeb.AutoSize = true;
            this.LblSitioWeb.Location = new System.Drawing.Point(12, 207);
            this.LblSitioWeb.Text = "Sitio web:";
            this.LblSitioWeb.Name = "LblSitioWeb";
            this.LblSitioWeb.TabIndex = 13;
            // 
            // TxtSitioWeb
            // 
            this.TxtSitioWeb.Location = new System.Drawing.Point(180, 204);
            this.TxtSitioWeb.Size = new System.Drawing.Size(260, 20);
            this.TxtSitioWeb.Name = "TxtSitioWeb";
            this.TxtSitioWeb.TabIndex = 14;
            // 
            // LblLogotipo
            // 
            this.LblLogotipo.AutoSize = true;
            this.LblLogotipo.Location = new System.Drawing.Point(12, 235);
            this.LblLogotipo.Text = "Logotipo:";
            this.LblLogotipo.Name = "LblLogotipo";
            this.LblLogotipo.TabIndex = 15;
            // 
            // PbxLogotipo
            // 
            this.PbxLogotipo.Location = new System.Drawing.Point(180, 232);
            this.PbxLogotipo.Size = new System.Drawing.Size(120, 60);
            this.PbxLogotipo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PbxLogotipo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PbxLogotipo.Name = "PbxLogotipo";
            this.PbxLogotipo.TabIndex = 16;
            // 
            // BtnLogotipo
            // 
            this.BtnLogotipo.Location = new System.Drawing.Point(310, 232);
            this.BtnLogotipo.Size = new System.Drawing.Size(130, 23);
            this.BtnLogotipo.Text = "Cargar logotipo...";
            this.BtnLogotipo.Click += new System.EventHandler(this.BtnLogotipo_Click);
            this.BtnLogotipo.Name = "BtnLogotipo";
            this.BtnLogotipo.TabIndex = 17;
            // 
            // LblDias
            // 
            this.LblDias.Location = new System.Drawing.Point(12, 300);
            this.LblDias.Size = new System.Drawing.Size(260, 14);
            this.LblDias.Text = "Días de descanso:";
            this.LblDias.Name = "LblDias";
            this.LblDias.TabIndex = 18;
            // 
            // CbxDomingo
            // 
            this.CbxDomingo.Location = new System.Drawing.Point(12, 322);
            this.CbxDomingo.Size = new System.Drawing.Size(88, 20);
            this.CbxDomingo.Text = "Domingo";
            this.CbxDomingo.Name = "CbxDomingo";
            this.CbxDomingo.TabIndex = 19;
            // 
            // CbxLunes
            // 
            this.CbxLunes.Location = new System.Drawing.Point(102, 322);
            this.CbxLunes.Size = new System.Drawing.Size(88, 20);
            this.CbxLunes.Text = "Lunes";
            this.CbxLunes.Name = "CbxLunes";
            this.CbxLunes.TabIndex = 20;
            // 
            // CbxMartes
            // 
            this.CbxMartes.Location = new System.Drawing.Point(192, 322);
            this.CbxMartes.Size = new System.Drawing.Size(88, 20);
            this.CbxMartes.Text = "Martes";
            this.CbxMartes.Name = "CbxMartes";
            this.CbxMartes.TabIndex = 21;
            // 
            // CbxMiercoles
            // 
            this.CbxMiercoles.Location = new System.Drawing.Point(282, 322);
            this.CbxMiercoles.Size = new System.Drawing.Size(88, 20);
            this.CbxMiercoles.Text = "Miércoles";
            this.CbxMiercoles.Name = "CbxMiercoles";
            this.CbxMiercoles.TabIndex = 22;
            // 
            // CbxJueves
            // 
            this.CbxJueves.Location = new System.Drawing.Point(12, 350);
            this.CbxJueves.Size = new System.Drawing.Size(88, 20);
            this.CbxJueves.Text = "Jueves";
            this.CbxJueves.Name = "CbxJueves";
            this.CbxJueves.TabIndex = 23;
            // 
            // CbxViernes
            // 
            this.CbxViernes.Location = new System.Drawing.Point(102, 350);
            this.CbxViernes.Size = new System.Drawing.Size(88, 20);
            this.CbxViernes.Text = "Viernes";
            this.CbxViernes.Name = "CbxViernes";
            this.CbxViernes.TabIndex = 24;
            // 
            // CbxSabado
            // 
            this.CbxSabado.Location = new System.Drawing.Point(192, 350);
            this.CbxSabado.Size = new System.Drawing.Size(88, 20);
            this.CbxSabado.Text = "Sábado";
            this.CbxSabado.Name = "CbxSabado";
            this.CbxSabado.TabIndex = 25;
            // 
            // LblAlertas
            // 
            this.LblAlertas.Location = new System.Drawing.Point(12, 378);
            this.LblAlertas.Size = new System.Drawing.Size(300, 14);
            this.LblAlertas.Text = "Avisar que se respalde la base de datos:";
            this.LblAlertas.Name = "LblAlertas";
            this.LblAlertas.TabIndex = 26;
            // 
            // CbxAlertaDomingo
            // 
            this.CbxAlertaDomingo.Location = new System.Drawing.Point(12, 400);
            this.CbxAlertaDomingo.Size = new System.Drawing.Size(150, 20);
            this.CbxAlertaDomingo.Text = "Domingo";
            this.CbxAlertaDomingo.Name = "CbxAlertaDomingo";
            this.CbxAlertaDomingo.TabIndex = 27;
            // 
            // DtpHoraDomingo
            // 
            this.DtpHoraDomingo.Location = new System.Drawing.Point(180, 400);
            this.DtpHoraDomingo.Size = new System.Drawing.Size(100, 20);
            this.DtpHoraDomingo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.DtpHoraDomingo.ShowUpDown = true;
            this.DtpHoraDomingo.Name = "DtpHoraDomingo";
            this.DtpHoraDomingo.TabIndex = 28;
            // 
            // CbxAlertaLunes
            // 
            this.CbxAlertaLunes.Location = new System.Drawing.Point(12, 428);
            this.CbxAlertaLunes.Size = new System.Drawing.Size(150, 20);
            this.CbxAlertaLunes.Text = "Lunes";
            this.CbxAlertaLunes.Name = "CbxAlertaLunes";
            this.CbxAlertaLunes.TabIndex = 29;
            // 
            // DtpHoraLunes
            // 
            this.DtpHoraLunes.Location = new System.Drawing.Point(180, 428);
            this.DtpHoraLunes.Size = new System.Drawing.Size(100, 20);
            this.DtpHoraLunes.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.DtpHoraLunes.ShowUpDown = true;
            this.DtpHoraLunes.Name = "DtpHoraLunes";
            this.DtpHoraLunes.TabIndex = 30;
            // 
            // CbxAlertaMartes
            // 
            this.CbxAlertaMartes.Location = new System.Drawing.Point(12, 456);
            this.CbxAlertaMartes.Size = new System.Drawing.Size(150, 20);
            this.CbxAlertaMartes.Text = "Martes";
            this.CbxAlertaMartes.Name = "CbxAlertaMartes";
            this.CbxAlertaMartes.TabIndex = 31;
            // 
            // DtpHoraMartes
            // 
            this.DtpHoraMartes.Location = new System.Drawing.Point(180, 456);
            this.DtpHoraMartes.Size = new System.Drawing.Size(100, 20);
            this.DtpHoraMartes.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.DtpHoraMartes.ShowUpDown = true;
            this.DtpHoraMartes.Name = "DtpHoraMartes";
            this.DtpHoraMartes.TabIndex = 32;
            // 
            // CbxAlertaMiercoles
            // 
            this.CbxAlertaMiercoles.Location = new System.Drawing.Point(12, 484);
            this.CbxAlertaMiercoles.Size = new System.Drawing.Size(150, 20);
            this.CbxAlertaMiercoles.Text = "Miércoles";
            this.CbxAlertaMiercoles.Name = "CbxAlertaMiercoles";
            this.CbxAlertaMiercoles.TabIndex = 33;
            // 
            // DtpHoraMiercoles
            // 
            this.DtpHoraMiercoles.Location = new System.Drawing.Point(180, 484);
            this.DtpHoraMiercoles.Size = new System.Drawing.Size(100, 20);
            this.DtpHoraMiercoles.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.DtpHoraMiercoles.ShowUpDown = true;
            this.DtpHoraMiercoles.Name = "DtpHoraMiercoles";
            this.DtpHoraMiercoles.TabIndex = 34;
            // 
            // CbxAlertaJueves
            // 
            this.CbxAlertaJueves.Location = new System.Drawing.Point(12, 512);
            this.CbxAlertaJueves.Size = new System.Drawing.Size(150, 20);
            this.CbxAlertaJueves.Text = "Jueves";
            this.CbxAlertaJueves.Name = "CbxAlertaJueves";
            this.CbxAlertaJueves.TabIndex = 35;
            // 
            // DtpHoraJueves
            // 
            this.DtpHoraJueves.Location = new System.Drawing.Point(180, 512);
            this.DtpHoraJueves.Size = new System.Drawing.Size(100, 20);
            this.DtpHoraJueves.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.DtpHoraJueves.ShowUpDown = true;
            this.DtpHoraJueves.Name = "DtpHoraJueves";
            this.DtpHoraJueves.TabIndex = 36;
            // 
            // CbxAlertaViernes
            // 
            this.CbxAlertaViernes.Location = new System.Drawing.Point(12, 540);
            this.CbxAlertaViernes.Size = new System.Drawing.Size(150, 20);
            this.CbxAlertaViernes.Text = "Viernes";
            this.CbxAlertaViernes.Name = "CbxAlertaViernes";
            this.CbxAlertaViernes.TabIndex = 37;
            // 
            // DtpHoraViernes
            // 
            this.DtpHoraViernes.Location = new System.Drawing.Point(180, 540);
            this.DtpHoraViernes.Size = new System.Drawing.Size(100, 20);
            this.DtpHoraViernes.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.DtpHoraViernes.ShowUpDown = true;
            this.DtpHoraViernes.Name = "DtpHoraViernes";
            this.DtpHoraViernes.TabIndex = 38;
            // 
            // CbxAlertaSabado
            // 
            this.CbxAlertaSabado.Location = new System.Drawing.Point(12, 568);
            this.CbxAlertaSabado.Size = new System.Drawing.Size(150, 20);
            this.CbxAlertaSabado.Text = "Sábado";
            this.CbxAlertaSabado.Name = "CbxAlertaSabado";
            this.CbxAlertaSabado.TabIndex = 39;
            // 
            // DtpHoraSabado
            // 
            this.DtpHoraSabado.Location = new System.Drawing.Point(180, 568);
            this.DtpHoraSabado.Size = new System.Drawing.Size(100, 20);
            this.DtpHoraSabado.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.DtpHoraSabado.ShowUpDown = true;
            this.DtpHoraSabado.Name = "DtpHoraSabado";
            this.DtpHoraSabado.TabIndex = 40;
            // 
            // LblRedondear
            // 
            this.LblRedondear.AutoSize = true;
            this.LblRedondear.Location = new System.Drawing.Point(12, 599);
            this.LblRedondear.Text = "Minutos para redondear:";
            this.LblRedondear.Name = "LblRedondear";
            this.LblRedondear.TabIndex = 41;
            // 
            // NudRedondear
            // 
            this.NudRedondear.Location = new System.Drawing.Point(180, 596);
            this.NudRedondear.Size = new System.Drawing.Size(60, 20);
            this.NudRedondear.Maximum = new decimal(new int[] {59, 0, 0, 0});
            this.NudRedondear.Name = "NudRedondear";
            this.NudRedondear.TabIndex = 42;
            // 
            // LblJustificante
            // 
            this.LblJustificante.AutoSize = true;
            this.LblJustificante.Location = new System.Drawing.Point(12, 627);
            this.LblJustificante.Text = "Días para justificar:";
            this.LblJustificante.Name = "LblJustificante";
            this.LblJustificante.TabIndex = 43;
            // 
            // NudJustificante
            // 
            this.NudJustificante.Location = new System.Drawing.Point(180, 624);
            this.NudJustificante.Size = new System.Drawing.Size(60, 20);
            this.NudJustificante.Name = "NudJustificante";
            this.NudJustificante.TabIndex = 44;
            // 
            // LblComoRegistrar
            // 
            this.LblComoRegistrar.AutoSize = true;
            this.LblComoRegistrar.Location = new System.Drawing.Point(12, 655);
            this.LblComoRegistrar.Text = "Registrar eventos con:";
            this.LblComoRegistrar.Name = "LblComoRegistrar";
            this.LblComoRegistrar.TabIndex = 45;
            // 
            // DdlComoRegistrar
            // 
            this.DdlComoRegistrar.Location = new System.Drawing.Point(180, 652);
            this.DdlComoRegistrar.Size = new System.Drawing.Size(260, 20);
            this.DdlComoRegistrar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlComoRegistrar.Items.AddRange(new object[] {
            "Solo huella",
            "Huella o número de empleado",
            "Solo número de empleado"});
            this.DdlComoRegistrar.Name = "DdlComoRegistrar";
            this.DdlComoRegistrar.TabIndex = 46;
            // 
            // LblTipoLector
            // 
            this.LblTipoLector.AutoSize = true;
            this.LblTipoLector.Location = new System.Drawing.Point(12, 683);
            this.LblTipoLector.Text = "Tipo de lector:";
            this.LblTipoLector.Name = "LblTipoLector";
            this.LblTipoLector.TabIndex = 47;
            // 
            // DdlTipoLector
            // 
            this.DdlTipoLector.Location = new System.Drawing.Point(180, 680);
            this.DdlTipoLector.Size = new System.Drawing.Size(260, 20);
            this.DdlTipoLector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlTipoLector.Items.AddRange(new object[] {
            "BioMini",
            "Biopod",
            "DigitalPersona",
            "Código de barras"});
            this.DdlTipoLector.Name = "DdlTipoLector";
            this.DdlTipoLector.TabIndex = 48;
            // 
            // CbxPedirContrasenia
            // 
            this.CbxPedirContrasenia.Location = new System.Drawing.Point(12, 708);
            this.CbxPedirContrasenia.Size = new System.Drawing.Size(300, 20);
            this.CbxPedirContrasenia.Text = "Pedir contraseña al registrar";
            this.CbxPedirContrasenia.Name = "CbxPedirContrasenia";
            this.CbxPedirContrasenia.TabIndex = 49;
            // 
            // CbxPuntualDependeAsistencia
            // 
            this.CbxPuntualDependeAsistencia.Location = new System.Drawing.Point(12, 736);
            this.CbxPuntualDependeAsistencia.Size = new System.Drawing.Size(300, 20);
            this.CbxPuntualDependeAsistencia.Text = "La puntualidad depende de la asistencia";
            this.CbxPuntualDependeAsistencia.Name = "CbxPuntualDependeAsistencia";
            this.CbxPuntualDependeAsistencia.TabIndex = 50;
            // 
            // CbxManejaCFDi
            // 
            this.CbxManejaCFDi.Location = new System.Drawing.Point(12, 764);
            this.CbxManejaCFDi.Size = new System.Drawing.Size(300, 20);
            this.CbxManejaCFDi.Text = "Maneja nómina electrónica (CFDI)";
            this.CbxManejaCFDi.Name = "CbxManejaCFDi";
            this.CbxManejaCFDi.TabIndex = 51;
            // 
            // LblRFC
            // 
            this.LblRFC.AutoSize = true;
            this.LblRFC.Location = new System.Drawing.Point(12, 795);
            this.LblRFC.Text = "RFC:";
            this.LblRFC.Name = "LblRFC";
            this.LblRFC.TabIndex = 52;
            // 
            // TxtRFC
            // 
            this.TxtRFC.Location = new System.Drawing.Point(180, 792);
            this.TxtRFC.Size = new System.Drawing.Size(160, 20);
            this.TxtRFC.Name = "TxtRFC";
            this.TxtRFC.TabIndex = 53;
            // 
            // LblRegistroPatronal
            // 
            this.LblRegistroPatronal.AutoSize = true;
            this.LblRegistroPatronal.Location = new System.Drawing.Point(12, 823);
            this.LblRegistroPatronal.Text = "Registro patronal:";
            this.LblRegistroPatronal.Name = "LblRegistroPatronal";
            this.LblRegistroPatronal.TabIndex = 54;
            // 
            // TxtRegistroPatronal
            // 
            this.TxtRegistroPatronal.Location = new System.Drawing.Point(180, 820);
            this.TxtRegistroPatronal.Size = new System.Drawing.Size(160, 20);
            this.TxtRegistroPatronal.Name = "TxtRegistroPatronal";
            this.TxtRegistroPatronal.TabIndex = 55;
            // 
            // LblRegimenFiscal
            // 
            this.LblRegimenFiscal.AutoSize = true;
            this.LblRegimenFiscal.Location = new System.Drawing.Point(12, 851);
            this.LblRegimenFiscal.Text = "Régimen fiscal:";
            this.LblRegimenFiscal.Name = "LblRegimenFiscal";
            this.LblRegimenFiscal.TabIndex = 56;
            // 
            // TxtRegimenFiscal
            // 
            this.TxtRegimenFiscal.Location = new System.Drawing.Point(180, 848);
            this.TxtRegimenFiscal.Size = new System.Drawing.Size(260, 20);
            this.TxtRegimenFiscal.Name = "TxtRegimenFiscal";
            this.TxtRegimenFiscal.TabIndex = 57;
            // 
            // LblSerieNomina
            // 
            this.LblSerieNomina.AutoSize = true;
            this.LblSerieNomina.Location = new System.Drawing.Point(12, 879);
            this.LblSerieNomina.Text = "Serie de nómina:";
            this.LblSerieNomina.Name = "LblSerieNomina";
            this.LblSerieNomina.TabIndex = 58;
            // 
            // TxtSerieNomina
            // 
            this.TxtSerieNomina.Location = new System.Drawing.Point(180, 876);
            this.TxtSerieNomina.Size = new System.Drawing.Size(80, 20);
            this.TxtSerieNomina.Name = "TxtSerieNomina";
            this.TxtSerieNomina.TabIndex = 59;
            // 
            // LblFolioProximaNomina
            // 
            this.LblFolioProximaNomina.AutoSize = true;
            this.LblFolioProximaNomina.Location = new System.Drawing.Point(12, 907);
            this.LblFolioProximaNomina.Text = "Folio próxima nómina:";
            this.LblFolioProximaNomina.Name = "LblFolioProximaNomina";
            this.LblFolioProximaNomina.TabIndex = 60;
            // 
            // TxtFolioProximaNomina
            // 
            this.TxtFolioProximaNomina.Location = new System.Drawing.Point(180, 904);
            this.TxtFolioProximaNomina.Size = new System.Drawing.Size(80, 20);
            this.TxtFolioProximaNomina.Name = "TxtFolioProximaNomina";
            this.TxtFolioProximaNomina.TabIndex = 61;
            // 
            // LblDireccionCER
            // 
            this.LblDireccionCER.AutoSize = true;
            this.LblDireccionCER.Location = new System.Drawing.Point(12, 935);
            this.LblDireccionCER.Text = "Certificado (.cer):";
            this.LblDireccionCER.Name = "LblDireccionCER";
            this.LblDireccionCER.TabIndex = 62;
            // 
            // TxtDireccionCER
            // 
            this.TxtDireccionCER.Location = new System.Drawing.Point(180, 932);
            this.TxtDireccionCER.Size = new System.Drawing.Size(200, 20);
            this.TxtDireccionCER.ReadOnly = true;
            this.TxtDireccionCER.Name = "TxtDireccionCER";
            this.TxtDireccionCER.TabIndex = 63;
            // 
            // BtnCER
            // 
            this.BtnCER.Location = new System.Drawing.Point(390, 932);
            this.BtnCER.Size = new System.Drawing.Size(40, 20);
            this.BtnCER.Text = "...";
            this.BtnCER.Click += new System.EventHandler(this.BtnCertificado_Click);
            this.BtnCER.Name = "BtnCER";
            this.BtnCER.TabIndex = 64;
            // 
            // LblDireccionKEY
            // 
            this.LblDireccionKEY.AutoSize = true;
            this.LblDireccionKEY.Location = new System.Drawing.Point(12, 963);
            this.LblDireccionKEY.Text = "Llave (.key):";
            this.LblDireccionKEY.Name = "LblDireccionKEY";
            this.LblDireccionKEY.TabIndex = 65;
            // 
            // TxtDireccionKEY
            // 
            this.TxtDireccionKEY.Location = new System.Drawing.Point(180, 960);
            this.TxtDireccionKEY.Size = new System.Drawing.Size(200, 20);
            this.TxtDireccionKEY.ReadOnly = true;
            this.TxtDireccionKEY.Name = "TxtDireccionKEY";
            this.TxtDireccionKEY.TabIndex = 66;
            // 
            // BtnKEY
            // 
            this.BtnKEY.Location = new System.Drawing.Point(390, 960);
            this.BtnKEY.Size = new System.Drawing.Size(40, 20);
            this.BtnKEY.Text = "...";
            this.BtnKEY.Click += new System.EventHandler(this.BtnCertificado_Click);
            this.BtnKEY.Name = "BtnKEY";
            this.BtnKEY.TabIndex = 67;
            // 
            // LblContrasena
            // 
            this.LblContrasena.AutoSize = true;
            this.LblContrasena.Location = new System.Drawing.Point(12, 991);
            this.LblContrasena.Text = "Contraseña de la llave:";
            this.LblContrasena.Name = "LblContrasena";
            this.LblContrasena.TabIndex = 68;
            // 
            // TxtContrasena
            // 
            this.TxtContrasena.Location = new System.Drawing.Point(180, 988);
            this.TxtContrasena.Size = new System.Drawing.Size(160, 20);
            this.TxtContrasena.PasswordChar = '*';
            this.TxtContrasena.Name = "TxtContrasena";
            this.TxtContrasena.TabIndex = 69;
            // 
            // LblNoCertificado
            // 
            this.LblNoCertificado.AutoSize = true;
            this.LblNoCertificado.Location = new System.Drawing.Point(12, 1019);
            this.LblNoCertificado.Text = "No. de certificado:";
            this.LblNoCertificado.Name = "LblNoCertificado";
            this.LblNoCertificado.TabIndex = 70;
            // 
            // TxtNoCertificado
            // 
            this.TxtNoCertificado.Location = new System.Drawing.Point(180, 1016);
            this.TxtNoCertificado.Size = new System.Drawing.Size(200, 20);
            this.TxtNoCertificado.ReadOnly = true;
            this.TxtNoCertificado.Name = "TxtNoCertificado";
            this.TxtNoCertificado.TabIndex = 71;
            // 
            // LblTipoPAC
            // 
            this.LblTipoPAC.AutoSize = true;
            this.LblTipoPAC.Location = new System.Drawing.Point(12, 1047);
            this.LblTipoPAC.Text = "Servicio de timbrado:";
            this.LblTipoPAC.Name = "LblTipoPAC";
            this.LblTipoPAC.TabIndex = 72;
            // 
            // DdlTipoPAC
            // 
            this.DdlTipoPAC.Location = new System.Drawing.Point(180, 1044);
            this.DdlTipoPAC.Size = new System.Drawing.Size(260, 20);
            this.DdlTipoPAC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DdlTipoPAC.Items.AddRange(new object[] {
            "Konesh",
            "FES",
            "ATEB"});
            this.DdlTipoPAC.Name = "DdlTipoPAC";
            this.DdlTipoPAC.TabIndex = 73;
            // 
            // LblURLWS
            // 
            this.LblURLWS.AutoSize = true;
            this.LblURLWS.Location = new System.Drawing.Point(12, 1075);
            this.LblURLWS.Text = "URL del servicio:";
            this.LblURLWS.Name = "LblURLWS";
            this.LblURLWS.TabIndex = 74;
            // 
            // TxtURLWS
            // 
            this.TxtURLWS.Location = new System.Drawing.Point(180, 1072);
            this.TxtURLWS.Size = new System.Drawing.Size(260, 20);
            this.TxtURLWS.Name = "TxtURLWS";
            this.TxtURLWS.TabIndex = 75;
            // 
            // LblUsuarioTimbrado
            // 
            this.LblUsuarioTimbrado.AutoSize = true;
            this.LblUsuarioTimbrado.Location = new System.Drawing.Point(12, 1103);
            this.LblUsuarioTimbrado.Text = "Usuario de timbrado:";
            this.LblUsuarioTimbrado.Name = "LblUsuarioTimbrado";
            this.LblUsuarioTimbrado.TabIndex = 76;
            // 
            // TxtUsuarioTimbrado
            // 
            this.TxtUsuarioTimbrado.Location = new System.Drawing.Point(180, 1100);
            this.TxtUsuarioTimbrado.Size = new System.Drawing.Size(260, 20);
            this.TxtUsuarioTimbrado.Name = "TxtUsuarioTimbrado";
            this.TxtUsuarioTimbrado.TabIndex = 77;
            // 
            // LblContrasenaTimbrado
            // 
            this.LblContrasenaTimbrado.AutoSize = true;
            this.LblContrasenaTimbrado.Location = new System.Drawing.Point(12, 1131);
            this.LblContrasenaTimbrado.Text = "Contraseña de timbrado:";
            this.LblContrasenaTimbrado.Name = "LblContrasenaTimbrado";
            this.LblContrasenaTimbrado.TabIndex = 78;
            // 
            // TxtContrasenaTimbrado
            // 
            this.TxtContrasenaTimbrado.Location = new System.Drawing.Point(180, 1128);
            this.TxtContrasenaTimbrado.Size = new System.Drawing.Size(260, 20);
            this.TxtContrasenaTimbrado.PasswordChar = '*';
            this.TxtContrasenaTimbrado.Name = "TxtContrasenaTimbrado";
            this.TxtContrasenaTimbrado.TabIndex = 79;
            // 
            // LblNumeroCuenta
            // 
            this.LblNumeroCuenta.AutoSize = true;
            this.LblNumeroCuenta.Location = new System.Drawing.Point(12, 1159);
            this.LblNumeroCuenta.Text = "Número de cuenta:";
            this.LblNumeroCuenta.Name = "LblNumeroCuenta";
            this.LblNumeroCuenta.TabIndex = 80;
            // 
            // TxtNumeroCuenta
            // 
            this.TxtNumeroCuenta.Location = new System.Drawing.Point(180, 1156);
            this.TxtNumeroCuenta.Size = new System.Drawing.Size(260, 20);
            this.TxtNumeroCuenta.Name = "TxtNumeroCuenta";
            this.TxtNumeroCuenta.TabIndex = 81;
            // 
            // LblLeyendaRecibo
            // 
            this.LblLeyendaRecibo.AutoSize = true;
            this.LblLeyendaRecibo.Location = new System.Drawing.Point(12, 1187);
            this.LblLeyendaRecibo.Text = "Leyenda del recibo:";
            this.LblLeyendaRecibo.Name = "LblLeyendaRecibo";
            this.LblLeyendaRecibo.TabIndex = 82;
            // 
            // TxtLeyendaRecibo
            // 
            this.TxtLeyendaRecibo.Location = new System.Drawing.Point(180, 1184);
            this.TxtLeyendaRecibo.Size = new System.Drawing.Size(260, 40);
            this.TxtLeyendaRecibo.Multiline = true;
            this.TxtLeyendaRecibo.Name = "TxtLeyendaRecibo";
            this.TxtLeyendaRecibo.TabIndex = 83;
            // 
            // LblNomipaqDiasTrabajados
            // 
            this.LblNomipaqDiasTrabajados.AutoSize = true;
            this.LblNomipaqDiasTrabajados.Location = new System.Drawing.Point(12, 1237);
            this.LblNomipaqDiasTrabajados.Text = "Nomipaq, días trabajados:";
            this.LblNomipaqDiasTrabajados.Name = "LblNomipaqDiasTrabajados";
            this.LblNomipaqDiasTrabajados.TabIndex = 84;
            // 
            // TxtNomipaqDiasTrabajados
            // 
            this.TxtNomipaqDiasTrabajados.Location = new System.Drawing.Point(180, 1234);
            this.TxtNomipaqDiasTrabajados.Size = new System.Drawing.Size(260, 20);
            this.TxtNomipaqDiasTrabajados.Name = "TxtNomipaqDiasTrabajados";
            this.TxtNomipaqDiasTrabajados.TabIndex = 85;
            // 
            // LblNomipaqHorasExtras
            // 
            this.LblNomipaqHorasExtras.AutoSize = true;
            this.LblNomipaqHorasExtras.Location = new System.Drawing.Point(12, 1265);
            this.LblNomipaqHorasExtras.Text = "Nomipaq, horas extra:";
            this.LblNomipaqHorasExtras.Name = "LblNomipaqHorasExtras";
            this.LblNomipaqHorasExtras.TabIndex = 86;
            // 
            // TxtNomipaqHorasExtras
            // 
            this.TxtNomipaqHorasExtras.Location = new System.Drawing.Point(180, 1262);
            this.TxtNomipaqHorasExtras.Size = new System.Drawing.Size(260, 20);
            this.TxtNomipaqHorasExtras.Name = "TxtNomipaqHorasExtras";
            this.TxtNomipaqHorasExtras.TabIndex = 87;
            // 
            // LblNomipaqDescanso
            // 
            this.LblNomipaqDescanso.AutoSize = true;
            this.LblNomipaqDescanso.Location = new System.Drawing.Point(12, 1293);
            this.LblNomipaqDescanso.Text = "Nomipaq, descanso:";
            this.LblNomipaqDescanso.Name = "LblNomipaqDescanso";
            this.LblNomipaqDescanso.TabIndex = 88;
            // 
            // TxtNomipaqDescanso
            // 
            this.TxtNomipaqDescanso.Location = new System.Drawing.Point(180, 1290);
            this.TxtNomipaqDescanso.Size = new System.Drawing.Size(260, 20);
            this.TxtNomipaqDescanso.Name = "TxtNomipaqDescanso";
            this.TxtNomipaqDescanso.TabIndex = 89;
            // 
            // LblNomipaqVacaciones
            // 
            this.LblNomipaqVacaciones.AutoSize = true;
            this.LblNomipaqVacaciones.Location = new System.Drawing.Point(12, 1321);
            this.LblNomipaqVacaciones.Text = "Nomipaq, vacaciones:";
            this.LblNomipaqVacaciones.Name = "LblNomipaqVacaciones";
            this.LblNomipaqVacaciones.TabIndex = 90;
            // 
            // TxtNomipaqVacaciones
            // 
            this.TxtNomipaqVacaciones.Location = new System.Drawing.Point(180, 1318);
            this.TxtNomipaqVacaciones.Size = new System.Drawing.Size(260, 20);
            this.TxtNomipaqVacaciones.Name = "TxtNomipaqVacaciones";
            this.TxtNomipaqVacaciones.TabIndex = 91;
            // 
            // LblNomipaqPermisosSinSueldo
            // 
            this.LblNomipaqPermisosSinSueldo.AutoSize = true;
            this.LblNomipaqPermisosSinSueldo.Location = new System.Drawing.Point(12, 1349);
            this.LblNomipaqPermisosSinSueldo.Text = "Nomipaq, permiso sin sueldo:";
            this.LblNomipaqPermisosSinSueldo.Name = "LblNomipaqPermisosSinSueldo";
            this.LblNomipaqPermisosSinSueldo.TabIndex = 92;
            // 
            // TxtNomipaqPermisosSinSueldo
            // 
            this.TxtNomipaqPermisosSinSueldo.Location = new System.Drawing.Point(180, 1346);
            this.TxtNomipaqPermisosSinSueldo.Size = new System.Drawing.Size(260, 20);
            this.TxtNomipaqPermisosSinSueldo.Name = "TxtNomipaqPermisosSinSueldo";
            this.TxtNomipaqPermisosSinSueldo.TabIndex = 93;
            // 
            // LblNomipaqPermisoConSueldo
            // 
            this.LblNomipaqPermisoConSueldo.AutoSize = true;
            this.LblNomipaqPermisoConSueldo.Location = new System.Drawing.Point(12, 1377);
            this.LblNomipaqPermisoConSueldo.Text = "Nomipaq, permiso con sueldo:";
            this.LblNomipaqPermisoConSueldo.Name = "LblNomipaqPermisoConSueldo";
            this.LblNomipaqPermisoConSueldo.TabIndex = 94;
            // 
            // TxtNomipaqPermisoConSueldo
            // 
            this.TxtNomipaqPermisoConSueldo.Location = new System.Drawing.Point(180, 1374);
            this.TxtNomipaqPermisoConSueldo.Size = new System.Drawing.Size(260, 20);
            this.TxtNomipaqPermisoConSueldo.Name = "TxtNomipaqPermisoConSueldo";
            this.TxtNomipaqPermisoConSueldo.TabIndex = 95;
            // 
            // LblNomipaqIncapacidad
            // 
            this.LblNomipaqIncapacidad.AutoSize = true;
            this.LblNomipaqIncapacidad.Location = new System.Drawing.Point(12, 1405);
            this.LblNomipaqIncapacidad.Text = "Nomipaq, incapacidad:";
            this.LblNomipaqIncapacidad.Name = "LblNomipaqIncapacidad";
            this.LblNomipaqIncapacidad.TabIndex = 96;
            // 
            // TxtNomipaqIncapacidad
            // 
            this.TxtNomipaqIncapacidad.Location = new System.Drawing.Point(180, 1402);
            this.TxtNomipaqIncapacidad.Size = new System.Drawing.Size(260, 20);
            this.TxtNomipaqIncapacidad.Name = "TxtNomipaqIncapacidad";
            this.TxtNomipaqIncapacidad.TabIndex = 97;
            // 
            // LblNomipaqMaternidad
            // 
            this.LblNomipaqMaternidad.AutoSize = true;
            this.LblNomipaqMaternidad.Location = new System.Drawing.Point(12, 1433);
            this.LblNomipaqMaternidad.Text = "Nomipaq, maternidad:";
            this.LblNomipaqMaternidad.Name = "LblNomipaqMaternidad";
            this.LblNomipaqMaternidad.TabIndex = 98;
            // 
            // TxtNomipaqMaternidad
            // 
            this.TxtNomipaqMaternidad.Location = new System.Drawing.Point(180, 1430);
            this.TxtNomipaqMaternidad.Size = new System.Drawing.Size(260, 20);
            this.TxtNomipaqMaternidad.Name = "TxtNomipaqMaternidad";
            this.TxtNomipaqMaternidad.TabIndex = 99;
            // 
            // LblNomipaqFeriado
            // 
            this.LblNomipaqFeriado.AutoSize = true;
            this.LblNomipaqFeriado.Location = new System.Drawing.Point(12, 1461);
            this.LblNomipaqFeriado.Text = "Nomipaq, día feriado:";
            this.LblNomipaqFeriado.Name = "LblNomipaqFeriado";
            this.LblNomipaqFeriado.TabIndex = 100;
            // 
            // TxtNomipaqFeriado
            // 
            this.TxtNomipaqFeriado.Location = new System.Drawing.Point(180, 1458);
            this.TxtNomipaqFeriado.Size = new System.Drawing.Size(260, 20);
            this.TxtNomipaqFeriado.Name = "TxtNomipaqFeriado";
            this.TxtNomipaqFeriado.TabIndex = 101;
            // 
            // LblNomipaqFaltas
            // 
            this.LblNomipaqFaltas.AutoSize = true;
            this.LblNomipaqFaltas.Location = new System.Drawing.Point(12, 1489);
            this.LblNomipaqFaltas.Text = "Nomipaq, faltas:";
            this.LblNomipaqFaltas.Name = "LblNomipaqFaltas";
            this.LblNomipaqFaltas.TabIndex = 102;
            // 
            // TxtNomipaqFaltas
            // 
            this.TxtNomipaqFaltas.Location = new System.Drawing.Point(180, 1486);
            this.TxtNomipaqFaltas.Size = new System.Drawing.Size(260, 20);
            this.TxtNomipaqFaltas.Name = "TxtNomipaqFaltas";
            this.TxtNomipaqFaltas.TabIndex = 103;
            // 
            // LblNomipaqHorasExtras3
            // 
            this.LblNomipaqHorasExtras3.AutoSize = true;
            this.LblNomipaqHorasExtras3.Location = new System.Drawing.Point(12, 1517);
            this.LblNomipaqHorasExtras3.Text = "Nomipaq, horas extra triples:";
            this.LblNomipaqHorasExtras3.Name = "LblNomipaqHorasExtras3";
            this.LblNomipaqHorasExtras3.TabIndex = 104;
            // 
            // TxtNomipaqHorasExtras3
            // 
            this.TxtNomipaqHorasExtras3.Location = new System.Drawing.Point(180, 1514);
            this.TxtNomipaqHorasExtras3.Size = new System.Drawing.Size(260, 20);
            this.TxtNomipaqHorasExtras3.Name = "TxtNomipaqHorasExtras3";
            this.TxtNomipaqHorasExtras3.TabIndex = 105;
            // 
            // LblDireccionXML
            // 
            this.LblDireccionXML.AutoSize = true;
            this.LblDireccionXML.Location = new System.Drawing.Point(12, 1545);
            this.LblDireccionXML.Text = "Carpeta de los recibos:";
            this.LblDireccionXML.Name = "LblDireccionXML";
            this.LblDireccionXML.TabIndex = 106;
            // 
            // TxtDireccionXML
            // 
            this.TxtDireccionXML.Location = new System.Drawing.Point(180, 1542);
            this.TxtDireccionXML.Size = new System.Drawing.Size(260, 20);
            this.TxtDireccionXML.Name = "TxtDireccionXML";
            this.TxtDireccionXML.TabIndex = 107;
            // 
            // ControlSistema
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 560);
            this.Controls.Add(this.TxtNomipaqHorasExtras3);
            this.Controls.Add(this.LblNomipaqHorasExtras3);
            this.Controls.Add(this.TxtDireccionXML);
            this.Controls.Add(this.LblDireccionXML);
            this.Controls.Add(this.TxtNomipaqDiasTrabajados);
            this.Controls.Add(this.LblNomipaqDiasTrabajados);
            this.Controls.Add(this.TxtNomipaqHorasExtras);
            this.Controls.Add(this.LblNomipaqHorasExtras);
            this.Controls.Add(this.TxtNomipaqDescanso);
            this.Controls.Add(this.LblNomipaqDescanso);
            this.Controls.Add(this.TxtNomipaqVacaciones);
            this.Controls.Add(this.LblNomipaqVacaciones);
            this.Controls.Add(this.TxtNomipaqPermisosSinSueldo);
            this.Controls.Add(this.LblNomipaqPermisosSinSueldo);
            this.Controls.Add(this.TxtNomipaqPermisoConSueldo);
            this.Controls.Add(this.LblNomipaqPermisoConSueldo);
            this.Controls.Add(this.TxtNomipaqIncapacidad);
            this.Controls.Add(this.LblNomipaqIncapacidad);
            this.Controls.Add(this.TxtNomipaqMaternidad);
            this.Controls.Add(this.LblNomipaqMaternidad);
            this.Controls.Add(this.TxtNomipaqFeriado);
            this.Controls.Add(this.LblNomipaqFeriado);
            this.Controls.Add(this.TxtNomipaqFaltas);
            this.Controls.Add(this.LblNomipaqFaltas);
            this.Controls.Add(this.TxtLeyendaRecibo);
            this.Controls.Add(this.LblLeyendaRecibo);
            this.Controls.Add(this.TxtNumeroCuenta);
            this.Controls.Add(this.LblNumeroCuenta);
            this.Controls.Add(this.TxtContrasenaTimbrado);
            this.Controls.Add(this.LblContrasenaTimbrado);
            this.Controls.Add(this.TxtUsuarioTimbrado);
            this.Controls.Add(this.LblUsuarioTimbrado);
            this.Controls.Add(this.TxtURLWS);
            this.Controls.Add(this.LblURLWS);
            this.Controls.Add(this.DdlTipoPAC);
            this.Controls.Add(this.LblTipoPAC);
            this.Controls.Add(this.TxtNoCertificado);
            this.Controls.Add(this.LblNoCertificado);
            this.Controls.Add(this.TxtContrasena);
            this.Controls.Add(this.LblContrasena);
            this.Controls.Add(this.BtnKEY);
            this.Controls.Add(this.TxtDireccionKEY);
            this.Controls.Add(this.LblDireccionKEY);
            this.Controls.Add(this.BtnCER);
            this.Controls.Add(this.TxtDireccionCER);
            this.Controls.Add(this.LblDireccionCER);
            this.Controls.Add(this.TxtFolioProximaNomina);
            this.Controls.Add(this.LblFolioProximaNomina);
            this.Controls.Add(this.TxtSerieNomina);
            this.Controls.Add(this.LblSerieNomina);
            this.Controls.Add(this.TxtRegimenFiscal);
            this.Controls.Add(this.LblRegimenFiscal);
            this.Controls.Add(this.TxtRegistroPatronal);
            this.Controls.Add(this.LblRegistroPatronal);
            this.Controls.Add(this.TxtRFC);
            this.Controls.Add(this.LblRFC);
            this.Controls.Add(this.CbxManejaCFDi);
            this.Controls.Add(this.CbxPuntualDependeAsistencia);
            this.Controls.Add(this.CbxPedirContrasenia);
            this.Controls.Add(this.DdlTipoLector);
            this.Controls.Add(this.LblTipoLector);
            this.Controls.Add(this.DdlComoRegistrar);
            this.Controls.Add(this.LblComoRegistrar);
            this.Controls.Add(this.NudJustificante);
            this.Controls.Add(this.LblJustificante);
            this.Controls.Add(this.NudRedondear);
            this.Controls.Add(this.LblRedondear);
            this.Controls.Add(this.DtpHoraSabado);
            this.Controls.Add(this.CbxAlertaSabado);
            this.Controls.Add(this.DtpHoraViernes);
            this.Controls.Add(this.CbxAlertaViernes);
            this.Controls.Add(this.DtpHoraJueves);
            this.Controls.Add(this.CbxAlertaJueves);
            this.Controls.Add(this.DtpHoraMiercoles);
            this.Controls.Add(this.CbxAlertaMiercoles);
            this.Controls.Add(this.DtpHoraMartes);
            this.Controls.Add(this.CbxAlertaMartes);
            this.Controls.Add(this.DtpHoraLunes);
            this.Controls.Add(this.CbxAlertaLunes);
            this.Controls.Add(this.DtpHoraDomingo);
            this.Controls.Add(this.CbxAlertaDomingo);
            this.Controls.Add(this.LblAlertas);
            this.Controls.Add(this.CbxSabado);
            this.Controls.Add(this.CbxViernes);
            this.Controls.Add(this.CbxJueves);
            this.Controls.Add(this.CbxMiercoles);
            this.Controls.Add(this.CbxMartes);
            this.Controls.Add(this.CbxLunes);
            this.Controls.Add(this.CbxDomingo);
            this.Controls.Add(this.LblDias);
            this.Controls.Add(this.BtnLogotipo);
            this.Controls.Add(this.PbxLogotipo);
            this.Controls.Add(this.LblLogotipo);
            this.Controls.Add(this.TxtSitioWeb);
            this.Controls.Add(this.LblSitioWeb);
            this.Controls.Add(this.TxtCodigoPostal);
            this.Controls.Add(this.LblCodigoPostal);
            this.Controls.Add(this.TxtTelefono);
            this.Controls.Add(this.LblTelefono);
            this.Controls.Add(this.TxtEstado);
            this.Controls.Add(this.LblEstado);
            this.Controls.Add(this.TxtCiudad);
            this.Controls.Add(this.LblCiudad);
            this.Controls.Add(this.TxtDireccion);
            this.Controls.Add(this.LblDireccion);
            this.Controls.Add(this.TxtNombre);
            this.Controls.Add(this.LblNombre);
            this.Controls.Add(this.TsOperaciones);
            this.AutoScroll = true;
            this.KeyPreview = true;
            this.Name = "ControlSistema";
            this.Text = "Control del Sistema";
            this.Load += new System.EventHandler(this.ControlSistema_Load);
            this.TsOperaciones.ResumeLayout(false);
            this.TsOperaciones.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip TsOperaciones;
        private System.Windows.Forms.ToolStripButton TsbGuardar;
        private System.Windows.Forms.ToolStripButton TsbSalir;
        private System.Windows.Forms.Label LblNombre;
        private System.Windows.Forms.TextBox TxtNombre;
        private System.Windows.Forms.Label LblDireccion;
        private System.Windows.Forms.TextBox TxtDireccion;
        private System.Windows.Forms.Label LblCiudad;
        private System.Windows.Forms.TextBox TxtCiudad;
        private System.Windows.Forms.Label LblEstado;
        private System.Windows.Forms.TextBox TxtEstado;
        private System.Windows.Forms.Label LblTelefono;
        private System.Windows.Forms.TextBox TxtTelefono;
        private System.Windows.Forms.Label LblCodigoPostal;
        private System.Windows.Forms.TextBox TxtCodigoPostal;
        private System.Windows.Forms.Label LblSitioWeb;
        private System.Windows.Forms.TextBox TxtSitioWeb;
        private System.Windows.Forms.Label LblLogotipo;
        private System.Windows.Forms.PictureBox PbxLogotipo;
        private System.Windows.Forms.Button BtnLogotipo;
        private System.Windows.Forms.Label LblDias;
        private System.Windows.Forms.CheckBox CbxDomingo;
        private System.Windows.Forms.CheckBox CbxLunes;
        private System.Windows.Forms.CheckBox CbxMartes;
        private System.Windows.Forms.CheckBox CbxMiercoles;
        private System.Windows.Forms.CheckBox CbxJueves;
        private System.Windows.Forms.CheckBox CbxViernes;
        private System.Windows.Forms.CheckBox CbxSabado;
        private System.Windows.Forms.Label LblAlertas;
        private System.Windows.Forms.CheckBox CbxAlertaDomingo;
        private System.Windows.Forms.DateTimePicker DtpHoraDomingo;
        private System.Windows.Forms.CheckBox CbxAlertaLunes;
        private System.Windows.Forms.DateTimePicker DtpHoraLunes;
        private System.Windows.Forms.CheckBox CbxAlertaMartes;
        private System.Windows.Forms.DateTimePicker DtpHoraMartes;
        private System.Windows.Forms.CheckBox CbxAlertaMiercoles;
        private System.Windows.Forms.DateTimePicker DtpHoraMiercoles;
        private System.Windows.Forms.CheckBox CbxAlertaJueves;
        private System.Windows.Forms.DateTimePicker DtpHoraJueves;
        private System.Windows.Forms.CheckBox CbxAlertaViernes;
        private System.Windows.Forms.DateTimePicker DtpHoraViernes;
        private System.Windows.Forms.CheckBox CbxAlertaSabado;
        private System.Windows.Forms.DateTimePicker DtpHoraSabado;
        private System.Windows.Forms.Label LblRedondear;
        private System.Windows.Forms.NumericUpDown NudRedondear;
        private System.Windows.Forms.Label LblJustificante;
        private System.Windows.Forms.NumericUpDown NudJustificante;
        private System.Windows.Forms.Label LblComoRegistrar;
        private System.Windows.Forms.ComboBox DdlComoRegistrar;
        private System.Windows.Forms.Label LblTipoLector;
        private System.Windows.Forms.ComboBox DdlTipoLector;
        private System.Windows.Forms.CheckBox CbxPedirContrasenia;
        private System.Windows.Forms.CheckBox CbxPuntualDependeAsistencia;
        private System.Windows.Forms.CheckBox CbxManejaCFDi;
        private System.Windows.Forms.Label LblRFC;
        private System.Windows.Forms.TextBox TxtRFC;
        private System.Windows.Forms.Label LblRegistroPatronal;
        private System.Windows.Forms.TextBox TxtRegistroPatronal;
        private System.Windows.Forms.Label LblRegimenFiscal;
        private System.Windows.Forms.TextBox TxtRegimenFiscal;
        private System.Windows.Forms.Label LblSerieNomina;
        private System.Windows.Forms.TextBox TxtSerieNomina;
        private System.Windows.Forms.Label LblFolioProximaNomina;
        private System.Windows.Forms.TextBox TxtFolioProximaNomina;
        private System.Windows.Forms.Label LblDireccionCER;
        private System.Windows.Forms.TextBox TxtDireccionCER;
        private System.Windows.Forms.Button BtnCER;
        private System.Windows.Forms.Label LblDireccionKEY;
        private System.Windows.Forms.TextBox TxtDireccionKEY;
        private System.Windows.Forms.Button BtnKEY;
        private System.Windows.Forms.Label LblContrasena;
        private System.Windows.Forms.TextBox TxtContrasena;
        private System.Windows.Forms.Label LblNoCertificado;
        private System.Windows.Forms.TextBox TxtNoCertificado;
        private System.Windows.Forms.Label LblTipoPAC;
        private System.Windows.Forms.ComboBox DdlTipoPAC;
        private System.Windows.Forms.Label LblURLWS;
        private System.Windows.Forms.TextBox TxtURLWS;
        private System.Windows.Forms.Label LblUsuarioTimbrado;
        private System.Windows.Forms.TextBox TxtUsuarioTimbrado;
        private System.Windows.Forms.Label LblContrasenaTimbrado;
        private System.Windows.Forms.TextBox TxtContrasenaTimbrado;
        private System.Windows.Forms.Label LblNumeroCuenta;
        private System.Windows.Forms.TextBox TxtNumeroCuenta;
        private System.Windows.Forms.Label LblLeyendaRecibo;
        private System.Windows.Forms.TextBox TxtLeyendaRecibo;
        private System.Windows.Forms.Label LblNomipaqDiasTrabajados;
        private System.Windows.Forms.TextBox TxtNomipaqDiasTrabajados;
        private System.Windows.Forms.Label LblNomipaqHorasExtras;
        private System.Windows.Forms.TextBox TxtNomipaqHorasExtras;
        private System.Windows.Forms.Label LblNomipaqDescanso;
        private System.Windows.Forms.TextBox TxtNomipaqDescanso;
        private System.Windows.Forms.Label LblNomipaqVacaciones;
        private System.Windows.Forms.TextBox TxtNomipaqVacaciones;
        private System.Windows.Forms.Label LblNomipaqPermisosSinSueldo;
        private System.Windows.Forms.TextBox TxtNomipaqPermisosSinSueldo;
        private System.Windows.Forms.Label LblNomipaqPermisoConSueldo;
        private System.Windows.Forms.TextBox TxtNomipaqPermisoConSueldo;
        private System.Windows.Forms.Label LblNomipaqIncapacidad;
        private System.Windows.Forms.TextBox TxtNomipaqIncapacidad;
        private System.Windows.Forms.Label LblNomipaqMaternidad;
        private System.Windows.Forms.TextBox TxtNomipaqMaternidad;
        private System.Windows.Forms.Label LblNomipaqFeriado;
        private System.Windows.Forms.TextBox TxtNomipaqFeriado;
        private System.Windows.Forms.Label LblNomipaqFaltas;
        private System.Windows.Forms.TextBox TxtNomipaqFaltas;
        private System.Windows.Forms.Label LblNomipaqHorasExtras3;
        private System.Windows.Forms.TextBox TxtNomipaqHorasExtras3;
        private System.Windows.Forms.Label LblDireccionXML;
        private System.Windows.Forms.TextBox TxtDireccionXML;
    }
}
