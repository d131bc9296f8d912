/*
 * Calculates one employee's payroll for the period picked in dtpInicio and dtpFin, then attaches
 * the result to that employee's rows in ListaEmpleados. CalcularTotales loads the employee, the
 * general settings and that employee's attendance for the period. ListaFaltasNuevo turns these
 * into per-day rows, and a loop over them counts disability, vacation and worked Sunday days, adds
 * up minutes and collects bonus flags. From those totals it derives paid days, base pay, double
 * and triple overtime, the Sunday and vacation premiums, ISR from tax bracket rows, the IMSS
 * contribution and the disability split. Each DiferenciaFechas call leaves its result in
 * MinutosIntermedios, which is read right after the call.
 */
#region "Directivas"
using System;
using System.Collections.Generic;
using System.Windows.Forms;
#endregion

namespace PribeZa
{
    /// <summary>
    /// Clase para generar la estructura y calcular la nomina de los empleados
    /// </summary>
    public partial class GenerarNomina : FormularioNomina
    {
        /// <summary>
        /// Metodo que carga los resultados de las Faltas y el calculos de las horas para los empleados que cumplen con las condiciones
        /// </summary>
        /// <param name="ClaveEmpleado">Recibe la Clave del Empleado sin formato</param>
        public void CalcularTotales(int ClaveEmpleado)
        {
            // There is no catch, so any exception from the loads, the conversions or the helpers
            // goes to the caller, and only the cursor is restored.
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Clears the shared disability fields to 1900-01-01 and -1 so no values from an
                // earlier run remain; the switch on TipoIncapacidad below only reaches a real case
                // if a call made in between sets these fields.
                IncapacidadCapturada = false;
                InicioIncapacidad = new DateTime(1900, 1, 1);
                FinIncapacidad = new DateTime(1900, 1, 1);
                TipoIncapacidad = -1;

                // These whole-period counters are filled by the loop over ListaFaltas and read by
                // the day, premium and disability sections.
                int Domingos = 0;
                int Vacaciones = 0;
                int Incapacidad = 0;
                int MinutosLaborados = 0;

                double ISR = 0;
                double IMSS = 0;
                double Asistencia = 0;
                double Puntualidad = 0;
                double SueldoDia = 0;

                // The criteria carry only the key; when Cargar returns no employee the whole
                // calculation is skipped, and no row in ListaEmpleados receives a result.
                EmpleadoInfo EmpleadoCriterios = new EmpleadoInfo();
                EmpleadoCriterios.ClaveEmpleado = ClaveEmpleado;
                List<EmpleadoInfo> lstEmpleadoInfo = new EmpleadoControl().Cargar(EmpleadoCriterios);
                if (lstEmpleadoInfo.Count > 0)
                {
                    ImpuestosControl ImpuestoControl = new ImpuestosControl();
                    ImpuestosInfo ImpuestosCriterios = new ImpuestosInfo();
                    ImpuestoControl.Cargar(ImpuestosCriterios);

                    ConfiguracionGeneralControl Control = new ConfiguracionGeneralControl();
                    ConfiguracionGeneralInfo Configuracion = new ConfiguracionGeneralInfo();
                    // Configuracion supplies PuntualDependeAsistencia, which decides whether an
                    // absence also cancels the punctuality bonus.
                    Configuracion = Control.Cargar();
                    // From here on EmpleadoCriterios is the loaded employee record, the source of
                    // SueldoDiario and of the perception keys passed to AsignarPercepciones.
                    EmpleadoCriterios = lstEmpleadoInfo[0];

                    #region -- Asignacion y Calculo Empleado --
                    // Attendance query: the employee key goes as text in MotivoExtra, Falta is
                    // set, and the range comes from the two pickers; the result is kept in the
                    // Asistencias field before the control and criteria are disposed.
                    AsistenciaNuevoInfo Criterios = new AsistenciaNuevoInfo();
                    Criterios.MotivoExtra = EmpleadoCriterios.ClaveEmpleado.ToString();
                    Criterios.Falta = true;
                    Criterios.InicioActividades = Convert.ToDateTime(dtpInicio.Value);
                    Criterios.FinActividades = Convert.ToDateTime(dtpFin.Value);
                    AsistenciaNuevoControl CAsistencia = new AsistenciaNuevoControl();
                    Asistencias = CAsistencia.Cargar(Criterios);
                    CAsistencia.Dispose();
                    Criterios.Dispose();
                    // A second employee query by the Claves text, limited to state "Activo", feeds
                    // ListaFaltasNuevo together with Asistencias to build the per-day rows walked
                    // below.
                    EmpleadoInfo Empleado = new EmpleadoInfo();
                    Empleado.Claves = EmpleadoCriterios.ClaveEmpleado.ToString();
                    Empleado.ClaveEmpleado = 0;
                    Empleado.NumeroEmpleado = 0;
                    Empleado.EstadoEmpresa = "Activo";
                    EmpleadoControl Control2 = new EmpleadoControl();
                    List<AsistenciaNuevoInfo> ListaFaltas = ListaFaltasNuevo(Control2.Cargar(Empleado), Asistencias);
                    // Empleado2 is the key of the group of rows being accumulated; starting at 0
                    // sends the first row into the change-of-employee branch, unless a row itself
                    // carries key 0.
                    int Empleado2 = 0;

                    // These minute accumulators cover the current employee group and are zeroed
                    // each time the key changes inside the loop.
                    int TotalHorasInterno = 0;
                    int TotalHoras = 0;

                    int TotalHorasExtra2 = 0;
                    int TotalHorasExtra = 0;
                    int TotalHorasLaboral = 0;
                    int TotalHorasLaboradas = 0;

                    int TotalMinutosAcumuladas = 0;
                    int TotalMinutosAcumuladas2 = 0;

                    int HorasExtraDif = 0;
                    int HorasLaboraloDif = 0;

                    double Sueldo = 0;
                    double MontoHoras = 0;
                    double PreIMSS = 0;
                    int Porcentaje2 = 0;

                    int ClaveHorario = 0;

                    // EsFalta1 counts rows marked EsFalta and is subtracted from paid days;
                    // EsFalta2 counts every row of the current group and is passed to TieneFalta.
                    int EsFalta1 = 0;
                    int EsFalta2 = 0;

                    TimeSpan DifTiempos = new TimeSpan();
                    TimeSpan DifTiempos2 = new TimeSpan();
                    TimeSpan TotHoras = new TimeSpan();

                    // Bonificacion holds the allowed lateness as a time of day on 1900-01-01, so
                    // it can be compared with a lateness built the same way.
                    DateTime Bonificacion = new DateTime(1900, 1, 1, 0, 0, 0);

                    // The lateness and absence flags are raised by any row of the group; after the
                    // loop their values decide both bonuses.
                    bool Retardo = false;
                    bool Faltap = false;
                    bool BonTemp = false;
                    bool BonAsis = false;

                    // Bonus amounts and types are copied from each row at the end of its pass, so
                    // after the loop they hold the last row's values.
                    double MontoEarly = 0;
                    double MontoBonAsis = 0;
                    string TipoBonEarlyEmpl = "";
                    string TipoBonoAsisEmpl = "";
                    // Redondeo is a minute threshold: when the leftover minutes of an hour reach
                    // it, the hour is paid in full, and 0 turns rounding off; e.g. Redondeo 30 and
                    // 150 minutes gives 150 % 60 = 30, paid as 3 hours.
                    int Redondeo = Properties.Settings.Default.Redondeo;
                    // TotalDomingos counts Sundays on rows not marked EsFalta and later decides
                    // whether the Sunday premium needs PagarPrima.
                    int TotalDomingos = 0;

                    foreach (AsistenciaNuevoInfo Revision in ListaFaltas)
                    {
                        // Both checks are case-sensitive substring tests, "Incapacidad"
                        // capitalised and "vacaciones" in lower case, so a row whose reason
                        // differs in case is counted as neither.
                        if (Revision.MotivoFalta.Contains("Incapacidad"))
                        {
                            Incapacidad++;
                        }
                        if (Revision.MotivoFalta.Contains("vacaciones"))
                        {
                            Vacaciones++;
                        }

                        if (!Revision.EsFalta)
                        {
                            if (Revision.InicioActividades.DayOfWeek == DayOfWeek.Sunday)
                            {
                                TotalDomingos++;
                            }
                        }

                        #region -- Asignacion Horas --
                        // HoraInicioElec, midnight of 1900-01-01, is the start for every
                        // DiferenciaFechas call in this pass, and HoraRetardo stays equal to it
                        // unless a positive remainder moves it.
                        int TiempoElecDif = 0;
                        int TiemposEnDif = 0;
                        DateTime HoraInicioElec = new DateTime(1900, 1, 1, 0, 0, 0);
                        DateTime HoraRetardo = new DateTime(1900, 1, 1, 0, 0, 0);

                        DiferenciaFechas(HoraInicioElec, Revision.TiempoExtraLaboral);
                        HorasExtraDif += MinutosIntermedios;
                        DiferenciaFechas(HoraInicioElec, Revision.TiempoAcumuladoLaboral);
                        HorasLaboraloDif += MinutosIntermedios;
                        // TiempoElecDif starts as the meal time and has worked, paid overtime,
                        // accumulated and permission time taken off; e.g. 90 meal minutes less 30
                        // worked and nothing else leaves 60, so HoraRetardo becomes 01:00 on the
                        // base date.
                        DiferenciaFechas(HoraInicioElec, Revision.TiempoComida);
                        TiempoElecDif = MinutosIntermedios;

                        DiferenciaFechas(HoraInicioElec, Revision.TotalLaboradas);
                        // Rows with Motivo 2 leave TiemposEnDif at 0.
                        if (Revision.Motivo != 2)
                            TiemposEnDif = MinutosIntermedios;

                        TiempoElecDif -= MinutosIntermedios;
                        DiferenciaFechas(HoraInicioElec, Revision.HorasLaborales);
                        if (Revision.Motivo != 2)
                            TiemposEnDif -= MinutosIntermedios;
                        DiferenciaFechas(HoraInicioElec, Revision.ExtraPagadas);
                        TiempoElecDif -= MinutosIntermedios;
                        DiferenciaFechas(HoraInicioElec, Revision.HorasAcumuladas);
                        TiempoElecDif -= MinutosIntermedios;
                        DiferenciaFechas(HoraInicioElec, Revision.HorasPermiso);
                        TiempoElecDif -= MinutosIntermedios;
                        if (TiempoElecDif > 0)
                        {
                            HoraRetardo = HoraInicioElec.AddMinutes(TiempoElecDif);
                        }

                        DiferenciaFechas(Revision.HorasLaborales, Revision.TotalLaboradas);
                        Bonificacion = Revision.MinutosBonificacion;
                        // When InicioActividades is later than HoraInicio, the gap is turned into
                        // a time on the base date and compared with Bonificacion; a 12-minute gap
                        // against a 10-minute allowance sets Retardo, and an 8-minute gap does
                        // not.
                        if (DateTime.Compare(Revision.InicioActividades, Revision.HoraInicio) > 0)
                        {
                            DiferenciaFechas(Revision.InicioActividades, Revision.HoraInicio);
                            DateTime FechaInicioMenor = new DateTime(1900, 1, 1, 0, 0, 0).AddMinutes(MinutosIntermedios);

                            if (DateTime.Compare(FechaInicioMenor, Bonificacion) > 0)
                            {
                                Retardo = true;
                            }
                        }
                        // A row already flagged as late sets the group flag whatever its times
                        // show.
                        if (Revision.Retardo)
                        {
                            Retardo = true;
                        }
                        if (Revision.Falta || Revision.EsFalta)
                        {
                            Faltap = true;
                        }
                        // The settlement block runs when the key changes, except at the first row,
                        // where no earlier group exists; the row that triggers it is then counted
                        // into the new group.
                        if (Empleado2 != Revision.ClaveEmpleado)
                        {
                            if (!(ListaFaltas.IndexOf(Revision) == 0))
                            {
                                bool CalcularBonos = true;
                                if (CalcularBonos)
                                {
                                    // The punctuality amount stays only when the bonus is enabled,
                                    // there was no lateness, and either TieneFalta finds no
                                    // absence or the setting does not tie punctuality to
                                    // attendance.
                                    if (Retardo || !BonTemp)
                                    {
                                        MontoEarly = 0;
                                    }
                                    else
                                    {
                                        if (!TieneFalta(EsFalta2, Empleado2, ClaveHorario) || !Configuracion.PuntualDependeAsistencia)
                                        {
                                            PreIMSS += MontoEarly;
                                        }
                                        else
                                        {
                                            MontoEarly = 0;
                                        }
                                    }
                                    // The attendance amount needs the bonus enabled, no absence
                                    // flag in the group and no absence found by TieneFalta; unlike
                                    // punctuality it ignores the setting.
                                    if (Faltap || !BonAsis)
                                    {
                                        MontoBonAsis = 0;
                                    }
                                    else
                                    {
                                        if (!TieneFalta(EsFalta2, Empleado2, ClaveHorario))
                                        {
                                            PreIMSS += MontoBonAsis;
                                        }
                                        else
                                        {
                                            MontoBonAsis = 0;
                                        }
                                    }
                                }

                                /* Calculo HorasExtra */
                                if (Redondeo > 0 && TotalHorasLaboral % 60 >= Redondeo)
                                    MontoHoras = (TotalHorasLaboral / 60 + 1) * Sueldo;
                                else
                                    MontoHoras = ((TotalHorasLaboral / 60) * Sueldo) + (TotalHorasLaboral % 60 * (Sueldo / 60));

                                // Minutes are split by integer division; e.g. 130 minutes with
                                // Redondeo 0 pays 2 × Sueldo plus 10 × Sueldo / 60, and with
                                // Redondeo 10 pays 3 × Sueldo.
                                PreIMSS += MontoHoras;

                                if (Redondeo > 0 && TotalHorasLaboradas % 60 >= Redondeo)
                                    MontoHoras = (TotalHorasLaboradas / 60 + 1) * (Sueldo * Porcentaje2 / 100);
                                else
                                    MontoHoras = ((TotalHorasLaboradas / 60) * (Sueldo * Porcentaje2 / 100)) + (TotalHorasLaboradas % 60 * (Sueldo * Porcentaje2 / 100 / 60));

                                // Paid overtime uses the same rounding at Sueldo raised by
                                // Porcentaje2 percent, e.g. 150 gives 1.5 × Sueldo per hour.
                                PreIMSS += MontoHoras;

                                /* Calculo Horas Acumuladas */
                                if (Redondeo > 0 && TotalMinutosAcumuladas % 60 >= Redondeo)
                                {
                                    MontoHoras = (TotalMinutosAcumuladas / 60 + 1) * Sueldo;
                                }
                                else
                                {
                                    MontoHoras = (TotalMinutosAcumuladas / 60 * Sueldo) + (TotalMinutosAcumuladas % 60 * (Sueldo / 60));
                                }
                                // Accumulated hours are priced at the plain Sueldo with the same
                                // rounding rule.
                                PreIMSS += MontoHoras;

                                /* Reinicia cuando cambio de empleado */
                                TotalHorasInterno = 0;
                                // Zeroes every group accumulator and flag so the next employee
                                // starts clean, since all of these are declared outside the loop.
                                TotalHoras = 0;
                                TotalHorasLaboradas = 0;
                                TotalMinutosAcumuladas = 0;
                                TotalMinutosAcumuladas2 = 0;
                                TotalHorasExtra2 = 0;
                                TotalHorasLaboral = 0;
                                EsFalta2 = 0;
                                EsFalta1 = 0;
                                HorasExtraDif = 0;
                                HorasLaboraloDif = 0;
                                TotalHorasExtra = 0;

                                Retardo = false;
                                Faltap = false;
                                PreIMSS = 0;
                            }

                            // Remembers the new group's key and schedule; the ClaveHorario left
                            // after the loop picks the rest days counted below.
                            Empleado2 = Revision.ClaveEmpleado;
                            ClaveHorario = Revision.ClaveHorario;

                            if (Revision.EsFalta)
                            {
                                EsFalta1++;
                            }
                            // Subtracting the two DateTime values gives the time worked beyond the
                            // scheduled hours, and only when there is a surplus.
                            if (Revision.TotalHoras > Revision.HorasLaborales)
                            {
                                DifTiempos = Revision.TotalHoras - Revision.HorasLaborales;
                            }

                            // TotHoras adds the surplus to how far HoraRetardo moved from the
                            // base, and is used below when TiempoElecDif is not positive.
                            DifTiempos2 = HoraRetardo - HoraInicioElec;
                            TotHoras = DifTiempos + DifTiempos2;

                            // Only the Minutes component of the surplus is added, so a surplus of
                            // 1 h 20 min adds 20.
                            TiempoElecDif += DifTiempos.Minutes;
                            DifTiempos = new TimeSpan();
                            DifTiempos2 = new TimeSpan();
                            EsFalta2++;
                        }
                        else
                        {
                            if (Revision.EsFalta)
                            {
                                EsFalta1++;
                            }
                            if (Revision.TotalHoras > Revision.HorasLaborales)
                            {
                                DifTiempos = Revision.TotalHoras - Revision.HorasLaborales;
                            }

                            // Same surplus handling as in the change-of-employee branch, for rows
                            // that continue the current group.
                            TiempoElecDif += DifTiempos.Minutes;

                            DifTiempos2 = HoraRetardo - HoraInicioElec;
                            TotHoras = DifTiempos + DifTiempos2;

                            TiempoElecDif += DifTiempos.Minutes;
                            DifTiempos = new TimeSpan();
                            DifTiempos2 = new TimeSpan();
                            EsFalta2++;
                        }
                        //Minutos..
                        DiferenciaFechas(HoraInicioElec, Revision.TiempoComida);
                        // From here each row adds its own minutes to the group totals whichever
                        // branch ran above.
                        TotalHorasInterno += MinutosIntermedios;

                        DiferenciaFechas(HoraInicioElec, Revision.TiempoExcedente);
                        TotalHorasExtra += MinutosIntermedios;

                        DiferenciaFechas(HoraInicioElec, Revision.HorasLaborales);
                        TotalHoras += MinutosIntermedios;

                        // Both branches add the row's MinutosLaborales, so only rows with Motivo 2
                        // are left out of TotalHorasLaboral.
                        if (Revision.TotalLaboradas > Revision.HorasLaborales)
                        {
                            if (Revision.Motivo != 2)
                            {
                                DiferenciaFechas(HoraInicioElec, Revision.HorasLaborales);
                                TotalHorasLaboral += Revision.MinutosLaborales;
                            }
                        }
                        else
                        {
                            if (Revision.Motivo != 2)
                            {
                                DiferenciaFechas(HoraInicioElec, Revision.TotalLaboradas);
                                TotalHorasLaboral += Revision.MinutosLaborales;
                            }
                        }

                        DiferenciaFechas(HoraInicioElec, Revision.ExtraPagadas);
                        // TotalHorasLaboradas, paid overtime minutes, is also the figure that
                        // decides double and triple overtime after the loop.
                        TotalHorasLaboradas += MinutosIntermedios;

                        DiferenciaFechas(HoraInicioElec, Revision.HorasAcumuladas);
                        TotalMinutosAcumuladas += MinutosIntermedios;

                        DiferenciaFechas(HoraInicioElec, Revision.HorasPermiso);
                        TotalMinutosAcumuladas2 += MinutosIntermedios;

                        DiferenciaFechas(HoraInicioElec, Revision.TotalLaboradas);

                        // A positive remainder is taken as is; otherwise TotHoras is turned into
                        // minutes from its Hours and Minutes parts, leaving out any whole days.
                        if (TiempoElecDif > 0)
                        {
                            TotalHorasExtra2 += TiempoElecDif;
                        }
                        else
                        {
                            TotalHorasExtra2 = TotalHorasExtra2 + TotHoras.Hours * 60 + TotHoras.Minutes;
                        }

                        TotHoras = new TimeSpan();

                        // Hourly pay, overtime percentage and bonus settings are refreshed from
                        // this row, so the next settlement prices the group with its last row's
                        // values.
                        Sueldo = Revision.Sueldo;
                        Porcentaje2 = Revision.PorcentajeExtra;
                        Bonificacion = Revision.MinutosBonificacion;
                        BonTemp = Revision.RecibeBonoTemprano;
                        BonAsis = Revision.RecibeBonoAsistencia;
                        Bonificacion = Revision.MinutosBonificacion;
                        TipoBonoAsisEmpl = Revision.TipoBonoAsistencia;
                        TipoBonEarlyEmpl = Revision.TipoBonoTemprano;
                        MontoEarly = Revision.MontoBonoTemprano;
                        MontoBonAsis = Revision.MontoBonoAsistencia;
                        #endregion
                    }
                    #endregion

                    #region -- Calculo de Dias --
                    // Loads the schedule's day rows with Dia -1 and counts those with Descanso
                    // above 0 as rest days per week.
                    TiemposHorariosControl TiempoHorarioControl = new TiemposHorariosControl();
                    TiemposHorarioInfo TiempoHorarioCriterios = new TiemposHorarioInfo();
                    TiempoHorarioCriterios.ClaveHorario = ClaveHorario;
                    TiempoHorarioCriterios.Dia = -1;

                    List<TiemposHorarioInfo> TiempoHorarioCol = TiempoHorarioControl.Cargar(TiempoHorarioCriterios);
                    int DiasDescanso = 0;
                    foreach (var itemTiempoHorario in TiempoHorarioCol)
                    {
                        if (itemTiempoHorario.Descanso > 0)
                        {
                            DiasDescanso += 1;
                        }
                    }
                    TimeSpan QuincenaDias = new TimeSpan();
                    // The range includes the time parts of both pickers, and only whole days
                    // count.
                    QuincenaDias = dtpFin.Value - dtpInicio.Value;

                    // QuincenaDias.Days / 7 is integer division before it becomes a double, so 14
                    // days gives 2 weeks and 13 days gives 1.
                    double DiasPeriodo = QuincenaDias.Days / 7;
                    int DiasInt = (int)DiasPeriodo;
                    DiasDescanso = DiasDescanso * DiasInt;
                    // Paid days are rows plus rest days plus one, less absences, capped at
                    // txtDias; e.g. 12 rows, 2 rest days and 1 absence give 14, and with txtDias
                    // 15 it stays 14; text that is not a number throws.
                    double Dias = (ListaFaltas.Count + DiasDescanso + 1) - EsFalta1;
                    if (Dias > Convert.ToDouble(txtDias.Text))
                    {
                        Dias = Convert.ToDouble(txtDias.Text);
                    }

                    SueldoDia = EmpleadoCriterios.SueldoDiario;
                    // Base pay is the employee's daily salary times the paid days.
                    double SueldoTotal = SueldoDia * Dias;
                    #endregion

                    #region -- Calculo HorasExtra --
                    double HorasRealesExtra = 0;
                    double HorasRealesExtra2 = 0;
                    double MontoHoraExtraDoble = 0;
                    double MontoHoraExtraTriple = 0;

                    // Overtime is paid only when the employee has PagarTiempoExtra and there are
                    // paid overtime minutes; MinutosLaborados, despite its name, holds whole
                    // hours.
                    if (lstEmpleadoInfo[0].PagarTiempoExtra > 0 && TotalHorasLaboradas > 0)
                    {
                        MinutosLaborados = TotalHorasLaboradas / 60;
                        if (MinutosLaborados <= 18)
                        {
                            // The hourly rate is SueldoDia / 8; e.g. SueldoDia 400 and 20 hours
                            // give 18 × 50 × 2 = 1800 double and 2 × 50 × 3 = 300 triple.
                            MontoHoraExtraDoble = (SueldoDia / 8) * MinutosLaborados * 2;
                            HorasRealesExtra = MinutosLaborados;
                        }
                        else
                        {
                            double Exceso = (MinutosLaborados - 18);
                            double TipoEx = 18;

                            HorasRealesExtra = TipoEx;
                            HorasRealesExtra2 = Exceso;
                            MontoHoraExtraDoble = (SueldoDia / 8) * TipoEx * 2;
                            MontoHoraExtraTriple = (SueldoDia / 8) * Exceso * 3;
                        }
                    }
                    #endregion

                    //Calculo Domingos y Prima
                    double MontoPrimaDominical = 0;
                    double PrimaDominical = 0;
                    DateTime Fin = dtpFin.Value;

                    // Counts every Sunday from start to end inclusive, whether or not it was
                    // worked; the pickers' time parts take part in the comparison.
                    for (var dtInicio = dtpInicio.Value; dtInicio <= Fin; dtInicio = dtInicio.AddDays(1))
                    {
                        if (dtInicio.DayOfWeek == DayOfWeek.Sunday)
                        {
                            Domingos++;
                        }
                    }
                    //Calculo Prima
                    if (Domingos > 0)
                    {
                        // One daily salary per Sunday; e.g. 2 Sundays at 400 give 800, and the 25
                        // % premium is 200.
                        MontoPrimaDominical = SueldoDia * Domingos;
                    }
                    // When a Sunday was worked the premium also needs PagarPrima; when none was,
                    // the premium is computed anyway.
                    if (TotalDomingos > 0)
                    {
                        if (lstEmpleadoInfo[0].PagarPrima > 0)
                        {
                            PrimaDominical = MontoPrimaDominical * 0.25;
                        }
                    }
                    else
                    {
                        PrimaDominical = MontoPrimaDominical * 0.25;
                    }

                    bool PuntualidadGravada = false;
                    bool AsistenciaGravada = false;
                    // The bonuses keep the conditions a change of employee applies above. The
                    // period has an absence when one of its rows is one (Faltap), or else when
                    // TieneFalta counts one; once, for both.
                    bool FaltaBonos = Faltap || ((BonTemp || BonAsis) && TieneFalta(EsFalta2, Empleado2, ClaveHorario));
                    // Punctuality pays the last row's MontoBonoTemprano and counts as taxable when
                    // its type contains "Monetario".
                    if (BonTemp && !Retardo && (!FaltaBonos || !Configuracion.PuntualDependeAsistencia))
                    {
                        Puntualidad = MontoEarly;
                        if (TipoBonEarlyEmpl.Contains("Monetario"))
                        {
                            PuntualidadGravada = true;
                        }
                    }
                    // Attendance pays the last row's MontoBonoAsistencia and is taxable on the
                    // same "Monetario" test.
                    if (BonAsis == true && !FaltaBonos)
                    {
                        Asistencia = MontoBonAsis;
                        if (TipoBonoAsisEmpl.Contains("Monetario"))
                        {
                            AsistenciaGravada = true;
                        }
                    }

                    CuotaImssInfo CuoteImssInfo = new CuotaImssInfo();
                    CuotaImssControl CimssControl = new CuotaImssControl();

                    // The first quota row is used; when none is returned the empty criteria object
                    // stays in use for the IMSS and premium limits.
                    List<CuotaImssInfo> lstCuotaImssInfo = CimssControl.Cargar(CuoteImssInfo);

                    if (lstCuotaImssInfo.Count > 0)
                    {
                        CuoteImssInfo = lstCuotaImssInfo[0];
                    }

                    ImpuestosCriterios = new ImpuestosInfo();
                    ImpuestosCriterios.Tipo = 2;
                    ImpuestoControl = new ImpuestosControl();
                    ImpuestoControl.Cargar(ImpuestosCriterios);
                    // These Tipo 2 rows are the tax brackets searched for both the rate and the
                    // salary credit.
                    List<ImpuestosInfo> lstImpuestosInfo = ImpuestoControl.Cargar(ImpuestosCriterios);

                    #region - Calculo del ISR -
                    // SBC is a 30-day base built from the daily salary and is the figure capped
                    // for IMSS below.
                    double SBC = SueldoDia * 30;
                    double BGRV = 0;
                    int DiasVacaciones = 0;
                    double MontoVacaciones = 0;
                    double PrimaVacacional = 0;
                    double PrimaDominicalEncontrada = 0;

                    // The Sunday premium's exempt part is capped at CuoteImssInfo.Salario; e.g. a
                    // premium of 200 with Salario 150 exempts 150.
                    if (PrimaDominical > CuoteImssInfo.Salario)
                    {
                        PrimaDominicalEncontrada = CuoteImssInfo.Salario;
                    }
                    else
                    {
                        PrimaDominicalEncontrada = PrimaDominical;
                    }

                    // Vacation days are paid at the daily salary with a 25 % premium on that
                    // amount.
                    if (Vacaciones > 0) //Prima Vacacional
                    {
                        MontoVacaciones = SueldoDia * Vacaciones;
                        PrimaVacacional = MontoVacaciones * 0.25;
                    }

                    // BGRV is the 30-day taxable base: salary, double overtime, Sunday pay and
                    // premium, vacation pay and premium, less the exempt premium.
                    BGRV = (SueldoDia * 30) + MontoHoraExtraDoble + MontoPrimaDominical + PrimaDominical + MontoVacaciones + PrimaVacacional - PrimaDominicalEncontrada;

                    double CuotaFija = 0;
                    double Porcentaje = 0;
                    double LimiteInferior = 0;
                    double CreditoSalarioM = 0;
                    double IRSmensual = 0;
                    double IRSRetenido = 0;
                    double CASDevengado = 0;
                    double Subsidio = 0;

                    // Both ranges include their limits; when several rows match the last one wins,
                    // and when none matches the values stay 0.
                    foreach (ImpuestosInfo ImpuestoCriterios in lstImpuestosInfo)
                    {
                        if (BGRV >= ImpuestoCriterios.LimiteInferior && BGRV <= ImpuestoCriterios.LimiteSuperior)
                        {
                            CuotaFija = ImpuestoCriterios.CuotaFija;
                            Porcentaje = ImpuestoCriterios.Porcentaje;
                            LimiteInferior = ImpuestoCriterios.LimiteInferior;
                        }
                        if (BGRV >= ImpuestoCriterios.IngresoDesde && BGRV <= ImpuestoCriterios.IngresoHasta)
                        {
                            CreditoSalarioM = ImpuestoCriterios.CreditoSalario;
                        }
                    }
                    //Calcularemos el ISR Mensual
                    IRSmensual = ((BGRV - LimiteInferior) * (Porcentaje / 100)) + CuotaFija;
                    double ISRMensualCalculado = CreditoSalarioM - IRSmensual;

                    // A negative result is tax to withhold, prorated as Dias / 30, so 500 over 15
                    // days gives ISR 250; otherwise the result becomes subsidy, prorated the same
                    // way.
                    if (ISRMensualCalculado < 0)
                    {
                        IRSRetenido = (ISRMensualCalculado * -1);
                        CASDevengado = 0;
                        ISR = IRSRetenido / 30 * Dias;
                    }
                    else
                    {
                        IRSRetenido = 0;
                        CASDevengado = ISRMensualCalculado;
                        Subsidio = CASDevengado / 30 * Dias;
                    }
                    #endregion

                    #region Operacion
                    double PreIMSSCalculado = 0;
                    double TotalIMSS = 0;
                    double OperacionM = 0;
                    double Operacion = 0;
                    double Operacion2 = 0;

                    // IMSS is worked out only when the social security number differs from the
                    // empty string; a null value also passes this test.
                    if (lstEmpleadoInfo[0].SeguroSocial != string.Empty)
                    {
                        // The base is capped at 25 times Salario over 30 days, and the part above
                        // 3 times Salario over 30 days is charged at ExcedenteEspecie percent;
                        // e.g. Salario 100 and SBC 12000 leave 3000 above 9000.
                        OperacionM = 25 * CuoteImssInfo.Salario * 30;
                        if (SBC > OperacionM)
                        {
                            PreIMSSCalculado = OperacionM;
                        }
                        else
                        {
                            PreIMSSCalculado = SBC;
                        }
                        Operacion = CuoteImssInfo.Salario * 3 * 30;
                        if (PreIMSSCalculado > Operacion)
                        {
                            Operacion2 = (PreIMSSCalculado - Operacion) * (CuoteImssInfo.ExcedenteEspecie / 100);
                        }
                        //Calculo del IMSS
                        IMSS = Operacion2 + PreIMSSCalculado * ((CuoteImssInfo.Prestaciones + CuoteImssInfo.Pensionados + CuoteImssInfo.Invalidez + CuoteImssInfo.Vejez) / 100);
                        TotalIMSS = IMSS / 30 * Dias;
                    }
                    #endregion

                    #region -- Calculo de Incapacidad --
                    double MontoIncapacidadIMSS = 0;
                    double MontoIncapacidadPatron = 0;
                    TimeSpan Ventanilla = new TimeSpan();
                    int DiasIncapacidadPatron = 0;
                    int DiasIncapacidadIMMS = 0;

                    // Disability is paid only with disability days and a social security number;
                    // TipoIncapacidad picks the rule, and any other value leaves every amount at
                    // 0.
                    if (Incapacidad > 0 && lstEmpleadoInfo[0].SeguroSocial != string.Empty)
                    {
                        switch (TipoIncapacidad)
                        {
                            case 0:
                                // Type 0 pays each disability day at the full daily salary as the
                                // IMSS amount.
                                DiasIncapacidadIMMS = Incapacidad;
                                MontoIncapacidadIMSS = SueldoDia * Incapacidad;
                                break;
                            case 1:
                                // Type 1 needs more than 210 days from FechaIngreso to the period
                                // start; otherwise Incapacidad is set to 0 and nothing is paid.
                                Ventanilla = dtpInicio.Value - lstEmpleadoInfo[0].FechaIngreso;
                                if (Ventanilla.Days > 210)
                                {
                                    DiasIncapacidadIMMS = Incapacidad;
                                    MontoIncapacidadIMSS = SueldoDia * Incapacidad;
                                }
                                else
                                {
                                    Incapacidad = 0;
                                }
                                break;
                            case 2:
                                // Type 2 needs more than 30 days of service and pays 60 % of the
                                // daily salary; the first three days of a leave are the
                                // employer's.
                                Ventanilla = dtpInicio.Value.Date - lstEmpleadoInfo[0].FechaIngreso.Date;
                                if (Ventanilla.Days > 30)
                                {
                                    // A leave that began more than three days before the period
                                    // has used up its employer days, so every day here goes to
                                    // IMSS.
                                    if (InicioIncapacidad.AddDays(3).Date < dtpInicio.Value.Date)
                                    {
                                        DiasIncapacidadIMMS = Incapacidad;
                                        MontoIncapacidadIMSS = SueldoDia * Incapacidad * 0.6;
                                    }
                                    else
                                    {
                                        // A leave starting inside the period with its third day
                                        // after that before the end takes 3 employer days, e.g. 5
                                        // days at 400 give 720 employer and 480 IMSS.
                                        if (InicioIncapacidad.Date >= dtpInicio.Value.Date && InicioIncapacidad.AddDays(3).Date < dtpFin.Value.Date)
                                        {
                                            DiasIncapacidadPatron = 3;
                                            MontoIncapacidadPatron = SueldoDia * 3 * 0.6;
                                            DiasIncapacidadIMMS = Incapacidad - 3;
                                            MontoIncapacidadIMSS = SueldoDia * DiasIncapacidadIMMS * 0.6;
                                        }
                                        else if (InicioIncapacidad.Date < dtpInicio.Value.Date)
                                        {
                                            // The leave began one or two days before the period,
                                            // so only the rest of its three employer days fall here.
                                            if (InicioIncapacidad.Date.AddDays(1) == dtpInicio.Value.Date)
                                            {
                                                DiasIncapacidadPatron = 2;
                                                MontoIncapacidadPatron = SueldoDia * 2 * 0.6;
                                                DiasIncapacidadIMMS = Incapacidad - DiasIncapacidadPatron;
                                                MontoIncapacidadIMSS = SueldoDia * DiasIncapacidadIMMS * 0.6;
                                            }
                                            else if (InicioIncapacidad.Date.AddDays(2) == dtpInicio.Value.Date)
                                            {
                                                DiasIncapacidadPatron = 1;
                                                MontoIncapacidadPatron = SueldoDia * 0.6;
                                                DiasIncapacidadIMMS = Incapacidad - DiasIncapacidadPatron;
                                                MontoIncapacidadIMSS = SueldoDia * DiasIncapacidadIMMS * 0.6;
                                            }
                                        }
                                        else if (InicioIncapacidad.Date.AddDays(2) < dtpFin.Value.Date)
                                        {
                                            DiasIncapacidadPatron = 2;
                                            MontoIncapacidadPatron = SueldoDia * 2 * 0.6;
                                            DiasIncapacidadIMMS = 0;
                                            MontoIncapacidadIMSS = 0;
                                        }
                                        else if (InicioIncapacidad.Date.AddDays(1) < dtpFin.Value.Date)
                                        {
                                            DiasIncapacidadPatron = 1;
                                            MontoIncapacidadPatron = SueldoDia * 0.6;
                                            DiasIncapacidadIMMS = 0;
                                            MontoIncapacidadIMSS = 0;
                                        }
                                    }
                                }
                                else
                                {
                                    // Less than 30 days of service leaves type 2 with no IMSS days
                                    // and no amounts.
                                    DiasIncapacidadIMMS = 0;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    #endregion

                    #region -- Guardar en base de datos --
                    // The result carries the intermediate tax and IMSS figures as well as the
                    // totals, so each step can be checked from the stored row.
                    NominaCalculoInfo CalculoInformacion = new NominaCalculoInfo();

                    CalculoInformacion.ClaveEmpleado = ClaveEmpleado;
                    CalculoInformacion.SueldoTotal = SueldoTotal;
                    CalculoInformacion.Dias = Dias;
                    CalculoInformacion.DiasDomingo = Domingos;
                    CalculoInformacion.MontoDomingo = MontoPrimaDominical;

                    CalculoInformacion.PreIMSS = PreIMSSCalculado;
                    CalculoInformacion.IMSS = IMSS;
                    CalculoInformacion.TotalIMSS = TotalIMSS;

                    CalculoInformacion.OperacionIMSS2 = Operacion2;
                    CalculoInformacion.OperacionIMSS = Operacion;
                    CalculoInformacion.SBC = SBC;
                    CalculoInformacion.OperacionSBC = OperacionM;
                    CalculoInformacion.Subsidio = Subsidio;

                    CalculoInformacion.CASDev = CASDevengado;
                    CalculoInformacion.IRSRet = IRSRetenido;
                    CalculoInformacion.ISR113 = IRSmensual;

                    CalculoInformacion.ISR = ISR;
                    CalculoInformacion.Operacion = ISRMensualCalculado;
                    CalculoInformacion.BGRV = BGRV;
                    CalculoInformacion.LimiteInferior = LimiteInferior;
                    CalculoInformacion.Porcentaje = Porcentaje;
                    CalculoInformacion.CuotaFija = CuotaFija;
                    CalculoInformacion.CAS = CreditoSalarioM;
                    CalculoInformacion.PrimaDominicalE = PrimaDominicalEncontrada;
                    CalculoInformacion.PrimaVacacional = PrimaVacacional;
                    CalculoInformacion.DiasVacaciones = DiasVacaciones;
                    CalculoInformacion.MontoVacaciones = MontoVacaciones;
                    CalculoInformacion.SueldoDiario = SueldoDia;
                    CalculoInformacion.Asistencia = Asistencia;
                    CalculoInformacion.AsistenciaGravada = AsistenciaGravada;
                    CalculoInformacion.Puntualidad = Puntualidad;
                    CalculoInformacion.PuntualidadGravada = PuntualidadGravada;
                    CalculoInformacion.PrimaDominical = PrimaDominical;
                    CalculoInformacion.TotalHorasExtraDobles = MontoHoraExtraDoble;
                    CalculoInformacion.TotalHorasExtraTriples = MontoHoraExtraTriple;
                    CalculoInformacion.HorasExtraDobles = HorasRealesExtra;
                    CalculoInformacion.HorasExtraTriples = HorasRealesExtra2;

                    CalculoInformacion.TipoIncapacidad = TipoIncapacidad;
                    CalculoInformacion.MontoIncapacidadIMSS = MontoIncapacidadIMSS;
                    CalculoInformacion.MontoIncapacidadPatron = MontoIncapacidadPatron;
                    CalculoInformacion.DiasIncapacidadPatron = DiasIncapacidadPatron;
                    CalculoInformacion.DiasIncapacidadIMMS = DiasIncapacidadIMMS;

                    // AsignarPercepciones receives the result with the employee's perception key,
                    // internal key and concept.
                    AsignarPercepciones(CalculoInformacion, ClaveEmpleado, EmpleadoCriterios.ClavePercepcion, EmpleadoCriterios.ClaveInterna, EmpleadoCriterios.Concepto);

                    // Every row of ListaEmpleados with this key gets the result; when none
                    // matches, the calculation is not kept here.
                    foreach (EmpleadosPlantillaInfo Empleados in ListaEmpleados)
                    {
                        if (Empleados.ClaveEmpleado == ClaveEmpleado)
                        {
                            Empleados.Calculos = CalculoInformacion;
                        }
                    }
                    #endregion
                }
            }
            finally
            {
                // Restores the default cursor also when an exception leaves the method.
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
