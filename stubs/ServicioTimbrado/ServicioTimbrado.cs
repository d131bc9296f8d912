// Stand-in for the stamping service (PAC) that TimbradoEIT calls: a small SOAP 1.1 server on
// 127.0.0.1 answering the operations the program uses. It keeps the stamps left per account,
// stamps a well-formed, sealed CFDI by adding a TimbreFiscalDigital with a new UUID and a seal
// of its own key over the stamp's original string, and cancels the UUIDs it stamped.
// Start: mono ServicioTimbrado.exe <port> [stamps per account]; the URLWS setting points at
// http://127.0.0.1:<port>/TimbradoEIT.asmx.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;

namespace ServicioTimbrado
{
    /// <summary>
    /// Requests are served one at a time on a background thread: the first element of each SOAP
    /// body names the operation, and the answer is built under a lock on the stamp counts. Those
    /// counts and the stamped UUIDs are kept only in memory, so they start over with every run, and
    /// each account seen for the first time starts with the count given at start-up.
    /// </summary>
    public class Servicio
    {
        const string Espacio = "http://pribeza.com:90/";
        const string Cfdi = "http://www.sat.gob.mx/cfd/3";
        const string Tfd = "http://www.sat.gob.mx/TimbreFiscalDigital";
        public const string NoCertificadoSAT = "20001000000100005761";

        readonly HttpListener Escucha = new HttpListener();
        readonly RSACryptoServiceProvider Llave = new RSACryptoServiceProvider(2048);
        readonly Dictionary<int, int> Timbres = new Dictionary<int, int>();
        readonly Dictionary<string, bool> Timbrados = new Dictionary<string, bool>();
        readonly int TimbresIniciales;

        public Servicio(int puerto, int timbres)
        {
            TimbresIniciales = timbres;
            Escucha.Prefixes.Add("http://127.0.0.1:" + puerto + "/");
            Escucha.Start();
            new Thread(Atender) { IsBackground = true }.Start();
        }

        public static void Main(string[] argumentos)
        {
            new Servicio(int.Parse(argumentos[0]), argumentos.Length > 1 ? int.Parse(argumentos[1]) : 100);
            Console.WriteLine("Servicio de timbrado en http://127.0.0.1:" + argumentos[0] + "/TimbradoEIT.asmx");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Detener()
        {
            Escucha.Close();
        }

        void Atender()
        {
            while (Escucha.IsListening)
            {
                HttpListenerContext Contexto;
                try { Contexto = Escucha.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                XmlDocument Peticion = new XmlDocument();
                Peticion.Load(Contexto.Request.InputStream);
                XmlElement Operacion = (XmlElement)Peticion.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0].FirstChild;
                object Resultado;
                lock (Timbres)
                    Resultado = Responder(Operacion.LocalName, Operacion);
                StringBuilder Respuesta = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>");
                Respuesta.AppendFormat("<{0}Response xmlns=\"{1}\"><{0}Result>", Operacion.LocalName, Espacio);
                if (Resultado is string[])
                    foreach (string Valor in (string[])Resultado)
                        Respuesta.Append("<anyType xsi:type=\"xsd:string\">" + Escapar(Valor) + "</anyType>");
                else
                    Respuesta.Append(Escapar((string)Resultado));
                Respuesta.AppendFormat("</{0}Result></{0}Response></soap:Body></soap:Envelope>", Operacion.LocalName);
                byte[] Bytes = Encoding.UTF8.GetBytes(Respuesta.ToString());
                Contexto.Response.ContentType = "text/xml; charset=utf-8";
                Contexto.Response.OutputStream.Write(Bytes, 0, Bytes.Length);
                Contexto.Response.Close();
            }
        }

        static string Escapar(string texto)
        {
            return System.Security.SecurityElement.Escape(texto);
        }

        static string Parametro(XmlElement operacion, string nombre)
        {
            foreach (XmlNode Nodo in operacion.ChildNodes)
                if (Nodo.LocalName == nombre)
                    return Nodo.InnerText;
            return string.Empty;
        }

        object Responder(string operacion, XmlElement parametros)
        {
            int Cuenta = int.Parse("0" + Parametro(parametros, operacion == "Timbres" ? "clavecuenta" : "claveCuenta"));
            if (!Timbres.ContainsKey(Cuenta))
                Timbres[Cuenta] = TimbresIniciales;
            switch (operacion)
            {
                case "Timbres":
                    return Timbres[Cuenta].ToString();
                case "TimbradoCFDIKonesh":
                case "TimbradoCFDIFES":
                case "TimbradoCFDIATEB":
                    return Timbrar(Cuenta, Parametro(parametros, "xml"));
                case "CancelarCFDIKonesh":
                case "CancelarCFDIFES":
                    return Cancelar(Parametro(parametros, "xml"));
                case "CancelarCFDIATEB":
                    string Cancelado = Cancelar(Parametro(parametros, "xml"));
                    return new[] { Cancelado == "1" ? "1" : "0", Cancelado == "1" ? "Cancelado" : Cancelado };
            }
            return "Error: operación no disponible";
        }

        /// <summary>The CFDI with its stamp, or an error text.</summary>
        string Timbrar(int cuenta, string xml)
        {
            if (Timbres[cuenta] <= 0)
                return "Error: la cuenta no tiene timbres";
            XmlDocument Comprobante = new XmlDocument();
            try { Comprobante.LoadXml(xml); }
            catch (XmlException ex) { return "Error: el XML no está bien formado. " + ex.Message; }
            XmlElement Raiz = Comprobante.DocumentElement;
            // Only the presence of sello and certificado is checked here; the seal is never
            // verified against the certificate or the receipt's original string, unlike a PAC,
            // which must validate the seal before it stamps.
            if (Raiz.LocalName != "Comprobante" || Raiz.NamespaceURI != Cfdi || Raiz.GetAttribute("sello") == string.Empty || Raiz.GetAttribute("certificado") == string.Empty)
                return "Error: el comprobante no está sellado";
            string UUID = Guid.NewGuid().ToString().ToUpper();
            string Fecha = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
            string Cadena = "||1.0|" + UUID + "|" + Fecha + "|" + Raiz.GetAttribute("sello") + "|" + NoCertificadoSAT + "||";
            XmlElement Timbre = Comprobante.CreateElement("tfd", "TimbreFiscalDigital", Tfd);
            Timbre.SetAttribute("version", "1.0");
            Timbre.SetAttribute("UUID", UUID);
            Timbre.SetAttribute("FechaTimbrado", Fecha);
            Timbre.SetAttribute("selloCFD", Raiz.GetAttribute("sello"));
            Timbre.SetAttribute("noCertificadoSAT", NoCertificadoSAT);
            // The key that signs selloSAT is made anew for each run, so this seal cannot be
            // checked against the certificate whose number goes into noCertificadoSAT, as a real
            // SAT seal can.
            Timbre.SetAttribute("selloSAT", Convert.ToBase64String(Llave.SignData(Encoding.UTF8.GetBytes(Cadena), new SHA1CryptoServiceProvider())));
            XmlNode Complemento = Raiz.GetElementsByTagName("Complemento", Cfdi)[0] ?? Raiz.AppendChild(Comprobante.CreateElement("cfdi", "Complemento", Cfdi));
            Complemento.AppendChild(Timbre);
            Timbres[cuenta]--;
            Timbrados[UUID] = false;
            return Comprobante.OuterXml;
        }

        /// <summary>"1" when every UUID of the request was stamped here and not cancelled yet.</summary>
        string Cancelar(string xml)
        {
            XmlDocument Solicitud = new XmlDocument();
            try { Solicitud.LoadXml(xml); }
            catch (XmlException ex) { return "Error: el XML no está bien formado. " + ex.Message; }
            XmlNodeList Folios = Solicitud.GetElementsByTagName("UUID", "http://cancelacfd.sat.gob.mx");
            if (Folios.Count == 0)
                return "Error: la solicitud no tiene UUID";
            foreach (XmlNode Folio in Folios)
                if (!Timbrados.ContainsKey(Folio.InnerText) || Timbrados[Folio.InnerText])
                    return "Error: el UUID " + Folio.InnerText + " no está vigente";
            foreach (XmlNode Folio in Folios)
                Timbrados[Folio.InnerText] = true;
            return "1";
        }
    }
}
