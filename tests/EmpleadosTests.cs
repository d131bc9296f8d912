using System;
using System.Drawing;
using System.Collections.Generic;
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

            foreach (EmpleadoInfo empleado in control.Cargar(new EmpleadoInfo { Nombre = "Tapia" }))
                control.Borrar(empleado);
            Assert.Empty(control.Cargar(new EmpleadoInfo { Nombre = "Tapia" }));
        }
        [Fact]
        public void Horario_SeGuardaConSusTiemposYNoSeBorraSiLoTienenEmpleados()
        {
            HorarioControl control = new HorarioControl();
            HorarioInfo horario = new HorarioInfo { Nombre = "Matutino", TipoHorario = "Fijo", NumeroHorarios = 1, MinutosRetardo = 10, MinutosFalta = 30, NombreUsuarioCreo = "Administrador" };
            horario.Tiempos = new List<TiemposHorarioInfo>();
            for (int dia = 0; dia < 7; dia++)
                horario.Tiempos.Add(new TiemposHorarioInfo
                {
                    Dia = dia, NumeroHorario = 1, DiaHabilitado = dia < 5 ? 1 : 0, InicioDia = new DateTime(1900, 1, 1, 6, 0, 0),
                    FinDia = 960, Entrada = new DateTime(1900, 1, 1, 8, 0, 0), Salida = 540, Comida = true, SalidaComer = 300, RegresoComer = 360, TotalHoras = 8
                });
            control.Guardar(horario);

            HorarioInfo guardado = control.Cargar(new HorarioInfo { Nombre = "Matutino", ConsultaNormal = 1, CargarTiemposHorario = 1 }).Single();
            Assert.Equal(10, guardado.MinutosRetardo);
            Assert.Equal(7, guardado.Tiempos.Count);
            Assert.Equal(new DateTime(1900, 1, 1, 8, 0, 0), guardado.Tiempos[2].Entrada);
            Assert.Equal(0, guardado.Tiempos[6].DiaHabilitado);

            // The absence report asks for one day's times (Filtros.3).
            TiemposHorarioInfo miercoles = new TiemposHorariosControl().Cargar(new TiemposHorarioInfo { ClaveHorario = guardado.ClaveHorario, NumeroHorario = 1, Dia = 2 }).Single();
            Assert.Equal(540, miercoles.Salida);
            Assert.Equal("Fijo", miercoles.TipoHorario);

            EmpleadoControl empleados = new EmpleadoControl();
            empleados.Guardar(new EmpleadoInfo { NumeroEmpleado = 801, Nombre = "Turno Matutino", ClaveHorario = guardado.ClaveHorario, FotografiaGuardar = new Bitmap(8, 8) });
            EmpleadoInfo asignado = empleados.Cargar(new EmpleadoInfo { NumeroEmpleado = 801, ConsultaNormal = 1 }).Single();
            Assert.Equal("Matutino", asignado.NombreHorario);
            Assert.Equal(1, control.Borrar(new HorarioInfo { ClaveHorario = guardado.ClaveHorario }));

            empleados.Borrar(asignado);
            Assert.Equal(0, control.Borrar(new HorarioInfo { ClaveHorario = guardado.ClaveHorario }));
            Assert.Empty(control.Cargar(new HorarioInfo { Nombre = "Matutino", ConsultaNormal = 1, CargarTiemposHorario = 1 }));
        }
        [Fact]
        public void CambiarHorarios_DesdeUnaFechaGuardaElHorarioAnterior()
        {
            HorarioControl horarios = new HorarioControl();
            foreach (string nombre in new[] { "Diurno", "Nocturno" })
                horarios.Guardar(new HorarioInfo { Nombre = nombre, TipoHorario = "Fijo", Tiempos = new List<TiemposHorarioInfo> { new TiemposHorarioInfo { Dia = 0, NumeroHorario = 1 } } });
            int diurno = horarios.Cargar(new HorarioInfo { Nombre = "Diurno", ConsultaNormal = 1, CargarTiemposHorario = 1 }).Single().ClaveHorario;
            EmpleadoControl empleados = new EmpleadoControl();
            empleados.Guardar(new EmpleadoInfo { NumeroEmpleado = 901, Nombre = "Ana Cambio", ClaveHorario = diurno, FotografiaGuardar = new Bitmap(8, 8) });

            using (new Dialogos { Buscar = "Ana Cambio" })
            using (CambiarHorarios cambiar = new CambiarHorarios())
            {
                cambiar.Show();
                Pulsar(cambiar, "TsbCargar");
                Control<ComboBox>(cambiar, "DdlHorarios").SelectedItem = "Nocturno";
                Control<DateTimePicker>(cambiar, "DtpFecha").Value = new DateTime(2026, 1, 5);
                Pulsar(cambiar, "TsbGuardar");
            }
            EmpleadoInfo ana = empleados.Cargar(new EmpleadoInfo { NumeroEmpleado = 901, ConsultaNormal = 1 }).Single();
            Assert.Equal("Nocturno", ana.NombreHorario);
            Assert.Equal(diurno, ana.ClaveHorarioAnterior);
            Assert.True(ana.ActualizarHorario);
            Assert.Equal(new DateTime(2026, 1, 5), ana.FechaActualizarHorario);
            empleados.Borrar(ana);
        }
        [Fact]
        public void Huellas_SeGuardanPorLectorYDedoConLosDatosDelEmpleado()
        {
            EmpleadoControl empleados = new EmpleadoControl();
            empleados.Guardar(new EmpleadoInfo { NumeroEmpleado = 951, Nombre = "Luis Huella", Puesto = "Chofer", FotografiaGuardar = new Bitmap(8, 8) });
            EmpleadoInfo luis = empleados.Cargar(new EmpleadoInfo { NumeroEmpleado = 951, ConsultaNormal = 1 }).Single();
            TemplateControl huellas = new TemplateControl();
            huellas.Guardar(new TemplateInfo { ClaveEmpleado = luis.ClaveEmpleado, Dedo = 1, TipoLector = 0, TemplateBiomini = new byte[] { 1, 2, 3, 4 }, TamanioTemplate = 4 });
            huellas.Guardar(new TemplateInfo { ClaveEmpleado = luis.ClaveEmpleado, Dedo = 1, TipoLector = 0, TemplateBiomini = new byte[] { 9, 8, 7 }, TamanioTemplate = 3 });
            huellas.Guardar(new TemplateInfo { ClaveEmpleado = luis.ClaveEmpleado, Dedo = 2, TipoLector = 2, TemplateDigitalPersona = "<Fmd>huella</Fmd>", TamanioTemplate = 17 });

            TemplateInfo biomini = huellas.Cargar(new TemplateInfo { TipoLector = 0 }).Single();
            Assert.Equal(new byte[] { 9, 8, 7 }, biomini.TemplateBiomini);
            Assert.Equal("Luis Huella", biomini.Nombre);
            Assert.Equal(951, biomini.NumeroEmpleado);
            Assert.Equal("<Fmd>huella</Fmd>", huellas.Cargar(new TemplateInfo { TipoLector = 2 }).Single().TemplateDigitalPersona);

            huellas.Borrar(biomini);
            Assert.Empty(huellas.Cargar(new TemplateInfo { TipoLector = 0 }));
            empleados.Borrar(luis);
        }
    }
}
