// Stand-in for MicrosoftMSDN.RichTextBoxExt, the MSDN sample that prints a RichTextBox through the
// Win32 EM_FORMATRANGE message (which Mono lacks). It draws the plain text itself, page by page.
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace MicrosoftMSDN
{
    public class RichTextBoxExt : RichTextBox
    {
        /// <summary>Margins in hundredths of an inch; when all are 0 the page's own margins are used.</summary>
        public int printMarginTop { private get; set; }
        public int printMarginLeft { private get; set; }
        public int printMarginRight { private get; set; }
        public int printMarginBottom { private get; set; }
        public bool printLandScape { private get; set; }

        /// <summary>
        /// Draws the text from charFrom to charTo into the page (unless measureOnly) and returns the
        /// index of the first character that did not fit.
        /// </summary>
        public int FormatRange(bool measureOnly, PrintPageEventArgs e, int charFrom, int charTo)
        {
            if (printLandScape) e.PageSettings.Landscape = true;
            Rectangle area = e.MarginBounds;
            if (printMarginTop + printMarginLeft + printMarginRight + printMarginBottom > 0)
                area = Rectangle.FromLTRB(e.PageBounds.Left + printMarginLeft, e.PageBounds.Top + printMarginTop,
                    e.PageBounds.Right - printMarginRight, e.PageBounds.Bottom - printMarginBottom);
            if (charFrom >= charTo || area.Width <= 0 || area.Height <= 0) return charTo;

            string texto = Text.Substring(charFrom, charTo - charFrom);
            int caracteres, lineas;
            using (StringFormat formato = new StringFormat(StringFormatFlags.LineLimit))
            {
                e.Graphics.MeasureString(texto, Font, area.Size, formato, out caracteres, out lineas);
                if (caracteres == 0) caracteres = 1;
                // Mono leaves out the trailing line breaks it has no need to draw.
                if (caracteres >= texto.TrimEnd().Length) caracteres = texto.Length;
                if (!measureOnly)
                    e.Graphics.DrawString(texto.Substring(0, caracteres), Font, new SolidBrush(ForeColor), area, formato);
            }
            return charFrom + caracteres;
        }

        /// <summary>Nothing is cached between pages, so there is nothing to release.</summary>
        public void FormatRangeDone() { }
    }
}
