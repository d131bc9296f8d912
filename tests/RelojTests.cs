using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PribeZa.Tests
{
    using static Ventanas;

    /// <summary>
    /// The time clock as the employees use it: a number typed and accepted, or a finger on the
    /// BioMini stand-in; its questions (MensajeEvento, TipoSalida) are answered through Dialogos.
    /// </summary>
    [Collection("BaseDatos")]
    public class RelojTests
    {
        public RelojTests()
        {
            IniciarSesion();
        }

        /// <summary>A day that runs from midnight to 23:59, with its entry two minutes from now unless minutos says when.</summary>
        static Func<int, TiemposHorarioInfo> DiaCompleto(bool comida, int minutos = 2)
        {
            DateTime entrada = new DateTime(1900, 1, 1).Add(DateTime.Now.AddMinutes(minutos).TimeOfDay);
            return d => new TiemposHorarioInfo { Dia = d, NumeroHorario = 1, DiaHabilitado = 1, Entrada = entrada, Salida = 60, InicioDia = new DateTime(1900, 1, 1), FinDia = 1439, Comida = comida, SalidaComer = 20, RegresoComer = 30 };
        }

        /// <summary>The clock on the BioMini reader, asking for fingers (mode 0), as the configuration says.</summary>
        static Reloj Abrir()
        {
            ConfiguracionGeneralInfo configuracion = new ConfiguracionGeneralControl().Cargar();
            configuracion.TipoLector = 0;
            configuracion.ComoRegistrarEventos = 0;
            configuracion.PedirContrasenia = false;
            new ConfiguracionGeneralControl().Guardar(configuracion);
            Reloj reloj = new Reloj();
            reloj.Show();
            return reloj;
        }

        static void Checar(Reloj reloj, int numero)
        {
            Control<TextBox>(reloj, "TxtNumeroEmpleado").Text = numero.ToString();
            Control<Button>(reloj, "BtnIngresar").PerformClick();
        }

        static List<int> Eventos(EmpleadoInfo empleado)
        {
            RegistroInfo filtro = new RegistroInfo { ClaveEmpleado = empleado.ClaveEmpleado };
            filtro.JustificacionI.FechaHoraReal = DateTime.Today.AddDays(-1);
            filtro.JustificacionI.FechaActualizacion = DateTime.Today.AddDays(2);
            return new RegistroControl().Cargar(filtro).OrderBy(r => r.Fecha).Select(r => r.TipoEvento).ToList();
        }

        [Fact]
        public void Reloj_PorNumeroRegistraEntradaYFinYNoOtraEntradaEnElDia()
        {
            EmpleadoInfo empleado = Empleado(3101, "Rita Reloj", DiaCompleto(false), soloClave: true);
            using (Dialogos dialogos = new Dialogos())
            using (Reloj reloj = Abrir())
            {
                Checar(reloj, 3101);
                Assert.Equal(new[] { 0 }, Eventos(empleado));
                Assert.Contains(Control<DataGridView>(reloj, "DgvListaRegistros").Rows.Cast<DataGridViewRow>(), r => "Rita Reloj".Equals(r.Cells["Nombre"].Value));

                // Inside the day's window: the clock asks whether this ends the day.
                dialogos.Botones.Enqueue("BtnSi");
                Checar(reloj, 3101);
                Checar(reloj, 3101);
                Assert.Contains("no es posible realizar mas eventos", dialogos.Mensajes.Last());

                Checar(reloj, 3199);
                Assert.Contains("El número de empleado no existe", dialogos.Mensajes.Last());
                // Closing, not only disposing, lets the clock release its reader.
                reloj.Close();
            }
            Assert.Equal(new[] { 0, 5 }, Eventos(empleado));
            Borrar(empleado);
        }

        [Fact]
        public void Reloj_ElTercerRetardoDeLaSemanaEsFalta()
        {
            // The entry was twenty minutes ago: a late arrival, weekly paid, with two more this week.
            EmpleadoInfo empleado = Empleado(3103, "Tito Tarde", DiaCompleto(false, -20), soloClave: true);
            DosRetardosEnLaSemana(empleado);
            using (Dialogos dialogos = new Dialogos())
            using (Reloj reloj = Abrir())
            {
                Checar(reloj, 3103);
                reloj.Close();
            }
            RegistroInfo entrada = new RegistroControl().Cargar(new RegistroInfo { ClaveEmpleado = empleado.ClaveEmpleado, TipoEvento = -1 }).Single(r => r.Fecha.Date == DateTime.Today);
            Assert.True(entrada.Retardo && entrada.Falta);
            Borrar(empleado);
        }

        [Fact]
        public void Reloj_PorHuellaRegistraEntradaSalidaAComerPorTipoSalidaYRegreso()
        {
            EmpleadoInfo empleado = Empleado(3102, "Hugo Huella", DiaCompleto(true));
            string carpeta = Path.GetTempPath();
            // The finger's template as the BioMini stand-in extracts it.
            Suprema.UFScanner lector = new Suprema.UFScanner();
            byte[] plantilla = new byte[1024];
            int tamanio = 0, calidad;
            lector.CaptureEvent += (s, e) => { lector.Extract(plantilla, out tamanio, out calidad); return 1; };
            lector.StartCapturing();
            EmpleadosTests.Presentar(carpeta, false);
            EmpleadosTests.Esperar(() => tamanio > 0);
            lector.AbortCapturing();
            TemplateInfo huella = new TemplateInfo { ClaveEmpleado = empleado.ClaveEmpleado, Dedo = 0, TipoLector = 0, TemplateBiomini = plantilla.Take(tamanio).ToArray(), TamanioTemplate = tamanio };
            new TemplateControl().Guardar(huella);

            using (Dialogos dialogos = new Dialogos())
            using (Reloj reloj = Abrir())
            {
                EmpleadosTests.Presentar(carpeta, false);
                EmpleadosTests.Esperar(() => Eventos(empleado).Count == 1);
                // Not "go to lunch?" as asked, but lunch chosen among the exits.
                dialogos.Botones.Enqueue("BtnNo");
                dialogos.Botones.Enqueue("BtnSalidaComer");
                EmpleadosTests.Presentar(carpeta, false);
                EmpleadosTests.Esperar(() => Eventos(empleado).Count == 2);
                EmpleadosTests.Presentar(carpeta, false);
                EmpleadosTests.Esperar(() => Eventos(empleado).Count == 3);
                reloj.Close();
            }
            Assert.Equal(new[] { 0, 1, 4 }, Eventos(empleado));
            foreach (TemplateInfo guardada in new TemplateControl().Cargar(new TemplateInfo { ClaveEmpleado = empleado.ClaveEmpleado, TipoLector = 0 }))
                new TemplateControl().Borrar(guardada);
            Borrar(empleado);
        }
    }
}
