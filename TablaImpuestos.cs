/*
 * Loads the monthly tax brackets into the grid and the IMSS quotas into the text boxes when the
 * form opens. Saving deletes both and writes them back from what is on screen, and the query looks
 * up one income and a number of years. The designer's column order and column names tie Load, Save
 * and the grid together. Numero turns every cell or box into a double before it is saved or
 * queried.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PribeZa
{
    /// <summary>
    /// Tabla de Impuestos: the monthly income-tax brackets with the employment subsidy beside
    /// them (ImpuestosControl, the table the payroll reads) and the social-security quotas
    /// (CuotaImssControl); an income can be looked up in them.
    /// </summary>
    public partial class TablaImpuestos : Form
    {
        /// <summary>The kind of table the payroll reads: the monthly one.</summary>
        private const int Mensual = 2;
        /// <summary>
        /// One helper instance, used by the constructor, by the Load restrictions and by every
        /// error or success message.
        /// </summary>
        private FuncionesCronox Funcion = new FuncionesCronox();

        public TablaImpuestos()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the form's controls already exist when the form
            // is handed over.
            Funcion.CambiarColores(this);
        }

        private void TablaImpuestos_Load(object sender, EventArgs e)
        {
            try
            {
                Funcion.Restricciones(this, "TablaImpuestos");
                // Values are added by position, so this order must stay in step with the column
                // order set in the designer.
                foreach (ImpuestosInfo Tramo in new ImpuestosControl().Cargar(new ImpuestosInfo { Tipo = Mensual }))
                    DgvImpuestos.Rows.Add(Tramo.LimiteInferior, Tramo.LimiteSuperior, Tramo.CuotaFija, Tramo.Porcentaje, Tramo.IngresoDesde, Tramo.IngresoHasta, Tramo.CreditoSalario);
                // Each returned record overwrites the boxes, so with several records the last one
                // shows; with none, the boxes stay blank.
                foreach (CuotaImssInfo Cuota in new CuotaImssControl().Cargar(new CuotaImssInfo()))
                {
                    TxtExcedenteEspecie.Text = Cuota.ExcedenteEspecie.ToString();
                    TxtPrestaciones.Text = Cuota.Prestaciones.ToString();
                    TxtPensionados.Text = Cuota.Pensionados.ToString();
                    TxtInvalidez.Text = Cuota.Invalidez.ToString();
                    TxtVejez.Text = Cuota.Vejez.ToString();
                    TxtSalario.Text = Cuota.Salario.ToString();
                }
            }
            catch (Exception ex)
            {
                // A failure here is reported, not rethrown, so rows added to the grid before the
                // failure stay there.
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private static double Numero(object valor)
        {
            double Resultado;
            // Uses the current culture's currency style. In a culture with $, comma thousands and
            // dot decimals, "$1,234.50" gives 1234.5 and "(10)" gives -10. Null, blank or
            // unparsable values give 0.
            return double.TryParse(Convert.ToString(valor), System.Globalization.NumberStyles.Currency, null, out Resultado) ? Resultado : 0;
        }

        /// <summary>The table is saved whole: its brackets are replaced by the rows shown.</summary>
        private void TsbGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                ImpuestosControl Impuestos = new ImpuestosControl();
                Impuestos.Borrar(new ImpuestosInfo { Tipo = Mensual });
                foreach (DataGridViewRow Renglon in DgvImpuestos.Rows)
                {
                    // AllowUserToAddRows leaves a blank placeholder row at the end; without this
                    // skip it would be saved as a bracket of zeros.
                    if (Renglon.IsNewRow)
                        continue;
                    // Cells are looked up by column Name, so these strings must match the
                    // designer's Name values; empty cells are saved as 0 through Numero.
                    Impuestos.Guardar(new ImpuestosInfo
                    {
                        Tipo = Mensual,
                        LimiteInferior = Numero(Renglon.Cells["LimiteInferior"].Value),
                        LimiteSuperior = Numero(Renglon.Cells["LimiteSuperior"].Value),
                        CuotaFija = Numero(Renglon.Cells["CuotaFija"].Value),
                        Porcentaje = Numero(Renglon.Cells["Porcentaje"].Value),
                        IngresoDesde = Numero(Renglon.Cells["IngresoDesde"].Value),
                        IngresoHasta = Numero(Renglon.Cells["IngresoHasta"].Value),
                        CreditoSalario = Numero(Renglon.Cells["CreditoSalario"].Value)
                    });
                }
                CuotaImssControl Cuotas = new CuotaImssControl();
                Cuotas.Borrar();
                Cuotas.Guardar(new CuotaImssInfo
                {
                    ExcedenteEspecie = Numero(TxtExcedenteEspecie.Text),
                    Prestaciones = Numero(TxtPrestaciones.Text),
                    Pensionados = Numero(TxtPensionados.Text),
                    Invalidez = Numero(TxtInvalidez.Text),
                    Vejez = Numero(TxtVejez.Text),
                    Salario = Numero(TxtSalario.Text)
                });
                Funcion.MensajeCronox("Se han guardado con éxito las tablas.", MensajeTipoCronox.Información);
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        /// <summary>The bracket and subsidy of the income, and the wage's integration factor for the years of service.</summary>
        private void BtnConsultar_Click(object sender, EventArgs e)
        {
            // The income is passed in IngresoDesde, and only the first bracket returned is shown.
            List<ImpuestosInfo> Tramo = new ImpuestosControl().Comparar(new ImpuestosInfo { IngresoDesde = Numero(TxtIngreso.Text), Tipo = Mensual });
            // NudAnios holds whole numbers from 0 to 60, so the cast to int loses nothing while
            // DecimalPlaces stays at its default.
            List<CuotaImssInfo> Cuota = new CuotaImssControl().Comparar(new CuotaImssInfo { Anios = (int)NudAnios.Value });
            // Example, with lower limit 1000, fixed fee 50, rate 10 and subsidy 200 in a
            // dollar-style culture: "Límite inferior $1,000.00, cuota fija $50.00, 10 % sobre el
            // excedente, subsidio $200.00."
            LblResultado.Text = Tramo.Count == 0 ? "El ingreso no está en la tabla." :
                string.Format("Límite inferior {0:C2}, cuota fija {1:C2}, {2} % sobre el excedente, subsidio {3:C2}.", Tramo[0].LimiteInferior, Tramo[0].CuotaFija, Tramo[0].Porcentaje, Tramo[0].CreditoSalario);
            // The factor is appended even when no bracket was found, after the not-found message.
            if (Cuota.Count > 0)
                LblResultado.Text += " Factor de integración: " + Cuota[0].Factor;
        }

        private void TsbSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
