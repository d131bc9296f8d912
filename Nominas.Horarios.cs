/*
 * Decides whether an employee missed more days than allowed in the period set by the dtpInicio and
 * dtpFin pickers, and works out which numbered schedule of a timetable applies on a given date.
 * TieneFalta walks that period one day at a time. For each day it takes the last entry punch and
 * asks ExisteFinActividades whether an exit closes it. A day with no entry counts as missed only
 * when no active holiday record is loaded for it. ExisteFinActividades reads its records through
 * CargarDatos, whose date window also comes from the two pickers. CalcularHorario moves a rotating
 * schedule number forward from a previous record weekly, fortnightly or monthly, and leans on
 * DiferenciaFechas, which leaves its results in DiasIntermedios and MinutosIntermedios.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using PribeZa.Properties;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace PribeZa
{
    /// <summary>
    /// What the payroll windows (Nominas, GenerarNomina) share: the attendance checks below and the
    /// schedule of a day for a previous start, which both use.
    /// </summary>
    public partial class FormularioNomina : Form
    {
        /// <summary>
        /// Tells whether the entry in registro is closed by an exit before any further entry. Both
        /// searches use List.Find. Each one returns the first match in the loaded list's order
        /// among records strictly later than registro.Fecha.
        /// </summary>
        protected bool ExisteFinActividades(RegistroInfo registro)
        {
            List<RegistroInfo> lista = CargarDatos(registro.ClaveEmpleado);
            RegistroInfo registroSalida = lista.Find(registroI =>
                    DateTime.Compare(registroI.Fecha, registro.Fecha) > 0 && registroI.TipoEvento == (int)TipoEvento.RegistroSalida
            );

            RegistroInfo registroEntradaSiguiente = lista.Find(registroI =>
                    DateTime.Compare(registroI.Fecha, registro.Fecha) > 0 && registroI.TipoEvento == (int)TipoEvento.RegistroEntrada
            );

            // With no later exit the answer is false. With an exit, it is also false when the
            // later entry found comes before that exit. For a list in date order: entry Mon 08:00,
            // entry Tue 08:00, exit Tue 17:00 gives false, because the exit follows Tuesday's
            // entry.
            if (registroSalida != null)
            {
                if (registroEntradaSiguiente != null && DateTime.Compare(registroSalida.Fecha, registroEntradaSiguiente.Fecha) > 0)
                    return false;
            }
            else return false;
            return true;
        }

        /// <summary>
        /// Stores the gap between the two dates in DiasIntermedios and MinutosIntermedios instead
        /// of returning it, so callers read those members right after the call. Argument order does
        /// not matter, since every part is taken as an absolute value.
        /// </summary>
        protected void DiferenciaFechas(DateTime fechaInicio, DateTime fechaFin)
        {
            MinutosIntermedios = 0;
            TimeSpan lapso = fechaInicio.Subtract(fechaFin);

            int dias = Math.Abs(lapso.Days);
            DiasIntermedios = dias;

            int minutos = Math.Abs(lapso.Hours);

            // A single day's hours are added however many whole days there are. For example, 2
            // days 3 h 10 min gives DiasIntermedios 2 and MinutosIntermedios (3 + 24) * 60 + 10 =
            // 1630.
            if (dias > 0)
                minutos += 24;

            minutos *= 60;

            MinutosIntermedios = Math.Abs(lapso.Minutes);
            MinutosIntermedios += minutos;
        }

        /// <summary>
        /// Queries the employee's records with the JustificacionI dates taken from the pickers,
        /// widened to four months before the start and one day after the end. Both helper objects
        /// are disposed before the list is returned.
        /// </summary>
        public List<RegistroInfo> CargarDatos(int claveEmpleado)
        {
            RegistroControl controlR = new RegistroControl();
            RegistroInfo registroI = new RegistroInfo();

            registroI.ClaveEmpleado = claveEmpleado;
            registroI.JustificacionI.FechaHoraReal = dtpInicio.Value.AddMonths(-4);
            registroI.JustificacionI.FechaActualizacion = dtpFin.Value.AddDays(1);

            List<RegistroInfo> resultado = controlR.Cargar(registroI);

            registroI.Dispose();
            controlR.Dispose();

            return resultado;
        }

        /// <summary>
        /// Returns true only when the counted absence days exceed totalDias; an equal count gives
        /// false.
        /// </summary>
        protected bool TieneFalta(int totalDias, int claveEmpleado, int claveHorario)
        {
            // Each day is the window strictly after FechaInicio and before FechaTemporal. The
            // dates are rebuilt by formatting the picker's short date and parsing it back with a
            // time, so parsing must accept the current culture's short date.
            DateTime FechaInicio = Convert.ToDateTime(dtpInicio.Value.ToShortDateString() + " 00:00:00");
            DateTime FechaFin = Convert.ToDateTime(dtpFin.Value.ToShortDateString() + " 23:59:00");
            DateTime FechaTemporal = Convert.ToDateTime(dtpInicio.Value.ToShortDateString() + " 23:59:00");
            int diasFalta = 0;
            RegistroInfo entrada = new RegistroInfo();
            entrada.TipoEvento = (int)TipoEvento.RegistroEntrada;
            entrada.ClaveEmpleado = claveEmpleado;
            RegistroControl controlR = new RegistroControl();
            // All of the employee's entry punches are loaded once, before the loop, and searched
            // in memory for each day.
            List<RegistroInfo> lista = controlR.Cargar(entrada);
            entrada.Dispose();
            controlR.Dispose();
            do
            {
                // FindLast takes the last entry in list order that falls strictly inside the day's
                // window. The do-while checks the start day even when the end picker is earlier.
                RegistroInfo registroTemporal = lista.FindLast(registroI =>
                        DateTime.Compare(registroI.Fecha, FechaInicio) > 0 && DateTime.Compare(registroI.Fecha, FechaTemporal) < 0);
                CalcularHorario(claveHorario, registroTemporal, FechaInicio);
                if (registroTemporal != null)
                {
                    if (!ExisteFinActividades(registroTemporal))
                        diasFalta++;
                }
                else
                {
                    // A day with no entry is missed unless the holiday query for that day's range,
                    // filtered to "Activo", returns at least one record.
                    DiasFeriadosInfo diaFeriado = new DiasFeriadosInfo();
                    diaFeriado.FechaCreacion = FechaInicio;
                    diaFeriado.FechaActualizacion = FechaTemporal;
                    diaFeriado.Estado = "Activo";
                    DiasFeriadosControl diasFeriadosC = new DiasFeriadosControl();
                    List<DiasFeriadosInfo> diasDescanso = diasFeriadosC.Cargar(diaFeriado);
                    diaFeriado.Dispose();
                    diasFeriadosC.Dispose();
                    if (diasDescanso.Count == 0)
                        diasFalta++;
                }
                // Moves to the next day: the new window runs from 23:59 of the day just checked to
                // 23:59 of the next. With Monday to Wednesday, the windows end Mon, Tue and Wed
                // 23:59, then FechaTemporal reaches Thu 23:59 and the loop stops.
                FechaTemporal = FechaTemporal.AddDays(1);

                FechaInicio = FechaTemporal.AddDays(-1);
            } while (DateTime.Compare(FechaFin, FechaTemporal) >= 0);

            if (totalDias < diasFalta)
                return true;
            return false;
        }

        /// <summary>
        /// Picks the schedule number first, starting from registroAnterior.NumeroHorarioActual and
        /// adding one per elapsed rotation period. It then looks up the Tiempos row for that number
        /// and fecha's weekday. horarios[0] is read unchecked, so the query must return at least
        /// one schedule.
        /// </summary>
        protected TiemposHorarioInfo CalcularHorario(int claveHorario, RegistroInfo registroAnterior, DateTime fecha)
        {
            int HorarioEmpleado = 0;
            int NumeroDiaSemanaAnt = 0;
            int NumeroDiaSemanaSigt = 0;
            int DiferenciaSemanas = 0;
            DateTime fechaHorarioAnt = new DateTime();
            DateTime FechaTemporalAnt = new DateTime();
            DateTime FechaTemporalSigt = new DateTime();
            TiemposHorarioInfo tiempoInfoTemp = null;

            HorarioControl horarioControl = new HorarioControl();
            HorarioInfo horarioInfo = new HorarioInfo();
            horarioInfo.CargarTiemposHorario = 1;
            horarioInfo.ClaveHorario = claveHorario;
            List<HorarioInfo> horarios = horarioControl.Cargar(horarioInfo);

            // Without a previous record, or with a schedule that is not "Rotativo", number 1 is
            // used.
            if (registroAnterior != null)
            {
                fechaHorarioAnt = registroAnterior.Fecha;
                if (horarios[0].TipoHorario.Equals("Rotativo"))
                {
                    // CuandoRotar 0 rotates weekly. The span runs from midnight of the previous
                    // record's date, moved back by its weekday number, to just past fecha's day,
                    // or to 23:59 of fecha when its weekday number is 6.
                    if (horarios[0].CuandoRotar == 0)
                    {
                        NumeroDiaSemanaAnt = Funcion.NumeroDiaSemana(fechaHorarioAnt.DayOfWeek);
                        NumeroDiaSemanaSigt = Funcion.NumeroDiaSemana(fecha.DayOfWeek);
                        if (NumeroDiaSemanaAnt > 0)
                        {
                            DateTime FechaTemp = fechaHorarioAnt.AddDays(-NumeroDiaSemanaAnt);
                            FechaTemporalAnt = Convert.ToDateTime(FechaTemp.ToShortDateString() + " 00:00:00");
                        }
                        else
                        {
                            FechaTemporalAnt = Convert.ToDateTime(fechaHorarioAnt.ToShortDateString() + " 00:00:00");
                        }

                        if (NumeroDiaSemanaSigt == 6)//Consierando domingo como inicio de semana
                        {
                            FechaTemporalSigt = Convert.ToDateTime(fecha.ToShortDateString() + " 23:59:00");
                        }
                        else
                        {
                            DateTime FechaTemp = fecha.AddDays(1);
                            FechaTemporalSigt = Convert.ToDateTime(FechaTemp.ToShortDateString() + " 00:00:00");
                        }

                        DiferenciaFechas(FechaTemporalAnt, FechaTemporalSigt);
                        // A gap of up to 7 days keeps the previous number. A longer gap advances
                        // one step per whole 7 days and wraps to 1 after NumeroHorarios. For
                        // example, previous 2 with NumeroHorarios 3 and a 15-day gap takes two
                        // steps: 3, then 1.
                        if (DiasIntermedios <= 7)
                        {
                            HorarioEmpleado = registroAnterior.NumeroHorarioActual;
                        }
                        else
                        {
                            DiferenciaSemanas = DiasIntermedios / 7;
                            if (DiferenciaSemanas == 0) DiferenciaSemanas = 1;
                            HorarioEmpleado = registroAnterior.NumeroHorarioActual;
                            for (int j = 0; j < DiferenciaSemanas; j++)
                            {
                                HorarioEmpleado++;
                                if (HorarioEmpleado > horarios[0].NumeroHorarios)
                                {
                                    HorarioEmpleado = 1;
                                }
                            }
                        }
                    }
                    else if (horarios[0].CuandoRotar == 1)
                    {
                        NumeroDiaSemanaAnt = fechaHorarioAnt.Day;
                        NumeroDiaSemanaSigt = fecha.Day;
                        if (NumeroDiaSemanaAnt >= 1 && NumeroDiaSemanaAnt <= 15)
                        {
                            FechaTemporalAnt = new DateTime(fechaHorarioAnt.Year, fechaHorarioAnt.Month, 1, 0, 0, 0);
                            FechaTemporalSigt = new DateTime(fechaHorarioAnt.Year, fechaHorarioAnt.Month, 15, 23, 59, 0);
                        }
                        else
                        {
                            FechaTemporalAnt = new DateTime(fechaHorarioAnt.Year, fechaHorarioAnt.Month, 16, 0, 0, 0);
                            DateTime FechaHoraTemp = FechaTemporalAnt.AddMonths(1);
                            // Adding a month to the 16th and subtracting 16 days lands on the
                            // month's last day. For example, 16 Feb 2024 becomes 16 Mar, and 16
                            // days back is 29 Feb.
                            DateTime FechaFinTemp = FechaHoraTemp.AddDays(-FechaTemporalAnt.Day);
                            FechaTemporalSigt = Convert.ToDateTime(FechaFinTemp.ToShortDateString() + " 23:59:00");
                        }

                        HorarioEmpleado = registroAnterior.NumeroHorarioActual;
                        // Steps period by period from the previous record's period, adding one per
                        // step with wrap, until fecha falls inside the current period. The body
                        // runs before the condition, so a fecha earlier than the starting period
                        // still takes one step.
                        do
                        {
                            if (DateTime.Compare(fecha, FechaTemporalAnt) >= 0 &&
                                DateTime.Compare(fecha, FechaTemporalSigt) <= 0)
                            {
                                break;
                            }

                            // A period that starts on the 1st is followed by the 16th to month
                            // end. A period that starts on the 16th is followed by the next 1st to
                            // 15th, the 15th being 14 days after the 1st.
                            if (FechaTemporalAnt.Day == 1)
                            {
                                DateTime FechaTemp = FechaTemporalSigt.AddDays(1);
                                FechaTemporalAnt = Convert.ToDateTime(FechaTemp.ToShortDateString() + " 00:00:00");
                                DateTime FechaHora = FechaTemporalAnt.AddMonths(1);
                                DateTime FechaFin = FechaHora.AddDays(-FechaTemporalAnt.Day);
                                FechaTemporalSigt = Convert.ToDateTime(FechaFin.ToShortDateString() + " 23:59:00");
                            }
                            else
                            {
                                DateTime FechaTemp = FechaTemporalSigt.AddDays(1);
                                FechaTemporalAnt = Convert.ToDateTime(FechaTemp.ToShortDateString() + " 00:00:00");
                                DateTime FechaHora = FechaTemporalAnt.AddDays(14);
                                FechaTemporalSigt = Convert.ToDateTime(FechaHora.ToShortDateString() + " 23:59:00");
                            }

                            HorarioEmpleado++;
                            if (HorarioEmpleado > horarios[0].NumeroHorarios)
                            {
                                HorarioEmpleado = 1;
                            }
                        } while (DateTime.Compare(FechaTemporalAnt, fecha) < 0);
                    }
                    else
                    {
                        // Any other CuandoRotar value rotates monthly. Periods run from the 1st to
                        // 23:59 of the last day and are walked the same way.
                        NumeroDiaSemanaAnt = fechaHorarioAnt.Day;
                        NumeroDiaSemanaSigt = fecha.Day;

                        FechaTemporalAnt = new DateTime(fechaHorarioAnt.Year, fechaHorarioAnt.Month, 1, 0, 0, 0);
                        DateTime FechaHora = FechaTemporalAnt.AddMonths(1);
                        DateTime FechaFin = FechaHora.AddDays(-FechaTemporalAnt.Day);
                        FechaTemporalSigt = Convert.ToDateTime(FechaFin.ToShortDateString() + " 23:59:00");

                        HorarioEmpleado = registroAnterior.NumeroHorarioActual;
                        do
                        {
                            if (DateTime.Compare(fecha, FechaTemporalAnt) >= 0 &&
                                DateTime.Compare(fecha, FechaTemporalSigt) <= 0)
                            {
                                break;
                            }

                            FechaTemporalAnt = FechaTemporalAnt.AddMonths(1);
                            DateTime FechaHoraTemp = FechaTemporalAnt.AddMonths(1);
                            FechaTemporalSigt = Convert.ToDateTime(FechaHoraTemp.AddDays(-FechaTemporalAnt.Day).ToShortDateString() + " 23:59:00");

                            HorarioEmpleado++;
                            if (HorarioEmpleado > horarios[0].NumeroHorarios)
                            {
                                HorarioEmpleado = 1;
                            }
                        } while (DateTime.Compare(FechaTemporalAnt, fecha) < 0);
                    }
                }
                else
                {
                    HorarioEmpleado = 1;
                }
            }
            else
            {
                HorarioEmpleado = 1;
            }

            // Matches the chosen number and fecha's weekday as numbered by
            // Funcion.NumeroDiaSemana. List.Find yields null when no row matches.
            tiempoInfoTemp = horarios[0].Tiempos.Find(delegate (TiemposHorarioInfo tiempoTemp)
                {
                    return (tiempoTemp.NumeroHorario == HorarioEmpleado &&
                        tiempoTemp.Dia == Funcion.NumeroDiaSemana(fecha.DayOfWeek));
                });

            return tiempoInfoTemp;
        }

    }
}
