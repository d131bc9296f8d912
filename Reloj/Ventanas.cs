using System;
using System.Windows.Forms;

namespace PribeZa
{
    /// <summary>The clock's punch types, as Funciones.TextoEvento names them.</summary>
    public enum TipoEventos { InicioActividades, SalidaComer, SalidaPersonal, SalidaLaboral, RegresoEmpresa, FinActividades }

    /// <summary>"Place your finger": shown while the reader waits, closed when a finger arrives.</summary>
    public partial class MensajePeticion : Form
    {
        public MensajePeticion()
        {
            InitializeComponent();
        }

        public MensajePeticion(string mensaje) : this()
        {
            LblMensaje.Text = mensaje;
        }

        public void Cerrar()
        {
            Close();
        }

        private void BtnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }

    /// <summary>A yes/no question about the punch: the owner's Tag gets 1 (yes) or 0 (no).</summary>
    public partial class MensajeEvento : Form
    {
        private Form Dueno;

        public MensajeEvento(Form owner, string pregunta, int tipo)
        {
            InitializeComponent();
            Dueno = owner;
            LblPregunta.Text = pregunta;
        }

        private void BtnSi_Click(object sender, EventArgs e)
        {
            Dueno.Tag = 1;
            Close();
        }

        private void BtnNo_Click(object sender, EventArgs e)
        {
            Dueno.Tag = 0;
            Close();
        }
    }

    /// <summary>
    /// The kind of exit to punch: the owner's Tag gets its event type (TipoEventos); the meal and
    /// work exits are offered only when the schedule and the employee allow them.
    /// </summary>
    public partial class TipoSalida : Form
    {
        private Form Dueno;

        public TipoSalida(Form owner, bool salidaComer, bool salidaLaboral)
        {
            InitializeComponent();
            Dueno = owner;
            BtnSalidaComer.Enabled = salidaComer;
            BtnSalidaLaboral.Enabled = salidaLaboral;
        }

        private void Elegir(TipoEventos evento)
        {
            Dueno.Tag = (int)evento;
            Close();
        }

        private void BtnSalidaComer_Click(object sender, EventArgs e) { Elegir(TipoEventos.SalidaComer); }
        private void BtnSalidaPersonal_Click(object sender, EventArgs e) { Elegir(TipoEventos.SalidaPersonal); }
        private void BtnSalidaLaboral_Click(object sender, EventArgs e) { Elegir(TipoEventos.SalidaLaboral); }
        private void BtnFinActividades_Click(object sender, EventArgs e) { Elegir(TipoEventos.FinActividades); }

        private void BtnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
