using System;
using System.Drawing;
using System.Windows.Forms;

namespace PribeZa
{
    /// <summary>
    /// Colores del sistema. The main window writes the current colours into the public boxes and
    /// the check box before ShowDialog; a click on a box picks its colour, and Aceptar saves them
    /// all to Settings, which the main window reads back, and to the user's colour key that the login reads.
    /// </summary>
    public partial class Colores : Form
    {
        private FuncionesCronox Funcion = new FuncionesCronox();

        public Colores()
        {
            InitializeComponent();
            Funcion.CambiarColores(this);
        }

        private void Color_Click(object sender, EventArgs e)
        {
            TextBox Caja = (TextBox)sender;
            using (ColorDialog Dialogo = new ColorDialog { Color = Caja.BackColor, FullOpen = true })
                if (Dialogo.ShowDialog(this) == DialogResult.OK)
                    Caja.BackColor = Dialogo.Color;
        }

        private void TsbAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                Properties.Settings Valores = Properties.Settings.Default;
                Valores.ColorFondoVentana = txtColorFondoVentana.BackColor;
                Valores.ColorBarraVentana = txtColorBarrasVentana.BackColor;
                Valores.ColorTituloVentana = txtColortituloVentana.BackColor;
                Valores.ColorEtiquetasVentana = txtColorEtiquetasVentana.BackColor;
                Valores.ColorEtiqIconosVentana = txtColorEtiquetasIconosVentana.BackColor;
                Valores.ColorBarrasSistema = txtColorBarrasSistema.BackColor;
                Valores.ColorEtiquetasSistema = txtColorEtiquetasSistema.BackColor;
                Valores.ColorFondosistema = txtColorFondosistema.BackColor;
                Valores.ColorEditable = txtColoredicionControl.BackColor;
                Valores.ColorNoEditable = txtColorNoEdicionControl.BackColor;
                Valores.ColorSinFoco = txtColorSinfocoControl.BackColor;
                Valores.OcultarBarra = chkOcultarBarra.Checked;
                Valores.Save();
                // The login reads the user's colours from this key: the main window writes it anew from the settings.
                Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(@"Software\Evolución IT\Cronox\Opciones\" + Valores.NombreUsuario + @"\ColoresSistema\", false);
                ((Principal)Owner).LeerRegistroColores();
                Close();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private void TsbCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
