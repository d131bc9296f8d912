// Stand-in for the PrintBar print-preview toolbar control (no package serves it). It holds only the
// members VistaPrevia calls: the bar drives a PrintPreviewControl (zoom, page setup, print).
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

/// <summary>Raised by ucPrintBar when the page settings change and the preview must be rebuilt.</summary>
public delegate void printPropertiesChanged();

namespace PrintBar
{
    /// <summary>Keeps the form's placement; the stand-in only holds the two values it is given.</summary>
    public class ucFormManagement : UserControl
    {
        public object Extras { get; set; }
        public string NamePrepend { get; set; }
    }

    public class ucPrintBar : ToolStrip
    {
        public ToolStripComboBox tscmbZoom = new ToolStripComboBox();
        ToolStripButton tsbImprimir = new ToolStripButton("Imprimir");
        ToolStripButton tsbPagina = new ToolStripButton("Configurar página");

        public event printPropertiesChanged PrintPropertiesChanged;

        public PrintDocument Document { get; set; }
        public ucFormManagement FormManagement { get; set; }
        public PrintPreviewControl PreviewControl { get; set; }

        /// <summary>The preview's zoom (1 = 100 %); 0 lets the preview fit the page.</summary>
        public double Zoom
        {
            get { return PreviewControl == null ? 0 : PreviewControl.Zoom; }
            set
            {
                if (PreviewControl == null) return;
                PreviewControl.AutoZoom = value <= 0;
                if (value > 0) PreviewControl.Zoom = value;
            }
        }

        public ucPrintBar()
        {
            tscmbZoom.DropDownStyle = ComboBoxStyle.DropDownList;
            tscmbZoom.SelectedIndexChanged += (s, e) => Zoom = ValorZoom(tscmbZoom.Text);
            tsbImprimir.Click += (s, e) => Imprimir();
            tsbPagina.Click += (s, e) => ConfigurarPagina();
            Items.AddRange(new ToolStripItem[] { tsbImprimir, tsbPagina, tscmbZoom });
        }

        public void loadDefaults()
        {
            tscmbZoom.Items.Clear();
            tscmbZoom.Items.AddRange(new object[] { "Ajustar", "50%", "75%", "100%", "150%", "200%" });
        }

        static double ValorZoom(string texto)
        {
            double porcentaje;
            return double.TryParse(texto.TrimEnd('%'), out porcentaje) ? porcentaje / 100 : 0;
        }

        void Imprimir()
        {
            using (PrintDialog dialogo = new PrintDialog { Document = Document, UseEXDialog = true })
                if (dialogo.ShowDialog(this) == DialogResult.OK)
                {
                    // Mono leaves the preview's controller on the document: the print goes to the printer.
                    Document.PrintController = new StandardPrintController();
                    Document.Print();
                }
        }

        void ConfigurarPagina()
        {
            using (PageSetupDialog dialogo = new PageSetupDialog { Document = Document })
                if (dialogo.ShowDialog(this) == DialogResult.OK && PrintPropertiesChanged != null)
                    PrintPropertiesChanged();
        }
    }
}
