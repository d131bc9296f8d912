/*
 * Builds the Pre-Nómina Excel workbook from the attendance records, schedules, permits and
 * holidays that fall within the range of the form's two date pickers. ChecarOffice is the entry
 * point: it checks the chosen module and the length of the range, then calls ExportarDatos.
 * ExportarDatos loads the holidays once and, for each employee, calls AsistenciasHorasExtras,
 * CargarDescansos and CargarPermisos before writing one row per day. Every helper reads
 * DtpFechaInicioAsistencia and DtpFechaFinAsistencia directly, so both pickers must be set before
 * any call. Days are matched across helpers by ToShortDateString strings or by DateTime dates.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using OfficeOpenXml;
using System.Collections;
using OfficeOpenXml.Style;
using System.Security.Cryptography;
namespace PribeZa
{
    public partial class Filtros : Form
    {
        
        /// <summary>
        /// Returns a two-item ArrayList: index 0 is the List&lt;AsistenciaNuevoInfo&gt; of records
        /// kept, and index 1 is an ArrayList of "date|hours|restFlag|hoursPastCap" strings.
        /// ExportarDatos unpacks them in that order. The employee key reaches the controller in
        /// MotivoExtra, and fechaInicio is where the schedule rotation starts counting.
        /// </summary>
        private System.Collections.ArrayList AsistenciasHorasExtras(int ClaveE, DateTime fechaInicio)
        {
            ArrayList listado = new ArrayList();
            ArrayList horas = new ArrayList();
            List<AsistenciaNuevoInfo> asistencias = new List<AsistenciaNuevoInfo>();
            DateTime fechaInicial = new DateTime(1900, 01, 01, 00, 00, 00);
            AsistenciaNuevoInfo asistenciaInfo = new AsistenciaNuevoInfo();
            asistenciaInfo.MotivoExtra = ClaveE.ToString();
            asistenciaInfo.Falta = false;
            asistenciaInfo.InicioActividades = Convert.ToDateTime(DtpFechaInicioAsistencia.Value);
            asistenciaInfo.FinActividades = Convert.ToDateTime(DtpFechaFinAsistencia.Value);
            AsistenciaNuevoControl asistenciaControl = new AsistenciaNuevoControl();
            List<AsistenciaNuevoInfo> listadoExtras = asistenciaControl.Cargar(asistenciaInfo);
            asistenciaInfo.Dispose();
            double minutos = 0;
            
                if (listadoExtras.Count > 0)
                {
                    // Only the first loaded record is compared. If it started before the start
                    // picker's value, time of day included, it is dropped and appears in neither
                    // returned list.
                    if (listadoExtras[0].HoraInicio < DtpFechaInicioAsistencia.Value)
                    {
                        listadoExtras.RemoveAt(0);
                    }
                    foreach (AsistenciaNuevoInfo asisE in listadoExtras)
                    {
                        // Every remaining record goes into the attendance list, whether or not it
                        // produces an hours entry. ExportarDatos uses this list for normal hours
                        // and for absences.
                        asistencias.Add(asisE);
                        HorarioControl horarioControl = new HorarioControl();

                        HorarioInfo horario = new HorarioInfo();
                        horario.CargarTiemposHorario = 1;
                        horario.ClaveHorario = asisE.ClaveHorario;
                        List<HorarioInfo> horarios = horarioControl.Cargar(horario);
                        Boolean contabilizable = false;
                        if (horarios.Count > 0)
                        {

                            HorarioInfo horarioFechas = horarios[0];
                            int numeroHorario = 0;
                            int intervalo=0;
                            int numeroHorarioHoraria=1;
                            // CuandoRotar gives the rotation length in days: 1 gives 7, 2 gives 15
                            // and 3 gives 30. Any other value leaves the interval at 0.
                            switch(horarioFechas.CuandoRotar)
                            {
                                case 1:
                                    intervalo=7;
                                    break;
                                case 2:
                                    intervalo=15;
                                    break;
                                case 3:
                                    intervalo=30;
                                    break;
                            }
                            if (horarioFechas.TipoHorario == "Rotativo")
                            {
                                // Steps from fechaInicio to the record's start, one rotation
                                // length at a time, and wraps after NumeroHorarios. Example: start
                                // on the 1st, interval 7, two schedules, record on the 16th. The
                                // 1st gives 1, the 8th gives 2, the 15th gives 3, which wraps to
                                // 1, so sub-schedule 1 applies.
                                for (DateTime counterDate = fechaInicio; counterDate <= asisE.InicioActividades; counterDate = counterDate.AddDays(intervalo))
                                {
                                    if (counterDate <= asisE.InicioActividades)
                                    {
                                        numeroHorario++;
                                        if (numeroHorario > horarioFechas.NumeroHorarios)
                                        {
                                            numeroHorario = 1;
                                        }
                                    }
                                }
                                numeroHorarioHoraria=numeroHorario;
                            }
                            else
                            {
                                numeroHorarioHoraria = 1;
                            }
                            // A record becomes contabilizable only when the schedule counts rest
                            // days as overtime and the active sub-schedule has an enabled rest
                            // entry for the record's weekday.
                            if ((horarioFechas.ContabilizarComoHrsExtra == 1) && (horarioFechas.Tiempos.Count > 0))
                            {
                                foreach (TiemposHorarioInfo tiempos_horario in horarioFechas.Tiempos)
                                {

                                    
                                    
                                    if (tiempos_horario.NumeroHorario == numeroHorarioHoraria)
                                    {
                                        // Monday through Saturday keep 1 to 6 and Sunday changes
                                        // from 0 to 7. Because of the +1 below, Tiempos.Dia is
                                        // read as 0 for Monday through 6 for Sunday.
                                        int diaSemana = (int)((asisE.InicioActividades.DayOfWeek != 0) ? asisE.InicioActividades.DayOfWeek : (DayOfWeek)7);
                                        if (tiempos_horario.DiaHabilitado == 1 && tiempos_horario.Descanso == 1 && horarioFechas.ContabilizarComoHrsExtra == 1)
                                        {
                                            if ((tiempos_horario.Dia+1) == diaSemana)
                                            {
                                                contabilizable = true;
                                            }
                                        }
                                    }
                                    
                                }
                            }
                            
                        }
                        if (!contabilizable)
                        {
                            // Integer division truncates the minutes to 0 or 30 before the
                            // conversion to double. So 45 becomes 30 and 29 becomes 0.
                            double minutosExTemporal = (asisE.ExtraPagadas.Minute) / 30 * 30;
                            // For example, ExtraPagadas of 2:45 gives 2 + 30/60 = 2.5 hours.
                            double minutosEx = (double)(asisE.ExtraPagadas.Hour + (double.Parse((minutosExTemporal.ToString())) / 60));
                            if (minutosEx > 0)
                            {
                                // minutos is a running total over all records of this call and is
                                // never reset per day. Its first 9 hours go to field 1 and
                                // anything beyond goes to field 3.
                                minutos += (double)minutosEx;
                                
                                if (minutos <= 9)
                                {
                                    horas.Add(asisE.InicioActividades.ToShortDateString() + "|" + (minutosEx).ToString() + "|0|0");
                                }
                                else
                                {
                                    // Example: a previous total of 8 and this record's 2.5 make
                                    // 10.5. That gives horasNormal 1, horasEx 1.5 and the entry
                                    // "date|1|0|1.5". Once the previous total reaches 9,
                                    // horasNormal is 0 or less, and the whole record goes to field
                                    // 3 with 0 in field 1.
                                    double horasAcomuladas = minutos - minutosEx;
                                    double horasNormal = 9 - horasAcomuladas;
                                    double horasEx = minutosEx - Math.Max(horasNormal, 0);
                                    if (horasNormal > 0)
                                    {
                                        horas.Add(asisE.InicioActividades.ToShortDateString() + "|" + (horasNormal).ToString() + "|0|" + horasEx.ToString());
                                        
                                    }
                                    else
                                    {
                                        horas.Add(asisE.InicioActividades.ToShortDateString() + "|" + (0).ToString() + "|0|" + horasEx.ToString());
                                    }
                                }
                                
                            }
                        }
                        else
                        {
                            // On a counted rest day, both the worked time and the paid extra
                            // count. Their minutes are summed and then truncated to a multiple of
                            // 30: 20+25 gives 30, and 40+35 gives 60, which adds a whole hour on
                            // the next line. The hours come from TotalHoras and ExtraPagadas.
                            double minutosTemporal=(asisE.TotalLaboradas.Minute + asisE.ExtraPagadas.Minute)/30 *30;
                            double minutosDescanso = (double)minutosTemporal/ 60;
                            double minutosEx = (double)(asisE.TotalHoras.Hour + asisE.ExtraPagadas.Hour +minutosDescanso);
                            if (minutosEx > 0)
                            {
                                minutos += (double)minutosEx;
                                if (minutos <= 9)
                                {
                                    // Flag 1 in the third field marks work on a rest day.
                                    // ExportarDatos reads only fields 0, 1 and 3.
                                    horas.Add(asisE.InicioActividades.ToShortDateString() + "|" + (minutosEx).ToString() + "|1|0");
                                }
                                else
                                {
                                    // The 9-hour split is the same as in the other branch, applied
                                    // to the same running total, so hours before and after a rest
                                    // day share one cap.
                                    double horasAcomuladas = minutos - minutosEx;
                                    double horasNormal = 9 - horasAcomuladas;
                                    double horasEx = minutosEx - Math.Max(horasNormal, 0);
                                    if (horasNormal > 0)
                                    {
                                        horas.Add(asisE.InicioActividades.ToShortDateString() + "|" + (horasNormal).ToString() + "|1|" + (horasEx).ToString());
                                        
                                    }
                                    else
                                    {
                                        horas.Add(asisE.InicioActividades.ToShortDateString() + "|" + (0).ToString() + "|1|" + (horasEx).ToString());
                                    }
                                }
                            }
                        }
                    }
                }
            
            listado.Add(asistencias);
            listado.Add(horas);
            return listado;
        }

        /// <summary>
        /// Returns minutes, not hours, between the two dates regardless of their order, and stores
        /// the day count in DiasIntermedios and the result in MinutosIntermedios. Any nonzero day
        /// count adds 24 hours once: 2 days 3h10m gives (3+24)*60+10 = 1630.
        /// </summary>
        private Int32 CalcularHorasTotales(DateTime fechaInicio, DateTime fechaFin)
        {
            TimeSpan diferencia = fechaInicio.Subtract(fechaFin);
            Int32 diasIntermedios = Math.Abs(diferencia.Days);
            DiasIntermedios = diasIntermedios;
            Int32 horasIntermedio = Math.Abs(diferencia.Hours);
            if (diasIntermedios > 0)
            {
                horasIntermedio = horasIntermedio + 24;
            }
            horasIntermedio = horasIntermedio * 60;
            MinutosIntermedios = Math.Abs(diferencia.Minutes);
            MinutosIntermedios = MinutosIntermedios + horasIntermedio;
            return MinutosIntermedios;
        }
        /// <summary>
        /// Returns the short-date strings of the rest days within the picker range for "Fijo" and
        /// "Rotativo" schedules; any other tipoHorario gives an empty list. ExportarDatos looks
        /// these strings up with Dia.ToShortDateString(), so both sides must use the same format.
        /// </summary>
        public System.Collections.ArrayList CargarDescansos(Int32 claveHorario, String tipoHorario, DateTime fechaInicio)
        {
            System.Collections.ArrayList descansos = new System.Collections.ArrayList();
            if (tipoHorario == "Fijo")
            {
                HorarioInfo horario = new HorarioInfo();
                horario.ClaveHorario = claveHorario;
                horario.CargarTiemposHorario = 1;
                HorarioControl horarioControl = new HorarioControl();
                List<HorarioInfo> horarios = horarioControl.Cargar(horario);
                TimeSpan diferencia = DtpFechaFinAsistencia.Value - DtpFechaInicioAsistencia.Value;
                // The loop is inclusive over the whole days between the pickers, so the 1st to the
                // 15th covers 15 days. diaContado keeps the start picker's time of day, but only
                // its date is used.
                for (int total_dias = 0; total_dias <= diferencia.Days; total_dias++)
                {
                    DateTime diaContado = DtpFechaInicioAsistencia.Value.AddDays(total_dias);
                    // Expects the controller to return at least one schedule, since horarios[0] is
                    // read without a count check. Weekdays are compared using
                    // FuncionesCronox.NumeroDiaSemana's numbering.
                    foreach (TiemposHorarioInfo thInfo in horarios[0].Tiempos)
                    {
                        if (new FuncionesCronox().NumeroDiaSemana(diaContado.DayOfWeek) == thInfo.Dia)
                        {
                            if (thInfo.Descanso == 1)
                            {
                                descansos.Add(diaContado.ToShortDateString());
                            }
                        }
                    }
                }

            }
            else if (tipoHorario == "Rotativo")
            {
                HorarioInfo horario = new HorarioInfo();
                horario.ClaveHorario = claveHorario;
                horario.CargarTiemposHorario = 1;
                HorarioControl horarioControl = new HorarioControl();
                List<HorarioInfo> horarios = horarioControl.Cargar(horario);
                Int32 numeroHorario = 0;
                Int32 intervalo=0;
                switch(horarios[0].CuandoRotar)
                {
                    case 1:
                        intervalo=7;
                        break;
                    case 2:
                        intervalo=15;
                        break;
                    case 3:
                        intervalo=30;
                        break;
                }
                TimeSpan diferencia = DtpFechaFinAsistencia.Value - DtpFechaInicioAsistencia.Value;
                for (Int32 total_dias = 0; total_dias <= diferencia.Days; total_dias++)
                {
                    // The rotation position is recomputed from scratch for each day, counted the
                    // same way as in AsistenciasHorasExtras. A day before fechaInicio leaves it at
                    // 0, so no entry numbered 1 or higher matches that day.
                    numeroHorario = 0;
                    DateTime diaContado = DtpFechaInicioAsistencia.Value.AddDays(total_dias);
                    for (DateTime counterDate = fechaInicio; counterDate <= diaContado; counterDate = counterDate.AddDays(intervalo))
                    {
                        if (counterDate <= diaContado)
                        {
                            numeroHorario++;
                            if (numeroHorario > horarios[0].NumeroHorarios)
                            {
                                numeroHorario = 1;
                            }
                        }
                    }

                    foreach (TiemposHorarioInfo thInfo in horarios[0].Tiempos)
                    {
                        if ((thInfo.NumeroHorario == numeroHorario) && (new FuncionesCronox().NumeroDiaSemana(diaContado.DayOfWeek) == thInfo.Dia))
                        {
                            if (thInfo.Descanso == 1)
                            {
                                descansos.Add(diaContado.ToShortDateString());
                            }
                        }
                    }
                }
            }
            return descansos;
        }

        /// <summary>
        /// Loads all of the employee's permits through CargarDias and expands each into one entry
        /// per calendar day, with FechaInicio holding that day. A permit from the 3rd to the 5th
        /// gives three entries. The list isn't limited to the picker range; ExportarDatos matches
        /// entries by date.
        /// </summary>
        public List<PermisoInfo> CargarPermisos(Int32 ClaveE, Int32 claveHorario)
        {
            List<PermisoInfo> permisos = new List<PermisoInfo>();
            PermisoInfo permiso = new PermisoInfo();
            permiso.ClaveEmpleado = ClaveE;
            PermisoControl permisoControl = new PermisoControl();
            List<PermisoInfo> listadoPermisos = permisoControl.CargarDias(permiso);
            if (listadoPermisos.Count > 0)
            {
                foreach (PermisoInfo pInfo in listadoPermisos)
                {
                    TimeSpan diferencia = pInfo.FechaFin - pInfo.FechaInicio;

                    for (Int32 total_dias = 0; total_dias <= diferencia.Days; total_dias++)
                    {
                        PermisoInfo permisoData = new PermisoInfo();
                        // Each day entry copies only the permit and incapacity types; FechaFin and
                        // the other fields are left at their defaults.
                        DateTime diaContado = (DateTime)pInfo.FechaInicio.AddDays(total_dias);

                                permisoData.FechaInicio=diaContado;
                                permisoData.TipoPermiso=pInfo.TipoPermiso;
                                permisoData.TipoIncapacidad=pInfo.TipoIncapacidad;
                                permisos.Add(permisoData);
                    }
                }

            }
            return permisos;
        }
        /// <summary>
        /// Sends the range start in Fecha and the range end in FechaActualizacion to Comparar, and
        /// keeps the Fecha of "Activo" holidays as boxed DateTime values. ExportarDatos matches
        /// them with ArrayList.Contains against midnight dates, so a stored date matches only when
        /// it carries no time of day.
        /// </summary>
        public System.Collections.ArrayList CargarDiasFeriados()
        {
            DiasFeriadosInfo diasFeriados = new DiasFeriadosInfo();
            ArrayList diasFeriadosA = new ArrayList();
            diasFeriados.Fecha = Convert.ToDateTime(DtpFechaInicioAsistencia.Value);
            diasFeriados.FechaActualizacion = Convert.ToDateTime(DtpFechaFinAsistencia.Value);
            DiasFeriadosControl diasFeriadosControl = new DiasFeriadosControl();
            List<DiasFeriadosInfo> listadoDF = diasFeriadosControl.Comparar(diasFeriados);
            if (listadoDF.Count > 0)
            {
                foreach (DiasFeriadosInfo datosDF in listadoDF)
                {
                    if (datosDF.Estado.Equals("Activo"))
                        diasFeriadosA.Add(datosDF.Fecha);
                }
            }
            return diasFeriadosA;
        }
        /// <summary>
        /// Pre-Nómina: a workbook with one block per employee (those in the list, or every active
        /// one) and one row per day of the period: normal and extra hours, rest day, holiday,
        /// permit and absence, with the totals at the end of the block.
        /// </summary>
        private void ExportarDatos()
        {
            Cursor = Cursors.WaitCursor;
            // The branch limit is passed to every employee load below.
            int LimiteSucursal = new ConfiguracionGeneralControl().CargarLimiteSucursal();
            List<EmpleadoInfo> Empleados = new List<EmpleadoInfo>();
            // When the grid lists employees, each is loaded by its key; otherwise all employees
            // with EstadoEmpresa "Activo" are loaded. A key that loads nothing adds no block.
            if (DgvListaEmpleados.Rows.Count > 0)
            {
                foreach (DataGridViewRow Renglon in DgvListaEmpleados.Rows)
                    Empleados.AddRange(new EmpleadoControl().Cargar(new EmpleadoInfo { ClaveEmpleado = int.Parse(Renglon.Cells["ClaveEmpleado"].Value.ToString()) }, LimiteSucursal));
            }
            else
            {
                Empleados = new EmpleadoControl().Cargar(new EmpleadoInfo { EstadoEmpresa = "Activo" }, LimiteSucursal);
            }
            if (Empleados.Count == 0)
            {
                Funcion.MensajeCronox("No se encontraron empleados en el sistema", MensajeTipoCronox.Alerta);
                return;
            }

            // Holidays depend only on the pickers, so they are loaded once for all employees.
            ArrayList DiasFeriados = CargarDiasFeriados();
            // This is an inclusive count of calendar days, giving 15 day rows for the 1st to the
            // 15th.
            int Dias = (DtpFechaFinAsistencia.Value.Date - DtpFechaInicioAsistencia.Value.Date).Days + 1;
            using (ExcelPackage Archivo = new ExcelPackage())
            {
                Archivo.Workbook.Properties.Title = "Pre-Nómina";
                ExcelWorksheet Hoja = Archivo.Workbook.Worksheets.Add("Pre-Nómina");
                Hoja.Cells.Style.Font.Name = "Arial";
                Hoja.Cells.Style.Font.Size = 11;
                Hoja.Cells[1, 1].Value = "Pre-Nómina del " + DtpFechaInicioAsistencia.Value.ToString("dd \'de\' MMMM \'de\' yyyy") + " al " + DtpFechaFinAsistencia.Value.ToString("dd \'de\' MMMM \'de\' yyyy");
                Hoja.Cells[1, 1, 1, 8].Merge = true;
                Hoja.Cells[1, 1, 1, 8].Style.Font.Bold = true;
                string[] Titulos = { "Fecha", "Día", "Horas normales", "Horas extra", "Descanso", "Día feriado", "Permiso", "Falta" };
                // Row 1 holds the merged title and row 2 stays blank, so the first block starts on
                // row 3.
                int Fila = 3;
                // Each block has a name row, a header row, Dias day rows, a total row and one
                // blank row. With 15 days, the first block spans rows 3 to 20 and the next name
                // lands on row 22.
                foreach (EmpleadoInfo Empleado in Empleados)
                {
                    ArrayList AsistenciasExtras = AsistenciasHorasExtras(Empleado.ClaveEmpleado, Empleado.FechaInicioHorario);
                    ArrayList Horas = (ArrayList)AsistenciasExtras[1];
                    List<AsistenciaNuevoInfo> Asistencias = (List<AsistenciaNuevoInfo>)AsistenciasExtras[0];
                    ArrayList Descansos = CargarDescansos(Empleado.ClaveHorario, Empleado.TipoHorario, Empleado.FechaInicioHorario);
                    List<PermisoInfo> Permisos = CargarPermisos(Empleado.ClaveEmpleado, Empleado.ClaveHorario);

                    Hoja.Cells[Fila, 1].Value = Empleado.NumeroEmpleado + " " + Empleado.Nombre;
                    Hoja.Cells[Fila, 1].Style.Font.Bold = true;
                    Fila++;
                    for (int i = 0; i < Titulos.Length; i++)
                    {
                        Hoja.Cells[Fila, i + 1].Value = Titulos[i];
                        Hoja.Cells[Fila, i + 1].Style.Font.Bold = true;
                    }
                    double TotalNormales = 0, TotalExtra = 0;
                    int TotalFaltas = 0;
                    for (int d = 0; d < Dias; d++)
                    {
                        DateTime Dia = DtpFechaInicioAsistencia.Value.Date.AddDays(d);
                        double Normales = 0, Extra = 0;
                        // Entries are matched by short date string, and both the capped part and
                        // the part past the cap are added, so column 4 holds all paid overtime for
                        // the day.
                        foreach (string Hora in Horas)
                        {
                            string[] Datos = Hora.Split('|');
                            if (Datos[0] == Dia.ToShortDateString())
                            {
                                Extra += double.Parse(Datos[1]) + double.Parse(Datos[3]);
                            }
                        }
                        // The entries hold the paid overtime (up to 9 hours a week | rest day | past them);
                        // the normal hours are those worked within the schedule.
                        foreach (AsistenciaNuevoInfo Asistencia in Asistencias.FindAll(a => a.InicioActividades.Date == Dia))
                            Normales += Math.Round((Asistencia.TotalLaboradas - Asistencia.TiempoExcedente).TotalHours, 2);
                        // Rest days are matched by string, holidays by boxed DateTime equality and
                        // permits by the Date of FechaInicio.
                        bool Descanso = Descansos.Contains(Dia.ToShortDateString());
                        bool Feriado = DiasFeriados.Contains(Dia);
                        bool Permiso = Permisos.Exists(p => p.FechaInicio.Date == Dia);
                        // A day is an absence only if no attendance record starts on it and it
                        // isn't a rest day, a holiday or a permit day. A worked day is never an
                        // absence.
                        bool Falta = !Asistencias.Exists(a => a.InicioActividades.Date == Dia) && !Descanso && !Feriado && !Permiso;
                        Fila++;
                        Hoja.Cells[Fila, 1].Value = Dia.ToString("dd/MM/yyyy");
                        Hoja.Cells[Fila, 2].Value = Funcion.DiaSemana(Dia.DayOfWeek, false);
                        Hoja.Cells[Fila, 3].Value = Normales;
                        Hoja.Cells[Fila, 4].Value = Extra;
                        Hoja.Cells[Fila, 5].Value = Descanso ? "Sí" : string.Empty;
                        Hoja.Cells[Fila, 6].Value = Feriado ? "Sí" : string.Empty;
                        Hoja.Cells[Fila, 7].Value = Permiso ? "Sí" : string.Empty;
                        Hoja.Cells[Fila, 8].Value = Falta ? "Sí" : string.Empty;
                        TotalNormales += Normales;
                        TotalExtra += Extra;
                        TotalFaltas += Falta ? 1 : 0;
                    }
                    Fila++;
                    Hoja.Cells[Fila, 2].Value = "Total:";
                    Hoja.Cells[Fila, 3].Value = TotalNormales;
                    Hoja.Cells[Fila, 4].Value = TotalExtra;
                    Hoja.Cells[Fila, 8].Value = TotalFaltas;
                    Hoja.Cells[Fila, 1, Fila, 8].Style.Font.Bold = true;
                    // Skipping two rows leaves one blank row between employee blocks.
                    Fila += 2;
                }
                // Column widths are fitted over every row written, titles and totals included.
                Hoja.Cells[1, 1, Fila, 8].AutoFitColumns();

                // GetTempFileName creates an empty .tmp file. The workbook is written to the same
                // path with ".tmp" replaced by ".xlsx", and Process.Start then opens that file.
                string Ruta = System.IO.Path.GetTempFileName().Replace(".tmp", ".xlsx");
                System.IO.File.WriteAllBytes(Ruta, Archivo.GetAsByteArray());
                System.Diagnostics.Process.Start(Ruta);
            }
        }

        /// <summary>
        /// Runs the export for the current Modulo. Pre-Nómina exports only ranges of up to 31
        /// calendar days, and any exception is reported instead of escaping.
        /// </summary>
        public void ChecarOffice()
        {
            try
            {
                // The tooltip is turned off first so that a previous range warning doesn't stay on
                // screen.
                TopFiltros.Active = false;
                if (Modulo.Equals("Pre-Nómina"))
                {
                    // Rejects ranges where the whole days between the pickers exceed 30. The 1st
                    // to the 31st is 30 days, so it is allowed, which keeps the limit at 31
                    // inclusive days as the message says.
                    if (((TimeSpan)(DtpFechaFinAsistencia.Value - DtpFechaInicioAsistencia.Value)).Days > 30)
                    {
                        Funcion.ReiniciarToolTip(ref TopFiltros);
                        TopFiltros.Active = true;
                        TopFiltros.Show("", Contenedor, Contenedor.Width, Contenedor.Height / 2, 2000);
                        TopFiltros.Show("Por favor verifique que el rango no sea mayor a 31 dias", Contenedor, Contenedor.Width, Contenedor.Height / 2, 2000);
                    }
                    else
                    {
                        ExportarDatos();
                    }
                }
                else if (Modulo.Equals("Conteo de Personas"))
                {
                    ExportarConteo();
                }
            }
            catch (Exception ex)
            {
                // Any exception from either export, including one from a missing schedule, is
                // shown with its message and stack trace.
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                // The cursor is restored whether the export finished, was rejected or failed.
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }
    }
}
