using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PribeZa.Tests
{
    using static Ventanas;

    /// <summary>The payroll catalogues and templates, used from their windows.</summary>
    [Collection("BaseDatos")]
    public class NominaTests
    {
        public NominaTests()
        {
            IniciarSesion();
        }

        /// <summary>What a click of the mouse raises on a grid.</summary>
        static void Clic(DataGridView rejilla, string columna, int renglon)
        {
            rejilla.CurrentCell = rejilla.Rows[renglon].Cells[columna];
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(rejilla, new object[] { new DataGridViewCellEventArgs(rejilla.Columns[columna].Index, renglon) });
        }

        [Fact]
        public void PercepcionesYDeducciones_UnConceptoNuevoSeGuardaConSuTipoDelSat()
        {
            using (Dialogos dialogos = new Dialogos())
            {
                foreach (Conceptos ventana in new Conceptos[] { new Percepciones(), new Deducciones() })
                    using (ventana)
                    {
                        ventana.Show();
                        Pulsar(ventana, "TsbNuevo");
                        Control<TextBox>(ventana, "TxtClaveInterna").Text = "016";
                        Control<TextBox>(ventana, "TxtConcepto").Text = "Bono de productividad";
                        Pulsar(ventana, "TsbGuardar");
                        DataGridViewRow nuevo = Control<DataGridView>(ventana, "DgvConceptos").Rows.Cast<DataGridViewRow>().Last();
                        Assert.Equal("Bono de productividad", nuevo.Cells["Concepto"].Value);
                        Assert.Equal("016", nuevo.Cells["TipoActual"].Value);
                        nuevo.Selected = true;
                        Pulsar(ventana, "TsbEliminar");
                    }
            }
            Assert.Equal(16, new PercepcionControl().Cargar(new PercepcionInfo { ClaveInterna = "019" }).Single().ClavePercepcion);
            Assert.DoesNotContain(new DeduccionControl().Cargar(new DeduccionInfo()), d => d.Concepto == "Bono de productividad");
        }

        [Fact]
        public void TablaImpuestos_SeGuardaYDaElTramoDeUnIngreso()
        {
            using (Dialogos dialogos = new Dialogos())
            {
                using (TablaImpuestos tabla = new TablaImpuestos())
                {
                    tabla.Show();
                    DataGridView tramos = Control<DataGridView>(tabla, "DgvImpuestos");
                    tramos.Rows.Add("0.01", "4910.18", "0", "1.92", "0.01", "1768.96", "407.02");
                    tramos.Rows.Add("4910.19", "41675.85", "94.25", "6.40", "1768.97", "2653.38", "406.83");
                    Control<TextBox>(tabla, "TxtSalario").Text = "80.04";
                    Pulsar(tabla, "TsbGuardar");
                }
                using (TablaImpuestos tabla = new TablaImpuestos())
                {
                    tabla.Show();
                    Assert.Equal(3, Control<DataGridView>(tabla, "DgvImpuestos").RowCount);
                    Assert.Equal("80.04", Control<TextBox>(tabla, "TxtSalario").Text);
                    Control<TextBox>(tabla, "TxtIngreso").Text = "2000";
                    Control<NumericUpDown>(tabla, "NudAnios").Value = 7;
                    Control<Button>(tabla, "BtnConsultar").PerformClick();
                    // 2000 is in the first ISR bracket and the second subsidy range.
                    string resultado = Control<Label>(tabla, "LblResultado").Text;
                    Assert.Contains("1.92 %", resultado);
                    Assert.Contains("406.83", resultado);
                    Assert.Contains("1.0507", resultado);
                    Control<TextBox>(tabla, "TxtIngreso").Text = "50000";
                    Control<Button>(tabla, "BtnConsultar").PerformClick();
                    Assert.Equal("El ingreso no está en la tabla. Factor de integración: 1.0507", Control<Label>(tabla, "LblResultado").Text);
                }
            }
        }

        [Fact]
        public void PlantillasNomina_DosEmpleadosConSusConceptosSeGuardanYSeVuelvenACargar()
        {
            EmpleadoInfo ana = Empleado(2201, "Ana Nómina"), beto = Empleado(2202, "Beto Nómina");
            try
            {
                using (Dialogos dialogos = new Dialogos { Buscar = "Nómina" })
                using (PlantillasNomina plantillas = new PlantillasNomina())
                {
                    plantillas.Show();
                    Pulsar(plantillas, "TsbNuevo");
                    Control<TextBox>(plantillas, "TxtNombre").Text = "Quincena";
                    Control<Button>(plantillas, "btnBuscar").PerformClick();
                    DataGridView empleados = Control<DataGridView>(plantillas, "dgvEmpleados");
                    Assert.Equal(new[] { "Ana Nómina", "Beto Nómina" }, empleados.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["NombreEmpleado"].Value).OrderBy(n => n));
                    int filaAna = empleados.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["NombreEmpleado"].Value == "Ana Nómina").Index;
                    Clic(empleados, "NombreEmpleado", filaAna);
                    Control<DataGridView>(plantillas, "dgvPercepciones").Rows.Add((short)1, "$1,000.00", "$0.00");
                    Control<DataGridView>(plantillas, "dgvHorasExtra").Rows.Add("2", "Dobles", "4", "$300.00", "$100.00");
                    Control<TabControl>(plantillas, "TabControlConceptos").SelectedIndex = 1;
                    ComboBox deducciones = Control<ComboBox>(plantillas, "cmbDeducciones");
                    deducciones.SelectedIndex = deducciones.FindStringExact("Otros");
                    Control<TextBox>(plantillas, "txtDeduccionGravado").Text = "50";
                    Control<Button>(plantillas, "btnAgregarDeduccion").PerformClick();
                    Clic(empleados, "NombreEmpleado", 1 - filaAna);
                    Control<DataGridView>(plantillas, "dgvIncapacidades").Rows.Add("3", "Enfermedad en General", "$0.00", "$0.00");
                    Pulsar(plantillas, "TsbGuardar");

                    DataGridView lista = Control<DataGridView>(plantillas, "DgvListaPlantillas");
                    lista.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Nombre"].Value == "Quincena").Cells["Nombre"].Selected = true;
                    typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lista, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
                    filaAna = empleados.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["NombreEmpleado"].Value == "Ana Nómina").Index;
                    Clic(empleados, "NombreEmpleado", filaAna);
                    Assert.Equal("$1,000.00", Control<DataGridView>(plantillas, "dgvPercepciones").Rows[0].Cells["GravadoP"].Value);
                    Assert.Equal("Otros", Control<DataGridView>(plantillas, "dgvDeducciones").Rows[0].Cells["NombreD"].Value);
                }
                PlantillaInfo guardada = new PlantillaControl().Cargar(new PlantillaInfo()).Single(p => p.Nombre == "Quincena");
                EmpleadosPlantillaInfo deAna = guardada.EmpleadosPlantillas.Single(e => e.ClaveEmpleado == ana.ClaveEmpleado);
                EmpleadosPlantillaInfo deBeto = guardada.EmpleadosPlantillas.Single(e => e.ClaveEmpleado == beto.ClaveEmpleado);
                Assert.Equal(1000, deAna.Percepciones.Single().Gravado);
                Assert.Equal("001", deAna.Percepciones.Single().ClaveInterna);
                Assert.Equal(4, deAna.HorasExtra.Single().Horas);
                Assert.Equal(50, deBeto.Deducciones.Single().Gravado);
                Assert.Equal("Enfermedad en General", deBeto.Incapacidades.Single().Tipo);
                Assert.Equal(3, deBeto.Incapacidades.Single().Dias);
                new PlantillaControl().Borrar(guardada);
            }
            finally
            {
                Borrar(ana);
                Borrar(beto);
            }
        }
    }
}
