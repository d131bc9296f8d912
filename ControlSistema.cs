/*
 * A Windows Forms editor for the general configuration record: on load it reads the stored
 * ConfiguracionGeneralInfo once and copies its values into the controls. The logo and certificate
 * buttons write bytes and dates straight into that same object. Saving copies the controls back
 * onto it and passes the whole object to ConfiguracionGeneralControl.Guardar. Because one shared
 * object carries everything, the Load handler must run before the button and save handlers, which
 * all dereference it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;

namespace PribeZa
{
    /// <summary>
    /// Control del sistema: the general configuration (ConfiguracionGeneralControl): the company,
    /// the rest days (no sanction starts or ends on them), the backup reminders, how the clock
    /// registers events, the reader, the logo, the electronic payroll data (with the receipts'
    /// folder) and the Nomipaq export's concept codes. The stored configuration is loaded first,
    /// so the values this window does not show are saved back unchanged.
    /// </summary>
    public partial class ControlSistema : Form
    {
        /// <summary>
        /// A single helper shared by every handler, used for the colour scheme, access
        /// restrictions, messages and byte-to-image conversion.
        /// </summary>
        private FuncionesCronox Funcion = new FuncionesCronox();
        /// <summary>
        /// Set only in the Load handler and then edited in place by the logo, certificate and save
        /// handlers; it holds every field, including those with no control here.
        /// </summary>
        private ConfiguracionGeneralInfo Configuracion;
        /// <summary>
        /// Index 0 is Sunday through 6 for Saturday, the same order as DayOfWeek, so index i in
        /// Dias, Alertas and Horas always refers to the same weekday.
        /// </summary>
        private CheckBox[] Dias, Alertas;
        private DateTimePicker[] Horas;

        public ControlSistema()
        {
            InitializeComponent();
            // The loop in the Load handler relies on these three arrays and its value arrays
            // sharing this Sunday-first order.
            Dias = new CheckBox[] { CbxDomingo, CbxLunes, CbxMartes, CbxMiercoles, CbxJueves, CbxViernes, CbxSabado };
            Alertas = new CheckBox[] { CbxAlertaDomingo, CbxAlertaLunes, CbxAlertaMartes, CbxAlertaMiercoles, CbxAlertaJueves, CbxAlertaViernes, CbxAlertaSabado };
            Horas = new DateTimePicker[] { DtpHoraDomingo, DtpHoraLunes, DtpHoraMartes, DtpHoraMiercoles, DtpHoraJueves, DtpHoraViernes, DtpHoraSabado };
            Funcion.CambiarColores(this);
        }

        private void ControlSistema_Load(object sender, EventArgs e)
        {
            try
            {
                // Called before any data is loaded, with this form and the "ConfiguracionGeneral"
                // key.
                Funcion.Restricciones(this, "ConfiguracionGeneral");
                // If Cargar throws, the catch below reports it and Configuracion stays unset.
                Configuracion = new ConfiguracionGeneralControl().Cargar();
                ConfiguracionGeneralInfo C = Configuracion;
                TxtNombre.Text = C.Nombre; TxtDireccion.Text = C.Direccion; TxtCiudad.Text = C.Ciudad; TxtEstado.Text = C.Estado;
                TxtTelefono.Text = C.Telefono; TxtCodigoPostal.Text = C.CodigoPostal; TxtSitioWeb.Text = C.SitioWeb;
                // A stored null logo leaves the picture box empty.
                if (C.Logotipo != null)
                    PbxLogotipo.Image = Funcion.BytesToImg(C.Logotipo);
                bool[] ValoresDias = { C.Domingo, C.Lunes, C.Martes, C.Miercoles, C.Jueves, C.Viernes, C.Sabado };
                bool[] ValoresAlertas = { C.AlertaDomingo, C.AlertaLunes, C.AlertaMartes, C.AlertaMiercoles, C.AlertaJueves, C.AlertaViernes, C.AlertaSabado };
                DateTime[] ValoresHoras = { C.HoraDomingo, C.HoraLunes, C.HoraMartes, C.HoraMiercoles, C.HoraJueves, C.HoraViernes, C.HoraSabado };
                for (int i = 0; i < 7; i++)
                {
                    Dias[i].Checked = ValoresDias[i];
                    Alertas[i].Checked = ValoresAlertas[i];
                    // The stored times sit on an arbitrary date (the save handler uses
                    // 1900-01-01), so only TimeOfDay is kept and moved onto today; for example, a
                    // stored 1900-01-01 07:30 shows as today at 07:30.
                    Horas[i].Value = DateTime.Today.Add(ValoresHoras[i].TimeOfDay);
                }
                // The rounding interval is stored as a DateTime whose minute part is the count; a
                // saved 15 becomes 1900-01-01 00:15, and reading Minute gives 15 back. Only the
                // minute part is read, so the round trip holds for 0 to 59.
                NudRedondear.Value = C.CuantosMinutosRedondear.Minute;
                NudJustificante.Value = C.TiempoPresentarJustificante;
                // The stored shorts are used directly as list positions, so each value must match
                // the order of the items in these drop-downs.
                DdlComoRegistrar.SelectedIndex = C.ComoRegistrarEventos;
                DdlTipoLector.SelectedIndex = C.TipoLector;
                CbxPedirContrasenia.Checked = C.PedirContrasenia;
                CbxPuntualDependeAsistencia.Checked = C.PuntualDependeAsistencia;
                // The flag is a short; only 1 checks the box, and any other value shows unchecked.
                CbxManejaCFDi.Checked = C.ManejaCFDi == 1;
                TxtRFC.Text = C.RFC; TxtRegistroPatronal.Text = C.RegistroPatronal; TxtRegimenFiscal.Text = C.RegimenFiscal;
                TxtSerieNomina.Text = C.SerieNomina; TxtFolioProximaNomina.Text = C.FolioProximaNomina;
                TxtDireccionCER.Text = C.DireccionCER; TxtDireccionKEY.Text = C.DireccionKEY; TxtContrasena.Text = C.Contrasena;
                TxtNoCertificado.Text = C.NoCertificado;
                DdlTipoPAC.SelectedIndex = C.TipoPAC;
                TxtURLWS.Text = C.URLWS; TxtUsuarioTimbrado.Text = C.UsuarioTimbrado; TxtContrasenaTimbrado.Text = C.ContrasenaTimbrado;
                TxtNumeroCuenta.Text = C.NumeroCuenta; TxtLeyendaRecibo.Text = C.LeyendaRecibo;
                TxtNomipaqDiasTrabajados.Text = C.DiasTrabajados; TxtNomipaqHorasExtras.Text = C.HorasExtras; TxtNomipaqDescanso.Text = C.Descanso;
                TxtNomipaqVacaciones.Text = C.Vacaciones; TxtNomipaqPermisosSinSueldo.Text = C.PermisosSinSueldo; TxtNomipaqPermisoConSueldo.Text = C.PermisoConSueldo;
                TxtNomipaqIncapacidad.Text = C.Incapacidad; TxtNomipaqMaternidad.Text = C.Maternidad; TxtNomipaqFeriado.Text = C.Feriado; TxtNomipaqFaltas.Text = C.Faltas; TxtNomipaqHorasExtras3.Text = C.HorasExtras3;
                TxtDireccionXML.Text = C.DireccionXML;
            }
            catch (Exception ex)
            {
                // A failure part-way through leaves the controls filled only up to the failing
                // field.
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        /// <summary>
        /// The last byte of the stored logo is the licence's branch tier
        /// (ConfiguracionGeneralControl.CargarLimiteSucursal), so a new picture keeps that byte at
        /// its end.
        /// </summary>
        private void BtnLogotipo_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog Dialogo = new OpenFileDialog { Filter = "Imágenes (*.jpg;*.png;*.bmp)|*.jpg;*.jpeg;*.png;*.bmp" })
            {
                // With no stored logo there is no last byte to carry over, so the chosen file is
                // ignored.
                if (Dialogo.ShowDialog(this) != DialogResult.OK || Configuracion.Logotipo == null)
                    return;
                MemoryStream Imagen = new MemoryStream();
                // The picture is always re-encoded as JPEG, whatever the format of the source
                // file.
                Image.FromFile(Dialogo.FileName).Save(Imagen, ImageFormat.Jpeg);
                // The previous logo's last byte is appended after the JPEG data, so the new array
                // ends with the same byte as the old one.
                Imagen.WriteByte(Configuracion.Logotipo[Configuracion.Logotipo.Length - 1]);
                Configuracion.Logotipo = Imagen.ToArray();
                PbxLogotipo.Image = Funcion.BytesToImg(Configuracion.Logotipo);
            }
        }

        /// <summary>
        /// Loads the company's certificate (.cer: its number, text and validity) or private key
        /// (.key) for the receipts' seal.
        /// </summary>
        private void BtnCertificado_Click(object sender, EventArgs e)
        {
            // One handler serves both buttons; the sender decides whether a certificate or a key
            // is loaded.
            bool Certificado = sender == BtnCER;
            using (OpenFileDialog Dialogo = new OpenFileDialog { Filter = Certificado ? "Certificado (*.cer)|*.cer" : "Llave privada (*.key)|*.key" })
            {
                if (Dialogo.ShowDialog(this) != DialogResult.OK)
                    return;
                byte[] Contenido = File.ReadAllBytes(Dialogo.FileName);
                if (Certificado)
                {
                    // An unreadable .cer throws here, before any field is changed, and there is no
                    // catch in this handler.
                    X509Certificate2 Cer = new X509Certificate2(Contenido);
                    string Serie = Cer.SerialNumber;
                    StringBuilder Numero = new StringBuilder();
                    // SerialNumber is a hex string; each pair of digits becomes one character (for
                    // example "33" is 0x33, which is '3'). A trailing odd digit is skipped because
                    // of the i + 1 check.
                    for (int i = 0; i + 1 < Serie.Length; i += 2)
                        Numero.Append((char)Convert.ToByte(Serie.Substring(i, 2), 16));
                    Configuracion.CertificadoCer = Contenido;
                    // The certificate is kept both as raw bytes and as Base64 text.
                    Configuracion.Certificado = Convert.ToBase64String(Contenido);
                    // The validity window comes from the certificate itself, not from the user.
                    Configuracion.FechaVigenciaInicio = Cer.NotBefore;
                    Configuracion.FechaVigenciaFin = Cer.NotAfter;
                    TxtNoCertificado.Text = Numero.ToString();
                    TxtDireccionCER.Text = Dialogo.FileName;
                }
                else
                {
                    // The key bytes are stored as read; nothing here parses them or checks them
                    // against the password.
                    Configuracion.CertificadoKey = Contenido;
                    TxtDireccionKEY.Text = Dialogo.FileName;
                }
            }
        }

        private void TsbGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                // This check runs before any field is copied, so a rejected save leaves
                // Configuracion exactly as it was.
                if (TxtNombre.Text.Trim() == string.Empty)
                {
                    Funcion.MensajeCronox("Por favor ingrese el nombre de la empresa.", MensajeTipoCronox.Alerta);
                    return;
                }
                // C is the same object loaded at start-up, so the logo, certificate bytes and
                // validity dates set by the button handlers, along with the fields this form does
                // not show, travel to Guardar unchanged.
                ConfiguracionGeneralInfo C = Configuracion;
                C.Nombre = TxtNombre.Text.Trim(); C.Direccion = TxtDireccion.Text; C.Ciudad = TxtCiudad.Text; C.Estado = TxtEstado.Text;
                C.Telefono = TxtTelefono.Text; C.CodigoPostal = TxtCodigoPostal.Text; C.SitioWeb = TxtSitioWeb.Text;
                C.Domingo = CbxDomingo.Checked; C.Lunes = CbxLunes.Checked; C.Martes = CbxMartes.Checked; C.Miercoles = CbxMiercoles.Checked;
                C.Jueves = CbxJueves.Checked; C.Viernes = CbxViernes.Checked; C.Sabado = CbxSabado.Checked;
                C.AlertaDomingo = CbxAlertaDomingo.Checked; C.AlertaLunes = CbxAlertaLunes.Checked; C.AlertaMartes = CbxAlertaMartes.Checked;
                C.AlertaMiercoles = CbxAlertaMiercoles.Checked; C.AlertaJueves = CbxAlertaJueves.Checked; C.AlertaViernes = CbxAlertaViernes.Checked;
                C.AlertaSabado = CbxAlertaSabado.Checked;
                // All times share this fixed date, so only the time of day is meaningful in
                // storage.
                DateTime Base = new DateTime(1900, 1, 1);
                C.HoraDomingo = Base.Add(DtpHoraDomingo.Value.TimeOfDay); C.HoraLunes = Base.Add(DtpHoraLunes.Value.TimeOfDay);
                C.HoraMartes = Base.Add(DtpHoraMartes.Value.TimeOfDay); C.HoraMiercoles = Base.Add(DtpHoraMiercoles.Value.TimeOfDay);
                C.HoraJueves = Base.Add(DtpHoraJueves.Value.TimeOfDay); C.HoraViernes = Base.Add(DtpHoraViernes.Value.TimeOfDay);
                C.HoraSabado = Base.Add(DtpHoraSabado.Value.TimeOfDay);
                C.CuantosMinutosRedondear = Base.AddMinutes((double)NudRedondear.Value);
                C.TiempoPresentarJustificante = (short)NudJustificante.Value;
                // A drop-down with no selection reports -1; Math.Max turns that into 0 so the
                // short is never negative.
                C.ComoRegistrarEventos = (short)Math.Max(0, DdlComoRegistrar.SelectedIndex);
                C.TipoLector = (short)Math.Max(0, DdlTipoLector.SelectedIndex);
                C.PedirContrasenia = CbxPedirContrasenia.Checked;
                C.PuntualDependeAsistencia = CbxPuntualDependeAsistencia.Checked;
                // The check box is stored as 1 or 0, the same encoding the Load handler reads
                // back.
                C.ManejaCFDi = (short)(CbxManejaCFDi.Checked ? 1 : 0);
                C.RFC = TxtRFC.Text.Trim(); C.RegistroPatronal = TxtRegistroPatronal.Text.Trim(); C.RegimenFiscal = TxtRegimenFiscal.Text.Trim();
                C.SerieNomina = TxtSerieNomina.Text.Trim(); C.FolioProximaNomina = TxtFolioProximaNomina.Text.Trim();
                C.DireccionCER = TxtDireccionCER.Text; C.DireccionKEY = TxtDireccionKEY.Text; C.Contrasena = TxtContrasena.Text;
                C.NoCertificado = TxtNoCertificado.Text;
                C.TipoPAC = Math.Max(0, DdlTipoPAC.SelectedIndex);
                C.URLWS = TxtURLWS.Text.Trim(); C.UsuarioTimbrado = TxtUsuarioTimbrado.Text.Trim(); C.ContrasenaTimbrado = TxtContrasenaTimbrado.Text;
                C.NumeroCuenta = TxtNumeroCuenta.Text.Trim(); C.LeyendaRecibo = TxtLeyendaRecibo.Text;
                C.DiasTrabajados = TxtNomipaqDiasTrabajados.Text.Trim(); C.HorasExtras = TxtNomipaqHorasExtras.Text.Trim(); C.Descanso = TxtNomipaqDescanso.Text.Trim();
                C.Vacaciones = TxtNomipaqVacaciones.Text.Trim(); C.PermisosSinSueldo = TxtNomipaqPermisosSinSueldo.Text.Trim(); C.PermisoConSueldo = TxtNomipaqPermisoConSueldo.Text.Trim();
                C.Incapacidad = TxtNomipaqIncapacidad.Text.Trim(); C.Maternidad = TxtNomipaqMaternidad.Text.Trim(); C.Feriado = TxtNomipaqFeriado.Text.Trim(); C.Faltas = TxtNomipaqFaltas.Text.Trim(); C.HorasExtras3 = TxtNomipaqHorasExtras3.Text.Trim();
                C.DireccionXML = TxtDireccionXML.Text.Trim();
                // The current user from the application settings is recorded on every save.
                C.NombreUsuarioCreo = Properties.Settings.Default.NombreUsuario;
                // If Guardar throws, the object already holds the edited values while the catch
                // below reports the error.
                new ConfiguracionGeneralControl().Guardar(C);
                Funcion.MensajeCronox("Se ha guardado con éxito la configuración.", MensajeTipoCronox.Información);
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private void TsbSalir_Click(object sender, EventArgs e)
        {
            // Closing writes nothing; only the save handler sends changes to Guardar.
            Close();
        }
    }
}
