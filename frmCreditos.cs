using System;
using System.Windows.Forms;

namespace PribeZa
{
    /// <summary>
    /// Soporte técnico: the program's name and version and the system it runs on, to quote when
    /// asking for support.
    /// </summary>
    public partial class frmCreditos : Form
    {
        private FuncionesCronox Funcion = new FuncionesCronox();

        public frmCreditos()
        {
            InitializeComponent();
            Funcion.CambiarColores(this);
        }

        private void frmCreditos_Load(object sender, EventArgs e)
        {
            LblNombre.Text = Application.ProductName;
            LblVersion.Text = Application.ProductVersion;
            LblSistema.Text = Environment.OSVersion.VersionString;
        }

        private void TsbSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
