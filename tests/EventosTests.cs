/*
 * Drives the attendance-event windows (sanctions, permits, mass permits, justifications, event
 * reports, and acts with the format editor) through their controls, then reads the stored rows
 * back through the *Control classes to check what was saved. Each test creates its own employee
 * with Empleado and deletes it with Borrar at the end. The window work happens inside a Dialogos
 * scope built with the search text and, where needed, a file path; the asserts then read its
 * Mensajes and Paginas. The BaseDatos collection keeps these tests from running in parallel with
 * the others in that collection that share the database.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PribeZa.Tests
{
    using static Ventanas;

    /// <summary>
    /// The attendance events of the Events menu (sanctions, permits, justifications, acts), used
    /// as the administrator would, read back through the business classes.
    /// </summary>
    [Collection("BaseDatos")]
    public class EventosTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this logs in again before each one.
        /// </summary>
        public EventosTests()
        {
            IniciarSesion();
        }

        /// <summary>
        /// The same steps run against both sanction windows, and both must give the same single
        /// stored sanction.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Sanciones_SeGuardaYNoSeEmpalmaOtraElMismoDia(bool masivas)
        {
            EmpleadoInfo empleado = Empleado(1101, "Raul Sancion");
            DateTime dia = new DateTime(2026, 3, 4);
            using (Dialogos dialogos = new Dialogos { Buscar = "Raul Sancion" })
            using (Form sanciones = masivas ? (Form)new SancionesMasivas() : new Sanciones())
            {
                sanciones.Show();
                Control<Button>(sanciones, "BtnBuscarEmpleados").PerformClick();
                // The same day twice, a working day in the shipped configuration (as the login reads it),
                // then another Wednesday once Wednesdays take no sanctions.
                bool descanso = new ConfiguracionGeneralControl().Cargar().Miercoles;
                // Three tries: on tries 0 and 1 the sanction goes on the same day, so the second
                // must be refused. On try 2 the date moves a week later, to 11 March 2026, another
                // Wednesday, while Wednesdays are marked as taking no sanctions.
                for (int vez = 0; vez < 3; vez++)
                {
                    // On the first two tries the setting follows the loaded configuration; on the
                    // third it is forced on.
                    Properties.Settings.Default.Miercoles = vez == 2 || descanso;
                    Pulsar(sanciones, "TsbNuevo");
                    Control<ComboBox>(sanciones, "DdlTipo").SelectedIndex = 3;
                    Control<MonthCalendar>(sanciones, "McaFecha").SetDate(dia.AddDays(vez == 2 ? 7 : 0));
                    Control<TextBox>(sanciones, "TxtMotivo").Text = "Faltó sin aviso";
                    Control<TextBox>(sanciones, "TxtPersona").Text = "Gerente";
                    Control<TextBox>(sanciones, "txtComentario").Text = "Primera vez";
                    Pulsar(sanciones, "TsbGuardar");
                }
                // Properties.Settings.Default is shared by every test in the process, so the flag
                // is switched back off before anything else reads it.
                Properties.Settings.Default.Miercoles = false;
                // Exactly one success message across the three tries means both the same-day
                // repeat and the Wednesday save were refused.
                Assert.Single(dialogos.Mensajes, m => m.Contains("Se ha guardado con éxito la sanción."));
            }
            // Single also proves that only one row reached the database, and it is the first day's
            // sanction.
            SancionInfo sancion = new SancionControl().Cargar(new SancionInfo { ClaveEmpleado = empleado.ClaveEmpleado }).Single();
            Assert.Equal(dia, sancion.Fecha.Date);
            Assert.Equal(3, sancion.TipoSancion);
            Assert.Equal("Raul Sancion", sancion.Nombre);
            Borrar(empleado);
        }
        [Fact]
        public void Permisos_SeGuardaYNoSeEmpalmaConOtro()
        {
            EmpleadoInfo empleado = Empleado(1201, "Luz Permiso");
            using (Dialogos dialogos = new Dialogos { Buscar = "Luz Permiso" })
            using (Permisos permisos = new Permisos())
            {
                permisos.Show();
                Control<Button>(permisos, "BtnBuscarEmpleados").PerformClick();
                // Vacations from Monday to Friday, then a permit from Thursday on.
                foreach (int inicio in new[] { 2, 5 })
                {
                    // inicio 2 gives combo index 8 and the range 2–6 March (Monday to Friday),
                    // because 2/5 is 0. inicio 5 gives index 3 and the range 5–8 March, because
                    // 5/5 is 1. That second range overlaps the first on 5 and 6 March.
                    Control<ComboBox>(permisos, "DdlTipo").SelectedIndex = inicio == 2 ? 8 : 3;
                    Control<MonthCalendar>(permisos, "McaFecha").SelectionRange = new SelectionRange(new DateTime(2026, 3, inicio), new DateTime(2026, 3, inicio + 4 - inicio / 5));
                    Control<TextBox>(permisos, "TxtMotivo").Text = "Descanso";
                    Control<TextBox>(permisos, "TxtPersona").Text = "Gerente";
                    Pulsar(permisos, "TsbGuardar");
                }
                // The first permit is saved and the overlapping one is refused, which leaves one
                // grid row.
                Assert.Contains(dialogos.Mensajes, m => m.Contains("Se ha guardado con éxito el permiso de: Luz Permiso"));
                Assert.Contains(dialogos.Mensajes, m => m.Contains("se empalme con un permiso: Luz Permiso"));
                Assert.Equal(1, Control<DataGridView>(permisos, "DgvPermisos").RowCount);
            }
            PermisoInfo permiso = new PermisoControl().Cargar(new PermisoInfo { ClaveEmpleado = empleado.ClaveEmpleado }).Single();
            Assert.Equal(8, permiso.TipoPermiso);
            // Monday to Friday counts as 5 days, ending on 6 March.
            Assert.Equal(5, permiso.NumeroDias);
            Assert.Equal(new DateTime(2026, 3, 6), permiso.FechaFin);
            Borrar(empleado);
        }

        [Fact]
        public void PermisosMasivos_UnPermisoParaCadaEmpleadoElegido()
        {
            EmpleadoInfo[] empleados = { Empleado(1301, "Ana Masivo"), Empleado(1302, "Beto Masivo") };
            // The search text matches both employees, so the mass permit is given to each of them.
            using (Dialogos dialogos = new Dialogos { Buscar = "Masivo" })
            using (PermisosMasivos permisos = new PermisosMasivos())
            {
                permisos.Show();
                Control<Button>(permisos, "BtnBuscarEmpleados").PerformClick();
                // No date is picked, so each stored permit is expected to start today; the filter
                // by TipoPermiso 4 picks out the permit made from combo index 4.
                Control<ComboBox>(permisos, "DdlTipo").SelectedIndex = 4;
                Control<TextBox>(permisos, "TxtMotivo").Text = "Día de la empresa";
                Control<TextBox>(permisos, "TxtPersona").Text = "Dirección";
                Pulsar(permisos, "TsbGuardar");
                Assert.Equal(2, Control<DataGridView>(permisos, "DgvPermisos").RowCount);
            }
            foreach (EmpleadoInfo empleado in empleados)
            {
                Assert.Equal(DateTime.Today, new PermisoControl().Cargar(new PermisoInfo { ClaveEmpleado = empleado.ClaveEmpleado, TipoPermiso = 4 }).Single().FechaInicio);
                Borrar(empleado);
            }
        }
        [Fact]
        public void Justificaciones_ElMotivoQuedaConLaChecadaElegida()
        {
            EmpleadoInfo empleado = Empleado(1401, "Tere Justifica");
            // One punch as the clock stores it, the other as a download stores a batch (without @Estatus).
            new RegistroControl().Guardar(new RegistroInfo { ClaveEmpleado = empleado.ClaveEmpleado, TipoEvento = 0, Fecha = DateTime.Today.AddHours(9).AddMinutes(20), Retardo = true });
            new RegistroControl().Guardar(new System.Collections.ArrayList { new RegistroInfo { ClaveEmpleado = empleado.ClaveEmpleado, TipoEvento = 5, Fecha = DateTime.Today.AddHours(18).AddMinutes(20) } });
            using (Dialogos dialogos = new Dialogos { Buscar = "Tere Justifica" })
            using (Justificaciones justificaciones = new Justificaciones())
            {
                justificaciones.Show();
                Control<Button>(justificaciones, "BtnBuscarEmpleados").PerformClick();
                DataGridView checadas = Control<DataGridView>(justificaciones, "DgvRegistros");
                // The grid lists both punches in time order, TipoEvento 0 first and TipoEvento 5
                // second.
                Assert.Equal(new[] { "Inicio de actividades", "Fin de actividades" }, checadas.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Evento"].Value));
                // Setting the current cell on row 0 picks the 9:20 punch as the one the motive is
                // saved against.
                checadas.CurrentCell = checadas.Rows[0].Cells[1];
                Control<TextBox>(justificaciones, "TxtMotivo").Text = "Cita médica";
                Pulsar(justificaciones, "TsbGuardar");
                Assert.Equal("Cita médica", checadas.Rows[0].Cells["Justificacion"].Value);
            }
            // Loading only justified punches must return just the 9:20 one, still marked as late
            // and carrying the motive.
            RegistroInfo justificada = new RegistroControl().Cargar(new RegistroInfo { ClaveEmpleado = empleado.ClaveEmpleado, Justificacion = true }).Single();
            Assert.Equal(DateTime.Today.AddHours(9).AddMinutes(20), justificada.Fecha);
            Assert.True(justificada.Retardo);
            Assert.Equal("Cita médica", justificada.JustificacionI.MotivoJustificacion);
            Borrar(empleado);
        }
        [Theory]
        [InlineData("Permisos", "Periodo de vacaciones")]
        [InlineData("Sanciones", "Faltó sin aviso")]
        [InlineData("Justificaciones", "Cita médica")]
        public void ReportesDeEventos_EnVistaPreviaYCsv(string modulo, string texto)
        {
            EmpleadoInfo empleado = Empleado(1501, "Memo Reporte");
            // One permit, one sanction and one justified punch are stored for the employee, so
            // whichever module the theory picks has a row to report.
            new PermisoControl().Guardar(new PermisoInfo { ClaveEmpleado = empleado.ClaveEmpleado, TipoPermiso = 8, FechaInicio = DateTime.Today, FechaFin = DateTime.Today.AddDays(2), Motivo = "Descanso" });
            new SancionControl().Guardar(new SancionInfo { ClaveEmpleado = empleado.ClaveEmpleado, TipoSancion = 3, Fecha = DateTime.Today, Motivo = "Faltó sin aviso" });
            RegistroInfo checada = new RegistroInfo { ClaveEmpleado = empleado.ClaveEmpleado, TipoEvento = 0, Fecha = DateTime.Today.AddHours(9), Justificacion = true };
            checada.JustificacionI.MotivoJustificacion = "Cita médica";
            checada.JustificacionI.FechaHoraReal = checada.Fecha;
            new RegistroControl().Guardar(checada);
            // A Guid in the name gives each run its own CSV file in the temp folder.
            string ruta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), modulo + Guid.NewGuid().ToString("N") + ".csv");
            using (Dialogos dialogos = new Dialogos { Ruta = ruta, Buscar = "Memo Reporte" })
            using (Filtros filtros = new Filtros(modulo, false))
            {
                filtros.Show();
                Control<Button>(filtros, "BtnCargar").PerformClick();
                Pulsar(filtros, "TsbVerReporte");
                // The preview must fit the single employee's rows on one page.
                Assert.Equal(1, dialogos.Paginas);
                Pulsar(filtros, "TsbExportarExcel");
                // The export writes to the path that Dialogos holds, and the file must contain the
                // module's own text.
                Assert.Contains(texto, System.IO.File.ReadAllText(ruta));
            }
            Borrar(empleado);
        }
    
        [Fact]
        public void Actas_ElFormatoDelEditorSeLlenaConElEmpleadoYSeImprime()
        {
            EmpleadoInfo empleado = Empleado(1301, "Olga Acta");
            RegistroInfo retardo = new RegistroInfo { ClaveEmpleado = empleado.ClaveEmpleado, TipoEvento = 0, Fecha = new DateTime(2026, 3, 3, 9, 20, 0), Retardo = true, InicioDia = new DateTime(1900, 1, 1, 5, 0, 0), HoraInicio = new DateTime(2026, 3, 3, 9, 0, 0), HoraFin = 540 };
            new RegistroControl().Guardar(retardo);
            // The shipped template, Formatos/Acta.rtf, is looked for next to the test assembly.
            string plantilla = Path.Combine(Path.GetDirectoryName(new Uri(typeof(EventosTests).Assembly.CodeBase).LocalPath), "Formatos", "Acta.rtf");
            string formatos = Path.Combine(Application.StartupPath, "Formatos");
            Directory.CreateDirectory(formatos);
            // Removing any Prueba.rtf left from an earlier run keeps the later Single on the
            // format list from finding two matches; File.Delete does not throw when the file is
            // absent.
            File.Delete(Path.Combine(formatos, "Prueba.rtf"));
            using (Dialogos dialogos = new Dialogos { Ruta = plantilla, Buscar = "Olga Acta" })
            {
                // The editor: the shipped format opened, made longer than a page, a field added at its end, saved among the formats, previewed.
                using (frmEditor editor = new frmEditor())
                {
                    editor.Show();
                    Pulsar(editor, "tsbAbrir");
                    RichTextBox texto = Control<RichTextBox>(editor, "rtbTexto");
                    // The template must still hold its employee-name field before it is edited.
                    Assert.Contains("<¡Nombre Empleado!>", texto.Text);
                    texto.Select(0, 0);
                    // Eighty lines at the start push the format past one page; the Actas report
                    // below then expects 2 pages.
                    texto.SelectedText = string.Concat(Enumerable.Range(1, 80).Select(n => "Renglón " + n + ".\n"));
                    // The caret moves to the end so that the chosen field is inserted there.
                    texto.Select(texto.TextLength, 0);
                    ((ToolStripComboBox)Control<ToolStrip>(editor, "tlsBarra2").Items["tscCampos"]).SelectedItem = "Año";
                    // The save-as dialog answers with this path among the formats.
                    dialogos.Ruta = Path.Combine(formatos, "Prueba.rtf");
                    Pulsar(editor, "tsbGuardarComo");
                    Pulsar(editor, "tsbVistaPrevia");
                    Assert.True(dialogos.Paginas > 0);
                    // A new document first offers to save the changes.
                    string guardada = File.ReadAllText(dialogos.Ruta);
                    // Appending a space marks the document as changed, so tsbNuevo has to ask
                    // about saving.
                    texto.AppendText(" ");
                    Pulsar(editor, "tsbNuevo");
                    Assert.Contains("¿Desea guardar los cambios realizados?", dialogos.Mensajes);
                    // The file changed, so the prompt's answer saved the edit before the editor
                    // was cleared.
                    Assert.NotEqual(guardada, File.ReadAllText(dialogos.Ruta));
                    Assert.Equal(string.Empty, texto.Text);
                }
                // The Actas report: that format filled for the employee and the period's punches.
                dialogos.Paginas = -1;
                using (Filtros filtros = new Filtros("Actas", false))
                {
                    filtros.Show();
                    Control<Button>(filtros, "BtnCargar").PerformClick();
                    // The period 2–6 March 2026 includes the late punch on 3 March.
                    Control<DateTimePicker>(filtros, "DtpFechaInicioAsistencia").Value = new DateTime(2026, 3, 2);
                    Control<DateTimePicker>(filtros, "DtpFechaFinAsistencia").Value = new DateTime(2026, 3, 6);
                    ComboBox formato = Control<ComboBox>(filtros, "DdlFormatosActas");
                    // Formats are listed by name; the one saved from the editor is the only entry
                    // ending in Prueba.
                    formato.SelectedItem = formato.Items.Cast<string>().Single(f => f.EndsWith("Prueba"));
                    Control<TextBox>(filtros, "TxtNombreJefe").Text = "Pedro Jefe";
                    // The boss's position takes letters, not digits, as the other names do.
                    Assert.Equal(new[] { false, true }, new[] { Rechazada(Control<TextBox>(filtros, "txtPuestoJefe"), 'J'), Rechazada(Control<TextBox>(filtros, "txtPuestoJefe"), '5') });
                    Pulsar(filtros, "TsbVerReporte");
                    // Two pages show that the eighty added lines were carried into the filled act.
                    Assert.Equal(2, dialogos.Paginas);
                    // The filled text is read by reflection from Filtros's private m_rtbNuevo
                    // field.
                    string llena = ((RichTextBox)typeof(Filtros).GetField("m_rtbNuevo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(filtros)).Text;
                    Assert.Contains("se levanta la presente acta a Olga Acta", llena);
                    // The late day appears in the dd/MM/yyyy form.
                    Assert.Contains("retardos de los días 03/03/2026, las faltas", llena);
                    Assert.Contains("Pedro Jefe", llena);
                    // The year field added at the end of the format is filled with the current
                    // year.
                    Assert.EndsWith(DateTime.Today.Year.ToString(), llena.TrimEnd());
                    // No field marker is left unfilled.
                    Assert.DoesNotContain("<¡", llena);
                }
            }
            // The saved test format is removed again so the formats folder keeps only what was
            // there before.
            File.Delete(Path.Combine(formatos, "Prueba.rtf"));
            Borrar(empleado);
        }
    }
}
