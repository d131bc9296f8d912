/*
 * Lays out and prints the form's report through the PtdDocumento print events, and holds one
 * handler that switches the date filters. BeginPrint chooses the page orientation from Modulo (and
 * from CbxDetallado for Asistencia), fills in missing cell widths and row heights with Medir, and
 * counts the pages. PrintPage then draws rows from Filas one page at a time, resuming at
 * NumeroFila, repeats the rows flagged Repetir at the top of each later page, and adds a footer
 * with the title, date and page count. For Actas it instead hands each page to
 * m_rtbNuevo.FormatRange and tracks progress in m_intCaracter. NumeroFila, PrimerPagina,
 * NumeroPagina and m_intCaracter carry state between pages and are reset after the last page, so
 * the next print run starts over.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;


namespace PribeZa
{
    public partial class Filtros : Form
    {
        /// <summary>
        /// Runs once before the first page. PrintPage relies on the orientation, the measured
        /// widths and heights, and TotalPaginas set here, so every print run must pass through this
        /// handler first.
        /// </summary>
        private void PtdDocumento_BeginPrint(object sender, PrintEventArgs e)
        {
            try
            {
                // Calcula el tamaño de linea
                float px_lineas = 0;
                // 65 son los pixeles del footer y encabezado
                if (Modulo.Equals("Asistencia"))
                {
                    if (CbxDetallado.Checked)
                    {
                        // In landscape the paper's Width is its vertical extent, which is why
                        // Width rather than Height gives the usable height.
                        PtdDocumento.DefaultPageSettings.Landscape = true;
                        px_lineas = PtdDocumento.DefaultPageSettings.PaperSize.Width - PtdDocumento.DefaultPageSettings.Margins.Bottom - PtdDocumento.DefaultPageSettings.Margins.Top - 65;
                    }
                    else
                    {
                        PtdDocumento.DefaultPageSettings.Landscape = false;
                        px_lineas = PtdDocumento.DefaultPageSettings.PaperSize.Height - PtdDocumento.DefaultPageSettings.Margins.Bottom - PtdDocumento.DefaultPageSettings.Margins.Top - 65;
                    }
                }
                else if (Modulo.Equals("Pre-Nómina") || Modulo.Equals("Empleados"))
                {
                    // Pre-Nómina and Empleados always print in landscape, so their height comes
                    // from Width as well.
                    PtdDocumento.DefaultPageSettings.Landscape = true;
                    px_lineas = PtdDocumento.DefaultPageSettings.PaperSize.Width - PtdDocumento.DefaultPageSettings.Margins.Bottom - PtdDocumento.DefaultPageSettings.Margins.Top - 65;
                }
                else
                {
                    // Any other module, Actas included, prints in portrait.
                    PtdDocumento.DefaultPageSettings.Landscape = false;
                    px_lineas = PtdDocumento.DefaultPageSettings.PaperSize.Height - PtdDocumento.DefaultPageSettings.Margins.Bottom - PtdDocumento.DefaultPageSettings.Margins.Top - 65;
                }

                // PrintPage puts rows from 25 below the top margin down to its limit (arriba, 60
                // above the bottom margin), so that is the room a page has for them.
                PageSettings pagina = PtdDocumento.DefaultPageSettings;
                // Worked example: portrait Letter, 1100 high with 100 margins, gives 1100 - 100 -
                // 100 - 65 - 20 = 815. That equals PrintPage's arriba of 940 minus its superior of
                // 125.
                px_lineas -= 20;
                // The printable width is the paper's horizontal extent, which switches to Height
                // in landscape, less the side margins. Medir fills zero widths and short heights
                // in place, so the count below works with the final heights.
                Medir(Filas, (pagina.Landscape ? pagina.PaperSize.Height : pagina.PaperSize.Width) - pagina.Margins.Left - pagina.Margins.Right);
                float posiciony = PtdDocumento.DefaultPageSettings.Margins.Top;
                NumeroPaginas = 1;
                int paginas = 1;
                float tamanio_tabla_fija = 0, tamanio_tabla = 0;
                // Extrae la fila que tiene el boolean "Repetir" activado
                List<Fila> filas_repetir = Filas.FindAll(delegate(Fila filaB) { return filaB.Repetir; });
                // The first LineaNegra row, if any, joins the repeated rows, so its height is part
                // of each later page's header block.
                Fila filaT = Filas.Find(delegate(Fila filaB) { return filaB.Tipo == Formato.LineaNegra; });
                if (filaT != null)
                {
                    filas_repetir.Add(filaT);
                    filaT.Dispose();
                }

                // tamanio_tabla_fija is the height the repeated rows take at the top of every page
                // after the first.
                foreach (Fila fila in filas_repetir)
                    tamanio_tabla_fija += fila.Alto;

                // Suma a la posiciony el alto de las filas, su continua y cada vez que sea mayor al alto de la página se suma una más
                foreach (Fila fila in Filas)
                {
                    // Totaliza el alto de las filas actuales mas la que se va a sumar, si es mayor al tamaño de la página genera una página más
                    float temporal = tamanio_tabla + fila.Alto;
                    // When the next row would overflow, a new page starts already holding the
                    // repeated rows. Example: px_lineas 815, fixed 40, used 800, next row 30: 830
                    // > 815, so paginas becomes 2, used restarts at 40 and reaches 70 with this
                    // row.
                    if (temporal > px_lineas)
                    {
                        tamanio_tabla = 0;
                        paginas++;
                        posiciony += tamanio_tabla_fija;
                        tamanio_tabla += tamanio_tabla_fija;
                    }
                    posiciony += fila.Alto;
                    tamanio_tabla += fila.Alto;
                }
                // NumeroPaginas is the total stacked height divided by the page room and rounded
                // up, e.g. 1730 / 815 gives 2 with remainder 100, so 3. Because posiciony starts
                // at the top margin, this can differ from paginas.
                NumeroPaginas = (int)(posiciony / px_lineas);
                if ((posiciony % px_lineas) > 0)
                    NumeroPaginas++;
                // TotalPaginas takes the row-by-row count, which is the figure shown in the
                // footer.
                TotalPaginas = paginas;
            }
            catch (Exception ex)
            {
                // Failures are reported through Funcion.MensajeCronox with the stack trace instead
                // of propagating to the print machinery.
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                // The cursor is restored whether or not the count succeeded.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Called once per page. Each call draws rows until the next one would cross arriba,
        /// advancing NumeroFila, and requests another page while rows remain. For Actas the rich
        /// text box does its own pagination.
        /// </summary>
        private void PtdDocumento_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                string titulo = "";
                // "Detallado" gives "Reporte Detallado"; every other module gives "Reporte de "
                // followed by the module name.
                if (Modulo.Equals("Detallado"))
                    titulo = "Reporte " + Modulo;
                else
                    titulo = "Reporte de " + Modulo;
                float izquierda = e.MarginBounds.Left;
                // derecha is the width of the margin box, not a right-edge coordinate. The footer
                // uses it as the span to align within.
                float derecha = e.MarginBounds.Right - e.MarginBounds.Left;
                // The bottom limit for rows is 60 above the bottom margin, as superior is measured.
                float arriba = e.MarginBounds.Bottom - 60;
                // Rows start 25 below the top margin on every page.
                float superior = e.MarginBounds.Top + 25;
                Pen lapiz = new Pen(new SolidBrush(Color.Black));
                float x = izquierda + 0;
                Font fuente = new Font("Arial", 12);
                // pixeles holds the width of the last image column drawn on this page, and nested
                // rows are shifted right by it.
                float pixeles = 0;

                // On every page but the first, the Repetir rows are redrawn at the top before
                // printing resumes. On the first page they print in their normal place within
                // Filas.
                if (!PrimerPagina)
                {
                    superior = e.MarginBounds.Top + 25;
                    // Extrae la fila que tiene el boolean "Repetir" activado
                    List<Fila> filas_repetir = Filas.FindAll(delegate(Fila filaB) { return filaB.Repetir; });
                    Fila filaT = Filas.Find(delegate(Fila filaB) { return filaB.Tipo == Formato.LineaNegra; });
                    // Here the first LineaNegra row is added only when at least one Repetir row
                    // exists, so with none nothing is repeated.
                    if (filaT != null && filas_repetir.Count > 0)
                    {
                        filas_repetir.Add(filaT);
                        filaT.Dispose();
                    }
                    foreach (Fila fila in filas_repetir)
                    {
                        // x starts at the left margin plus the row's own InicioX, and each column
                        // then moves it right by the column's width.
                        x = izquierda + fila.InicioX;
                        fuente = Fuentes(fila.Tipo);
                        // A LineaNegra row draws a rule across the full margin width.
                        if (fila.Tipo == Formato.LineaNegra)
                            e.Graphics.DrawLine(lapiz, e.MarginBounds.Left, superior, e.MarginBounds.Right, superior);
                        else
                        {
                            foreach (Columna columna in fila.Columnas)
                            {
                                if (fila.Tipo == Formato.Mixta)
                                    fuente = Fuentes(columna.Tipo);
                                e.Graphics.DrawString(columna.Valor, fuente, new SolidBrush(Color.Black), x, superior);
                                x += columna.Ancho;
                            }
                        }
                        superior += fila.Alto;
                    }//for filas_repetir
                }//primera página

                if (!Modulo.Equals("Actas"))
                {
                    bool siguiente_fila = false;
                    float superior_temporal = 0, superior_proximo = 0;
                    if (Filas.Count > 0)
                    {
                        // NumeroFila is a field, so each page resumes at the first row the
                        // previous page did not print.
                        do
                        {
                            superior_temporal = superior;
                            // Stops as soon as every row has been printed.
                            if (NumeroFila == Filas.Count)
                                break;
                            superior_proximo = superior + Filas[NumeroFila].Alto;
                            // A row that would end below arriba is left for the next page, the
                            // same rule BeginPrint used to count pages. Example: superior 900 plus
                            // a row of 50 gives 950 > 940, so the loop breaks.
                            if (superior_proximo > arriba)
                                break;
                            x = e.MarginBounds.Left + Filas[NumeroFila].InicioX;
                            fuente = Fuentes(Filas[NumeroFila].Tipo);
                            // The rule for a LineaNegra row starts at its InicioX as a page
                            // coordinate, without the left-margin offset, and stops Ancho short of
                            // the right margin.
                            if (Filas[NumeroFila].Tipo == Formato.LineaNegra)
                                e.Graphics.DrawLine(lapiz, Filas[NumeroFila].InicioX, superior, e.MarginBounds.Right - Filas[NumeroFila].Ancho, superior);
                            else
                            {
                                foreach (Columna columna in Filas[NumeroFila].Columnas)
                                {
                                    if (Filas[NumeroFila].Tipo == Formato.Mixta)
                                        fuente = Fuentes(columna.Tipo);
                                    if (columna.Tipo == Formato.Imagen)
                                    {
                                        // The image is drawn at its natural size with its top-left
                                        // corner at the current position, and its column width is
                                        // stored in pixeles.
                                        e.Graphics.DrawImage(columna.Imagen, new Point((int)x, (int)superior));
                                        pixeles = columna.Ancho;
                                    }
                                    else if (columna.Tipo == Formato.TieneFilas)
                                    {
                                        // A TieneFilas column stacks its own rows down from the
                                        // outer row's top using superior_temporal, so they can
                                        // extend below it. The outer row still advances superior
                                        // only by its own Alto.
                                        foreach (Fila fila in columna.Filas)
                                        {
                                            // Nested rows are placed after a preceding image
                                            // column. Example: pixeles 120, InicioX 10, left
                                            // margin 100 gives x = 230.
                                            x = pixeles + fila.InicioX + izquierda;
                                            fuente = Fuentes(fila.Tipo);
                                            if (fila.Tipo == Formato.LineaNegra)
                                                e.Graphics.DrawLine(lapiz, x, superior_temporal, e.MarginBounds.Right - fila.Ancho, superior_temporal);
                                            else
                                            {
                                                foreach (Columna columna2 in fila.Columnas)
                                                {
                                                    if (fila.Tipo == Formato.Mixta)
                                                        fuente = Fuentes(columna2.Tipo);
                                                    if (columna2.Tipo == Formato.Imagen)
                                                    {
                                                        e.Graphics.DrawImage(columna2.Imagen, new Point((int)x, (int)superior_temporal));
                                                    }
                                                    else
                                                    {
                                                        // Realiza el calculo para centrar a la derecha el texto
                                                        float alineacion_x = 0;
                                                        // Alineacion 1 and 2 call AlineacionTexto with true
                                                        // and false respectively. Any other value leaves the
                                                        // offset at 0, so the text starts at x.
                                                        if (columna2.Alineacion == 1)
                                                            alineacion_x = Funcion.AlineacionTexto(columna2.Valor, fuente, (int)columna2.Ancho, e.Graphics, true);
                                                        else if (columna2.Alineacion == 2)
                                                            alineacion_x = Funcion.AlineacionTexto(columna2.Valor, fuente, (int)columna2.Ancho, e.Graphics, false);
                                                        e.Graphics.DrawString(columna2.Valor, fuente, new SolidBrush(columna2.ColorLetra), x + alineacion_x, superior_temporal);
                                                    }
                                                    x += columna2.Ancho;
                                                }// cada columna de la fila del segundo list
                                            }
                                            superior_temporal += fila.Alto;
                                        }// each Row of the second list
                                        // continue skips this column's own text and its x +=
                                        // Ancho, so the next column starts wherever the nested
                                        // rows left x.
                                        continue;
                                    }
                                    // Realiza el calculo para centrar a la derecha el texto
                                    float alineacion = 0;
                                    if (columna.Alineacion == 1)
                                        alineacion = Funcion.AlineacionTexto(columna.Valor, fuente, (int)columna.Ancho, e.Graphics, true);
                                    else if (columna.Alineacion == 2)
                                        alineacion = Funcion.AlineacionTexto(columna.Valor, fuente, (int)columna.Ancho, e.Graphics, false);
                                    // Text is drawn columna.Alto below the row's top, which gives
                                    // the cell its vertical offset within the row.
                                    e.Graphics.DrawString(columna.Valor, fuente, new SolidBrush(columna.ColorLetra), x + alineacion, superior + columna.Alto);
                                    x += columna.Ancho;
                                }// cada columna de la fila
                            }
                            // NumeroFila advances only after a row is fully drawn, so a page break
                            // never splits a row.
                            superior += Filas[NumeroFila].Alto; NumeroFila++;
                            // The loop ends when superior reaches arriba or rows run out. The
                            // check at the top of the loop still rejects any row that would
                            // overflow.
                            siguiente_fila = superior < arriba;
                        } while (siguiente_fila && NumeroFila < Filas.Count);// if fila siguiente está dentro los limites del documento imprimible
                    }
                    // From here on, pages start with the Repetir header.
                    PrimerPagina = false;
                }
                else
                {
                    /* Código provisional para incluir el logotipo en el acta */
                    String ruta_logo = Path.Combine(Application.StartupPath, "Logotipo/logotipo.jpg");
                    Image logo = null;
                    // The logo is loaded only if the file exists under the application folder.
                    if (File.Exists(ruta_logo))
                        logo = Image.FromFile(ruta_logo);
                    // FormatRange receives the index to start from, and its result, stored in
                    // m_intCaracter, is where the next page resumes.
                    m_intCaracter = m_rtbNuevo.FormatRange(false, e, m_intCaracter, m_rtbNuevo.TextLength);
                    // The document name is m_strArchivo when it is set, otherwise a fixed default.
                    if (m_strArchivo != string.Empty)
                    {
                        PtdDocumento.DocumentName = m_strArchivo;
                    }
                    else
                    {
                        PtdDocumento.DocumentName = "Acta_Administrativa.rtf";
                    }
                }// ACTAS ADMINISTRATIVAS

                // This is only a default; each branch below sets its own footer position.
                float posicion_final = e.MarginBounds.Bottom - 85;
                if (Modulo.Equals("Asistencia"))
                {
                    if (CbxDetallado.Checked)
                    {
                        posicion_final = e.MarginBounds.Bottom - 65;
                        e.Graphics.DrawString("* Indica las faltas por un inicio de actividades fuera del horario de entrada o por retardos acumulados.", Fuentes(Formato.Arial8Normal), new SolidBrush(Color.Black), izquierda, posicion_final);
                        e.Graphics.DrawString("Color azul -> Dias Feriados. ", Fuentes(Formato.Arial8Normal), new SolidBrush(Color.FromArgb(21, 117, 201)), 530, posicion_final);
                        e.Graphics.DrawString("Color Rojo -> Faltas", Fuentes(Formato.Arial8Normal), new SolidBrush(Color.FromArgb(159, 36, 40)), 680, posicion_final);
                        posicion_final += 20;
                        e.Graphics.DrawString("TE - Tiempo extra, TA - Acumular tiempo laboral, LT - Llegar tarde, ST - Salir temprano, TC - Tomar tiempo de comida como laboral.", Fuentes(Formato.Arial8Normal), new SolidBrush(Color.Black), izquierda, posicion_final);
                        posicion_final += 20;
                    }
                    else
                    {
                        // The summary attendance legend takes a single line, which leaves the rule
                        // at Bottom - 45.
                        posicion_final = e.MarginBounds.Bottom - 60;
                        e.Graphics.DrawString("* Indica las faltas por un inicio de actividades fuera del horario de entrada o por retardos acumulados.", Fuentes(Formato.Arial8Normal), new SolidBrush(Color.Black), izquierda, posicion_final);
                        e.Graphics.DrawString("Color azul -> Dias Feriados. ", Fuentes(Formato.Arial8Normal), new SolidBrush(Color.FromArgb(21, 117, 201)), 530, posicion_final);
                        e.Graphics.DrawString("Color Rojo -> Faltas", Fuentes(Formato.Arial8Normal), new SolidBrush(Color.FromArgb(159, 36, 40)), 680, posicion_final);
                        posicion_final += 15;
                    }
                }
                else
                    posicion_final = e.MarginBounds.Bottom - 55;
                // linea final
                e.Graphics.DrawLine(lapiz, e.MarginBounds.Left, posicion_final, e.MarginBounds.Right, posicion_final);
                // The title, date and page number sit 5 below the footer rule.
                posicion_final += 5;
                e.Graphics.DrawString(titulo, Fuentes(Formato.Arial11Normal), new SolidBrush(Color.Black), izquierda + 0, posicion_final);
                // Realiza el calculo para centrar a la derecha el texto
                e.Graphics.DrawString(DateTime.Now.ToString("dd/MMMM/yyyy hh:mm:ss tt"), Fuentes(Formato.Arial11Normal), new SolidBrush(Color.Black), izquierda + Funcion.AlineacionTexto(DateTime.Now.ToString("dd/MMMM/yyyy hh:mm:ss tt"), Fuentes(Formato.Arial11Normal), (int)derecha, e.Graphics, true), posicion_final);
                // The page number combines NumeroPagina with TotalPaginas from BeginPrint.
                e.Graphics.DrawString("Página " + NumeroPagina + " de " + TotalPaginas, Fuentes(Formato.Arial11Normal), new SolidBrush(Color.Black), izquierda + Funcion.AlineacionTexto("Página " + NumeroPagina + " de " + TotalPaginas, Fuentes(Formato.Arial11Normal), (int)derecha, e.Graphics, false), posicion_final);
                // NumeroPaginas is decremented for each printed page and restored below when
                // another page follows.
                NumeroPaginas--;

                /* Si es el acta, revisa las paginas pendientes, como los documentos son gigantes se realizó el cambio */
                if (!Modulo.Equals("Actas"))
                {
                    // More pages are requested while any row is unprinted.
                    if (NumeroFila < Filas.Count)
                    {
                        // Keeps the remaining-page counter unchanged and moves the footer's number
                        // on to the next page.
                        NumeroPaginas++; 
                        NumeroPagina++;
                        e.HasMorePages = true;
                    }
                    else
                    {
                        e.HasMorePages = false;
                        // Resets the state so a following print or preview starts at the first
                        // row, on page 1, without the repeated header.
                        NumeroFila = 0;
                        PrimerPagina = true;
                        NumeroPagina = 1;
                    }
                }
                else
                {
                    // More pages are requested while unprinted characters remain, and the index is
                    // reset to 0 after the last one.
                    if (m_intCaracter < m_rtbNuevo.TextLength)
                    {
                        e.HasMorePages = true;
                    }
                    else
                    {
                        e.HasMorePages = false;
                        m_intCaracter = 0;
                    }
                }
                // Called after every page in every module, Actas or not.
                m_rtbNuevo.FormatRangeDone();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Supplies what the report builders leave empty, before the pages are counted: a cell
        /// without a width gets an equal share of what the cells with one leave of the row's width
        /// (from where the row starts to the right margin; a nested column's rows share that
        /// column's own width), and a text row is at least one line of its font high, a mixed one
        /// of its cells' largest (the setter adds its 5 of spacing).
        /// </summary>
        private void Medir(List<Fila> filas, float ancho)
        {
            foreach (Fila fila in filas)
            {
                // libre is the width from the row's start to the right edge, less the widths
                // already set. Example: ancho 900, InicioX 0, columns 300, 0 and 0 give libre 600
                // and sinAncho 2, so each empty column gets 300.
                float libre = ancho - fila.InicioX;
                fila.Columnas.ForEach(columna => libre -= columna.Ancho);
                int sinAncho = fila.Columnas.FindAll(columna => columna.Ancho == 0).Count;
                // GetHeight(100) is the line height at 100 dpi, which matches print coordinates in
                // hundredths of an inch.
                float alto = fila.Tipo == Formato.Mixta ? 0 : Fuentes(fila.Tipo).GetHeight(100);
                foreach (Columna columna in fila.Columnas)
                {
                    if (fila.Tipo == Formato.Mixta)
                        alto = Math.Max(alto, Fuentes(columna.Tipo).GetHeight(100));
                    // When sinAncho is 0 no column matches here, so there is no division by zero.
                    if (columna.Ancho == 0)
                        columna.Ancho = libre / sinAncho;
                    // Nested rows are measured against this column's width, now filled in.
                    if (columna.Tipo == Formato.TieneFilas)
                        Medir(columna.Filas, columna.Ancho);
                }
                // LineaNegra rows keep their height, and other rows only ever grow to the measured
                // minimum.
                if (fila.Tipo != Formato.LineaNegra && fila.Alto < alto)
                    fila.Alto = alto;
            }
        }

        /// <summary>
        /// Shared handler for the date-filter radio buttons. RbtCualquiera disables both date
        /// pickers and any other sender enables them. Only the sender's name decides this, not its
        /// Checked state.
        /// </summary>
        private void RbtGenerico_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                Control boton = (Control)sender;
                if (boton.Name.Equals("RbtCualquiera"))
                {
                    DtpFechaInicio.Enabled = false;
                    DtpFechaFin.Enabled = false;
                }
                else
                {
                    DtpFechaInicio.Enabled = true;
                    DtpFechaFin.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
