/*
 * Builds the sections of a printed payroll receipt as iTextSharp tables from a
 * NominaElectronicaInfo, and writes a signed XML cancellation request. Each Generar method builds
 * and returns one table and keeps no state between calls; the only shared inputs are application
 * settings and the WinForms cursor. Every line amount is Gravado + Exento, so the totals in
 * GenerarPercepciones and GenerarTotales agree for the same data. On failure, each table builder
 * passes the stack trace and message to Funcion.MensajeCronox and then rethrows.
 * GenerarXMLCancelacionKonesh serializes a cancellation object to a file, reloads it, signs it and
 * overwrites the same file, returning true or false instead of throwing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Web;
using System.Net.Mail;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using iTextSharp.text.pdf;
using iTextSharp.text;
using Ionic.Zip;
using System.Net.Mime;

namespace PribeZa
{
    public partial class Nominas : FormularioNomina
    {
        #region Nomina Eletrónica
        /// <summary>
        /// Returns a two-column table with the perceptions detail on the left and the deductions
        /// detail on the right. Each detail is a nested four-column table that ends in a bold total
        /// row.
        /// </summary>
        public PdfPTable GenerarPercepciones(NominaElectronicaInfo NominaE)
        {
            try
            {
                // The outer table's first row holds the two section titles, and its second row
                // holds the two nested detail tables.
                PdfPTable tblTotal = new PdfPTable(2);
                // The column widths sum to 600 points, and iTextSharp turns that into a width
                // percentage of the letter page. For example, 600 / 612 × 100 is about 98%, split
                // evenly between the two columns.
                tblTotal.SetWidthPercentage(new float[] { 300F, 300F }, PageSize.Letter);

                tblTotal.AddCell(new Phrase(new Paragraph("PERCEPCIONES", FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD))));
                tblTotal.AddCell(new Phrase(new Paragraph("DEDUCCIONES", FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD))));

                // Row 0 exists only once both title cells have filled the two columns. The cells
                // are styled after they are added, which works because the table keeps references
                // to the same cell objects.
                foreach (PdfPCell cell in tblTotal.Rows[0].GetCells())
                {
                    cell.BackgroundColor = BaseColor.LightGray;
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    cell.Padding = 3;
                }

                // The relative widths 0.5 : 0.5 : 2 : 1.5 give the concept column 2/4.5, about
                // 44%, of the nested table's width.
                PdfPTable tblPercepcion = new PdfPTable(4);
                float[] widths = new float[] { 0.5f, 0.5f, 2, 1.5f };
                tblPercepcion.SetWidths(widths);

                // Adds up the same Gravado + Exento value that each row shows, so the total row
                // always matches the sum of the printed amounts.
                double TPercepciones = 0;

                PdfPCell cellPercepcion = new PdfPCell(new Phrase(new Paragraph("Tipo", FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD))));
                cellPercepcion.HorizontalAlignment = Element.ALIGN_CENTER;
                tblPercepcion.AddCell(cellPercepcion);

                cellPercepcion = new PdfPCell(new Phrase(new Paragraph("Clave", FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD))));
                cellPercepcion.HorizontalAlignment = Element.ALIGN_CENTER;
                tblPercepcion.AddCell(cellPercepcion);

                cellPercepcion = new PdfPCell(new Phrase(new Paragraph("Concepto", FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD))));
                tblPercepcion.AddCell(cellPercepcion);

                cellPercepcion = new PdfPCell(new Phrase(new Paragraph("Importe", FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD))));
                cellPercepcion.HorizontalAlignment = Element.ALIGN_RIGHT;
                tblPercepcion.AddCell(cellPercepcion);

                // Each perception adds exactly four cells, one full row. With an empty list, the
                // table shows only its header row and a total of zero. A null list throws and goes
                // to the catch block.
                foreach (NominaPercepcionInfo Percepcion in NominaE.Percepciones)
                {
                    // Left-pads the type code with zeros to three characters, so type 1 prints as
                    // 001. Codes with three or more digits print unchanged.
                    cellPercepcion = new PdfPCell(new Phrase(new Paragraph(Percepcion.Tipo.ToString().PadLeft(3, '0'), FontFactory.GetFont("Arial", 7))));
                    cellPercepcion.HorizontalAlignment = Element.ALIGN_CENTER;
                    tblPercepcion.AddCell(cellPercepcion);

                    cellPercepcion = new PdfPCell(new Phrase(new Paragraph(Percepcion.ClaveInterna, FontFactory.GetFont("Arial", 7))));
                    cellPercepcion.HorizontalAlignment = Element.ALIGN_CENTER;
                    tblPercepcion.AddCell(cellPercepcion);

                    cellPercepcion = new PdfPCell(new Phrase(new Paragraph(Percepcion.Concepto, FontFactory.GetFont("Arial", 7))));
                    tblPercepcion.AddCell(cellPercepcion);

                    // The row amount is the taxed part plus the exempt part. Format C2 uses the
                    // current culture's currency symbol and two decimals, so 1250.5 prints as
                    // $1,250.50 under a peso culture.
                    cellPercepcion = new PdfPCell(new Phrase(new Paragraph((Percepcion.Gravado + Percepcion.Exento).ToString("C2"), FontFactory.GetFont("Arial", 7))));
                    cellPercepcion.HorizontalAlignment = Element.ALIGN_RIGHT;
                    tblPercepcion.AddCell(cellPercepcion);

                    TPercepciones += (Percepcion.Gravado + Percepcion.Exento);
                }

                // The label spans three columns, so with the amount cell the total row fills all
                // four columns and the table has no partial row.
                cellPercepcion = new PdfPCell(new Phrase(new Paragraph("Total", FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD))));
                cellPercepcion.Colspan = 3;
                cellPercepcion.HorizontalAlignment = Element.ALIGN_RIGHT;
                tblPercepcion.AddCell(cellPercepcion);

                cellPercepcion = new PdfPCell(new Phrase(new Paragraph(TPercepciones.ToString("C2"), FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD))));
                cellPercepcion.HorizontalAlignment = Element.ALIGN_RIGHT;
                tblPercepcion.AddCell(cellPercepcion);

                // The deductions table repeats the perceptions layout and reuses the same widths
                // array, so the two sides line up column for column.
                double TDeducciones = 0;

                PdfPTable tblDeduccion = new PdfPTable(4);
                tblDeduccion.SetWidths(widths);

                cellPercepcion = new PdfPCell(new Phrase(new Paragraph("Tipo", FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD))));
                cellPercepcion.HorizontalAlignment = Element.ALIGN_CENTER;
                tblDeduccion.AddCell(cellPercepcion);

                cellPercepcion = new PdfPCell(new Phrase(new Paragraph("Clave", FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD))));
                cellPercepcion.HorizontalAlignment = Element.ALIGN_CENTER;
                tblDeduccion.AddCell(cellPercepcion);

                cellPercepcion = new PdfPCell(new Phrase(new Paragraph("Concepto", FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD))));
                tblDeduccion.AddCell(cellPercepcion);

                cellPercepcion = new PdfPCell(new Phrase(new Paragraph("Importe", FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD))));
                cellPercepcion.HorizontalAlignment = Element.ALIGN_RIGHT;
                tblDeduccion.AddCell(cellPercepcion);

                // Each deduction adds one four-cell row. The type code is padded to three digits
                // in the same way as the perceptions.
                foreach (NominaDeduccionInfo Deduccion in NominaE.Deducciones)
                {
                    cellPercepcion = new PdfPCell(new Phrase(new Paragraph(Deduccion.Tipo.ToString().PadLeft(3, '0'), FontFactory.GetFont("Arial", 7))));
                    cellPercepcion.HorizontalAlignment = Element.ALIGN_CENTER;
                    tblDeduccion.AddCell(cellPercepcion);

                    cellPercepcion = new PdfPCell(new Phrase(new Paragraph(Deduccion.ClaveInterna, FontFactory.GetFont("Arial", 7))));
                    cellPercepcion.HorizontalAlignment = Element.ALIGN_CENTER;
                    tblDeduccion.AddCell(cellPercepcion);

                    cellPercepcion = new PdfPCell(new Phrase(new Paragraph(Deduccion.Concepto, FontFactory.GetFont("Arial", 7))));
                    tblDeduccion.AddCell(cellPercepcion);

                    cellPercepcion = new PdfPCell(new Phrase(new Paragraph((Deduccion.Gravado + Deduccion.Exento).ToString("C2"), FontFactory.GetFont("Arial", 7))));
                    cellPercepcion.HorizontalAlignment = Element.ALIGN_RIGHT;
                    tblDeduccion.AddCell(cellPercepcion);

                    // This deductions total is shown only in this table; GenerarTotales computes
                    // its own totals from the same list.
                    TDeducciones += (Deduccion.Gravado + Deduccion.Exento);
                }

                cellPercepcion = new PdfPCell(new Phrase(new Paragraph("Total", FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD))));
                cellPercepcion.Colspan = 3;
                cellPercepcion.HorizontalAlignment = Element.ALIGN_RIGHT;
                tblDeduccion.AddCell(cellPercepcion);

                cellPercepcion = new PdfPCell(new Phrase(new Paragraph(TDeducciones.ToString("C2"), FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD))));
                cellPercepcion.HorizontalAlignment = Element.ALIGN_RIGHT;
                tblDeduccion.AddCell(cellPercepcion);

                // Adding a table as a cell nests it. The two additions complete the outer table's
                // second row, with perceptions in the left column and deductions in the right.
                tblTotal.AddCell(tblPercepcion);
                tblTotal.AddCell(tblDeduccion);

                return tblTotal;
            }
            catch (Exception ex)
            {
                // Reports the failure and rethrows it, so the caller still sees the exception.
                // Null Percepciones or Deducciones lists end up here.
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
                throw ex;
            }
            finally
            {
                // Runs on every exit, whether the method succeeds or fails, so after this call the
                // cursor is the default one even if the caller had set a wait cursor.
                Cursor.Current = Cursors.Default;                
                Funcion.FlushMemory();
            }
        }

        /// <summary>
        /// Returns a two-column table with an overtime detail on the left and an incapacity detail
        /// on the right. Neither nested table has a total row.
        /// </summary>
        public PdfPTable GenerarHoras(NominaElectronicaInfo NominaE)
        {
            try
            {
                PdfPTable tblTotal = new PdfPTable(2);
                tblTotal.SetWidthPercentage(new float[] { 300F, 300F }, PageSize.Letter);

                tblTotal.AddCell(new Phrase(new Paragraph("HORAS EXTRA", FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD))));
                tblTotal.AddCell(new Phrase(new Paragraph("INCAPACIDADES", FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD))));

                foreach (PdfPCell cell in tblTotal.Rows[0].GetCells())
                {
                    cell.BackgroundColor = BaseColor.LightGray;
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    cell.Padding = 3;
                }

                PdfPTable tblHoras = new PdfPTable(4);
                // Unlike the perceptions layout, the second column is wider (1.5) because it holds
                // the type as free text rather than a padded code.
                float[] widths = new float[] { 0.5f, 1.5f, 2, 1.5f };
                tblHoras.SetWidths(widths);

                PdfPCell cellPercepcion = new PdfPCell(new Phrase(new Paragraph("Días", FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD))));
                cellPercepcion.HorizontalAlignment = Element.ALIGN_CENTER;
                tblHoras.AddCell(cellPercepcion);

                cellPercepcion = new PdfPCell(new Phrase(new Paragraph("Tipo", FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD))));
                tblHoras.AddCell(cellPercepcion);

                cellPercepcion = new PdfPCell(new Phrase(new Paragraph("Horas", FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD))));
                cellPercepcion.HorizontalAlignment = Element.ALIGN_CENTER;
                tblHoras.AddCell(cellPercepcion);

                cellPercepcion = new PdfPCell(new Phrase(new Paragraph("Importe", FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD))));
                cellPercepcion.HorizontalAlignment = Element.ALIGN_RIGHT;
                tblHoras.AddCell(cellPercepcion);

                // Adds one four-cell row per overtime entry. An empty list leaves only the header
                // row.
                foreach (NominaHorasInfo HorasExtra in NominaE.HorasExtra)
                {
                    cellPercepcion = new PdfPCell(new Phrase(new Paragraph(HorasExtra.Dias.ToString(), FontFactory.GetFont("Arial", 7))));
                    cellPercepcion.HorizontalAlignment = Element.ALIGN_CENTER;
                    tblHoras.AddCell(cellPercepcion);

                    // Prints the type with plain ToString, with no zero padding, unlike the
                    // perception and deduction codes.
                    cellPercepcion = new PdfPCell(new Phrase(new Paragraph(HorasExtra.Tipo.ToString(), FontFactory.GetFont("Arial", 7))));
                    tblHoras.AddCell(cellPercepcion);

                    cellPercepcion = new PdfPCell(new Phrase(new Paragraph(HorasExtra.Horas.ToString(), FontFactory.GetFont("Arial", 7))));
                    cellPercepcion.HorizontalAlignment = Element.ALIGN_CENTER;
                    tblHoras.AddCell(cellPercepcion);

                    // Shows the per-entry amount only; these amounts are not added into any total
                    // here or in GenerarTotales.
                    cellPercepcion = new PdfPCell(new Phrase(new Paragraph((HorasExtra.Gravado + HorasExtra.Exento).ToString("C2"), FontFactory.GetFont("Arial", 7))));
                    cellPercepcion.HorizontalAlignment = Element.ALIGN_RIGHT;
                    tblHoras.AddCell(cellPercepcion);
                }

                // Reuses the overtime widths, but the type cell below spans the two middle
                // columns, so each row is 1 + 2 + 1 = 4 columns.
                PdfPTable tblIncapacidad = new PdfPTable(4);
                tblIncapacidad.SetWidths(widths);

                cellPercepcion = new PdfPCell(new Phrase(new Paragraph("Días", FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD))));
                cellPercepcion.HorizontalAlignment = Element.ALIGN_CENTER;
                tblIncapacidad.AddCell(cellPercepcion);

                // The header type cell also spans two columns so that it lines up with the data
                // rows below.
                cellPercepcion = new PdfPCell(new Phrase(new Paragraph("Tipo", FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD))));
                cellPercepcion.Colspan = 2;
                cellPercepcion.HorizontalAlignment = Element.ALIGN_CENTER;
                tblIncapacidad.AddCell(cellPercepcion);

                cellPercepcion = new PdfPCell(new Phrase(new Paragraph("Importe", FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD))));
                cellPercepcion.HorizontalAlignment = Element.ALIGN_RIGHT;
                tblIncapacidad.AddCell(cellPercepcion);

                foreach (NominaIncapacidadInfo Incapacidad in NominaE.Incapacidades)
                {
                    cellPercepcion = new PdfPCell(new Phrase(new Paragraph(Incapacidad.Dias.ToString(), FontFactory.GetFont("Arial", 7))));
                    cellPercepcion.HorizontalAlignment = Element.ALIGN_CENTER;
                    tblIncapacidad.AddCell(cellPercepcion);

                    // Incapacidad.Tipo is used directly as the cell text.
                    cellPercepcion = new PdfPCell(new Phrase(new Paragraph(Incapacidad.Tipo, FontFactory.GetFont("Arial", 7))));
                    cellPercepcion.Colspan = 2;
                    tblIncapacidad.AddCell(cellPercepcion);

                    cellPercepcion = new PdfPCell(new Phrase(new Paragraph((Incapacidad.Gravado + Incapacidad.Exento).ToString("C2"), FontFactory.GetFont("Arial", 7))));
                    cellPercepcion.HorizontalAlignment = Element.ALIGN_RIGHT;
                    tblIncapacidad.AddCell(cellPercepcion);
                }

                // These two additions complete the outer table's second row, placing the two
                // details side by side.
                tblTotal.AddCell(tblHoras);
                tblTotal.AddCell(tblIncapacidad);

                return tblTotal;
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
                throw ex;
            }
            finally
            {
                Cursor.Current = Cursors.Default;                
                Funcion.FlushMemory();
            }
        }

        /// <summary>
        /// Returns a two-column summary. The left cell holds the text that Funcion.NumLetra returns
        /// for the net amount, and the right cell holds a nested table of subtotal, discounts,
        /// income tax and net total.
        /// </summary>
        public PdfPTable GenerarTotales(NominaElectronicaInfo NominaE)
        {
            try
            {
                PdfPTable tblTotal = new PdfPTable(2);
                // The widths give 400 of 600 points to the text and 200 to the figures, about 65%
                // and 33% of the letter page width.
                tblTotal.SetWidthPercentage(new float[] { 400F, 200F }, PageSize.Letter);

                PdfPTable tblPercepcion = new PdfPTable(2);
                float[] widths = new float[] { 1.5f, 2f };
                tblPercepcion.SetWidths(widths);

                double TPercepciones = 0;
                double TDeducciones = 0;
                double TISR = 0;
                double TOtrasDeducciones = 0;

                // The perceptions total is computed again from the list rather than taken from
                // GenerarPercepciones, so both must keep summing Gravado + Exento to agree.
                foreach (NominaPercepcionInfo Percepcion in NominaE.Percepciones)
                {
                    TPercepciones += (Percepcion.Gravado + Percepcion.Exento);
                }

                foreach (NominaDeduccionInfo Deduccion in NominaE.Deducciones)
                {
                    // Splits deductions by ClaveDeduccion, not by the Tipo printed in the detail
                    // table. For example, with 5000 in perceptions, a ClaveDeduccion 2 deduction
                    // of 400 and another deduction of 150, the rows show Descuentos 150, I.S.R.
                    // 400 and Total 4450.
                    if (Deduccion.ClaveDeduccion == 2)
                        TISR += (Deduccion.Gravado + Deduccion.Exento);
                    else
                        TOtrasDeducciones += (Deduccion.Gravado + Deduccion.Exento);

                    // Every deduction lands in exactly one of TISR or TOtrasDeducciones, so
                    // TDeducciones always equals their sum.
                    TDeducciones += (Deduccion.Gravado + Deduccion.Exento);
                }

                // Each label/value pair fills one row of the two-column nested table, giving four
                // rows in a fixed order.
                PdfPCell cellPercepcion = new PdfPCell(new Phrase(new Paragraph("Subtotal", FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD))));
                cellPercepcion.HorizontalAlignment = Element.ALIGN_RIGHT;
                tblPercepcion.AddCell(cellPercepcion);

                cellPercepcion = new PdfPCell(new Phrase(new Paragraph(TPercepciones.ToString("C2"), FontFactory.GetFont("Arial", 7))));
                cellPercepcion.HorizontalAlignment = Element.ALIGN_RIGHT;
                tblPercepcion.AddCell(cellPercepcion);

                // Descuentos shows only the deductions other than ClaveDeduccion 2, so Descuentos
                // plus I.S.R. equals the total deductions.
                cellPercepcion = new PdfPCell(new Phrase(new Paragraph("Descuentos", FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD))));
                cellPercepcion.HorizontalAlignment = Element.ALIGN_RIGHT;
                tblPercepcion.AddCell(cellPercepcion);

                cellPercepcion = new PdfPCell(new Phrase(new Paragraph(TOtrasDeducciones.ToString("C2"), FontFactory.GetFont("Arial", 7))));
                cellPercepcion.HorizontalAlignment = Element.ALIGN_RIGHT;
                tblPercepcion.AddCell(cellPercepcion);

                cellPercepcion = new PdfPCell(new Phrase(new Paragraph("I.S.R.", FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD))));
                cellPercepcion.HorizontalAlignment = Element.ALIGN_RIGHT;
                tblPercepcion.AddCell(cellPercepcion);

                cellPercepcion = new PdfPCell(new Phrase(new Paragraph(TISR.ToString("C2"), FontFactory.GetFont("Arial", 7))));
                cellPercepcion.HorizontalAlignment = Element.ALIGN_RIGHT;
                tblPercepcion.AddCell(cellPercepcion);

                cellPercepcion = new PdfPCell(new Phrase(new Paragraph("Total", FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD))));
                cellPercepcion.HorizontalAlignment = Element.ALIGN_RIGHT;
                tblPercepcion.AddCell(cellPercepcion);

                // The net is perceptions minus all deductions. It can be negative if deductions
                // exceed perceptions.
                cellPercepcion = new PdfPCell(new Phrase(new Paragraph((TPercepciones - TDeducciones).ToString("C2"), FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD))));
                cellPercepcion.HorizontalAlignment = Element.ALIGN_RIGHT;
                tblPercepcion.AddCell(cellPercepcion);

                // Rounds the net to two decimals through a string round trip, so 4450.567 becomes
                // "4450.57" and then 4450.57. ToString and double.Parse both use the current
                // culture, so the decimal separator parses back consistently.
                string Leyenda = Funcion.NumLetra(double.Parse((TPercepciones - TDeducciones).ToString("F2")), false, "Pesos");

                // The text goes in first so that it takes the wide 400-point column; the figures
                // table fills the 200-point column.
                tblTotal.AddCell(new Phrase(new Paragraph(Leyenda, FontFactory.GetFont("Arial", 7))));
                tblTotal.AddCell(tblPercepcion);

                return tblTotal;
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
                throw ex;
            }
            finally
            {
                Cursor.Current = Cursors.Default;                
                Funcion.FlushMemory();
            }
        }

        /// <summary>
        /// Returns a two-column table with an image built from NominaE.CodigoBarras on the left and
        /// a four-column table of the stamp data on the right: UUID, certificate number, stamping
        /// date, the two seals and the original chain.
        /// </summary>
        public PdfPTable GenerarCadenas(NominaElectronicaInfo NominaE)
        {
            try
            {
                PdfPTable tblTotal = new PdfPTable(2);
                // Gives 100 of 600 points to the image and 500 to the fiscal text, which needs the
                // room for the long seal and chain strings.
                tblTotal.SetWidthPercentage(new float[] { 100F, 500F }, PageSize.Letter);

                // The fiscal rows use a 5-point font.
                PdfPTable tblFiscales = new PdfPTable(4);
                float[] widths = new float[] { 1.5f, 2f, 1.5f, 2f };
                tblFiscales.SetWidths(widths);

                PdfPCell cellFiscales = new PdfPCell(new Phrase(new Paragraph("Folio Fiscal", FontFactory.GetFont("Arial", 5, iTextSharp.text.Font.BOLD))));
                tblFiscales.AddCell(cellFiscales);

                // The UUID spans the remaining three columns, so the label and value fill the
                // first row of four.
                cellFiscales = new PdfPCell(new Phrase(new Paragraph(NominaE.UUID, FontFactory.GetFont("Arial", 5))));
                cellFiscales.Colspan = 3;
                tblFiscales.AddCell(cellFiscales);

                cellFiscales = new PdfPCell(new Phrase(new Paragraph("No. Serie Certificado SAT", FontFactory.GetFont("Arial", 5, iTextSharp.text.Font.BOLD))));
                tblFiscales.AddCell(cellFiscales);

                // The certificate number and stamping date share one row as two label/value pairs.
                cellFiscales = new PdfPCell(new Phrase(new Paragraph(NominaE.NoCertificadoDigitalSAT, FontFactory.GetFont("Arial", 5))));
                tblFiscales.AddCell(cellFiscales);

                cellFiscales = new PdfPCell(new Phrase(new Paragraph("Fecha Timbrado", FontFactory.GetFont("Arial", 5, iTextSharp.text.Font.BOLD))));
                tblFiscales.AddCell(cellFiscales);

                // MMMM writes the full month name in the current culture, and HH uses a 24-hour
                // clock.
                cellFiscales = new PdfPCell(new Phrase(new Paragraph(NominaE.FechaTimbrado.ToString("dd/MMMM/yyyy HH:mm"), FontFactory.GetFont("Arial", 5))));
                tblFiscales.AddCell(cellFiscales);

                cellFiscales = new PdfPCell(new Phrase(new Paragraph("Sello Digital del CFDI", FontFactory.GetFont("Arial", 5, iTextSharp.text.Font.BOLD))));
                tblFiscales.AddCell(cellFiscales);

                cellFiscales = new PdfPCell(new Phrase(new Paragraph(NominaE.SelloDigitalCFDi, FontFactory.GetFont("Arial", 5))));
                cellFiscales.Colspan = 4;
                tblFiscales.AddCell(cellFiscales);

                cellFiscales = new PdfPCell(new Phrase(new Paragraph("Sello Digital del SAT", FontFactory.GetFont("Arial", 5, iTextSharp.text.Font.BOLD))));
                tblFiscales.AddCell(cellFiscales);

                cellFiscales = new PdfPCell(new Phrase(new Paragraph(NominaE.SelloDigitalSAT, FontFactory.GetFont("Arial", 5))));
                cellFiscales.Colspan = 4;
                tblFiscales.AddCell(cellFiscales);

                cellFiscales = new PdfPCell(new Phrase(new Paragraph("Cadena Original SAT", FontFactory.GetFont("Arial", 5, iTextSharp.text.Font.BOLD))));
                tblFiscales.AddCell(cellFiscales);

                cellFiscales = new PdfPCell(new Phrase(new Paragraph(NominaE.CadenaOriginalTFD, FontFactory.GetFont("Arial", 5))));
                cellFiscales.Colspan = 4;
                tblFiscales.AddCell(cellFiscales);

                // GenerarImagen receives the CodigoBarras text and two further arguments. Passing
                // true to PdfPCell scales the returned image to fit the cell.
                iTextSharp.text.Image Imagen = GenerarImagen(NominaE.CodigoBarras, 30, true);
                // The padding keeps the image 3 points inside every edge of its cell, and
                // ALIGN_MIDDLE centers it vertically against the taller fiscal table beside it.
                PdfPCell cell = new PdfPCell(Imagen, true);
                cell.PaddingLeft = 3;
                cell.PaddingRight = 3;
                cell.PaddingTop = 3;
                cell.PaddingBottom = 3;
                cell.VerticalAlignment = Element.ALIGN_MIDDLE;
                // The image cell is added first so that it lands in the narrow left column; the
                // fiscal table then completes the row in the wide column.
                tblTotal.AddCell(cell);

                tblTotal.AddCell(tblFiscales);

                return tblTotal;
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
                throw ex;
            }
            finally
            {
                Cursor.Current = Cursors.Default;                
                Funcion.FlushMemory();
            }
        }

        /// <summary>
        /// Returns a borderless footer with the acknowledgement text from settings, a signature
        /// line and the caption under it. Each of its three rows is a single cell spanning both
        /// columns.
        /// </summary>
        public PdfPTable GenerarLeyenda()
        {
            try
            {
                PdfPTable tblPie = new PdfPTable(2);
                tblPie.SetWidthPercentage(new float[] { 300F, 300F }, PageSize.Letter);

                // Replaces every "[RazonSocial]" placeholder in the LeyendaRecibo setting with the
                // NombreEmpresa setting. If the placeholder is absent, the text is used as is.
                string Leyenda = Properties.Settings.Default.LeyendaRecibo.Replace("[RazonSocial]", Properties.Settings.Default.NombreEmpresa);

                // The row of underscores, centered and in bold, forms the signature line above the
                // caption.
                Paragraph linea = new Paragraph();
                linea.Alignment = Element.ALIGN_CENTER;
                linea.Font = FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.BOLD);
                linea.Add(new Chunk("______________________________"));

                // Colspan 2 makes the cell fill the whole row; no other cells are needed to
                // complete it.
                PdfPCell cell = new PdfPCell(new Phrase(new Paragraph(Leyenda, FontFactory.GetFont("Arial", 6, iTextSharp.text.Font.BOLD))));
                cell.Border = PdfPCell.NO_BORDER;
                cell.Colspan = 2;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                tblPie.AddCell(cell);

                cell = new PdfPCell(new Phrase(linea));
                cell.Border = PdfPCell.NO_BORDER;
                cell.Colspan = 2;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                tblPie.AddCell(cell);

                // The caption under the line uses a 6-point regular font, one step lighter than
                // the bold legend.
                cell = new PdfPCell(new Phrase(new Paragraph("Firma del Empleado", FontFactory.GetFont("Arial", 6))));
                cell.Border = PdfPCell.NO_BORDER;
                cell.Colspan = 2;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                tblPie.AddCell(cell);

                return tblPie;
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
                throw ex;
            }
            finally
            {
                Cursor.Current = Cursors.Default;                
                Funcion.FlushMemory();
            }
        }

        /// <summary>
        /// Returns one footer row with the printed-representation notice, the issuer RFC, the
        /// receiver RFC and the series and folio. RFC is the issuer, passed in by the caller; the
        /// receiver comes from NominaE.RFC.
        /// </summary>
        public PdfPTable GenerarPie(NominaElectronicaInfo NominaE, string RFC)
        {
            try
            {
                PdfPTable tblTotal = new PdfPTable(4);
                // Gives 360 of 600 points to the notice and 80 to each of the three identifiers.
                tblTotal.SetWidthPercentage(new float[] { 360F, 80F, 80F, 80F }, PageSize.Letter);

                PdfPCell cell = new PdfPCell(new Phrase(new Paragraph("ESTE DOCUMENTO ES UNA REPRESENTACIÓN IMPRESA DE UN COMPROBANTE FISCAL DIGITAL A TRAVÉS DE INTERNET (CFDI)", FontFactory.GetFont("Arial", 5, iTextSharp.text.Font.BOLD))));
                // Only the top border is drawn on each of the four cells, so the row shows a
                // single rule across the page above the footer text.
                cell.Border = PdfPCell.TOP_BORDER;
                tblTotal.AddCell(cell);

                cell = new PdfPCell(new Phrase(new Paragraph("Emisor: " + RFC, FontFactory.GetFont("Arial", 5, iTextSharp.text.Font.BOLD))));
                cell.Border = PdfPCell.TOP_BORDER;
                tblTotal.AddCell(cell);

                cell = new PdfPCell(new Phrase(new Paragraph("Receptor: " + NominaE.RFC, FontFactory.GetFont("Arial", 5, iTextSharp.text.Font.BOLD))));
                cell.Border = PdfPCell.TOP_BORDER;
                tblTotal.AddCell(cell);

                // Joins Serie and Folio with a space and right-aligns the text so it sits against
                // the right edge of the page.
                cell = new PdfPCell(new Phrase(new Paragraph("Folio: " + NominaE.Serie + " " + NominaE.Folio, FontFactory.GetFont("Arial", 5))));
                cell.Border = PdfPCell.TOP_BORDER;
                cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                tblTotal.AddCell(cell);

                return tblTotal;
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
                throw ex;
            }
            finally
            {
                Cursor.Current = Cursors.Default;                
                Funcion.FlushMemory();
            }
        }

        /// <summary>
        /// Writes a cancellation request to xml_cancelacion_firmado.xml under RutaArchivo and signs
        /// it with an enveloped XML signature. It returns true when the signed file is saved and
        /// false on any exception, without giving a reason.
        /// </summary>
        private bool GenerarXMLCancelacionKonesh(string RutaArchivo, cancelacioncfdi.Folios[] folios)
        {
            try
            {
                // The wait cursor covers both the file I/O and the signing; the finally block
                // restores the default cursor.
                Cursor.Current = Cursors.WaitCursor;

                // The issuer RFC is taken from settings, while the folios to cancel come from the
                // caller.
                cancelacioncfdi.Cancelacion objEnvio = new cancelacioncfdi.Cancelacion();
                objEnvio.RfcEmisor = Properties.Settings.Default.RFC;
                // Formatting the current time to whole seconds and parsing it back drops the
                // fractional part, so a time of 10:15:30.789 is stored as 10:15:30.
                objEnvio.Fecha = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"));
                objEnvio.Folios = folios;

                // Registering these prefixes makes the serializer declare xsd and xsi on the root
                // element with those exact prefixes.
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("xsd", "http://www.w3.org/2001/XMLSchema");
                ns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");

                // RutaArchivo must be an existing directory; the file name is joined with a
                // backslash. An existing file is overwritten.
                XmlTextWriter writer = new XmlTextWriter(RutaArchivo + @"\xml_cancelacion_firmado.xml", System.Text.Encoding.UTF8);
                // Formatting.None writes the XML without indentation, so no whitespace is added
                // between elements.
                writer.Formatting = Formatting.None;
                XmlSerializer serializer = new XmlSerializer(typeof(cancelacioncfdi.Cancelacion));
                serializer.Serialize(writer, objEnvio, ns);
                // The writer must be closed so that the file is complete and unlocked before
                // XmlDocument.Load reads it back.
                writer.Close();

                XmlDocument doc = new XmlDocument();
                // Preserving whitespace keeps the loaded document exactly as serialized; dropping
                // or changing whitespace after signing would change the digest and break
                // verification.
                doc.PreserveWhitespace = true;
                doc.Load(RutaArchivo + @"\xml_cancelacion_firmado.xml");

                SignedXml sx = new SignedXml(doc);
                // LlavePrivada supplies the RSA key that signs the document and whose public part
                // is published in KeyInfo.
                RSA rsa = LlavePrivada();

                sx.KeyInfo = new KeyInfo();
                // The certificate comes from the CertificadoCer setting and is only used to
                // describe the signer in KeyInfo; Mono loads it by the constructor alone.
                X509Certificate2 certificado = new X509Certificate2(Properties.Settings.Default.CertificadoCer);
                KeyInfoX509Data keyData = new KeyInfoX509Data(certificado);
                // Adds the issuer name and serial number alongside the certificate itself, so a
                // verifier can identify the certificate in either form.
                keyData.AddIssuerSerial(certificado.IssuerName.Name, certificado.SerialNumber);
                sx.KeyInfo.AddClause(keyData);

                // Also publishes the RSA public key itself in KeyInfo, next to the certificate
                // data.
                sx.KeyInfo.AddClause(new RSAKeyValue(rsa));
                sx.SigningKey = rsa;

                // An empty URI references the whole document that contains the signature.
                Reference reference = new Reference("");
                // The enveloped transform removes the Signature element from the digest input.
                // Without it, appending the signature inside the root would change the very
                // content it signs.
                reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());

                sx.AddReference(reference);

                // The signature must be computed before it is appended, because the enveloped
                // reference covers the document as it is at this point.
                sx.ComputeSignature();
                doc.DocumentElement.AppendChild(sx.GetXml());
                // Overwrites the unsigned file written above with the signed version. If an
                // exception occurs before this save, the unsigned serialized file stays on disk.
                doc.Save(RutaArchivo + @"\xml_cancelacion_firmado.xml");

                return true;
            }
            catch
            {
                // Any failure, including a missing path, a bad certificate or a missing key,
                // returns false, and the exception details are discarded.
                return false;                
            }
            finally
            {
                // Restores the cursor whether signing succeeded or failed.
                Cursor.Current = Cursors.Default;                
            }
        }
        #endregion        
    }
}
