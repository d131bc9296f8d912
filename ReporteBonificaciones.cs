/*
 * Builds a bonus report for a date range and a chosen set of employees, then either previews it
 * for printing or saves it as a CSV file. The report button handler turns attendance data into a
 * flat list of Fila rows kept in the Filas field. ListaFaltasNuevo creates the absence, holiday
 * and paid-leave rows per employee and day, using CalcularHorario, BuscarPermiso and
 * ExisteFinActividades, and merges them with the rows the data layer returns. The handler then
 * groups the rows by employee, adds salary and bonus summaries, and passes the list to
 * PtdDocumento (BeginPrint counts pages, PrintPage draws them) or to ExportarCsv. The paging state
 * lives in fields shared across PrintPage calls and is reset after the last page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using static PribeZa.Properties.Settings;
namespace PribeZa
{
    public partial class ReporteBonificaciones : Form
    {
        //Variables generales
        string Modulo = string.Empty;
        /// <summary>
        /// Shared helper instance used across the form for recolouring controls, showing messages,
        /// numbering weekdays, resetting tooltips and computing text alignment offsets.
        /// </summary>
        FuncionesCronox Funcion = new FuncionesCronox();
        /// <summary>
        /// Balloon tooltip used to warn about an invalid date range. It is switched off while a
        /// report is built and switched on again when validation fails.
        /// </summary>
        ToolTip TopFiltros = new ToolTip();
        ToolTip ToolTipBotones = new ToolTip();
        /// <summary>
        /// Anchor control for the date warning balloon. It starts as a detached Control, and each
        /// ValidarFechas call replaces it with the start picker's parent.
        /// </summary>
        Control Contenedor = new Control();
        /// <summary>
        /// True while the next page to print is the first one, which PrintPage draws without the
        /// repeated header rows. PrintPage sets it to false after every page and back to true after
        /// the last page of a job.
        /// </summary>
        Boolean PrimerPagina = true;
        /// <summary>
        /// One-based page number printed in the footer. It goes up by one per printed page and
        /// returns to 1 when the job ends.
        /// </summary>
        int NumeroPagina = 1;
        /// <summary>
        /// Parameterless constructor. Modulo and Detalles keep their initial values here.
        /// </summary>
        public ReporteBonificaciones()
        {
            InitializeComponent();
            // The colour helper walks the form's controls, so it must run after
            // InitializeComponent has created them.
            Funcion.CambiarColores(this);
        }

        //Funcion para limpiar la lista de Empleados seleccionados
        private void BtnLimpiar_Click(object sender, EventArgs e)
        {
            // Removes every listed employee. An empty grid later makes the report fall back to all
            // active employees, as the note under the grid tells the user.
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Control ControlUsar = (Control)sender;
                if (ControlUsar.Name.Equals("BtnLimpiar"))
                {
                    DgvListaEmpleados.Rows.Clear();
                }
                else
                {
                    DgvListaEmpleados.Rows.Clear();
                }
            }
            catch (Exception ex)
            {
                // Any failure is reported through the shared message helper, with its stack trace
                // and message, and is not propagated.
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                // The default cursor is restored whether or not clearing succeeded.
                this.Cursor = Cursors.Default;
            }
        }

        //Funcion para cargar los Empleados a la lista seleccionados
        private void BtnCargar_Click(object sender, EventArgs e)
        {
            // Opens the generic employee search and appends the rows picked there to the grid,
            // skipping employees whose key is already listed.
            try
            {
                string tabla = string.Empty;
                string columna = string.Empty;

                Control ControlUsar = (Control)sender;
                // The search runs on the employees table. columna names the grid column that holds
                // each listed employee's key, which the duplicate check reads.
                tabla = "Empleados";
                columna = "ClaveEmpleado";

                // The search dialog receives this form, the lower-cased table name, a true flag
                // and the table name. The selection is read back from this form's Tag after the
                // dialog closes.
                Busquedas BusquedaGenerica = new Busquedas(this, tabla.ToLower(), true, tabla);
                // ShowDialog blocks until the search window closes, so Tag is read only after the
                // user has finished choosing.
                BusquedaGenerica.ShowDialog();
                // When Tag is null, the grid is left unchanged.
                if (this.Tag != null)
                {
                    // The cast expects a DataGridViewSelectedRowCollection. Any other Tag value
                    // throws, and the catch below reports it.
                    DataGridViewSelectedRowCollection Empleados = (DataGridViewSelectedRowCollection)this.Tag;
                    bool Actualizar = false;
                    foreach (DataGridViewRow Row in Empleados)
                    {
                        // Actualizar marks a selected employee who is already in the grid. It is
                        // cleared again for each selected row.
                        Actualizar = false;
                        if (ControlUsar.Name.Equals("BtnCargar"))
                        {
                            // Linear scan of the grid that compares the selected row's first cell
                            // with every listed key. Example: with grid keys 5 and 9 and a
                            // selection of 9 and 12, only 12 is appended.
                            for (int reg = 0; reg < DgvListaEmpleados.RowCount; reg++)
                            {
                                // Int16.Parse accepts keys only from -32768 to 32767. A larger key
                                // throws an OverflowException, which ends the load in the catch
                                // below.
                                int cve = Int16.Parse(DgvListaEmpleados.Rows[reg].Cells[columna].Value.ToString());
                                int cv1 = Int16.Parse(Row.Cells[0].Value.ToString());
                                if (cve == cv1)
                                {
                                    Actualizar = true;
                                }
                            }
                        }
                        else
                        {
                            for (int reg = 0; reg < DgvListaEmpleados.RowCount; reg++)
                            {
                                int cve = Int16.Parse(DgvListaEmpleados.Rows[reg].Cells[columna].Value.ToString());
                                int cv1 = Int16.Parse(Row.Cells[2].Value.ToString());
                                if (cve == cv1)
                                {
                                    Actualizar = true;
                                }
                            }
                        }
                        // Only employees not found during the scan are added.
                        if (Actualizar == false)
                        {
                            if (ControlUsar.Name.Equals("BtnCargar"))
                            {
                                // Values are read by column name in the order of the grid's first
                                // three columns: hidden key, number and name. The Eliminar button
                                // column shows its own text because UseColumnTextForButtonValue is
                                // set.
                                object[] elemento = new object[]{Row.Cells["Clave"].Value.ToString(), Row.Cells["NumeroEmpleado"].Value.ToString(),
                            Row.Cells["Nombre"].Value.ToString()};
                                DgvListaEmpleados.Rows.Add(elemento);
                            }
                            else
                            {
                                object[] elemento = new object[]{ Row.Cells[2].Value.ToString(), Row.Cells[0].Value.ToString()};
                                DgvListaEmpleados.Rows.Add(elemento);
                            }
                        }
                    }
                }

                // The search dialog is disposed only after the selected rows' values have been
                // copied into this grid as strings.
                BusquedaGenerica.Dispose();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        //Eliminar la fila actual del DataGridView
        private void DgvListaEmpleados_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have a RowIndex of -1 and are ignored, and only clicks in the Eliminar
            // column remove anything. The grid selects whole rows, so clicking the button cell
            // makes its row the CurrentRow that is removed.
            if (e.RowIndex >= 0 && e.ColumnIndex == Eliminar.Index)
                DgvListaEmpleados.Rows.Remove(DgvListaEmpleados.CurrentRow);
        }

        #region Impresion
        /// <summary>
        /// Native calls that let the user drag this form by its picture bar. The form has no
        /// control box and a tool-window border.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();

        /// <summary>
        /// SendMessage is declared with integer parameters and sends a message to this form's
        /// window handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(System.IntPtr hWnd, int wMsg, int wParam, int lParam);
        private const int WM_SYSCOMMAND = 0x0112;
        private const int MOUSE_MOVE = 0xF012;
        /// <summary>
        /// On mouse-down, the mouse capture taken by the press is released first. Then the form
        /// sends itself WM_SYSCOMMAND with the MOUSE_MOVE value, so Windows moves the window while
        /// the button stays down.
        /// </summary>
        private void PicBarra_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, MOUSE_MOVE, 0);
        }

        private string m_strArchivo = string.Empty;
        private MicrosoftMSDN.RichTextBoxExt m_rtbNuevo = new MicrosoftMSDN.RichTextBoxExt();
        /// <summary>
        /// Flag handed to the second constructor and kept for the form's lifetime.
        /// </summary>
        Boolean Detalles;
        /// <summary>
        /// The report as an ordered list of rows. Each click on a report button rebuilds it, and
        /// BeginPrint, PrintPage and ExportarCsv read it in that order of use.
        /// </summary>
        List<Fila> Filas;
        /// <summary>
        /// Constructor that stores the module name and the Detalles flag. Like the other
        /// constructor, it builds the controls before recolouring them.
        /// </summary>
        public ReporteBonificaciones(string modulo, Boolean detalles)
        {

            InitializeComponent();
            Modulo = modulo;
            Detalles = detalles;
            Funcion.CambiarColores(this);
        }

        /// <summary>
        /// Pages still to print in the current job. BeginPrint sets it and PrintPage counts it
        /// down, ending the job when it reaches zero.
        /// </summary>
        int NumeroPaginas;
        /// <summary>
        /// Index in Filas of the next row to draw. It carries over between PrintPage calls so each
        /// page resumes where the previous one stopped; it returns to 0 after the last page.
        /// </summary>
        int NumeroFila;
        /// <summary>
        /// Runs before each print or preview pass and works out the page count by replaying the
        /// fitting rule that PrintPage uses, without drawing anything.
        /// </summary>
        private void PtdDocumento_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            try
            {
                float AnchoPagina = 0;
                // Portrait is forced, so the paper height is the vertical extent used for paging.
                PtdDocumento.DefaultPageSettings.Landscape = false;
                // Despite its name, AnchoPagina holds the usable page height: paper height minus
                // top and bottom margins. With the zero margins set in Load it equals the paper
                // height, which is also the height PrintPage gets from MarginBounds.
                AnchoPagina = PtdDocumento.DefaultPageSettings.PaperSize.Height - PtdDocumento.DefaultPageSettings.Margins.Bottom - PtdDocumento.DefaultPageSettings.Margins.Top;
                NumeroPaginas = 1;

                int TotalPaginasTemp = 1;
                float GrosorRepetidas = 0;
                float GrosorTemp = 0;
                // Rows flagged Repetir form the block that PrintPage redraws at the top of every
                // page after the first.
                List<Fila> FilasTemp = Filas.FindAll(delegate(Fila filaB) { return filaB.Repetir == true; });
                // The first black-line row in Filas joins the repeated block, as it does in
                // PrintPage, so both count the same height.
                Fila LineaNegra = Filas.Find(delegate(Fila filaB) { return filaB.Tipo == Formato.LineaNegra; });

                if (LineaNegra != null)
                {
                    FilasTemp.Add(LineaNegra);
                    LineaNegra.Dispose();
                }

                // GrosorRepetidas is the height the repeated block uses on each continuation page.
                // The simulation below starts every new page with it.
                foreach (Fila filaTemp in FilasTemp)
                {
                    GrosorRepetidas += filaTemp.Alto;
                }

                // This simulates pagination: when the next row would overflow the current page, a
                // new page starts that already holds the repeated header. Example: usable height
                // 1060 (1000 after the 60-unit footer reserve), repeated rows 60, rows of 100 each.
                // The first page holds 10 rows and later pages hold 9.
                foreach (Fila fila in Filas)
                {
                    // alturaTemp is how full the page would be with this row added. The 60 units
                    // held back are the same footer reserve PrintPage keeps.
                    float alturaTemp = GrosorTemp + fila.Alto;
                    if (alturaTemp > AnchoPagina - 60)
                    {
                        GrosorTemp = 0;
                        TotalPaginasTemp += 1;
                        GrosorTemp += GrosorRepetidas;
                    }
                    GrosorTemp += fila.Alto;
                }

                // NumeroPaginas takes the simulated page count, so it matches what PrintPage draws.
                NumeroPaginas = TotalPaginasTemp;
                // TotalPaginas keeps the full count for the footer's "de N" text while
                // NumeroPaginas is counted down.
                TotalPaginas = TotalPaginasTemp;
            }
            catch (Exception ex)
            {
                // A failure here, for example with Filas still null, is only reported. The page
                // counts then keep their earlier values.
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        int TotalPaginas;
        /// <summary>
        /// Draws one page. Continuation pages first get the repeated header rows. Then rows are
        /// drawn from NumeroFila until the next one would cross the footer limit, and finally the
        /// footer. HasMorePages tells the print system whether to call again.
        /// </summary>
        private void PtdDocumento_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                // Title printed in the footer of every page.
                string Titulo = "Reporte de Bonificaciones";

                /*** Porcion de código que realiza el salto de página ***/
                float izquierda = e.MarginBounds.Left;
                float derecha = e.MarginBounds.Right;
                // ancho is the printable width, across which the footer's date and page counter
                // are placed.
                float ancho = derecha - e.MarginBounds.Left;

                // posFilaAltura is the lowest point a row may reach: the margin height minus a
                // 60-unit footer reserve. Row positions start at MarginBounds.Top, so this matches
                // BeginPrint's count while the top margin stays at the zero that Load sets.
                float posFilaAltura = e.MarginBounds.Bottom - e.MarginBounds.Top - 60;
                float posicionColumna = e.MarginBounds.Top;

                /*** Porcion de código que prepara la hoja para empezar a pintar ***/

                Pen P = new Pen(new SolidBrush(Color.Black)); //Linea

                //Esta variable se usa para almacenar la posición horizontal en la que se imprimira
                float posicionx = 0;

                //Asigno la fuente
                Font _fuentePredeterminada = new Font("Arial", 12);
                float anchoColumnaTemp = 0;
                /*** Porcion de código que realiza el salto de página ***/
                if (PrimerPagina == false)
                {
                    // Continuation pages restart at the top margin and redraw the header block
                    // before any new row.
                    posicionColumna = e.MarginBounds.Top;

                    // The repeated block is collected exactly as in BeginPrint: the Repetir rows,
                    // then the first black-line row.
                    List<Fila> FilasTemp = Filas.FindAll(delegate(Fila filaB) { return filaB.Repetir == true; });
                    Fila LineaNegra = Filas.Find(delegate(Fila filaB) { return filaB.Tipo == Formato.LineaNegra; });

                    if (LineaNegra != null)
                    {
                        FilasTemp.Add(LineaNegra);
                        LineaNegra.Dispose();
                    }

                    foreach (Fila filaTemp in FilasTemp)
                    {

                        // The vertical position moves down by the row height before the row is
                        // drawn, so each repeated row's content sits one row height lower than
                        // where that row began.
                        posicionColumna += filaTemp.Alto;
                        posicionx = izquierda + filaTemp.InicioX;

                        // Font comes from the row's Tipo. Mixta rows override it per column.
                        _fuentePredeterminada = Fuentes(filaTemp.Tipo);

                        if (filaTemp.Tipo == Formato.LineaNegra)
                        {
                            // The repeated line is always drawn across the full margin width,
                            // whatever the row's InicioX and Ancho say.
                            e.Graphics.DrawLine(P, e.MarginBounds.Left, posicionColumna, e.MarginBounds.Right, posicionColumna);
                        }
                        else
                        {
                            foreach (Columna columna in filaTemp.Columnas)
                            {
                                if (filaTemp.Tipo == Formato.Mixta)
                                {
                                    _fuentePredeterminada = Fuentes(columna.Tipo);
                                }

                                e.Graphics.DrawString(columna.Valor, _fuentePredeterminada, new SolidBrush(System.Drawing.Color.Black), posicionx, posicionColumna);
                                posicionx += columna.Ancho;
                            }
                        }
                    }
                }

                //Pagina del Reporte Resumen

                Boolean Pagina = false;
                // Draws rows starting at NumeroFila. The loop stops when every row has been drawn,
                // when the next row would not fit, or when the page is full after a row.
                while (Filas.Count > 0)
                {

                    // posicionColumnaTemp remembers this row's top. Nested rows of a TieneFilas
                    // column stack down from it, independently of the outer row's height.
                    float posicionColumnaTemp = posicionColumna;


                    // Nothing is left to draw once NumeroFila has reached the end of the list.
                    if (NumeroFila == Filas.Count)
                    {
                        break;
                    }

                    // Prueba is where this row would end. Past posFilaAltura the row waits for the
                    // next page, and NumeroFila is unchanged so it is drawn first there. Example:
                    // with limit 1040, position 1000 and a row height of 50, 1050 > 1040 breaks.
                    float Prueba = posicionColumna + Filas[NumeroFila].Alto;


                    if (Prueba > posFilaAltura) //Se realiza el salto de página
                    {
                        break;
                    }

                    /***Termina la configuración del Salto de Página ***/

                    posicionx = izquierda + Filas[NumeroFila].InicioX;

                    // A row starts at the left margin plus its own InicioX, and its font is chosen
                    // by the row type.
                    _fuentePredeterminada = Fuentes(Filas[NumeroFila].Tipo);

                    //Dibujar la fila
                    if (Filas[NumeroFila].Tipo == Formato.LineaNegra)
                    {
                        // For line rows, an InicioX of -1 starts the line at the left margin, and
                        // any other InicioX is used as the absolute start. A non-zero Ancho ends
                        // the line that far short of the right margin.
                        e.Graphics.DrawLine(P, Filas[NumeroFila].InicioX != -1 ? Filas[NumeroFila].InicioX : e.MarginBounds.Left, posicionColumna, Filas[NumeroFila].Ancho != 0 ? e.MarginBounds.Right - Filas[NumeroFila].Ancho : e.MarginBounds.Right, posicionColumna);
                    }
                    else
                    {
                        foreach (Columna columna in Filas[NumeroFila].Columnas)
                        {
                            // In Mixta rows each column takes its font from its own Tipo. In other
                            // rows every column uses the row font.
                            if (Filas[NumeroFila].Tipo == Formato.Mixta)
                            {
                                _fuentePredeterminada = Fuentes(columna.Tipo);
                            }
                            if (columna.Tipo == Formato.Imagen)
                            {
                                // Images are drawn at natural size at the column position. Their
                                // width is kept in anchoColumnaTemp so the nested rows of a later
                                // TieneFilas column start to the right of the image.
                                e.Graphics.DrawImage(columna.Imagen, new Point((int)posicionx, (int)posicionColumna));
                                anchoColumnaTemp = columna.Ancho;
                            }
                            else
                            {
                                if (columna.Tipo == Formato.TieneFilas)
                                {
                                    // A TieneFilas column holds its own rows, drawn one below
                                    // another from the outer row's top. Their x is measured from
                                    // the left margin plus the remembered image width, not from
                                    // the current column.
                                    foreach (Fila filaTemp in columna.Filas)
                                    {
                                        posicionx = (anchoColumnaTemp) + filaTemp.InicioX + izquierda;
                                        _fuentePredeterminada = Fuentes(filaTemp.Tipo);


                                        //Dibujar la fila
                                        if (filaTemp.Tipo == Formato.LineaNegra)
                                        {
                                            // A nested line runs from the nested row's start to
                                            // the right margin, shortened by a non-zero Ancho.
                                            e.Graphics.DrawLine(P, posicionx, posicionColumnaTemp, filaTemp.Ancho != 0 ? e.MarginBounds.Right - filaTemp.Ancho : e.MarginBounds.Right, posicionColumnaTemp);
                                        }
                                        else
                                        {
                                            foreach (Columna columnaTemp in filaTemp.Columnas)
                                            {
                                                if (filaTemp.Tipo == Formato.Mixta)
                                                {
                                                    _fuentePredeterminada = Fuentes(columnaTemp.Tipo);
                                                }

                                                if (columnaTemp.Tipo == Formato.Imagen)
                                                {
                                                    e.Graphics.DrawImage(columnaTemp.Imagen, new Point((int)posicionx, (int)posicionColumnaTemp));
                                                }
                                                else
                                                {
                                                    float Alineacion = 0;
                                                    // Alineacion 1 and 2 ask the helper for an x offset
                                                    // within the column width, passing true and false
                                                    // respectively. Any other value draws the text at
                                                    // the column's left edge.
                                                    if (columnaTemp.Alineacion == 1)
                                                    {
                                                        Alineacion = Funcion.AlineacionTexto(columnaTemp.Valor, _fuentePredeterminada, (int)columnaTemp.Ancho, e.Graphics, true);

                                                    }
                                                    else if (columnaTemp.Alineacion == 2)
                                                    {
                                                        Alineacion = Funcion.AlineacionTexto(columnaTemp.Valor, _fuentePredeterminada, (int)columnaTemp.Ancho, e.Graphics, false);
                                                    }
                                                    // Nested text is drawn in the column's own
                                                    // ColorLetra.
                                                    e.Graphics.DrawString(columnaTemp.Valor, _fuentePredeterminada, new SolidBrush(columnaTemp.ColorLetra), posicionx + Alineacion, posicionColumnaTemp);
                                                }
                                                posicionx += columnaTemp.Ancho;
                                            }
                                        }
                                        // Each nested row moves the nested position down by its
                                        // own height. The outer row's position does not change.
                                        posicionColumnaTemp += filaTemp.Alto;
                                    }
                                }
                                else
                                {
                                    // Outer text columns use the same alignment rule as nested
                                    // ones.
                                    float Alineacion = 0;
                                    if (columna.Alineacion == 1)
                                    {
                                        Alineacion = Funcion.AlineacionTexto(columna.Valor, _fuentePredeterminada, (int)columna.Ancho, e.Graphics, true);
                                    }
                                    else if (columna.Alineacion == 2)
                                    {
                                        Alineacion = Funcion.AlineacionTexto(columna.Valor, _fuentePredeterminada, (int)columna.Ancho, e.Graphics, false);
                                    }
                                    // Outer text is drawn at the row top plus the column's own
                                    // Alto, so a column can be pushed lower within its row.
                                    e.Graphics.DrawString(columna.Valor, _fuentePredeterminada, new SolidBrush(columna.ColorLetra), posicionx + Alineacion, posicionColumna + columna.Alto);
                                }
                            }
                            // Every column, whatever its kind, moves x on by its Ancho. This is
                            // why columns line up across rows that share widths.
                            posicionx += columna.Ancho;
                        }
                    }

                    // A row counts as printed only after drawing: the position grows by its height
                    // and NumeroFila moves to the next row.
                    posicionColumna += Filas[NumeroFila].Alto;
                    NumeroFila++;

                    // Pagina becomes false once the position has reached the limit. That ends the
                    // page without testing the next row.
                    Pagina = (posicionColumna < posFilaAltura);

                    if (Pagina == false || NumeroFila >= Filas.Count)
                    {
                        break;
                    }
                }


                // From here on every page is a continuation page, until the job resets below.
                PrimerPagina = false;
                //Dibuja la linea de totales

                float posicionAltura = e.MarginBounds.Bottom - 85;
                posicionAltura = e.MarginBounds.Bottom - 55;
                e.Graphics.DrawLine(P, e.MarginBounds.Left, posicionAltura, e.MarginBounds.Right, posicionAltura);

                posicionAltura += 5;
                e.Graphics.DrawString(Titulo, Fuentes(Formato.Arial11Normal), new SolidBrush(System.Drawing.Color.Black), izquierda, posicionAltura);

                // The timestamp and page counter are both placed by the alignment helper over the
                // full printable width, with true and false respectively. The title stays at the
                // left margin.
                e.Graphics.DrawString(DateTime.Now.ToString("dd/MMMM/yyyy hh:mm:ss tt"), Fuentes(Formato.Arial11Normal), new SolidBrush(System.Drawing.Color.Black), izquierda + Funcion.AlineacionTexto(DateTime.Now.ToString("dd/MMMM/yyyy hh:mm:ss tt"), Fuentes(Formato.Arial11Normal), (int)ancho, e.Graphics, true), posicionAltura);
                e.Graphics.DrawString("Página " + NumeroPagina + " de " + TotalPaginas, Fuentes(Formato.Arial11Normal), new SolidBrush(System.Drawing.Color.Black), izquierda + Funcion.AlineacionTexto("Página " + NumeroPagina + " de " + TotalPaginas, Fuentes(Formato.Arial11Normal), (int)ancho, e.Graphics, false), posicionAltura);

                // NumeroPaginas counts down from BeginPrint's total, and reaching zero ends the
                // job. Example: three pages give HasMorePages true, true, then false.
                NumeroPaginas -= 1;

                if (NumeroPaginas == 0)
                {
                    e.HasMorePages = false;
                    // This reset lets the same document be printed again, for instance from the
                    // preview, starting at row 0 and page 1 with no repeated header on the first
                    // page.
                    NumeroFila = 0;
                    PrimerPagina = true;
                    NumeroPagina = 1;
                }
                else
                {
                    // Another page follows, so the footer's number moves on before PrintPage is
                    // called again.
                    NumeroPagina++;
                    e.HasMorePages = true;
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        #endregion

        /// <summary>
        /// Sets the default date range to the current half of the month and sets the print margins
        /// that the paging arithmetic relies on.
        /// </summary>
        private void ReporteBonificaciones_Load(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                //Inicializar Componentes
                TopFiltros.IsBalloon = true;
                ToolTipBotones.IsBalloon = true;

                //Obtenemos las fechas
                if (DateTime.Today.Day <= 15)
                {

                    // On days 1 to 15, the range runs from the 1st at 00:00:00 to the 15th at
                    // 23:59:59. The date text is written day first, so it parses as intended only
                    // under a culture that reads the day before the month.
                    DtpFechaInicioAsistencia.Value = Convert.ToDateTime("1/" + DateTime.Today.Month + "/" + DateTime.Today.Year + " 00:00:00");
                    DtpFechaFinAsistencia.Value = Convert.ToDateTime("15/" + DateTime.Today.Month + "/" + DateTime.Today.Year + " 23:59:59");
                }
                else
                {
                    // From day 16 onward, the range runs from the 16th to the month's last day.
                    DtpFechaInicioAsistencia.Value = Convert.ToDateTime("16/" + DateTime.Today.Month + "/" + DateTime.Today.Year + " 00:00:00");
                    if (DateTime.Today.Month != 12)
                    {
                        // The last day is the first of the next month minus one day, keeping
                        // 23:59:59. Example: on 20 April the text gives 1 May 23:59:59, and minus
                        // one day that is 30 April 23:59:59.
                        DtpFechaFinAsistencia.Value = Convert.ToDateTime("1/" + DateTime.Today.AddMonths(1).Month + "/" + DateTime.Today.Year + " 23:59:59").AddDays(-1);
                    }
                    else
                    {
                        // In December the next month's number is 1 but the year is not advanced,
                        // so the text gives 1 January of the current year. Adding 11 months and 30
                        // days brings it to 31 December 23:59:59.
                        DtpFechaFinAsistencia.Value = Convert.ToDateTime("1/" + DateTime.Today.AddMonths(1).Month + "/" + DateTime.Today.Year + " 23:59:59").AddMonths(11).AddDays(30);
                    }
                }

                //Inicializar PrintDialogo
                PtdDocumento.DefaultPageSettings.Margins.Left = 10;
                PtdDocumento.DefaultPageSettings.Margins.Right = 10;
                // Zero top and bottom margins keep PrintPage's row limit, computed as a height, in
                // step with positions measured from MarginBounds.Top and with BeginPrint's count.
                // Margin values are in hundredths of an inch.
                PtdDocumento.DefaultPageSettings.Margins.Top = 0;
                PtdDocumento.DefaultPageSettings.Margins.Bottom = 0;

            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Closes the form from the toolbar's exit button.
        /// </summary>
        private void TsbSalir_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.Close();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Handles both bottom toolbar buttons, because InitializeComponent attaches the export
        /// button's Click to this handler too. It builds the whole report into Filas, then previews
        /// it or writes it as CSV depending on which button raised the click.
        /// </summary>
        private void TsbVerReporte_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // An invalid range skips building and shows the balloon warning in the else
                // branch.
                if (ValidarFechas())
                {
                    // Any earlier warning balloon is switched off while the report is built.
                    TopFiltros.Active = false;


                    // Each run starts a fresh row list, so rows from an earlier click never carry
                    // into this preview or export.
                    Filas = new List<Fila>();

                    // A screen Graphics is used only to measure text. Row heights and text widths
                    // below come from screen measurements, not from the printer.
                    Graphics g = this.CreateGraphics();
                    Font fuenteNegrita12 = new Font("Arial", 12, FontStyle.Bold);
                    Font fuenteNormal12 = new Font("Arial", 12, FontStyle.Regular);
                    Font fuenteNegrita11 = new Font("Arial", 11, FontStyle.Bold);
                    Font fuenteNormal11 = new Font("Arial", 11, FontStyle.Regular);
                    Font funeteNegrita10 = new Font("Arial", 10, FontStyle.Bold);
                    Font fuenteNormal10 = new Font("Arial", 10, FontStyle.Regular);
                    Font funeteNegrita9 = new Font("Arial", 9, FontStyle.Bold);
                    Font fuenteNormal9 = new Font("Arial", 9, FontStyle.Regular);
                    Font fuenteNegrita8 = new Font("Arial", 8, FontStyle.Bold);
                    Font fuenteNormal8 = new Font("Arial", 8, FontStyle.Regular);

                    // Each value is the measured height of the letter A in one font. These become
                    // the Alto of the rows printed at that size.
                    float alturaLetraArial12 = g.MeasureString("A", fuenteNegrita12).Height;
                    float alturaLetraArial12Normal = g.MeasureString("A", fuenteNormal12).Height;
                    float alturaLetraArial11 = g.MeasureString("A", fuenteNegrita11).Height;
                    float alturaLetraArial11Normal = g.MeasureString("A", fuenteNormal11).Height;
                    float alturaLetraArial10 = g.MeasureString("A", funeteNegrita10).Height;
                    float alturaLetraArial10normal = g.MeasureString("A", fuenteNormal10).Height;
                    float alturaLetraArial9 = g.MeasureString("A", funeteNegrita9).Height;
                    float alturaLetraArial9normal = g.MeasureString("A", fuenteNormal9).Height;
                    float alturaLetraArial8 = g.MeasureString("A", fuenteNegrita8).Height;
                    float alturaLetraArial8Normal = g.MeasureString("A", fuenteNormal8).Height;

                    // col1 to col5 hold the table column widths. They are set when an employee
                    // header is built and reused by every detail row, so detail cells line up
                    // under the header.
                    float col1 = 0;
                    float col2 = 0;
                    float col3 = 0;
                    float col4 = 0;
                    float col5 = 0;
                    float col6 = 0;

                    Image Logo = null;
                    // The logo comes from the general configuration's bytes when present. A
                    // missing logo, or bytes that cannot be read as an image, fall back to the
                    // built-in logo resource.
                    ConfiguracionGeneralControl ConfiguracionGeneralControl = new ConfiguracionGeneralControl();
                    ConfiguracionGeneralInfo ConfiguracionGeneralInfo = ConfiguracionGeneralControl.Cargar();
                    if (ConfiguracionGeneralInfo.Logotipo != null)
                    {
                        try
                        {
                            MemoryStream Temporal = new MemoryStream();
                            Temporal.Write(ConfiguracionGeneralInfo.Logotipo, 0, ConfiguracionGeneralInfo.Logotipo.GetUpperBound(0));

                            Image Logotipo = Image.FromStream(Temporal);

                            Logo = Logotipo;
                            Temporal.Close();
                        }
                        catch (Exception)
                        {
                            Logo = global::PribeZa.Properties.Resources.logotipo;
                        }
                    }
                    else
                    {
                        Logo = global::PribeZa.Properties.Resources.logotipo;
                    }
                    // The report heading is a blank row, the logo with the title beside it,
                    // another blank row and a black line.
                    Fila TemporalFila = new Fila()
                    {
                        Tipo = Formato.Arial9Normal,
                        Alto = alturaLetraArial9normal,
                    };
                    Filas.Add(TemporalFila);
                    TemporalFila.Dispose();

                    // The logo row is as tall as the logo image. Its title column is 400 units
                    // wide and starts after the logo's width.
                    TemporalFila = new Fila()
                    {
                        Alto = Logo.Height,
                        InicioX = 0,
                        Tipo = Formato.Mixta,
                    };
                    TemporalFila.Columnas.Add(TemporalFila.CrearColumna(Logo, Logo.Width, Formato.Imagen));
                    string texto = "Reporte de Bonificaciones";
                    TemporalFila.Columnas.Add(TemporalFila.CrearColumna(texto, 400, Formato.Arial12Negrita, Logo.Height / 2, 2));
                    Filas.Add(TemporalFila);
                    TemporalFila.Dispose();
                    TemporalFila = new Fila()
                    {
                        Tipo = Formato.Arial9Normal,
                        Alto = alturaLetraArial9normal,
                    };
                    Filas.Add(TemporalFila);
                    TemporalFila.Dispose();

                    // An InicioX of -1 makes PrintPage start this line at the left margin. Being
                    // the first line row in Filas, it is also the line repeated on continuation
                    // pages.
                    TemporalFila = new Fila()
                    {
                        Tipo = Formato.LineaNegra,
                        InicioX = -1,
                        Alto = alturaLetraArial9normal
                    };
                    Filas.Add(TemporalFila);
                    TemporalFila.Dispose();

                    Columna TemporalColumna = new Columna();
                    VistaPrevia vistaPrevia = null;
                    System.Globalization.CultureInfo cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
                    System.Globalization.TextInfo textInfo = cultura.TextInfo;

                    int limiteSucursal = 10;
                    // The configured limit is passed to the employee lookup used when no employees
                    // were listed.
                    limiteSucursal = new ConfiguracionGeneralControl().CargarLimiteSucursal();
                    ConfiguracionGeneralControl objConfiguracion = new ConfiguracionGeneralControl();
                    ConfiguracionGeneralInfo objConfiguracionInfo = new ConfiguracionGeneralInfo();
                    // The configuration is loaded again; its PuntualDependeAsistencia flag is read
                    // when deciding the punctuality bonus.
                    objConfiguracionInfo = objConfiguracion.Cargar();
                    String empleadosTexto = String.Empty;
                    String empleadosTexto2 = String.Empty;

                    // Listed employees have their keys joined with commas, capped below 500
                    // characters. With none listed, every active employee is used, limited to
                    // those under the current user when the Supervisor setting is on.
                    if (DgvListaEmpleados.RowCount != 0)
                    {
                        for (int registro = 0; registro < DgvListaEmpleados.RowCount; registro++)
                        {
                            // Keys outside the Int16 range make Parse throw, which ends the report
                            // in the catch below.
                            empleadosTexto2 += (Int16.Parse(DgvListaEmpleados.Rows[registro].Cells["ClaveEmpleado"].Value.ToString()));
                            // empleadosTexto always keeps the last text shorter than 500
                            // characters. Example with four-digit keys: after 100 keys the text is
                            // 499 characters, and the comma brings it to 500. So those 100 keys
                            // are kept and the message says 100.
                            if (empleadosTexto2.Length >= 500)
                            {
                                Funcion.MensajeCronox("Solo se mostrarán " + (registro + 1) + "Empleados", MensajeTipoCronox.Información);
                                break;
                            }
                            else
                            {
                                empleadosTexto = empleadosTexto2;
                                empleadosTexto2 += ",";
                                if (empleadosTexto2.Length >= 500)
                                {
                                    Funcion.MensajeCronox("Solo se mostrarán " + (registro + 1) + "Empleados", MensajeTipoCronox.Información);
                                    break;
                                }
                                else
                                {
                                    empleadosTexto = empleadosTexto2;
                                }
                            }
                        }
                    }
                    else
                    {
                        empleadosTexto = string.Empty;
                        EmpleadoInfo empleado = new EmpleadoInfo();
                        // Key 0, number 0 and status Activo are the lookup filter used when the
                        // grid is empty.
                        empleado.ClaveEmpleado = 0;
                        empleado.NumeroEmpleado = 0;
                        empleado.EstadoEmpresa = "Activo";
                        if (Properties.Settings.Default.Supervisor)
                        {
                            empleado.ClaveSupervisor = Properties.Settings.Default.ClaveEmpleado;
                        }
                        EmpleadoControl EmpleadoControl = new EmpleadoControl();
                        List<EmpleadoInfo> Empleados = EmpleadoControl.Cargar(empleado, limiteSucursal);

                        foreach (EmpleadoInfo empleadoInfo in Empleados)
                        {
                            empleadosTexto += empleadoInfo.ClaveEmpleado + ",";
                        }
                    }
                    // Drops the trailing comma that either branch can leave, so the list is keys
                    // separated by single commas.
                    if (empleadosTexto.EndsWith(","))
                    {
                        empleadosTexto = empleadosTexto.Substring(0, empleadosTexto.Length - 1);
                    }
                    ReporteBonificacionesInfo reporteInfo = new ReporteBonificacionesInfo();
                    // The comma-separated key list travels in NombreEmpleado, and the range comes
                    // from the two pickers.
                    reporteInfo.NombreEmpleado = empleadosTexto;
                    reporteInfo.InicioActividades = Convert.ToDateTime(DtpFechaInicioAsistencia.Value);
                    reporteInfo.NuevoInicio = Convert.ToDateTime(DtpFechaFinAsistencia.Value);
                    RporteBonificacionesControl rpBonificacionesControl = new RporteBonificacionesControl();
                    // Rows returned by the data layer for the chosen employees and range.
                    // ListaFaltasNuevo merges them with the generated rows.
                    List<ReporteBonificacionesInfo> Reportes = rpBonificacionesControl.CargarReporte(reporteInfo);
                    rpBonificacionesControl.Dispose();
                    reporteInfo.Dispose();
                    EmpleadoInfo empleadotemporal = new EmpleadoInfo();
                    // The same key list, with the same status and supervisor filter, loads the
                    // employee records that ListaFaltasNuevo walks day by day.
                    empleadotemporal.Claves = empleadosTexto;
                    empleadotemporal.ClaveEmpleado = 0;
                    empleadotemporal.NumeroEmpleado = 0;
                    empleadotemporal.EstadoEmpresa = "Activo";
                    if (Properties.Settings.Default.Supervisor)
                    {
                        empleadotemporal.ClaveSupervisor = Properties.Settings.Default.ClaveEmpleado;
                    }
                    EmpleadoControl emplTemporal = new EmpleadoControl();
                    List<EmpleadoInfo> Empleadostemporales = emplTemporal.Cargar(empleadotemporal);
                    // Result holds the generated absence, holiday and leave rows interleaved by
                    // date with the returned rows, grouped per employee.
                    List<ReporteBonificacionesInfo> FaltasInfo = ListaFaltasNuevo(Empleadostemporales, Reportes);

                    // When there are no rows at all, only an alert is shown; nothing is previewed
                    // or exported.
                    if (FaltasInfo.Count == 0)
                    {
                        Funcion.MensajeCronox("No se encontraron registros", MensajeTipoCronox.Alerta);
                    }
                    else
                    {
                        // Per-employee accumulators. They sum minutes and fold bonus flags over
                        // consecutive rows with the same employee key, and are cleared at each
                        // employee change.
                        int ClaveEmpleadoTemp = 0;
                        int NumeroFaltas = 0;
                        int NumeroAsistencias = 0;
                        double SueldoTemporal = 0;
                        int TotalLaborados = 0;
                        double TotalExtras = 0;
                        int MinutosExtra = 0;
                        // Both bonus flags start true and are ANDed with every row, so one
                        // disqualifying row removes that bonus for the whole period.
                        bool BonoPuntualidad = true;
                        bool BonoAisistencia = true;
                        string TipoPuntualidad = string.Empty;
                        string TipoAsistencia = string.Empty;
                        double MontoPuntualidad = 0;
                        double MontoAistencia = 0;
                        // Redondeo is the minute remainder from which a partial hour is paid as a
                        // full hour. A value of 0 or less turns rounding off.
                        int redondeo = Properties.Settings.Default.Redondeo;
                        // The rows of each employee are expected to be adjacent, as
                        // ListaFaltasNuevo returns them. A change of key closes the previous
                        // employee's section before the new header.
                        foreach (ReporteBonificacionesInfo infoFalta in FaltasInfo)
                        {
                            if (ClaveEmpleadoTemp != infoFalta.ClaveEmpleado)
                            {
                                // IndexOf finds the row's position. Only the very first row has no
                                // previous section to close.
                                if (FaltasInfo.IndexOf(infoFalta) != 0)
                                {
                                    TemporalFila = new Fila()
                                    {
                                        Alto = alturaLetraArial12,
                                        InicioX = 0,
                                        Tipo = Formato.Arial12Negrita,
                                    };
                                    Filas.Add(TemporalFila);
                                    TemporalFila.Dispose();

                                    // Overtime pay uses an hourly rate of SueldoTemporal times
                                    // TotalExtras percent. Example: SueldoTemporal 50 and
                                    // TotalExtras 200 give 100 per hour. For 90 minutes with
                                    // redondeo 30, the 30-minute remainder rounds up and 2 hours
                                    // pay 200. With redondeo 0 it is 100 plus 30 × 100 / 60, which
                                    // is 150.
                                    double sueldoEx = MinutosExtra % 60 >= redondeo && redondeo > 0 ? ((MinutosExtra / 60) + 1) * (SueldoTemporal * TotalExtras / 100) : ((MinutosExtra / 60) * (SueldoTemporal * TotalExtras / 100)) + ((MinutosExtra % 60) * ((SueldoTemporal * TotalExtras / 100) / 60));

                                    // Regular pay from TotalLaborados minutes at SueldoTemporal
                                    // per hour, using integer hours. Example: 485 minutes at 50
                                    // with redondeo 30 is 8 hours plus 5 minutes, below 30, so 8 ×
                                    // 50 + 5 × 50 / 60 ≈ 404.17. 510 minutes leaves 30 and pays 9
                                    // × 50 = 450.
                                    double sueldo = TotalLaborados % 60 >= redondeo && redondeo > 0 ? ((TotalLaborados / 60) + 1) * SueldoTemporal : (TotalLaborados / 60 * SueldoTemporal) + (TotalLaborados % 60 * (SueldoTemporal / 60.0));
                                    sueldo += sueldoEx;

                                    TemporalFila = new Fila()
                                    {
                                        Alto = alturaLetraArial10,
                                        InicioX = 0,
                                        Tipo = Formato.Mixta,
                                    };
                                    TemporalFila.Columnas.Add(TemporalFila.CrearColumna("", 15, Formato.Arial24Negrita));
                                    TemporalFila.Columnas.Add(TemporalFila.CrearColumna("Sueldo del Periodo :", 230, Formato.Arial10Negrita));
                                    // c2 formats the amount with the current culture's currency
                                    // symbol and two decimals.
                                    TemporalFila.Columnas.Add(TemporalFila.CrearColumna(sueldo.ToString("c2"), 100, Formato.Arial10Normal));
                                    Filas.Add(TemporalFila);
                                    TemporalFila.Dispose();
                                    string puntual = "No aplica.";
                                    string monto = "No aplica";
                                    // The punctuality bonus is shown only when every row kept it
                                    // and, when PuntualDependeAsistencia is set, the attendance
                                    // bonus also survived. Otherwise its amount is zeroed before
                                    // being added to the total.
                                    if (BonoPuntualidad && (!objConfiguracionInfo.PuntualDependeAsistencia || BonoAisistencia))
                                    {
                                        puntual = TipoPuntualidad;
                                        monto = MontoPuntualidad.ToString("c2");
                                    }
                                    else
                                    {
                                        MontoPuntualidad = 0;
                                    }
                                    sueldo += MontoPuntualidad;
                                    TemporalFila = new Fila()
                                    {
                                        Alto = alturaLetraArial10,
                                        InicioX = 0,
                                        Tipo = Formato.Mixta,
                                    };
                                    TemporalFila.Columnas.Add(TemporalFila.CrearColumna("", 15, Formato.Arial24Negrita));
                                    TemporalFila.Columnas.Add(TemporalFila.CrearColumna("Bono por Puntualidad :", 230, Formato.Arial10Negrita));
                                    // The bonus type column is as wide as its text measured in
                                    // Arial 11 bold, plus one unit.
                                    TemporalFila.Columnas.Add(TemporalFila.CrearColumna(puntual, g.MeasureString(puntual, fuenteNegrita11).Width + 1, Formato.Arial10Negrita));
                                    Filas.Add(TemporalFila);
                                    TemporalFila.Dispose();

                                    TemporalFila = new Fila()
                                    {
                                        Alto = alturaLetraArial10,
                                        InicioX = 0,
                                        Tipo = Formato.Mixta,
                                    };
                                    TemporalFila.Columnas.Add(TemporalFila.CrearColumna("", 15, Formato.Arial24Negrita));
                                    TemporalFila.Columnas.Add(TemporalFila.CrearColumna("Monto en Efectivo /Puntualidad :", 230, Formato.Arial10Negrita));
                                    TemporalFila.Columnas.Add(TemporalFila.CrearColumna(monto, 100, Formato.Arial10Normal));
                                    Filas.Add(TemporalFila);
                                    TemporalFila.Dispose();
                                    puntual = "No aplica.";
                                    monto = "No aplica";
                                    // The attendance bonus depends only on its own flag. A lost
                                    // bonus has its amount zeroed before it joins the total.
                                    if (BonoAisistencia)
                                    {
                                        puntual = TipoAsistencia;
                                        monto = MontoAistencia.ToString("c2");
                                    }
                                    else
                                    {
                                        MontoAistencia = 0;
                                    }

                                    sueldo += MontoAistencia;
                                    TemporalFila = new Fila()
                                    {
                                        Alto = alturaLetraArial10,
                                        InicioX = 0,
                                        Tipo = Formato.Mixta,
                                    };
                                    TemporalFila.Columnas.Add(TemporalFila.CrearColumna("", 15, Formato.Arial24Negrita));
                                    TemporalFila.Columnas.Add(TemporalFila.CrearColumna("Bono por Asistencia :", 230, Formato.Arial10Negrita));
                                    TemporalFila.Columnas.Add(TemporalFila.CrearColumna(puntual, g.MeasureString(puntual, fuenteNegrita11).Width + 1, Formato.Arial10Negrita));
                                    Filas.Add(TemporalFila);
                                    TemporalFila.Dispose();

                                    TemporalFila = new Fila()
                                    {
                                        Alto = alturaLetraArial10,
                                        InicioX = 0,
                                        Tipo = Formato.Mixta,
                                    };
                                    TemporalFila.Columnas.Add(TemporalFila.CrearColumna("", 15, Formato.Arial24Negrita));
                                    TemporalFila.Columnas.Add(TemporalFila.CrearColumna("Monto en Efectivo /Asistencia:", 230, Formato.Arial10Negrita));
                                    TemporalFila.Columnas.Add(TemporalFila.CrearColumna(monto, 100, Formato.Arial10Normal));
                                    Filas.Add(TemporalFila);
                                    TemporalFila.Dispose();

                                    TemporalFila = new Fila()
                                   {
                                       Alto = alturaLetraArial10,
                                       InicioX = 0,
                                       Tipo = Formato.Mixta,
                                   };
                                    TemporalFila.Columnas.Add(TemporalFila.CrearColumna("", 15, Formato.Arial24Negrita));
                                    TemporalFila.Columnas.Add(TemporalFila.CrearColumna("Sueldo Total :", 230, Formato.Arial10Negrita));
                                    TemporalFila.Columnas.Add(TemporalFila.CrearColumna(sueldo.ToString("c2"), 100, Formato.Arial10Normal));
                                    Filas.Add(TemporalFila);
                                    TemporalFila.Dispose();


                                    // A black line, then a blank row, separate this employee's
                                    // summary from the next section.
                                    TemporalFila = new Fila()
                                    {
                                        Tipo = Formato.LineaNegra,
                                        Alto = alturaLetraArial9normal,
                                    };
                                    Filas.Add(TemporalFila);
                                    TemporalFila.Dispose();

                                    TemporalFila = new Fila()
                                    {
                                        Alto = alturaLetraArial12,
                                        InicioX = 0,
                                        Tipo = Formato.Arial12Negrita,
                                    };
                                    Filas.Add(TemporalFila);
                                    TemporalFila.Dispose();
                                    // The counters and amounts are cleared and the bonus flags
                                    // return to true, so the next employee's section starts fresh.
                                    NumeroFaltas = 0;
                                    NumeroAsistencias = 0;
                                    SueldoTemporal = 0;
                                    TotalLaborados = 0;
                                    TotalExtras = 0;
                                    BonoPuntualidad = true;
                                    BonoAisistencia = true;
                                    TipoPuntualidad = string.Empty;
                                    TipoAsistencia = string.Empty;
                                    MontoPuntualidad = 0;
                                    MontoAistencia = 0;
                                    MinutosExtra = 0;
                                }

                                // The employee header has number and name on one row, then
                                // position and department on the next. Each label column is as
                                // wide as its measured text plus one unit.
                                TemporalFila = new Fila()
                                {
                                    Alto = alturaLetraArial10,
                                    InicioX = 0,
                                    Tipo = Formato.Mixta,
                                };
                                TemporalFila.Columnas.Add(TemporalFila.CrearColumna("", 15, Formato.Arial24Negrita));
                                TemporalFila.Columnas.Add(TemporalFila.CrearColumna("Número de empleado :", g.MeasureString("Número de empleado :", fuenteNegrita11).Width + 1, Formato.Arial10Negrita));
                                TemporalFila.Columnas.Add(TemporalFila.CrearColumna(infoFalta.NumeroEmpleado.ToString(), 50, Formato.Arial10Normal));
                                TemporalFila.Columnas.Add(TemporalFila.CrearColumna("Nombre del empleado :", g.MeasureString("Nombre del empleado :", fuenteNegrita11).Width + 1, Formato.Arial10Negrita));
                                // Name and department columns take the measured width of their
                                // text, so long values widen the row instead of wrapping.
                                TemporalFila.Columnas.Add(TemporalFila.CrearColumna(infoFalta.NombreEmpleado, g.MeasureString(infoFalta.NombreEmpleado, fuenteNormal11).Width, Formato.Arial10Normal));
                                Filas.Add(TemporalFila);
                                TemporalFila.Dispose();

                                TemporalFila = new Fila()
                                {
                                    Alto = alturaLetraArial10,
                                    InicioX = 0,
                                    Tipo = Formato.Mixta,
                                };
                                TemporalFila.Columnas.Add(TemporalFila.CrearColumna("", 15, Formato.Arial24Negrita));
                                TemporalFila.Columnas.Add(TemporalFila.CrearColumna("Puesto :", g.MeasureString("Puesto :", fuenteNegrita11).Width + 1, Formato.Arial10Negrita));
                                TemporalFila.Columnas.Add(TemporalFila.CrearColumna(infoFalta.Puesto, g.MeasureString(infoFalta.Puesto, fuenteNormal11).Width, Formato.Arial10Normal));
                                TemporalFila.Columnas.Add(TemporalFila.CrearColumna("Departamento :", g.MeasureString("Departamento :", fuenteNegrita11).Width + 1, Formato.Arial10Negrita));
                                TemporalFila.Columnas.Add(TemporalFila.CrearColumna(infoFalta.Departamento, g.MeasureString(infoFalta.Departamento, fuenteNormal11).Width, Formato.Arial10Normal));
                                Filas.Add(TemporalFila);
                                TemporalFila.Dispose();

                                TemporalFila = new Fila()
                                {
                                    Alto = alturaLetraArial8Normal,
                                    InicioX = 0,
                                    Tipo = Formato.Arial8Negrita,
                                };
                                Filas.Add(TemporalFila);
                                TemporalFila.Dispose();

                                // The table header is two rows whose cells stack into two-line
                                // column titles. The first column is a 15-wide spacer, then a date
                                // column of 80 and three time columns of 90.
                                TemporalFila = new Fila()
                                {
                                    InicioX = 0,
                                    Tipo = Formato.Arial8Negrita,
                                    Alto = alturaLetraArial8,
                                };

                                // Only the first employee's two header rows get Repetir. On
                                // continuation pages those two rows, plus the heading's black
                                // line, are redrawn.
                                if (FaltasInfo.IndexOf(infoFalta) == 0)
                                {
                                    TemporalFila.Repetir = true;
                                }

                                col1 = 15;
                                TemporalFila.Columnas.Add(TemporalFila.CrearColumna("", col1, Formato.Arial24Negrita));                         //Espacio
                                col2 = 80;
                                TemporalFila.Columnas.Add(TemporalFila.CrearColumna("", col2, Formato.Arial24Negrita));                         //Fecha
                                col3 = 90;
                                TemporalFila.Columnas.Add(TemporalFila.CrearColumna("Inicio de", col3, Formato.Arial24Negrita, 1));      //Inicio
                                col4 = 90;
                                TemporalFila.Columnas.Add(TemporalFila.CrearColumna("Hora de", col4, Formato.Arial24Negrita, 1));          //Inicio
                                col5 = 90;
                                TemporalFila.Columnas.Add(TemporalFila.CrearColumna("Inicio", col5, Formato.Arial24Negrita, 1));          //Real
                                col6 = col3 + col4 + col5;

                                //Agregar una fila con las columnas y se seteo su ancho
                                Filas.Add(TemporalFila);
                                TemporalFila.Dispose();

                                TemporalFila = new Fila()
                                {
                                    InicioX = 0,
                                    Tipo = Formato.Arial8Negrita,
                                    Alto = alturaLetraArial8,
                                };

                                if (FaltasInfo.IndexOf(infoFalta) == 0)
                                {
                                    TemporalFila.Repetir = true;
                                }

                                //Agregamos las columnas que tendrá la tabla
                                TemporalFila.Columnas.Add(TemporalFila.CrearColumna("", col1, Formato.Arial24Negrita));
                                TemporalFila.Columnas.Add(TemporalFila.CrearColumna("Fecha", col2, Formato.Arial24Negrita, 1));        //Fecha
                                TemporalFila.Columnas.Add(TemporalFila.CrearColumna("Actividades", col3, Formato.Arial24Negrita, 1));          //Inicio
                                TemporalFila.Columnas.Add(TemporalFila.CrearColumna("Inicio", col4, Formato.Arial24Negrita, 1));       //Inicio
                                TemporalFila.Columnas.Add(TemporalFila.CrearColumna("Permitido", col5, Formato.Arial24Negrita, 1));      //Real

                                //Agregar una fila con las columnas y se seteo su ancho
                                Filas.Add(TemporalFila);
                                TemporalFila.Dispose();

                                // Full-width line under the table header; InicioX -1 starts it at
                                // the left margin.
                                TemporalFila = new Fila()
                                {
                                    Tipo = Formato.LineaNegra,
                                    InicioX = -1,
                                    Alto = alturaLetraArial9normal
                                };
                                Filas.Add(TemporalFila);
                                TemporalFila.Dispose();
                            }

                            // One detail row per report row, in Arial 8. This row is not Mixta, so
                            // its columns print with the row font whatever their own Tipo is.
                            TemporalFila = new Fila()
                            {
                                Tipo = Formato.Arial8Normal,
                                InicioX = 0,
                                Alto = alturaLetraArial8Normal,
                            };

                            TemporalFila.Columnas.Add(TemporalFila.CrearColumna("", col1, Formato.Arial24Negrita));
                            // The date is blue for a holiday or paid leave, red for an absence and
                            // black otherwise.
                            TemporalFila.Columnas.Add(TemporalFila.CrearColumna(infoFalta.InicioActividades.ToString("dd/MMM/yyy"), col2, Formato.Arial24Negrita, infoFalta.DiaFeriado || infoFalta.TienePermiso ? System.Drawing.Color.FromArgb(21, 117, 201) : infoFalta.EsFalta ? System.Drawing.Color.FromArgb(159, 36, 40) : System.Drawing.Color.Black));     //Fecha
                            // An absence shows its reason across the three time columns (270
                            // units) and is counted in NumeroFaltas. A paid leave shows its reason
                            // the same way, and any other row shows its three times.
                            if (infoFalta.EsFalta)
                            {
                                TemporalFila.Columnas.Add(TemporalFila.CrearColumna(infoFalta.MotivoFalta, col3 + col4 + col5, Formato.Arial24Negrita, infoFalta.DiaFeriado ? System.Drawing.Color.FromArgb(21, 117, 201) : infoFalta.EsFalta ? System.Drawing.Color.FromArgb(159, 36, 40) : System.Drawing.Color.Black, 1));     //Inicio
                                NumeroFaltas++;
                            }
                            else if (infoFalta.TienePermiso)
                            {
                                TemporalFila.Columnas.Add(TemporalFila.CrearColumna(infoFalta.MotivoFalta, col3 + col4 + col5, Formato.Arial24Negrita, infoFalta.DiaFeriado || infoFalta.TienePermiso ? System.Drawing.Color.FromArgb(21, 117, 201) : infoFalta.EsFalta ? System.Drawing.Color.FromArgb(159, 36, 40) : System.Drawing.Color.Black, 1));                              //Permiso
                            }
                            else
                            {
                                TemporalFila.Columnas.Add(TemporalFila.CrearColumna(infoFalta.InicioActividades.ToShortTimeString(), col3, Formato.Arial24Negrita, infoFalta.DiaFeriado ? System.Drawing.Color.FromArgb(21, 117, 201) : infoFalta.EsFalta ? System.Drawing.Color.FromArgb(159, 36, 40) : System.Drawing.Color.Black, 2));     //Inicio
                                TemporalFila.Columnas.Add(TemporalFila.CrearColumna(infoFalta.HoraInicio.ToShortTimeString(), col4, Formato.Arial24Negrita, infoFalta.DiaFeriado ? System.Drawing.Color.FromArgb(21, 117, 201) : infoFalta.EsFalta ? System.Drawing.Color.FromArgb(159, 36, 40) : System.Drawing.Color.Black, 2));       //Inicio
                                TemporalFila.Columnas.Add(TemporalFila.CrearColumna(infoFalta.NuevoInicio.ToShortTimeString(), col5, Formato.Arial24Negrita, infoFalta.DiaFeriado ? System.Drawing.Color.FromArgb(21, 117, 201) : infoFalta.EsFalta ? System.Drawing.Color.FromArgb(159, 36, 40) : System.Drawing.Color.Black, 2));      //Real
                            }
                            Filas.Add(TemporalFila);
                            TemporalFila.Dispose();
                            NumeroAsistencias++;
                            // Remembering the key is what lets the next row detect an employee
                            // change.
                            ClaveEmpleadoTemp = infoFalta.ClaveEmpleado;

                            // Any row whose MantenerBono is false removes the punctuality bonus
                            // for the period.
                            BonoPuntualidad &= infoFalta.MantenerBono;
                            // An absence removes the attendance bonus unless it falls on a
                            // holiday. The expression is false only for an absence on a day that
                            // is not a holiday.
                            BonoAisistencia &= !(infoFalta.EsFalta) | infoFalta.DiaFeriado;
                            // Salary, bonus types and amounts are overwritten by each row, so the
                            // employee's last row decides them.
                            SueldoTemporal = infoFalta.Sueldo;
                            TipoPuntualidad = infoFalta.TipoBonoTemprano;
                            TipoAsistencia = infoFalta.TipoBonoAsistencia;
                            MontoAistencia = infoFalta.MontoBonoAsistencia;
                            MontoPuntualidad = infoFalta.MontoBonoTemprano;

                            // Worked minutes are summed row by row. The time values below are
                            // converted to minutes by measuring from 1 January 1900 at midnight.
                            TotalLaborados += infoFalta.MinutosLaborales;
                            DateTime FechaTemp = new DateTime(1900, 1, 1, 0, 0, 0);
                            DiferenciaFechas(FechaTemp, infoFalta.TiempoPermiso);
                            // DiferenciaFechas leaves the result in MinutosIntermedios. Example:
                            // an ExtraPagadas value of 1900-01-01 02:30 adds 150 extra minutes.
                            DiferenciaFechas(FechaTemp, infoFalta.ExtraPagadas);
                            if (MinutosIntermedios > 0)
                            {
                                MinutosExtra += MinutosIntermedios;
                            }
                            // Accumulated hours are read the same way and add to the worked
                            // minutes.
                            DiferenciaFechas(FechaTemp, infoFalta.HorasAcumuladas);
                            if (MinutosIntermedios > 0)
                            {
                                TotalLaborados += MinutosIntermedios;
                            }
                            // The overtime percentage also comes from the last row.
                            TotalExtras = infoFalta.PorcentajeExtra;
                        }

                        // After the loop, the last employee's section is closed with the same
                        // summary rows, because no key change follows it.
                        TemporalFila = new Fila()
                        {
                            Alto = alturaLetraArial12,
                            InicioX = 0,
                            Tipo = Formato.Arial12Negrita,
                        };
                        Filas.Add(TemporalFila);
                        TemporalFila.Dispose();

                        // Same pay formulas as the in-loop summary, applied to the last employee's
                        // totals.
                        double sueldoExTotal = MinutosExtra % 60 >= redondeo && redondeo > 0 ? ((MinutosExtra / 60) + 1) * (SueldoTemporal * TotalExtras / 100) : ((MinutosExtra / 60) * (SueldoTemporal * TotalExtras / 100)) + ((MinutosExtra % 60) * ((SueldoTemporal * TotalExtras / 100) / 60));

                        double sueldoTotal = TotalLaborados % 60 >= redondeo && redondeo > 0 ? ((TotalLaborados / 60) + 1) * SueldoTemporal : (TotalLaborados / 60 * SueldoTemporal) + (TotalLaborados % 60 * (SueldoTemporal / 60.0));
                        sueldoTotal += sueldoExTotal;

                        TemporalFila = new Fila()
                        {
                            Alto = alturaLetraArial10,
                            InicioX = 0,
                            Tipo = Formato.Mixta,
                        };
                        TemporalFila.Columnas.Add(TemporalFila.CrearColumna("", 15, Formato.Arial24Negrita));
                        TemporalFila.Columnas.Add(TemporalFila.CrearColumna("Sueldo del Periodo :", 230, Formato.Arial10Negrita));
                        TemporalFila.Columnas.Add(TemporalFila.CrearColumna(sueldoTotal.ToString("c2"), 100, Formato.Arial10Normal));
                        Filas.Add(TemporalFila);
                        TemporalFila.Dispose();

                        string puntualTotal = "No aplica.";
                        string montoTotal = "No aplica";
                        // Same punctuality rule as in the in-loop summary: the bonus needs every
                        // row to keep it and, when configured, the attendance bonus too.
                        if (BonoPuntualidad && (!objConfiguracionInfo.PuntualDependeAsistencia || BonoAisistencia))
                        {
                            puntualTotal = TipoPuntualidad;
                            montoTotal = MontoPuntualidad.ToString("c2");
                        }
                        else
                        {
                            MontoPuntualidad = 0;
                        }
                        sueldoTotal += MontoPuntualidad;
                        TemporalFila = new Fila()
                        {
                            Alto = alturaLetraArial10,
                            InicioX = 0,
                            Tipo = Formato.Mixta,
                        };
                        TemporalFila.Columnas.Add(TemporalFila.CrearColumna("", 15, Formato.Arial24Negrita));
                        TemporalFila.Columnas.Add(TemporalFila.CrearColumna("Bono por Puntualidad :", 230, Formato.Arial10Negrita));
                        TemporalFila.Columnas.Add(TemporalFila.CrearColumna(puntualTotal, g.MeasureString(puntualTotal, fuenteNegrita11).Width + 1, Formato.Arial10Negrita));
                        Filas.Add(TemporalFila);
                        TemporalFila.Dispose();

                        TemporalFila = new Fila()
                        {
                            Alto = alturaLetraArial10,
                            InicioX = 0,
                            Tipo = Formato.Mixta,
                        };
                        TemporalFila.Columnas.Add(TemporalFila.CrearColumna("", 15, Formato.Arial24Negrita));
                        TemporalFila.Columnas.Add(TemporalFila.CrearColumna("Monto en Efectivo /Puntutalidad :", 230, Formato.Arial10Negrita));
                        TemporalFila.Columnas.Add(TemporalFila.CrearColumna(montoTotal, 100, Formato.Arial10Normal));
                        Filas.Add(TemporalFila);
                        TemporalFila.Dispose();
                        puntualTotal = "No aplica.";
                        montoTotal = "No aplica";
                        // The last employee's attendance bonus follows the same rule: its amount
                        // is zeroed unless the flag survived.
                        if (BonoAisistencia)
                        {
                            puntualTotal = TipoAsistencia;
                            montoTotal = MontoAistencia.ToString("c2");
                        }
                        else
                        {
                            MontoAistencia = 0;
                        }

                        sueldoTotal += MontoAistencia;
                        TemporalFila = new Fila()
                        {
                            Alto = alturaLetraArial10,
                            InicioX = 0,
                            Tipo = Formato.Mixta,
                        };
                        TemporalFila.Columnas.Add(TemporalFila.CrearColumna("", 15, Formato.Arial24Negrita));
                        TemporalFila.Columnas.Add(TemporalFila.CrearColumna("Bono por Asistencia :", 230, Formato.Arial10Negrita));
                        TemporalFila.Columnas.Add(TemporalFila.CrearColumna(puntualTotal, g.MeasureString(puntualTotal, fuenteNegrita11).Width + 1, Formato.Arial10Negrita));
                        Filas.Add(TemporalFila);
                        TemporalFila.Dispose();

                        TemporalFila = new Fila()
                        {
                            Alto = alturaLetraArial10,
                            InicioX = 0,
                            Tipo = Formato.Mixta,
                        };
                        TemporalFila.Columnas.Add(TemporalFila.CrearColumna("", 15, Formato.Arial24Negrita));
                        TemporalFila.Columnas.Add(TemporalFila.CrearColumna("Monto en Efectivo /Asistencia :", 230, Formato.Arial10Negrita));
                        TemporalFila.Columnas.Add(TemporalFila.CrearColumna(montoTotal, 100, Formato.Arial10Normal));
                        Filas.Add(TemporalFila);
                        TemporalFila.Dispose();

                        TemporalFila = new Fila()
                        {
                            Alto = alturaLetraArial10,
                            InicioX = 0,
                            Tipo = Formato.Mixta,
                        };
                        TemporalFila.Columnas.Add(TemporalFila.CrearColumna("", 15, Formato.Arial24Negrita));
                        TemporalFila.Columnas.Add(TemporalFila.CrearColumna("Sueldo Total :", 230, Formato.Arial10Negrita));
                        TemporalFila.Columnas.Add(TemporalFila.CrearColumna(sueldoTotal.ToString("c2"), 100, Formato.Arial10Normal));
                        Filas.Add(TemporalFila);
                        TemporalFila.Dispose();

                        TemporalFila = new Fila()
                        {
                            Tipo = Formato.LineaNegra,
                            Alto = alturaLetraArial9normal,
                        };
                        Filas.Add(TemporalFila);
                        TemporalFila.Dispose();

                        TemporalFila = new Fila()
                        {
                            Alto = alturaLetraArial12,
                            InicioX = 0,
                            Tipo = Formato.Arial12Negrita,
                        };
                        Filas.Add(TemporalFila);
                        TemporalFila.Dispose();
                        NumeroFaltas = 0;
                        NumeroAsistencias = 0;
                        SueldoTemporal = 0;
                        TotalLaborados = 0;
                        TotalExtras = 0;
                        // AQUI TERMINA EL REPORTE DETALLADO

                        ToolStripButton boton = (ToolStripButton)sender;

                        // The sender's name picks the output. TsbVerReporte opens the preview on
                        // PtdDocumento, which raises BeginPrint and PrintPage. The other button
                        // attached to this handler, the export button, writes the CSV.
                        if (boton.Name == "TsbVerReporte")
                        {
                            // The preview receives the print document and this form. Rows are read
                            // from Filas while it is open.
                            vistaPrevia = new VistaPrevia(PtdDocumento, this);
                            vistaPrevia.ShowDialog();
                        }
                        else
                        {
                            ExportarCsv();
                        }
                    }
                }
                else
                {

                    // The balloon is reset and shows the range warning beside the pickers'
                    // container for two seconds. ValidarFechas set Contenedor just before this.
                    Funcion.ReiniciarToolTip(ref TopFiltros);
                    TopFiltros.Active = true;
                    TopFiltros.Show("", Contenedor, Contenedor.Width, Contenedor.Height / 2, 2000);
                    TopFiltros.Show("Por favor verifique que la fecha de inicio sea menor a la de fin", Contenedor, Contenedor.Width, Contenedor.Height / 2, 2000);
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Checks whether a day is covered by a holiday or by one of the employee's permissions.
        /// Returns an ArrayList with three entries in fixed order: the permission flag, the
        /// matching PermisoInfo or null, and the holiday flag. Callers read them by index 0, 1 and
        /// 2.
        /// </summary>
        private ArrayList BuscarPermiso(DateTime fecha, int claveEmpleado, Boolean diaCompleto)
        {
            ArrayList resultado = new ArrayList();
            bool tienePermiso = false;
            bool diaFeriado = false;
            PermisoInfo permisoActual = null;
            DateTime fechaI;
            DateTime fechaF;

            //Buscar los permisos del Empleado
            PermisoControl PermisoC = new PermisoControl();
            PermisoInfo PermisoI = new PermisoInfo();
            // Permissions are fetched for one month on either side of the day, then matched
            // against the exact day below.
            PermisoI.FechaCreacion = fecha.AddMonths(-1);
            PermisoI.FechaActualizacion = fecha.AddMonths(1);
            PermisoI.ClaveEmpleado = claveEmpleado;
            List<PermisoInfo> Permisos = PermisoC.Cargar(PermisoI);

            //Buscar días feriados
            DiasFeriadosInfo FeriadoInfo = new DiasFeriadosInfo();
            // Holidays are requested for this single day.
            FeriadoInfo.FechaCreacion = fecha;
            FeriadoInfo.FechaActualizacion = fecha;
            DiasFeriadosControl FeriadoControl = new DiasFeriadosControl();
            List<DiasFeriadosInfo> Feriados = FeriadoControl.Cargar(FeriadoInfo);
            PermisoI.Dispose();
            PermisoC.Dispose();
            FeriadoControl.Dispose();
            FeriadoInfo.Dispose();
            // A holiday takes precedence over any permission. Both flags become true and no
            // PermisoInfo is returned, which lets callers tell a holiday from a leave.
            if (Feriados.Count > 0)
            {
                tienePermiso = true;
                diaFeriado = true;
            }
            else if (Permisos.Count > 0)
            {
                foreach (PermisoInfo permisoTemporal in Permisos)
                {
                    //Incapacidad o enfermedad / Maternidad / o Periodo de vacaciones
                    if (permisoTemporal.TipoPermiso == 3 || permisoTemporal.TipoPermiso == 4 || permisoTemporal.TipoPermiso == 7 || permisoTemporal.TipoPermiso == 8)
                    {
                        // A permission covers its start day from 00:00 through its end day at
                        // 23:59. The dates are rebuilt from short-date text, so they rely on that
                        // text parsing back under the same culture.
                        fechaI = Convert.ToDateTime(permisoTemporal.FechaInicio.ToShortDateString() + " 00:00:00");
                        fechaF = Convert.ToDateTime(permisoTemporal.FechaFin.ToShortDateString() + " 23:59:00");
                        if (DateTime.Compare(fecha, fechaI) >= 0 && DateTime.Compare(fecha, fechaF) <= 0 && diaCompleto)
                        {
                            tienePermiso = true;
                            permisoActual = permisoTemporal;
                            // The first matching permission in list order is the one returned.
                            break;
                        }
                    }
                    else if(permisoTemporal.TipoPermiso == 0)
                    {
                        //Buscar solo horas
                        fechaI = Convert.ToDateTime(permisoTemporal.FechaInicio.ToShortDateString() + " 00:00:00");
                        fechaF = Convert.ToDateTime(permisoTemporal.FechaFin.ToShortDateString() + " 23:59:00");
                        if (DateTime.Compare(fecha, fechaI) >= 0 && DateTime.Compare(fecha, fechaF) <= 0 && diaCompleto == false)
                        {
                            tienePermiso = true;
                            permisoActual = permisoTemporal;
                            break;
                        }
                    }
                }
            }
            resultado.Add(tienePermiso);
            resultado.Add(permisoActual);
            resultado.Add(diaFeriado);
            return resultado;
        }

        /// <summary>
        /// Works out which numbered variant of a rotating schedule applies on a date. It starts
        /// from the variant recorded on the employee's last check-in before that date and steps
        /// forward one variant per rotation period. It also stores the schedule's late and absence
        /// thresholds in fields that ListaFaltasNuevo reads.
        /// </summary>
        private int CalcularHorario(int claveHorario, DateTime fecha, int claveEmpleado)
        {
            int numeroHorarioActual = 0;
            //Calcular cual es el día que toca de acuerdo al empleado y el horario
            int primerDia = 0;
            int segundoDia = 0;
            int diasEntreFechas = 0;
            DateTime fechaIniciarR;
            DateTime fechaTerminarR;
            DateTime fechaTemporalR;

            //Obtenemos el tipo de horario
            HorarioInfo horarioInfoCalcularHorario = new HorarioInfo();
            HorarioControl horarioControlTemp = new HorarioControl();
            horarioInfoCalcularHorario.CargarTiemposHorario = 1;
            horarioInfoCalcularHorario.ClaveHorario = claveHorario;
            List<HorarioInfo> horariosTemporales = horarioControlTemp.Cargar(horarioInfoCalcularHorario);
            // Check-in records are loaded again on every call, covering four months before the
            // start picker up to a day after the end picker.
            List<RegistroInfo> registros = CargarDatos(claveEmpleado);
            // These thresholds are a side effect. The sanction branch of ListaFaltasNuevo reads
            // them, so it depends on this call having run for the same day.
            this.MinutosRetardo = horariosTemporales[0].MinutosRetardo;
            this.MinutosFalta = horariosTemporales[0].MinutosFalta;
            // The last entry event (TipoEvento 0) in list order dated before the day supplies the
            // starting variant number.
            RegistroInfo registroBuscado = registros.FindLast(delegate(RegistroInfo registroI) { return DateTime.Compare(registroI.Fecha, fecha) < 0 && registroI.TipoEvento == 0; }); //Buscar el Registro de Entrada


            // When there is no earlier check-in, or the schedule is not rotating, the result is
            // variant 1.
            if (registroBuscado != null)
            {
                fechaTemporalR = registroBuscado.Fecha;

                if (horariosTemporales[0].TipoHorario.Equals("Rotativo")) //El horario es rotativo
                {
                    // Weekly rotation: the span runs from day 0 of the earlier check-in's week, as
                    // NumeroDiaSemana numbers days, to the end of the target day. A span of 7 days
                    // or less keeps the same variant.
                    if (horariosTemporales[0].CuandoRotar == 0) //Los temporales son Semanales
                    {
                        primerDia = Funcion.NumeroDiaSemana(fechaTemporalR.DayOfWeek); //Obtenemos el día de la semana del registro pasado
                        segundoDia = Funcion.NumeroDiaSemana(fecha.DayOfWeek); //Obtenemos el día de la Semana del asistencias
                        //Obtener el día domingo de la semana del primer registro
                        if (primerDia > 0)
                        {
                            fechaIniciarR = Convert.ToDateTime(fechaTemporalR.AddDays(-primerDia).ToShortDateString() + " 00:00:00");
                        }
                        else
                        {
                            fechaIniciarR = Convert.ToDateTime(fechaTemporalR.ToShortDateString() + " 00:00:00");
                        }

                        //Se obtiene el sábado de la semana del segundo registro
                        if (segundoDia == 6)
                        {
                            fechaTerminarR = Convert.ToDateTime(fecha.ToShortDateString() + " 23:59:00");
                        }
                        else
                        {
                            fechaTerminarR = Convert.ToDateTime(fecha.AddDays(1).ToShortDateString() + " 00:00:00");
                        }

                        //Hallar dias entre los registros
                        DiferenciaFechas(fechaIniciarR, fechaTerminarR);

                        if (this.diasIntermedios <= 7)
                        {
                            numeroHorarioActual = registroBuscado.NumeroHorarioActual;
                        }
                        else
                        {
                            // Longer spans advance one variant per whole 7 days, wrapping from
                            // NumeroHorarios back to 1. Example: with NumeroHorarios 3, previous
                            // variant 3 and a 15-day span, there are 2 steps: 3 to 1, then to 2.
                            diasEntreFechas = this.diasIntermedios / 7;
                            if (diasEntreFechas == 0)
                            {
                                diasEntreFechas = 1;
                            }
                            //Recorrer cada registro y darle su número de horario
                            numeroHorarioActual = registroBuscado.NumeroHorarioActual;
                            for (int contador = 0; contador < diasEntreFechas; contador++)
                            {
                                numeroHorarioActual++;
                                if (numeroHorarioActual > horariosTemporales[0].NumeroHorarios)
                                {
                                    numeroHorarioActual = 1;
                                }
                            }
                        }
                    }
                    else if (horariosTemporales[0].CuandoRotar == 1) //Los cambios son Quincenales
                    {
                        // Fortnightly rotation uses windows from the 1st to the 15th and from the
                        // 16th to the month's end, starting with the window holding the earlier
                        // check-in.
                        primerDia = fechaTemporalR.Day;
                        segundoDia = fecha.Day;

                        if (primerDia >= 1 && primerDia <= 15)
                        {
                            fechaIniciarR = new DateTime(fechaTemporalR.Year, fechaTemporalR.Month, 1, 0, 0, 0);
                            fechaTerminarR = new DateTime(fechaTemporalR.Year, fechaTemporalR.Month, 15, 23, 59, 0);
                        }
                        else
                        {
                            fechaIniciarR = new DateTime(fechaTemporalR.Year, fechaTemporalR.Month, 16, 0, 0, 0);
                            // The month's end is the 16th plus one month minus 16 days. Example:
                            // 16 February gives 16 March minus 16 days, the last day of February.
                            fechaTerminarR = Convert.ToDateTime(fechaIniciarR.AddMonths(1).AddDays(-fechaIniciarR.Day).ToShortDateString() + " 23:59:00");
                        }

                        numeroHorarioActual = registroBuscado.NumeroHorarioActual;

                        // Moves window by window until the target day falls inside, adding one
                        // variant per step with wrap-around. Example: check-in 10 January with
                        // variant 1, NumeroHorarios 2, target 20 February. The windows 16–31 Jan,
                        // 1–15 Feb and 16–28 Feb give 2, 1 and 2, and the last holds the target.
                        do
                        {
                            if (DateTime.Compare(fecha, fechaIniciarR) >= 0 && DateTime.Compare(fecha, fechaTerminarR) <= 0)
                            {
                                break;
                            }

                            if (fechaIniciarR.Day == 1)
                            {
                                fechaIniciarR = Convert.ToDateTime(fechaTerminarR.AddDays(1).ToShortDateString() + " 00:00:00");
                                fechaTerminarR = Convert.ToDateTime(fechaIniciarR.AddMonths(1).AddDays(-fechaIniciarR.Day).ToShortDateString() + " 23:59:00");
                            }
                            else
                            {
                                fechaIniciarR = Convert.ToDateTime(fechaTerminarR.AddDays(1).ToShortDateString() + " 00:00:00");
                                fechaTerminarR = Convert.ToDateTime(fechaIniciarR.AddDays(14).ToShortDateString() + " 23:59:00");
                            }

                            numeroHorarioActual++;
                            if (numeroHorarioActual > horariosTemporales[0].NumeroHorarios)
                            {
                                numeroHorarioActual = 1;
                            }
                        } while (DateTime.Compare(fechaIniciarR, fecha) < 0);
                    }
                    else
                    {
                        // Any other CuandoRotar value rotates monthly, with calendar months as
                        // windows and the same stepping.
                        primerDia = fechaTemporalR.Day;
                        segundoDia = fecha.Day;

                        fechaIniciarR = new DateTime(fechaTemporalR.Year, fechaTemporalR.Month, 1, 0, 0, 0);
                        fechaTerminarR = Convert.ToDateTime(fechaIniciarR.AddMonths(1).AddDays(-fechaIniciarR.Day).ToShortDateString() + " 23:59:00");

                        numeroHorarioActual = registroBuscado.NumeroHorarioActual;

                        do
                        {
                            if (DateTime.Compare(fecha, fechaIniciarR) >= 0 && DateTime.Compare(fecha, fechaTerminarR) <= 0)
                            {
                                break;
                            }

                            // AddMonths keeps day 1, so each window is a whole calendar month.
                            fechaIniciarR = fechaIniciarR.AddMonths(1);
                            fechaTerminarR = Convert.ToDateTime(fechaIniciarR.AddMonths(1).AddDays(-fechaIniciarR.Day).ToShortDateString() + " 23:59:00");

                            numeroHorarioActual++;
                            if (numeroHorarioActual > horariosTemporales[0].NumeroHorarios)
                            {
                                numeroHorarioActual = 1;
                            }
                        } while (DateTime.Compare(fechaIniciarR, fecha) < 0);
                    }
                }
                else
                {
                    // A schedule whose type is not Rotativo always uses variant 1.
                    numeroHorarioActual = 1;
                }
            }
            else
            {
                numeroHorarioActual = 1;
            }

            return numeroHorarioActual;
        }

        #region Configuración

        //Función de cambiar Colores
        public void CambiarColores()
        {
            TsTitulo.BackColor = Properties.Settings.Default.ColorBarraVentana;
            this.TsOperaciones.BackColor = Properties.Settings.Default.ColorBarraVentana;
            this.BackColor = Properties.Settings.Default.ColorFondoVentana;
            // Items with text get the icon label colour; an item named tlsTitulo is left out.
            foreach (ToolStripItem tlsOperaciones in this.TsOperaciones.Items)
            {
                if (tlsOperaciones.Text != String.Empty && tlsOperaciones.Name != "tlsTitulo")
                {
                    tlsOperaciones.ForeColor = Properties.Settings.Default.ColorEtiqIconosVentana;
                }
            }
            foreach (ToolStripItem boton in TsOperaciones.Items)
            {
                if (boton.Text != String.Empty && boton.Name != "tlsTitulo")
                {
                    boton.ForeColor = Properties.Settings.Default.ColorEtiqIconosVentana;
                }
            }
            TsTitulo.ForeColor = Properties.Settings.Default.ColorTituloVentana;
            // Controls with empty text are skipped at every level, so image-only buttons such as
            // Cargar and Limpiar keep their colours.
            foreach (Control ControlTemporal in this.Controls)
            {
                if (ControlTemporal is Panel)
                {
                    foreach (Control Controles in ControlTemporal.Controls)
                    {
                        if (Controles is GroupBox)
                        {
                            if (Controles.Text != string.Empty)
                            {
                                Controles.ForeColor = Properties.Settings.Default.ColorEtiquetasVentana;
                                foreach (Control ControlesInternos in Controles.Controls)
                                {
                                    if (ControlesInternos is Label || ControlesInternos is Button || ControlesInternos is CheckBox || ControlesInternos is RadioButton)
                                    {
                                        if (ControlesInternos.Text != string.Empty)
                                        {
                                            ControlesInternos.ForeColor = Default.ColorEtiquetasVentana;
                                        }
                                    }
                                    else if (ControlesInternos is TableLayoutPanel)
                                    {
                                        foreach (Control ControlesInternosPanel in ControlesInternos.Controls)
                                        {
                                            if (ControlesInternosPanel is Label || ControlesInternosPanel is Button || ControlesInternosPanel is CheckBox || ControlesInternosPanel is RadioButton)
                                            {
                                                if (ControlesInternosPanel.Text != string.Empty)
                                                {
                                                    ControlesInternosPanel.ForeColor = Properties.Settings.Default.ColorEtiquetasVentana;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (Controles is Label || Controles is Button || Controles is CheckBox || Controles is RadioButton)
                            {
                                if (Controles.Text != string.Empty)
                                {
                                    Controles.ForeColor = Properties.Settings.Default.ColorEtiquetasVentana;
                                }
                            }
                        }
                    }
                }
                // Top-level group boxes with text also get the window background colour, and their
                // labels and buttons, directly or in one table layout, get the label colour.
                if (ControlTemporal is GroupBox)
                {
                    if (ControlTemporal.Text != string.Empty)
                    {
                        ControlTemporal.ForeColor = Properties.Settings.Default.ColorEtiquetasVentana;
                        ControlTemporal.BackColor = Properties.Settings.Default.ColorFondoVentana;
                        foreach (Control ControlesInternos in ControlTemporal.Controls)
                        {
                            if (ControlesInternos is Label || ControlesInternos is Button || ControlesInternos is CheckBox || ControlesInternos is RadioButton)
                            {
                                if (ControlesInternos.Text != string.Empty)
                                {
                                    ControlesInternos.ForeColor = Properties.Settings.Default.ColorEtiquetasVentana;
                                }
                            }
                            else if (ControlesInternos is TableLayoutPanel)
                            {
                                foreach (Control ControlesInternosPanel in ControlesInternos.Controls)
                                {
                                    if (ControlesInternosPanel is Label || ControlesInternosPanel is Button || ControlesInternosPanel is CheckBox || ControlesInternosPanel is RadioButton)
                                    {
                                        if (ControlesInternosPanel.Text != string.Empty)
                                        {
                                            ControlesInternosPanel.ForeColor = Properties.Settings.Default.ColorEtiquetasVentana;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Top-level labels, buttons, check boxes and radio buttons with text get the
                    // label colour.
                    if (ControlTemporal is Label || ControlTemporal is Button || ControlTemporal is CheckBox || ControlTemporal is RadioButton)
                    {
                        if (ControlTemporal.Text != string.Empty)
                        {
                            ControlTemporal.ForeColor = Properties.Settings.Default.ColorEtiquetasVentana;
                        }
                    }
                }
            }
        }

        #endregion

        #region Métodos Adicionales

        /// <summary>
        /// Loads an employee's check-in records from four months before the start picker to one day
        /// after the end picker, so records before the range are available to CalcularHorario's
        /// search. Each call queries again; nothing is cached.
        /// </summary>
        public List<RegistroInfo> CargarDatos(int claveEmpleado)
        {

            RegistroControl RegistroC = new RegistroControl();
            RegistroInfo RegistroI = new RegistroInfo();
            RegistroI.ClaveEmpleado = claveEmpleado;
            RegistroI.JustificacionI.FechaHoraReal = DtpFechaInicioAsistencia.Value.AddMonths(-4);
            RegistroI.JustificacionI.FechaActualizacion = DtpFechaFinAsistencia.Value.AddDays(1);
            List<RegistroInfo> Registros = RegistroC.Cargar(RegistroI);
            RegistroI.Dispose();
            RegistroC.Dispose();
            return Registros;
        }

        /// <summary>
        /// Results of DiferenciaFechas, read right after each call. MinutosRetardo and MinutosFalta
        /// hold the thresholds set by CalcularHorario.
        /// </summary>
        int diasIntermedios;
        int MinutosIntermedios;
        int MinutosRetardo;
        int MinutosFalta;
        /// <summary>
        /// Stores the difference between two dates as whole days in diasIntermedios and as minutes
        /// in MinutosIntermedios. Each part is taken as an absolute value, so argument order does
        /// not matter. Example: 1900-01-01 00:00 and 1900-01-02 03:15 give 1 day and (3 + 24) × 60
        /// + 15 = 1635 minutes.
        /// </summary>
        private void DiferenciaFechas(DateTime fechaInicio, DateTime fechaFin)
        {
            TimeSpan op = fechaInicio.Subtract(fechaFin);

            int dias = Math.Abs(op.Days);
            this.diasIntermedios = dias;

            int horasTranscurridas = Math.Abs(op.Hours);
            // A difference of at least one day adds 24 hours to the hour part before the
            // conversion to minutes.
            if (dias > 0)
            {
                horasTranscurridas += 24;
            }

            horasTranscurridas *= 60;
            this.MinutosIntermedios = Math.Abs(op.Minutes);
            this.MinutosIntermedios += horasTranscurridas;
        }

        /// <summary>
        /// Tells whether a check-in was closed. It returns true when an end-of-activities record
        /// (TipoEvento 5) exists after it and is not later than the next entry record (TipoEvento
        /// 0). Example: entry 08:00, end 17:00 and the next entry the following day give true. No
        /// end record, or an end only after the next entry, gives false.
        /// </summary>
        private Boolean ExisteFinActividades(RegistroInfo registro)
        {
            List<RegistroInfo> Registros = CargarDatos(registro.ClaveEmpleado);
            // Both searches take the first match in list order among records dated after the
            // check-in.
            RegistroInfo registroRFin = Registros.Find(delegate(RegistroInfo registroI) { return DateTime.Compare(registroI.Fecha, registro.Fecha) > 0 && registroI.TipoEvento == 5; }); //Buscar el registro de fin de actividades
            RegistroInfo registroREnc = Registros.Find(delegate(RegistroInfo registroI) { return DateTime.Compare(registroI.Fecha, registro.Fecha) > 0 && registroI.TipoEvento == 0; }); //Buscar el registro de Encendido del sistema
            if (registroRFin != null)
            {
                if (registroREnc != null)
                {
                    if (DateTime.Compare(registroRFin.Fecha, registroREnc.Fecha) > 0)
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes Filas as CSV. Every value except images is quoted and followed by a comma, and
        /// each row becomes one line. Nested TieneFilas rows get a line each, and rows without
        /// columns, such as blank and line rows, become empty lines.
        /// </summary>
        private void ExportarCsv()
        {
            string Filtro = "";

            foreach (Fila fila in Filas)
            {
                foreach (Columna columna in fila.Columnas)
                {
                    if (columna.Tipo != Formato.Imagen)
                    {
                        if (columna.Tipo == Formato.TieneFilas)
                        {
                            foreach (Fila f in columna.Filas)
                            {
                                foreach (Columna c in f.Columnas)
                                {
                                    // Each nested row becomes its own line. The continue below
                                    // keeps the TieneFilas column itself out of the output.
                                    Filtro += "\"" + c.Valor + "\",";
                                }
                                Filtro += "\n";
                            }
                            continue;
                        }
                        Filtro += "\"" + columna.Valor + "\",";
                    }
                }
                Filtro += "\n";
            }

            try
            {
                string Archivo = "";
                SaveFileDialog guardaComo = new SaveFileDialog();
                guardaComo.Filter = "Archivo compatible con hojas de cálculo(*.csv)|*.csv";
                // Nothing is written if the save dialog is cancelled.
                if (guardaComo.ShowDialog() == DialogResult.OK)
                {
                    Archivo = guardaComo.FileName;
                    // The chosen file is overwritten, not appended to, and written as UTF-8.
                    StreamWriter pagina = new StreamWriter(Archivo, false, System.Text.Encoding.UTF8);

                    if (!File.Exists(Archivo))
                        pagina = File.CreateText(Archivo);

                    // WriteLine adds a line break after the final row's line.
                    pagina.WriteLine(Filtro);
                    pagina.Close();
                    Funcion.MensajeCronox("Archivo creado satisfactoriamente", MensajeTipoCronox.Información);
                }
            }
            catch
            {
                // Any failure while saving shows only a generic alert, without details.
                Funcion.MensajeCronox("Error al crear el archivo", MensajeTipoCronox.Alerta);
            }
        }

        /// <summary>
        /// Maps a row or column format to a new Arial font of the named size and weight. Formats
        /// without a case, including Arial24Negrita, fall to the default Arial 12 bold. In this
        /// report that format marks empty spacer columns in Mixta rows and cells of non-Mixta rows,
        /// which use the row font instead.
        /// </summary>
        private Font Fuentes(Formato valor)
        {
            switch (valor)
            {
                case Formato.Arial12Negrita:
                    {
                        return new Font("Arial", 12, FontStyle.Bold);
                    }
                case Formato.Arial12Normal:
                    {
                        return new Font("Arial", 12, FontStyle.Regular);
                    }
                case Formato.Arial11Negrita:
                    {
                        return new Font("Arial", 11, FontStyle.Bold);
                    }
                case Formato.Arial11Normal:
                    {
                        return new Font("Arial", 11, FontStyle.Regular);
                    }
                case Formato.Arial10Negrita:
                    {
                        return new Font("Arial", 10, FontStyle.Bold);
                    }
                case Formato.Arial10Normal:
                    {
                        return new Font("Arial", 10, FontStyle.Regular);
                    }
                case Formato.Arial9Negrita:
                    {
                        return new Font("Arial", 9, FontStyle.Bold);
                    }
                case Formato.Arial9Normal:
                    {
                        return new Font("Arial", 9, FontStyle.Regular);
                    }
                case Formato.Arial8Negrita:
                    {
                        return new Font("Arial", 8, FontStyle.Bold);
                    }
                case Formato.Arial8Normal:
                    {
                        return new Font("Arial", 8, FontStyle.Regular);
                    }
                default:
                    {
                        return new Font("Arial", 12, FontStyle.Bold);
                    }
            }
        }

        /// <summary>
        /// Builds the merged row list. For every employee and every day of the range, it decides
        /// whether the day is an absence, a holiday or a paid leave and creates a row for it, then
        /// interleaves those rows by date with the rows in asistencias. The day's schedule, the
        /// first check-in, permissions, sanctions and ExisteFinActividades feed each decision.
        /// </summary>
        private List<ReporteBonificacionesInfo> ListaFaltasNuevo(List<EmpleadoInfo> empleadosReporte, List<ReporteBonificacionesInfo> asistencias)
        {
            List<ReporteBonificacionesInfo> Faltas = new List<ReporteBonificacionesInfo>();
            // Reason texts picked by index below: 0 no start record, 1 no end record, 2
            // accumulated lates, 3 late start; 4 and 5 are prefixes for sanctions and permissions.
            string[] MotivosFalta = new string[] { "No registró inicio de actividades", "No registró fin de actividades", "Retardos acumulados", "Inicio de actividades fuera de tiempo", "Por sanción: ", "Por permiso: ", "Dia de descanso"};
            DateTime FechaInicio = Convert.ToDateTime(DtpFechaInicioAsistencia.Value);
            DateTime FechaFin = Convert.ToDateTime(DtpFechaFinAsistencia.Value);
            // esPermisoGoce lives outside the day loop and is reset at the end of each day, so a
            // paid leave flags only its own day.
            bool esPermisoGoce = false;

            // Entry records for every employee over the whole range are loaded once here, then
            // searched in memory for each day.
            List<RegistroInfo> RegistrosGlobales = new List<RegistroInfo>();
            foreach (EmpleadoInfo empleadoTemp in empleadosReporte)
            {

                RegistroInfo registroAndroid = new RegistroInfo();
                registroAndroid.ClaveEmpleado = empleadoTemp.ClaveEmpleado;
                registroAndroid.TipoEvento = 0;//Entrada Laborar Android
                registroAndroid.JustificacionI.FechaHoraReal = FechaInicio;
                registroAndroid.JustificacionI.FechaActualizacion = FechaFin;
                RegistroControl RegistroControlAndroid = new RegistroControl();
                List<RegistroInfo> RegistrosAndroid = RegistroControlAndroid.Cargar(registroAndroid);
                registroAndroid.Dispose();
                RegistroControlAndroid.Dispose();
                foreach (RegistroInfo registroTemporal in RegistrosAndroid)
                {
                    RegistrosGlobales.Add(registroTemporal);
                    registroTemporal.Dispose();
                }

            }

            foreach (EmpleadoInfo EmpleadoActual in empleadosReporte)
            {
                // Each employee restarts at the start picker's value.
                FechaInicio = Convert.ToDateTime(DtpFechaInicioAsistencia.Value);
                FechaFin = Convert.ToDateTime(DtpFechaFinAsistencia.Value);

                DateTime FechaTemporal = FechaInicio;
                int RetardosTemporales = 0;
                // RetardosContados counts late starts on sanctioned rest days for this employee
                // and is compared with the employee's RetardosFalta.
                int RetardosContados = 0;

                do
                {
                    //Declaración de variables necesarias
                    bool EsFalta = false;
                    bool DiaFeriado = false;
                    string MotivoFalta = string.Empty;
                    int claveHorario = 0;

                    //Determinar el horario vigente en la fecha
                    if (FechaTemporal < EmpleadoActual.FechaActualizarHorario)
                    {
                        // Days before FechaActualizarHorario use the previous schedule key; later
                        // days use the current one.
                        claveHorario = EmpleadoActual.ClaveHorarioAnterior;
                    }
                    else
                    {
                        claveHorario = EmpleadoActual.ClaveHorario;
                    }

                    //Obtener el número de horario en el que se encuentra el empleado dependiendo de la fecha
                    int numeroHorarioActual = CalcularHorario(claveHorario, FechaTemporal, EmpleadoActual.ClaveEmpleado);

                    //Obtener información del horario del Empleado
                    TiemposHorarioInfo horarioEmpresaInfo = new TiemposHorarioInfo();
                    // The day's times are looked up by schedule key, variant number and weekday,
                    // and the first result is used. CalcularHorario has just refreshed the late
                    // and absence thresholds for this day.
                    horarioEmpresaInfo.ClaveHorario = claveHorario;
                    horarioEmpresaInfo.NumeroHorario = numeroHorarioActual;
                    horarioEmpresaInfo.Dia = Funcion.NumeroDiaSemana(FechaTemporal.DayOfWeek);
                    //Realizamos la consulta
                    TiemposHorariosControl horarioEmpresaControl = new TiemposHorariosControl();
                    List<TiemposHorarioInfo> horariosTiempos = horarioEmpresaControl.Cargar(horarioEmpresaInfo);
                    TiemposHorarioInfo tiemposHorario = horariosTiempos[0];

                    //Buscar los registros del empleado en su dia laboral basandonos en la fecha que se envio
                    if (tiemposHorario.DiaHabilitado == 1 && tiemposHorario.Descanso == 0)
                    {

                        // On a working day (enabled and not a rest day), the first entry record in
                        // list order with the same calendar date decides the case. Dates are
                        // compared as short-date strings.
                        List<RegistroInfo> RegistrosConsulta = RegistrosGlobales;
                        RegistroInfo RegistroActual = RegistrosConsulta.Find(registroBuscado => registroBuscado.Fecha.ToShortDateString().Equals(FechaTemporal.ToShortDateString()) && registroBuscado.ClaveEmpleado == EmpleadoActual.ClaveEmpleado);
                        //Verificar si el empleado checó
                        if (RegistroActual != null)
                        {
                            //Verificar si tiene permiso
                            ArrayList permiso = BuscarPermiso(FechaTemporal, EmpleadoActual.ClaveEmpleado, false);
                            // The hours-only search (diaCompleto false) can match only a type 0
                            // permission or a holiday.
                            bool tienePermiso = (bool)permiso[0];
                            PermisoInfo permisoActual = (PermisoInfo)permiso[1];
                            DiaFeriado = (bool)permiso[2];

                            DateTime horaEvaluar = new DateTime();
                            DateTime horaRegistro = new DateTime();
                            if (tienePermiso && permisoActual != null)
                            {
                                // A matching permission pushes the expected start back by its
                                // Duracion in minutes. Example: a start of 08:00 with a 30-minute
                                // permission is evaluated at 08:30.
                                horaEvaluar = Convert.ToDateTime(RegistroActual.Fecha.ToShortDateString() + " " + RegistroActual.HoraInicio.AddMinutes(permisoActual.Duracion).ToShortTimeString());
                            }
                            else
                            {
                                horaEvaluar = Convert.ToDateTime(RegistroActual.Fecha.ToShortDateString() + " " + RegistroActual.HoraInicio.ToShortTimeString());
                            }

                            horaRegistro = RegistroActual.Fecha;

                            //checó pero se retardo
                            if (DateTime.Compare(horaEvaluar, horaRegistro) <= 0)
                            {
                                // Check-in at or after the expected start, flagged late, without
                                // permission: it becomes an absence when no end record follows. It
                                // also becomes one when the record is flagged both late and
                                // absent, and both of those cases restart the late counter.
                                if (RegistroActual.Retardo == true && tienePermiso == false)
                                {
                                    if (RegistroActual.Falta == true && RegistroActual.Retardo == false)
                                    {
                                        MotivoFalta = MotivosFalta[3];                                      //Inicio de actividades fuera de tiempo
                                        EsFalta = true;
                                    }
                                    else
                                    {
                                        if (!ExisteFinActividades(RegistroActual))
                                        {
                                            MotivoFalta = MotivosFalta[1];
                                            EsFalta = true;

                                            if (RegistroActual.Retardo == true && RegistroActual.Falta == true)
                                            {
                                                RetardosContados = 0;
                                            }
                                        }
                                        else if (RegistroActual.Retardo == true && RegistroActual.Falta == true)
                                        {
                                            MotivoFalta = MotivosFalta[2];
                                            EsFalta = true;
                                            RetardosContados = 0;
                                        }
                                    }
                                }
                                else
                                {
                                    // Otherwise only a missing end record turns the day into an
                                    // absence, with or without permission.
                                    if (tienePermiso == true)
                                    {
                                        if (!ExisteFinActividades(RegistroActual))
                                        {
                                            MotivoFalta = MotivosFalta[1];
                                            EsFalta = true;
                                        }
                                    }
                                    else
                                    {
                                        if (!ExisteFinActividades(RegistroActual))
                                        {
                                            MotivoFalta = MotivosFalta[1];
                                            EsFalta = true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A check-in before the expected start is also an absence only
                                // when no end record follows.
                                if (!ExisteFinActividades(RegistroActual))
                                {
                                    MotivoFalta = MotivosFalta[1];
                                    EsFalta = true;
                                }
                            }
                        }
                        else
                        {
                            //Buscar el permiso
                            ArrayList permiso2 = BuscarPermiso(FechaTemporal, EmpleadoActual.ClaveEmpleado, true);
                            // With no check-in, the full-day search (diaCompleto true) can match a
                            // holiday or a type 3, 4, 7 or 8 permission.
                            bool tienePermiso2 = (bool)permiso2[0];
                            DiaFeriado = (bool)permiso2[2];
                            if (tienePermiso2 == false)
                            {
                                //Buscar sanción por no asistir
                                SancionControl Controlsancion = new SancionControl();
                                // Without permission, a type 3 sanction on that day gives the
                                // sanction reason; otherwise the reason is the missing start
                                // record. Either way the day is an absence.
                                SancionInfo Infosancion = new SancionInfo();
                                Infosancion.FechaCreacion = FechaTemporal;
                                Infosancion.FechaActualizacion = FechaTemporal;
                                Infosancion.ClaveEmpleado = EmpleadoActual.ClaveEmpleado;
                                Infosancion.TipoSancion = 3;                                    //No asistir al trabajo
                                List<SancionInfo> Busquedasancion = Controlsancion.Cargar(Infosancion);
                                Infosancion.Dispose();
                                Controlsancion.Dispose();
                                if (Busquedasancion.Count > 0)
                                {
                                    MotivoFalta = MotivosFalta[4] + "No asistir a laborar";
                                    EsFalta = true;
                                }
                                else
                                {
                                    MotivoFalta = MotivosFalta[0];
                                    EsFalta = true;
                                }
                            }
                            else if (tienePermiso2 == true)
                            {
                                PermisoInfo permisoActual2 = (PermisoInfo)permiso2[1];


                                // A null permission here means the match was a holiday, so only
                                // DiaFeriado marks the day.
                                if (permisoActual2 != null)
                                {
                                    // Reason texts are indexed by permission type. The full-day
                                    // search returns only types 3, 4, 7 and 8, so the index always
                                    // falls inside the 12 entries.
                                    string[] permisos = new string[12]{"","","","No asistir al trabajo sin goce de sueldo","No asistir al trabajo con goce de sueldo",
                                                                       "","","Incapacidad","Periodo de vacaciones","","","" }; //permisos que se toman en cuenta

                                    // Type 3, leave without pay, is an absence. Types 4, 7 and 8
                                    // are recorded as paid leave that is not an absence.
                                    if (permisos[permisoActual2.TipoPermiso].Equals("No asistir al trabajo sin goce de sueldo"))
                                    {
                                        MotivoFalta = MotivosFalta[5] + permisos[permisoActual2.TipoPermiso];
                                        EsFalta = true;
                                    }
                                    else if (!permisos[permisoActual2.TipoPermiso].Equals(""))
                                    {
                                        MotivoFalta = MotivosFalta[5] + permisos[permisoActual2.TipoPermiso];
                                        EsFalta = false;
                                        esPermisoGoce = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //Buscar si es día de descanso por sanción
                        SancionControl Controlsancion = new SancionControl();
                        // On a non-working day, a type 4 sanction makes it count like a working
                        // day, with the sanction's HoraInicio as the expected start.
                        SancionInfo Infosancion = new SancionInfo();
                        Infosancion.FechaCreacion = FechaTemporal;
                        Infosancion.FechaActualizacion = FechaTemporal;
                        Infosancion.ClaveEmpleado = EmpleadoActual.ClaveEmpleado;
                        Infosancion.TipoSancion = 4;                                    //Descanso por castigo normal
                        List<SancionInfo> Busquedasancion = Controlsancion.Cargar(Infosancion);
                        Infosancion.Dispose();
                        Controlsancion.Dispose();

                        if (Busquedasancion.Count > 0)
                        {
                            List<RegistroInfo> RegistrosConsulta = RegistrosGlobales;
                            RegistroInfo RegistroActual = RegistrosConsulta.Find(registroBuscado => registroBuscado.Fecha.ToShortDateString().Equals(FechaTemporal.ToShortDateString()) && registroBuscado.ClaveEmpleado == EmpleadoActual.ClaveEmpleado);
                            if (RegistroActual != null)
                            {
                                DateTime horaEvaluar = new DateTime();
                                DateTime horaRegistro = new DateTime();
                                horaEvaluar = Convert.ToDateTime(RegistroActual.Fecha.ToShortDateString() + " " + Busquedasancion[0].HoraInicio.ToShortTimeString());
                                horaRegistro = RegistroActual.Fecha;

                                if (DateTime.Compare(horaEvaluar, horaRegistro) <= 0)
                                {
                                    // Lateness is the minute gap after the expected start, judged
                                    // against the thresholds CalcularHorario set for this day.
                                    // Example: with thresholds 10 and 30, a 35-minute gap is an
                                    // absence for a late start. A 15-minute gap is a late that
                                    // becomes an absence only without an end record or when the
                                    // counter reaches RetardosFalta.
                                    DiferenciaFechas(horaEvaluar, horaRegistro);
                                    if (this.MinutosIntermedios >= MinutosRetardo)
                                    {
                                        if (this.MinutosIntermedios >= MinutosFalta)
                                        {
                                            MotivoFalta = MotivosFalta[3];              //Inicio de actividades fuera de tiempo
                                            EsFalta = true;
                                        }
                                        else
                                        {
                                            if (!ExisteFinActividades(RegistroActual))
                                            {
                                                MotivoFalta = MotivosFalta[1];
                                                EsFalta = true;
                                            }
                                            // The counter is compared by equality, so the
                                            // accumulated-lates absence falls on the exact late
                                            // that reaches RetardosFalta.
                                            RetardosContados++;
                                            if (RetardosContados == EmpleadoActual.RetardosFalta)
                                            {
                                                MotivoFalta = MotivosFalta[2];
                                                EsFalta = true;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A sanctioned rest day with no check-in is an absence for a
                                // missing start record.
                                MotivoFalta = MotivosFalta[0];
                                EsFalta = true;
                            }
                        }
                    }

                    //Si cumple con los datos necesarios se guarda como falta
                    if (EsFalta == true || DiaFeriado == true || esPermisoGoce == true)
                    {
                        //Guardar las faltas
                        ReporteBonificacionesInfo reporteBono = new ReporteBonificacionesInfo();
                        // Only absences, holidays and paid leaves reach this point. Each row
                        // copies the employee's identity, pay and bonus settings, and its date is
                        // the day at 00:00.
                        reporteBono.ClaveEmpleado = EmpleadoActual.ClaveEmpleado;
                        reporteBono.NombreEmpleado = EmpleadoActual.Nombre;
                        reporteBono.NumeroEmpleado = EmpleadoActual.NumeroEmpleado;
                        reporteBono.Puesto = EmpleadoActual.Puesto;
                        reporteBono.RecibeBono = EmpleadoActual.Bonificaciones == 1 ? true : false;
                        reporteBono.TipoBono = EmpleadoActual.TipoBonificacion;
                        reporteBono.PorcentajeExtra = EmpleadoActual.PorcentajePagarExtra;
                        reporteBono.MinutosHolgura = EmpleadoActual.MinutosHolguraBonificacion;
                        reporteBono.Sueldo = EmpleadoActual.Sueldo;
                        reporteBono.InicioActividades = Convert.ToDateTime(FechaInicio.ToShortDateString() + " 00:00:00");
                        reporteBono.EsFalta = EsFalta;
                        reporteBono.DiaFeriado = DiaFeriado;
                        reporteBono.MotivoFalta = MotivoFalta;
                        reporteBono.TienePermiso = esPermisoGoce;

                        if (DiaFeriado || esPermisoGoce)
                        {
                            // Holidays and paid leaves that are not absences are filled in as
                            // worked days: the scheduled entry time, Salida minus RegresoComer as
                            // minutes, and a kept bonus. They add to pay and leave the punctuality
                            // bonus intact.
                            if (EsFalta == false)
                            {
                                reporteBono.HoraInicio = tiemposHorario.Entrada;
                                reporteBono.InicioActividades = Convert.ToDateTime(FechaInicio.ToShortDateString() + " 00:00:00");
                                int Laborales = tiemposHorario.Salida - tiemposHorario.RegresoComer;
                                reporteBono.MinutosLaborales = Laborales;
                                reporteBono.InicioActividades = Convert.ToDateTime(FechaInicio.ToShortDateString() + " " + reporteBono.HoraInicio.ToString("H:mm:ss"));
                                reporteBono.MantenerBono = true;
                            }
                        }
                        Faltas.Add(reporteBono);
                    }

                    // Advancing the day also moves FechaInicio, which the next row uses for its
                    // date. The loop covers every calendar day up to the end picker's date
                    // inclusive, so 1st to 15th gives 15 days per employee.
                    FechaTemporal = FechaTemporal.AddDays(1);
                    FechaInicio = FechaTemporal;
                    FechaFin = Convert.ToDateTime(FechaInicio.ToShortDateString() + " 23:59:00");
                    esPermisoGoce = false;
                } while (DateTime.Compare(DtpFechaFinAsistencia.Value.Date, FechaTemporal.Date) >= 0);
            }

            //Quitar las faltas que sobrepasan y meterlas al final de cada empleado
            List<ReporteBonificacionesInfo> repRevisado = new List<ReporteBonificacionesInfo>();
            // In the merge phase, Condicion is false once the current employee has contributed a
            // returned row, and ClaveEmpleadoActual tracks that employee.
            bool Condicion = true;
            int ClaveEmpleadoActual = 0;
            DateTime FechaFaltasTemp = new DateTime(1900, 1, 1, 0, 0, 0);
            // asistencias is walked in its own order. Each employee's generated rows dated on or
            // before a returned row are placed just before it.
            foreach (ReporteBonificacionesInfo AsistenciaActual in asistencias)
            {
                if (ClaveEmpleadoActual != AsistenciaActual.ClaveEmpleado)
                {
                    // On an employee change, the previous employee's generated rows dated after
                    // the new returned row's date are flushed first.
                    if (Condicion == false)
                    {
                        List<ReporteBonificacionesInfo> FaltasOrdenadas = Faltas.FindAll(delegate(ReporteBonificacionesInfo faltaActual) { DateTime Primero = Convert.ToDateTime(faltaActual.InicioActividades.ToShortDateString() + " 00:00:00"); DateTime Segundo = Convert.ToDateTime(AsistenciaActual.InicioActividades.ToShortDateString() + " 00:00:00"); return DateTime.Compare(Primero, Segundo) > 0 && faltaActual.ClaveEmpleado == ClaveEmpleadoActual; });
                        foreach (ReporteBonificacionesInfo falta in FaltasOrdenadas)
                        {
                            DateTime InicioA = falta.InicioActividades;
                            DateTime InicioB = AsistenciaActual.InicioActividades;
                            DateTime first = Convert.ToDateTime(InicioA.ToShortDateString() + " 00:00:00");
                            DateTime second = Convert.ToDateTime(InicioB.ToShortDateString() + " 00:00:00");
                            // A generated row on the same date as the returned row is dropped, so
                            // the returned row wins for that day. FindAll returns a copy, so
                            // removing from Faltas inside this loop is allowed.
                            if (DateTime.Compare(first, second) != 0)
                            {
                                repRevisado.Add(falta);
                            }
                            Faltas.Remove(falta);
                        }
                    }
                    Condicion = true;
                    ClaveEmpleadoActual = AsistenciaActual.ClaveEmpleado;
                }

                // Example: generated rows on the 3rd and 5th, returned rows on the 4th and 5th. At
                // the 4th, the generated 3rd is added before it; at the 5th, the generated 5th is
                // dropped.
                List<ReporteBonificacionesInfo> FaltasOrdenadas1 = Faltas.FindAll(delegate(ReporteBonificacionesInfo faltaActual) { DateTime Primero = Convert.ToDateTime(faltaActual.InicioActividades.ToShortDateString() + " 00:00:00"); DateTime Segundo = Convert.ToDateTime(AsistenciaActual.InicioActividades.ToShortDateString() + " 00:00:00"); return DateTime.Compare(Primero, Segundo) <= 0 && faltaActual.ClaveEmpleado == AsistenciaActual.ClaveEmpleado; });
                foreach (ReporteBonificacionesInfo falta in FaltasOrdenadas1)
                {
                    DateTime InicioA = falta.InicioActividades;
                    DateTime InicioB = AsistenciaActual.InicioActividades;
                    DateTime first = Convert.ToDateTime(InicioA.ToShortDateString() + " 00:00:00");
                    DateTime second = Convert.ToDateTime(InicioB.ToShortDateString() + " 00:00:00");
                    if (DateTime.Compare(first, second) != 0)
                    {
                        repRevisado.Add(falta);
                    }
                    Faltas.Remove(falta);
                }
                Condicion = false;
                repRevisado.Add(AsistenciaActual);
            }
            // The last employee's remaining generated rows follow its returned rows.
            List<ReporteBonificacionesInfo> FaltasOrdenadas2 = Faltas.FindAll(delegate(ReporteBonificacionesInfo faltaActual) { return faltaActual.ClaveEmpleado == ClaveEmpleadoActual; });

            foreach (ReporteBonificacionesInfo falta in FaltasOrdenadas2)
            {
                repRevisado.Add(falta);
                Faltas.Remove(falta);
            }
            // Generated rows still left, such as those of employees with no returned rows, are
            // appended last in the order they were created.
            foreach (ReporteBonificacionesInfo falta in Faltas)
            {
                repRevisado.Add(falta);
            }
            return repRevisado;
        }

        /// <summary>
        /// Valida que la fecha de inicio no sea mayor a la de fin
        /// </summary>
        /// <returns></returns>
        private bool ValidarFechas()
        {
            DateTime FechaI = new DateTime(1900, 1, 1);
            DateTime FechaF = new DateTime(1900, 1, 1);
            // Also points Contenedor at the pickers' container, which the warning balloon uses as
            // its anchor.
            Contenedor = DtpFechaInicioAsistencia.Parent;

            FechaI = DtpFechaInicioAsistencia.Value;
            FechaF = DtpFechaFinAsistencia.Value;

            // Equal values pass; the time of day is part of the comparison.
            return (DateTime.Compare(FechaI, FechaF) <= 0);
        }
        #endregion

    }
}
