using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace PribeZa
{
    public partial class VistaPrevia : Form
    {
        PrintPreviewControl Preview;
        PrintDocument Documento;
        Form Ventana;

        public VistaPrevia(PrintDocument Documento, Form ventana)
        {
            this.Documento = Documento;
            InitializeComponent();
            InicializarBarra();
            Ventana = ventana;
        }

        /// <summary>
        /// Builds a fresh preview and hands it to the print bar. It is sized right away and again
        /// on every Resize.
        /// </summary>
        private void InicializarBarra()
        {
            this.Preview = new PrintPreviewControl();
            // Mono's preview reuses a controller an earlier preview left on the document, and then shows no pages.
            this.Documento.PrintController = new StandardPrintController();
            this.Preview.Document = this.Documento;
            this.Preview.Dock = DockStyle.Fill;
            this.Preview.Location = new System.Drawing.Point(0, 25);
            this.Preview.Name = "Vista Previa";
            this.PrbVistaPrevia.PreviewControl = Preview;
            this.Controls.Add(Preview);
            // In front, the preview is docked after the bar and fills what it leaves, below it.
            Preview.BringToFront();

            this.PrbVistaPrevia.Document = this.Documento;
            this.PrbVistaPrevia.loadDefaults();
            this.PrbVistaPrevia.tscmbZoom.Text = "Ajustar";
            this.frmVistaPrevia_Resize(null, null);
        }

        /// <summary>
        /// When the print bar reports changed settings, the old preview is removed and a new one
        /// bound to the same document replaces it, so only one preview stays in Controls.
        /// </summary>
        private void PrbVistaPrevia_PrintPropertiesChanged()
        {
            this.Controls.Remove(Preview);
            InicializarBarra();
        }

        /// <summary>
        /// Mono's preview shows a status window for each page run and then only hides it; they close
        /// with the preview, so the windows that need the main window alone still open.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            foreach (Form Estado in Application.OpenForms.Cast<Form>().Where(F => !F.Visible && F.GetType().DeclaringType == typeof(PrintControllerWithStatusDialog)).ToList())
                Estado.Dispose();
        }

        private void frmVistaPrevia_Resize(object sender, System.EventArgs e)
        {
            // PreviewControl stays null until InicializarBarra assigns it.
            if (this.PrbVistaPrevia.PreviewControl != null)
            {
                this.PrbVistaPrevia.PreviewControl.Height = this.Height;
                this.PrbVistaPrevia.PreviewControl.Width = this.Width;
            }
        }
    }
}
