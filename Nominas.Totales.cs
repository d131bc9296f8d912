/*
 * Computes one employee's payroll totals for the period set by the form's dtpInicio and dtpFin
 * pickers, stores them in the form's CalculoNomina field and hands them to AsignarPercepciones. It
 * loads the employee, the general configuration and the period's attendance rows, and merges those
 * rows with absence rows through ListaFaltasNuevo. It then walks the rows once to count
 * incapacity, vacation and worked-Sunday days, sum minute totals and set the flags that cancel the
 * punctuality and attendance bonuses. From those counts it derives days worked, double and triple
 * overtime, Sunday premium, vacation pay, a monthly taxable base with its withholding or credit,
 * the IMSS quota and incapacity amounts, most of them prorated by days worked over 30. It shares
 * state with the rest of the form: it resets the incapacity fields, reads txtDias and reads
 * MinutosIntermedios after each DiferenciaFechas call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace PribeZa
{
    public partial class Nominas : FormularioNomina
    {
        /// <summary>
        /// When no employee matches ClaveEmpleado, the method only toggles the cursor and
        /// CalculoNomina keeps whatever it held before. No exception is caught here: the finally
        /// block only restores the cursor, so a failed load or a non-numeric txtDias propagates to
        /// the caller.
        /// </summary>
        public void CalcularTotales(int ClaveEmpleado) {
            try {
                Cursor.Current = Cursors.WaitCursor;
                // The incapacity fields are cleared on every call. The switch near the end reads
                // TipoIncapacidad and InicioIncapacidad, and -1 matches none of its cases, so
                // incapacity amounts stay zero unless the value changes during the call.
                IncapacidadCapturada = false;
                InicioIncapacidad = new DateTime(1900, 1, 1);
                FinIncapacidad = new DateTime(1900, 1, 1);
                TipoIncapacidad = -1;

                int Domingos = 0;
                int Vacaciones = 0;
                int IncapacidadesTotal = 0;
                int HorasExtra = 0;
                double TotalIMSS = 0;
                double IMSS = 0;
                double ISR = 0;
                double PreIMSS = 0;
                double PrimaDomingo = 0;
                double Subsidio = 0;
                double ISR113 = 0;
                double IRSRet = 0;
                double CASDev = 0;
                double BGRV = 0;
                double SBC = 0;
                double DiasLaborados = 0;

                double Asistencia = 0;
                double Puntualidad = 0;
                double sueldoDia = 0;
                double sueldoSemanal = 0;
                // Rate of 25% applied to the Sunday premium below; the vacation premium uses its
                // own literal 0.25.
                double dblPrimaVacaional = 0.25;
                double dblPorcentajeExtra = 0;
                double dblExtraDoble = 0;
                double dblExtraTriple = 0;

                EmpleadoInfo infoEmpleado = new EmpleadoInfo();
                infoEmpleado.ClaveEmpleado = int.Parse(ClaveEmpleado.ToString());

                EmpleadoControl cntEmpleado = new EmpleadoControl();
                System.Collections.Generic.List<EmpleadoInfo> infosEmpleado = cntEmpleado.Cargar(infoEmpleado);
                if (infosEmpleado.Count > 0) {
                    ImpuestosControl impInfoControl = new ImpuestosControl();
                    ImpuestosInfo impInfoInfo = new ImpuestosInfo();
                    impInfoControl.Cargar(impInfoInfo);

                    ConfiguracionGeneralControl confGeneralControl = new ConfiguracionGeneralControl();
                    ConfiguracionGeneralInfo confGeneralInfo = new ConfiguracionGeneralInfo();
                    confGeneralInfo = confGeneralControl.Cargar();
                    infoEmpleado = infosEmpleado[0];

                    AsistenciaNuevoInfo asistencia = new AsistenciaNuevoInfo();

                    // The employee key is passed in MotivoExtra and Falta is set to true for the
                    // attendance query. The period bounds come straight from the two date pickers.
                    asistencia.MotivoExtra = infoEmpleado.ClaveEmpleado.ToString();
                    asistencia.Falta = true;
                    asistencia.InicioActividades = System.Convert.ToDateTime(dtpInicio.Value);
                    asistencia.FinActividades = System.Convert.ToDateTime(dtpFin.Value);

                    AsistenciaNuevoControl asiControl = new AsistenciaNuevoControl();
                    // Asistencias is a form field, so the loaded rows stay available to the form's
                    // other members after this call.
                    Asistencias = asiControl.Cargar(asistencia);
                    asiControl.Dispose();
                    asistencia.Dispose();

                    EmpleadoInfo empInfo = new EmpleadoInfo();

                    empInfo.Claves = infoEmpleado.ClaveEmpleado.ToString();
                    empInfo.ClaveEmpleado = 0;
                    empInfo.NumeroEmpleado = 0;
                    empInfo.EstadoEmpresa = "Activo";

                    EmpleadoControl empControl = new EmpleadoControl();
                    // ListaFaltasNuevo combines the active employees selected by the key string in
                    // Claves with the loaded attendance rows. The loop below treats each returned
                    // row as one day, with EsFalta marking the absence rows.
                    List<AsistenciaNuevoInfo> asistenciaf = ListaFaltasNuevo(empControl.Cargar(empInfo), Asistencias);

                    int intClaveEmpleadoAnt = 0;
                    int intMinutosLaboral = 0;
                    int intMinLaborales = 0;
                    int intMinutosComida = 0;
                    int intMinutosExtraPagada = 0;
                    int intMinutosAutorizados = 0;
                    int TotalFaltasAsistencia = 0;
                    int intMinutosLaboralesPeriodo = 0;
                    int intTotalDiasAsistencia = 0;
                    int intTotalDiasFalta = 0;
                    int DiasAreceso = 0;
                    int intMinutosExtraLaboral = 0;
                    int intMinutosAcumuladosLaboral = 0;

                    double Sueldoemp = 0;
                    double minLab = 0;
                    double Totaldesc = 0;

                    int Dom = 0;

                    DateTime horaConciderar = new DateTime(1900, 1, 1, 0, 0, 0);
                    DateTime fechaCompara2 = new DateTime(1900, 1, 1, 0, 0, 0);

                    bool bonificacionTiempo = false;
                    bool bonificacionActividad = false;
                    bool BonificacionT = false;
                    bool BonificacionA = false;

                    double dblBonificaciontemp = 0;
                    double dblBonificacionact = 0;

                    string strtipoTemp = String.Empty;
                    string strTipoAct = String.Empty;

                    int claveHorario = 0;

                    TimeSpan Diferencia;
                    TimeSpan horaTotal;
                    TimeSpan horaExtra;

                    // Rounding threshold in minutes, read from application settings. A leftover of
                    // at least this many minutes past a full hour is paid as a whole hour; zero or
                    // less turns rounding off.
                    int intRedondeo = Properties.Settings.Default.Redondeo;

                    foreach (AsistenciaNuevoInfo asis in asistenciaf) {
                        if (asis.MotivoFalta.Contains("Incapacidad")) {
                            IncapacidadesTotal += 1;
                        }
                        if (asis.MotivoFalta.Contains("vacaciones")) {
                            Vacaciones += 1;
                        }
                        // Dom counts Sundays that have a non-absence row (DayOfWeek 0 is Sunday).
                        // Further down it decides whether the Sunday premium depends on the
                        // employee's PagarPrima setting.
                        if (asis.EsFalta == false) {
                            if ((int)asis.InicioActividades.DayOfWeek == 0) {
                                Dom += 1;
                            }
                        }
                        // Row-local accumulators, reset for each record.
                        int TotalHorasPagadasminutos = 0;
                        int TotalHorasSinComida = 0;
                        Diferencia = new TimeSpan(0);
                        horaTotal = new TimeSpan(0);
                        horaExtra = new TimeSpan(0);

                        System.DateTime fechaInicio = new DateTime(1900, 1, 1, 0, 0, 0);
                        System.DateTime fechaFin = new DateTime(1900, 1, 1, 0, 0, 0);
                        System.DateTime FinTotal = new DateTime(1900, 1, 1, 0, 0, 0);

                        // Times are held as DateTime values on 1900-01-01, so measuring from the
                        // base date fechaInicio turns a time of day into a minute count. The code
                        // reads MinutosIntermedios right after each DiferenciaFechas call and
                        // treats it as that call's result, so the order of call and read matters.
                        DiferenciaFechas(fechaInicio, asis.TiempoExtraLaboral);
                        intMinutosExtraLaboral = intMinutosExtraLaboral + MinutosIntermedios;

                        DiferenciaFechas(fechaInicio, asis.TiempoAcumuladoLaboral);
                        intMinutosAcumuladosLaboral = intMinutosAcumuladosLaboral + MinutosIntermedios;
                        // TotalHorasPagadasminutos starts from the meal time and then subtracts
                        // the worked, extra paid, accumulated and permission minutes in turn. Rows
                        // with Motivo 2 skip the TotalHorasSinComida steps.
                        DiferenciaFechas(fechaInicio, asis.TiempoComida);
                        TotalHorasPagadasminutos = MinutosIntermedios;

                        DiferenciaFechas(fechaInicio, asis.TotalLaboradas);
                        if (asis.Motivo != 2) {
                            TotalHorasSinComida = MinutosIntermedios;
                        }

                        TotalHorasPagadasminutos = TotalHorasPagadasminutos - MinutosIntermedios;
                        DiferenciaFechas(fechaInicio, asis.HorasLaborales);
                        if (asis.Motivo != 2) {
                            TotalHorasSinComida = TotalHorasSinComida - MinutosIntermedios;
                        }
                        DiferenciaFechas(fechaInicio, asis.ExtraPagadas);
                        TotalHorasPagadasminutos = TotalHorasPagadasminutos - MinutosIntermedios;
                        DiferenciaFechas(fechaInicio, asis.HorasAcumuladas);
                        TotalHorasPagadasminutos = TotalHorasPagadasminutos - MinutosIntermedios;
                        DiferenciaFechas(fechaInicio, asis.HorasPermiso);
                        TotalHorasPagadasminutos = TotalHorasPagadasminutos - MinutosIntermedios;

                        // FinTotal stays on the base date unless the remainder is positive, so
                        // horaTotal = FinTotal − fechaInicio later equals that remainder as a
                        // TimeSpan, or zero.
                        if (TotalHorasPagadasminutos > 0) {
                            FinTotal = fechaInicio.AddMinutes(TotalHorasPagadasminutos);
                        }

                        DiferenciaFechas(asis.HorasLaborales, asis.TotalLaboradas);
                        fechaFin = fechaFin.AddMinutes(MinutosIntermedios);

                        // MinutosBonificacion is a tolerance held as a time on the base date, and
                        // lateness is compared against it as another base-date time.
                        horaConciderar = asis.MinutosBonificacion;

                        // Lateness counts only when activities began after the scheduled
                        // HoraInicio. The minutes between the two times are placed on the base
                        // date and compared with the tolerance; 12 minutes against a 00:10
                        // tolerance exceeds it and sets the flag that forfeits the punctuality
                        // bonus.
                        if (DateTime.Compare(asis.InicioActividades, asis.HoraInicio) > 0) {
                            DiferenciaFechas(asis.InicioActividades, asis.HoraInicio);
                            fechaCompara2 = new DateTime(1900, 1, 1, 0, 0, 0).AddMinutes(MinutosIntermedios);
                            if (DateTime.Compare(fechaCompara2, horaConciderar) > 0) {
                                bonificacionTiempo = true;
                            }
                        }

                        // An explicit Retardo mark forfeits the punctuality bonus whatever the
                        // measured minutes. The flag is cleared only when the employee key
                        // changes, so one late row is enough for the period.
                        if (asis.Retardo) {
                            bonificacionTiempo = true;
                        }

                        // The day's absence rows (ListaFaltasNuevo) carry it as EsFalta.
                        if (asis.Falta || asis.EsFalta) {
                            bonificacionActividad = true;
                        }

                        // Runs when the row's employee differs from the previous one. On the first
                        // row it only records the key and schedule. On a later change it first
                        // settles the previous employee's bonuses and hour amounts into Totaldesc,
                        // then clears every per-employee counter, including both forfeiture flags.
                        if (intClaveEmpleadoAnt != asis.ClaveEmpleado) {
                            if (asistenciaf.IndexOf(asis) != 0) {
                                // The punctuality amount is added only if the employee receives
                                // the bonus and did not forfeit it. When the configuration ties
                                // punctuality to attendance, TieneFalta must also report no
                                // absence.
                                if (!bonificacionTiempo && BonificacionT) {
                                    if (TieneFalta(intTotalDiasAsistencia, intClaveEmpleadoAnt, claveHorario) && confGeneralInfo.PuntualDependeAsistencia) {
                                        dblBonificaciontemp = 0;
                                    } else {
                                        Totaldesc += dblBonificaciontemp;
                                    }
                                } else {
                                    dblBonificaciontemp = 0;
                                }

                                if (!bonificacionActividad && BonificacionA) {
                                    // The attendance bonus is dropped whenever TieneFalta reports
                                    // an absence, without the configuration check that punctuality
                                    // uses.
                                    if (TieneFalta(intTotalDiasAsistencia, intClaveEmpleadoAnt, claveHorario)) {
                                        dblBonificacionact = 0;
                                    } else {
                                        Totaldesc += dblBonificacionact;
                                    }
                                } else {
                                    dblBonificacionact = 0;
                                }

                                //Horas Extra completas
                                if (intRedondeo > 0) {
                                    if (intMinLaborales % 60 >= intRedondeo) {
                                        minLab = ((intMinLaborales / 60) + 1) * Sueldoemp;
                                    } else {
                                        minLab = (intMinLaborales / 60) * Sueldoemp + (intMinLaborales % 60) * (Sueldoemp / 60);
                                    }
                                } else {
                                    minLab = (intMinLaborales / 60) * (Sueldoemp) + (intMinLaborales % 60) * (Sueldoemp / 60);
                                }
                                Totaldesc += minLab;

                                // Extra paid minutes use the same rounding at Sueldoemp ×
                                // PorcentajeExtra / 100 per hour, so a 200 percent setting doubles
                                // the hourly amount.
                                if (intRedondeo > 0) {
                                    if (intMinutosExtraPagada % 60 >= intRedondeo) {
                                        minLab = ((intMinutosExtraPagada / 60) + 1) * (Sueldoemp * dblPorcentajeExtra / 100);
                                    } else {
                                        minLab = (intMinutosExtraPagada / 60) * (Sueldoemp * dblPorcentajeExtra / 100) + (intMinutosExtraPagada % 60) * (Sueldoemp * dblPorcentajeExtra / 100 / 60);
                                    }
                                } else {
                                    minLab = (intMinutosExtraPagada / 60) * (Sueldoemp * dblPorcentajeExtra / 100) + (intMinutosExtraPagada % 60) * (Sueldoemp * dblPorcentajeExtra / 100 / 60);
                                }
                                Totaldesc += minLab;

                                // Accumulated minutes (HorasAcumuladas) are paid at the plain
                                // Sueldoemp hourly rate with the same rounding.
                                if (intRedondeo > 0) {
                                    if (intMinutosAutorizados % 60 >= intRedondeo) {
                                        minLab = ((intMinutosAutorizados / 60) + 1) * Sueldoemp;
                                    } else {
                                        minLab = (intMinutosAutorizados / 60) * Sueldoemp + (intMinutosAutorizados % 60) * (Sueldoemp / 60);
                                    }
                                } else {
                                    minLab = (intMinutosAutorizados / 60) * Sueldoemp + (intMinutosAutorizados % 60) * (Sueldoemp / 60);
                                }
                                Totaldesc += minLab;

                                // Counters restart for the new employee, and Totaldesc is zeroed
                                // after all three additions.
                                intMinutosLaboral = 0;
                                intMinLaborales = 0;
                                intMinutosComida = 0;
                                intMinutosExtraPagada = 0;
                                intMinutosAutorizados = 0;
                                TotalFaltasAsistencia = 0;
                                intMinutosLaboralesPeriodo = 0;
                                intTotalDiasAsistencia = 0;
                                intTotalDiasFalta = 0;
                                DiasAreceso = 0;
                                intMinutosExtraLaboral = 0;
                                intMinutosAcumuladosLaboral = 0;
                                bonificacionTiempo = false;
                                bonificacionActividad = false;
                                Totaldesc = 0;
                            }
                            // The schedule key of each employee's first row; after the loop it
                            // selects which rest days are counted.
                            intClaveEmpleadoAnt = asis.ClaveEmpleado;
                            claveHorario = asis.ClaveHorario;

                            if (asis.EsFalta) {
                                intTotalDiasFalta = intTotalDiasFalta + 1;
                            }
                            // Overage beyond the scheduled hours. Diferencia.Minutes is the 0–59
                            // minute component of the TimeSpan, so a 1 h 20 min overage adds 20.
                            if (asis.TotalHoras > asis.HorasLaborales) {
                                Diferencia = (asis.TotalHoras - asis.HorasLaborales);
                            }

                            horaTotal = FinTotal - fechaInicio;
                            horaExtra = Diferencia + horaTotal;

                            TotalHorasPagadasminutos = TotalHorasPagadasminutos + Diferencia.Minutes;
                            Diferencia = new TimeSpan(0);
                            horaTotal = new TimeSpan(0);
                            intTotalDiasAsistencia += 1;
                        } else {
                            // Same employee as the previous row: the overage's minute component is
                            // added to TotalHorasPagadasminutos before and after the horaExtra
                            // calculation.
                            if (asis.EsFalta) {
                                intTotalDiasFalta = intTotalDiasFalta + 1;
                            }
                            if (asis.TotalHoras > asis.HorasLaborales) {
                                Diferencia = (asis.TotalHoras - asis.HorasLaborales);
                            }
                            TotalHorasPagadasminutos += Diferencia.Minutes;
                            horaTotal = FinTotal - fechaInicio;
                            horaExtra = Diferencia + horaTotal;
                            TotalHorasPagadasminutos += Diferencia.Minutes;
                            Diferencia = new TimeSpan(0);
                            horaTotal = new TimeSpan(0);
                            intTotalDiasAsistencia += 1;
                        }

                        // Per-row minutes are added to the period sums: meal time, excess time
                        // (into DiasAreceso), scheduled hours, extra paid, accumulated, and
                        // permission minutes (into TotalFaltasAsistencia).
                        DiferenciaFechas(fechaInicio, asis.TiempoComida);
                        intMinutosComida = intMinutosComida + MinutosIntermedios;
                        DiferenciaFechas(fechaInicio, asis.TiempoExcedente);
                        DiasAreceso = DiasAreceso + MinutosIntermedios;

                        DiferenciaFechas(fechaInicio, asis.HorasLaborales);
                        intMinutosLaboral = intMinutosLaboral + MinutosIntermedios;
                        // Both branches add the row's own MinutosLaborales field; rows with Motivo
                        // 2 add nothing to intMinLaborales.
                        if (asis.TotalLaboradas > asis.HorasLaborales) {
                            if (asis.Motivo != 2) {
                                DiferenciaFechas(fechaInicio, asis.HorasLaborales);
                                intMinLaborales = intMinLaborales + asis.MinutosLaborales;
                            }
                        } else {
                            if (asis.Motivo != 2) {
                                DiferenciaFechas(fechaInicio, asis.TotalLaboradas);
                                intMinLaborales = intMinLaborales + asis.MinutosLaborales;
                            }
                        }
                        DiferenciaFechas(fechaInicio, asis.ExtraPagadas);
                        intMinutosExtraPagada = intMinutosExtraPagada + MinutosIntermedios;
                        DiferenciaFechas(fechaInicio, asis.HorasAcumuladas);
                        intMinutosAutorizados = intMinutosAutorizados + MinutosIntermedios;
                        DiferenciaFechas(fechaInicio, asis.HorasPermiso);
                        TotalFaltasAsistencia = TotalFaltasAsistencia + MinutosIntermedios;

                        // A positive paid remainder is added as it is. Otherwise horaExtra
                        // (overage plus horaTotal) is added as hours × 60 + minutes, which leaves
                        // out any whole-day part of the TimeSpan.
                        if (TotalHorasPagadasminutos > 0) {
                            intMinutosLaboralesPeriodo = intMinutosLaboralesPeriodo + TotalHorasPagadasminutos;
                        } else {
                            intMinutosLaboralesPeriodo = intMinutosLaboralesPeriodo + (horaExtra.Hours * 60) + horaExtra.Minutes;
                        }
                        horaExtra = new TimeSpan(0);

                        // These settings are overwritten on every row, so after the loop they hold
                        // the last row's wage, overtime percent and bonus settings. The
                        // employee-change block above sees the previous employee's values because
                        // it runs before this overwrite.
                        Sueldoemp = asis.Sueldo;
                        dblPorcentajeExtra = asis.PorcentajeExtra;
                        horaConciderar = asis.MinutosBonificacion;
                        BonificacionT = asis.RecibeBonoTemprano;
                        BonificacionA = asis.RecibeBonoAsistencia;

                        horaConciderar = asis.MinutosBonificacion;
                        strTipoAct = asis.TipoBonoAsistencia;
                        strtipoTemp = asis.TipoBonoTemprano;
                        dblBonificaciontemp = asis.MontoBonoTemprano;
                        dblBonificacionact = asis.MontoBonoAsistencia;
                    }

                    int Descansos = 0;
                    double DiasCompletos = 0;
                    int Semanas = 0;
                    int DiasVacaciones = 0;
                    double IncapacidadesIMSS = 0;
                    double IncapacidadesPatron = 0;
                    int DiasInPatron = 0;
                    int DiasIncapacidadesIMMS = 0;
                    bool AsistenciaGravada = false;
                    bool PuntualidadGravada = false;
                    // Counts rest days in the schedule stored in claveHorario; if no rows were
                    // processed, claveHorario is still 0.
                    foreach (TiemposHorarioInfo tih in new TiemposHorariosControl().Cargar(new TiemposHorarioInfo() { ClaveHorario = claveHorario, Dia = -1 })) {
                        // Verificar si el día es descanso
                        if (tih.Descanso > 0) {
                            Descansos += 1;
                        }
                    }

                    // Whole weeks come from integer division of the day span. The 1st to the 15th
                    // is 14 days, or 2 weeks. A Monday-to-Sunday range spans 6 days and gives 0
                    // weeks, so no rest days are added.
                    TimeSpan Tiempototal = (dtpFin.Value - dtpInicio.Value);
                    DiasCompletos = (Tiempototal.Days / 7);

                    Semanas = (int)DiasCompletos;
                    Descansos = Descansos * Semanas;
                    // Days worked = rows + rest days + 1 − absence rows, capped at the number
                    // typed in txtDias. For example, 7 rows, 1 rest day a week over 1 week and 1
                    // absence give 7 + 1 + 1 − 1 = 8, cut to 7 if txtDias holds 7. double.Parse
                    // throws on text that isn't a number.
                    DiasLaborados = asistenciaf.Count + Descansos + 1 - intTotalDiasFalta;
                    if (DiasLaborados > double.Parse(txtDias.Text)) {
                        DiasLaborados = double.Parse(txtDias.Text);
                    }
                    sueldoDia = infosEmpleado[0].SueldoDiario;

                    sueldoSemanal = sueldoDia * DiasLaborados;

                    double HDObl = 0;
                    double HTObl = 0;

                    // Overtime is paid only when the employee's PagarTiempoExtra is positive, and
                    // minutes short of a full hour are dropped by integer division. The first 18
                    // hours pay double and the rest triple, at sueldoDia / 8 per hour. With
                    // sueldoDia 400 and 1,260 minutes (21 hours): 50 × 18 × 2 = 1,800 double and
                    // 50 × 3 × 3 = 450 triple.
                    if (infosEmpleado[0].PagarTiempoExtra > 0) {
                        if (intMinutosExtraPagada > 0) {
                            HorasExtra = intMinutosExtraPagada / 60;
                            if (HorasExtra <= 18) {
                                dblExtraDoble = sueldoDia / 8 * HorasExtra * 2;
                                HDObl = HorasExtra;
                            } else {
                                double ExtraTriple = HorasExtra - 18;
                                double ExtraDoble = 18;

                                HDObl = ExtraDoble;
                                HTObl = ExtraTriple;

                                dblExtraDoble = sueldoDia / 8 * ExtraDoble * 2;
                                dblExtraTriple = sueldoDia / 8 * ExtraTriple * 3;
                            }
                        }
                    }

                    DateTime fechaRecorreInicio;
                    DateTime fechaRecorreFin;

                    // Counts calendar Sundays from start to end inclusive, worked or not;
                    // PrimaDomingo pays one daily wage for each.
                    for (fechaRecorreInicio = dtpInicio.Value,fechaRecorreFin = dtpFin.Value; fechaRecorreInicio <= fechaRecorreFin; fechaRecorreInicio = fechaRecorreInicio.AddDays(1)) {
                        if ((int)fechaRecorreInicio.DayOfWeek == 0) {
                            Domingos = Domingos + 1;
                        }
                    }

                    if (Domingos > 0) {
                        PrimaDomingo = sueldoDia * Domingos;
                    }
                    double PrimaDomingoE = 0;
                    // The 25% premium depends on PagarPrima only when at least one Sunday was
                    // worked; with no worked Sunday it is applied to the calendar Sundays
                    // regardless. For example, sueldoDia 400 and one Sunday give PrimaDomingo 400
                    // and PrimaDomingoE 100.
                    if (Dom > 0) {
                        if (infosEmpleado[0].PagarPrima > 0) {
                            PrimaDomingoE = PrimaDomingo * dblPrimaVacaional;
                        }
                    } else {
                        PrimaDomingoE = PrimaDomingo * dblPrimaVacaional;
                    }

                    // The bonus amounts and types are taken from the last record processed, kept on
                    // the conditions the change of employee applies. A type containing "Monetario"
                    // marks the bonus as taxable. The period has an absence when one of its rows is
                    // one (bonificacionActividad), or else when TieneFalta counts one; once, for both.
                    bool FaltaBonos = bonificacionActividad || ((BonificacionT || BonificacionA) && TieneFalta(intTotalDiasAsistencia, intClaveEmpleadoAnt, claveHorario));
                    // Punctuality requires that the employee receives the bonus and has no late
                    // flag, and, when PuntualDependeAsistencia is set, that the period has no
                    // absence.
                    if (BonificacionT && !bonificacionTiempo && !(FaltaBonos && confGeneralInfo.PuntualDependeAsistencia)) {
                        Puntualidad = dblBonificaciontemp;
                        if (strtipoTemp.Contains("Monetario")) {
                            PuntualidadGravada = true;
                        }
                    }

                    if (BonificacionA && !FaltaBonos) {
                        Asistencia = dblBonificacionact;
                        if (strTipoAct.Contains("Monetario")) {
                            AsistenciaGravada = true;
                        }
                    }

                    // Only the first quota row is used; if there is none, care keeps a freshly
                    // constructed CuotaImssInfo.
                    CuotaImssControl careControl = new CuotaImssControl();
                    CuotaImssInfo care = new CuotaImssInfo();
                    List<CuotaImssInfo> cuotas = careControl.Cargar(care);
                    if (cuotas.Count > 0) {
                        care = cuotas[0];
                    }

                    // The bracket rows loaded with Tipo 2 drive both the tax brackets and the
                    // salary credit ranges below.
                    impInfoInfo = new ImpuestosInfo();
                    impInfoInfo.Tipo = 2;
                    impInfoControl = new ImpuestosControl();
                    impInfoControl.Cargar(impInfoInfo);
                    List<ImpuestosInfo> Impuestosimss = impInfoControl.Cargar(impInfoInfo);
                    // SBC is a 30-day base built from the daily wage, whatever the number of days
                    // worked.
                    SBC = sueldoDia * 30;

                    double MontoVacacionesSum = 0;
                    double PrimaVacacionalSum = 0;

                    // Each vacation row pays one daily wage plus a 25% premium; 2 days at 400 give
                    // 800 and 200.
                    if (Vacaciones > 0) {
                        MontoVacacionesSum = sueldoDia * Vacaciones;
                        PrimaVacacionalSum = MontoVacacionesSum * 0.25;
                    }

                    double IGPE = 0;
                    // IGPE is the smaller of the Sunday premium and care.Salario, so at most one
                    // reference wage comes off the base; a premium of 150 against a Salario of 108
                    // deducts 108.
                    if (PrimaDomingoE > care.Salario) {
                        IGPE = care.Salario;
                    }else{        
                        IGPE = PrimaDomingoE;
                    }

                    // A monthly base: 30 daily wages plus double overtime, both Sunday amounts and
                    // vacation pay, minus IGPE.
                    BGRV = sueldoDia * 30 + dblExtraDoble + PrimaDomingo + PrimaDomingoE + MontoVacacionesSum + PrimaVacacionalSum - IGPE; //Base gravable

                    double CuotaFija = 0;
                    double Porcentaje = 0;
                    double LimiteInferior = 0;
                    double CAS = 0;
                    // All rows are scanned, so a later matching row overwrites an earlier one.
                    // When no bracket matches, the values stay 0 and ISR113 comes out 0.
                    foreach (ImpuestosInfo isr in Impuestosimss) {
                        if (BGRV >= isr.LimiteInferior && BGRV <= isr.LimiteSuperior) {
                            CuotaFija = isr.CuotaFija;
                            Porcentaje = isr.Porcentaje;
                            LimiteInferior = isr.LimiteInferior;
                        }
                        if (BGRV >= isr.IngresoDesde && BGRV <= isr.IngresoHasta) {
                            CAS = isr.CreditoSalario;
                        }
                    }
                    // Example: a base of 12,000, a lower limit of 10,000, 20% and a fixed fee of
                    // 1,000 give 2,000 × 0.20 + 1,000 = 1,400.
                    ISR113 = (BGRV - LimiteInferior) * (Porcentaje / 100d) + CuotaFija;
                    double Operacion = CAS - ISR113;
                    // A negative credit-minus-tax is withheld, prorated from 30 days to
                    // DiasLaborados: a credit of 200 against 1,400 gives IRSRet 1,200 and, for 7
                    // days, ISR 280. Zero or more becomes subsidy; at exactly 0 both stay 0.
                    if (Operacion < 0) {
                        IRSRet = Operacion * -1;
                        CASDev = 0;
                        ISR = IRSRet / 30 * DiasLaborados;
                    } else {
                        IRSRet = 0;
                        CASDev = Operacion;
                        Subsidio = CASDev / 30 * DiasLaborados;
                    }

                    double TIMSSpat = 0; //Total cuota Imss patrón

                    double SBCC =0;
                    double OP1 = 0; //Operacion 1
                    //Si el empleado está en imss
                    if (infosEmpleado[0].SeguroSocial != string.Empty) {
                        // The base is capped at 25 reference wages × 30 days, and only the part
                        // above 3 reference wages × 30 pays ExcedenteEspecie. With Salario 100 and
                        // sueldoDia 400: cap 75,000, base 12,000, threshold 9,000, so 3,000 is
                        // charged at the excess rate.
                        SBCC = 25 * care.Salario * 30; //Cuota maxima
                        if (SBC > SBCC) {
                            PreIMSS = SBCC;
                        } else {
                            PreIMSS = SBC;
                        }

                        OP1 = care.Salario * 3 * 30;
                        if (PreIMSS > OP1) {  //      >3 veces la UMA
                            TIMSSpat = (PreIMSS - OP1) * (care.ExcedenteEspecie / 100);
                        }
                        // The four percentages are summed and applied to the capped base; the
                        // monthly figure is then prorated to DiasLaborados / 30.
                        IMSS = TIMSSpat + PreIMSS * ((care.Prestaciones + care.Pensionados + care.Invalidez + care.Vejez) / 100d); //Importe total de cuota fija IMSS
                        TotalIMSS = IMSS / 30 * DiasLaborados;
                    }

                    TimeSpan temp;
                    // Incapacity amounts are computed only for employees with a social security
                    // number and at least one incapacity row. The switch has no default, so any
                    // other TipoIncapacidad value leaves every amount at zero.
                    if (IncapacidadesTotal > 0) {
                        if (infosEmpleado[0].SeguroSocial != string.Empty) {
                            int DiasInExtra;
                            switch (TipoIncapacidad) {
                                // Type 0 pays each incapacity day at the full daily wage through
                                // IMSS.
                                case 0:
                                    DiasIncapacidadesIMMS = IncapacidadesTotal;
                                    IncapacidadesIMSS = sueldoDia * IncapacidadesTotal;
                                    break;
                                case 1:
                                    // Type 1 requires more than 210 days between the hire date and
                                    // the period start; otherwise no amount is set.
                                    temp = dtpInicio.Value - infosEmpleado[0].FechaIngreso;
                                    if (temp.Days > 210) {
                                        DiasIncapacidadesIMMS = IncapacidadesTotal;
                                        IncapacidadesIMSS = sueldoDia * IncapacidadesTotal;
                                    } else {
                                        IncapacidadesTotal = 0;
                                    }
                                    break;
                                case 2:
                                    // Type 2 requires more than 30 calendar days of seniority and
                                    // pays 60%. The first three days of a leave fall to the
                                    // employer and the rest to IMSS. The branches decide how many
                                    // of those three days land in this period from where
                                    // InicioIncapacidad falls relative to it.
                                    temp = dtpInicio.Value.Date - infosEmpleado[0].FechaIngreso.Date;
                                    if (temp.Days > 30) {
                                        // The leave began more than three days before the period,
                                        // so all its days here go to IMSS.
                                        if (InicioIncapacidad.AddDays(3).Date < dtpInicio.Value.Date) {
                                            DiasIncapacidadesIMMS = IncapacidadesTotal;
                                            IncapacidadesIMSS = sueldoDia * IncapacidadesTotal * 0.6;
                                        } else if (InicioIncapacidad.Date >= dtpInicio.Value.Date && InicioIncapacidad.AddDays(3).Date < dtpFin.Value.Date) {
                                            DiasInExtra = IncapacidadesTotal - 3;
                                            DiasInPatron = 3;
                                            IncapacidadesPatron = sueldoDia * 3 * 0.6;
                                            DiasIncapacidadesIMMS = DiasInExtra;
                                            IncapacidadesIMSS = sueldoDia * DiasInExtra * 0.6;
                                        } else if (InicioIncapacidad.Date < dtpInicio.Value.Date) {
                                            // The leave began one or two days before the period,
                                            // so only the rest of its three employer days fall here.
                                            if (InicioIncapacidad.Date.AddDays(1) == dtpInicio.Value.Date) {
                                                DiasInExtra = IncapacidadesTotal - 2;
                                                DiasInPatron = 2;
                                                IncapacidadesPatron = sueldoDia * 2 * 0.6;
                                                DiasIncapacidadesIMMS = DiasInExtra;
                                                IncapacidadesIMSS = sueldoDia * DiasInExtra * 0.6;
                                            } else if (InicioIncapacidad.Date.AddDays(2) == dtpInicio.Value.Date) {
                                                DiasInExtra = IncapacidadesTotal - 1;
                                                DiasInPatron = 1;
                                                IncapacidadesPatron = sueldoDia * 1 * 0.6;
                                                DiasIncapacidadesIMMS = DiasInExtra;
                                                IncapacidadesIMSS = sueldoDia * DiasInExtra * 0.6;
                                            }
                                        } else if (InicioIncapacidad.Date.AddDays(2) < dtpFin.Value.Date) {
                                            DiasInPatron = 2;
                                            IncapacidadesPatron = sueldoDia * 2 * 0.6;
                                            DiasIncapacidadesIMMS = 0;
                                            IncapacidadesIMSS = 0;
                                        } else if (InicioIncapacidad.Date.AddDays(1) < dtpFin.Value.Date) {
                                            DiasInPatron = 1;
                                            IncapacidadesPatron = sueldoDia * 0.6;
                                            DiasIncapacidadesIMMS = 0;
                                            IncapacidadesIMSS = 0;
                                        }
                                    } else {
                                        DiasIncapacidadesIMMS = 0;
                                    }
                                    break;
                            }
                        }
                    }

                    // A new result object replaces CalculoNomina each time an employee is found;
                    // every field below is copied from the locals computed above.
                    CalculoNomina = new NominaCalculoInfo();
                    CalculoNomina.ClaveEmpleado = ClaveEmpleado;
                    CalculoNomina.SueldoTotal = sueldoSemanal;
                    CalculoNomina.Dias = DiasLaborados;

                    CalculoNomina.DiasDomingo = Domingos;
                    CalculoNomina.MontoDomingo = PrimaDomingo;

                    CalculoNomina.PreIMSS = PreIMSS;
                    CalculoNomina.IMSS = IMSS;
                    CalculoNomina.TotalIMSS = TotalIMSS;
                    CalculoNomina.OperacionIMSS2 = TIMSSpat;
                    CalculoNomina.OperacionIMSS = OP1;
                    CalculoNomina.SBC = SBC;
                    CalculoNomina.OperacionSBC = SBCC;

                    CalculoNomina.Subsidio = Subsidio;
                    CalculoNomina.CASDev = CASDev;
                    CalculoNomina.IRSRet = IRSRet;
                    CalculoNomina.ISR113 = ISR113;
                    CalculoNomina.ISR = ISR;
                    CalculoNomina.Operacion = Operacion;
                    CalculoNomina.BGRV = BGRV;
                    CalculoNomina.LimiteInferior = LimiteInferior;
                    CalculoNomina.Porcentaje = Porcentaje;
                    CalculoNomina.CuotaFija = CuotaFija;
                    CalculoNomina.CAS = CAS;
                    // PrimaDominicalE receives the capped, deducted amount IGPE, while
                    // PrimaDominical gets the full 25% premium.
                    CalculoNomina.PrimaDominicalE = IGPE;
                    CalculoNomina.PrimaVacacional = PrimaVacacionalSum;
                    CalculoNomina.DiasVacaciones = DiasVacaciones;
                    CalculoNomina.MontoVacaciones = MontoVacacionesSum;
                    CalculoNomina.SueldoDiario = sueldoDia;
                    CalculoNomina.Asistencia = Asistencia;
                    CalculoNomina.AsistenciaGravada = AsistenciaGravada;
                    CalculoNomina.Puntualidad = Puntualidad;
                    CalculoNomina.PuntualidadGravada = PuntualidadGravada;
                    CalculoNomina.PrimaDominical = PrimaDomingoE;
                    CalculoNomina.TotalHorasExtraDobles = dblExtraDoble;
                    CalculoNomina.TotalHorasExtraTriples = dblExtraTriple;
                    CalculoNomina.HorasExtraDobles = HDObl;
                    CalculoNomina.HorasExtraTriples = HTObl;
                    CalculoNomina.TipoIncapacidad = TipoIncapacidad;
                    CalculoNomina.MontoIncapacidadIMSS = IncapacidadesIMSS;
                    CalculoNomina.MontoIncapacidadPatron = IncapacidadesPatron;
                    CalculoNomina.DiasIncapacidadPatron = DiasInPatron;
                    CalculoNomina.DiasIncapacidadIMMS = DiasIncapacidadesIMMS;

                    // AsignarPercepciones receives the filled result with the employee's
                    // ClavePercepcion, ClaveInterna and Concepto.
                    AsignarPercepciones(CalculoNomina, ClaveEmpleado, infosEmpleado[0].ClavePercepcion, infosEmpleado[0].ClaveInterna, infosEmpleado[0].Concepto);
                }
            } finally {
                // Restores the default cursor even when the calculation throws.
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
