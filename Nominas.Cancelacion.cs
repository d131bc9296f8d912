/*
 * Builds a cancellation request from the configured RFC, the current time and the given folios,
 * and writes it as XML. It then signs the request with the stored certificate and the private key
 * from LlavePrivada, and saves the signed request over the same file. Dispose releases the form's
 * designer components.
 */
using System;
using System.Windows.Forms;
using static PribeZa.Properties.Settings;
namespace PribeZa
{
	public partial class Nominas : FormularioNomina
	{
		/// <summary>
		/// Returns false instead of throwing on any failure. A failure after serialization leaves
		/// the unsigned XML file in place.
		/// </summary>
		private bool GenerarXMLCancelacionATEB(string RutaArchivo, cancelacioncfdiATEB.Folios[] folios)
		{
			bool result;
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				cancelacioncfdiATEB.Cancelacion cancelacion = new cancelacioncfdiATEB.Cancelacion();
				cancelacion.RfcEmisor = Default.RFC;
				// Formatting and parsing the time back drops its fractional seconds, so
				// 10:15:30.482 becomes 10:15:30 in the serialized Fecha.
				cancelacion.Fecha = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"));
				cancelacion.Folios = folios;
				System.Xml.Serialization.XmlSerializerNamespaces xmlSerializerNamespaces = new System.Xml.Serialization.XmlSerializerNamespaces();
				xmlSerializerNamespaces.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
				xmlSerializerNamespaces.Add("xsd", "http://www.w3.org/2001/XMLSchema");
				// The serialized request and the signed result share this one path inside
				// RutaArchivo.
				System.Xml.XmlTextWriter xmlTextWriter = new System.Xml.XmlTextWriter(RutaArchivo + "\\xml_cancelacion_firmado.xml", System.Text.Encoding.UTF8);
				xmlTextWriter.Formatting = System.Xml.Formatting.None;
				System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(cancelacioncfdiATEB.Cancelacion));
				xmlSerializer.Serialize(xmlTextWriter, cancelacion, xmlSerializerNamespaces);
				xmlTextWriter.Close();
				System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
				// Whitespace is kept so the signed content matches the serialized bytes exactly.
				xmlDocument.PreserveWhitespace = true;
				xmlDocument.Load(RutaArchivo + "\\xml_cancelacion_firmado.xml");
				System.Security.Cryptography.Xml.SignedXml signedXml = new System.Security.Cryptography.Xml.SignedXml(xmlDocument);
				System.Security.Cryptography.RSA rSACryptoServiceProvider = LlavePrivada();
				signedXml.SigningKey = rSACryptoServiceProvider;
				signedXml.KeyInfo = new System.Security.Cryptography.Xml.KeyInfo();
				System.Security.Cryptography.X509Certificates.X509Certificate2 x509Certificate = new System.Security.Cryptography.X509Certificates.X509Certificate2(Default.CertificadoCer);
				System.Security.Cryptography.Xml.KeyInfoX509Data keyInfoX509Data = new System.Security.Cryptography.Xml.KeyInfoX509Data(x509Certificate);
				// The issuer name and serial number let a verifier identify the signing
				// certificate.
				keyInfoX509Data.AddIssuerSerial(x509Certificate.IssuerName.Name, x509Certificate.SerialNumber);
				signedXml.KeyInfo.AddClause(keyInfoX509Data);
				signedXml.SigningKey = rSACryptoServiceProvider;
				// The empty URI signs the whole document. The enveloped transform leaves the
				// Signature element out of the digest, which is needed because that element is
				// added inside the root afterwards.
				System.Security.Cryptography.Xml.Reference reference = new System.Security.Cryptography.Xml.Reference("");
				reference.AddTransform(new System.Security.Cryptography.Xml.XmlDsigEnvelopedSignatureTransform());
				signedXml.AddReference(reference);
				signedXml.ComputeSignature();
				xmlDocument.DocumentElement.AppendChild(signedXml.GetXml());
				xmlDocument.Save(RutaArchivo + "\\xml_cancelacion_firmado.xml");
				result = true;
			}
			catch
			{
				result = false;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
			return result;
		}
		/// <summary>
		/// The certificate's private key, which signs the cancellation requests: the stored .key,
		/// opened with its stored password.
		/// </summary>
		private System.Security.Cryptography.RSACryptoServiceProvider LlavePrivada()
		{
			// The stored password is copied character by character into a SecureString, the form
			// DecodeEncryptedPrivateKeyInfo takes.
			System.Security.SecureString clave = new System.Security.SecureString();
			foreach (char c in Default.Contrasena)
				clave.AppendChar(c);
			return Funcion.DecodeEncryptedPrivateKeyInfo(Default.CertificadoKey, clave);
		}
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit dispose, not during
			// finalization.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
