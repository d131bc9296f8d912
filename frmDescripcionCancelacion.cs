using System;
using System.Windows.Forms;

namespace PribeZa
{
    /// <summary>
    /// Cancelación del CFDi: whether a stamped receipt is cancelled at the stamping service or only
    /// marked cancelled. The answer goes to the owner's Tag: "1" to cancel at the service, "2" to
    /// only mark it, null when the user leaves.
    /// </summary>
    public partial class frmDescripcionCancelacion : Form
    {
        private Form Dueno;

        public frmDescripcionCancelacion(Form owner, string uuid)
        {
            InitializeComponent();
            new FuncionesCronox().CambiarColores(this);
            Dueno = owner;
            Dueno.Tag = null;
            LblPregunta.Text = "¿Cancelar el CFDi " + uuid + " en el servicio de timbrado, o sólo marcarlo como cancelado?";
        }

        private void BtnCancelarPAC_Click(object sender, EventArgs e)
        {
            Dueno.Tag = "1";
            Close();
        }

        private void BtnMarcarCancelado_Click(object sender, EventArgs e)
        {
            Dueno.Tag = "2";
            Close();
        }

        private void BtnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
