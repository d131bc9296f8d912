using System;
using System.IO;

namespace PribeZa
{
	// Using directives

	using System.Xml;
	using System.Xml.XPath;
	using System.Xml.Xsl;
	using System.Xml.Serialization;
	using System.Text;
	using System.Security;
	using System.Security.Cryptography;
	using System.Security.Cryptography.X509Certificates;
	using System.Collections;
	using System.Collections.Generic;


	/// <summary>
	/// Holds no instance fields; every public method takes all of its inputs as arguments, and the
	/// private key readers are static.
	/// </summary>
	public class CFDi
	{
		/// <summary>
		/// When true, the key readers print the salt, IV, iteration count and RSA components to the
		/// console through showBytes; it starts false and no method of the class assigns it.
		/// </summary>
		static bool verbose = false;

		#region Enumeradores

		private enum DatosECT
		{
			RFC,
			NumeroCuenta,
			Fecha,
			Timbres,
			ClaveCuenta,
			TipoPac,
			Usuario,
			Contrasena
		}

		/// <summary>
		/// Position of each field in one detalles row. GenerarXMLCFDI copies a row into a 12-slot
		/// string array and reads it by these values, so a row must list its fields in exactly this
		/// order. Tax fields are percentages (16 means 16 percent, divided by 100 in the code), and
		/// Descuento is an amount per unit that is multiplied by Cantidad.
		/// </summary>
		private enum DetalleFactura
		{
			Cantidad, 
			UnidadMedida, 
			Descripción, 
			PrecioUnitario, 
			IVATrasladado,
			IEPS, 
			ISR, 
			IVARetenido,
			ImpuestoCedular,
			ImpuestoSobreHospedaje,
			CuentaPredial,
			Descuento
		}

		private enum PAC
		{
			Konesh,
			FES,
			ATEB
		}

		/// <summary>
		/// Indexes the datos array passed to GenerarXMLCFDI. Every slot is read with ToString, so
		/// each needs a non-null value; for most optional attributes an empty string is what keeps
		/// the attribute out of the XML.
		/// </summary>
		private enum FacturaEnum
		{
			Serie,
			Folio,
			Sello,
			NoCertificado,
			RFCEmisor,
			RazonSocialEmisor,
			CalleEmisor,
			NumeroExteriorEmisor,
			NumeroInteriorEmisor,
			ColoniaEmisor,
			MunicipioEmisor,
			LocalidadEmisor,
			EstadoEmisor,
			PaisEmisor,
			CodigoPostalEmisor,
			RFCReceptor,
			RazonSocialReceptor,
			CalleReceptor,
			NumeroExteriorReceptor,
			NumeroInteriorReceptor,
			ColoniaReceptor,
			LocalidadReceptor,
			MunicipioReceptor,
			EstadoReceptor,
			PaisReceptor,
			CodigoPostalReceptor,
			Fecha,
			MetodoPago,
			LugarExpedicion,
			FormaPago,
			FolioFiscalOrig,
			SerieFolioFiscalOrig,
			FechaFolioFiscalOrig,
			MontoFolioFiscalOrig,
			CuentaPago,
			CondicionesPago,
			TipoDeComprobante,
			MotivoDescuento,
			TipoCambio,
			Moneda
		}

		/// <summary>
		/// Indexes the sucursal array. When sucursal is not empty, all nine positions must exist;
		/// each one is copied only when its text is non-empty.
		/// </summary>
		private enum ExpedidoEn
		{
			Calle,
			NumeroExterior,
			NumeroInterior,
			Colonia,
			Municipio,
			Localidad,
			Estado,
			Pais,
			CodigoPostal
		}

		/// <summary>
		/// Indexes the nomina array. Text fields may be empty to be left out, but TipoRegimen,
		/// NumDiasPagados, Antiguedad, SalarioBaseCotApor, RiesgoPuesto, SalarioDiarioIntegrado and
		/// the three payment dates are always parsed, so they must hold a number or a date even
		/// when they carry no real value.
		/// </summary>
		private enum NominaEnum
		{
			RegistroPatronal,
			NumEmpleado,
			CURP,
			TipoRegimen,
			NumSeguridadSocial,
			FechaPago,
			FechaInicialPago,
			FechaFinalPago,
			NumDiasPagados,
			Departamento,
			CLABE,
			Banco,
			FechaInicioRelLaboral,
			Antiguedad,
			Puesto,
			TipoContrato,
			TipoJornada,
			PeriodicidadPago,
			SalarioBaseCotApor,
			RiesgoPuesto,
			SalarioDiarioIntegrado
		}

		/// <summary>
		/// Field order of one deducciones row. GenerarXMLCFDI reads deduction rows through
		/// Percepcion values, which give the same five positions in the same order.
		/// </summary>
		private enum Deduccion
		{
			TipoDeduccion,
			Clave,
			Concepto,
			ImporteGravado,
			ImporteExento
		}

		/// <summary>
		/// Field order of one percepciones row: type, key, concept, then the taxed and exempt
		/// amounts, which are also summed into the Percepciones totals.
		/// </summary>
		private enum Percepcion
		{
			TipoPercepcion,
			Clave,
			Concepto,
			ImporteGravado,
			ImporteExento
		}

		/// <summary>
		/// Three-field disability row: days and discount are parsed as decimals and the type as an
		/// integer.
		/// </summary>
		private enum Incapacidad
		{
			DiasIncapacidad,
			TipoIncapacidad,
			Descuento
		}

		/// <summary>
		/// Four-field overtime row. TipoHoras is compared against the exact text Dobles, and any
		/// other text becomes triple hours.
		/// </summary>
		private enum HorasExtra
		{
			Dias,
			TipoHoras,
			HorasExtra,
			ImportePagado
		}

		#endregion


        #region Generar log de errores

        /// <summary>
        /// Appends one text record describing a failure and every input that led to it to
        /// Errores.log inside rutaarchivossat; File.AppendText creates the file on first use. The
        /// jagged arrays (detalles, percepciones, deducciones, incapacidades, horasextras) must
        /// hold object[] rows. A null element in any array makes ToString or foreach throw out of
        /// this method, and because the text is only written at the end, nothing reaches the log in
        /// that case.
        /// </summary>
        public void GuardarLog(Exception ex, string rutaarchivos, string rutaarchivossat, object[] datos, object[] detalles, object[] regimenes, object[] sucursal,
                               object[] nomina, object[] percepciones, object[] deducciones, object[] incapacidades, object[] horasextras, 
                               string archivokey, string contrasenakey, string archivocer, int claveempresa, string rfcemisor, int tipo)
        {
            // The record opens with the current local time, the exception's stack trace and its
            // message, followed by a blank line before the inputs.
            string d = "Fecha: " + System.DateTime.Now.ToString() + "\r\n";
            d += "Origen: " + ex.StackTrace + "\r\n";
            d += "Descripción: " + ex.Message + "\r\n\r\n";

            d += "Ruta de Archivos: " + rutaarchivos + "\r\n";
            d += "Ruta de Archivos SAT: " + rutaarchivossat + "\r\n";
            // i counts positions inside one array or row and a counts rows, giving labels such as
            // detalles[1][3] for the fourth field of the second row.
            int i = 0, a = 0;
            foreach (object item in datos)
            {
                d += "datos[" + i.ToString() + "] = " + item.ToString() + "\r\n";
                i++;
            }
            i = 0;
            foreach (object[] item1 in detalles)
            {
                // i restarts for each row so the second index is the field position within that
                // row.
                i = 0;
                foreach (object item2 in item1)
                {
                    d += "detalles[" + a.ToString() + "][" + i.ToString() + "] = " + item2.ToString() + "\r\n";
                    i++;
                }
                a++;
            }
            i = 0;
            foreach (object item in regimenes)
            {
                d += "regimenes[" + i.ToString() + "] = " + item.ToString() + "\r\n";
                i++;
            }
            i = 0;
            foreach (object item in sucursal)
            {
                d += "sucursal[" + i.ToString() + "] = " + item.ToString() + "\r\n";
                i++;
            }
            i = 0;
            foreach (object item in nomina)
            {
                d += "nomina[" + i.ToString() + "] = " + item.ToString() + "\r\n";
                i++;
            }
            // a is reset before each jagged array so row numbers start at zero for percepciones,
            // deducciones, incapacidades and horasextras alike.
            a = 0;
            foreach (object[] item1 in percepciones)
            {
                i = 0;
                foreach (object item2 in item1)
                {
                    d += "percepciones[" + a.ToString() + "][" + i.ToString() + "] = " + item2.ToString() + "\r\n";
                    i++;
                }
                a++;
            }
            a = 0;
            foreach (object[] item1 in deducciones)
            {
                i = 0;
                foreach (object item2 in item1)
                {
                    d += "deducciones[" + a.ToString() + "][" + i.ToString() + "] = " + item2.ToString() + "\r\n";
                    i++;
                }
                a++;
            }
            a = 0;
            foreach (object[] item1 in incapacidades)
            {
                i = 0;
                foreach (object item2 in item1)
                {
                    d += "incapacidades[" + a.ToString() + "][" + i.ToString() + "] = " + item2.ToString() + "\r\n";
                    i++;
                }
                a++;
            }
            a = 0;
            foreach (object[] item1 in horasextras)
            {
                i = 0;
                foreach (object item2 in item1)
                {
                    d += "horasextras[" + a.ToString() + "][" + i.ToString() + "] = " + item2.ToString() + "\r\n";
                    i++;
                }
                a++;
            }
            d += "Archivo Key: " + archivokey + "\r\n";
            // Only a fixed mask is logged for the key password; the contrasenakey argument itself
            // is never written.
            d += "Contraseña Key: ********\r\n";
            d += "Archivo Cer: " + archivocer + "\r\n";
            d += "Clave Empresa: " + claveempresa + "\r\n";
            d += "RFC Emisor: " + rfcemisor + "\r\n";
            d += "Tipo: " + tipo + "\r\n";

            // d already ends with a line break and WriteLine adds another, so consecutive records
            // in the log are separated by a blank line.
            StreamWriter log = File.AppendText(rutaarchivossat + "\\Errores.log");
            log.WriteLine(d);
            log.Close();
        }

        #endregion

        #region Cambiar acentos

        /// <summary>
        /// Swaps each of á, é, í, ó, ú, ñ and their capitals for the matching HTML named entity, so
        /// Año becomes A&amp;ntilde;o. Any other accented letter, such as ü, passes through
        /// unchanged, and a null cadena throws at the first Replace.
        /// </summary>
        public string CambiarAcentos(string cadena)
        {
            cadena = cadena.Replace("á", "&aacute;");
            cadena = cadena.Replace("Á", "&Aacute;");
            cadena = cadena.Replace("é", "&eacute;");
            cadena = cadena.Replace("É", "&Eacute;");
            cadena = cadena.Replace("í", "&iacute;");
            cadena = cadena.Replace("Í", "&Iacute;");
            cadena = cadena.Replace("ó", "&oacute;");
            cadena = cadena.Replace("Ó", "&Oacute;");
            cadena = cadena.Replace("ú", "&uacute;");
            cadena = cadena.Replace("Ú", "&Uacute;");
            cadena = cadena.Replace("ñ", "&ntilde;");
            cadena = cadena.Replace("Ñ", "&Ntilde;");

            return cadena;
        }

        #endregion

        #region Cancelar factura web

        public void CancelarFacturaWeb()
        {
        }

        #endregion

        #region Cargar datos de certificado

        /// <summary>
        /// Reads the certificate file and turns its serial number into text by treating each pair
        /// of hex digits as one character code; a serial string of 3330 yields 30. An empty string
        /// comes back when the file does not exist or when anything throws, for example a file that
        /// is not a certificate or a serial with an odd number of digits.
        /// </summary>
        public string CargarDatosCertificadoCFDI(string rutaCertificado)
        {
            try
            {
                if (File.Exists(rutaCertificado))
                {
                    string serialNumber = null;
                    string sB1 = string.Empty;
                    string sCertNumber = string.Empty;
                    X509Certificate cert = X509Certificate.CreateFromCertFile(rutaCertificado);
                    serialNumber = cert.GetSerialNumberString();

                    // Each pass converts the first two hex digits to a number, makes it a char,
                    // appends it and drops those two digits, so the loop runs half as many times
                    // as the serial has digits.
                    while (serialNumber.Length > 0)
                    {
                        sB1 = System.Convert.ToChar(System.Convert.ToUInt16(serialNumber.Substring(0, 2), 16)).ToString();
                        sCertNumber = sCertNumber + sB1;
                        serialNumber = serialNumber.Substring(2, serialNumber.Length - 2);
                    }

                    return sCertNumber;
                }
                else
                    return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        #endregion

        #region Generar cadena

        /// <summary>
        /// Applies the stylesheet at file_xslt to the XML at file_xml, writes the result to
        /// file_txt (replacing any existing file, which stays on disk afterwards), reads it back
        /// and returns it trimmed. Any failure, whether loading or compiling the stylesheet,
        /// parsing the XML or accessing a file, returns an empty string, the same result as a
        /// transform whose output is only whitespace.
        /// </summary>
        public string CadenaCFDI(string file_xml, string file_txt, string file_xslt)
        {
            try
            {
                //***********************************************
                //Objetos
                XslCompiledTransform xslt = new XslCompiledTransform();
                xslt.Load(file_xslt);
                // Disposing the stream at the end of the using block completes the write before
                // the StreamReader below opens the same file.
                using (FileStream stream = new FileStream(file_txt, FileMode.Create, FileAccess.Write))
                {
                    xslt.Transform(new XPathDocument(file_xml), null, stream);
                }
                StreamReader sr = new StreamReader(file_txt);
                string cadenaCFDI = sr.ReadToEnd();
                sr.Dispose();
                //Regresar la cadena
                return cadenaCFDI.Trim();
            }
            catch (Exception ex)
            {
                if (ex.ToString().ToLower().Contains("xslt compile error"))
                    return string.Empty;
                else
                    return string.Empty;
            }
        }

        #endregion

		#region GenerarXMLCFDI
		/// <summary>
		/// Genera el XML facturado.
		/// </summary>
		/// <param name="datos"></param>
		/// <param name="detalles"></param>
		/// <param name="regimenes"></param>
		/// <param name="percepciones"></param>
		/// <param name="deducciones"></param>
		/// <param name="incapacidades"></param>
		/// <param name="horasextras"></param>
		/// <param name="bytCertificadoCer"></param>
		/// <param name="nombrearchivo"></param>
		/// <returns></returns>
        public string GenerarXMLCFDI(string[] datos, object[] detalles, object[] regimenes, object[] sucursal, object[] nomina, object[] percepciones,
                                     object[] deducciones, object[] incapacidades, object[] horasextras, byte[] bytCertificadoCer, string nombrearchivo,
                                     bool parcialidades)
		{
			// Builds the whole comprobante in memory in three stages: one pass over detalles
			// totals each tax, then the nodes are filled from datos, sucursal, regimenes and the
			// payroll arrays, and finally the object is serialized to nombrearchivo and the file
			// is rewritten as text to move the complement elements under their own prefixes.
			// Numbers are parsed with the current culture. Any exception, such as a malformed
			// number or date, ends the build and returns the failure text, and the file may
			// already have been written.
			try
			{
                //*********************************************************
                //Obtener calculo de impuestos
                double subtotal = 0, subtotalimp = 0, ivaimp = 0, totalimp = 0;
                double isrimp = 0, ish = 0;
                double ivaretimp = 0, impuestocedularimp = 0;
                double ieps = 0;
                double descuentos = 0, tasaiva = 0;
                // Each list ending in calculado gets one {rate, amount} pair for every line that
                // has that tax; the matching list without the suffix is filled later with one pair
                // per distinct rate.
                List<double[]> tasasiepscalculado = new List<double[]>();
                List<double[]> tasasieps = new List<double[]>();
                List<double[]> tasascedularcalculado = new List<double[]>();
                List<double[]> tasascedular = new List<double[]>();
                List<double[]> tasasishcalculado = new List<double[]>();
                List<double[]> tasasish = new List<double[]>();
                int x = 0;
                foreach (object[] detalle in detalles)
                {
                    // A row is copied into a fixed 12-slot array indexed by DetalleFactura. A row
                    // longer than 12 throws IndexOutOfRangeException, and a shorter one leaves
                    // null slots whose ToString throws when read, so every row needs exactly
                    // twelve non-null fields.
                    string[] detalleitem = new string[12];
                    x = 0;
                    foreach (object itemdetalle in detalle)
                    {
                        detalleitem[x] = itemdetalle.ToString();
                        x++;
                    }
                    // The per-unit discount is multiplied by Cantidad. With the example below,
                    // descuentos grows by 20 while the line subtotal is 180.
                    descuentos += Math.Round(Double.Parse(detalleitem[(int)DetalleFactura.Cantidad].ToString()) *
                        Math.Round(Double.Parse(detalleitem[(int)DetalleFactura.Descuento].ToString()), 2), 2);
                    // Worked line: Cantidad 10, PrecioUnitario 20, Descuento 2 gives 10 × (20 − 2)
                    // = 180.00 here. The discount is rounded to cents before the subtraction, and
                    // the product is rounded again.
                    subtotalimp = Math.Round(Double.Parse(detalleitem[(int)DetalleFactura.Cantidad].ToString()) * 
                        (Double.Parse(detalleitem[(int)DetalleFactura.PrecioUnitario].ToString()) - 
                        Math.Round(Double.Parse(detalleitem[(int)DetalleFactura.Descuento].ToString()), 2)), 2);
                    subtotal += subtotalimp;
                    // IVA is subtotal × (1 + rate/100) − subtotal, rounded to cents; for the
                    // worked line at 16 percent that is 180 × 1.16 − 180 = 28.80.
                    if (Double.Parse(detalleitem[(int)DetalleFactura.IVATrasladado].ToString()) > 0)
                    {
                        ivaimp += Math.Round(subtotalimp * (Double.Parse(detalleitem[(int)DetalleFactura.IVATrasladado].ToString()) / 100 + 1) - subtotalimp, 2);
                        // tasaiva keeps the rate of the last line whose IVA is above zero, so
                        // lines at 16 then 8 leave 8; the single IVA transfer written later pairs
                        // that one rate with the summed IVA amount.
                        if (Double.Parse(detalleitem[(int)DetalleFactura.IVATrasladado].ToString()) > 0)
                            tasaiva = Double.Parse(detalleitem[(int)DetalleFactura.IVATrasladado].ToString());
                    }
                    // IEPS, ISR, retained IVA, the cédular tax and the hospedaje tax all use
                    // subtotal × rate / 100 rounded to cents; a 10 percent ISR on the worked line
                    // adds 18.00. A rate of zero or less adds nothing and records no pair.
                    if (Double.Parse(detalleitem[(int)DetalleFactura.IEPS].ToString()) > 0)
                    {
                        ieps += Math.Round(subtotalimp * Double.Parse(detalleitem[(int)DetalleFactura.IEPS].ToString()) / 100, 2);
                        // The IEPS pair stores the rate and the amount both rounded to two places,
                        // so the per-rate sums built later are sums of cent values.
                        tasasiepscalculado.Add(new double[] { Math.Round(Double.Parse(detalleitem[(int)DetalleFactura.IEPS].ToString()), 2), 
                            Math.Round(subtotalimp * Double.Parse(detalleitem[(int)DetalleFactura.IEPS].ToString()) / 100, 2)});
                    }
                    if (Double.Parse(detalleitem[(int)DetalleFactura.ISR].ToString()) > 0)
                    {
                        isrimp += Math.Round(subtotalimp * Double.Parse(detalleitem[(int)DetalleFactura.ISR].ToString()) / 100, 2);
                    }
                    if (Double.Parse(detalleitem[(int)DetalleFactura.IVARetenido].ToString()) > 0)
                    {
                        ivaretimp += Math.Round(subtotalimp * Double.Parse(detalleitem[(int)DetalleFactura.IVARetenido].ToString()) / 100, 2);
                    }
                    if (Double.Parse(detalleitem[(int)DetalleFactura.ImpuestoCedular].ToString()) > 0)
                    {
                        impuestocedularimp += Math.Round(subtotalimp * Double.Parse(detalleitem[(int)DetalleFactura.ImpuestoCedular].ToString()) / 100, 2);
                        // Unlike IEPS, the cédular and hospedaje pairs keep the unrounded amount;
                        // their per-rate sums are only rounded when formatted with F2 for the
                        // local-tax complement.
                        tasascedularcalculado.Add(new double[] { Math.Round(Double.Parse(detalleitem[(int)DetalleFactura.ImpuestoCedular].ToString()), 2), 
                            subtotalimp * Double.Parse(detalleitem[(int)DetalleFactura.ImpuestoCedular].ToString()) / 100 });
                    }
                    if (Double.Parse(detalleitem[(int)DetalleFactura.ImpuestoSobreHospedaje].ToString()) > 0)
                    {
                        ish += Math.Round(subtotalimp * Double.Parse(detalleitem[(int)DetalleFactura.ImpuestoSobreHospedaje].ToString()) / 100, 2);
                        tasasishcalculado.Add(new double[] { Math.Round(Double.Parse(detalleitem[(int)DetalleFactura.ImpuestoSobreHospedaje].ToString()), 2), 
                            subtotalimp * Double.Parse(detalleitem[(int)DetalleFactura.ImpuestoSobreHospedaje].ToString()) / 100 });
                    }
                }
                //Obtener el total
                totalimp = subtotal + ivaimp + ieps + ish - (ivaretimp + isrimp + impuestocedularimp);
                //*********************************************************
                //Llenar el objeto de comprobante y sus items
                cfdv32.Comprobante comprobante = new cfdv32.Comprobante();
                // Version del comprobante
                comprobante.version = "3.2";
                //serie
                if (datos[(int)FacturaEnum.Serie].ToString() != string.Empty)
                    comprobante.serie = datos[(int)FacturaEnum.Serie].ToString();
                //folio
                comprobante.folio = datos[(int)FacturaEnum.Folio].ToString();
                //fecha
                comprobante.fecha = System.Convert.ToDateTime(System.Convert.ToDateTime(datos[(int)FacturaEnum.Fecha].ToString()).ToString("yyyy-MM-ddTHH:mm:ss"));
                //Otros datos
                comprobante.sello = datos[(int)FacturaEnum.Sello].ToString();
                // sello and noCertificado are copied as given; this method neither computes a
                // signature nor reads the number from the certificate.
                comprobante.noCertificado = datos[(int)FacturaEnum.NoCertificado].ToString();
                // Loaded by the constructor: Mono's certificates can't Import after construction.
                X509Certificate2 certificado = new X509Certificate2(bytCertificadoCer);
                // certificado is the certificate's raw DER bytes as Base64, built from the bytes
                // passed in rather than from a file.
                comprobante.certificado = System.Convert.ToBase64String(certificado.GetRawCertData());
                // Optional attributes follow one rule: the value is assigned only when its datos
                // slot is non-empty, so an empty string leaves the property unset and the
                // attribute out of the XML.
                if (datos[(int)FacturaEnum.CondicionesPago].ToString() != string.Empty)
                    comprobante.condicionesDePago = datos[(int)FacturaEnum.CondicionesPago].ToString();
                // The subtotal sent out adds the discounts back, so it is the pre-discount amount.
                // Example: 180 + 20 = 200.00.
                comprobante.subTotal = decimal.Parse((subtotal + descuentos).ToString("F2"));
                // descuento and its Specified flag, which tells XmlSerializer to write the
                // value-type attribute, are set only when the summed discount is positive, so an
                // invoice with no discount carries no descuento attribute.
                if (descuentos > 0)
                {
                    comprobante.descuento = decimal.Parse(descuentos.ToString());
                    comprobante.descuentoSpecified = true;
                }
                if (datos[(int)FacturaEnum.MotivoDescuento].ToString() != string.Empty)
                    comprobante.motivoDescuento = datos[(int)FacturaEnum.MotivoDescuento].ToString();
                if (datos[(int)FacturaEnum.TipoCambio].ToString() != string.Empty)
                    comprobante.TipoCambio = datos[(int)FacturaEnum.TipoCambio].ToString();
                if (datos[(int)FacturaEnum.Moneda].ToString() != string.Empty)
                    comprobante.Moneda = datos[(int)FacturaEnum.Moneda].ToString();
                // total is subtotal + IVA + IEPS + ISH − (retained IVA + ISR + cédular), formatted
                // to two decimals. The worked line gives 180 + 28.80 = 208.80, which equals
                // subTotal 200.00 − descuento 20 + 28.80; with a 10 percent ISR it becomes 190.80.
                comprobante.total = decimal.Parse(totalimp.ToString("F2"));
                // 0 maps to ingreso and 1 to egreso; any other integer leaves tipoDeComprobante
                // untouched by this switch, and text that is not an integer throws.
                switch(int.Parse(datos[(int)FacturaEnum.TipoDeComprobante].ToString()))
                {
                    case 0: comprobante.tipoDeComprobante = cfdv32.ComprobanteTipoDeComprobante.ingreso; break;
                    case 1: comprobante.tipoDeComprobante = cfdv32.ComprobanteTipoDeComprobante.egreso; break;
                }
                // These four values are assigned even when empty, unlike the optional attributes
                // above.
                comprobante.metodoDePago = datos[(int)FacturaEnum.MetodoPago].ToString();
                comprobante.LugarExpedicion = datos[(int)FacturaEnum.LugarExpedicion].ToString();
                comprobante.NumCtaPago = datos[(int)FacturaEnum.CuentaPago].ToString();
                comprobante.formaDePago = datos[(int)FacturaEnum.FormaPago].ToString();
                // The original-folio attributes are filled only when the caller passes
                // parcialidades as true and FormaPago contains parcialidad in any letter case;
                // then FechaFolioFiscalOrig must convert to a date and MontoFolioFiscalOrig must
                // parse as a decimal.
                if (parcialidades && datos[(int)FacturaEnum.FormaPago].ToString().ToLower().Contains("parcialidad"))
                {
                    comprobante.FolioFiscalOrig = datos[(int)FacturaEnum.FolioFiscalOrig].ToString();
                    comprobante.SerieFolioFiscalOrig = datos[(int)FacturaEnum.SerieFolioFiscalOrig].ToString();
                    // Formatting to yyyy-MM-ddTHH:mm:ss and converting back drops any fraction of
                    // a second, so the value keeps whole seconds only; the invoice fecha goes
                    // through the same round trip.
                    comprobante.FechaFolioFiscalOrig = System.Convert.ToDateTime(System.Convert.ToDateTime(datos[(int)FacturaEnum.FechaFolioFiscalOrig].ToString()).ToString("yyyy-MM-ddTHH:mm:ss"));
                    comprobante.MontoFolioFiscalOrig = decimal.Parse(datos[(int)FacturaEnum.MontoFolioFiscalOrig].ToString());
                    comprobante.FechaFolioFiscalOrigSpecified = true;
                    comprobante.MontoFolioFiscalOrigSpecified = true;
                }

                // Items del comprobante
                //Emisor
                cfdv32.ComprobanteEmisor em = new cfdv32.ComprobanteEmisor();
                // The emitter RFC and country are always written; the name and the other address
                // parts only when non-empty.
                em.rfc = datos[(int)FacturaEnum.RFCEmisor].ToString();
                if (datos[(int)FacturaEnum.RazonSocialEmisor].ToString() != string.Empty)
                    em.nombre = datos[(int)FacturaEnum.RazonSocialEmisor].ToString();
                cfdv32.t_UbicacionFiscal df = new cfdv32.t_UbicacionFiscal();
                if (datos[(int)FacturaEnum.CalleEmisor].ToString() != string.Empty)
                    df.calle = datos[(int)FacturaEnum.CalleEmisor].ToString();
                if (datos[(int)FacturaEnum.NumeroExteriorEmisor].ToString() != string.Empty)
                    df.noExterior = datos[(int)FacturaEnum.NumeroExteriorEmisor].ToString();
                if (datos[(int)FacturaEnum.NumeroInteriorEmisor].ToString() != string.Empty)
                    df.noInterior = datos[(int)FacturaEnum.NumeroInteriorEmisor].ToString();
                if (datos[(int)FacturaEnum.ColoniaEmisor].ToString() != string.Empty)
                    df.colonia = datos[(int)FacturaEnum.ColoniaEmisor].ToString();
                if (datos[(int)FacturaEnum.LocalidadEmisor].ToString() != string.Empty)
                    df.localidad = datos[(int)FacturaEnum.LocalidadEmisor].ToString();
                if (datos[(int)FacturaEnum.MunicipioEmisor].ToString() != string.Empty)
                    df.municipio = datos[(int)FacturaEnum.MunicipioEmisor].ToString();
                if (datos[(int)FacturaEnum.EstadoEmisor].ToString() != string.Empty)
                    df.estado = datos[(int)FacturaEnum.EstadoEmisor].ToString();
                df.pais = datos[(int)FacturaEnum.PaisEmisor].ToString();
                if (datos[(int)FacturaEnum.CodigoPostalEmisor].ToString() != string.Empty)
                    df.codigoPostal = datos[(int)FacturaEnum.CodigoPostalEmisor].ToString();
                em.DomicilioFiscal = df;
                //Sucursal
                cfdv32.t_Ubicacion loc = new cfdv32.t_Ubicacion();
                // An empty sucursal array means no ExpedidoEn node at all; otherwise the branch
                // address is built from the nine ExpedidoEn positions and attached to the emitter.
                if (sucursal.Length > 0)
                {
                    loc = new cfdv32.t_Ubicacion();
                    if (sucursal[(int)ExpedidoEn.Calle].ToString() != string.Empty)
                        loc.calle = sucursal[(int)ExpedidoEn.Calle].ToString();
                    if (sucursal[(int)ExpedidoEn.NumeroExterior].ToString() != string.Empty)
                        loc.noExterior = sucursal[(int)ExpedidoEn.NumeroExterior].ToString();
                    if (sucursal[(int)ExpedidoEn.NumeroInterior].ToString() != string.Empty)
                        loc.noInterior = sucursal[(int)ExpedidoEn.NumeroInterior].ToString();
                    if (sucursal[(int)ExpedidoEn.Colonia].ToString() != string.Empty)
                        loc.colonia = sucursal[(int)ExpedidoEn.Colonia].ToString();
                    if (sucursal[(int)ExpedidoEn.Localidad].ToString() != string.Empty)
                        loc.localidad = sucursal[(int)ExpedidoEn.Localidad].ToString();
                    if (sucursal[(int)ExpedidoEn.Municipio].ToString() != string.Empty)
                        loc.municipio = sucursal[(int)ExpedidoEn.Municipio].ToString();
                    if (sucursal[(int)ExpedidoEn.Estado].ToString() != string.Empty)
                        loc.estado = sucursal[(int)ExpedidoEn.Estado].ToString();
                    if (sucursal[(int)ExpedidoEn.Pais].ToString() != string.Empty)
                        loc.pais = sucursal[(int)ExpedidoEn.Pais].ToString();
                    if (sucursal[(int)ExpedidoEn.CodigoPostal].ToString() != string.Empty)
                        loc.codigoPostal = sucursal[(int)ExpedidoEn.CodigoPostal].ToString();
                    em.ExpedidoEn = loc;
                }
                //régimen fiscal
                cfdv32.ComprobanteEmisorRegimenFiscal[] regimenesfacturar = new cfdv32.ComprobanteEmisorRegimenFiscal[regimenes.Length];
                int n = 0;
                foreach (object item in regimenes)
                {
                    cfdv32.ComprobanteEmisorRegimenFiscal regimenitem = new cfdv32.ComprobanteEmisorRegimenFiscal();
                    regimenitem.Regimen = item.ToString();
                    regimenesfacturar[n] = regimenitem;
                    n++;
                }
                em.RegimenFiscal = regimenesfacturar;
                //Receptor
                cfdv32.ComprobanteReceptor Receptor = new cfdv32.ComprobanteReceptor();
                Receptor.rfc = datos[(int)FacturaEnum.RFCReceptor].ToString();
                if (datos[(int)FacturaEnum.RazonSocialReceptor].ToString() != string.Empty)
                    Receptor.nombre = datos[(int)FacturaEnum.RazonSocialReceptor].ToString();
                // A new t_Ubicacion is created so that filling the receiver's address does not
                // alter the object already attached to the emitter as ExpedidoEn.
                loc = new cfdv32.t_Ubicacion();
                if (datos[(int)FacturaEnum.CalleReceptor].ToString() != string.Empty)
                    loc.calle = datos[(int)FacturaEnum.CalleReceptor].ToString();
                if (datos[(int)FacturaEnum.NumeroExteriorReceptor].ToString() != string.Empty)
                    loc.noExterior = datos[(int)FacturaEnum.NumeroExteriorReceptor].ToString();
                if (datos[(int)FacturaEnum.NumeroInteriorReceptor].ToString() != string.Empty)
                    loc.noInterior = datos[(int)FacturaEnum.NumeroInteriorReceptor].ToString();
                if (datos[(int)FacturaEnum.ColoniaReceptor].ToString() != string.Empty)
                    loc.colonia = datos[(int)FacturaEnum.ColoniaReceptor].ToString();
                if (datos[(int)FacturaEnum.LocalidadReceptor].ToString() != string.Empty)
                    loc.localidad = datos[(int)FacturaEnum.LocalidadReceptor].ToString();
                if (datos[(int)FacturaEnum.MunicipioReceptor].ToString() != string.Empty)
                    loc.municipio = datos[(int)FacturaEnum.MunicipioReceptor].ToString();
                if (datos[(int)FacturaEnum.EstadoReceptor].ToString() != string.Empty)
                    loc.estado = datos[(int)FacturaEnum.EstadoReceptor].ToString();
                loc.pais = datos[(int)FacturaEnum.PaisReceptor].ToString();
                if (datos[(int)FacturaEnum.CodigoPostalReceptor].ToString() != string.Empty)
                    loc.codigoPostal = datos[(int)FacturaEnum.CodigoPostalReceptor].ToString();
                Receptor.Domicilio = loc;
                //Comprobante
                cfdv32.ComprobanteConcepto[] conceptos = new cfdv32.ComprobanteConcepto[detalles.Length];
                x = 0;
                int i = 0;
                foreach (object[] detalle in detalles)
                {
                    string[] detalleitem = new string[12];
                    foreach (object itemdetalle in detalle)
                    {
                        detalleitem[x] = itemdetalle.ToString();
                        x++;
                    }
                    conceptos[i] = new cfdv32.ComprobanteConcepto();
                    conceptos[i].cantidad = decimal.Parse(detalleitem[(int)DetalleFactura.Cantidad].ToString());
                    conceptos[i].unidad = detalleitem[(int)DetalleFactura.UnidadMedida].ToString();
                    conceptos[i].descripcion = detalleitem[(int)DetalleFactura.Descripción].ToString();
                    conceptos[i].valorUnitario = decimal.Parse(detalleitem[(int)DetalleFactura.PrecioUnitario].ToString());
                    // importe is the undiscounted Cantidad × PrecioUnitario rounded to cents,
                    // 200.00 for the worked line, so the concept amounts add up to the subTotal
                    // that has the discounts added back.
                    double importe = Math.Round(Double.Parse(detalleitem[(int)DetalleFactura.Cantidad].ToString()) * 
                        Double.Parse(detalleitem[(int)DetalleFactura.PrecioUnitario].ToString()), 2);
                    conceptos[i].importe = decimal.Parse(importe.ToString());
                    // A non-empty CuentaPredial attaches exactly one CuentaPredial child carrying
                    // that number to the concept.
                    if (detalleitem[(int)DetalleFactura.CuentaPredial].ToString() != string.Empty)
                    {
                        cfdv32.ComprobanteConceptoCuentaPredial[] pedimentotraslado = new cfdv32.ComprobanteConceptoCuentaPredial[1];
                        pedimentotraslado[0] = new cfdv32.ComprobanteConceptoCuentaPredial();
                        pedimentotraslado[0].numero = detalleitem[(int)DetalleFactura.CuentaPredial].ToString();
                        conceptos[i].Items = pedimentotraslado;
                    }
                    // x is reset only here, after each row; the first row relies on x being zeroed
                    // just before the loop, so a continue placed above this line would shift every
                    // later row's fields.
                    x = 0;
                    i++;
                }
                //Impuestos
                double tmptasa = 0;
                //Obtener las tasas del IEPS
                foreach (double[] item in tasasiepscalculado)
                {
                    // Merges the pairs into one entry per rate: each pair adds its amount to the
                    // stored entry with the same rate and sets tmptasa; when nothing matched,
                    // tmptasa still differs from the rate and a new entry is added. For (8, 10),
                    // (8, 5), (3, 2) the result is (8, 15), (3, 2). Rates here are always
                    // positive, so the starting tmptasa of 0 never matches one.
                    for (int z = 0; z < tasasieps.Count; z++)
                    {
                        if (item[0] == tasasieps[z][0])
                        {
                            tasasieps[z][1] = tasasieps[z][1] + item[1];
                            tmptasa = item[0];
                        }
                    }
                    if (tmptasa != item[0])
                        tasasieps.Add(new double[] { item[0], item[1] });
                    tmptasa = item[0];
                }
                //Impuestos
                cfdv32.ComprobanteImpuestos impuestos = new cfdv32.ComprobanteImpuestos();
                // Two IVA slots come first and then one IEPS slot per distinct rate, so the array
                // length is the IEPS rate count plus two.
                cfdv32.ComprobanteImpuestosTraslado[] traslado = new cfdv32.ComprobanteImpuestosTraslado[tasasieps.Count + 2];
                //Obtener el total de traslados
                traslado[0] = new cfdv32.ComprobanteImpuestosTraslado();
                traslado[0].impuesto = cfdv32.ComprobanteImpuestosTrasladoImpuesto.IVA;
                // Slot 0 carries the summed IVA with tasaiva; slot 1 is always an IVA entry with
                // rate and amount zero, and both are written even when no line has IVA.
                traslado[0].tasa = decimal.Parse(tasaiva.ToString("F2"));
                traslado[0].importe = decimal.Parse(ivaimp.ToString("F2"));
                traslado[1] = new cfdv32.ComprobanteImpuestosTraslado();
                traslado[1].impuesto = cfdv32.ComprobanteImpuestosTrasladoImpuesto.IVA;
                traslado[1].tasa = decimal.Parse("0");
                traslado[1].importe = decimal.Parse("0");
                //Detalle de los impuestos
                for (i = 0; i < tasasieps.Count; i++)
                {
                    traslado[i + 2] = new cfdv32.ComprobanteImpuestosTraslado();
                    traslado[i + 2].impuesto = cfdv32.ComprobanteImpuestosTrasladoImpuesto.IEPS;
                    // The IEPS rate is parsed from the double's default text while the amount goes
                    // through F2; a merged pair (8, 15) gives tasa 8 and importe 15.00.
                    traslado[i + 2].tasa = decimal.Parse(tasasieps[i][0].ToString());
                    traslado[i + 2].importe = decimal.Parse(tasasieps[i][1].ToString("F2"));
                }
                impuestos.Traslados = traslado;
                impuestos.totalImpuestosTrasladadosSpecified = true;
                // The transferred total is IVA plus IEPS, each rounded to cents; the hospedaje tax
                // is not part of it and appears only in the local-tax complement.
                impuestos.totalImpuestosTrasladados = decimal.Parse(ivaimp.ToString("F2")) + decimal.Parse(ieps.ToString("F2"));
                //Retenciones
                ArrayList arretenciones = new ArrayList();
                decimal retenidosimpuestos = decimal.Parse("0");
                cfdv32.ComprobanteImpuestosRetencion retenciones = new cfdv32.ComprobanteImpuestosRetencion();
                // ISR is listed before retained IVA; each retention is added only when its amount
                // is positive, and totalImpuestosRetenidos is written only when at least one was
                // added, as the sum of their amounts.
                if (isrimp > 0)
                {
                    retenciones = new cfdv32.ComprobanteImpuestosRetencion();
                    retenciones.impuesto = cfdv32.ComprobanteImpuestosRetencionImpuesto.ISR;
                    retenciones.importe = decimal.Parse(isrimp.ToString());
                    retenidosimpuestos += retenciones.importe;
                    arretenciones.Add(retenciones);
                }
                if (ivaretimp > 0)
                {
                    retenciones = new cfdv32.ComprobanteImpuestosRetencion();
                    retenciones.impuesto = cfdv32.ComprobanteImpuestosRetencionImpuesto.IVA;
                    retenciones.importe = decimal.Parse(ivaretimp.ToString());
                    retenidosimpuestos += retenciones.importe;
                    arretenciones.Add(retenciones);
                }
                if (arretenciones.Count > 0)
                {
                    impuestos.Retenciones = new cfdv32.ComprobanteImpuestosRetencion[arretenciones.Count];
                    for (i = 0; i < arretenciones.Count; i++)
                    {
                        impuestos.Retenciones[i] = (cfdv32.ComprobanteImpuestosRetencion)arretenciones[i];
                    }
                    impuestos.totalImpuestosRetenidosSpecified = true;
                    impuestos.totalImpuestosRetenidos = retenidosimpuestos;
                }
                //Calcular los impuestos locales
                cfdv32.ComprobanteComplemento ciplcomplemento = new cfdv32.ComprobanteComplemento();
                //Obtener las tasas del impuesto cedular
                tmptasa = 0;
                // The cédular pairs are merged by rate exactly like the IEPS pairs, after tmptasa
                // was reset to 0 so a value left by the IEPS pass cannot match.
                foreach (double[] item in tasascedularcalculado)
                {
                    for (int z = 0; z < tasascedular.Count; z++)
                    {
                        if (item[0] == tasascedular[z][0])
                        {
                            tasascedular[z][1] = tasascedular[z][1] + item[1];
                            tmptasa = item[0];
                        }
                    }
                    if (tmptasa != item[0])
                        tasascedular.Add(new double[] { item[0], item[1] });
                    tmptasa = item[0];
                }
                ImpuestosLocalesRetencionesLocales impretlocal = new ImpuestosLocalesRetencionesLocales();
                ArrayList arimpretlocal = new ArrayList();
                decimal totalretimp = decimal.Parse("0");
                // Each distinct cédular rate becomes one local retention named IMCD with its
                // amount rounded to cents, and TotaldeRetenciones sums those rounded amounts, so
                // the total always agrees with the listed lines.
                for (i = 0; i < tasascedular.Count; i++)
                {
                    impretlocal = new ImpuestosLocalesRetencionesLocales();
                    impretlocal.ImpLocRetenido = "IMCD";
                    impretlocal.Importe = decimal.Parse(tasascedular[i][1].ToString("F2"));
                    impretlocal.TasadeRetencion = decimal.Parse(tasascedular[i][0].ToString());
                    totalretimp += decimal.Parse(tasascedular[i][1].ToString("F2"));
                    arimpretlocal.Add(impretlocal);
                }
                //Obtener las tasas del ISH
                tmptasa = 0;
                // Hospedaje pairs are merged by rate the same way, again after resetting tmptasa.
                foreach (double[] item in tasasishcalculado)
                {
                    for (int z = 0; z < tasasish.Count; z++)
                    {
                        if (item[0] == tasasish[z][0])
                        {
                            tasasish[z][1] = tasasish[z][1] + item[1];
                            tmptasa = item[0];
                        }
                    }
                    if (tmptasa != item[0])
                        tasasish.Add(new double[] { item[0], item[1] });
                    tmptasa = item[0];
                }
                ImpuestosLocalesTrasladosLocales imptraslocal = new ImpuestosLocalesTrasladosLocales();
                ArrayList arimptraslocal = new ArrayList();
                decimal totaltraimp = decimal.Parse("0");
                // Each distinct hospedaje rate becomes one local transfer named ISH, and
                // TotaldeTraslados sums the rounded amounts.
                for (i = 0; i < tasasish.Count; i++)
                {
                    imptraslocal = new ImpuestosLocalesTrasladosLocales();
                    imptraslocal.ImpLocTrasladado = "ISH";
                    imptraslocal.Importe = decimal.Parse(tasasish[i][1].ToString("F2"));
                    imptraslocal.TasadeTraslado = decimal.Parse(tasasish[i][0].ToString());
                    totaltraimp += decimal.Parse(tasasish[i][1].ToString("F2"));
                    arimptraslocal.Add(imptraslocal);
                }
                // The ImpuestosLocales complement, version 1.0, is attached only when there is at
                // least one local retention or transfer; when only one kind exists, the other
                // array is still created, with no elements, and its total is zero.
                if (arimpretlocal.Count > 0 || arimptraslocal.Count > 0)
                {
                    ImpuestosLocales impuestoslocales = new ImpuestosLocales();
                    impuestoslocales.version = "1.0";
                    impuestoslocales.TotaldeRetenciones = totalretimp;
                    impuestoslocales.TotaldeTraslados = totaltraimp;
                    impuestoslocales.RetencionesLocales = new ImpuestosLocalesRetencionesLocales[arimpretlocal.Count];
                    for (i = 0; i < arimpretlocal.Count; i++)
                        impuestoslocales.RetencionesLocales[i] = (ImpuestosLocalesRetencionesLocales)arimpretlocal[i];
                    impuestoslocales.TrasladosLocales = new ImpuestosLocalesTrasladosLocales[arimptraslocal.Count];
                    for (i = 0; i < arimptraslocal.Count; i++)
                        impuestoslocales.TrasladosLocales[i] = (ImpuestosLocalesTrasladosLocales)arimptraslocal[i];
                    ciplcomplemento.ImpuestosLocales = new ImpuestosLocales[1];
                    ciplcomplemento.ImpuestosLocales[0] = impuestoslocales;
                }

                //Nomina
                if(nomina.Length > 0)
                {
                    //*********
                    Nomina nominaxml = new Nomina();

                    // The payroll complement, version 1.1, is built only when nomina is non-empty.
                    // Optional text fields are set when non-empty and optional numbers when above
                    // zero, each value-type field together with its Specified flag so the
                    // serializer writes it.
                    nominaxml.Version = "1.1";
                    //Patrón
                    if (nomina[(int)NominaEnum.RegistroPatronal].ToString() != string.Empty)
                        nominaxml.RegistroPatronal = nomina[(int)NominaEnum.RegistroPatronal].ToString();
                    //Empleado
                    nominaxml.NumEmpleado = nomina[(int)NominaEnum.NumEmpleado].ToString();
                    nominaxml.CURP = nomina[(int)NominaEnum.CURP].ToString();
                    // TipoRegimen must parse as an integer, and the three payment dates below must
                    // convert with Convert.ToDateTime, which reads them in the current culture.
                    nominaxml.TipoRegimen = int.Parse(nomina[(int)NominaEnum.TipoRegimen].ToString());
                    if (nomina[(int)NominaEnum.NumSeguridadSocial].ToString() != string.Empty)
                        nominaxml.NumSeguridadSocial = nomina[(int)NominaEnum.NumSeguridadSocial].ToString();
                    //Fechas
                    nominaxml.FechaPago = System.Convert.ToDateTime(nomina[(int)NominaEnum.FechaPago].ToString());
                    nominaxml.FechaInicialPago = System.Convert.ToDateTime(nomina[(int)NominaEnum.FechaInicialPago].ToString());
                    nominaxml.FechaFinalPago = System.Convert.ToDateTime(nomina[(int)NominaEnum.FechaFinalPago].ToString());
                    nominaxml.NumDiasPagados = decimal.Parse(nomina[(int)NominaEnum.NumDiasPagados].ToString());
                    //Datos opcionales
                    if (nomina[(int)NominaEnum.Departamento].ToString() != string.Empty)
                        nominaxml.Departamento = nomina[(int)NominaEnum.Departamento].ToString();
                    if (nomina[(int)NominaEnum.CLABE].ToString() != string.Empty)
                        nominaxml.CLABE = nomina[(int)NominaEnum.CLABE].ToString();
                    if (nomina[(int)NominaEnum.Banco].ToString() != string.Empty)
                    {
                        nominaxml.Banco = nomina[(int)NominaEnum.Banco].ToString();
                        nominaxml.BancoSpecified = true;
                    }
                    if (nomina[(int)NominaEnum.FechaInicioRelLaboral].ToString() != string.Empty)
                    {
                        nominaxml.FechaInicioRelLaboral = System.Convert.ToDateTime(nomina[(int)NominaEnum.FechaInicioRelLaboral].ToString());
                        nominaxml.FechaInicioRelLaboralSpecified = true;
                    }
                    // Antiguedad is always parsed, so it must hold an integer; 0 or less leaves
                    // the Antiguedad attribute out.
                    if (int.Parse(nomina[(int)NominaEnum.Antiguedad].ToString()) > 0)
                    {
                        nominaxml.Antiguedad = int.Parse(nomina[(int)NominaEnum.Antiguedad].ToString());
                        nominaxml.AntiguedadSpecified = true;
                    }
                    if (nomina[(int)NominaEnum.Puesto].ToString() != string.Empty)
                        nominaxml.Puesto = nomina[(int)NominaEnum.Puesto].ToString();
                    if (nomina[(int)NominaEnum.TipoContrato].ToString() != string.Empty)
                        nominaxml.TipoContrato = nomina[(int)NominaEnum.TipoContrato].ToString();
                    if (nomina[(int)NominaEnum.TipoJornada].ToString() != string.Empty)
                        nominaxml.TipoJornada = nomina[(int)NominaEnum.TipoJornada].ToString();
                    nominaxml.PeriodicidadPago = nomina[(int)NominaEnum.PeriodicidadPago].ToString();
                    if (decimal.Parse(nomina[(int)NominaEnum.SalarioBaseCotApor].ToString()) > 0)
                    {
                        nominaxml.SalarioBaseCotApor = decimal.Parse(nomina[(int)NominaEnum.SalarioBaseCotApor].ToString());
                        nominaxml.SalarioBaseCotAporSpecified = true;
                    }
                    if (int.Parse(nomina[(int)NominaEnum.RiesgoPuesto].ToString()) > 0)
                    {
                        nominaxml.RiesgoPuesto = int.Parse(nomina[(int)NominaEnum.RiesgoPuesto].ToString());
                        nominaxml.RiesgoPuestoSpecified = true;
                    }
                    if (decimal.Parse(nomina[(int)NominaEnum.SalarioDiarioIntegrado].ToString()) > 0)
                    {
                        nominaxml.SalarioDiarioIntegrado = decimal.Parse(nomina[(int)NominaEnum.SalarioDiarioIntegrado].ToString());
                        nominaxml.SalarioDiarioIntegradoSpecified = true;
                    }

                    // Each percepciones row becomes one Percepcion, and TotalGravado and
                    // TotalExento are the sums of the row amounts; rows of 1000/0 and 200/50 give
                    // 1200 and 50.
                    if (percepciones.Length > 0)
                    {
                        NominaPercepciones percepcionesxml = new NominaPercepciones();
                        percepcionesxml.Percepcion = new NominaPercepcionesPercepcion[percepciones.Length];
                        int n1 = 0;
                        decimal Percep, exceptoper;
                        Percep = 0;
                        exceptoper = 0;
                        foreach (object[] item in percepciones)
                        {
                            // Each row is copied into a five-slot array, so a row with more than
                            // five fields throws and a row with fewer leaves null slots that throw
                            // when read.
                            string[] detalleitem = new string[5];
                            x = 0;
                            foreach (object itemdetalle in item)
                            { detalleitem[x] = itemdetalle.ToString(); x++; }
                            NominaPercepcionesPercepcion percepcionitem = new NominaPercepcionesPercepcion();
                            percepcionitem.TipoPercepcion = detalleitem[(int)Percepcion.TipoPercepcion].ToString();
                            percepcionitem.Clave = detalleitem[(int)Percepcion.Clave].ToString();
                            percepcionitem.Concepto = detalleitem[(int)Percepcion.Concepto].ToString();
                            percepcionitem.ImporteGravado = decimal.Parse(detalleitem[(int)Percepcion.ImporteGravado].ToString());
                            percepcionitem.ImporteExento = decimal.Parse(detalleitem[(int)Percepcion.ImporteExento].ToString());
                            Percep += decimal.Parse(detalleitem[(int)Percepcion.ImporteGravado].ToString());
                            exceptoper += decimal.Parse(detalleitem[(int)Percepcion.ImporteExento].ToString());
                            percepcionesxml.Percepcion[n1] = percepcionitem;
                            n1++;
                        }

                        percepcionesxml.TotalExento = exceptoper;
                        percepcionesxml.TotalGravado = Percep;
                        nominaxml.Percepciones = percepcionesxml;
                    }

                    // Deducciones mirror percepciones: the same five-field layout read through
                    // Percepcion positions, with the gravado and exento totals summed the same
                    // way.
                    if (deducciones.Length > 0)
                    {
                        NominaDeducciones deduccionesxml = new NominaDeducciones();
                        deduccionesxml.Deduccion = new NominaDeduccionesDeduccion[deducciones.Length];
                        int n1 = 0;
                        decimal Ded, exceptoded;
                        Ded = 0;
                        exceptoded = 0;
                        foreach (object[] item in deducciones)
                        {
                            string[] detalleitem = new string[5];
                            x = 0;
                            foreach (object itemdetalle in item)
                            { detalleitem[x] = itemdetalle.ToString(); x++; }
                            NominaDeduccionesDeduccion percepcionitem = new NominaDeduccionesDeduccion();
                            percepcionitem.TipoDeduccion = detalleitem[(int)Percepcion.TipoPercepcion].ToString();
                            percepcionitem.Clave = detalleitem[(int)Percepcion.Clave].ToString();
                            percepcionitem.Concepto = detalleitem[(int)Percepcion.Concepto].ToString();
                            percepcionitem.ImporteGravado = decimal.Parse(detalleitem[(int)Percepcion.ImporteGravado].ToString());
                            percepcionitem.ImporteExento = decimal.Parse(detalleitem[(int)Percepcion.ImporteExento].ToString());
                            Ded += decimal.Parse(detalleitem[(int)Percepcion.ImporteGravado].ToString());
                            exceptoded += decimal.Parse(detalleitem[(int)Percepcion.ImporteExento].ToString());
                            deduccionesxml.Deduccion[n1] = percepcionitem;
                            n1++;
                        }

                        deduccionesxml.TotalExento = exceptoded;
                        deduccionesxml.TotalGravado = Ded;
                        nominaxml.Deducciones = deduccionesxml;
                    }

                    // Each disability row becomes one NominaIncapacidad, kept in input order.
                    if (incapacidades.Length > 0)
                    {
                        NominaIncapacidad[] incapacidadxml = new NominaIncapacidad[incapacidades.Length];
                        int n1 = 0;
                        foreach (object[] item in incapacidades)
                        {
                            string[] detalleitem = new string[3];
                            x = 0;
                            foreach (object itemdetalle in item)
                            { detalleitem[x] = itemdetalle.ToString(); x++; }
                            NominaIncapacidad incapaxml = new NominaIncapacidad();
                            incapaxml.DiasIncapacidad = decimal.Parse(detalleitem[(int)Incapacidad.DiasIncapacidad].ToString());
                            incapaxml.TipoIncapacidad = int.Parse(detalleitem[(int)Incapacidad.TipoIncapacidad].ToString());
                            incapaxml.Descuento = decimal.Parse(detalleitem[(int)Incapacidad.Descuento].ToString());
                            incapacidadxml[n1] = incapaxml;
                            n1++;
                        }
                        nominaxml.Incapacidades = incapacidadxml;
                    }

                    if (horasextras.Length > 0)
                    {
                        NominaHorasExtra[] horasxml = new NominaHorasExtra[horasextras.Length];
                        int n1 = 0;
                        foreach (object[] item in horasextras)
                        {
                            string[] detalleitem = new string[4];
                            x = 0;
                            foreach (object itemdetalle in item)
                            { detalleitem[x] = itemdetalle.ToString(); x++; }
                            NominaHorasExtra horasxmlitem = new NominaHorasExtra();
                            horasxmlitem.Dias = int.Parse(detalleitem[(int)HorasExtra.Dias].ToString());
                            // Only the exact text Dobles gives double hours; dobles in lower case
                            // or any other text becomes Triples.
                            horasxmlitem.TipoHoras = detalleitem[(int)HorasExtra.TipoHoras].ToString() == "Dobles" ? NominaHorasExtraTipoHoras.Dobles : NominaHorasExtraTipoHoras.Triples;
                            horasxmlitem.HorasExtra = int.Parse(detalleitem[(int)HorasExtra.HorasExtra].ToString());
                            horasxmlitem.ImportePagado = decimal.Parse(detalleitem[(int)HorasExtra.ImportePagado].ToString());
                            horasxml[n1] = horasxmlitem;
                            n1++;
                        }
                        nominaxml.HorasExtras = horasxml;
                    }
                    //****************
                    ciplcomplemento.Nomina = new Nomina[1];
                    // The complement holds a single Nomina element; the same Complemento object
                    // also carries ImpuestosLocales when local taxes exist.
                    ciplcomplemento.Nomina[0] = nominaxml;
                }
                //*********************************************************

                // Se añaden los items del comprobante
                comprobante.Receptor = Receptor;
                // Complemento is attached even when neither ImpuestosLocales nor Nomina was set,
                // so the checks after serialization always have an object to inspect.
                comprobante.Emisor = em;
                comprobante.Conceptos = conceptos;
                comprobante.Impuestos = impuestos;
                comprobante.Complemento = ciplcomplemento;
                // Se serializa la factura
                XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();
                // The prefixes registered here are the ones the serializer writes for these four
                // namespaces; the text rewrites below depend on the implocal and nomina prefixes.
                xsn.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                xsn.Add("cfdi", "http://www.sat.gob.mx/cfd/3");
                xsn.Add("implocal", "http://www.sat.gob.mx/implocal");
                xsn.Add("nomina", "http://www.sat.gob.mx/nomina");

                // The writer creates or overwrites nombrearchivo as indented UTF-8 and is closed
                // before the file is reopened as text below.
                XmlTextWriter textWriter = new XmlTextWriter(nombrearchivo, Encoding.UTF8);
                textWriter.Formatting = Formatting.Indented;
                XmlSerializer serializer = new XmlSerializer(typeof(cfdv32.Comprobante));
                serializer.Serialize(textWriter, comprobante, xsn);//crear archivo XML
                textWriter.Close();
                //Cambiar el texto 
                if (comprobante.Complemento.ImpuestosLocales != null)
                {
                    // With local taxes present, the file is re-read as text: bare ImpuestosLocales
                    // tags are removed, the cfdi prefix on that element becomes implocal, then the
                    // first opening tag without attributes (27 characters) and the last closing
                    // tag (28 characters) are cut, so one wrapper level disappears and only an
                    // opening tag that has attributes remains.
                    string _archivoxml = string.Empty;
                    using (StreamReader sr = new StreamReader(nombrearchivo))
                    { _archivoxml = sr.ReadToEnd(); }

                    string _archivoxmlcpionlinea = string.Empty;
                    _archivoxmlcpionlinea = _archivoxml.Replace("<ImpuestosLocales>", "").Replace("cfdi:ImpuestosLocales", "implocal:ImpuestosLocales");
                    if (_archivoxmlcpionlinea.IndexOf("<implocal:ImpuestosLocales>") > -1)
                        _archivoxmlcpionlinea = _archivoxmlcpionlinea.Remove(_archivoxmlcpionlinea.IndexOf("<implocal:ImpuestosLocales>"), 27);
                    _archivoxmlcpionlinea = _archivoxmlcpionlinea.Remove(_archivoxmlcpionlinea.LastIndexOf("</implocal:ImpuestosLocales>"), 28);
                    File.WriteAllText(nombrearchivo, _archivoxmlcpionlinea, Encoding.UTF8);
                }

                //Cambiar NÓMINA
                if (comprobante.Complemento.Nomina != null)
                {
                    // The payroll pass does the same with the 15-character opening and
                    // 16-character closing nomina:Nomina tags, working on the file already
                    // rewritten by the local-tax pass.
                    string _archivoxml = string.Empty;
                    using (StreamReader sr = new StreamReader(nombrearchivo))
                    { _archivoxml = sr.ReadToEnd(); }

                    string _archivoxmlcpionlinea = string.Empty;
                    _archivoxmlcpionlinea = _archivoxml.Replace("<cfdi:Nomina>", "").Replace("cfdi:Nomina", "nomina:Nomina");
                    if (_archivoxmlcpionlinea.IndexOf("<nomina:Nomina>") > -1)
                        _archivoxmlcpionlinea = _archivoxmlcpionlinea.Remove(_archivoxmlcpionlinea.IndexOf("<nomina:Nomina>"), 15);
                    _archivoxmlcpionlinea = _archivoxmlcpionlinea.Remove(_archivoxmlcpionlinea.LastIndexOf("</nomina:Nomina>"), 16);
                    File.WriteAllText(nombrearchivo, _archivoxmlcpionlinea, Encoding.UTF8);
                }
				// An empty string signals success; any other return value is failure text.
				return "";
			}
			catch (Exception ex)
			{
                // Failure text is the stack trace immediately followed by the exception message,
                // with no separator.
                return ex.StackTrace + ex.Message;
			}
		}
		#endregion
		#region ValidarContrasenaKey
		/// <summary>
		/// Checks a password against an encrypted private key file by decrypting the key and
		/// signing an empty byte string. It returns a two-element array of a status code and a
		/// Spanish message: 1 when signing succeeds, 0 when the failure message contains Bad Data,
		/// and 2 for an empty password or any other failure.
		/// </summary>
		public object[] ValidarContrasenaKey(string ruta, string contrasena)
		{
			try
			{
				// An empty password returns code 2 without reading the file; a null one passes
				// this test and throws at ToCharArray, which the outer catch also reports as code
				// 2.
				if (contrasena != string.Empty)
				{
					// The password is copied character by character into a SecureString because
					// the decryption chain takes it in that form.
					SecureString secpswd = new SecureString();
					secpswd.Clear();
					char[] pswdchars = contrasena.ToCharArray();
					foreach (char c in pswdchars)
					{
						secpswd.AppendChar(c);
					}

					try
					{
						// ReadAllBytes loads the whole key file; a missing or unreadable file
						// throws here and is reported with code 2 unless its message contains Bad
						// Data.
						byte[] encprivkey = System.IO.File.ReadAllBytes(ruta);
						// A file that does not match the expected layout makes
						// DecodeEncryptedPrivateKeyInfo return null, and SignData then throws a
						// NullReferenceException, which lands in the code 2 branch rather than the
						// wrong-password one.
						RSACryptoServiceProvider rsa = DecodeEncryptedPrivateKeyInfo(encprivkey, secpswd);
						SHA1CryptoServiceProvider sh = new SHA1CryptoServiceProvider();
						// The SHA-1 signature of empty input only shows that the decrypted key can
						// be used; the resulting text is not returned.
						byte[] s = rsa.SignData(Encoding.UTF8.GetBytes(""), sh);
						string signature = Convert.ToBase64String(s);
					}
					catch (Exception ex)
					{
						// A decryption failure whose message contains Bad Data is treated as a
						// wrong password and reported with code 0.
						if (ex.Message.Contains("Bad Data"))
							return new object[] { "0", "La contraseña de la llave privada(.key) NO es correcta." };
						else
							return new object[] { "2", "Falla al validar la contraseña [" + ex.StackTrace + ". Descripción : " + ex.Message + "]" };
					}
					return new object[] { "1", "La contraseña de la llave privada(.key) es correcta." };
				}
				else
					return new object[] { "2", "La contraseña esta vacia." };
			}
			catch (Exception ex)
			{
				return new object[] { "2", "Falla al validar la contraseña [" + ex.StackTrace + ". Descripción : " + ex.Message + "]" };
			}
		}

		#endregion

		#region Desencriptar llave y contraseña - GetUsa RSA _good version
		/// <summary>
		/// Walks the DER bytes of the encrypted key container in a fixed order, comparing three
		/// identifier blocks byte for byte and extracting the salt, iteration count, IV and
		/// encrypted blob, then passes those to DecryptPBDK2 and the plaintext to
		/// DecodePrivateKeyInfo. A layout mismatch returns null; exceptions from reading or
		/// decrypting propagate to the caller, and the reader is closed in every case.
		/// </summary>
		private static RSACryptoServiceProvider DecodeEncryptedPrivateKeyInfo(byte[] encpkcs8, SecureString secpswd)
		{
			// encrypted pkcs #8 (aka RSA private key blob).
			// Algorithm securityAlgorithm (AlgorithmIdentifier typically Triple DES)
			// encryption algorithm ASN.1 blob. (typically 10 bytes)
			// Structure is ObjId for EncrAlg + Nonce or Salt + IV as Octet String
			//
			// Concatenate rest to form PBE structure
			//
			byte[] pkcs8des3ObjId = new byte[]
			{0x06, 0x09, 0x2a, 0x86, 0x48, 0x86, 0xf7, 0x0d, 0x01, 0x05, 0x0d};
			byte[] pkcs8pbeWithMD5AndRC2 = new byte[]
			{0x06, 0x09, 0x2a, 0x86, 0x48, 0x86, 0xf7, 0x0d, 0x01, 0x05, 0x0c};
			byte[] pkcs8rc2Cbc = new byte[]
			{0x06, 0x08, 0x2a, 0x86, 0x48, 0x86, 0xf7, 0x0d, 0x03, 0x07};
			byte[] DERPrivateKeyId = new byte[10];
			byte[] OID = new byte[11];

			System.IO.MemoryStream ms = new System.IO.MemoryStream(encpkcs8);
			System.IO.BinaryReader binr = new System.IO.BinaryReader(ms);
			byte bt = 0;
			ushort twobytes = 0;
			try
			{
				// read as Littleendian
				twobytes = binr.ReadUInt16();
				// Reading two bytes little-endian turns a tag 0x30 followed by 0x81 into 0x8130,
				// and 0x30 followed by 0x82 into 0x8230; the matching branch then skips the one or
				// two length bytes. This outer header must take one of these long forms or the
				// method returns null.
				if (twobytes == 0x8130)
				{
					binr.ReadByte();// advance 1 byte
				}
				else if (twobytes == 0x8230)
				{
					binr.ReadInt16();// advance 2 bytes
				}
				else
				{
					return null;
				}
				// Inner headers also accept the short form: for bytes 30 1D the value 0x1D30
				// matches neither branch, but tag and length were both already consumed, so the
				// reader is at the content either way.
				twobytes = binr.ReadUInt16();
				if (twobytes == 0x8130)
				{
					binr.ReadByte();// advance 1 byte
				}
				else if (twobytes == 0x8230)
				{
					binr.ReadInt16();// advance 2 bytes
				}
				// These 11 bytes, tag and length included, must equal pkcs8des3ObjId exactly, or
				// the method returns null.
				OID = binr.ReadBytes(11);
				if (!CompareBytearrays(OID, pkcs8des3ObjId))
				{
					return null;
				}
				// Two more sequence headers are passed over before the second identifier block,
				// which must equal pkcs8pbeWithMD5AndRC2.
				twobytes = binr.ReadUInt16();
				if (twobytes == 0x8130)
				{
					binr.ReadByte();// advance 1 byte
				}
				else if (twobytes == 0x8230)
				{
					binr.ReadInt16();// advance 2 bytes
				}
				twobytes = binr.ReadUInt16();
				if (twobytes == 0x8130)
				{
					binr.ReadByte();// advance 1 byte
				}
				else if (twobytes == 0x8230)
				{
					binr.ReadInt16();// advance 2 bytes
				}
				OID = binr.ReadBytes(11);
				if (!CompareBytearrays(OID, pkcs8pbeWithMD5AndRC2))
				{
					return null;
				}
				twobytes = binr.ReadUInt16();
				if (twobytes == 0x8130)
				{
					binr.ReadByte();// advance 1 byte
				}
				else if (twobytes == 0x8230)
				{
					binr.ReadInt16();// advance 2 bytes
				}
				// The salt is read as tag 0x04, a single length byte and that many bytes.
				bt = binr.ReadByte();
				if (bt != 0x04)
				{
					return null;
				}
				int saltsize = binr.ReadByte();
				byte[] salt = binr.ReadBytes(saltsize);
				if (verbose)
				{
					showBytes("Salt for pbkd", salt);
				}
				bt = binr.ReadByte();
				// Tag 0x02 introduces the iteration count, stored in one or two big-endian bytes.
				if (bt != 0x02)
				{
					return null;
				}
				//-------  data read
				int itbytes = binr.ReadByte();
				int iterations;
				// C# evaluates operands left to right, so in the two-byte case the first byte read
				// is the high one: 08 00 gives 256 × 8 + 0 = 2048. Any other length byte returns
				// null.
				if (itbytes == 0x01)
					iterations = binr.ReadByte();
				else if (itbytes == 0x02)
					iterations = 256 * binr.ReadByte() + binr.ReadByte();
				else
					return null;
				if (verbose)
				{
					Console.WriteLine("PBKD2 iterations {0}", iterations);
				}
				twobytes = binr.ReadUInt16();
				if (twobytes == 0x8130)
				{
					binr.ReadByte();// advance 1 byte
				}
				else if (twobytes == 0x8230)
				{
					binr.ReadInt16();// advance 2 bytes
				}
				// These 10 bytes must equal pkcs8rc2Cbc exactly.
				DERPrivateKeyId = binr.ReadBytes(10);
				if (!CompareBytearrays(DERPrivateKeyId, pkcs8rc2Cbc))
				{
					return null;
				}
				bt = binr.ReadByte();
				if (bt != 0x04)
				{
					return null;
				}
				// The IV size comes from one length byte, and those bytes become the Triple DES IV
				// in DecryptPBDK2.
				int IVsize = binr.ReadByte();
				byte[] IV = binr.ReadBytes(IVsize);
				if (verbose)
				{
					showBytes("IV for des-EDE3-CBC", IV);
				}
				bt = binr.ReadByte();
				if (bt != 0x04)
				{
					return null;
				}
				// The blob length is short form (the byte itself), 0x81 plus one byte, or 0x82
				// plus two big-endian bytes; 04 AA after 0x82 gives 256 × 4 + 170 = 1194.
				bt = binr.ReadByte();
				int encblobsize;
				if (bt == 0x81)
				{
					encblobsize = binr.ReadByte();
				}
				else if (bt == 0x82)
				{
					encblobsize = 256 * binr.ReadByte() + binr.ReadByte();
				}
				else
				{
					encblobsize = bt;
				}

				byte[] encryptedPrivateKeyInfo = binr.ReadBytes(encblobsize);
				//---------  remaining encrypted PKCS #8 data , typically 1194 bytes.

				byte[] pkcs8data = DecryptPBDK2(encryptedPrivateKeyInfo, salt, IV, secpswd, iterations);
				if (pkcs8data == null)
					return null; // probably bad passwd, but could be mis-parse

				RSACryptoServiceProvider RSA = DecodePrivateKeyInfo(pkcs8data);
				return RSA;
			}
			catch (Exception exp)
			{
				throw exp;
			}
			finally
			{
				binr.Close();
			}
		}

		/// <summary>
		/// Returns true only when both arrays have the same length and equal bytes at every
		/// position; two empty arrays compare equal. A short read near the end of a stream gives a
		/// shorter array and therefore false.
		/// </summary>
		private static bool CompareBytearrays(byte[] a, byte[] b)
		{
			if (a.Length != b.Length)
				return false;
			int i = 0;
			foreach (byte c in a)
			{
				if (c != b[i])
					return false;
				i++;
			}
			return true;
		}

		/// <summary>
		/// Derives a 24-byte Triple DES key from the password and salt with Rfc2898DeriveBytes at
		/// the given iteration count, decrypts edata with the given IV in TripleDES's default CBC
		/// mode, and returns the plaintext. Exceptions, including a padding failure from a wrong
		/// password, propagate to the caller.
		/// </summary>
		private static byte[] DecryptPBDK2(byte[] edata, byte[] salt, byte[] IV, SecureString secpswd, int iterations)
		{
			CryptoStream decrypt = null;
			IntPtr unmanagedPswd = IntPtr.Zero;
			// One byte is allocated per password character, matching the ANSI copy below for
			// single-byte characters.
			byte[] psbytes = new byte[secpswd.Length];
			// SecureStringToGlobalAllocAnsi copies the characters into unmanaged memory,
			// Marshal.Copy moves them into psbytes, and ZeroFreeGlobalAllocAnsi clears and
			// releases the unmanaged copy before any key derivation starts.
			unmanagedPswd = System.Runtime.InteropServices.Marshal.SecureStringToGlobalAllocAnsi(secpswd);
			System.Runtime.InteropServices.Marshal.Copy(unmanagedPswd, psbytes, 0, psbytes.Length);
			System.Runtime.InteropServices.Marshal.ZeroFreeGlobalAllocAnsi(unmanagedPswd);

			try
			{
				Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(psbytes, salt, iterations);
				TripleDES decAlg = TripleDES.Create();
				// One GetBytes(24) call supplies the full three-part Triple DES key.
				decAlg.Key = pdb.GetBytes(24);
				decAlg.IV = IV;
				MemoryStream memstr = new MemoryStream();
				decrypt = new CryptoStream(memstr, decAlg.CreateDecryptor(), CryptoStreamMode.Write);
				decrypt.Write(edata, 0, edata.Length);
				decrypt.Flush();
				// Closing writes the final block and removes the padding; a wrong key normally
				// leaves invalid padding, which throws at this point rather than returning wrong
				// bytes.
				decrypt.Close(); // this is REQUIRED.
				byte[] cleartext = memstr.ToArray();
				return cleartext;
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// Show the byte array in a readable format.
		/// </summary>
		/// <param name="info">Label for the output.</param>
		/// <param name="data">Byte array.</param>
		private static void showBytes(String info, byte[] data)
		{
			Console.WriteLine("{0}  [{1} bytes]", info, data.Length);

			// i runs from 1 so that i % 16 == 0 breaks the line after every sixteenth byte; each
			// byte prints as two uppercase hex digits.
			for (int i = 1; i <= data.Length; i++)
			{
				Console.Write("{0:X2}  ", data[i - 1]);
				if (i % 16 == 0)
					Console.WriteLine();
			}

			Console.WriteLine("\n\n");
		}

		/// <summary>
		/// Get password from prompt
		/// </summary>
		/// <param name="prompt"></param>
		/// <returns></returns>
		private static SecureString GetSecPswd(string prompt)
		{
			// Reads a masked password from the console. Enter and Escape both end input and return
			// what was typed so far, Backspace removes the last character, and other keys are
			// accepted only when Char.IsLetterOrDigit or Char.IsSymbol holds, up to 20 characters;
			// so $ or + is accepted while punctuation such as ! or @ beeps.
			SecureString securePwd = new SecureString();
			Console.ForegroundColor = ConsoleColor.Gray;
			Console.Write(prompt);
			Console.ForegroundColor = ConsoleColor.Magenta;
			// wait until enter is pressed
			while (true)
			{
				ConsoleKeyInfo k = Console.ReadKey(true);
				if (k.Key == ConsoleKey.Enter)
				{
					Console.ForegroundColor = ConsoleColor.Gray;
					Console.WriteLine();
					return securePwd;
				}
				if (k.Key == ConsoleKey.Backspace)
				{
					if (securePwd.Length > 0)
					{
						// The cursor moves back one column, a space overwrites the asterisk, and
						// the cursor moves back again so the next asterisk lands in the same
						// place.
						Console.SetCursorPosition(Console.CursorLeft - 1, Console.CursorTop);
						Console.Write(" ");
						Console.SetCursorPosition(Console.CursorLeft - 1, Console.CursorTop);
						securePwd.RemoveAt(securePwd.Length - 1);
					}
				}
				else if (k.Key == ConsoleKey.Escape)
				{
					Console.ForegroundColor = ConsoleColor.Gray;
					Console.WriteLine();
					return securePwd;
				}
				else
				{
					// always block non-alphanumeric characters 
					if (Char.IsLetterOrDigit(k.KeyChar) || Char.IsSymbol(k.KeyChar))
					{
						if (securePwd.Length < 20)
						{
							// update the pswd string.
							securePwd.AppendChar(k.KeyChar);
							// mask the pwd onscreen
							Console.Write("*");
						}
						else
						{
							Console.Beep();
						}
					}
					else
					{
						Console.Beep();
					}
				}
			}
		}

		/// <summary>
		/// Unwraps the decrypted container: a long-form outer sequence header, a version that must
		/// read 02 01 00, a 15-byte algorithm block equal to SeqOID, then an octet string whose
		/// content, taken as every byte left in the stream, goes to DecodeRSAPrivateKey. Any
		/// mismatch or exception returns null.
		/// </summary>
		private static RSACryptoServiceProvider DecodePrivateKeyInfo(byte[] pkcs8)
		{
			byte[] SeqOID = { 0x30, 0x0D, 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01, 0x05, 0x00 };
			byte[] seq = new byte[15];

			// ---- Set up stream to parse the ASN.1 encoded SecureKey blob ----------------
			MemoryStream mem = new MemoryStream(pkcs8);
			int lenstream = (int)mem.Length;
			BinaryReader binr = new BinaryReader(mem);    //wrap Memory Stream with BinaryReader for easy reading
			byte bt = 0;
			ushort twobytes = 0;

			try
			{
				twobytes = binr.ReadUInt16();
				if (twobytes == 0x8130) //data read as little endian order (actual data order for Sequence is 30 81)
				{
					binr.ReadByte(); //advance 1 byte
				}
				else if (twobytes == 0x8230)
					binr.ReadInt16(); //advance 2 bytes
				else
					return null;

				bt = binr.ReadByte();
				if (bt != 0x02) //expect integer
					return null;

				twobytes = binr.ReadUInt16();

				// Read little-endian, 0x0001 is the byte pair 01 00: a length of one and a version
				// value of zero.
				if (twobytes != 0x0001)
					return null;

				seq = binr.ReadBytes(15);		//read the Sequence OID
				if (!CompareBytearrays(seq, SeqOID))    //make sure Sequence for OID is correct
					return null;

				bt = binr.ReadByte();
				if (bt != 0x04) //expect an Octet string 
					return null;

				// The octet-string length bytes are skipped, not used; the key is read as
				// everything from the current position to the end of the stream.
				bt = binr.ReadByte();		//read next byte, or next 2 bytes is  0x81 or 0x82; otherwise bt is the byte count
				if (bt == 0x81)
					binr.ReadByte();		// data size in next byte
				else if (bt == 0x82)
					binr.ReadUInt16();  // data size in next 2 bytes

				byte[] rsaprivkey = binr.ReadBytes((int)(lenstream - mem.Position));	// read the bytes for the RSA Private Key
				RSACryptoServiceProvider rsacsp = DecodeRSAPrivateKey(rsaprivkey);
				return rsacsp;
			}
			catch (Exception)
			{
				return null;
			}
			finally { binr.Close(); }
		}

		/// <summary>
		/// Reads the key sequence, requires the version bytes 02 01 00, then reads eight integers
		/// in the order Modulus, Exponent, D, P, Q, DP, DQ, InverseQ, loads them into a new
		/// RSACryptoServiceProvider and returns it. Any mismatch or exception returns null.
		/// </summary>
		private static RSACryptoServiceProvider DecodeRSAPrivateKey(byte[] privkey)
		{
			byte[] MODULUS, E, D, P, Q, DP, DQ, IQ;

			// ---------  Set up stream to decode the asn.1 encoded RSA private key  ------
			MemoryStream mem = new MemoryStream(privkey);
			BinaryReader binr = new BinaryReader(mem);  //wrap Memory Stream with BinaryReader for easy reading
			byte bt = 0;
			ushort twobytes = 0;
			int elems = 0;
			try
			{
				twobytes = binr.ReadUInt16();
				if (twobytes == 0x8130) //data read as little endian order (actual data order for Sequence is 30 81)
				{
					binr.ReadByte(); //advance 1 byte
				}
				else if (twobytes == 0x8230)
					binr.ReadInt16();	//advance 2 bytes
				else
					return null;

				twobytes = binr.ReadUInt16();
				// 0x0102 is the byte pair 02 01 read little-endian, an integer tag with length
				// one; the next byte is the version value and must be zero.
				if (twobytes != 0x0102)	//version number
					return null;
				bt = binr.ReadByte();
				if (bt != 0x00)
					return null;


				//------  all private key components are Integer sequences ----
				elems = GetIntegerSize(binr);
				// GetIntegerSize leaves the reader on the first non-zero content byte of each
				// integer, so ReadBytes with its count takes exactly the significant bytes.
				MODULUS = binr.ReadBytes(elems);

				elems = GetIntegerSize(binr);
				E = binr.ReadBytes(elems);

				elems = GetIntegerSize(binr);
				D = binr.ReadBytes(elems);

				elems = GetIntegerSize(binr);
				P = binr.ReadBytes(elems);

				elems = GetIntegerSize(binr);
				Q = binr.ReadBytes(elems);

				elems = GetIntegerSize(binr);
				DP = binr.ReadBytes(elems);

				elems = GetIntegerSize(binr);
				DQ = binr.ReadBytes(elems);

				elems = GetIntegerSize(binr);
				IQ = binr.ReadBytes(elems);

				// This line prints on every call; only the component dumps below depend on
				// verbose.
				Console.WriteLine("showing components ..");
				if (verbose)
				{
					showBytes("\nModulus", MODULUS);
					showBytes("\nExponent", E);
					showBytes("\nD", D);
					showBytes("\nP", P);
					showBytes("\nQ", Q);
					showBytes("\nDP", DP);
					showBytes("\nDQ", DQ);
					showBytes("\nIQ", IQ);
				}

				// ------- create RSACryptoServiceProvider instance and initialize with public key -----
				RSACryptoServiceProvider RSA = new RSACryptoServiceProvider();
				RSAParameters RSAparams = new RSAParameters();
				RSAparams.Modulus = MODULUS;
				RSAparams.Exponent = E;
				RSAparams.D = D;
				RSAparams.P = P;
				RSAparams.Q = Q;
				RSAparams.DP = DP;
				RSAparams.DQ = DQ;
				RSAparams.InverseQ = IQ;
				// ImportParameters loads the private components, so the returned provider can
				// sign, which is what ValidarContrasenaKey relies on.
				RSA.ImportParameters(RSAparams);
				return RSA;
			}
			catch (Exception)
			{
				return null;
			}
			finally { binr.Close(); }
		}

		/// <summary>
		/// Reads an integer header and returns the content length minus any leading zero bytes,
		/// leaving the reader on the first non-zero byte. A tag other than 0x02 returns 0 after
		/// consuming only that tag byte.
		/// </summary>
		private static int GetIntegerSize(BinaryReader binr)
		{
			byte bt = 0;
			byte lowbyte = 0x00;
			byte highbyte = 0x00;
			int count = 0;
			bt = binr.ReadByte();
			if (bt != 0x02)		//expect integer
				return 0;
			bt = binr.ReadByte();

			if (bt == 0x81)
				count = binr.ReadByte();	// data size in next byte
			else
				if (bt == 0x82)
				{
					highbyte = binr.ReadByte(); // data size in next 2 bytes
					lowbyte = binr.ReadByte();
					// Two-byte lengths arrive high byte first and are packed little-endian into an
					// Int32: 01 01 gives 257.
					byte[] modint = { lowbyte, highbyte, 0x00, 0x00 };
					count = BitConverter.ToInt32(modint, 0);
				}
				else
				{
					count = bt;		// we already have the data size
				}


			// DER puts a zero before a positive integer whose top bit is set; such zeros are
			// skipped and subtracted, so a 257-byte modulus starting with 00 comes back as 256.
			// The loop reads one byte past the last zero, hence the seek back.
			while (binr.ReadByte() == 0x00)
			{   //remove high order zeros in data
				count -= 1;
			}
			binr.BaseStream.Seek(-1, SeekOrigin.Current);       //last ReadByte wasn't a removed zero, so back up a byte
			return count;
		}
		#endregion

        #region Enciptar y desencriptar cadenas
        /// <summary>
        /// Encripta un string
        /// </summary>
        /// <param name="Cadena">Cadena a encriptar</param>
        /// <returns></returns>
        public string Encriptar(
            string Cadena, 
            string Clave, 
            string Valor, 
            int Iteraciones, 
            string Vector, 
            int Tamaño)
        {
            //Arreglo de bytes de vectores de inicialización
            byte[] ArregloVector = System.Text.Encoding.ASCII.GetBytes(Vector);
            //Arreglo de bytes para el valor
            byte[] ArregloValor = System.Text.Encoding.ASCII.GetBytes(Valor);
            //Arreglo de bytes para la cadena a encriptar
            byte[] ArregloCadena = System.Text.Encoding.UTF8.GetBytes(Cadena);
            //Inicializar 
            string CadenaEncriptar = string.Empty;
            // Derives Tamaño / 8 key bytes from Clave with Rfc2898DeriveBytes, using the ASCII
            // bytes of Valor as salt, and encrypts the UTF-8 bytes of Cadena with Rijndael in CBC
            // mode using the ASCII bytes of Vector as IV; the result is Base64. Tamaño 256 gives a
            // 32-byte key. Valor must give at least eight bytes, the vector must match
            // RijndaelManaged's default 128-bit block (16 ASCII characters), and the key size must
            // be one Rijndael accepts, or an exception is thrown.
            try
            {
                //Obtener la clave
                System.Security.Cryptography.Rfc2898DeriveBytes Clave1 = 
                    new System.Security.Cryptography.Rfc2898DeriveBytes(
                        Clave, 
                        ArregloValor, 
                        Iteraciones);
                //Descompone una clave y la convierte en un arreglo de bytes
                byte[] ArregloClave = Clave1.GetBytes(Tamaño / 8);
                System.Security.Cryptography.RijndaelManaged Encriptador = 
                    new System.Security.Cryptography.RijndaelManaged();
                //Modo de encripcación
                Encriptador.Mode = System.Security.Cryptography.CipherMode.CBC;
                //Encriptar los datos
                System.Security.Cryptography.ICryptoTransform Datos =
                Encriptador.CreateEncryptor(ArregloClave, ArregloVector);
                //Establecer un arreglo de memoria
                System.IO.MemoryStream ArregloMemoria = new System.IO.MemoryStream();
                //Guardar la información
                System.Security.Cryptography.CryptoStream Cadena1 =
                    new System.Security.Cryptography.CryptoStream(
                        ArregloMemoria, 
                        Datos, 
                        System.Security.Cryptography.CryptoStreamMode.Write);
                //Escribir
                Cadena1.Write(ArregloCadena, 0, ArregloCadena.Length);
                //Escribir la cadena encriptada en la memoria
                Cadena1.FlushFinalBlock();
                //Convertir en arreglo 
                byte[] ArregloCodificado = ArregloMemoria.ToArray();
                //Limpiar objetos
                ArregloMemoria.Close();
                // FlushFinalBlock has already written the padded last block, so ArregloCodificado
                // holds the complete ciphertext before the streams are closed.
                Cadena1.Close();
                //Regresar el texto en base 64
                CadenaEncriptar = System.Convert.ToBase64String(ArregloCodificado);
                return CadenaEncriptar;
            }
            catch (Exception ex)
            {
                //Mandar excepción
                throw ex;
            }
        }

        /// <summary>
        /// Desencripta una cadena
        /// </summary>
        /// <param name="Cadena"></param>
        /// <returns></returns>
        public string Desencriptar(
            string Cadena, 
            string Clave, 
            string Valor, 
            int Iteraciones, 
            string Vector, 
            int Llave)
        {
            //Arreglo de bytes de vectores de inicialización
            byte[] ArregloVector = System.Text.Encoding.ASCII.GetBytes(Vector);
            //Arreglo de bytes para el valor
            byte[] ArregloValor = System.Text.Encoding.ASCII.GetBytes(Valor);
            //Inicializar 
            string CadenaEncriptar = string.Empty;
            // Reverses Encriptar: the same Clave, Valor, Iteraciones and Vector, with Llave equal
            // to Encriptar's Tamaño, reproduce the key and IV. Cadena is Base64-decoded,
            // decrypted, and the bytes read are turned back into UTF-8 text. A different key or
            // altered text normally fails the padding check and throws, and the exception reaches
            // the caller.
            try
            {
                //Decodificar la cadena de base 64
                byte[] ArregloCadena = System.Convert.FromBase64String(Cadena);
                //Obtener la clave
                System.Security.Cryptography.Rfc2898DeriveBytes Clave1 = 
                    new System.Security.Cryptography.Rfc2898DeriveBytes(
                        Clave, 
                        ArregloValor, 
                        Iteraciones);
                //Descompone una clave y la convierte en un arreglo de bytes
                byte[] ArregloClave = Clave1.GetBytes(Llave / 8);
                //Desencriptar los datos
                System.Security.Cryptography.RijndaelManaged Encriptador = 
                    new System.Security.Cryptography.RijndaelManaged();
                Encriptador.Mode = System.Security.Cryptography.CipherMode.CBC; //Modo de encripcación
                // Plaintext is never longer than its ciphertext, so the buffer sized to
                // ArregloCadena.Length below is large enough, and Contador limits the decoded text
                // to the bytes the read actually produced.
                System.Security.Cryptography.ICryptoTransform Datos =
                Encriptador.CreateDecryptor(ArregloClave, ArregloVector);
                //Establecer un arreglo de memoria
                System.IO.MemoryStream ArregloMemoria = new System.IO.MemoryStream(ArregloCadena);
                //Leer la información
                System.Security.Cryptography.CryptoStream Cadena1 =
                    new System.Security.Cryptography.CryptoStream(
                        ArregloMemoria, 
                        Datos, 
                        System.Security.Cryptography.CryptoStreamMode.Read);
                //Obtener los bytes
                byte[] ArregloDecodificado = new byte[ArregloCadena.Length];
                //Decodificar
                int Contador = Cadena1.Read(
                    ArregloDecodificado, 0, 
                    ArregloDecodificado.Length);
                //Limpiar objetos
                ArregloMemoria.Close();
                Cadena1.Close();
                //Regresar el texto
                CadenaEncriptar = System.Text.Encoding.UTF8.GetString(ArregloDecodificado, 0, Contador);
                return CadenaEncriptar;
            }
            catch (Exception ex)
            {
                //Mandar excepción
                throw ex;
            }
        }
        #endregion
    }
}
