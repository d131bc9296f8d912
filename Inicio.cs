using System;
using System.Windows.Forms;
using static PribeZa.Properties.Settings;

namespace PribeZa
{
    /// <summary>
    /// Inicio: the home window. In the main window it is the MDI child that leads to the login:
    /// when the stored connection doesn't open, the connection window comes first, then the login
    /// (ValidarUsuario), and it closes. Shown on its own (the time clock's start) it is a splash that closes
    /// itself.
    /// </summary>
    public partial class Inicio : Form
    {
        private Principal VentanaPrincipal;
        private Timer Cerrar = new Timer { Interval = 1500 };

        public Inicio()
        {
            InitializeComponent();
            new FuncionesCronox().CambiarColores(this);
            LblVersion.Text = "Versión " + Application.ProductVersion;
            Shown += Inicio_Shown;
            Cerrar.Tick += delegate { Cerrar.Stop(); Close(); };
        }

        public Inicio(Principal principal) : this()
        {
            VentanaPrincipal = principal;
            FormBorderStyle = FormBorderStyle.None;
        }

        private void Inicio_Shown(object sender, EventArgs e)
        {
            if (VentanaPrincipal == null)
            {
                Cerrar.Start();
                return;
            }
            bool Conectado;
            try
            {
                Conectado = new AccesoBaseDatosControl().ProbarConexion(Default.CadenaConexion, 0);
            }
            catch (Exception)
            {
                Conectado = false;
            }
            if (!Conectado)
                new ConexionDB(VentanaPrincipal).ShowDialog(VentanaPrincipal);
            new ValidarUsuario(VentanaPrincipal).Show(VentanaPrincipal);
            // The main window's colours, connection and backup items need it alone (one open form).
            Close();
        }
    }
}
