using System;
using System.Drawing;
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
        [Fact]
        public void Empleado_SeGuardaConFotoYSeCargaPorSusFiltros()
        {
            EmpleadoControl control = new EmpleadoControl();
            Bitmap foto = new Bitmap(40, 50);
            using (Graphics g = Graphics.FromImage(foto))
                g.Clear(Color.SteelBlue);
            control.Guardar(new EmpleadoInfo
            {
                NumeroEmpleado = 701, Nombre = "Rosa Elena Tapia", EstadoEmpresa = "Activo", Area = "Producción", Puesto = "Soldadora",
                FechaIngreso = new DateTime(2024, 2, 1), Sueldo = 350.5, MinutosHolguraBonificacion = new DateTime(1900, 1, 1, 0, 10, 0),
                FotografiaGuardar = foto, NombreUsuarioCreo = "Administrador"
            });
            control.Guardar(new EmpleadoInfo { NumeroEmpleado = 702, Nombre = "Mario Tapia", EstadoEmpresa = "Inactivo", Area = "Almacén", FotografiaGuardar = new Bitmap(8, 8) });

            EmpleadoInfo rosa = control.Cargar(new EmpleadoInfo { NumeroEmpleado = 701, ConsultaNormal = 1 }).Single();
            Assert.Equal("Rosa Elena Tapia", rosa.Nombre);
            Assert.Equal(350.5, rosa.Sueldo);
            Assert.Equal(10, rosa.MinutosHolguraBonificacion.Minute);
            Assert.Equal(new Size(40, 50), rosa.Fotografia.Size);
            Assert.Equal(2, control.Cargar(new EmpleadoInfo { Nombre = "Tapia" }).Count);
            Assert.Equal("Rosa Elena Tapia", control.Cargar(new EmpleadoInfo { EstadoEmpresa = "Activo" }).Single().Nombre);
            Assert.Equal(new[] { "Almacén", "Producción" }, new CargarControlReporte().GetAreas().ToArray());

            // The schedule change from a date (CambiarHorarios) keeps the previous schedule.
            control.ActualizarHorario(new EmpleadoInfo { ClaveEmpleado = rosa.ClaveEmpleado, ClaveHorario = 3, ClaveHorarioAnterior = rosa.ClaveHorario, ActualizarHorario = true, FechaActualizarHorario = new DateTime(2026, 1, 5) });
            rosa = control.Cargar(new EmpleadoInfo { ClaveEmpleado = rosa.ClaveEmpleado }).Single();
            Assert.Equal(3, rosa.ClaveHorario);
            Assert.Equal(new DateTime(2026, 1, 5), rosa.FechaActualizarHorario);

            foreach (EmpleadoInfo empleado in control.Cargar(new EmpleadoInfo { Nombre = "Tapia" }))
                control.Borrar(empleado);
            Assert.Empty(control.Cargar(new EmpleadoInfo { Nombre = "Tapia" }));
        }
    }
}
