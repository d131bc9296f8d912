/*
 * Attendance and payroll helpers for the Filtros form: grid and checkbox handlers, permit and
 * holiday lookup, rotating-schedule resolution, absence and end-of-activity checks, CSV export and
 * per-employee queries. Most queries take their date window from the form's date pickers (the
 * Asistencia pair or the Genérico pair), so results depend on the UI state at the moment of the
 * call. CalcularHorario finds an employee's last entry record (TipoEvento 0) before a date and
 * walks weekly, fortnightly or monthly periods forward from it, advancing the schedule number with
 * wrap-around. The methods share form fields: DiferenciaFechas writes DiasIntermedios and
 * MinutosIntermedios, which callers read right after calling it; the date-only CalcularHorario
 * writes MinutosRetardo and MinutosFalta; ValidarFechas sets Contenedor. TieneFalta and
 * FaltaFinActividades rely on ExisteFinActividades, which reloads the employee's records on each
 * call.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using OfficeOpenXml;
using System.Text;

namespace PribeZa
{
    public partial class Filtros : Form
    {
        /// <summary>
        /// A click on the Eliminar button removes the current row, not necessarily the row of the
        /// clicked cell.
        /// </summary>
        private void DgvListaEmpleados_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header-row clicks report RowIndex -1 and are ignored, as are clicks in any column
            // other than Eliminar.
            if (e.RowIndex >= 0 && e.ColumnIndex == Eliminar.Index)
                DgvListaEmpleados.Rows.Remove(DgvListaEmpleados.CurrentRow);
        }
        /// <summary>
        /// Checking Semanal unchecks Quincenal; unchecking it changes nothing, so both boxes may be
        /// unchecked at once. The change it makes raises Quincenal's handler, which does nothing
        /// because that box is now unchecked, so the pair does not loop.
        /// </summary>
        private void CbxSemanal_CheckedChanged(object sender, EventArgs e)
        {
            if (CbxSemanal.Checked)
                CbxQuincenal.Checked = false;
        }

        /// <summary>
        /// Mirror of the Semanal handler: checking Quincenal clears Semanal.
        /// </summary>
        private void CbxQuincenal_CheckedChanged(object sender, EventArgs e)
        {
            if (CbxQuincenal.Checked)
                CbxSemanal.Checked = false;
        }

        private void DdlFormatosActas_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 3 only shows GbxFiniquito and leaves GbxDatosAsistencia as the previous
            // selection left it; index 2 hides both boxes, and any other index shows
            // GbxDatosAsistencia and hides GbxFiniquito.
            if (DdlFormatosActas.SelectedIndex == 3)
                GbxFiniquito.Visible = true;
            else if (DdlFormatosActas.SelectedIndex == 2)
            {
                GbxDatosAsistencia.Visible = false;
                GbxFiniquito.Visible = false;
            }
            else
            {
                GbxFiniquito.Visible = false;
                GbxDatosAsistencia.Visible = true;
            }
        }

        private void CbxAgrupado_CheckedChanged(object sender, EventArgs e)
        {
            // Both controls follow the inverse of CbxAgrupado: hidden while it is checked, shown
            // again when it is cleared.
            TsbVerReporte.Visible = !CbxAgrupado.Checked;
            CbxDetallado.Visible = !CbxAgrupado.Checked;
        }

        /// <summary>
        /// Busca y regresa información de un permiso
        /// </summary>
        /// <param name="fecha">Fecha del permiso</param>
        /// <param name="claveEmpleado">Clave del empleado</param>
        /// <returns>
        /// ArrayList - [0] - EITTbNominaSentenciasBoolean - True si existe permiso, False si no existe.
        /// [1] - PermisoInfo - Si se encontró permiso de tipo retardo se envía la información del permiso.
        /// [2] - EITTbNominaSentenciasBoolean - True si el día es feriado, False si no es feriado.
        /// </returns>
        private ArrayList BuscarPermiso(DateTime fecha, int claveEmpleado, bool diaCompleto)
        {
            // The result is positional and read by index, so the three Add calls at the end must
            // keep this order: flag, permit or null, holiday flag.
            ArrayList arreglo = new ArrayList();
            bool EITTbNominaSentenciasBoolean = false, diaFeriado = false;
            PermisoInfo permiso = null;
            DateTime FechaRef = new DateTime(), FechaFinal = new DateTime();
            PermisoControl permisoC = new PermisoControl();
            PermisoInfo filtroP = new PermisoInfo();
            // The permit query gets fecha minus one month and fecha plus one month in
            // FechaCreacion and FechaActualizacion; each returned permit is still tested against
            // its own FechaInicio to FechaFin below.
            filtroP.FechaCreacion = fecha.AddMonths(-1);
            filtroP.FechaActualizacion = fecha.AddMonths(1);
            filtroP.ClaveEmpleado = claveEmpleado;
            List<PermisoInfo> listaPermisos = permisoC.Cargar(filtroP);
            DiasFeriadosInfo filtroF = new DiasFeriadosInfo();
            // Both bounds of the holiday filter are fecha itself.
            filtroF.FechaCreacion = fecha;
            filtroF.FechaActualizacion = fecha;
            DiasFeriadosControl diaFeriadosC = new DiasFeriadosControl();
            List<DiasFeriadosInfo> listaFeriados = diaFeriadosC.Cargar(filtroF);
            // Filters and controls are disposed once the two lists are loaded; only the lists are
            // used from here on.
            filtroP.Dispose();
            permisoC.Dispose();
            diaFeriadosC.Dispose();
            filtroF.Dispose();

            // A holiday takes precedence: permits are not examined, so index 1 stays null while
            // indexes 0 and 2 are both true.
            if (listaFeriados.Count > 0)//Si existe día feriado
            {
                diaFeriado = true;
                EITTbNominaSentenciasBoolean = true;
            }
            else if (listaPermisos.Count > 0)//si no hubo encuentro de días feriados buscar permisos
            {
                // The first permit in list order that covers fecha wins. Types 3, 4, 7 and 8 count
                // only when diaCompleto is true and type 0 only when it is false; permits of any
                // other type are skipped. If nothing matches, the result is false, null, false.
                foreach (PermisoInfo item in listaPermisos)
                {
                    //buscar permisos
                    if (item.TipoPermiso == 3 || item.TipoPermiso == 4 || item.TipoPermiso == 7 || item.TipoPermiso == 8)
                    {//3 es tipo incapacidad y 4 es de tipo vacaciones, 7 Falta justificada y 8 Falta injustificada
                        // The permit's range is widened to whole days by rebuilding it from the
                        // short date text: FechaInicio at 00:00:00 and FechaFin at 23:59:00. For a
                        // permit from 5 to 7 March, fecha 7 March 23:58 matches, while 7 March
                        // 23:59:30 does not because it compares later than 23:59:00. The round
                        // trip through ToShortDateString and Convert.ToDateTime uses the current
                        // culture for both steps.
                        FechaRef = Convert.ToDateTime(item.FechaInicio.ToShortDateString() + " 00:00:00");
                        FechaFinal = Convert.ToDateTime(item.FechaFin.ToShortDateString() + " 23:59:00");
                        if (DateTime.Compare(fecha, FechaRef) >= 0 && DateTime.Compare(fecha, FechaFinal) <= 0 && diaCompleto)
                        {
                            EITTbNominaSentenciasBoolean = true;
                            permiso = item;
                            break;
                        }
                    }
                    else if (item.TipoPermiso == 0)
                    {//Buscar retardos para el empleado, no contempla para evaluar faltas
                        // Same whole-day widening as above for type 0 permits, matched only when
                        // diaCompleto is false.
                        FechaRef = Convert.ToDateTime(item.FechaInicio.ToShortDateString() + " 00:00:00");
                        FechaFinal = Convert.ToDateTime(item.FechaFin.ToShortDateString() + " 23:59:00");
                        if (DateTime.Compare(fecha, FechaRef) >= 0 && DateTime.Compare(fecha, FechaFinal) <= 0 && !diaCompleto)
                        {
                            EITTbNominaSentenciasBoolean = true;
                            permiso = item;
                            //Si es un permiso por horas de retardo 
                            break;//salta el ciclo
                        }
                    }
                }
            }
            arreglo.Add(EITTbNominaSentenciasBoolean);
            arreglo.Add(permiso);
            arreglo.Add(diaFeriado);
            return arreglo;
        }
        /// <summary>
        /// Calcula el número de horario según la fecha proporcionada (incluye el cálculo de rotación de horario).
        /// </summary>
        /// <param name="claveHorario">Clave de horario.</param>
        /// <param name="fecha">Fecha a evaluar.</param>
        /// <param name="claveEmpleado">Clave numérica del empleado.</param>
        /// <returns>Numero de horario que le correspone</returns>
        private int CalcularHorario(int claveHorario, DateTime fecha, int claveEmpleado)
        {
            // Besides returning the schedule number, this overload writes MinutosRetardo and
            // MinutosFalta from the loaded schedule and, in the weekly branch, overwrites
            // DiasIntermedios and MinutosIntermedios through DiferenciaFechas.
            int NumeroHorarioActual = 0, DiasSemana = 0, DiasSemanaInicio = 0, Semanas = 0;
            DateTime FechaInicio = new DateTime(), FechaTemporal = new DateTime(), FechaFin = new DateTime();
            HorarioControl horarioC = new HorarioControl();
            HorarioInfo horarioI = new HorarioInfo();
            horarioI.CargarTiemposHorario = 1;
            horarioI.ClaveHorario = claveHorario;
            List<HorarioInfo> horario = horarioC.Cargar(horarioI);
            // CargarDatos takes its window from the Asistencia pickers, so the previous record is
            // found only if it falls between four months before the start picker and one day after
            // the end picker.
            List<RegistroInfo> listaRegistros = CargarDatos(claveEmpleado);
            // With no schedule for claveHorario the method returns 0 and leaves MinutosRetardo and
            // MinutosFalta untouched.
            if (horario.Count > 0)
            {
                MinutosRetardo = horario[0].MinutosRetardo;
                MinutosFalta = horario[0].MinutosFalta;
                // FindLast returns the last match in list order with Fecha strictly earlier than
                // fecha and TipoEvento 0; it is the most recent one only if the list comes sorted
                // by date. Its NumeroHorarioActual is the starting point of the rotation.
                RegistroInfo registroAnterior = listaRegistros.FindLast(registroI => DateTime.Compare(registroI.Fecha, fecha) < 0
                && registroI.TipoEvento == 0);
                if (registroAnterior != null)
                {
                    FechaTemporal = registroAnterior.Fecha;
                    if (horario[0].TipoHorario.Equals("Rotativo"))
                    {
                        if (horario[0].CuandoRotar == 0)//Se rota semanal.
                        {
                            // The counting span starts at the previous record's date moved back by
                            // the day number NumeroDiaSemana gives for it, at midnight; a day
                            // number of 0 keeps the record's own date.
                            DiasSemana = Funcion.NumeroDiaSemana(FechaTemporal.DayOfWeek);
                            DiasSemanaInicio = Funcion.NumeroDiaSemana(fecha.DayOfWeek);
                            if (DiasSemana > 0)
                            {
                                DateTime tempF = FechaTemporal.AddDays(-DiasSemana);
                                FechaInicio = Convert.ToDateTime(tempF.ToShortDateString() + " 00:00:00");
                            }
                            else
                            {
                                FechaInicio = Convert.ToDateTime(FechaTemporal.ToShortDateString() + " 00:00:00");
                            }
                            
                            // FechaFin is midnight of the day after fecha, so fecha itself counts
                            // as a whole day in the span.
                            DateTime tempFF = fecha.AddDays(1);
                            FechaFin = Convert.ToDateTime(tempFF.ToShortDateString() + " 00:00:00");

                            // DiferenciaFechas returns nothing; it stores the whole-day count in
                            // DiasIntermedios, read on the next line, so the call must come first.
                            DiferenciaFechas(FechaInicio, FechaFin);
                            // Up to 7 days from the start of the span, fecha keeps the previous
                            // record's number.
                            if (DiasIntermedios <= 7)
                            {
                                NumeroHorarioActual = registroAnterior.NumeroHorarioActual;
                            }
                            else
                            {
                                // Each further week advances the rotation by one. Example:
                                // DiasIntermedios 15 gives (15 - 1) / 7 = 2 steps; starting from
                                // number 2 with NumeroHorarios 3 the loop goes 2, 3, 1. Because
                                // this branch needs more than 7 days, the quotient here is at
                                // least 1.
                                Semanas = ((DiasIntermedios - 1) / 7);
                                if (Semanas == 0)
                                    Semanas = 1;
                                NumeroHorarioActual = registroAnterior.NumeroHorarioActual;
                                for (int i = 0; i < Semanas; i++)
                                {
                                    NumeroHorarioActual++;
                                    // Numbers run from 1 to NumeroHorarios; passing the top wraps
                                    // back to 1.
                                    if (NumeroHorarioActual > (horario[0].NumeroHorarios))
                                        NumeroHorarioActual = 1;
                                }
                            }
                        }
                        else if (horario[0].CuandoRotar == 1)//Se rota quincenal
                        {
                            DiasSemana = FechaTemporal.Day;
                            DiasSemanaInicio = fecha.Day;
                            // The previous record's day picks its half-month: days 1 to 15 give
                            // the 1st 00:00 to the 15th 23:59, days 16 onward give the 16th to the
                            // last day of that month.
                            if (DiasSemana >= 1 && DiasSemana <= 15)
                            {
                                FechaInicio = new DateTime(FechaTemporal.Year, FechaTemporal.Month, 1, 0, 0, 0);
                                FechaFin = new DateTime(FechaTemporal.Year, FechaTemporal.Month, 15, 23, 59, 0);
                            }
                            else
                            {
                                //Sumo un mes pero a día 16 de dicho mes...
                                FechaInicio = new DateTime(FechaTemporal.Year, FechaTemporal.Month, 16, 0, 0, 0);
                                //Ahora le doy los 31 días (indistintamente del mes en que me encuentre)
                                DateTime tempF = FechaInicio.AddMonths(1);
                                // Adding a month and taking away FechaInicio.Day (16) lands on the
                                // last day of the month: 16 Feb 2024 becomes 16 Mar, then 29 Feb;
                                // 16 Jan becomes 16 Feb, then 31 Jan. FechaFin is then set to
                                // 23:59:00 of that day.
                                DateTime mesTermina = tempF.AddDays(-FechaInicio.Day);
                                FechaFin = Convert.ToDateTime(mesTermina.ToShortDateString() + " 23:59:00");
                            }
                            NumeroHorarioActual = registroAnterior.NumeroHorarioActual;
                            // The period advances one half-month at a time, adding one to the
                            // schedule number per step, until fecha falls inside it. Example:
                            // previous record 10 Jan 2024 with number 1, NumeroHorarios 2, fecha
                            // 20 Feb: 1 to 15 Jan misses, 16 to 31 Jan gives 2, 1 to 15 Feb gives
                            // 1 after wrapping, 16 to 29 Feb contains fecha and the result is 2.
                            do
                            {
                                if (DateTime.Compare(fecha, FechaInicio) >= 0 && DateTime.Compare(fecha, FechaFin) <= 0)
                                    break;
                                else
                                {
                                    // After a first half (start day 1) the next period is the 16th
                                    // to month end; after a second half it starts the day after
                                    // FechaFin, the 1st of the next month, and ends 14 days later
                                    // on the 15th.
                                    if (FechaInicio.Day == 1)
                                    {
                                        DateTime tempI = FechaFin.AddDays(1);
                                        FechaInicio = Convert.ToDateTime(tempI.ToShortDateString() + " 00:00:00");
                                        //Ahora le doy los 31 días (indistintamente del mes en que me encuentre)
                                        DateTime tempF = FechaInicio.AddMonths(1);
                                        DateTime mesTermina = tempF.AddDays(-FechaInicio.Day);
                                        FechaFin = Convert.ToDateTime(mesTermina.ToShortDateString() + " 23:59:00");

                                    }
                                    else
                                    {
                                        DateTime tempI = FechaFin.AddDays(1);
                                        FechaInicio = Convert.ToDateTime(tempI.ToShortDateString() + " 00:00:00");
                                        DateTime tempF = FechaInicio.AddDays(15 - 1);
                                        FechaFin = Convert.ToDateTime(tempF.ToShortDateString() + " 23:59:00");
                                    }
                                    NumeroHorarioActual++;
                                    if (NumeroHorarioActual > (horario[0].NumeroHorarios))
                                        NumeroHorarioActual = 1;
                                }
                            } while (DateTime.Compare(FechaInicio, fecha) < 0);
                        }
                        else//Se rota mensual
                        {
                            // Monthly rotation: the period starts on the 1st of the previous
                            // record's month at midnight and ends on its last day at 23:59, using
                            // the same add-a-month-minus-Day step with Day 1 (1 May becomes 30
                            // Apr).
                            DiasSemana = FechaTemporal.Day;
                            DiasSemanaInicio = fecha.Day;
                            //Sumo un mes pero a día inicial...
                            FechaInicio = new DateTime(FechaTemporal.Year, FechaTemporal.Month, 1, 0, 0, 0);
                            //Ahora le doy los 31 días (indistintamente del mes en que me encuentre)
                            DateTime tempF = FechaInicio.AddMonths(1);
                            DateTime mesTermina = tempF.AddDays(-FechaInicio.Day);
                            FechaFin = Convert.ToDateTime(mesTermina.ToShortDateString() + " 23:59:00");
                            NumeroHorarioActual = registroAnterior.NumeroHorarioActual;
                            // Each month that does not contain fecha moves the period forward one
                            // calendar month and advances the number by one, wrapping after
                            // NumeroHorarios. A record in January and fecha in March, from number
                            // 1 with 3 schedules, gives 3.
                            do
                            {
                                if (DateTime.Compare(fecha, FechaInicio) >= 0 && DateTime.Compare(fecha, FechaFin) <= 0)
                                    break;
                                else
                                {
                                    //Sumo un mes pero a día inicial...
                                    FechaInicio = FechaInicio.AddMonths(1);
                                    //Ahora le doy los 31 días (indistintamente del mes en que me encuentre)
                                    DateTime temp1 = FechaInicio.AddMonths(1);
                                    DateTime mesTermina2 = temp1.AddDays(-FechaInicio.Day);
                                    FechaFin = Convert.ToDateTime(mesTermina2.ToShortDateString() + " 23:59:00");
                                    NumeroHorarioActual++;
                                    if (NumeroHorarioActual > (horario[0].NumeroHorarios))
                                        NumeroHorarioActual = 1;
                                }
                            } while (DateTime.Compare(FechaInicio, fecha) < 0);
                        }
                    }
                    else
                    {
                        // In this overload a schedule whose TipoHorario is not exactly "Rotativo"
                        // (case-sensitive Equals) always uses schedule 1.
                        NumeroHorarioActual = 1;
                    }
                }
                else
                {
                    // No earlier entry record in the loaded window: the rotation starts at
                    // schedule 1.
                    NumeroHorarioActual = 1;
                }
                return NumeroHorarioActual;
            }
            else
            {
                // 0 signals that claveHorario loaded no schedule; no rotation is computed.
                return 0;
            }
        }
        /// <summary>
        /// Calcula los tiempos del horario según la fecha proporcionada (incluye el cálculo de rotación de horario).
        /// </summary>
        /// <param name="claveHorario">Clave de horario.</param>
        /// <param name="registroAnterior">Fecha de "Inicio" a evaluar.</param>
        /// <param name="fecha">Fecha de "fin" a evaluar.</param>
        /// <returns>TiemposHorarioInfo - fila de tiempos del horario.</returns>
        private TiemposHorarioInfo CalcularHorario(int claveHorario, RegistroInfo registroAnterior, DateTime fecha)
        {
            // This overload gets the previous record from the caller instead of looking it up,
            // leaves MinutosRetardo and MinutosFalta alone, and returns the Tiempos row for
            // fecha's weekday and the computed number. It reads horario[0] without checking the
            // count, so claveHorario must load at least one schedule.
            int NumeroHorarioActual = 0, DiasSemana = 0, DiasSemanaInicio = 0, Semanas = 0;
            DateTime FechaInicio = new DateTime(), FechaTemporal = new DateTime(), FechaFin = new DateTime();
            TiemposHorarioInfo horarioDia = null;
            HorarioControl horarioC = new HorarioControl();
            HorarioInfo horarioI = new HorarioInfo();
            horarioI.CargarTiemposHorario = 1;
            horarioI.ClaveHorario = claveHorario;
            List<HorarioInfo> horario = horarioC.Cargar(horarioI);
            // A null registroAnterior or a non-rotating schedule both fall back to schedule number
            // 1.
            if (registroAnterior != null)
            {
                FechaTemporal = registroAnterior.Fecha;
                if (horario[0].TipoHorario.Equals("Rotativo"))
                {
                    if (horario[0].CuandoRotar == 0)//Se rota semanal.
                    {
                        DiasSemana = Funcion.NumeroDiaSemana(FechaTemporal.DayOfWeek);
                        DiasSemanaInicio = Funcion.NumeroDiaSemana(fecha.DayOfWeek);
                        if (DiasSemana > 0)
                        {
                            DateTime tempI = FechaTemporal.AddDays(-DiasSemana);
                            FechaInicio = Convert.ToDateTime(tempI.ToShortDateString() + " 00:00:00");
                        }
                        else
                        {
                            FechaInicio = Convert.ToDateTime(FechaTemporal.ToShortDateString() + " 00:00:00");
                        }
                        // When NumeroDiaSemana gives 6 for fecha, FechaFin stays on fecha at
                        // 23:59:00 instead of midnight of the next day; from a midnight start that
                        // is one minute short of the next whole day, so DiasIntermedios comes out
                        // one lower.
                        if (DiasSemanaInicio == 6)
                        {
                            FechaFin = Convert.ToDateTime(fecha.ToShortDateString() + " 23:59:00");
                        }
                        else
                        {
                            DateTime tempF = fecha.AddDays(1);
                            FechaFin = Convert.ToDateTime(tempF.ToShortDateString() + " 00:00:00");
                        }
                        DiferenciaFechas(FechaInicio, FechaFin);
                        if (DiasIntermedios <= 7)
                        {
                            NumeroHorarioActual = registroAnterior.NumeroHorarioActual;
                        }
                        else
                        {
                            // Here the week count is DiasIntermedios / 7 with no day taken off
                            // first: 14 days gives 2 steps, where the date-only overload gives (14
                            // - 1) / 7 = 1.
                            Semanas = (DiasIntermedios / 7);
                            if (Semanas == 0)
                                Semanas = 1;
                            NumeroHorarioActual = registroAnterior.NumeroHorarioActual;
                            for (int i = 0; i < Semanas; i++)
                            {
                                NumeroHorarioActual++;
                                if (NumeroHorarioActual > (horario[0].NumeroHorarios))
                                    NumeroHorarioActual = 1;
                            }
                        }
                    }
                    else if (horario[0].CuandoRotar == 1)//Se rota quincenal
                    {
                        // The fortnightly and monthly branches repeat the date-only overload step
                        // for step; any change to the period arithmetic has to be made in both.
                        DiasSemana = FechaTemporal.Day;
                        DiasSemanaInicio = fecha.Day;
                        if (DiasSemana >= 1 && DiasSemana <= 15)
                        {
                            FechaInicio = new DateTime(FechaTemporal.Year, FechaTemporal.Month, 1, 0, 0, 0);
                            FechaFin = new DateTime(FechaTemporal.Year, FechaTemporal.Month, 15, 23, 59, 0);
                        }
                        else
                        {
                            //Sumo un mes pero a día 16 de dicho mes...
                            FechaInicio = new DateTime(FechaTemporal.Year, FechaTemporal.Month, 16, 0, 0, 0);
                            //Ahora le doy los 31 días (indistintamente del mes en que me encuentre)
                            DateTime tempF = FechaInicio.AddMonths(1);
                            DateTime mesTermina = tempF.AddDays(-FechaInicio.Day);
                            FechaFin = Convert.ToDateTime(mesTermina.ToShortDateString() + " 23:59:00");
                        }
                        NumeroHorarioActual = registroAnterior.NumeroHorarioActual;
                        do
                        {
                            if (DateTime.Compare(fecha, FechaInicio) >= 0 && DateTime.Compare(fecha, FechaFin) <= 0)
                                break;
                            else
                            {
                                if (FechaInicio.Day == 1)
                                {
                                    DateTime tempI = FechaFin.AddDays(1);
                                    FechaInicio = Convert.ToDateTime(tempI.ToShortDateString() + " 00:00:00");
                                    //Ahora le doy los 31 días (indistintamente del mes en que me encuentre)
                                    DateTime tempF = FechaInicio.AddMonths(1);
                                    DateTime mesTermina = tempF.AddDays(-FechaInicio.Day);
                                    FechaFin = Convert.ToDateTime(mesTermina.ToShortDateString() + " 23:59:00");
                                }
                                else
                                {
                                    DateTime tempI = FechaFin.AddDays(1);
                                    FechaInicio = Convert.ToDateTime(tempI.ToShortDateString() + " 00:00:00");
                                    DateTime tempF = FechaInicio.AddDays(15 - 1);
                                    FechaFin = Convert.ToDateTime(tempF.ToShortDateString() + " 23:59:00");
                                }
                                NumeroHorarioActual++;
                                if (NumeroHorarioActual > (horario[0].NumeroHorarios))
                                    NumeroHorarioActual = 1;
                            }
                        } while (DateTime.Compare(FechaInicio, fecha) < 0);
                    }
                    else//Se rota mensual
                    {
                        DiasSemana = FechaTemporal.Day;
                        DiasSemanaInicio = fecha.Day;
                        //Sumo un mes pero a día inicial...
                        FechaInicio = new DateTime(FechaTemporal.Year, FechaTemporal.Month, 1, 0, 0, 0);
                        //Ahora le doy los 31 días (indistintamente del mes en que me encuentre)
                        DateTime tempF = FechaInicio.AddMonths(1);
                        DateTime mesTermina = tempF.AddDays(-FechaInicio.Day);
                        FechaFin = Convert.ToDateTime(mesTermina.ToShortDateString() + " 23:59:00");
                        NumeroHorarioActual = registroAnterior.NumeroHorarioActual;
                        do
                        {
                            if (DateTime.Compare(fecha, FechaInicio) >= 0 && DateTime.Compare(fecha, FechaFin) <= 0)
                                break;
                            else
                            {
                                //Sumo un mes pero a día inicial...
                                FechaInicio = FechaInicio.AddMonths(1);
                                //Ahora le doy los 31 días (indistintamente del mes en que me encuentre)
                                DateTime temp1 = FechaInicio.AddMonths(1);
                                DateTime mesTermina2 = temp1.AddDays(-FechaInicio.Day);
                                FechaFin = Convert.ToDateTime(mesTermina2.ToShortDateString() + " 23:59:00");
                                NumeroHorarioActual++;
                                if (NumeroHorarioActual > (horario[0].NumeroHorarios))
                                    NumeroHorarioActual = 1;
                            }
                        } while (DateTime.Compare(FechaInicio, fecha) < 0);
                    }
                }
                else
                {
                    NumeroHorarioActual = 1;
                }
            }
            else
            {
                NumeroHorarioActual = 1;
            }
            // The result is the first Tiempos row whose Dia equals fecha's NumeroDiaSemana and
            // whose NumeroHorario equals the computed number, or null when the schedule has no row
            // for that pair, so callers must handle null.
            horarioDia = horario[0].Tiempos.Find(delegate (TiemposHorarioInfo horarioI1)
            {
                return horarioI1.Dia == Funcion.NumeroDiaSemana(fecha.DayOfWeek) && horarioI1.NumeroHorario == NumeroHorarioActual;
            }
           );
            return horarioDia;
        }
        /// <summary>
        /// Trae todos los registros del empleado.
        /// </summary>
        /// <param name="claveEmpleado">Clave numérica del empleado.</param>
        /// <returns>Registros del empleado.</returns>
        public List<RegistroInfo> CargarDatos(int claveEmpleado)
        {
            // The window runs from four months before the Asistencia start picker to one day after
            // the end picker, keeping the pickers' time of day; the bounds travel in
            // JustificacionI.FechaHoraReal and JustificacionI.FechaActualizacion of the filter.
            RegistroControl registroC = new RegistroControl();
            RegistroInfo registroI = new RegistroInfo();
            registroI.ClaveEmpleado = claveEmpleado;
            registroI.JustificacionI.FechaHoraReal = DtpFechaInicioAsistencia.Value.AddMonths(-4);
            registroI.JustificacionI.FechaActualizacion = DtpFechaFinAsistencia.Value.AddDays(1);
            List<RegistroInfo> listaRegistros = registroC.Cargar(registroI);
            registroI.Dispose();
            registroC.Dispose();
            return listaRegistros;
        }
        /// <summary>
        /// Regresa los registros que me indiquen una fecha anterior a la fecha del registro pasado como parámetro.
        /// </summary>
        /// <param name="claveEmpleado">Clave numérica del empleado.</param>
        /// <param name="registroSiguiente">Fecha que se evaluará</param>
        /// <returns>Regresa la fecha inmediata anterior a la fecha proporcionada</returns>
        public RegistroInfo CargarRegistroAnterior(int claveEmpleado, RegistroInfo registroSiguiente)
        {
            // Unlike CargarDatos, this uses the Genérico pickers, widened to 00:00:00 of the start
            // day and 23:59:00 of the end day, and sets no TipoEvento.
            DateTime FechaInicio = Convert.ToDateTime(DtpFechaInicioGenerico.Value.ToShortDateString() + " 00:00:00");
            DateTime FechaFin = Convert.ToDateTime(DtpFechaFinGenerico.Value.ToShortDateString() + " 23:59:00");
            RegistroControl registroC = new RegistroControl();
            RegistroInfo registroI = new RegistroInfo();
            registroI.ClaveEmpleado = claveEmpleado;
            registroI.JustificacionI.FechaHoraReal = FechaInicio;
            registroI.JustificacionI.FechaActualizacion = FechaFin;
            List<RegistroInfo> listaRegistros = registroC.Cargar(registroI);
            registroI.Dispose();
            registroC.Dispose();
            // Returns the last record in list order dated strictly before registroSiguiente.Fecha,
            // or null if none is in the window.
            return listaRegistros.FindLast(registroI1 => DateTime.Compare(registroI1.Fecha, registroSiguiente.Fecha) < 0);
        }
        /// <summary>
        /// Diferencia de dias entre rangos de fecha y hora para determinar la diferencia de minutos entre rangos.
        /// </summary>
        /// <param name="fechaInicio">Rango inicial</param>
        /// <param name="fechaFin">Rango final</param>
        private void DiferenciaFechas(DateTime fechaInicio, DateTime fechaFin)
        {
            // Results go to the DiasIntermedios and MinutosIntermedios fields instead of a return
            // value; callers read those fields right after the call. MinutosIntermedios is reset
            // first.
            MinutosIntermedios = 0;
            // Subtracting the end from the start gives a negative span when fechaInicio is
            // earlier; every component goes through Math.Abs, so argument order does not change
            // the result.
            TimeSpan duracion = fechaInicio.Subtract(fechaFin);
            int otrosDias = Math.Abs(duracion.Days);
            DiasIntermedios = otrosDias;
            // Minutes are (|Hours| plus 24 when there is at least one whole day) times 60 plus
            // |Minutes|; seconds are dropped. Example: 2 days 3 h 10 min gives DiasIntermedios 2
            // and MinutosIntermedios (3 + 24) * 60 + 10 = 1630.
            int otrasHoras = Math.Abs(duracion.Hours);
            if (otrosDias > 0)
                otrasHoras += 24;
            otrasHoras *= 60;
            MinutosIntermedios = Math.Abs(duracion.Minutes);
            MinutosIntermedios += otrasHoras;
        }
        /// <summary>
        /// Confirma que exista registro de fin de actividades después de la asistencia pasada como parámetro.
        /// </summary>
        /// <param name="registro">Se busca el fin de actividades de este registro.</param>
        /// <returns>True si existe fin de actividades, nada más</returns>
        private bool ExisteFinActividades(RegistroInfo registro)
        {
            // Reloads the employee's records for the Asistencia window on each call, so the answer
            // depends on the current pickers.
            List<RegistroInfo> listaRegistros = CargarDatos(registro.ClaveEmpleado);
            // Find takes the first match in list order: the first end-of-activities record
            // (TipoEvento 5) after registro, and on the next line the first later entry
            // (TipoEvento 0).
            RegistroInfo registroF = listaRegistros.Find(registroI => DateTime.Compare(registroI.Fecha, registro.Fecha) > 0 && registroI.TipoEvento == 5);
            RegistroInfo registroInicio = listaRegistros.Find(registroI => DateTime.Compare(registroI.Fecha, registro.Fecha) > 0 && registroI.TipoEvento == 0);
            // False when no TipoEvento 5 follows, or when the next entry comes before it; equal
            // dates count as true. Example: entry day 1 08:00, next entry day 2 08:00, end day 1
            // 17:00 gives true; with the only end on day 2 at 17:00 it gives false.
            if (registroF != null)
            {
                if (registroInicio != null)
                {
                    if (DateTime.Compare(registroF.Fecha, registroInicio.Fecha) > 0)
                        return false;
                }
            }
            else
                return false;
            return true;
        }

        private void ExportarCsv()
        {
            // Builds the whole CSV in memory before asking for a path: each value is wrapped in
            // double quotes and followed by a comma, Imagen columns are skipped, nested rows of a
            // TieneFilas column are written in place with a line break after each, and every outer
            // row ends with one more line break.
            string line = "";
            foreach (Fila fila in Filas)
            {
                foreach (Columna columna in fila.Columnas)
                    if (columna.Tipo != Formato.Imagen)
                        if (columna.Tipo == Formato.TieneFilas)
                        {
                            foreach (Fila auxfila in columna.Filas)
                            {
                                foreach (Columna auxColumna in auxfila.Columnas)
                                    line += "\"" + auxColumna.Valor + "\",";
                                line += "\n";
                            }
                        }
                        else
                            line += "\"" + columna.Valor + "\",";
                line += "\n";
            }
            try
            {
                string path = "";
                SaveFileDialog savefile = new SaveFileDialog();
                savefile.Filter = "Archivo compatible con hojas de cálculo(*.csv)|*.csv";
                // Cancelling the dialog writes nothing and shows no message.
                if (savefile.ShowDialog() == DialogResult.OK)
                {
                    path = savefile.FileName;
                    // The writer replaces any existing file content and writes UTF-8; WriteLine
                    // adds one more line break after the last row.
                    StreamWriter sw = new StreamWriter(path, false, Encoding.UTF8);
                    if (!File.Exists(path))
                        sw = File.CreateText(path);
                    sw.WriteLine(line);
                    sw.Close();
                    Funcion.MensajeCronox("Archivo creado satisfactoriamente", MensajeTipoCronox.Información);
                };
            }
            catch
            {
                // Any exception while choosing or writing the file ends in this alert; the
                // exception itself is not reported.
                Funcion.MensajeCronox("Error al crear el archivo", MensajeTipoCronox.Alerta);
            }
        }

        /// <summary>
        /// Maps a Formato value to a new Arial Font; any value without its own case, Imagen
        /// included, gets Arial 12 bold, the same as Arial12Negrita. Each call creates a new Font,
        /// which the caller owns and should dispose.
        /// </summary>
        private System.Drawing.Font Fuentes(Formato valor)
        {
            Formato formato = valor;
            switch (formato)
            {
                case Formato.Arial12Negrita:
                    return new Font("Arial", 12F, FontStyle.Bold);
                case Formato.Arial12Normal:
                    return new Font("Arial", 12F, FontStyle.Regular);
                case Formato.Arial11Negrita:
                    return new Font("Arial", 11F, FontStyle.Bold);
                case Formato.Arial11Normal:
                    return new Font("Arial", 11F, FontStyle.Regular);
                case Formato.Arial10Negrita:
                    return new Font("Arial", 10F, FontStyle.Bold);
                case Formato.Arial10Normal:
                    return new Font("Arial", 10F, FontStyle.Regular);
                case Formato.Arial9Negrita:
                    return new Font("Arial", 9F, FontStyle.Bold);
                case Formato.Arial9Normal:
                    return new Font("Arial", 9F, FontStyle.Regular);
                case Formato.Arial8Negrita:
                    return new Font("Arial", 8F, FontStyle.Bold);
                case Formato.Arial8Normal:
                    return new Font("Arial", 8F, FontStyle.Regular);
                default:
                    return new Font("Arial", 12F, FontStyle.Bold);
            }
        }
        /// <summary>
        /// Counts absences day by day across the Asistencia pickers and returns true only when that
        /// count is strictly greater than totalDias.
        /// </summary>
        private bool TieneFalta(int totalDias, int claveEmpleado, int claveHorario)
        {
            // The first window runs from 00:00:00 to 23:59:00 of the start day; later windows run
            // from 23:59:00 of the previous day to 23:59:00 of the current one, and both bounds
            // are exclusive.
            DateTime FechaInicio = Convert.ToDateTime(DtpFechaInicioAsistencia.Value.ToShortDateString() + " 00:00:00");
            DateTime FechaFin = Convert.ToDateTime(DtpFechaFinAsistencia.Value.ToShortDateString() + " 23:59:00");
            DateTime FechaTemporal = Convert.ToDateTime(DtpFechaInicioAsistencia.Value.ToShortDateString() + " 23:59:00");
            RegistroInfo registroAnterior;
            int numeroFaltas = 0;
            RegistroInfo mydata = new RegistroInfo();
            mydata.TipoEvento = 0;
            mydata.ClaveEmpleado = claveEmpleado;
            RegistroControl controla2 = new RegistroControl();
            // The filter sets only TipoEvento 0 and the employee, so the employee's entry records
            // are loaded once, before the loop.
            List<RegistroInfo> lista0 = controla2.Cargar(mydata);
            mydata.Dispose();
            controla2.Dispose();
            while (true)
            {
                registroAnterior = lista0.FindLast(registroI => DateTime.Compare(registroI.Fecha, FechaInicio) > 0 && DateTime.Compare(registroI.Fecha, FechaTemporal) < 0);
                CalcularHorario(claveHorario, registroAnterior, FechaInicio);
                // A day with an entry counts as an absence when ExisteFinActividades finds no
                // matching end; a day without one counts unless an "Activo" holiday falls in that
                // day's window.
                if (registroAnterior != null)
                {
                    if (!ExisteFinActividades(registroAnterior))
                        numeroFaltas++;
                }
                else
                {
                    DiasFeriadosInfo fecha = new DiasFeriadosInfo();
                    fecha.FechaCreacion = FechaInicio;
                    fecha.FechaActualizacion = FechaTemporal;
                    fecha.Estado = "Activo";
                    DiasFeriadosControl fechaC = new DiasFeriadosControl();
                    List<DiasFeriadosInfo> lista = fechaC.Cargar(fecha);
                    fecha.Dispose();
                    fechaC.Dispose();
                    if (lista.Count == 0)
                        numeroFaltas++;
                }
                FechaInicio = FechaTemporal;
                FechaTemporal = FechaTemporal.AddDays(1);
                // Example: pickers 1 to 3 March give windows ending 1, 2 and 3 March at 23:59;
                // after the third, FechaTemporal is 4 March 23:59, later than FechaFin, and the
                // loop ends with three days evaluated.
                if (DateTime.Compare(FechaFin, FechaTemporal) < 0)
                    break;
            }
            // With totalDias 2, three absences return true and two return false.
            if (totalDias < numeroFaltas)
                return true;
            return false;
        }

        /// <summary>
        /// Valida las fechas para evitar que la fecha inicial sea mayor a la fecha final.
        /// </summary>
        /// <returns>Devuelve false en caso de que la fecha inicial sea mayor a la fecha final</returns>
        private bool ValidarFechas()
        {
            // Both dates default to 1 Jan 1900, so a Modulo matched by no case compares equal and
            // passes.
            DateTime FechaInicio = new DateTime(1900, 1, 1);
            DateTime FechaFin = new DateTime(1900, 1, 1);
            switch (Modulo)
            {
                // These modules have no date range to check.
                case "Dias Feriados":
                case "Grupos":
                case "Usuarios":
                case "Horarios":
                    return true;
                case "Empleados":
                    // Besides reading the dates, each dated case stores the pickers' parent
                    // control in Contenedor.
                    Contenedor = DtpFechaInicio.Parent;
                    FechaInicio = DtpFechaInicio.Value;
                    FechaFin = DtpFechaFin.Value;
                    break;
                case "Justificaciones":
                case "Permisos":
                case "Sanciones":
                    Contenedor = DtpFechaInicioGenerico.Parent;
                    FechaInicio = DtpFechaInicioGenerico.Value;
                    FechaFin = DtpFechaFinGenerico.Value;
                    break;
                case "Asistencia":
                case "Nómina":
                case "Pre-Nómina":
                case "Totales":
                case "Inasistencia":
                    Contenedor = DtpFechaInicioAsistencia.Parent;
                    FechaInicio = DtpFechaInicioAsistencia.Value;
                    FechaFin = DtpFechaFinAsistencia.Value;
                    break;
            }
            // Equal dates are valid; only a start later than the end, time of day included,
            // returns false.
            return DateTime.Compare(FechaInicio, FechaFin) > 0 ? false : true;
        }

        /// <summary>
        /// Obtiene las faltas sin fin de actividades
        /// </summary>
        public List<RegistroInfo> FaltaFinActividades(int ClaveE)
        {
            string NomTotal, ClaveT, Na;
            NomTotal = ClaveT = Na = string.Empty;
            int Succur = 0;

            List<RegistroInfo> ListaFaltasFinActividades = new List<RegistroInfo>();
            EmpleadoControl control = new EmpleadoControl();
            EmpleadoInfo filtro;
            List<EmpleadoInfo> ListaE = new List<EmpleadoInfo>();
            List<EmpleadoInfo> eIn;

            filtro = new EmpleadoInfo();
            filtro.ClaveEmpleado = ClaveE;
            int Cuenta = 10;
            // The 10 is replaced by the limit from CargarLimiteSucursal before the employee query.
            Cuenta = new ConfiguracionGeneralControl().CargarLimiteSucursal();
            eIn = control.Cargar(filtro, Cuenta);

            // Only the first employee returned is kept, so ListaE holds at most one entry and the
            // loop below runs at most once.
            if (eIn.Count > 0)
            {
                ListaE.Add(eIn[0]);
                eIn[0].Dispose();
            }
            filtro.Dispose();


            List<RegistroInfo> ListaFaltas = new List<RegistroInfo>();
            // FechaIni and FechaFin keep the pickers' time of day.
            DateTime FechaIni = Convert.ToDateTime(DtpFechaInicioAsistencia.Value);
            DateTime FechaFin = Convert.ToDateTime(DtpFechaFinAsistencia.Value);

            foreach (var emple in ListaE)
            {
                // Entry records (TipoEvento 0) between the raw Asistencia picker values.
                RegistroInfo filtro2 = new RegistroInfo();//cargar los registros que se encuentran en el rango respectivo
                filtro2.ClaveEmpleado = emple.ClaveEmpleado;
                filtro2.TipoEvento = 0;
                filtro2.JustificacionI.FechaHoraReal = FechaIni;
                filtro2.JustificacionI.FechaActualizacion = FechaFin;

                RegistroControl Control2 = new RegistroControl();
                List<RegistroInfo> ListaR = Control2.Cargar(filtro2);
                filtro2.Dispose();
                Control2.Dispose();

                foreach (var item in ListaR)
                {
                    ListaFaltas.Add(item);
                    item.Dispose();
                }

            }
            DateTime FechaTemporal = FechaIni;
            // days is the span in whole days, truncated, and the loop is inclusive, so days + 1
            // dates are checked. Example: 1 March 08:00 to 3 March 07:00 is 1.96 days, truncated
            // to 1, so only 1 and 2 March are checked.
            int days = (int)(FechaFin - FechaIni).TotalDays;
            for (int i = 0; i <= days; i++)
            {
                // Dates are matched by their short date text; Find returns the first record of
                // that day in list order, so at most one entry per day is tested.
                RegistroInfo registroAux = ListaFaltas.Find(registroI => (registroI.Fecha.ToShortDateString().Equals(FechaTemporal.ToShortDateString())) && (registroI.ClaveEmpleado == ClaveE));
                if (registroAux != null)
                    if (!ExisteFinActividades(registroAux))
                        ListaFaltasFinActividades.Add(registroAux);
                FechaTemporal = FechaTemporal.AddDays(1);
            }
            return ListaFaltasFinActividades;
        }

        /// <summary>
        /// Obtiene las asistencias del empleado con el acumulado de minutos trabajados
        /// </summary>
        public List<AsistenciaNuevoInfo> Asistencias(int ClaveE)
        {
            string NomTotal;
            NomTotal = string.Empty;

            List<AsistenciaNuevoInfo> LAsiste = new List<AsistenciaNuevoInfo>();
            int TEmpleado = 0;
            DateTime mFecha = new DateTime(1900, 1, 1, 0, 0, 0);
            DateTime mBase = new DateTime(1900, 1, 1, 0, 0, 0);

            AsistenciaNuevoInfo filtro = new AsistenciaNuevoInfo();
            // The employee key goes to CargarPrenomina as text in MotivoExtra, and the range comes
            // from the Asistencia pickers.
            filtro.MotivoExtra = ClaveE.ToString();
            filtro.InicioActividades = Convert.ToDateTime(DtpFechaInicioAsistencia.Value);
            filtro.FinActividades = Convert.ToDateTime(DtpFechaFinAsistencia.Value);

            AsistenciaNuevoControl control = new AsistenciaNuevoControl();
            List<AsistenciaNuevoInfo> lista = control.CargarPrenomina(filtro);
            control.Dispose();
            filtro.Dispose();

            // With no rows the method returns an empty list.
            if (lista.Count > 0)
            {
                foreach (var registro in lista)
                {
                    // CalcularHorasTotales gets the fixed base date mFecha and the record's
                    // TotalHoras; its result overwrites the shared MinutosIntermedios field on
                    // each pass.
                    MinutosIntermedios = CalcularHorasTotales(mFecha, registro.TotalHoras);
                    // TEmpleado is a running total, so each record's NumeroEmpleado holds the sum
                    // up to and including that record in list order: results of 480 and 300 give
                    // 480 and 780. Convert.ToInt16 throws OverflowException once the sum passes
                    // 32767.
                    TEmpleado = TEmpleado + MinutosIntermedios;
                    registro.NumeroEmpleado = Convert.ToInt16(TEmpleado);
                    LAsiste.Add(registro);
                }
                
            }
            return LAsiste;
        }
        /// <summary>
        /// Obtiene la fecha del último día trabajado desde la fecha de ingreso
        /// </summary>
        public DateTime UltimoDiaTrabajo(int ClaveE, DateTime FechaIngreso)
        {
            // 1 Jan 1900 is returned when the employee has no attendance rows from FechaIngreso up
            // to now.
            DateTime dato = new DateTime(1900, 1, 1, 0, 0, 0);

            List<AsistenciaNuevoInfo> LAsiste = new List<AsistenciaNuevoInfo>();
            
            DateTime mFecha = new DateTime(1900, 1, 1, 0, 0, 0);
            DateTime mBase = new DateTime(1900, 1, 1, 0, 0, 0);

            AsistenciaNuevoInfo filtro = new AsistenciaNuevoInfo();
            filtro.MotivoExtra = ClaveE.ToString();
            filtro.InicioActividades = FechaIngreso;
            filtro.FinActividades = DateTime.Now;

            AsistenciaNuevoControl control = new AsistenciaNuevoControl();
            List<AsistenciaNuevoInfo> lista = control.CargarPrenomina(filtro);
            control.Dispose();
            filtro.Dispose();

            if (lista.Count > 0)
            {
                foreach (var registro in lista)
                {
                    LAsiste.Add(registro);
                }
                // The last row in list order supplies FinActividades; it is the latest only if
                // CargarPrenomina returns rows in date order.
                dato  = LAsiste[lista.Count-1].FinActividades;

            }
            return dato;
        }
    }
}
