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
    /// The attendance reports on one week of an employee with a 9:00 to 18:00 schedule: on time
    /// on Monday, late on Tuesday, absent on Wednesday, a permit on Thursday, a holiday on Friday.
    /// </summary>
    [Collection("BaseDatos")]
    public class ReportesTests : IDisposable
    {
        static readonly DateTime Lunes = new DateTime(2026, 3, 2);
        readonly EmpleadoInfo Empleado;

        public ReportesTests()
        {
            IniciarSesion();
            List<TiemposHorarioInfo> dias = Enumerable.Range(0, 7).Select(d => new TiemposHorarioInfo { Dia = d, NumeroHorario = 1, DiaHabilitado = d < 5 ? 1 : 0, Entrada = new DateTime(1900, 1, 1, 9, 0, 0), Salida = 540, InicioDia = new DateTime(1900, 1, 1, 5, 0, 0), FinDia = 1200, TotalHoras = 9 }).ToList();
            new HorarioControl().Guardar(new HorarioInfo { Nombre = "Semana", TipoHorario = "Fijo", MinutosRetardo = 10, MinutosFalta = 30, Tiempos = dias });
            int horario = new HorarioControl().Cargar(new HorarioInfo { Nombre = "Semana", ConsultaNormal = 1 }).Single().ClaveHorario;
            new EmpleadoControl().Guardar(new EmpleadoInfo { NumeroEmpleado = 2001, Nombre = "Nora Semana", EstadoEmpresa = "Activo", ClaveHorario = horario, Sueldo = 50, PagarTiempoExtra = 1, ConsiderarTiempoExtra = 30, LimiteTiempoExtra = 3, NumeroNomipaq = "15", TipoPeriodoNomipaq = "Semanal", DiasPeriodoNomipaq = 7, InicioPeriodoNomipaq = new DateTime(2026, 1, 5), RecibeBonoTemprano = true, MontoBonoTemprano = 100, RecibeBonoAsistencia = true, MontoBonoAsistencia = 200, FechaIngreso = new DateTime(2025, 1, 1), FotografiaGuardar = new Bitmap(8, 8) });
            Empleado = new EmpleadoControl().Cargar(new EmpleadoInfo { NumeroEmpleado = 2001, ConsultaNormal = 1 }).Single();
            Checar(Lunes.AddHours(8).AddMinutes(55), 0, false);
            Checar(Lunes.AddHours(20), 5, false);
            Checar(Lunes.AddDays(1).AddHours(9).AddMinutes(25), 0, true);
            Checar(Lunes.AddDays(1).AddHours(23), 5, false);
            new PermisoControl().Guardar(new PermisoInfo { ClaveEmpleado = Empleado.ClaveEmpleado, TipoPermiso = 4, FechaInicio = Lunes.AddDays(3), FechaFin = Lunes.AddDays(3), Motivo = "Trámite" });
            new DiasFeriadosControl().Guardar(new DiasFeriadosInfo { Fecha = Lunes.AddDays(4), Comentario = "Feriado", Estado = "Activo" });
        }

        /// <summary>A punch as the clock stores it: the schedule's start as a time of 1 January 1900.</summary>
        void Checar(DateTime fecha, int evento, bool retardo, bool falta = false)
        {
            new RegistroControl().Guardar(new RegistroInfo { ClaveEmpleado = Empleado.ClaveEmpleado, TipoEvento = evento, Fecha = fecha, Retardo = retardo, Falta = falta, InicioDia = new DateTime(1900, 1, 1, 5, 0, 0), HoraInicio = new DateTime(1900, 1, 1, 9, 0, 0), HoraFin = 540 });
        }

        public void Dispose()
        {
            new EmpleadoControl().Borrar(Empleado);
            new HorarioControl().Borrar(new HorarioInfo { ClaveHorario = Empleado.ClaveHorario });
            foreach (DiasFeriadosInfo dia in new DiasFeriadosControl().Cargar(new DiasFeriadosInfo()))
                new DiasFeriadosControl().Borrar(dia);
        }

        /// <summary>The report of the week as its CSV export writes it.</summary>
        string Exportar(string modulo, DateTime? fin = null)
        {
            string ruta = Path.Combine(Path.GetTempPath(), modulo.Replace(" ", "") + Guid.NewGuid().ToString("N") + ".csv");
            using (Dialogos dialogos = new Dialogos { Ruta = ruta, Buscar = "Nora Semana" })
            using (Filtros filtros = new Filtros(modulo, false))
            {
                filtros.Show();
                Control<Button>(filtros, "BtnCargar").PerformClick();
                Control<DateTimePicker>(filtros, "DtpFechaInicioAsistencia").Value = Lunes;
                Control<DateTimePicker>(filtros, "DtpFechaFinAsistencia").Value = fin ?? Lunes.AddDays(4);
                Pulsar(filtros, "TsbExportarExcel");
                return File.Exists(ruta) ? File.ReadAllText(ruta) : "";
            }
        }

        [Fact]
        public void Inasistencia_SoloElDiaSinChecadaNiPermisoNiFeriado()
        {
            string reporte = Exportar("Inasistencia");
            Assert.Contains("\"miércoles, 4 de marzo de 2026\",\"No registró inicio de actividades\"", reporte);
            Assert.DoesNotContain("jueves", reporte);
            Assert.DoesNotContain("viernes", reporte);
            Assert.Contains("\"Total de días no laborados :\",\"1\"", reporte);
            // An end date with a time of day ends on that day: Tuesday at noon leaves Wednesday out.
            reporte = Exportar("Inasistencia", Lunes.AddDays(1).AddHours(12));
            Assert.DoesNotContain("miércoles", reporte);
            Assert.Contains("\"Total de días no laborados :\",\"0\"", reporte);
        }

        [Fact]
        public void PreNomina_HorasExtraPagadasYFaltasPorDia()
        {
            DateTime antes = DateTime.Now.AddSeconds(-1);
            using (Dialogos dialogos = new Dialogos { Buscar = "Nora Semana" })
            using (Filtros filtros = new Filtros("Pre-Nómina", false))
            {
                filtros.Show();
                Control<Button>(filtros, "BtnCargar").PerformClick();
                // Over 31 days the window warns beside the dates.
                Control<DateTimePicker>(filtros, "DtpFechaInicioAsistencia").Value = Lunes;
                Control<DateTimePicker>(filtros, "DtpFechaFinAsistencia").Value = Lunes.AddDays(40);
                Pulsar(filtros, "TsbVerReporte");
                Assert.Empty(dialogos.Mensajes);
                Control<DateTimePicker>(filtros, "DtpFechaFinAsistencia").Value = Lunes.AddDays(4);
                // The workbook goes to the temporary folder and to the system to open (nothing opens it here).
                Pulsar(filtros, "TsbVerReporte");
            }
            FileInfo libro = new DirectoryInfo(Path.GetTempPath()).GetFiles("*.xlsx").Single(f => f.LastWriteTime >= antes);
            using (OfficeOpenXml.ExcelPackage paquete = new OfficeOpenXml.ExcelPackage(libro))
            {
                OfficeOpenXml.ExcelWorksheet hoja = paquete.Workbook.Worksheets[1];
                // Rows 5 to 9: Monday to Friday; columns: normal hours, paid overtime, rest, holiday, permit, absence.
                Func<int, string> dia = fila => string.Join("|", Enumerable.Range(3, 6).Select(c => Convert.ToString(hoja.Cells[fila, c].Value)));
                Assert.Equal("9|2||||", dia(5));
                // Tuesday's 4:35 past the schedule pay only the 3-hour limit.
                Assert.Equal("9|3||||", dia(6));
                Assert.Equal("0|0||||Sí", dia(7));
                Assert.Equal("0|0|||Sí|", dia(8));
                Assert.Equal("0|0||Sí||", dia(9));
                Assert.Equal(1, Convert.ToInt32(hoja.Cells[10, 8].Value));
            }
        }

        [Fact]
        public void ExportarANomipaq_UnRenglonPorDiaConIncidencia()
        {
            // The concepts' codes, typed in Control del Sistema; the file then offers to open the folder (nothing opens it here).
            using (new Dialogos { Buscar = "Nora Semana" })
            using (ControlSistema control = new ControlSistema())
            {
                control.Show();
                Control<TextBox>(control, "TxtNomipaqHorasExtras").Text = "HE2";
                Control<TextBox>(control, "TxtNomipaqFaltas").Text = "FAL";
                Control<TextBox>(control, "TxtNomipaqPermisoConSueldo").Text = "PCS";
                Control<TextBox>(control, "TxtNomipaqHorasExtras3").Text = "HE3";
                Pulsar(control, "TsbGuardar");
            }
            Assert.Equal("HE3", new ConfiguracionGeneralControl().Cargar().HorasExtras3);
            // The file of the range's whole days: an end at midnight leaves its own day out.
            Func<DateTime, DateTime, string[]> exportar = (desde, hasta) =>
            {
                string archivo = Path.Combine(Application.StartupPath, "ArchivosNomiPaq", "Nomipaq_" + desde.ToString("yyyyMMdd") + "_" + hasta.ToString("yyyyMMdd") + ".txt");
                File.Delete(archivo);
                using (new Dialogos { Buscar = "Nora Semana" })
                using (Filtros filtros = new Filtros("Exportar a Nomipaq", false))
                {
                    filtros.Show();
                    Control<Button>(filtros, "BtnCargar").PerformClick();
                    Control<DateTimePicker>(filtros, "DtpFechaInicioAsistencia").Value = desde;
                    Control<DateTimePicker>(filtros, "DtpFechaFinAsistencia").Value = hasta;
                    Pulsar(filtros, "TsbVerReporte");
                }
                return File.ReadAllLines(archivo).Where(l => l.StartsWith("D ")).Select(l => l.Substring(25, 4).Trim() + " " + l.Substring(49, 33).Trim() + " " + l.Substring(89).Trim().Split(' ')[0] + " " + l.Substring(89).Trim().Split(' ')[1]).ToArray();
            };
            // Week 9 of the period that began on 5 January, to Thursday: the paid overtime of Monday
            // and Tuesday, Wednesday's absence and Thursday's permit.
            Assert.Equal(new[] { "9 HE2 2.00 02/03/2026", "9 HE2 3.00 03/03/2026", "9 FAL 1.00 04/03/2026", "9 PCS 1.00 05/03/2026" }, exportar(Lunes, Lunes.AddDays(4)));
            // The next week, 9:00 to 22:00 each day: three hours paid a day, the hours past nine in the range triple.
            for (int dia = 7; dia < 12; dia++)
            {
                Checar(Lunes.AddDays(dia).AddHours(9), 0, false);
                Checar(Lunes.AddDays(dia).AddHours(22), 5, false);
            }
            Assert.Equal(new[] { "10 HE2 3.00 09/03/2026", "10 HE2 3.00 10/03/2026", "10 HE2 3.00 11/03/2026", "10 HE3 3.00 12/03/2026", "10 HE3 3.00 13/03/2026" }, exportar(Lunes.AddDays(7), Lunes.AddDays(12).AddSeconds(-1)));
        }

        [Theory]
        [InlineData(0, "$100.00", "$200.00")]
        [InlineData(4, "No aplica", "No aplica")]
        [InlineData(2, "No aplica", "No aplica")]
        [InlineData(0, "$100.00", "$200.00", true)]
        public void ReporteBonificaciones_ElBonoSeConservaOSePierde(int dias, string puntualidad, string asistencia, bool dependeAsistencia = false)
        {
            // Control del Sistema can make punctuality depend on attendance.
            ConfiguracionGeneralInfo configuracion = new ConfiguracionGeneralControl().Cargar();
            configuracion.PuntualDependeAsistencia = dependeAsistencia;
            new ConfiguracionGeneralControl().Guardar(configuracion);
            string ruta = Path.Combine(Path.GetTempPath(), "bonos" + Guid.NewGuid().ToString("N") + ".csv");
            using (Dialogos dialogos = new Dialogos { Ruta = ruta, Buscar = "Nora Semana" })
            using (ReporteBonificaciones reporte = new ReporteBonificaciones("Bonificaciones", false))
            {
                reporte.Show();
                Control<Button>(reporte, "BtnCargar").PerformClick();
                Control<DateTimePicker>(reporte, "DtpFechaInicioAsistencia").Value = Lunes;
                Control<DateTimePicker>(reporte, "DtpFechaFinAsistencia").Value = Lunes.AddDays(dias);
                Pulsar(reporte, "TsbVerReporte");
                Assert.Equal(1, dialogos.Paginas);
                Pulsar(reporte, "TsbExportarExcel");
            }
            configuracion.PuntualDependeAsistencia = false;
            new ConfiguracionGeneralControl().Guardar(configuracion);
            // Monday alone keeps both bonuses, also when punctuality depends on attendance; the week, or Monday to
            // Wednesday, loses punctuality on Tuesday and attendance on Wednesday.
            string texto = File.ReadAllText(ruta);
            Assert.Contains("\"Monto en Efectivo /Puntutalidad :\",\"" + puntualidad + "\"", texto);
            Assert.Contains("\"Monto en Efectivo /Asistencia :\",\"" + asistencia + "\"", texto);
        }

        [Fact]
        public void ReporteBitacora_ElLibroDeLaSemanaConSusIncidencias()
        {
            // Wednesday's start, past the absence limit, is still an absence.
            Checar(Lunes.AddDays(2).AddHours(9).AddMinutes(45), 0, true, true);
            string[] antes = Directory.GetFiles(Path.GetTempPath(), "*.xlsx");
            Func<FileInfo> libro = () => new DirectoryInfo(Path.GetTempPath()).GetFiles("*.xlsx").SingleOrDefault(f => !antes.Contains(f.FullName) && f.Length > 0);
            using (new Dialogos { Buscar = "Nora Semana" })
            using (ReporteBitacora reporte = new ReporteBitacora("Bitacora", false))
            {
                reporte.Show();
                Control<Button>(reporte, "BtnCargar").PerformClick();
                Control<DateTimePicker>(reporte, "DtpFechaInicioAsistencia").Value = Lunes;
                Control<DateTimePicker>(reporte, "DtpFechaFinAsistencia").Value = Lunes.AddDays(4);
                // The workbook is written on a thread of its own, then handed to the system to open
                // (nothing opens it here); the thread ends by enabling Salir again.
                Pulsar(reporte, "TsbExportarExcel");
                ToolStripItem salir = Control<ToolStrip>(reporte, "TsTitulo").Items["TsbSalir"];
                for (int i = 0; i < 300 && (libro() == null || !salir.Enabled); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }
            }
            using (OfficeOpenXml.ExcelPackage paquete = new OfficeOpenXml.ExcelPackage(libro()))
            {
                OfficeOpenXml.ExcelWorksheet hoja = paquete.Workbook.Worksheets[1];
                string[] renglon = Enumerable.Range(1, 30).Select(c => Convert.ToString(hoja.Cells[16, c].Value)).Where(v => v != "").ToArray();
                // Attended, late, unjustified absence, permit, holiday; then the overtime past the schedule.
                Assert.Equal(new[] { "2001", "Nora Semana", "Semana", "A", "R", "FI", "P", "FE" }, renglon.Take(8));
                Assert.Equal(2.0833, double.Parse(renglon[8], System.Globalization.CultureInfo.InvariantCulture), 4);
            }
        }

        [Fact]
        public void Asistencia_CadaDiaConSuIncidencia()
        {
            string[] renglones = Exportar("Asistencia").Split('\n').Where(r => r.StartsWith("\"0")).ToArray();
            Assert.Equal(5, renglones.Length);
            // The detailed absences leave out the day without incidence.
            Assert.Equal(renglones.Skip(1), Exportar("Inasistencia Detallado").Split('\n').Where(r => r.StartsWith("\"0")));
            // 8:55 to 20:00 is 11:05, two hours and five minutes past the schedule's nine.
            Assert.EndsWith("\"11:05\",\"02:05\",\"\",", renglones[0].Trim());
            Assert.EndsWith("\"Retardo\",", renglones[1].Trim());
            Assert.EndsWith("\"Falta\",", renglones[2].Trim());
            Assert.EndsWith("\"Permiso: Trámite\",", renglones[3].Trim());
            Assert.EndsWith("\"Día feriado\",", renglones[4].Trim());
        }

        [Fact]
        public void Retardos_LosInicioTardeDelRango()
        {
            Assert.Equal(1, new GenericoControl().ToralRetardos(new GenericoInfo { ClaveEmpleado = Empleado.ClaveEmpleado, FechaInicio = Lunes, FechaFin = Lunes.AddDays(5) }));
            Assert.Equal(0, new GenericoControl().ToralRetardos(new GenericoInfo { ClaveEmpleado = Empleado.ClaveEmpleado, FechaInicio = Lunes, FechaFin = Lunes.AddDays(1) }));
        }

        [Fact]
        public void Detallado_CadaChecadaConSuEvento()
        {
            string[] renglones = Exportar("Detallado").Split('\n').Where(r => r.Contains("actividades")).ToArray();
            Assert.Equal(4, renglones.Length);
            Assert.StartsWith("\"03/03/2026 09:25 a. m.\",\"Inicio de actividades\",\"No\"", renglones[2]);
        }
    }
}
