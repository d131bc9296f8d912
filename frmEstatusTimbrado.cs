/*
 * Runs one stamping or cancellation job as soon as the window is shown, then closes itself. The
 * constructor that was used decides the job: a request path means cancel, an owner form means
 * stamp, and a form built with neither only shows a warning. Stamping loads the receipt's stored
 * XML and sends it to the service. If the service answers with error text, that text is written on
 * the receipt. Otherwise the returned CFDI is parsed, its stamp's original string and QR image are
 * derived, and both are saved with the XML. Cancellation reads the signed request file and reduces
 * each operation's answer to "1" or an error text.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using PribeZa.Timbrado;
using static PribeZa.Properties.Settings;

namespace PribeZa
{
    /// <summary>
    /// Estatus de Timbrado: sends a receipt's CFDI to the stamping service (PAC) of the configured
    /// kind and saves its stamp, or sends a signed cancellation request, with the account and
    /// credentials of the configuration. Modes: 0, 4 and 6 stamp through the Konesh, FES and ATEB
    /// operations; 2, 6 and 8 cancel through them. A stamp leaves its UUID in the owner's Tag
    /// (null when it fails); a cancellation leaves "1" in the MDI parent's Tag ("0" when it fails).
    /// </summary>
    public partial class frmEstatusTimbrado : Form
    {
        private FuncionesCronox Funcion = new FuncionesCronox();
        private Form Mdi;
        private Form Dueno;
        private int ClaveNomina;
        /// <summary>
        /// Left at -1 by the parameterless constructor; any mode that a switch below does not list
        /// goes to the Konesh operation.
        /// </summary>
        private int Modo = -1;
        /// <summary>
        /// True in a batch, which silences the message boxes of Timbrar so that many receipts can
        /// run without stopping.
        /// </summary>
        private bool Lote;
        /// <summary>
        /// The UUID labels to cancel, shown in the status text. The ATEB constructor fills this
        /// with an array of nulls, so for ATEB only its Length, the number of folios, matters.
        /// </summary>
        private string[] Etiquetas;
        private string RutaXml;

        public frmEstatusTimbrado()
        {
            InitializeComponent();
            Funcion.CambiarColores(this);
            Shown += frmEstatusTimbrado_Shown;
        }

        /// <summary>Stamps the receipt; in a batch (lote) failures are only written on the receipt.</summary>
        public frmEstatusTimbrado(Form mdi, int claveNomina, int modo, bool lote, Form owner) : this()
        {
            Mdi = mdi;
            ClaveNomina = claveNomina;
            Modo = modo;
            Lote = lote;
            Dueno = owner;
        }

        /// <summary>Cancels the UUIDs of the signed request at rutaXml (Konesh, FES).</summary>
        public frmEstatusTimbrado(Form mdi, int modo, string[] etiquetas, string rutaXml) : this()
        {
            Mdi = mdi;
            Modo = modo;
            Etiquetas = etiquetas;
            RutaXml = rutaXml;
        }

        /// <summary>Cancels the UUIDs of the signed request at rutaXml (ATEB).</summary>
        public frmEstatusTimbrado(Form mdi, int modo, int folios, string rutaXml) : this(mdi, modo, new string[folios], rutaXml) { }

        private void frmEstatusTimbrado_Shown(object sender, EventArgs e)
        {
            // The service calls block the UI thread, so pending messages are handled first to
            // paint the window and its status text.
            Application.DoEvents();
            try
            {
                // RutaXml is set only by the cancelling constructors and Dueno only by the
                // stamping one, so at most one branch can apply.
                if (RutaXml != null)
                    Cancelar();
                else if (Dueno != null)
                    Timbrar();
                else
                    Funcion.MensajeCronox("No se ha configurado el servicio de timbrado.", MensajeTipoCronox.Alerta);
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            // Reached after success, failure or exception alike, so the caller always gets control
            // back with the Tag values set below.
            Close();
        }

        /// <summary>
        /// A new proxy for each call, aimed at the URL in the settings.
        /// </summary>
        private TimbradoEIT Servicio()
        {
            return new TimbradoEIT { Url = Default.URLWS };
        }

        private void Timbrar()
        {
            // Cleared first, so an error answer or an exception leaves null, the sign of failure.
            Dueno.Tag = null;
            NominaElectronicaInfo Nomina = new NominaElectronicaControl().Cargar(new NominaElectronicaInfo { ClaveNomina = ClaveNomina })[0];
            // Read as a text file, so the byte-order mark the XML was written with is left out.
            string Xml = new StreamReader(new MemoryStream(Nomina.Xml)).ReadToEnd();
            // For example, series "A" and folio 15 give "A15", which is sent with the XML and
            // shown in the messages.
            string Folio = Nomina.Serie + Nomina.Folio;
            LblEstado.Text = "Timbrando el recibo " + Folio + "...";
            Application.DoEvents();
            string Respuesta;
            switch (Modo)
            {
                case 4:
                    Respuesta = Servicio().TimbradoCFDIFES(Default.UsuarioTimbrado, Default.ContrasenaTimbrado, Default.NumeroCuentaTimbrado, Xml, Folio, Default.ClienteID, Default.CertificadoCer, Default.CertificadoKey, Default.Contrasena);
                    break;
                case 6:
                    Respuesta = Servicio().TimbradoCFDIATEB(Default.UsuarioTimbrado, Default.ContrasenaTimbrado, Default.NumeroCuentaTimbrado, Xml, Folio, Default.ClienteID);
                    break;
                default:
                    Respuesta = Servicio().TimbradoCFDIKonesh(Default.UsuarioTimbrado, Default.ContrasenaTimbrado, Default.NumeroCuentaTimbrado, Xml, Folio, Default.ClienteID);
                    break;
            }
            // Any answer that does not open with "<" is taken as the service's error text and
            // stored on the receipt; Tag stays null.
            if (!Respuesta.StartsWith("<"))
            {
                new NominaElectronicaControl().ActualizarComentario(new NominaElectronicaInfo { ClaveNomina = ClaveNomina, MensajeTimbrado = Respuesta });
                if (!Lote)
                    Funcion.MensajeCronox("No se ha podido timbrar el recibo: " + Respuesta, MensajeTipoCronox.Alerta);
                return;
            }
            XmlDocument Cfdi = new XmlDocument();
            Cfdi.LoadXml(Respuesta);
            // Only the first stamp element in the SAT namespace is read. If it is missing, the
            // indexer gives null and the first GetAttribute throws, which ends in the Shown
            // handler.
            XmlElement Timbre = (XmlElement)Cfdi.GetElementsByTagName("TimbreFiscalDigital", "http://www.sat.gob.mx/TimbreFiscalDigital")[0];
            XmlElement Comprobante = Cfdi.DocumentElement;
            string UUID = Timbre.GetAttribute("UUID");
            // The stamp's original string, and the QR code the SAT asks on the printed receipt.
            string CadenaTimbre = "||" + Timbre.GetAttribute("version") + "|" + UUID + "|" + Timbre.GetAttribute("FechaTimbrado") + "|" + Timbre.GetAttribute("selloCFD") + "|" + Timbre.GetAttribute("noCertificadoSAT") + "||";
            // The total is parsed and printed with the invariant culture, so the point is a dot
            // under any Windows locale; for example, "1234.5" becomes "0000001234.500000", with 10
            // integer and 6 decimal digits.
            string CodigoQR = "?re=" + ((XmlElement)Comprobante.GetElementsByTagName("Emisor", Comprobante.NamespaceURI)[0]).GetAttribute("rfc")
                + "&rr=" + ((XmlElement)Comprobante.GetElementsByTagName("Receptor", Comprobante.NamespaceURI)[0]).GetAttribute("rfc")
                + "&tt=" + decimal.Parse(Comprobante.GetAttribute("total"), System.Globalization.CultureInfo.InvariantCulture).ToString("0000000000.000000", System.Globalization.CultureInfo.InvariantCulture)
                + "&id=" + UUID;
            // The QR code is rendered at 200 × 200 pixels and kept as PNG bytes.
            MemoryStream Imagen = new MemoryStream();
            new ZXing.BarcodeWriter { Format = ZXing.BarcodeFormat.QR_CODE, Options = new ZXing.Common.EncodingOptions { Width = 200, Height = 200 } }.Write(CodigoQR).Save(Imagen, ImageFormat.Png);
            new NominaElectronicaControl().GuardarXml(new NominaElectronicaInfo
            {
                ClaveNomina = ClaveNomina,
                Xml = Encoding.UTF8.GetBytes(Respuesta),
                NumeroCuenta = Default.NumeroCuentaTimbrado,
                CodigoBarras = Imagen.ToArray(),
                SelloDigitalSAT = Timbre.GetAttribute("selloSAT"),
                UUID = UUID,
                FechaTimbrado = XmlConvert.ToDateTime(Timbre.GetAttribute("FechaTimbrado"), XmlDateTimeSerializationMode.Unspecified),
                NoCertificadoDigitalSAT = Timbre.GetAttribute("noCertificadoSAT"),
                CadenaOriginalTFD = CadenaTimbre
            });
            // Set only after GuardarXml returns, so a UUID in Tag means the stamp is stored.
            Dueno.Tag = UUID;
            if (!Lote)
                Funcion.MensajeCronox("Se ha timbrado con éxito el recibo " + Folio + ".", MensajeTipoCronox.Información);
        }

        private void Cancelar()
        {
            // Preset to failure, so an error answer or an exception leaves "0".
            Mdi.Tag = "0";
            LblEstado.Text = "Cancelando " + string.Join(", ", Etiquetas) + "...";
            Application.DoEvents();
            string Xml = File.ReadAllText(RutaXml);
            string Respuesta;
            switch (Modo)
            {
                case 6:
                    // FES gets the UUIDs as one comma-joined string, for example {"A","B"} gives
                    // "A,B"; Konesh gets the array itself.
                    Respuesta = Servicio().CancelarCFDIFES(Default.UsuarioTimbrado, Default.ContrasenaTimbrado, Default.NumeroCuentaTimbrado, Xml, string.Join(",", Etiquetas), Default.ClienteID, Default.CertificadoCer, Default.CertificadoKey, Default.Contrasena);
                    break;
                case 8:
                    object[] Resultado = Servicio().CancelarCFDIATEB(Default.UsuarioTimbrado, Default.ContrasenaTimbrado, Default.NumeroCuentaTimbrado, Xml, Etiquetas.Length, Default.ClienteID);
                    // ATEB's first element "1" means success. Otherwise its last element is kept
                    // as the error text shown below.
                    Respuesta = Resultado[0].ToString() == "1" ? "1" : Resultado[Resultado.Length - 1].ToString();
                    break;
                default:
                    Respuesta = Servicio().CancelarCFDIKonesh(Default.UsuarioTimbrado, Default.ContrasenaTimbrado, Default.NumeroCuentaTimbrado, Xml, Etiquetas, Default.ClienteID);
                    break;
            }
            // Only the exact answer "1" counts as success; any other text is shown as the reason.
            if (Respuesta == "1")
            {
                Mdi.Tag = "1";
                Funcion.MensajeCronox("Se ha cancelado con éxito el CFDi en el servicio de timbrado.", MensajeTipoCronox.Información);
            }
            else
                Funcion.MensajeCronox("No se ha podido cancelar el CFDi: " + Respuesta, MensajeTipoCronox.Alerta);
        }
    }
}
