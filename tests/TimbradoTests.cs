/*
 * Checks that a payroll receipt can be saved, written as CFDI XML, signed over its original string
 * with the company key, and then stamped and cancelled through frmEstatusTimbrado against a local
 * stamping service. The constructor opens the session, picks a free loopback port, starts
 * ServicioTimbrado.Servicio there and points the global Default settings at it. Dispose stops the
 * service and deletes the test employee. Sellar builds every receipt either test uses, Recibo
 * reloads one, and Timbres asks the service how many stamps remain. The stamping test depends on
 * its order of calls, because each successful stamp uses one of the two the service starts with.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;
using static PribeZa.Properties.Settings;

namespace PribeZa.Tests
{
    using static Ventanas;

    /// <summary>
    /// A payroll receipt's CFDI, sealed with the company's certificate and key, stamped and
    /// cancelled at the stand-in stamping service, which the test starts with two stamps.
    /// </summary>
    [Collection("BaseDatos")]
    public class TimbradoTests : IDisposable
    {
        /// <summary>
        /// The folder comes from the assembly's CodeBase URI converted to a local path. The
        /// certificate and key are read from its Datos subfolder, and the original-string XSLT from
        /// the folder itself.
        /// </summary>
        static readonly string Carpeta = Path.GetDirectoryName(new Uri(typeof(TimbradoTests).Assembly.CodeBase).LocalPath);
        static readonly string Datos = Path.Combine(Carpeta, "Datos");
        readonly ServicioTimbrado.Servicio Pac;
        readonly EmpleadoInfo Trabajador;
        readonly Form Principal = new Form(), Recibos = new Form();

        public TimbradoTests()
        {
            IniciarSesion();
            // Binding to port 0 makes the OS choose a free port. The listener is stopped at once
            // so the stamping service can bind that port itself.
            TcpListener Libre = new TcpListener(IPAddress.Loopback, 0);
            Libre.Start();
            int Puerto = ((IPEndPoint)Libre.LocalEndpoint).Port;
            Libre.Stop();
            // Starts the service with two stamps, which the stamping test counts down to zero.
            Pac = new ServicioTimbrado.Servicio(Puerto, 2);
            // These settings are global, so every window and control under test reaches this local
            // service with these credentials and this certificate and key.
            Default.URLWS = "http://127.0.0.1:" + Puerto + "/TimbradoEIT.asmx";
            Default.ClienteID = 7;
            Default.UsuarioTimbrado = "pruebas";
            Default.RFC = "EPR010101AAA";
            Default.CertificadoCer = File.ReadAllBytes(Path.Combine(Datos, "csd.cer"));
            Default.CertificadoKey = File.ReadAllBytes(Path.Combine(Datos, "csd.key"));
            Default.Contrasena = "12345678a";
            // The employee number 2301 reappears in the original string that the first test
            // checks.
            Trabajador = Empleado(2301, "Lía Recibo");
        }

        public void Dispose()
        {
            // The service is stopped and the employee created in the constructor is removed,
            // whatever the test did.
            Pac.Detener();
            Borrar(Trabajador);
        }

        /// <summary>A receipt saved and sealed as the payroll window does it (Nominas.GenerarCFD): its original string.</summary>
        string Sellar(out int claveNomina, out string sello)
        {
            // One perception of 1000 and one deduction of 50 are saved. Reloading the receipt by
            // the returned ClaveNomina supplies NumeroEmpleado, NombreEmpleado and each line's
            // Tipo and ClaveInterna, which the XML is built from.
            NominaElectronicaInfo Recibo = new NominaElectronicaInfo { ClaveEmpleado = Trabajador.ClaveEmpleado, Descripcion = "Semana 10", Serie = "N", Folio = "15", Total_Dias = 7, FechaPago = new DateTime(2026, 3, 6), FechaInicio = new DateTime(2026, 2, 28), FechaFin = new DateTime(2026, 3, 6) };
            Recibo.Percepciones.Add(new NominaPercepcionInfo { ClavePercepcion = 1, Gravado = 1000, Concepto = "Sueldo" });
            Recibo.Deducciones.Add(new NominaDeduccionInfo { ClaveDeduccion = 2, Gravado = 50, Concepto = "ISR" });
            claveNomina = new NominaElectronicaControl().Guardar(Recibo);
            NominaElectronicaInfo Guardado = new NominaElectronicaControl().Cargar(new NominaElectronicaInfo { ClaveNomina = claveNomina }).Single();
            // A 40-slot array is filled by position as GenerarXMLCFDI reads it. Unset slots hold
            // empty strings, not null.
            string[] Factura = Enumerable.Repeat(string.Empty, 40).ToArray();
            Factura[1] = Guardado.Folio; Factura[4] = Default.RFC; Factura[5] = "Empresa de Prueba"; Factura[13] = "México"; Factura[15] = "XAXX010101000"; Factura[16] = Guardado.NombreEmpleado;
            Factura[24] = "México"; Factura[26] = Guardado.FechaPago.ToString(); Factura[27] = "Transferencia"; Factura[28] = "Monterrey"; Factura[29] = "Pago en una sola exhibición"; Factura[36] = "1";
            object[] Concepto = { "1", "Servicio", Guardado.Descripcion, "1000", "0", "0", "5", "0", "0", "0", "", "0" };
            object[] DatosNomina = { "", Guardado.NumeroEmpleado, "XEXX010101HNEXXXA4", "2", "", Guardado.FechaPago, Guardado.FechaInicio, Guardado.FechaFin, Guardado.Total_Dias, "", "", "", "", "0", "", "", "", "Semanal", "0", "0", "0" };
            // Each line becomes a string array led by Tipo padded to three digits, so Tipo 1 gives
            // "001". This produces the "|001|001|Sueldo|1000|0|" that ends the original string.
            object[] Percepciones = Guardado.Percepciones.Select(p => (object)new[] { p.Tipo.ToString().PadLeft(3, '0'), p.ClaveInterna, p.Concepto, p.Gravado.ToString(), p.Exento.ToString() }).ToArray();
            object[] Deducciones = Guardado.Deducciones.Select(d => (object)new[] { d.Tipo.ToString().PadLeft(3, '0'), d.ClaveInterna, d.Concepto, d.Gravado.ToString(), d.Exento.ToString() }).ToArray();
            // Both temp paths are keyed by ClaveNomina. Txt receives the original string.
            string Xml = Path.Combine(Path.GetTempPath(), "Nomina" + claveNomina + ".xml"), Txt = Path.ChangeExtension(Xml, "txt");
            CFDi Cfdi = new CFDi();
            // The lambda reads Factura each time it runs. It is called once without a seal to get
            // the XML the original string comes from, and once after Factura[2] holds the seal. An
            // empty return means success.
            Func<string> Generar = () => Cfdi.GenerarXMLCFDI(Factura, new object[] { Concepto }, new object[] { "Régimen de prueba" }, new object[0], DatosNomina, Percepciones, Deducciones, new object[0], new object[0], Default.CertificadoCer, Xml, false);
            Assert.Equal(string.Empty, Generar());
            string Cadena = Cfdi.CadenaCFDI(Xml, Txt, Path.Combine(Carpeta, "cadenaoriginal_3_2.xslt"));
            System.Security.SecureString Clave = new System.Security.SecureString();
            foreach (char Letra in Default.Contrasena)
                Clave.AppendChar(Letra);
            // The original string's UTF-8 bytes are signed with RSA and SHA-1, then
            // base64-encoded. The first test verifies the seal the same way, using the
            // certificate's public key.
            sello = Convert.ToBase64String(new FuncionesCronox().DecodeEncryptedPrivateKeyInfo(Default.CertificadoKey, Clave).SignData(Encoding.UTF8.GetBytes(Cadena), new SHA1CryptoServiceProvider()));
            new NominaElectronicaControl().GuardarCadena(new NominaElectronicaInfo { ClaveNomina = claveNomina, CadenaOriginal = Cadena, SelloDigitalCFDi = sello });
            Factura[2] = sello;
            // The second run writes the sealed XML over the same file. That file is what gets
            // stored as the receipt's Xml, so the stored XML carries the sello attribute.
            Assert.Equal(string.Empty, Generar());
            new NominaElectronicaControl().GuardarXml(new NominaElectronicaInfo { ClaveNomina = claveNomina, Xml = File.ReadAllBytes(Xml) });
            return Cadena;
        }

        NominaElectronicaInfo Recibo(int claveNomina)
        {
            return new NominaElectronicaControl().Cargar(new NominaElectronicaInfo { ClaveNomina = claveNomina }).Single();
        }

        int Timbres()
        {
            // The service reports the remaining stamps for the client as text, which is parsed
            // here.
            return int.Parse(new Timbrado.TimbradoEIT { Url = Default.URLWS }.Timbres(Default.ClienteID));
        }

        [Fact]
        public void CFDi_ElReciboSeSellaSobreLaCadenaOriginalDeSuXml()
        {
            int Clave;
            string Sello;
            string Cadena = Sellar(out Clave, out Sello);
            // The original string starts and ends with "||" and separates fields with single
            // pipes. The checks below fix the issuer, receiver, payroll and line fields in their
            // order.
            Assert.StartsWith("||3.2|2026-03-06T00:00:00|egreso|Pago en una sola exhibición|", Cadena);
            Assert.Contains("|Monterrey|EPR010101AAA|Empresa de Prueba|México|Régimen de prueba|XAXX010101000|", Cadena);
            Assert.Contains("|1.1|2301|XEXX010101HNEXXXA4|2|2026-03-06|2026-02-28|2026-03-06|7|Semanal|", Cadena);
            Assert.EndsWith("|001|001|Sueldo|1000|0|50|0|002|002|ISR|50|0||", Cadena);
            // A check with the certificate's public key proves the seal was made over exactly this
            // string with the matching private key.
            RSACryptoServiceProvider Publica = (RSACryptoServiceProvider)new X509Certificate2(Default.CertificadoCer).PublicKey.Key;
            Assert.True(Publica.VerifyData(Encoding.UTF8.GetBytes(Cadena), new SHA1CryptoServiceProvider(), Convert.FromBase64String(Sello)));
            string Xml = Encoding.UTF8.GetString(Recibo(Clave).Xml);
            Assert.Contains("<nomina:Nomina Version=\"1.1\"", Xml);
            Assert.Contains("sello=\"" + Sello + "\"", Xml);
        }

        [Fact]
        public void Timbrado_SeTimbraSeCancelaEnElPacYSinTimbresQuedaElMotivo()
        {
            int Primero, Segundo, Tercero;
            string Sello;
            Sellar(out Primero, out Sello);
            Assert.Equal(2, Timbres());
            using (Dialogos dialogos = new Dialogos())
            {
                // A successful stamp leaves the new UUID in Recibos.Tag and fills the receipt's
                // stamp fields, checked below.
                new frmEstatusTimbrado(Principal, Primero, 0, false, Recibos).ShowDialog();
                NominaElectronicaInfo Timbrado = Recibo(Primero);
                Assert.Equal(Timbrado.UUID, Recibos.Tag);
                Assert.Equal("Activa", Timbrado.Estatus);
                Assert.Contains("<tfd:TimbreFiscalDigital", Encoding.UTF8.GetString(Timbrado.Xml));
                Assert.StartsWith("||1.0|" + Timbrado.UUID + "|", Timbrado.CadenaOriginalTFD);
                Assert.Equal(ServicioTimbrado.Servicio.NoCertificadoSAT, Timbrado.NoCertificadoDigitalSAT);
                Assert.NotEmpty(Timbrado.CodigoBarras);
                // The count drops from 2 to 1 after one stamp.
                Assert.Equal(1, Timbres());

                // Cancelled at the service with the signed request; a second time it is no longer in force.
                string Solicitud = Path.Combine(Path.GetTempPath(), "cancelacion" + Primero + ".xml");
                // The cancellation request holds the issuer RFC, the current time and the stamped
                // UUID. Both cancellation windows below read it from this file.
                using (StreamWriter Escritor = new StreamWriter(Solicitud))
                    new XmlSerializer(typeof(cancelacioncfdi.Cancelacion)).Serialize(Escritor, new cancelacioncfdi.Cancelacion { RfcEmisor = Default.RFC, Fecha = DateTime.Now, Folios = new[] { new cancelacioncfdi.Folios { UUID = Timbrado.UUID } } });
                new frmEstatusTimbrado(Principal, 8, 1, Solicitud).ShowDialog();
                // The outcome comes back as a string in Principal.Tag: "1" the first time, and "0"
                // on the repeat, with the service's message in dialogos.Mensajes.
                Assert.Equal("1", Principal.Tag);
                new frmEstatusTimbrado(Principal, 2, new[] { "F N15" }, Solicitud).ShowDialog();
                Assert.Equal("0", Principal.Tag);
                Assert.Contains(dialogos.Mensajes, m => m.Contains("no está vigente"));

                // The second stamp is the last one; then the service refuses and the receipt keeps why.
                Sellar(out Segundo, out Sello);
                // This stamp takes the last one, so the count goes from 1 to 0.
                new frmEstatusTimbrado(Principal, Segundo, 6, true, Recibos).ShowDialog();
                Assert.Equal(0, Timbres());
                Sellar(out Tercero, out Sello);
                new frmEstatusTimbrado(Principal, Tercero, 4, true, Recibos).ShowDialog();
                // Tag ends null after the refusal, so no UUID from the earlier stamp is left
                // there. The cause is stored in Estatus after the "CFDi no timbrado. Causa: "
                // prefix.
                Assert.Null(Recibos.Tag);
                Assert.Equal("CFDi no timbrado. Causa: Error: la cuenta no tiene timbres", Recibo(Tercero).Estatus);
            }
        }
    }
}
