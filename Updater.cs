// Stand-in for the update service: no update source is named anywhere in the program, so this
// window only shows the running version, says there is nothing to install and closes itself,
// which lets Program.Main go on to the main window.
using System;
using System.Windows.Forms;

namespace PribeZa
{
    public partial class Updater : Form
    {
        private Timer Cerrar = new Timer { Interval = 1000 };

        public Updater(bool mostrar)
        {
            InitializeComponent();
            LblVersion.Text = "Versión " + Application.ProductVersion;
            Shown += delegate { LblEstado.Text = "No hay actualizaciones."; Cerrar.Start(); };
            Cerrar.Tick += delegate { Cerrar.Stop(); Close(); };
        }
    }
}
