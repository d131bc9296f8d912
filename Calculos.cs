using System;
using System.Reflection;
using System.Windows.Forms;

namespace PribeZa
{
    /// <summary>Cálculo de la Nómina: every figure of a receipt's calculation (NominaCalculoInfo), to read.</summary>
    public partial class Calculos : Form
    {
        public Calculos(NominaCalculoInfo calculo)
        {
            InitializeComponent();
            new FuncionesCronox().CambiarColores(this);
            foreach (PropertyInfo Propiedad in typeof(NominaCalculoInfo).GetProperties())
                DgvCalculo.Rows.Add(Propiedad.Name, Propiedad.GetValue(calculo, null));
        }

        private void BtnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
