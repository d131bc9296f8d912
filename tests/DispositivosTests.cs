/*
 * Drives the Devices menu windows end to end against the shared test database. Each test seeds
 * employees, devices and punch sources: a log file named by PRIBEZA_ZK, a clock folder named by
 * PRIBEZA_TC, or rows in the outside event database. It then shows a window, presses toolbar
 * buttons through Pulsar while a Dialogos answers the modal windows, and reads back the stored
 * events, log entries and clock files. Devices and employees are removed in finally blocks,
 * because several tests load every device and reuse fixed device numbers and badges. The session
 * is set in the constructor because xUnit builds a new instance for every test.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

namespace PribeZa.Tests
{
    using static Ventanas;

    /// <summary>The Devices menu windows, used as the administrator would.</summary>
    [Collection("BaseDatos")]
    public class DispositivosTests
    {
        public DispositivosTests()
        {
            IniciarSesion();
        }

        [Fact]
        public void Bitacora_PorFechasSeExportaYSeVacia()
        {
            BitacoraControl control = new BitacoraControl();
            // An empty BitacoraInfo is the filter here, and the grid is then expected to hold
            // exactly two rows, so the test relies on this call clearing every log entry left by
            // earlier runs.
            control.Borrar(new BitacoraInfo());
            control.Guardar(new BitacoraInfo { Fecha = new DateTime(2026, 3, 2, 8, 0, 0), Lector = "Entrada", Evento = "Descarga", Descripcion = "120 registros" });
            control.Guardar(new BitacoraInfo { Fecha = new DateTime(2026, 3, 9, 8, 0, 0), Lector = "Entrada", Evento = "Error", Descripcion = "Sin conexión" });
            // The database server writes the export, so it goes where that server may write.
            string ruta = Path.Combine("/tmp", "bitacora" + Guid.NewGuid().ToString("N") + ".csv");
            // Dialogos is created before the window so that its 100 ms timer is already running
            // when TsbExportar opens the save dialog, which then receives Ruta.
            using (Dialogos dialogos = new Dialogos { Ruta = ruta })
            using (Bitacora bitacora = new Bitacora())
            {
                bitacora.Show();
                DataGridView registros = Control<DataGridView>(bitacora, "DgvBitacora");
                Assert.Equal(2, registros.RowCount);
                // With the end date at 5 March, the 2 March entry falls in range and the 9 March
                // one falls after it, so the search is expected to leave one row, Descarga.
                Control<DateTimePicker>(bitacora, "DtpFin").Value = new DateTime(2026, 3, 5);
                Pulsar(bitacora, "TsbBuscar");
                Assert.Equal("Descarga", registros.Rows[0].Cells["Evento"].Value);
                Assert.Equal(1, registros.RowCount);
                Pulsar(bitacora, "TsbExportar");
                // The description is looked for inside double quotes, so the export is expected to
                // quote its fields. The 9 March entry must be absent, so the export follows the
                // search filter rather than the whole log.
                Assert.Contains("\"120 registros\"", File.ReadAllText(ruta));
                Assert.DoesNotContain("Sin conexión", File.ReadAllText(ruta));
                Pulsar(bitacora, "TsbEliminar");
                Assert.Equal(0, registros.RowCount);
            }
        }
        /// <summary>The employee's punches stored, in order, as their event types.</summary>
        static int[] Eventos(EmpleadoInfo empleado)
        {
            // Sorting by Fecha lets the assertions compare the events in time order, whatever
            // order Cargar returns them in.
            return new RegistroControl().Cargar(new RegistroInfo { ClaveEmpleado = empleado.ClaveEmpleado, TipoEvento = -1 }).OrderBy(r => r.Fecha).Select(r => r.TipoEvento).ToArray();
        }

        /// <summary>Removes the devices and the employee.</summary>
        static void Limpiar(EmpleadoInfo empleado)
        {
            // Every device is deleted, not only the test's own, because other tests expect a
            // single saved device or take the grid's first row as theirs.
            foreach (DispositivosInfo dispositivo in new DispositivosControl().Cargar(new DispositivosInfo()))
                new DispositivosControl().Borrar(dispositivo);
            // Ventanas.Borrar also removes the schedule that Empleado created under the employee's
            // name.
            Borrar(empleado);
        }

        [Fact]
        public void DescargarRegistros_DelRelojZKSinRepetirLaChecadaYVaciandoSuRegistro()
        {
            EmpleadoInfo empleado = Empleado(2101, "Zoe Reloj");
            EmpleadoInfo semanal = Empleado(2105, "Luis Semanal");
            // The second employee gets lateness from 10 minutes, an absence from 60, three late
            // arrivals to an absence, and two late arrivals already stored this week.
            DosRetardosEnLaSemana(semanal);
            string registro = Path.GetTempFileName();
            // The first punch, at 03:00, lies outside every day window. The third comes within the device's
            // 60 seconds of the second: it is the same one.
            File.WriteAllLines(registro, new[] { "2105,2026-03-01 03:00:00,0", "2101,2026-03-02 08:55:00,0", "2101,2026-03-02 08:55:40,0", "2101,2026-03-02 18:05:00,1", "2105,2026-03-04 09:20:00,0" });
            // The variable is process-wide and stays set after the test, so a later test that uses
            // a ZK device sets its own value first.
            Environment.SetEnvironmentVariable("PRIBEZA_ZK", registro);
            // SegundosRegistro 60 is the window for repeated punches. 08:55:40 lies 40 seconds
            // after 08:55:00, inside that window, so only two of the first employee's three
            // punches are expected. EliminarRegistros 1 is checked below by the emptied log file.
            new DispositivosControl().Guardar(new DispositivosInfo { Clave = 4370, Nombre = "Puerta", Tipo = "ZK X628", Ip = "127.0.0.1", Status = 1, SegundosRegistro = 60, EliminarRegistros = 1, FechaEliminar = DateTime.Today });
            try
            {
                using (Dialogos dialogos = new Dialogos())
                using (Dispositivos dispositivos = new Dispositivos())
                {
                    dispositivos.Show();
                    Pulsar(dispositivos, "TsbDescargar");
                }
                // Entrada is expected for 08:55 and Salida for 18:05, with nothing for the repeat
                // at 08:55:40.
                Assert.Equal(new[] { (int)EnumTipoEvento.Entrada, (int)EnumTipoEvento.Salida }, Eventos(empleado));
                Assert.Equal(string.Empty, File.ReadAllText(registro));
                // The weekly-paid employee's third late arrival of the week is an absence.
                RegistroInfo tarde = new RegistroControl().Cargar(new RegistroInfo { ClaveEmpleado = semanal.ClaveEmpleado, TipoEvento = -1 }).Single(r => r.Fecha == new DateTime(2026, 3, 4, 9, 20, 0));
                Assert.True(tarde.Retardo && tarde.Falta);
                // The 03:00 punch on 1 March falls before 05:00, the InicioDia of the schedule
                // Empleado builds, so it is expected to be kept as FueraLimites rather than
                // dropped.
                Assert.Equal(new[] { (int)EnumTipoEvento.FueraLimites, (int)EnumTipoEvento.Entrada }, Eventos(semanal).Take(2));
            }
            finally
            {
                // Limpiar also deletes every device, so the second employee is removed on its own
                // with Borrar.
                Borrar(semanal);
                Limpiar(empleado);
            }
        }

        /// <summary>The outside event database that a "BioEntry Plus" device writes its punches into.</summary>
        const string BaseDeEventos = "server=127.0.0.1; user id=pribeza; password=pribeza; database=pribeza_eventos;";

        /// <summary>The event database's device added in Dispositivos, then every device downloaded.</summary>
        static void DescargarConLaBaseDeEventos(bool generarEmpleado)
        {
            // The window is left in a state where its grid and fields reflect the new device only
            // after TsbNuevo. TxtDatosConexion takes server, database, user and password separated
            // by bars, and device number 8 is what the first event-database test uses to find this
            // device among the log's readers.
            using (Dialogos dialogos = new Dialogos())
            using (Dispositivos dispositivos = new Dispositivos())
            {
                dispositivos.Show();
                Pulsar(dispositivos, "TsbNuevo");
                Control<TextBox>(dispositivos, "TxtNombre").Text = "Acceso";
                Control<NumericUpDown>(dispositivos, "NudClave").Value = 8;
                Control<ComboBox>(dispositivos, "DdlTipo").SelectedItem = "BioEntry Plus";
                Control<TextBox>(dispositivos, "TxtDatosConexion").Text = "127.0.0.1|pribeza_eventos|pribeza|pribeza";
                Control<ComboBox>(dispositivos, "DdlManejadorBD").SelectedItem = "MySQL";
                Control<CheckBox>(dispositivos, "CbxGenerarEmpleado").Checked = generarEmpleado;
                Pulsar(dispositivos, "TsbGuardar");
                // Descargar is expected to run over every saved device, so any device the caller
                // saved beforehand is read in the same pass.
                Pulsar(dispositivos, "TsbDescargar");
            }
        }

        [Fact]
        public void DescargarRegistros_DeLaBaseDeEventosExternaCreandoAlEmpleadoDesconocido()
        {
            EmpleadoInfo empleado = Empleado(2102, "Iker Eventos");
            using (MySqlConnection conexion = new MySqlConnection(BaseDeEventos))
            {
                conexion.Open();
                // Two punches are for badge 2102, which has an employee, and one is for 2199,
                // which has none. The server turns each date into seconds since 1970-01-01 for
                // nDateTime, and all three rows share one event number.
                foreach (Tuple<int, string> checada in new[] { Tuple.Create(2102, "2026-03-03 08:50:00"), Tuple.Create(2199, "2026-03-03 08:57:00"), Tuple.Create(2102, "2026-03-03 18:10:00") })
                {
                    MySqlCommand alta = new MySqlCommand("INSERT INTO TB_EVENT_LOG (nDateTime, nUserID, nEventIdn) VALUES (TIMESTAMPDIFF(SECOND, '1970-01-01', @Fecha), @Numero, 55)", conexion);
                    alta.Parameters.AddWithValue("@Fecha", checada.Item2);
                    alta.Parameters.AddWithValue("@Numero", checada.Item1);
                    alta.ExecuteNonQuery();
                }
            }
            // A ZK clock with an empty log and a tc clock with a punch of the next day are read after it, in the same download.
            string historia = Path.Combine(Application.StartupPath, "90-Puerta.dat");
            // The file's name matches the ZK device saved next (90, Puerta). It is deleted so that
            // the check after the download sees only what this run leaves.
            File.Delete(historia);
            // A new, empty temporary file serves as the ZK log, and GenerarEmpleado is on for this
            // device too.
            Environment.SetEnvironmentVariable("PRIBEZA_ZK", Path.GetTempFileName());
            new DispositivosControl().Guardar(new DispositivosInfo { Clave = 90, Nombre = "Puerta", Tipo = "ZK X628", Ip = "127.0.0.1", Status = 1, GenerarEmpleado = true, FechaEliminar = DateTime.Today });
            string reloj = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "tc" + Guid.NewGuid().ToString("N"))).FullName;
            // The tc clock's folder gets one punch of badge 2102 on 4 March, to be read after the
            // event database.
            File.WriteAllLines(Path.Combine(reloj, "registros.txt"), new[] { "2102,2026-03-04 08:52:00,0" });
            Environment.SetEnvironmentVariable("PRIBEZA_TC", reloj);
            new DispositivosControl().Guardar(new DispositivosInfo { Clave = 95, Nombre = "Patio", Tipo = "tc350", Ip = "127.0.0.1", Status = 1, FechaEliminar = DateTime.Today });
            // The log is cleared so that the pending-employee entries checked below come only from
            // this download.
            new BitacoraControl().Borrar(new BitacoraInfo());
            try
            {
                DescargarConLaBaseDeEventos(true);
                // Entrada at 08:50 and Salida at 18:10 on 3 March come from the event database,
                // then Entrada at 08:52 on 4 March comes from the tc clock.
                Assert.Equal(new[] { (int)EnumTipoEvento.Entrada, (int)EnumTipoEvento.Salida, (int)EnumTipoEvento.Entrada }, Eventos(empleado));
                // The unknown badge becomes an employee to complete, with no schedule yet.
                EmpleadoInfo nuevo = new EmpleadoControl().Cargar(new EmpleadoInfo { NumeroEmpleado = 2199, ConsultaNormal = 1 }).Single();
                Assert.Equal("Pendiente De Capturar", nuevo.Nombre);
                Assert.Empty(Eventos(nuevo));
                // The clocks after it store nothing of them, and the new employee is the event database's alone.
                Assert.False(File.Exists(historia) && File.ReadAllText(historia).Trim() != "");
                // Only the event database's device, number 8, is expected to log pending
                // employees, under its ClaveDispositivo as Lector, even though the ZK device also
                // has GenerarEmpleado on.
                Assert.Equal(new[] { new DispositivosControl().Cargar(new DispositivosInfo()).Single(d => d.Clave == 8).ClaveDispositivo.ToString() }, new BitacoraControl().Cargar(new BitacoraInfo()).Where(b => b.Evento == "Empleados Pendientes de Capturar").Select(b => b.Lector));
                // The created employee is deleted here because Limpiar removes only the one the
                // test made.
                new EmpleadoControl().Borrar(nuevo);
                using (MySqlConnection conexion = new MySqlConnection(BaseDeEventos))
                {
                    conexion.Open();
                    // COUNT(*) comes back from MySQL as a long, hence 0L. The rows are expected to
                    // be taken out of the outside table once they are downloaded.
                    Assert.Equal(0L, new MySqlCommand("SELECT COUNT(*) FROM TB_EVENT_LOG", conexion).ExecuteScalar());
                }
            }
            finally
            {
                Limpiar(empleado);
            }
        }

        /// <summary>A download run while one of the database's procedures is gone, as with a lost connection.</summary>
        static void SinProcedimiento(string procedimiento, Action descarga)
        {
            using (MySqlConnection conexion = new MySqlConnection(Properties.Settings.Default.CadenaConexion))
            {
                conexion.Open();
                string texto;
                // SHOW CREATE PROCEDURE gives the definition in its third column. The DEFINER
                // clause is removed so that re-running the text creates the procedure under the
                // test account instead of naming another one.
                using (MySqlDataReader lector = new MySqlCommand("SHOW CREATE PROCEDURE " + procedimiento, conexion).ExecuteReader())
                {
                    lector.Read();
                    texto = System.Text.RegularExpressions.Regex.Replace(lector.GetString(2), "DEFINER=\\S+ ", string.Empty);
                }
                new MySqlCommand("DROP PROCEDURE " + procedimiento, conexion).ExecuteNonQuery();
                try
                {
                    descarga();
                }
                finally
                {
                    // The procedure is recreated in finally on the same connection, so later tests
                    // find it even when the download throws.
                    new MySqlCommand(texto, conexion).ExecuteNonQuery();
                }
            }
        }

        [Fact]
        public void DescargarRegistros_UnaChecadaQueNoSeGuardaSeQuedaEnLaBaseDeEventos()
        {
            EmpleadoInfo empleado = Empleado(2103, "Ivo Eventos");
            using (MySqlConnection conexion = new MySqlConnection(BaseDeEventos))
            {
                conexion.Open();
                // A single punch for badge 2103 is inserted, with nothing else in the table.
                new MySqlCommand("INSERT INTO TB_EVENT_LOG (nDateTime, nUserID, nEventIdn) VALUES (TIMESTAMPDIFF(SECOND, '1970-01-01', '2026-03-03 08:50:00'), 2103, 55)", conexion).ExecuteNonQuery();
            }
            try
            {
                // The punch can't be saved.
                SinProcedimiento("stp_Registros_Guardar", () => DescargarConLaBaseDeEventos(false));
                using (MySqlConnection conexion = new MySqlConnection(BaseDeEventos))
                {
                    conexion.Open();
                    // The unsaved punch is expected to stay in the outside table. It is then
                    // deleted here so that the next test starts with an empty table.
                    Assert.Equal(1L, new MySqlCommand("SELECT COUNT(*) FROM TB_EVENT_LOG", conexion).ExecuteScalar());
                    new MySqlCommand("DELETE FROM TB_EVENT_LOG", conexion).ExecuteNonQuery();
                }
                // The failed save is expected to leave an entry in the log, which finally clears.
                Assert.Contains(new BitacoraControl().Cargar(new BitacoraInfo()), b => b.Evento == "Actualización de Dispositivo Falló");
            }
            finally
            {
                new BitacoraControl().Borrar(new BitacoraInfo());
                Limpiar(empleado);
            }
        }

        [Fact]
        public void ExaminarArchivo_GuardaLasChecadasDelArchivoComoDelDispositivo()
        {
            EmpleadoInfo empleado = Empleado(2103, "Olga Archivo");
            string archivo = Path.GetTempFileName();
            // The first line is separated by tabs and the second by commas, and both are expected
            // to be read in the default format.
            File.WriteAllLines(archivo, new[] { "2103\t2026-03-04 08:58:00\t0", "2103,2026-03-04 18:02:00,1" });
            // This device has no address or status, since only the file window uses it, by its
            // name Comedor.
            new DispositivosControl().Guardar(new DispositivosInfo { Clave = 9, Nombre = "Comedor", Tipo = "ZK X628", SegundosRegistro = 60, FechaEliminar = DateTime.Today });
            try
            {
                using (Dialogos dialogos = new Dialogos { Ruta = archivo })
                using (ExaminarArchivo examinar = new ExaminarArchivo())
                {
                    examinar.Show();
                    Control<ComboBox>(examinar, "DdlDispositivo").SelectedItem = "Comedor";
                    // BtnExaminar opens a file dialog. Dialogos types Ruta into its name box and
                    // accepts it.
                    Control<Button>(examinar, "BtnExaminar").PerformClick();
                    Pulsar(examinar, "TsbDescargar");
                    // The closing message is expected to name the last punch read, 18:02 on 4
                    // March.
                    Assert.Contains(dialogos.Mensajes, m => m.Contains("Último registro: 2026-03-04 18:02:00"));
                    // The next day in the fixed-width format: a header, then the badge in five characters.
                    File.WriteAllLines(archivo, new[] { "SN=0001", " 2103\t2026-03-05 08:57:00\t0", " 2103\t2026-03-05 18:03:00\t1" });
                    Control<ComboBox>(examinar, "DdlFormato").SelectedItem = "Otro (ancho fijo)";
                    Pulsar(examinar, "TsbDescargar");
                    // Without the schedule's times the punch is not stored, and the download says so.
                    File.WriteAllLines(archivo, new[] { "SN=0001", " 2103\t2026-03-06 08:56:00\t0" });
                    // With stp_TiemposHorario_Cargar dropped, the 6 March punch cannot be placed
                    // in a schedule day, and the download is expected to report no storing.
                    SinProcedimiento("stp_TiemposHorario_Cargar", () => Pulsar(examinar, "TsbDescargar"));
                    Assert.DoesNotContain("Se han almacenado", dialogos.Mensajes.Last());
                }
                // The expected events are Entrada and Salida on 4 March and again on 5 March.
                // Nothing is expected for 6 March.
                Assert.Equal(new[] { (int)EnumTipoEvento.Entrada, (int)EnumTipoEvento.Salida, (int)EnumTipoEvento.Entrada, (int)EnumTipoEvento.Salida }, Eventos(empleado));
            }
            finally
            {
                Limpiar(empleado);
            }
        }

        /// <summary>
        /// A tc clock takes the employees and their fingerprints, its own persons and fingerprints
        /// are backed up as employees and templates, and its punches are downloaded.
        /// </summary>
        [Fact]
        public void Dispositivos_LectorTCRecibeRespaldaYDescarga()
        {
            EmpleadoInfo empleado = Empleado(2104, "Raul Lector");
            // 4321 is expected to reach the clock's persons file as the password field, between
            // the badge and the name.
            new EmpleadoControl().ActualizarPassword(empleado.ClaveEmpleado, 4321);
            // Finger 0 with reader type 300 is expected to become the clock's huella-2104-0.dat,
            // byte for byte.
            new TemplateControl().Guardar(new TemplateInfo { ClaveEmpleado = empleado.ClaveEmpleado, Dedo = 0, TipoLector = 300, TemplateBiomini = new byte[] { 1, 2, 3 }, TamanioTemplate = 3 });
            string reloj = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "tc" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllLines(Path.Combine(reloj, "personas.txt"), new[] { "2150,0,Visitante" });
            // The clock's own person 2150 has no employee and one template on finger 1. Respaldar
            // is expected to turn them into a pending employee with that template.
            File.WriteAllBytes(Path.Combine(reloj, "huella-2150-1.dat"), new byte[] { 9, 8, 7, 6 });
            File.WriteAllLines(Path.Combine(reloj, "registros.txt"), new[] { "2104,2026-03-05 08:52:00,0", "2104,2026-03-05 18:01:00,1" });
            Environment.SetEnvironmentVariable("PRIBEZA_TC", reloj);
            // EliminarRegistros 1 asks for registros.txt to be emptied after the punches are
            // stored, which is checked at the end.
            new DispositivosControl().Guardar(new DispositivosInfo { Clave = 3, Nombre = "Bodega", Tipo = "tc350", Ip = "127.0.0.1", Status = 1, EliminarRegistros = 1, FechaEliminar = DateTime.Today });
            try
            {
                using (Dialogos dialogos = new Dialogos())
                using (Dispositivos dispositivos = new Dispositivos())
                {
                    dispositivos.Show();
                    // Row 0 is this device, since earlier tests delete every device they save.
                    // Enviar acts on the selected row, while Respaldar and Descargar are pressed
                    // after it in the same window.
                    Control<DataGridView>(dispositivos, "DgvDispositivos").Rows[0].Selected = true;
                    Pulsar(dispositivos, "TsbEnviar");
                    Pulsar(dispositivos, "TsbRespaldar");
                    Pulsar(dispositivos, "TsbDescargar");
                }
                Assert.Contains("2104,4321,Raul Lector", File.ReadAllLines(Path.Combine(reloj, "personas.txt")));
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(reloj, "huella-2104-0.dat")));
                EmpleadoInfo visitante = new EmpleadoControl().Cargar(new EmpleadoInfo { NumeroEmpleado = 2150, ConsultaNormal = 1 }).Single();
                Assert.Equal("Pendiente De Capturar", visitante.Nombre);
                Assert.Equal(new byte[] { 9, 8, 7, 6 }, new TemplateControl().Cargar(new TemplateInfo { ClaveEmpleado = visitante.ClaveEmpleado, TipoLector = 300 }).Single().TemplateBiomini);
                // The backed-up employee is deleted here because Limpiar removes only the test's
                // own employee.
                new EmpleadoControl().Borrar(visitante);
                Assert.Equal(new[] { (int)EnumTipoEvento.Entrada, (int)EnumTipoEvento.Salida }, Eventos(empleado));
                // "Eliminar registros descargados": the clock is emptied once they are stored.
                Assert.Empty(File.ReadAllLines(Path.Combine(reloj, "registros.txt")).Where(l => l.Trim() != ""));
            }
            finally
            {
                Limpiar(empleado);
            }
        }

        [Fact]
        public void Dispositivos_SeGuardaConSuConexionCifradaYNoSeRepiteElNumero()
        {
            using (Dialogos dialogos = new Dialogos())
            using (Dispositivos dispositivos = new Dispositivos())
            {
                dispositivos.Show();
                // The same number, 7, is saved twice under two names. The second save is expected
                // to be refused with a message, and only the first name to be stored.
                for (int vez = 0; vez < 2; vez++)
                {
                    Control<TextBox>(dispositivos, "TxtNombre").Text = vez == 0 ? "Puerta norte" : "Puerta sur";
                    Control<NumericUpDown>(dispositivos, "NudClave").Value = 7;
                    Control<ComboBox>(dispositivos, "DdlTipo").SelectedItem = "BioEntry Plus";
                    Control<TextBox>(dispositivos, "TxtDatosConexion").Text = "server=127.0.0.1;database=eventos";
                    // Index 1 of the database-driver list is chosen without naming it, since only
                    // the save matters here.
                    Control<ComboBox>(dispositivos, "DdlManejadorBD").SelectedIndex = 1;
                    Pulsar(dispositivos, "TsbGuardar");
                }
                Assert.Contains(dialogos.Mensajes, m => m.Contains("Ya existe un dispositivo con ese número"));
                // Selecting the saved row is expected to show the connection text decrypted in the
                // box.
                Control<DataGridView>(dispositivos, "DgvDispositivos").Rows[0].Selected = true;
                Assert.Equal("server=127.0.0.1;database=eventos", Control<TextBox>(dispositivos, "TxtDatosConexion").Text);
            }
            DispositivosInfo guardado = new DispositivosControl().Cargar(new DispositivosInfo()).Single();
            Assert.Equal("Puerta norte", guardado.Nombre);
            // The stored value must differ from the typed one, since it is kept encrypted.
            Assert.NotEqual("server=127.0.0.1;database=eventos", guardado.DatosConexion);
            // The download decrypts it with its own functions.
            Assert.Equal("server=127.0.0.1;database=eventos", new Funciones().Desencriptar(guardado.DatosConexion, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "sha1", 2, "INITVECTOR_16CHR", 256));
            // The device is deleted directly because this test has no employee and does not call
            // Limpiar.
            new DispositivosControl().Borrar(guardado);
        }
    }
}
