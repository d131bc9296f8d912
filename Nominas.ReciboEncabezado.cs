/*
 * Builds the pieces of a payroll receipt PDF as iTextSharp tables: a company header with a logo,
 * an employee block and a pay-period block, each returned as a PdfPTable locked to 550 points wide
 * for a caller to add to a document. GenerarImagen turns stored image bytes into a PDF image and
 * falls back to embedded resources when none are stored; GenerarEncabezado calls it for the logo.
 * The methods keep no state between calls; they only read the info objects passed in. Each one
 * reports any exception through Funcion.MensajeCronox and rethrows it, and always resets the
 * cursor and calls Funcion.FlushMemory on the way out.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using Ionic.Zip;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using BarcodeLib;
using iTextSharp.text;
using iTextSharp.text.pdf;
using PribeZa;
using Font = iTextSharp.text.Font;


namespace PribeZa
{
    public partial class Nominas : FormularioNomina
    {
        #region METODOS

        /// <summary>
        /// Returns an iTextSharp image from the given bytes, or from an embedded resource when the
        /// bytes are null. Only the stored-bytes path uses porcentaje and left alignment; both
        /// fallbacks are centered at a fixed 50 percent. For example, GenerarImagen(null, 80,
        /// false) yields the logotipo resource at 50 percent, not 80. The codigo flag matters only
        /// when bytesImagen is null.
        /// </summary>
        public iTextSharp.text.Image GenerarImagen(byte[] bytesImagen, int porcentaje, bool codigo)
        {
            try
            {
                // Only a null reference triggers the fallback. A non-null array, even an empty
                // one, is passed straight to Image.GetInstance.
                if (bytesImagen != null)
                {
                    iTextSharp.text.Image imagenGenerada = iTextSharp.text.Image.GetInstance(bytesImagen);
                    imagenGenerada.Alignment = Element.ALIGN_LEFT;
                    imagenGenerada.ScalePercent(porcentaje);
                    return imagenGenerada;
                }
                else
                {
                    // codigo picks the resource: true gives the CBB image and false gives the
                    // logotipo image. The header passes false, so it gets the logo fallback.
                    if (codigo)
                    {
                        // ImageConverter serializes the resource Bitmap into a byte array so it
                        // can go through the same Image.GetInstance call as stored bytes.
                        bytesImagen = new ImageConverter().ConvertTo(PribeZa.Properties.Resources.CBB, typeof(byte[])) as byte[];
                        iTextSharp.text.Image imagenGenerada = iTextSharp.text.Image.GetInstance(bytesImagen);
                        imagenGenerada.Alignment = Element.ALIGN_CENTER;
                        imagenGenerada.ScalePercent(50);
                        return imagenGenerada;
                    }
                    else
                    {
                        // Same conversion as the CBB branch. Only the resource differs, so both
                        // fallbacks come out centered at 50 percent.
                        bytesImagen = new ImageConverter().ConvertTo(PribeZa.Properties.Resources.logotipo, typeof(byte[])) as byte[];
                        iTextSharp.text.Image imagenGenerada = iTextSharp.text.Image.GetInstance(bytesImagen);
                        imagenGenerada.Alignment = Element.ALIGN_CENTER;
                        imagenGenerada.ScalePercent(50);
                        return imagenGenerada;
                    }
                }
            }
            catch (Exception error)
            {
                // The exception is shown to the user with its stack trace and message, tagged as
                // unexpected, before it is rethrown. When this runs inside GenerarEncabezado, the
                // outer catch reports the same failure a second time.
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
                throw error;
            }
            finally
            {
                // This runs on success too. Because GenerarEncabezado calls this method, the
                // cursor is reset and memory flushed once here and again when the header finishes.
                Cursor.Current = Cursors.Default;
                Funcion.FlushMemory();
            }
        }

        /// <summary>
        /// Lays out the receipt header as a 7-column table. Column 1 holds the logo spanning five
        /// rows, so every other row has to fill exactly the remaining 6 columns. Company data comes
        /// from Sistema and the receipt's series, folio, payment date and certificate number come
        /// from NominaE. Null string fields concatenate as empty text, and a failure in any step is
        /// reported and rethrown.
        /// </summary>
        public PdfPTable GenerarEncabezado(ConfiguracionGeneralInfo Sistema, NominaElectronicaInfo NominaE)
        {
            try
            {
                // The column count must match the width array below. SetWidths fails if the array
                // length differs from the count given here.
                PdfPTable tablaEncabezado = new PdfPTable(7);
                tablaEncabezado.TotalWidth = 550;
                // Widths are relative and sum to 12.5, so with the locked 550-point total each 2.0
                // column is 88 points and each 1.5 column is 66 points (4 × 88 + 3 × 66 = 550).
                float[] medidaCeldasEncabezado = { 2.0f, 1.5f, 2f, 1.5f, 2f, 1.5f, 2f };
                tablaEncabezado.SetWidths(medidaCeldasEncabezado);
                tablaEncabezado.LockedWidth = true;

                // Scale 50 applies only when Sistema.Logotipo has bytes. A null logo falls back to
                // the embedded logotipo resource.
                iTextSharp.text.Image logotipo = GenerarImagen(Sistema.Logotipo, 50, false);

                // With the fit flag set to true, the cell scales the image to its own width, the
                // 88-point first column less the 1-point side paddings.
                PdfPCell celdaLogo = new PdfPCell(logotipo, true);
                // Rowspan 5 must equal the number of rows added after it. The rows that follow
                // each fill 6 columns: name (6); RFC, registro patronal and receipt pairs (6);
                // address label plus 3-wide value plus date pair (6); expedition label plus 3-wide
                // value plus certificate pair (6); fiscal regime label plus 5-wide value (6).
                // Changing any colspan shifts every later cell.
                celdaLogo.Rowspan = 5;
                celdaLogo.PaddingLeft = 1f;
                celdaLogo.PaddingRight = 1f;
                celdaLogo.VerticalAlignment = Element.ALIGN_MIDDLE;
                tablaEncabezado.AddCell(celdaLogo);

                // The company name takes the whole first row beside the logo, so it is the only
                // 9-point bold text. All labels and values below use 7 point.
                PdfPCell celdaNombre = new PdfPCell(new iTextSharp.text.Paragraph(Sistema.Nombre, FontFactory.GetFont("Arial", 9f, iTextSharp.text.Font.BOLD)));
                celdaNombre.Colspan = 6;
                tablaEncabezado.AddCell(celdaNombre);
                // Cells from here on come in label/value pairs: the label is 7-point bold Arial
                // and the value is 7-point regular.
                PdfPCell celdaRFC = new PdfPCell(new iTextSharp.text.Paragraph("R.F.C.", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaEncabezado.AddCell(celdaRFC);
                PdfPCell celdaRFC_V = new PdfPCell(new iTextSharp.text.Paragraph(Sistema.RFC, FontFactory.GetFont("Arial", 7f)));
                tablaEncabezado.AddCell(celdaRFC_V);
                PdfPCell celdaRegistro = new PdfPCell(new iTextSharp.text.Paragraph("Registro Patronal", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaEncabezado.AddCell(celdaRegistro);
                PdfPCell celdaRegistro_V = new PdfPCell(new iTextSharp.text.Paragraph(Sistema.RegistroPatronal, FontFactory.GetFont("Arial", 7f)));
                tablaEncabezado.AddCell(celdaRegistro_V);
                PdfPCell celdaNomina = new PdfPCell(new iTextSharp.text.Paragraph("Recibo de Nómina", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaEncabezado.AddCell(celdaNomina);
                // Series and folio are joined with a single space. If both are null, the cell
                // shows just that space.
                PdfPCell celdaNomina_V = new PdfPCell(new iTextSharp.text.Paragraph(NominaE.Serie + " " + NominaE.Folio, FontFactory.GetFont("Arial", 7f)));
                tablaEncabezado.AddCell(celdaNomina_V);
                // Address parts are joined with single spaces whether or not they have content. An
                // empty interior number leaves a double space in the printed address.
                string domicilio = Sistema.Direccion + " " + Sistema.NoExterior + " " + Sistema.NoInterior + " " + Sistema.Colonia + " " + Sistema.CodigoPostal + " " + Sistema.Ciudad + " " + Sistema.Estado + " " + Sistema.Pais;
                PdfPCell celdaDomicilio = new PdfPCell(new iTextSharp.text.Paragraph("Domicilio", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaEncabezado.AddCell(celdaDomicilio);
                PdfPCell celdaDomicilio_V = new PdfPCell(new iTextSharp.text.Paragraph(domicilio, FontFactory.GetFont("Arial", 7f)));
                // A colspan of 3 plus the label fills 4 of the 6 columns, leaving room for exactly
                // one more label/value pair on this row.
                celdaDomicilio_V.Colspan = 3;
                tablaEncabezado.AddCell(celdaDomicilio_V);

                PdfPCell celdaFecha = new PdfPCell(new iTextSharp.text.Paragraph("Fecha", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaEncabezado.AddCell(celdaFecha);
                // Renders day, full month name and year separated by slashes, plus 24-hour time.
                // The month name comes from the current thread culture, so it follows the
                // machine's language settings.
                PdfPCell celdaFecha_V = new PdfPCell(new iTextSharp.text.Paragraph(NominaE.FechaPago.ToString("dd/MMMM/yyyy HH:mm"), FontFactory.GetFont("Arial", 7f)));
                tablaEncabezado.AddCell(celdaFecha_V);

                // The place of issue reuses Sistema.Pais from the address, but takes city and
                // state from the branch fields.
                string expedicion = Sistema.CiudadSuc + " " + Sistema.EstadoSuc + " " + Sistema.Pais;
                PdfPCell celdaExpedicion = new PdfPCell(new iTextSharp.text.Paragraph("Expedición", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaEncabezado.AddCell(celdaExpedicion);
                PdfPCell celdaExpedicion_V = new PdfPCell(new iTextSharp.text.Paragraph(expedicion, FontFactory.GetFont("Arial", 7f)));
                // Same 1 + 3 split as the address row, so the certificate pair that follows
                // completes the 6 columns.
                celdaExpedicion_V.Colspan = 3;
                tablaEncabezado.AddCell(celdaExpedicion_V);

                PdfPCell celdaNoCertificado = new PdfPCell(new iTextSharp.text.Paragraph("No. Certificado", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaEncabezado.AddCell(celdaNoCertificado);
                PdfPCell celdaCertificado_V = new PdfPCell(new iTextSharp.text.Paragraph(NominaE.NoCertificadoDigital, FontFactory.GetFont("Arial", 7f)));
                tablaEncabezado.AddCell(celdaCertificado_V);

                PdfPCell celdaRegimen = new PdfPCell(new iTextSharp.text.Paragraph("Régimen Fiscal", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaEncabezado.AddCell(celdaRegimen);
                PdfPCell celdaRegimen_V = new PdfPCell(new iTextSharp.text.Paragraph(Sistema.RegimenFiscal, FontFactory.GetFont("Arial", 7f)));
                // The 5-wide value plus its label closes the fifth row beside the logo. A shorter
                // span would leave that row incomplete, and iTextSharp does not render an
                // unfinished last row by default.
                celdaRegimen_V.Colspan = 5;
                tablaEncabezado.AddCell(celdaRegimen_V);
                return tablaEncabezado;
            }
            catch (Exception error)
            {
                // Reports the failure, including one already reported by GenerarImagen, and
                // rethrows it so the caller does not receive a partial table.
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
                throw error;
            }
            finally
            {
                // Runs on both success and failure, after GenerarImagen's own reset has already
                // run.
                Cursor.Current = Cursors.Default;
                Funcion.FlushMemory();
            }
        }

        /// <summary>
        /// Builds the employee block as a 6-column table with a shaded title row followed by three
        /// rows of three label/value pairs. The fiscal regime shown is text looked up from
        /// Empleado.Regimen rather than the raw code.
        /// </summary>
        public PdfPTable GenerarEmpleado(EmpleadoInfo Empleado)
        {
            try
            {
                // Starts empty so any code not listed below prints a blank regime cell.
                string regimenF = string.Empty;
                // Matches exact strings "2" through "10". There is no default branch, so "1",
                // "11", a padded value like "02", or null all leave regimenF empty without raising
                // an error.
                switch (Empleado.Regimen)
                {
                    case "2":
                        regimenF = "Sueldos y Salarios";
                        break;
                    case "3":
                        regimenF = "Jubilados";
                        break;
                    case "4":
                        regimenF = "Pensionados";
                        break;
                    case "5":
                        regimenF = "Asimilados a Salarios, Miembros de las Sociedades Cooperativas de Producción";
                        break;
                    case "6":
                        regimenF = "Asimilados a Salarios, Integrantes de Sociedades y Asociaciones Civiles";
                        break;
                    case "7":
                        regimenF = "Asimilados a Salarios, Miembros de Consejos Directivos, Vigilancia, Consultivos, Honorarios a Administradores, Comisarios y Gerentes Generales";
                        break;
                    case "8":
                        regimenF = "Asimilados a Salarios, Actividad Empresarial (Comisionistas)";
                        break;
                    case "9":
                        regimenF = "Asimilados a Salarios, Honorarios Asimilados a Salarios";
                        break;
                    case "10":
                        regimenF = "Asimilados a Salarios, Ingresos Acciones o Títulos Valor";
                        break;
                }
                // The layout assumes 6 columns. Every row below adds up to 6, counting colspans.
                PdfPTable tablaEmpleado = new PdfPTable(6);
                tablaEmpleado.TotalWidth = 550;
                // Label columns weigh 1 and value columns 2, out of a total of 9. That gives about
                // 61.1 points per label and 122.2 points per value in the 550-point table.
                float[] medidaCeldasEmpleado = { 1.0f, 2f, 1f, 2f, 1f, 2f  };
                tablaEmpleado.SetWidths(medidaCeldasEmpleado);
                tablaEmpleado.LockedWidth = true;

                // The title spans all 6 columns so it forms a row of its own. BaseColor.LightGray
                // shades it to set it apart from the data rows.
                PdfPCell celdaDatEmp = new PdfPCell(new iTextSharp.text.Paragraph("INFORMACIÓN DEL EMPLEADO", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                celdaDatEmp.Colspan = 6;
                celdaDatEmp.BackgroundColor = BaseColor.LightGray; //Sombreado
                tablaEmpleado.AddCell(celdaDatEmp);

                PdfPCell celdaNoEmpleado = new PdfPCell(new iTextSharp.text.Paragraph("No. Empleado", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaEmpleado.AddCell(celdaNoEmpleado);
                // NumeroEmpleado goes through ToString; the other employee fields are used as
                // stored.
                PdfPCell celdaNoEmpleado_V = new PdfPCell(new iTextSharp.text.Paragraph(Empleado.NumeroEmpleado.ToString(), FontFactory.GetFont("Arial", 7f)));
                tablaEmpleado.AddCell(celdaNoEmpleado_V);
                PdfPCell celdaNombre = new PdfPCell(new iTextSharp.text.Paragraph("Nombre", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaEmpleado.AddCell(celdaNombre);
                PdfPCell celdaNombre_V = new PdfPCell(new iTextSharp.text.Paragraph(Empleado.Nombre, FontFactory.GetFont("Arial", 7f)));
                tablaEmpleado.AddCell(celdaNombre_V);
                PdfPCell celdaRFC = new PdfPCell(new iTextSharp.text.Paragraph("R.F.C.", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaEmpleado.AddCell(celdaRFC);
                PdfPCell celdaRFC_V = new PdfPCell(new iTextSharp.text.Paragraph(Empleado.RFC, FontFactory.GetFont("Arial", 7f)));
                tablaEmpleado.AddCell(celdaRFC_V);
                PdfPCell celdaCURP = new PdfPCell(new iTextSharp.text.Paragraph("C.U.R.P.", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaEmpleado.AddCell(celdaCURP);
                PdfPCell celdaCURP_V = new PdfPCell(new iTextSharp.text.Paragraph(Empleado.CURP, FontFactory.GetFont("Arial", 7f)));
                tablaEmpleado.AddCell(celdaCURP_V);
                PdfPCell celdaNss = new PdfPCell(new iTextSharp.text.Paragraph("NSS", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaEmpleado.AddCell(celdaNss);
                PdfPCell celdaNss_V = new PdfPCell(new iTextSharp.text.Paragraph(Empleado.SeguroSocial, FontFactory.GetFont("Arial", 7f)));
                tablaEmpleado.AddCell(celdaNss_V);
                PdfPCell celdaDepartamento = new PdfPCell(new iTextSharp.text.Paragraph("Departamento", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaEmpleado.AddCell(celdaDepartamento);
                PdfPCell celdaDepartamento_V = new PdfPCell(new iTextSharp.text.Paragraph(Empleado.Departamento, FontFactory.GetFont("Arial", 7f)));
                tablaEmpleado.AddCell(celdaDepartamento_V);
                PdfPCell celdaPuesto = new PdfPCell(new iTextSharp.text.Paragraph("Puesto", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaEmpleado.AddCell(celdaPuesto);
                PdfPCell celdaPuesto_V = new PdfPCell(new iTextSharp.text.Paragraph(Empleado.Puesto, FontFactory.GetFont("Arial", 7f)));
                tablaEmpleado.AddCell(celdaPuesto_V);
                // Puesto takes the first two columns of the last row, so this label sits in column
                // 3.
                PdfPCell celdaRegimen = new PdfPCell(new iTextSharp.text.Paragraph("Régimen Fiscal", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaEmpleado.AddCell(celdaRegimen);
                PdfPCell celdaRegimen_V = new PdfPCell(new iTextSharp.text.Paragraph(regimenF, FontFactory.GetFont("Arial", 7f)));
                // Colspan 3 fills columns 4 to 6 and completes the final row. This leaves the
                // regime text three times the width of a normal value cell.
                celdaRegimen_V.Colspan = 3;
                tablaEmpleado.AddCell(celdaRegimen_V);
                return tablaEmpleado;
            }
            catch (Exception error)
            {
                // Reports and rethrows, as in the other builders.
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
                throw error;
            }
            finally
            {
                // Reset and flush happen whether the table was built or not.
                Cursor.Current = Cursors.Default;
                Funcion.FlushMemory();
            }
        }

        /// <summary>
        /// Builds the pay-period block: a shaded title, then rows covering the period dates, paid
        /// days, hire date, seniority, contract, shift, payment method, salaries, CLABE and bank.
        /// Seniority is computed here in weeks, and the bank code is turned into a "code-name"
        /// label. Payment dates come from NominaE and everything else from Empleado.
        /// </summary>
        public PdfPTable GenerarPeriodo(EmpleadoInfo Empleado, NominaElectronicaInfo NominaE)
        {
            try
            {
                double antiguedad = 0;
                // TimeSpan.Days is an int, so dividing by 7 is integer division that truncates
                // toward zero before the result becomes a double. For example, 100 days gives 14
                // and -10 days gives -1. A hire date after the payment date therefore gives a
                // negative count.
                double dias = (NominaE.FechaPago - Empleado.FechaIngreso).Days / 7;
                // Rounds to zero decimals. Since the quotient is already a whole number, the value
                // printed is the truncated week count.
                antiguedad = Math.Round(dias, 0);

                // Stays empty when the code has no match, so the bank cell prints blank.
                string banco=string.Empty;

                // Keys are three-digit strings with leading zeros, so "2" or "2 " will not match
                // "002". Each matched label repeats the code, then a hyphen and the bank name.
                // There is no default branch.
                switch (Empleado.Banco)
                {
                    case "002":
                        banco = "002-BANAMEX";
                        break;
                    case "006":
                        banco = "006-BANCOMEXT";
                        break;
                    case "009":
                        banco = "009-BANOBRAS";
                        break;
                    case "012":
                        banco = "012-BBVA BANCOMER";
                        break;
                    case "014":
                        banco = "014-SANTANDER";
                        break;
                    case "019":
                        banco = "019-BANJERCITO";
                        break;
                    case "021":
                        banco = "021-HSBC";
                        break;
                    case "030":
                        banco = "030-BAJIO";
                        break;
                    case "032":
                        banco = "032-IXE";
                        break;
                    case "036":
                        banco = "036-INBURSA";
                        break;
                    case "037":
                        banco = "037-INTERACCIONES";
                        break;
                    case "042":
                        banco = "042-MIFEL";
                        break;
                    case "044":
                        banco = "044-SCOTIABANK";
                        break;
                    case "058":
                        banco = "058-BANREGIO";
                        break;
                    case "059":
                        banco = "059-INVEX";
                        break;
                    case "060":
                        banco = "060-BANSI";
                        break;
                    case "062":
                        banco = "062-AFIRME";
                        break;
                    case "072":
                        banco = "072-BANORTE";
                        break;
                    case "102":
                        banco = "102-THE ROYAL BANK";
                        break;
                    case "103":
                        banco = "103-AMERICAN EXPRESS";
                        break;
                    case "106":
                        banco = "106-BAMSA";
                        break;
                    case "108":
                        banco = "108-TOKYO";
                        break;
                    case "110":
                        banco = "110-JP MORGAN";
                        break;
                    case "112":
                        banco = "112-BMONEX";
                        break;
                    case "113":
                        banco = "113-VE POR MAS";
                        break;
                    case "116":
                        banco = "116-ING";
                        break;
                    case "124":
                        banco = "124-DEUTSCHE";
                        break;
                    case "126":
                        banco = "126-CREDIT SUISSE";
                        break;
                    case "127":
                        banco = "127-AZTECA";
                        break;
                    case "128":
                        banco = "128-AUTOFIN";
                        break;
                    case "129":
                        banco = "129-BARCLAYS";
                        break;
                    case "130":
                        banco = "130-COMPARTAMOS";
                        break;
                    case "131":
                        banco = "131-BANCO FAMSA";
                        break;
                    case "132":
                        banco = "132-BMULTIVA";
                        break;
                    case "133":
                        banco = "133-ACTINVER";
                        break;
                    case "134":
                        banco = "134-WAL-MART";
                        break;
                    case "135":
                        banco = "135-NAFIN";
                        break;
                    case "136":
                        banco = "136-INTERBANCO";
                        break;
                    case "137":
                        banco = "137-BANCOPPEL";
                        break;
                    case "138":
                        banco = "138-ABC CAPITAL";
                        break;
                    case "139":
                        banco = "139-UBS BANK";
                        break;
                    case "140":
                        banco = "140-CONSUBANCO";
                        break;
                    case "141":
                        banco = "141-VOLKSWAGEN";
                        break;
                    case "143":
                        banco = "143-CIBANCO";
                        break;
                    case "145":
                        banco = "145-BBASE";
                        break;
                    case "166":
                        banco = "166-BANSEFI";
                        break;
                    case "168":
                        banco = "168-HIPOTECARIA FEDERAL";
                        break;
                    case "600":
                        banco = "600-MONEXCB";
                        break;
                    case "601":
                        banco = "601-GBM";
                        break;
                    case "602":
                        banco = "602-MASARI";
                        break;
                    case "605":
                        banco = "605-VALUE";
                        break;
                    case "606":
                        banco = "606-ESTRUCTURADORES";
                        break;
                    case "607":
                        banco = "607-TIBER";
                        break;
                    case "608":
                        banco = "608-VECTOR";
                        break;
                    case "610":
                        banco = "610-B&B";
                        break;
                    case "614":
                        banco = "614-ACCIVAL";
                        break;
                    case "615":
                        banco = "615-MERRILL LYNCH";
                        break;
                    case "616":
                        banco = "616-FINAMEX";
                        break;
                    case "617":
                        banco = "617-VALMEX";
                        break;
                    case "618":
                        banco = "618-UNICA";
                        break;
                    case "619":
                        banco = "619-MAPFRE";
                        break;
                    case "620":
                        banco = "620-PROFUTURO";
                        break;
                    case "621":
                        banco = "621-CB ACTINVER";
                        break;
                    case "622":
                        banco = "622-OACTIN";
                        break;
                    case "623":
                        banco = "623-SKANDIA";
                        break;
                    case "626":
                        banco = "626-CBDEUTSCHE";
                        break;
                    case "627":
                        banco = "627-ZURICH";
                        break;
                    case "628":
                        banco = "628-ZURICHVI";
                        break;
                    case "629":
                        banco = "629-SU CASITA";
                        break;
                    case "630":
                        banco = "630-CB INTERCAM";
                        break;
                    case "631":
                        banco = "631-CI BOLSA";
                        break;
                    case "632":
                        banco = "632-BULLTICK CB";
                        break;
                    case "633":
                        banco = "633-STERLING";
                        break;
                    case "634":
                        banco = "634-FINCOMUN";
                        break;
                    case "636":
                        banco = "636-HDI SEGUROS";
                        break;
                    case "637":
                        banco = "637-ORDER";
                        break;
                    case "638":
                        banco = "638-AKALA";
                        break;
                    case "640":
                        banco = "640-CB JPMORGAN";
                        break;
                    case "642":
                        banco = "642-REFORMA";
                        break;
                    case "646":
                        banco = "646-STP";
                        break;
                    case "647":
                        banco = "647-TELECOMM";
                        break;
                    case "648":
                        banco = "648-EVERCORE";
                        break;
                    case "649":
                        banco = "649-SKANDIA";
                        break;
                    case "651":
                        banco = "651-SEGMTY";
                        break;
                    case "652":
                        banco = "652-ASEA";
                        break;
                    case "653":
                        banco = "653-KUSPIT";
                        break;
                    case "655":
                        banco = "655-SOFIEXPRESS";
                        break;
                    case "656":
                        banco = "656-UNAGRA";
                        break;
                    case "659":
                        banco = "659-OPCIONES EMPRESARIALES DEL NOROESTE";
                        break;
                    case "901":
                        banco = "901-CLS";
                        break;
                    case "902":
                        banco = "902-INDEVAL";
                        break;
                    // The order of cases has no effect; each string key is matched on its own.
                    case "670":
                        banco = "670-LIBERTAD";
                        break;
                }
                
                // Same 6-column, 1/2 weighted grid as the employee table, so the two blocks line
                // up when stacked.
                PdfPTable tablaPeriodo = new PdfPTable(6);
                tablaPeriodo.TotalWidth = 550;
                float[] medidaCeldasPeriodo = { 1.0f, 2f, 1f, 2f, 1f, 2f };
                tablaPeriodo.SetWidths(medidaCeldasPeriodo);
                tablaPeriodo.LockedWidth = true;

                // The full-width shaded title row mirrors the employee block's heading.
                PdfPCell celdaInfoPer = new PdfPCell(new iTextSharp.text.Paragraph("INFORMACIÓN DEL PERIODO", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                celdaInfoPer.Colspan = 6;
                celdaInfoPer.BackgroundColor = BaseColor.LightGray; //Sombreado
                tablaPeriodo.AddCell(celdaInfoPer);

                PdfPCell celdaFechaP = new PdfPCell(new iTextSharp.text.Paragraph("Fecha Pago", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaPeriodo.AddCell(celdaFechaP);
                // These dates use no time component, unlike the header date. The month name
                // follows the current culture.
                PdfPCell celdaFechaP_V = new PdfPCell(new iTextSharp.text.Paragraph(NominaE.FechaPago.ToString("dd/MMMM/yyyy"), FontFactory.GetFont("Arial", 7f)));
                tablaPeriodo.AddCell(celdaFechaP_V);
                PdfPCell celdaFechaI = new PdfPCell(new iTextSharp.text.Paragraph("Fecha Inicio", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaPeriodo.AddCell(celdaFechaI);
                PdfPCell celdaFechaI_V = new PdfPCell(new iTextSharp.text.Paragraph(NominaE.FechaInicio.ToString("dd/MMMM/yyyy"), FontFactory.GetFont("Arial", 7f)));
                tablaPeriodo.AddCell(celdaFechaI_V);
                PdfPCell celdaFechaF = new PdfPCell(new iTextSharp.text.Paragraph("Fecha Fin", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaPeriodo.AddCell(celdaFechaF);
                PdfPCell celdaFechaF_V = new PdfPCell(new iTextSharp.text.Paragraph(NominaE.FechaFin.ToString("dd/MMMM/yyyy"), FontFactory.GetFont("Arial", 7f)));
                tablaPeriodo.AddCell(celdaFechaF_V);
                PdfPCell celdaDiasP = new PdfPCell(new iTextSharp.text.Paragraph("Días Pagados", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaPeriodo.AddCell(celdaDiasP);
                // Total_Dias is printed with its default ToString, so its decimal formatting
                // depends on its type and the current culture.
                PdfPCell celdaDiasP_V = new PdfPCell(new iTextSharp.text.Paragraph(NominaE.Total_Dias.ToString(), FontFactory.GetFont("Arial", 7f)));
                tablaPeriodo.AddCell(celdaDiasP_V);
                PdfPCell celdaFechI = new PdfPCell(new iTextSharp.text.Paragraph("Fecha Ingreso", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaPeriodo.AddCell(celdaFechI);
                PdfPCell celdaFechI_V = new PdfPCell(new iTextSharp.text.Paragraph(Empleado.FechaIngreso.ToString("dd/MMMM/yyyy"), FontFactory.GetFont("Arial", 7f)));
                tablaPeriodo.AddCell(celdaFechI_V);
                PdfPCell celdaAntig = new PdfPCell(new iTextSharp.text.Paragraph("Antigüedad", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaPeriodo.AddCell(celdaAntig);
                // Appends the unit to the truncated week count from above, for example "14
                // semanas".
                PdfPCell celdaAntig_V = new PdfPCell(new iTextSharp.text.Paragraph(antiguedad.ToString() + " semanas", FontFactory.GetFont("Arial", 7f)));
                tablaPeriodo.AddCell(celdaAntig_V);
                PdfPCell celdaContr = new PdfPCell(new iTextSharp.text.Paragraph("Contrato", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaPeriodo.AddCell(celdaContr);
                PdfPCell celdaContr_V = new PdfPCell(new iTextSharp.text.Paragraph(Empleado.TipoContrato, FontFactory.GetFont("Arial", 7f)));
                tablaPeriodo.AddCell(celdaContr_V);
                PdfPCell celdaJorn = new PdfPCell(new iTextSharp.text.Paragraph("Jornada", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaPeriodo.AddCell(celdaJorn);
                PdfPCell celdaJorn_V = new PdfPCell(new iTextSharp.text.Paragraph(Empleado.TipoJornada, FontFactory.GetFont("Arial", 7f)));
                tablaPeriodo.AddCell(celdaJorn_V);
                PdfPCell celdaMetodo = new PdfPCell(new iTextSharp.text.Paragraph("Método de Pago", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaPeriodo.AddCell(celdaMetodo);
                PdfPCell celdaMetodo_V = new PdfPCell(new iTextSharp.text.Paragraph(Empleado.FormaPagoRecibo, FontFactory.GetFont("Arial", 7f)));
                tablaPeriodo.AddCell(celdaMetodo_V);
                PdfPCell celdaSueldo = new PdfPCell(new iTextSharp.text.Paragraph("Salario Base", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaPeriodo.AddCell(celdaSueldo);
                // "C2" formats as currency with two decimals, taking the symbol and separators
                // from the current culture.
                PdfPCell celdaSueldo_V = new PdfPCell(new iTextSharp.text.Paragraph(Empleado.SueldoBase.ToString("C2"), FontFactory.GetFont("Arial", 7f)));
                tablaPeriodo.AddCell(celdaSueldo_V);
                PdfPCell celdaSDiario = new PdfPCell(new iTextSharp.text.Paragraph("Salario Diario", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaPeriodo.AddCell(celdaSDiario);
                PdfPCell celdaSDiario_V = new PdfPCell(new iTextSharp.text.Paragraph(Empleado.SueldoDiario.ToString("C2"), FontFactory.GetFont("Arial", 7f)));
                tablaPeriodo.AddCell(celdaSDiario_V);
                PdfPCell celdaFPago = new PdfPCell(new iTextSharp.text.Paragraph("Forma de Pago", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaPeriodo.AddCell(celdaFPago);
                // This value is a constant, not taken from either info object, so every receipt
                // shows the same payment form.
                PdfPCell celdaFPago_V = new PdfPCell(new iTextSharp.text.Paragraph("Pago en una sola exhibición", FontFactory.GetFont("Arial", 7f)));
                tablaPeriodo.AddCell(celdaFPago_V);
                PdfPCell celdaClabe = new PdfPCell(new iTextSharp.text.Paragraph("CLABE", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaPeriodo.AddCell(celdaClabe);
                // CLABE and its label fill the first two columns of the last row; the bank pair
                // completes it.
                PdfPCell celdaClabe_V = new PdfPCell(new iTextSharp.text.Paragraph(Empleado.Clabe, FontFactory.GetFont("Arial", 7f)));
                tablaPeriodo.AddCell(celdaClabe_V);
                PdfPCell celdaBanco = new PdfPCell(new iTextSharp.text.Paragraph("Banco", FontFactory.GetFont("Arial", 7f, iTextSharp.text.Font.BOLD)));
                tablaPeriodo.AddCell(celdaBanco);
                PdfPCell celdaBanco_V = new PdfPCell(new iTextSharp.text.Paragraph(banco, FontFactory.GetFont("Arial", 7f)));
                // Colspan 3 completes the sixth row. Shortening it would leave the row incomplete,
                // and iTextSharp skips an unfinished final row by default.
                celdaBanco_V.Colspan = 3;
                tablaPeriodo.AddCell(celdaBanco_V);
                return tablaPeriodo;
            }
            catch (Exception error)
            {
                // Errors in the date math or the table build are reported and rethrown; no partial
                // table is returned.
                Funcion.MensajeCronox(error.StackTrace, error.Message, MensajeTipoCronox.Inesperado);
                throw error;
            }
            finally
            {
                // Restores the default cursor and flushes memory on every exit from this method.
                Cursor.Current = Cursors.Default;
                Funcion.FlushMemory();
            }
        }
        #endregion
    }
}
