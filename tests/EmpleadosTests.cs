using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PribeZa.Tests
{
    /// <summary>
    /// The Employees menu windows, used as the administrator would, read back through the
    /// business classes.
    /// </summary>
    [Collection("BaseDatos")]
    public class EmpleadosTests
    {
        public EmpleadosTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-MX");
            Properties.Settings.Default.ClaveGrupo = 1;
            Properties.Settings.Default.NombreUsuario = "Administrador";
        }

        static T Control<T>(Control ventana, string nombre) where T : Control
        {
            return (T)ventana.Controls.Find(nombre, true)[0];
        }

        static void Pulsar(Control ventana, string boton)
        {
            Control<ToolStrip>(ventana, "TsOperaciones").Items[boton].PerformClick();
        }

        [Fact]
        public void Bonificaciones_SeGuardaPorTipoNoSeRepiteYSeBorra()
        {
            using (Dialogos dialogos = new Dialogos())
            using (Bonificaciones bonificaciones = new Bonificaciones())
            {
                bonificaciones.Show();
                Control<TextBox>(bonificaciones, "TxtNombre").Text = "Puntualidad semanal";
                Control<ComboBox>(bonificaciones, "DdlTipo").SelectedIndex = 0;
                Pulsar(bonificaciones, "TsbGuardar");
                Pulsar(bonificaciones, "TsbNuevo");
                Control<TextBox>(bonificaciones, "TxtNombre").Text = "Puntualidad semanal";
                Control<ComboBox>(bonificaciones, "DdlTipo").SelectedIndex = 1;
                Pulsar(bonificaciones, "TsbGuardar");
                Assert.Contains(dialogos.Mensajes, m => m.Contains("Ya existe una bonificación con ese nombre."));

                // Empleados lists the early-arrival bonuses (Tipo 0) in its selector.
                BonificacionesInfo temprano = new BonificacionesControl().Cargar(new BonificacionesInfo { Tipo = 0 }).Single();
                Assert.Equal("Puntualidad semanal", temprano.Nombre);
                Assert.Equal("Llegar Temprano", temprano.TipoBonificacion);
                Assert.Empty(new BonificacionesControl().Cargar(new BonificacionesInfo { Tipo = 1 }));

                Control<DataGridView>(bonificaciones, "DgvBonificaciones").Rows[0].Selected = true;
                Pulsar(bonificaciones, "TsbEliminar");
                Assert.Empty(new BonificacionesControl().Cargar(new BonificacionesInfo()));
            }
        }
    }
}
