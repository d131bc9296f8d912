/*
 * Drives the Employees menu windows and their business classes against the shared database, then
 * checks the results by reading them back through the control classes. Each test creates what it
 * needs, works through forms or control calls, asserts on the stored rows, messages, report files
 * or grid contents, and deletes its own rows before it ends. The form tests use the helpers from
 * Ventanas to find controls by name and press toolbar buttons, and a Dialogos instance is kept
 * alive around each form. Presentar and Esperar are shared with the fingerprint enrolment test,
 * and Filas exposes the report rows that Filtros lays out.
 */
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
    using static Ventanas;

    /// <summary>
    /// The Employees menu windows, used as the administrator would, read back through the
    /// business classes.
    /// </summary>
    [Collection("BaseDatos")]
    public class EmpleadosTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so the session is started again before each
        /// test runs.
        /// </summary>
        public EmpleadosTests()
        {
            Ventanas.IniciarSesion();
        }

        /// <summary>
        /// Bonus names must be unique whatever their type: the same name saved as type 1 after type
        /// 0 is refused. Loading by type then returns only the first bonus, and deleting it leaves
        /// the table empty.
        /// </summary>
        [Fact]
        public void Bonificaciones_SeGuardaPorTipoNoSeRepiteYSeBorra()
        {
            using (Dialogos dialogos = new Dialogos())
            using (Bonificaciones bonificaciones = new Bonificaciones())
            {
                // The form is shown before any control is filled, and later steps rely on that.
                bonificaciones.Show();
                Control<TextBox>(bonificaciones, "TxtNombre").Text = "Puntualidad semanal";
                Control<ComboBox>(bonificaciones, "DdlTipo").SelectedIndex = 0;
                Pulsar(bonificaciones, "TsbGuardar");
                // Nuevo clears the form so that the second Guardar is an insert attempt, not an
                // update of the first bonus.
                Pulsar(bonificaciones, "TsbNuevo");
                Control<TextBox>(bonificaciones, "TxtNombre").Text = "Puntualidad semanal";
                Control<ComboBox>(bonificaciones, "DdlTipo").SelectedIndex = 1;
                Pulsar(bonificaciones, "TsbGuardar");
                // The refusal is seen only through the recorded dialog text. The assertions below
                // confirm that no second row was written.
                Assert.Contains(dialogos.Mensajes, m => m.Contains("Ya existe una bonificación con ese nombre."));

                // Empleados lists the early-arrival bonuses (Tipo 0) in its selector.
                BonificacionesInfo temprano = new BonificacionesControl().Cargar(new BonificacionesInfo { Tipo = 0 }).Single();
                // Only one bonus exists, so Single also proves that the refused save stored
                // nothing.
                Assert.Equal("Puntualidad semanal", temprano.Nombre);
                Assert.Equal("Llegar Temprano", temprano.TipoBonificacion);
                // Type 1 is empty because the second save was refused, not because type filtering
                // failed.
                Assert.Empty(new BonificacionesControl().Cargar(new BonificacionesInfo { Tipo = 1 }));

                // Eliminar acts on the selected grid row, so row 0 is selected first.
                Control<DataGridView>(bonificaciones, "DgvBonificaciones").Rows[0].Selected = true;
                Pulsar(bonificaciones, "TsbEliminar");
                // An empty filter object loads every bonus, so an empty result shows the table is
                // clear.
                Assert.Empty(new BonificacionesControl().Cargar(new BonificacionesInfo()));
            }
        }
        /// <summary>
        /// Uses EmpleadoControl directly with two employees who share a surname. It checks the
        /// round trip of the fields, a photo above the 32767-byte mark, filtering by name and
        /// company state, and the area list.
        /// </summary>
        [Fact]
        public void Empleado_SeGuardaConFotoYSeCargaPorSusFiltros()
        {
            // The one control instance saves, loads and deletes every row in this test.
            EmpleadoControl control = new EmpleadoControl();
            // The 40x50 size is checked on reload, so the photo must come back at its own
            // dimensions.
            Bitmap foto = new Bitmap(40, 50);
            using (Graphics g = Graphics.FromImage(foto))
                g.Clear(Color.SteelBlue);
            // The slack minutes are carried in the minute part of a DateTime, and only that minute
            // is asserted on reload.
            control.Guardar(new EmpleadoInfo
            {
                NumeroEmpleado = 701, Nombre = "Rosa Elena Tapia", EstadoEmpresa = "Activo", Area = "Producción", Puesto = "Soldadora",
                FechaIngreso = new DateTime(2024, 2, 1), Sueldo = 350.5, MinutosHolguraBonificacion = new DateTime(1900, 1, 1, 0, 10, 0),
                FotografiaGuardar = foto, NombreUsuarioCreo = "Administrador"
            });
            // An ordinary photo, whose JPEG runs past 32767 bytes.
            Bitmap retrato = new Bitmap(300, 300);
            // A fixed seed gives the same noisy image on every run. Random pixels do not compress
            // well, which keeps the encoded photo large.
            Random azar = new Random(1);
            for (int x = 0; x < 300; x++)
                for (int y = 0; y < 300; y++)
                    retrato.SetPixel(x, y, Color.FromArgb(azar.Next(256), azar.Next(256), azar.Next(256)));
            // The second employee has only the fields the filters need.
            control.Guardar(new EmpleadoInfo { NumeroEmpleado = 702, Nombre = "Mario Tapia", EstadoEmpresa = "Inactivo", Area = "Almacén", FotografiaGuardar = retrato });

            // NumeroEmpleado together with ConsultaNormal = 1 finds exactly one employee here, so
            // Single fails if the number matches none or several.
            EmpleadoInfo rosa = control.Cargar(new EmpleadoInfo { NumeroEmpleado = 701, ConsultaNormal = 1 }).Single();
            Assert.Equal("Rosa Elena Tapia", rosa.Nombre);
            Assert.Equal(350.5, rosa.Sueldo);
            Assert.Equal(10, rosa.MinutosHolguraBonificacion.Minute);
            // The saved photo comes back through Fotografia, not FotografiaGuardar.
            Assert.Equal(new Size(40, 50), rosa.Fotografia.Size);
            // A surname alone matches both employees, so the name filter matches part of a name.
            Assert.Equal(2, control.Cargar(new EmpleadoInfo { Nombre = "Tapia" }).Count);
            // TamanioFotografia holds the stored byte length, which must exceed 32767 for the
            // large portrait.
            Assert.True(control.Cargar(new EmpleadoInfo { NumeroEmpleado = 702, ConsultaNormal = 1 }).Single().TamanioFotografia > 32767);
            // The second employee is Inactivo, so the state filter returns only the first.
            Assert.Equal("Rosa Elena Tapia", control.Cargar(new EmpleadoInfo { EstadoEmpresa = "Activo" }).Single().Nombre);
            // Areas come back with each name once and in alphabetical order, Almacén before
            // Producción.
            Assert.Equal(new[] { "Almacén", "Producción" }, new CargarControlReporte().GetAreas().ToArray());

            // Cleanup goes through the same name filter, so both employees are removed even if an
            // assertion above has not run.
            foreach (EmpleadoInfo empleado in control.Cargar(new EmpleadoInfo { Nombre = "Tapia" }))
                control.Borrar(empleado);
            Assert.Empty(control.Cargar(new EmpleadoInfo { Nombre = "Tapia" }));
        }
        /// <summary>
        /// Completes an employee left pending by a device download, then adds a second one through
        /// the Employees window. The second one gets a photo, a schedule, an early-arrival bonus, a
        /// supervisor role and a collaborator, and the test checks what is stored, then searches
        /// for it and deletes it.
        /// </summary>
        [Fact]
        public void Empleados_AltaConFotoHorarioBonoYEquipoSeCargaYSeBorra()
        {
            HorarioControl horarios = new HorarioControl();
            // The schedule, the two bonuses and the pending employee must exist before the window
            // opens, because the window's lookups and the assertions find them by name.
            horarios.Guardar(new HorarioInfo { Nombre = "Oficina", TipoHorario = "Fijo", Tiempos = new List<TiemposHorarioInfo> { new TiemposHorarioInfo { Dia = 0, NumeroHorario = 1 } } });
            new BonificacionesControl().Guardar(new BonificacionesInfo { Nombre = "Puntual", Tipo = 0 });
            new BonificacionesControl().Guardar(new BonificacionesInfo { Nombre = "Vales", Tipo = 0 });
            EmpleadoControl empleados = new EmpleadoControl();
            // As a device download stores an employee it doesn't know.
            empleados.Guardar(new EmpleadoInfo { NumeroEmpleado = 611, Nombre = "Pendiente De Capturar", Estado = "Pendiente", FotografiaGuardar = new Bitmap(8, 8) });
            // The photo file is what the photo click loads. The assertion on the saved photo
            // checks for red, so the file is solid red.
            string ruta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "foto.png");
            Bitmap foto = new Bitmap(300, 200);
            using (Graphics g = Graphics.FromImage(foto))
                g.Clear(Color.Red);
            foto.Save(ruta);

            // Ruta on the dialogs object is the file the window is given when it asks for a photo.
            // Buscar is the text used for each search prompt.
            using (Dialogos dialogos = new Dialogos { Ruta = ruta })
            using (Empleados ventana = new Empleados())
            {
                ventana.Show();
                // The schedule is chosen with a double click on its box, the photo with a click on it.
                Action<string, string> raton = (nombre, evento) => typeof(Control).GetMethod(evento, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Control<Control>(ventana, nombre), new object[] { EventArgs.Empty });
                // Fills every field that must be set for a save to succeed, so the save assertions
                // depend only on what each step changes. It ends by choosing the schedule named in
                // Buscar through a double click.
                Action completar = () =>
                {
                    foreach (string nombre in new[] { "TxtDireccion", "TxtCiudad", "TxtTelefono", "TxtCodigoPostal", "TxtDepartamento", "TxtPuesto" })
                        Control<TextBox>(ventana, nombre).Text = "1";
                    Control<ComboBox>(ventana, "cmbRegimenFiscal").SelectedIndex = 0;
                    Control<TextBox>(ventana, "TxtRetardosFalta").Text = "3";
                    Control<ComboBox>(ventana, "DdlPeriodoSueldo").SelectedItem = "Semanal";
                    // A weekly salary entered as $1,400.00 is expected to come back from the
                    // database as 25 (see the Sueldo assertion), so the window converts it before
                    // saving.
                    Control<TextBox>(ventana, "TxtSueldo").Text = "$1,400.00";
                    dialogos.Buscar = "Oficina";
                    raton("TxtHorario", "OnDoubleClick");
                };
                // The pending employee is completed and saved; a new one follows.
                dialogos.Buscar = "Pendiente De Capturar";
                Pulsar(ventana, "TsbBuscar");
                Pulsar(ventana, "TsbEditar");
                // Typed in the name, a letter is taken and a digit refused; in the number, a digit and not a dash.
                Func<string, char, bool> rechazada = (caja, letra) => Rechazada(Control<TextBox>(ventana, caja), letra);
                // Four key checks in one array: an accented letter is allowed in the name, a digit
                // is refused in the name, a digit is allowed in the number, and a dash is refused
                // in the number.
                Assert.Equal(new[] { false, true, false, true }, new[] { rechazada("TxtNombre", 'á'), rechazada("TxtNombre", '5'), rechazada("TxtNumeroEmpleado", '7'), rechazada("TxtNumeroEmpleado", '-') });
                Control<TextBox>(ventana, "TxtNombre").Text = "Pedro Equipo";
                completar();
                // There is no attendance bonus to give.
                Control<CheckBox>(ventana, "CbxBonoAsistencia").Checked = false;
                // The save must replace the pending state: reading back employee 611 shows an
                // Estado other than Pendiente.
                Pulsar(ventana, "TsbGuardar");
                Assert.Equal("Aguascalientes", empleados.Cargar(new EmpleadoInfo { NumeroEmpleado = 611, ConsultaNormal = 1 }).Single().Estado);
                Pulsar(ventana, "TsbNuevo");
                // After 611 has been saved, Nuevo proposes 612 as the next employee number.
                Assert.Equal("612", Control<TextBox>(ventana, "TxtNumeroEmpleado").Text);
                Control<TextBox>(ventana, "TxtNombre").Text = "Julia Campos";
                completar();
                // Not with the number of the employee edited before.
                Control<TextBox>(ventana, "TxtNumeroEmpleado").Text = "611";
                Pulsar(ventana, "TsbGuardar");
                Assert.Contains(dialogos.Mensajes, m => m.Contains("Número de empleado existente"));
                Control<TextBox>(ventana, "TxtNumeroEmpleado").Text = "612";
                // The click loads the red file from Ruta into the photo box.
                raton("PbxFotografia", "OnClick");
                Control<CheckBox>(ventana, "CbxBonoTemprano").Checked = true;
                // The bonus ticked in the list is the one kept, not the list's first.
                foreach (PresentationControls.CheckBoxComboBoxItem casilla in Control<PresentationControls.CheckBoxComboBox>(ventana, "DdlBonificacionTemprano").CheckBoxItems)
                    casilla.Checked = casilla.Text == "Vales";
                Control<CheckBox>(ventana, "CbxSupervisor").Checked = true;
                // With the Collaborators tab selected, BtnCargar adds the employee found by this
                // search. The supervisor assertion below then links that employee to the new one.
                dialogos.Buscar = "Pedro Equipo";
                Control<TabControl>(ventana, "TabMetadatos").SelectedTab = Control<TabPage>(ventana, "TabColaboradores");
                Control<Button>(ventana, "BtnCargar").PerformClick();
                // The Nomipaq data is optional, but complete once its number is given.
                Control<TextBox>(ventana, "txtNumeroNomipaq").Text = "5";
                Pulsar(ventana, "TsbGuardar");
                Assert.Contains(dialogos.Mensajes, m => m.Contains("Ingrese el tipo de periodo para Nomipaq"));
                Control<TextBox>(ventana, "txtNumeroNomipaq").Text = "";
                Pulsar(ventana, "TsbGuardar");
                Assert.Contains(dialogos.Mensajes, m => m.Contains("Se ha guardado con éxito el empleado."));

                EmpleadoInfo julia = empleados.Cargar(new EmpleadoInfo { NumeroEmpleado = 612, ConsultaNormal = 1 }).Single();
                Assert.Equal("Oficina", julia.NombreHorario);
                Assert.Equal("Aguascalientes", julia.Estado);
                // A weekly salary of 1,400 is read back as 25, compared to six decimal places
                // because Sueldo is a double.
                Assert.Equal(25, julia.Sueldo, 6);
                Assert.Equal("Vales", julia.TipoBonoTemprano);
                // A pixel well inside the picture must be strongly red, which shows the loaded
                // file was stored as the photo.
                Assert.True(((Bitmap)julia.Fotografia).GetPixel(60, 75).R > 200 && ((Bitmap)julia.Fotografia).GetPixel(60, 75).G < 60);
                // Adding the collaborator while CbxSupervisor is checked gives the collaborator a
                // supervisor key equal to the new employee's key.
                Assert.Equal(julia.ClaveEmpleado, empleados.Cargar(new EmpleadoInfo { NumeroEmpleado = 611, ConsultaNormal = 1 }).Single().ClaveSupervisor);

                // Searching shows the employee in the detail tabs, ready to edit.
                dialogos.Buscar = "Julia";
                // Searching loads the record back into the form. The salary is shown with the
                // current culture's currency format, so the expected text is built the same way.
                Pulsar(ventana, "TsbBuscar");
                Assert.Equal("Oficina", Control<TextBox>(ventana, "TxtHorario").Text);
                Assert.Equal(25.0.ToString("C2"), Control<TextBox>(ventana, "TxtSueldo").Text);
                // The single collaborator row is the employee added through BtnCargar.
                Assert.Equal(1, Control<DataGridView>(ventana, "DgvColaboradores").RowCount);

                // Eliminar removes the employee currently loaded in the window, here 612.
                Pulsar(ventana, "TsbEliminar");
                Assert.Empty(empleados.Cargar(new EmpleadoInfo { NumeroEmpleado = 612, ConsultaNormal = 1 }));
            }
            // The cleanup order deletes the remaining employee before its schedule, then every
            // bonus, so no row from this test stays behind.
            empleados.Borrar(empleados.Cargar(new EmpleadoInfo { NumeroEmpleado = 611, ConsultaNormal = 1 }).Single());
            horarios.Borrar(horarios.Cargar(new HorarioInfo { Nombre = "Oficina", ConsultaNormal = 1 }).Single());
            foreach (BonificacionesInfo bono in new BonificacionesControl().Cargar(new BonificacionesInfo()))
                new BonificacionesControl().Borrar(bono);
        }
        /// <summary>
        /// Builds a schedule in the Horarios window and an employee using it, then runs the Filtros
        /// reports. It checks the preview page count, the CSV content, the card layout widths, the
        /// creation date filter and the schedule report's rows and totals.
        /// </summary>
        [Fact]
        public void ReportesDeEmpleadosYHorarios_EnVistaPreviaYCsv()
        {
            // The Horarios window's new schedule: Monday to Friday, 9:00 to 18:00, with lunch on Monday alone.
            using (new Dialogos())
            using (Horarios ventana = new Horarios())
            {
                ventana.Show();
                // Only the name and Monday's lunch are set. The days and times that come from the
                // window's defaults are what make the 44 hours below.
                Control<TextBox>(ventana, "TxtNombre").Text = "Reporte";
                DataGridViewRow lunes = Control<DataGridView>(ventana, "DgvTiempos").Rows[0];
                lunes.Cells["Comida"].Value = true;
                lunes.Cells["SalidaComer"].Value = "13:00";
                lunes.Cells["RegresoComer"].Value = "14:00";
                Pulsar(ventana, "TsbGuardar");
            }
            // The schedule key is read back so that the employee can be saved already assigned to
            // it.
            HorarioInfo horario = new HorarioControl().Cargar(new HorarioInfo { Nombre = "Reporte", ConsultaNormal = 1 }).Single();
            EmpleadoControl empleados = new EmpleadoControl();
            empleados.Guardar(new EmpleadoInfo { NumeroEmpleado = 971, Nombre = "Irma Reporte", Area = "Ventas", Puesto = "Cajera", ClaveHorario = horario.ClaveHorario, FotografiaGuardar = new Bitmap(8, 8) });
            // A new GUID in the file name keeps each run's CSV apart from earlier ones, and the
            // derived _creados and _horarios files inherit that name.
            string ruta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "reporte_" + Guid.NewGuid().ToString("N") + ".csv");
            using (Dialogos dialogos = new Dialogos { Ruta = ruta, Buscar = "Irma Reporte" })
            using (Filtros filtros = new Filtros("Empleados", false))
            {
                filtros.Show();
                // BtnCargar searches with Buscar and lists the employee before any report is
                // produced.
                Control<Button>(filtros, "BtnCargar").PerformClick();
                Pulsar(filtros, "TsbVerReporte");
                // Paginas counts the pages printed in preview, and a single employee fits on one.
                Assert.Equal(1, dialogos.Paginas);
                Pulsar(filtros, "TsbExportarExcel");
                Assert.Contains("Irma Reporte", System.IO.File.ReadAllText(ruta));
                // The card: each of its rows within the column beside the photo.
                Control<RadioButton>(filtros, "RbtFicha").Checked = true;
                Pulsar(filtros, "TsbVerReporte");
                // Filas(filtros)[0] is the card's first row. Column 1 is the one beside the photo,
                // and each of its nested rows must fit within its width.
                Columna ficha = Filas(filtros)[0].Columnas[1];
                Assert.All(ficha.Filas, fila => Assert.True(fila.Columnas.Sum(c => c.Ancho) <= ficha.Ancho));
            }
            // With no employee listed, "created" filters on the date the employee was created, as with one listed.
            using (MySql.Data.MySqlClient.MySqlConnection conexion = new MySql.Data.MySqlClient.MySqlConnection(Properties.Settings.Default.CadenaConexion))
            {
                conexion.Open();
                new MySql.Data.MySqlClient.MySqlCommand("UPDATE Empleados SET FechaCreacion = '2020-01-06' WHERE NumeroEmpleado = 971", conexion).ExecuteNonQuery();
            }
            using (Dialogos dialogos = new Dialogos { Ruta = ruta.Replace(".csv", "_creados.csv") })
            using (Filtros filtros = new Filtros("Empleados", false))
            {
                filtros.Show();
                // No employee is listed in this window, so the filter has only the created option
                // and the date range, which covers that one day.
                Control<RadioButton>(filtros, "RbtCreado").Checked = true;
                Control<DateTimePicker>(filtros, "DtpFechaInicio").Value = new DateTime(2020, 1, 6);
                Control<DateTimePicker>(filtros, "DtpFechaFin").Value = new DateTime(2020, 1, 6);
                Pulsar(filtros, "TsbExportarExcel");
                Assert.Contains("Irma Reporte", System.IO.File.ReadAllText(dialogos.Ruta));
            }
            // The path is derived from the first CSV's name, so it is just as unique.
            ruta = ruta.Replace(".csv", "_horarios.csv");
            using (Dialogos dialogos = new Dialogos { Ruta = ruta, Buscar = "Reporte" })
            using (Filtros filtros = new Filtros("Horarios", true))
            {
                filtros.Show();
                // This window uses the generic load button. Buscar picks the schedule named
                // Reporte.
                Control<Button>(filtros, "BtnCargarGenerico").PerformClick();
                Pulsar(filtros, "TsbVerReporte");
                Assert.Equal(1, dialogos.Paginas);
                // On the page, Tuesday (no lunch) has its entry under the heading's "Entrada".
                Func<string, float> entrada = dia => Filas(filtros).First(f => f.Columnas.Count > 3 && f.Columnas[0].Valor == dia).Columnas.Take(3).Sum(c => c.Ancho);
                Assert.Equal(entrada("Día"), entrada("Martes"));
                Pulsar(filtros, "TsbExportarExcel");
                // Its working days with their times, and the hours of those days alone.
                string texto = System.IO.File.ReadAllText(ruta);
                // Five days from 9:00 to 18:00 make 5 × 9 = 45 hours, and the one-hour Monday
                // lunch leaves 44.
                Assert.Contains("\"Reporte\",\"Fijo\",\"44\"", texto);
                // Monday has the two extra lunch columns. Tuesday's row stops after the exit time
                // because it has no lunch.
                Assert.Contains("\"Lunes\",\"12:00 a. m.\",\"Lun. 11:59 p. m.\",\"09:00 a. m.\",\"Lun. 06:00 p. m.\",\"Lun. 01:00 p. m.\",\"Lun. 02:00 p. m.\"", texto);
                Assert.Contains("\"Martes\",\"12:00 a. m.\",\"Mar. 11:59 p. m.\",\"09:00 a. m.\",\"Mar. 06:00 p. m.\"", texto);
            }
            // The employee is deleted before the schedule it uses.
            empleados.Borrar(empleados.Cargar(new EmpleadoInfo { NumeroEmpleado = 971, ConsultaNormal = 1 }).Single());
            new HorarioControl().Borrar(horario);
        }

        /// <summary>
        /// Filtros keeps its laid-out rows in a private instance field, so reflection reads it. The
        /// cast fails if the field is not a List&lt;Fila&gt;.
        /// </summary>
        static List<Fila> Filas(Filtros filtros) => (List<Fila>)typeof(Filtros).GetField("Filas", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(filtros);

        /// <summary>
        /// Saves two punches for one employee today and runs the people-count report for yesterday
        /// and today. It then opens the newest workbook in the temporary folder and checks the
        /// counts per day.
        /// </summary>
        [Fact]
        public void ConteoDePersonas_CuentaLasChecadasDeCadaDiaEnElLibro()
        {
            EmpleadoControl empleados = new EmpleadoControl();
            empleados.Guardar(new EmpleadoInfo { NumeroEmpleado = 981, Nombre = "Olga Conteo", FotografiaGuardar = new Bitmap(8, 8) });
            EmpleadoInfo olga = empleados.Cargar(new EmpleadoInfo { NumeroEmpleado = 981, ConsultaNormal = 1 }).Single();
            // The punch at 8 is saved with TipoEvento 0 and the one at 17 with 1. Both fall on
            // today, so today's count is expected to be 2.
            foreach (int hora in new[] { 8, 17 })
                new RegistroControl().Guardar(new RegistroInfo { ClaveEmpleado = olga.ClaveEmpleado, TipoEvento = hora == 8 ? 0 : 1, Fecha = DateTime.Today.AddHours(hora) });
            // Taken before the report runs, one second early, so the new workbook is the only
            // .xlsx in the folder written at or after this moment.
            DateTime antes = DateTime.Now.AddSeconds(-1);
            // The workbook is written to the temporary folder and handed to the system to open (no
            // spreadsheet program here: that last step reports an error).
            using (new Dialogos())
            using (Filtros filtros = new Filtros("Conteo de Personas", false))
            {
                filtros.Show();
                // The range covers yesterday and today, so the workbook has a section for a day
                // with no punches as well as today's.
                Control<DateTimePicker>(filtros, "DtpFechaInicioAsistencia").Value = DateTime.Today.AddDays(-1);
                Control<DateTimePicker>(filtros, "DtpFechaFinAsistencia").Value = DateTime.Today;
                Pulsar(filtros, "TsbVerReporte");
            }
            // Single fails if no new workbook was written or if more than one was, so a parallel
            // writer to the temp folder would break this test.
            System.IO.FileInfo libro = new System.IO.DirectoryInfo(System.IO.Path.GetTempPath()).GetFiles("*.xlsx").Where(f => f.LastWriteTime >= antes).Single();
            using (OfficeOpenXml.ExcelPackage paquete = new OfficeOpenXml.ExcelPackage(libro))
            {
                OfficeOpenXml.ExcelWorksheet hoja = paquete.Workbook.Worksheets[1];
                // Yesterday: no punches; today: Olga twice.
                Assert.Equal(0, Convert.ToInt32(hoja.Cells[4, 3].Value));
                Assert.Equal("Olga Conteo", hoja.Cells[8, 2].Value);
                Assert.Equal(2, Convert.ToInt32(hoja.Cells[10, 3].Value));
            }
            empleados.Borrar(olga);
        }

        /// <summary>
        /// Creates a rotating schedule with two variants in the Horarios window and checks how the
        /// times are stored. It then saves a change dated in the future, which goes to a temporary
        /// schedule, and tries deletion while an employee uses the schedule and after that employee
        /// is gone.
        /// </summary>
        [Fact]
        public void Horarios_GuardaSusTiemposUnCambioFuturoYNoSeBorraEnUso()
        {
            HorarioControl control = new HorarioControl();
            // Loads the schedule by exact name with its times. SingleOrDefault returns null once
            // it is deleted, which the last assertion uses.
            Func<HorarioInfo> mixto = () => control.Cargar(new HorarioInfo { Nombre = "Mixto", ConsultaNormal = 1, CargarTiemposHorario = 1 }).SingleOrDefault();
            using (Dialogos dialogos = new Dialogos())
            using (Horarios horarios = new Horarios())
            {
                horarios.Show();
                Control<TextBox>(horarios, "TxtNombre").Text = "Mixto";
                Control<ComboBox>(horarios, "DdlTipoHorario").SelectedItem = "Rotativo";
                // Two rotating variants of seven days each give 2 × 7 = 14 rows of times.
                Control<NumericUpDown>(horarios, "NudNumeroHorarios").Value = 2;
                Control<ComboBox>(horarios, "DdlCuandoRotar").SelectedIndex = 1;
                DataGridViewRow lunes = Control<DataGridView>(horarios, "DgvTiempos").Rows[0];
                lunes.Cells["Entrada"].Value = "07:00";
                lunes.Cells["Salida"].Value = "15:00";
                lunes.Cells["Comida"].Value = true;
                lunes.Cells["SalidaComer"].Value = "13:00";
                lunes.Cells["RegresoComer"].Value = "14:00";
                Pulsar(horarios, "TsbGuardar");

                HorarioInfo guardado = mixto();
                // Times are stored in different units. Entry is a time of day, exit is minutes
                // after entry (15:00 − 07:00 = 480), lunch start is minutes after midnight (13 ×
                // 60 = 780), lunch return is the lunch length (60), and total hours are 8 − 1 = 7.
                Assert.Equal(14, guardado.Tiempos.Count);
                TiemposHorarioInfo primero = guardado.Tiempos.Single(t => t.NumeroHorario == 1 && t.Dia == 0);
                // The exit in minutes after the entry; the lunch's start after midnight, and its length.
                Assert.Equal(new DateTime(1900, 1, 1, 7, 0, 0), primero.Entrada);
                Assert.Equal(480, primero.Salida);
                Assert.Equal(780, primero.SalidaComer);
                Assert.Equal(60, primero.RegresoComer);
                Assert.Equal(7, primero.TotalHoras);
                // Sunday (Dia 6) of the second variant is disabled because only Monday was edited.
                Assert.Equal(0, guardado.Tiempos.Single(t => t.NumeroHorario == 2 && t.Dia == 6).DiaHabilitado);

                // A change from a later date waits as the temporary schedule.
                Control<ComboBox>(horarios, "DdlHorarios").SelectedItem = "Mixto";
                lunes = Control<DataGridView>(horarios, "DgvTiempos").Rows[0];
                Assert.Equal(new object[] { "13:00", "14:00" }, new[] { lunes.Cells["SalidaComer"].Value, lunes.Cells["RegresoComer"].Value });
                Control<NumericUpDown>(horarios, "NudMinutosRetardo").Value = 15;
                // With the replacement checked and a date three days ahead, the save leaves the
                // live schedule's delay at 0 and marks it Reemplazar = 1. The new delay of 15 and
                // the date go to the row CargarTemporal returns.
                Control<CheckBox>(horarios, "CbxReemplazar").Checked = true;
                Control<DateTimePicker>(horarios, "DtpReemplazar").Value = DateTime.Today.AddDays(3);
                Pulsar(horarios, "TsbGuardar");
                guardado = mixto();
                Assert.Equal(0, guardado.MinutosRetardo);
                Assert.Equal(1, guardado.Reemplazar);
                HorarioInfo temporal = control.CargarTemporal(new HorarioInfo { ClaveHorario = guardado.ClaveHorario }).Single();
                Assert.Equal(15, temporal.MinutosRetardo);
                Assert.Equal(DateTime.Today.AddDays(3), temporal.FechaReemplazar);

                EmpleadoControl empleados = new EmpleadoControl();
                // An employee assigned to the schedule makes Eliminar refuse, with a message
                // giving the count of employees, here 1.
                empleados.Guardar(new EmpleadoInfo { NumeroEmpleado = 801, Nombre = "Turno Mixto", ClaveHorario = guardado.ClaveHorario, FotografiaGuardar = new Bitmap(8, 8) });
                Control<ComboBox>(horarios, "DdlHorarios").SelectedItem = "Mixto";
                Pulsar(horarios, "TsbEliminar");
                Assert.Contains(dialogos.Mensajes, m => m.Contains("lo tienen 1 empleados"));
                Assert.NotNull(mixto());

                empleados.Borrar(empleados.Cargar(new EmpleadoInfo { NumeroEmpleado = 801, ConsultaNormal = 1 }).Single());
                // The schedule is selected again before each Eliminar, since the earlier attempt
                // and the employee change leave the form's selection unknown.
                Control<ComboBox>(horarios, "DdlHorarios").SelectedItem = "Mixto";
                Pulsar(horarios, "TsbEliminar");
                Assert.Null(mixto());
            }
        }

        /// <summary>
        /// Moves an employee from one schedule to another from a chosen date, through the
        /// CambiarHorarios window. The employee keeps the earlier schedule's key, and a pending
        /// update flag is set with that date.
        /// </summary>
        [Fact]
        public void CambiarHorarios_DesdeUnaFechaGuardaElHorarioAnterior()
        {
            HorarioControl horarios = new HorarioControl();
            foreach (string nombre in new[] { "Diurno", "Nocturno" })
                horarios.Guardar(new HorarioInfo { Nombre = nombre, TipoHorario = "Fijo", Tiempos = new List<TiemposHorarioInfo> { new TiemposHorarioInfo { Dia = 0, NumeroHorario = 1 } } });
            // The key of the first schedule is kept so it can be compared with
            // ClaveHorarioAnterior afterwards.
            int diurno = horarios.Cargar(new HorarioInfo { Nombre = "Diurno", ConsultaNormal = 1, CargarTiemposHorario = 1 }).Single().ClaveHorario;
            EmpleadoControl empleados = new EmpleadoControl();
            empleados.Guardar(new EmpleadoInfo { NumeroEmpleado = 901, Nombre = "Ana Cambio", ClaveHorario = diurno, FotografiaGuardar = new Bitmap(8, 8) });

            using (new Dialogos { Buscar = "Ana Cambio" })
            using (CambiarHorarios cambiar = new CambiarHorarios())
            {
                cambiar.Show();
                // TsbCargar lists the employee found by Buscar, and the chosen schedule and date
                // then apply to that employee.
                Pulsar(cambiar, "TsbCargar");
                Control<ComboBox>(cambiar, "DdlHorarios").SelectedItem = "Nocturno";
                Control<DateTimePicker>(cambiar, "DtpFecha").Value = new DateTime(2026, 1, 5);
                Pulsar(cambiar, "TsbGuardar");
            }
            EmpleadoInfo ana = empleados.Cargar(new EmpleadoInfo { NumeroEmpleado = 901, ConsultaNormal = 1 }).Single();
            // The employee already shows the new schedule's name, while ClaveHorarioAnterior keeps
            // the old key and the flag and date record when the change applies.
            Assert.Equal("Nocturno", ana.NombreHorario);
            Assert.Equal(diurno, ana.ClaveHorarioAnterior);
            Assert.True(ana.ActualizarHorario);
            Assert.Equal(new DateTime(2026, 1, 5), ana.FechaActualizarHorario);
            empleados.Borrar(ana);
        }
        /// <summary>
        /// Counts the images written by Presentar. Because it is static, the numbering continues
        /// across tests for the life of the process.
        /// </summary>
        static int Presentaciones;

        /// <summary>Puts a finger on the reader stand-ins: stripes or rings, in a file of its own.</summary>
        internal static void Presentar(string carpeta, bool anillos)
        {
            // The prefix increment makes the first file dedo1.png, and each later call writes a
            // new file instead of overwriting an earlier one.
            string ruta = System.IO.Path.Combine(carpeta, "dedo" + ++Presentaciones + ".png");
            using (Bitmap dedo = new Bitmap(256, 256))
            {
                for (int y = 0; y < 256; y++)
                    for (int x = 0; x < 256; x++)
                    {
                        // Stripes use the x coordinate and rings the distance from (128,128).
                        // valor / 12 % 2 alternates black and white in bands 12 pixels wide, so x
                        // 0–11 is black and 12–23 white, and a point 12 pixels from the centre
                        // falls in a white ring.
                        int valor = anillos ? (int)Math.Sqrt((x - 128) * (x - 128) + (y - 128) * (y - 128)) : x;
                        dedo.SetPixel(x, y, valor / 12 % 2 == 0 ? Color.Black : Color.White);
                    }
                dedo.Save(ruta);
            }
            // The finger image path is published through the PRIBEZA_HUELLA environment variable
            // each time, so the latest file replaces the earlier one for whatever reads that
            // variable.
            Environment.SetEnvironmentVariable("PRIBEZA_HUELLA", ruta);
        }

        /// <summary>
        /// Pumps the message loop until the condition holds or 2000 rounds of about 2 ms (roughly 4
        /// seconds plus the processing time) have passed. It then asserts the condition once more,
        /// so a timeout fails the test.
        /// </summary>
        internal static void Esperar(Func<bool> condicion)
        {
            // Short sleeps, as an idle message loop: the clock reads its state when a queued
            // update runs, so it must run about when it is queued.
            for (int i = 0; i < 2000 && !condicion(); i++)
            {
                // DoEvents lets queued window messages and UI updates run on this thread, which
                // the conditions being waited on depend on.
                Application.DoEvents();
                Thread.Sleep(2);
            }
            Assert.True(condicion());
        }

        /// <summary>
        /// Runs once for each reader type. The same enrolment steps must produce templates that the
        /// matching library accepts for the repeated finger and rejects for the other one.
        /// </summary>
        [Theory]
        [InlineData(TipoLector.BioMini)]
        [InlineData(TipoLector.Biopod)]
        [InlineData(TipoLector.DigitalPersona)]
        public void Asistente_EnrolaConCadaLectorYElLectorReconoceSoloEseDedo(TipoLector lector)
        {
            EmpleadoControl empleados = new EmpleadoControl();
            empleados.Guardar(new EmpleadoInfo { NumeroEmpleado = 961, Nombre = "Eva Dedos", EstadoEmpresa = "Activo", FotografiaGuardar = new Bitmap(8, 8) });
            string ruta = System.IO.Path.GetTempPath();
            // The reader setting is written before the Asistente window is created. The same value
            // later selects which templates are loaded back.
            Properties.Settings.Default.TipoLector = (short)lector;
            using (new Dialogos())
            using (Asistente asistente = new Asistente())
            {
                asistente.Show();
                // The combo item text joins the employee number and name, so the item must match
                // that exact text.
                Control<ComboBox>(asistente, "DdlEmpleados").SelectedItem = "961 - Eva Dedos";
                // The same finger twice (as fingers 0 and 1), then another one (as finger 2).
                for (int dedo = 0; dedo < 3; dedo++)
                {
                    // Finger indexes 0 and 1 get the striped image and index 2 gets rings, so
                    // templates 0 and 1 come from the same finger.
                    Control<ComboBox>(asistente, "DdlDedo").SelectedIndex = dedo;
                    Pulsar(asistente, "TsbCapturar");
                    Presentar(ruta, dedo == 2);
                    // Capture happens asynchronously. The test waits until the save button is
                    // enabled, which marks a finished capture, before pressing it.
                    Esperar(() => ((ToolStrip)asistente.Controls["TsOperaciones"]).Items["TsbGuardar"].Enabled);
                    Pulsar(asistente, "TsbGuardar");
                }
                // Three grid rows mean each of the three captures was saved as its own template.
                Assert.Equal(3, Control<DataGridView>(asistente, "DgvHuellas").RowCount);
            }

            // The loaded list is indexed 0 to 2 below, with each index taken as the finger saved
            // in that position, so the test relies on the load returning them in that order.
            List<TemplateInfo> huellas = new TemplateControl().Cargar(new TemplateInfo { TipoLector = (int)lector });
            Func<TemplateInfo, bool> mismoDedo;
            // Each branch builds a comparison between one template and the first template, using
            // the reader's own library. The Identify branch treats an out index of 0 (the first
            // and only candidate) as a match, and the branch after it compares a score with a
            // fixed threshold.
            if (lector == TipoLector.BioMini)
                mismoDedo = h =>
                {
                    int indice;
                    new Suprema.UFMatcher().Identify(h.TemplateBiomini, h.TamanioTemplate, new[] { huellas[0].TemplateBiomini }, new[] { huellas[0].TamanioTemplate }, 1, 5000, out indice);
                    return indice == 0;
                };
            else if (lector == TipoLector.DigitalPersona)
                mismoDedo = h => DPUruNet.Comparison.Compare(DPUruNet.Fmd.DeserializeXml(huellas[0].TemplateDigitalPersona), 0, DPUruNet.Fmd.DeserializeXml(h.TemplateDigitalPersona), 0).Score < 21474;
            else
                mismoDedo = h =>
                {
                    // The Biopod verifies a finger on the sensor against the templates it is given.
                    EvolucionDotNet biopod = new EvolucionDotNet();
                    // The sensor is opened for each comparison and closed before it returns.
                    biopod.OpenSensor("", 1);
                    // The unmanaged block holds a single pointer, the first template, and is
                    // passed to BeginVerify as a list with a count of 1.
                    IntPtr lista = System.Runtime.InteropServices.Marshal.AllocHGlobal(IntPtr.Size);
                    System.Runtime.InteropServices.Marshal.WriteIntPtr(lista, huellas[0].TemplateBiopod);
                    int resultado = 0;
                    // The callback waits until the device has a message, then collects the verify
                    // result into resultado. The test thread sees that value through the closure.
                    biopod.SetAsyncEventNotification((c, m) =>
                    {
                        while (biopod.GetNextMessage() == IntPtr.Zero) { }
                        EvolucionDotNet.tsAT_VERIFY_RESULTS_W r = new EvolucionDotNet.tsAT_VERIFY_RESULTS_W();
                        EvolucionDotNet.tsAT_RETURN_TEMPLATE t = new EvolucionDotNet.tsAT_RETURN_TEMPLATE { uiTemplateBfrSize = 256, pTemplateBfr = System.Runtime.InteropServices.Marshal.AllocHGlobal(256) };
                        resultado = biopod.EndVerify(ref r, ref t);
                    }, IntPtr.Zero);
                    // Verification starts first, and only then is the finger image presented,
                    // ring-shaped when the template compared is finger 2.
                    biopod.BeginVerify(null, new IntPtr(1), lista, 1);
                    Presentar(ruta, h.Dedo == 2);
                    // Polls until the callback has set a non-zero result. A result of 1 counts as
                    // the same finger.
                    Esperar(() => resultado != 0);
                    biopod.CloseSensor();
                    return resultado == 1;
                };
            // Template 1 is the same striped finger as template 0 and must match. Template 2 is
            // the ringed one and must not.
            Assert.True(mismoDedo(huellas[1]));
            Assert.False(mismoDedo(huellas[2]));
            empleados.Borrar(empleados.Cargar(new EmpleadoInfo { NumeroEmpleado = 961, ConsultaNormal = 1 }).Single());
            // The cleanup deletes every template loaded for this reader type, not only those of
            // this employee.
            foreach (TemplateInfo huella in huellas)
                new TemplateControl().Borrar(huella);
        }
        /// <summary>
        /// Saves templates straight through TemplateControl. A second template for the same
        /// employee, finger and reader replaces the first, each reader type keeps its own field,
        /// and loading joins the employee's name and number.
        /// </summary>
        [Fact]
        public void Huellas_SeGuardanPorLectorYDedoConLosDatosDelEmpleado()
        {
            EmpleadoControl empleados = new EmpleadoControl();
            empleados.Guardar(new EmpleadoInfo { NumeroEmpleado = 951, Nombre = "Luis Huella", Puesto = "Chofer", FotografiaGuardar = new Bitmap(8, 8) });
            EmpleadoInfo luis = empleados.Cargar(new EmpleadoInfo { NumeroEmpleado = 951, ConsultaNormal = 1 }).Single();
            TemplateControl huellas = new TemplateControl();
            huellas.Guardar(new TemplateInfo { ClaveEmpleado = luis.ClaveEmpleado, Dedo = 1, TipoLector = 0, TemplateBiomini = new byte[] { 1, 2, 3, 4 }, TamanioTemplate = 4 });
            // Same employee, finger 1 and reader 0 as the previous save, so Single below proves it
            // replaced the earlier template instead of adding a row.
            huellas.Guardar(new TemplateInfo { ClaveEmpleado = luis.ClaveEmpleado, Dedo = 1, TipoLector = 0, TemplateBiomini = new byte[] { 9, 8, 7 }, TamanioTemplate = 3 });
            // Reader type 2 stores its template as text, not bytes, with its own length.
            huellas.Guardar(new TemplateInfo { ClaveEmpleado = luis.ClaveEmpleado, Dedo = 2, TipoLector = 2, TemplateDigitalPersona = "<Fmd>huella</Fmd>", TamanioTemplate = 17 });

            TemplateInfo biomini = huellas.Cargar(new TemplateInfo { TipoLector = 0 }).Single();
            // The bytes are those of the later save, which shows the replacement kept the newest
            // template.
            Assert.Equal(new byte[] { 9, 8, 7 }, biomini.TemplateBiomini);
            Assert.Equal("Luis Huella", biomini.Nombre);
            Assert.Equal(951, biomini.NumeroEmpleado);
            Assert.Equal("<Fmd>huella</Fmd>", huellas.Cargar(new TemplateInfo { TipoLector = 2 }).Single().TemplateDigitalPersona);

            // Deleting the reader-0 template leaves that type empty. The reader-2 template remains
            // until the employee is deleted.
            huellas.Borrar(biomini);
            Assert.Empty(huellas.Cargar(new TemplateInfo { TipoLector = 0 }));
            empleados.Borrar(luis);
        }
    }
}
