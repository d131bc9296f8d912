/*
 * Builds, for the period set in the dtpInicio and dtpFin pickers, a row for each employee-day that
 * is an absence, a holiday or a covered full-day permit, and merges those rows into the given
 * attendance rows. ListaFaltasNuevo walks each employee day by day. For each day it asks
 * CalcularHorario which rotation of the schedule applies, loads that day's schedule times, and
 * decides the reason from records, BuscarPermiso and sanction lookups. CalcularHorario also stores
 * the late and absence minute thresholds in form fields, which the employer-sanction branch reads
 * afterwards, so it must run for a day before that branch.
 */
using System.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using BarcodeLib;
namespace PribeZa
{
    public partial class Nominas : FormularioNomina
    {
        /// <summary>
        /// Returns absence-type rows interleaved with the asistencias rows. The merge at the end
        /// expects asistencias grouped by ClaveEmpleado and ordered by InicioActividades within
        /// each group. Only employees in empleadosReporte get generated rows.
        /// </summary>
        private List<AsistenciaNuevoInfo> ListaFaltasNuevo(List<EmpleadoInfo> empleadosReporte, List<AsistenciaNuevoInfo> asistencias)
        {
            List<AsistenciaNuevoInfo> ListaFaltas = new List<AsistenciaNuevoInfo>();
            // Reasons by position: 0 no start recorded, 1 no end recorded, 2 accumulated lates, 3
            // late start. Entries 4 and 5 are prefixes that get the sanction or permit text
            // appended.
            string[] motivosFalta = { "No registró inicio de actividades", "No registró fin de actividades", "Retardos acumulados", 
                                          "Inicio de actividades fuera de tiempo", "Por sanción: ", "Por permiso: ", "Dia de descanso"};
            /********Control General de Fechas*********/
            System.DateTime FechaInicio = Convert.ToDateTime(dtpInicio.Value);
            System.DateTime FechaFin = Convert.ToDateTime(dtpFin.Value);
            // Set when a paid, incapacity or vacation permit covers the day, so the day yields a
            // row without being an absence; it is copied to TienePermiso.
            bool dia_completo = false;
            /********Registros que no fueron validados*********/
            List<RegistroInfo> registrosNoValidados = new List<RegistroInfo>();
            // First pass: loads each employee's records with TipoEvento 0 for the whole period
            // into one shared list, with the JustificacionI fields of the filter carrying the
            // period start and end. The day loop searches this list instead of querying each day.
            foreach (EmpleadoInfo emp in empleadosReporte)
            {
                RegistroInfo registroFiltrado = new RegistroInfo();
                registroFiltrado.ClaveEmpleado = emp.ClaveEmpleado;
                registroFiltrado.TipoEvento = 0;
                registroFiltrado.JustificacionI.FechaHoraReal = FechaInicio;
                registroFiltrado.JustificacionI.FechaActualizacion = FechaFin;
                RegistroControl registroControl = new RegistroControl();
                List<RegistroInfo> registrosNoValidadosActual = registroControl.Cargar(registroFiltrado);
                registroFiltrado.Dispose();
                registroControl.Dispose();
                foreach (RegistroInfo registroActual in registrosNoValidadosActual)
                {
                    registrosNoValidados.Add(registroActual);
                    registroActual.Dispose();
                }
            }
            // Second pass: a do-while over each day from dtpInicio to dtpFin, both ends included,
            // so at least one day is evaluated even if the end precedes the start. FechaInicio is
            // reset here and then follows FechaTemporal, so it always holds the day being
            // evaluated.
            foreach (EmpleadoInfo EmpleadoActual in empleadosReporte)
            {
                FechaInicio = Convert.ToDateTime(dtpInicio.Value);
                FechaFin = Convert.ToDateTime(dtpFin.Value);
                DateTime FechaTemporal = FechaInicio;
                int claveHorario;
                // diasTrabajados counts late days in the employer-sanction branch and is compared
                // with RetardosFalta; days flagged both late and absent reset it. It and
                // faltasRetardo start at zero for each employee.
                int diasTrabajados = 0;
                int faltasRetardo = 0;
                bool esFalta, esDiaFeriado;
                string MotivoFalta;
                do
                {
                    esFalta = false;
                    dia_completo = false;
                    esDiaFeriado = false;
                    MotivoFalta = "";
                    /********CONTROL DE CALCULO DE HORARIOS Y TIEMPOS POR HORARIOS*********/
                    if (FechaTemporal < EmpleadoActual.FechaActualizarHorario)
                    {
                        claveHorario = EmpleadoActual.ClaveHorarioAnterior;
                    }
                    else
                    {
                        claveHorario = EmpleadoActual.ClaveHorario;
                    }
                    // Besides the rotation number, this call stores MinutosRetardo and
                    // MinutosFalta for claveHorario; the employer-sanction branch below compares
                    // against them, so they must come from this day's schedule.
                    int NumeroHorario = CalcularHorario(claveHorario, FechaTemporal, EmpleadoActual.ClaveEmpleado);
                    TiemposHorarioInfo tiemposF = new TiemposHorarioInfo();
                    tiemposF.ClaveHorario = claveHorario;
                    tiemposF.NumeroHorario = NumeroHorario;
                    tiemposF.Dia = Funcion.NumeroDiaSemana(FechaTemporal.DayOfWeek);
                    TiemposHorariosControl TiemposFaltantesC = new TiemposHorariosControl();
                    List<TiemposHorarioInfo> tiemposFaltantesL = TiemposFaltantesC.Cargar(tiemposF);
                    // The times are looked up by schedule, rotation number and weekday, and only
                    // the first row returned is used.
                    TiemposHorarioInfo HorarioActual = tiemposFaltantesL[0];
                    // Working-day path: the day is enabled and not a rest day. Otherwise the else
                    // branch yields a row only when an employer sanction exists for the date.
                    if (HorarioActual.DiaHabilitado == 1 && HorarioActual.Descanso == 0)
                    {
                        /********Busca que el empleado haya registrado checada del día, registrado a un inicio de actividades en caso de que las checadas sean mayores a 1*********/
                        RegistroInfo RegistroBuscado = registrosNoValidados.Find(delegate(RegistroInfo registroBuscado)
                        {
                            // Matches by calendar day through ToShortDateString, so the time of
                            // day is ignored. Find returns the first match, so with several
                            // records on one day only the first in list order is judged.
                            return (registroBuscado.Fecha.ToShortDateString().Equals(FechaTemporal.ToShortDateString()) && registroBuscado.ClaveEmpleado == EmpleadoActual.ClaveEmpleado);
                        });
                        /********FALTA DE INICIO DE ACTIVIDADES*********/
                        if (RegistroBuscado != null)
                        {
                            //**********VERIFICA SI TIENE UN PERMISO POR HORAS ************/
                            System.Collections.ArrayList array = BuscarPermiso(FechaTemporal, EmpleadoActual.ClaveEmpleado, false);
                            // With diaCompleto false, BuscarPermiso only looks for hourly permits
                            // (TipoPermiso 0) or a holiday. On a holiday index 0 is true while
                            // index 1 is null, so the start below is not shifted, yet the permit
                            // branch is still taken.
                            bool PermisoRetardo = (bool)array[0];
                            PermisoInfo permiso = (PermisoInfo)array[1];
                            esDiaFeriado = (bool)array[2];
                            // Rebuilds the expected start on the record's own date, pushed later
                            // by the permit's Duracion in minutes; an expected 09:00 with a
                            // 90-minute permit gives 10:30.
                            DateTime HoraInicio = new DateTime(), FechaR = new DateTime();
                            if (PermisoRetardo && permiso != null)
                                HoraInicio = Convert.ToDateTime(RegistroBuscado.Fecha.ToShortDateString() + " " + RegistroBuscado.HoraInicio.AddMinutes(permiso.Duracion).ToShortTimeString());
                            else
                                HoraInicio = Convert.ToDateTime(RegistroBuscado.Fecha.ToShortDateString() + " " + RegistroBuscado.HoraInicio.ToShortTimeString());
                            FechaR = RegistroBuscado.Fecha;

                            // A result of zero or less means the check-in Fecha is at or after the
                            // expected start. Earlier check-ins only go through the end-record
                            // check in the last else-if.
                            if (DateTime.Compare(HoraInicio, FechaR) <= 0)
                            {
                                // Without an hourly permit the record's Retardo and Falta flags
                                // decide the reason. A record with Retardo alone and an end record
                                // present yields no absence.
                                if ((RegistroBuscado.Retardo || RegistroBuscado.Falta) && !PermisoRetardo) //NO TIENE UN PERMISO PARA TRABAJAR DESPUÉS DE SU HORA DE ENTRADA 
                                {
                                    // Falta without Retardo counts as a late start, even when the
                                    // end was recorded.
                                    if (RegistroBuscado.Falta && !RegistroBuscado.Retardo) //SE TRATA DE UN INICIO DE ACTIVIDADES FUERA DE TIEMPO
                                    {
                                        MotivoFalta = motivosFalta[3];
                                        esFalta = true;
                                        faltasRetardo++;
                                    }
                                    else if (!ExisteFinActividades(RegistroBuscado)) //siempre analiza si existe el Fin de cada día (si el registro de fin de actividades se encuentra o no deltro del sistema)
                                    {
                                        MotivoFalta = motivosFalta[1];
                                        esFalta = true;
                                        faltasRetardo++;
                                        // A day flagged both late and absent restarts the late-day
                                        // counter.
                                        if (RegistroBuscado.Retardo && RegistroBuscado.Falta)
                                        {
                                            diasTrabajados = 0;
                                        }
                                    }
                                    else if (RegistroBuscado.Retardo && RegistroBuscado.Falta) //FALTO POR RETARDO Al no modificar el en las validaciones el tipo de registro el retardo por checar posteriormente a la falta se toma como un retardo por falta
                                    {
                                        // Reached only when the end record exists, so for a day
                                        // flagged both ways a missing end takes precedence as the
                                        // reason.
                                        MotivoFalta = motivosFalta[2];
                                        esFalta = true;
                                        diasTrabajados = 0;
                                        faltasRetardo++;
                                    }
                                }
                                else if (PermisoRetardo) //SI TIENE UN PERMISO PARA TRABAJAR DESPUÉS DE SU HORA DE ENTRADA
                                {
                                    // With an hourly permit the Retardo and Falta flags are
                                    // ignored; only a missing end record makes the day an absence.
                                    if (!ExisteFinActividades(RegistroBuscado)) //siempre analiza si existe el Fin de cada día (si el registro de fin de actividades se encuentra o no deltro del sistema)
                                    {
                                        MotivoFalta = motivosFalta[1];
                                        esFalta = true;
                                        faltasRetardo++;
                                    }
                                }
                                else
                                {
                                    if (!ExisteFinActividades(RegistroBuscado)) //siempre analiza si existe el Fin de cada día (si el registro de fin de actividades se encuentra o no deltro del sistema)
                                    {
                                        MotivoFalta = motivosFalta[1];
                                        esFalta = true;
                                        faltasRetardo++;
                                    }
                                }
                            }
                            else if (!ExisteFinActividades(RegistroBuscado))//registro despues de paso a hora con retardo (caso extremo)
                            {
                                MotivoFalta = motivosFalta[1];
                                esFalta = true;
                                faltasRetardo++;
                            }
                        }
                        else
                        {
                            /********FALTA DE ASISTENCIA*********/
                            System.Collections.ArrayList array = BuscarPermiso(FechaTemporal, EmpleadoActual.ClaveEmpleado, true);
                            // With diaCompleto true only full-day permits (types 3, 4, 7 and 8) or
                            // a holiday count, so a day with no record but an hourly permit is
                            // treated as having no permit.
                            bool TienePermiso = (bool)array[0];
                            esDiaFeriado = (bool)array[2];
                            if(!TienePermiso)
                            {
                                // No covering permit: any sanction of any type on this date makes
                                // it a sanction absence; otherwise the reason is that no start was
                                // recorded.
                                SancionControl SancionesC = new SancionControl();
                                SancionInfo SancionTodoElDia = new SancionInfo();
                                SancionTodoElDia.FechaCreacion = FechaTemporal;
                                SancionTodoElDia.FechaActualizacion = FechaTemporal;
                                SancionTodoElDia.ClaveEmpleado = EmpleadoActual.ClaveEmpleado;
                                SancionTodoElDia.TipoSancion = (int)TipoSancionV.Todas;
                                List<SancionInfo> SancionS = SancionesC.Cargar(SancionTodoElDia);
                                SancionTodoElDia.Dispose();
                                SancionesC.Dispose();
                                if (SancionS.Count > 0)
                                {
                                    MotivoFalta = motivosFalta[4] + "No asistir a laborar";
                                    esFalta = true;
                                    faltasRetardo++;
                                }
                                else
                                {
                                    MotivoFalta = motivosFalta[0];
                                    esFalta = true;
                                    faltasRetardo++;
                                }
                            }
                            else if(TienePermiso)
                            {
                                // On a holiday tienePermiso is true but this is null, so no reason
                                // or flag is set here and the row comes only from esDiaFeriado.
                                PermisoInfo permisoTodoElDia = (PermisoInfo)array[1];
                                if (permisoTodoElDia != null)
                                {
                                    // Indexed by TipoPermiso; only 3, 4, 7 and 8 carry text,
                                    // matching the full-day types BuscarPermiso accepts in this
                                    // call. Type 3 stays an absence, while 4, 7 and 8 mark a
                                    // covered day.
                                    string[] tiposPermiso = { "", "", "", "No asistir sin sueldo", "No asistir con sueldo", 
                                                                "", "", "Incapacidad", "Periodo de vacaciones","", "", "" };
                                    // The incapacity range is stored in form fields only once:
                                    // after IncapacidadCapturada is true, later incapacity permits
                                    // in this call, for any employee, are not stored. The test
                                    // reads the Motivo text, not TipoPermiso.
                                    if (permisoTodoElDia.Motivo.Contains("Incapacidad") && !this.IncapacidadCapturada)
                                    {
                                        this.IncapacidadCapturada = true;
                                        this.InicioIncapacidad = permisoTodoElDia.FechaInicio;
                                        this.FinIncapacidad = permisoTodoElDia.FechaFin;
                                        this.TipoIncapacidad = permisoTodoElDia.TipoIncapacidad;
                                    }
                                    // Unpaid leave still counts as an absence, with the permit
                                    // name after the permit prefix.
                                    if (tiposPermiso[permisoTodoElDia.TipoPermiso].Equals("No asistir sin sueldo"))  
                                    {
                                        MotivoFalta = motivosFalta[5] + tiposPermiso[permisoTodoElDia.TipoPermiso];
                                        esFalta = true;
                                        faltasRetardo++;
                                    }
                                    else if (!tiposPermiso[permisoTodoElDia.TipoPermiso].Equals(""))
                                    {
                                        // Paid leave, incapacity or vacation: the row is produced
                                        // through dia_completo as a covered day, not an absence.
                                        MotivoFalta = motivosFalta[5] + tiposPermiso[permisoTodoElDia.TipoPermiso];
                                        esFalta = false;
                                        dia_completo = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        /*****Gestiona que no se cuenten como faltas en que el patron dé algún incidente que no se puede controlar, con sanciones del patrón*******/
                        SancionControl SancionesC = new SancionControl();
                        // Disabled or rest day: only an employer sanction (TipoSancionV.Patron) on
                        // this date makes it count, and the sanction's HoraInicio stands in for
                        // the schedule's start.
                        SancionInfo SancionTodoElDia = new SancionInfo();
                        SancionTodoElDia.FechaCreacion = FechaTemporal;
                        SancionTodoElDia.FechaActualizacion = FechaTemporal;
                        SancionTodoElDia.ClaveEmpleado = EmpleadoActual.ClaveEmpleado;
                        SancionTodoElDia.TipoSancion = (int)TipoSancionV.Patron;
                        List<SancionInfo> SancionS = SancionesC.Cargar(SancionTodoElDia);
                        SancionTodoElDia.Dispose();
                        SancionesC.Dispose();
                        if (SancionS.Count > 0)
                        {
                            RegistroInfo RegistroBuscado = registrosNoValidados.Find(delegate(RegistroInfo registroBuscado)
                            {
                                return (registroBuscado.Fecha.ToShortDateString().Equals(FechaTemporal.ToShortDateString()) && registroBuscado.ClaveEmpleado == EmpleadoActual.ClaveEmpleado);
                            });
                            if (RegistroBuscado != null)
                            {
                                DateTime HoraInicio = new DateTime(), FechaR = new DateTime();
                                // Places the sanction's start time on the record's date; a
                                // check-in at or after it is then measured.
                                HoraInicio = Convert.ToDateTime(RegistroBuscado.Fecha.ToShortDateString() + " " + SancionS[0].HoraInicio.ToShortTimeString());
                                FechaR = RegistroBuscado.Fecha;

                                if (DateTime.Compare(HoraInicio, FechaR) <= 0)
                                {
                                    // MinutosIntermedios, read after DiferenciaFechas, is compared
                                    // with the thresholds stored by CalcularHorario. With
                                    // thresholds 10 and 30: 35 minutes late is a late-start
                                    // absence, 12 minutes is a late day, and under 10 minutes
                                    // nothing is recorded.
                                    DiferenciaFechas(HoraInicio, FechaR);
                                    if (MinutosIntermedios >= MinutosRetardo)
                                    {
                                        if (MinutosIntermedios >= MinutosFalta)
                                        {
                                            MotivoFalta = motivosFalta[3];
                                            esFalta = true;
                                            faltasRetardo++;
                                        }
                                        else
                                        {
                                            if (!ExisteFinActividades(RegistroBuscado)) //siempre analiza si existe el Fin de cada día (si el registro de fin de actividades se encuentra o no deltro del sistema)
                                            {
                                                MotivoFalta = motivosFalta[1];
                                                esFalta = true;
                                                faltasRetardo++;
                                            }
                                            // Each late day under the absence threshold adds one;
                                            // the day on which the count equals RetardosFalta
                                            // becomes an absence for accumulated lates, replacing
                                            // a missing-end reason. With RetardosFalta 3 the third
                                            // such day is marked. Only an exact match marks it.
                                            diasTrabajados++;
                                            if (diasTrabajados == EmpleadoActual.RetardosFalta)
                                            {
                                                MotivoFalta = motivosFalta[2];
                                                esFalta = true;
                                                faltasRetardo++;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // An employer sanction exists but no record on that day: counted
                                // as no start recorded.
                                MotivoFalta = motivosFalta[0];
                                esFalta = true;
                                faltasRetardo++;
                            }
                        }
                    }
                    // Rows are made only for absences, holidays and full-day permits; other days
                    // leave no row.
                    if (esFalta || esDiaFeriado || dia_completo)
                    {
                        AsistenciaNuevoInfo falta = new AsistenciaNuevoInfo();
                        falta.ClaveEmpleado = EmpleadoActual.ClaveEmpleado;
                        falta.NombreEmpleado = EmpleadoActual.Nombre;
                        falta.NumeroEmpleado = EmpleadoActual.NumeroEmpleado;
                        falta.ClaveHorario = claveHorario;
                        // Maps the numeric flag, 1 meaning true and any other value false.
                        falta.Bonificaciones = (EmpleadoActual.Bonificaciones == 1 ? true : false);
                        falta.TipoBonificacion = EmpleadoActual.TipoBonificacion;
                        falta.PorcentajeBonificacion = EmpleadoActual.PorcentajePagarBono;
                        falta.MinutosBonificacion = EmpleadoActual.MinutosHolguraBonificacion;
                        // The bonuses the payroll reads from a period's last row, as the attendance
                        // rows carry them.
                        falta.RecibeBonoTemprano = EmpleadoActual.RecibeBonoTemprano;
                        falta.RecibeBonoAsistencia = EmpleadoActual.RecibeBonoAsistencia;
                        falta.MontoBonoTemprano = EmpleadoActual.MontoBonoTemprano;
                        falta.MontoBonoAsistencia = EmpleadoActual.MontoBonoAsistencia;
                        falta.TipoBonoTemprano = EmpleadoActual.TipoBonoTemprano;
                        falta.TipoBonoAsistencia = EmpleadoActual.TipoBonoAsistencia;
                        // The row's date is the evaluated day at midnight. The merge below
                        // compares rows by the date part of this value.
                        falta.InicioActividades = Convert.ToDateTime(FechaInicio.ToShortDateString() + " 00:00:00");
                        falta.EsFalta = esFalta;
                        falta.DiaFeriado = esDiaFeriado;
                        falta.MotivoFalta = MotivoFalta;
                        falta.Sueldo = EmpleadoActual.Sueldo;
                        falta.TienePermiso = dia_completo;
                        falta.PorcentajeExtra = EmpleadoActual.PorcentajePagarExtra;
                        if (HorarioActual != null)
                        {
                            
                            // The schedule's start on the row's day, as the attendance rows carry it.
                            falta.HoraInicio = FechaInicio.Date.Add(HorarioActual.Entrada.TimeOfDay);
                            // Salida is a minute count added to the start, and Salida minus
                            // RegresoComer gives the working minutes, stored as a time on
                            // 1900-01-01. With Entrada 08:00, Salida 540 and RegresoComer 60:
                            // HoraFin 17:00, HorasLaborales 08:00, i.e. 480 minutes.
                            falta.HoraFin = falta.HoraInicio.AddMinutes(HorarioActual.Salida);
                            DateTime horaLaboral = new DateTime(1900, 01, 01, 00, 00, 00);
                            int duracion = (HorarioActual.Salida-HorarioActual.RegresoComer);
                            falta.HorasLaborales = horaLaboral.AddMinutes(duracion);
                            // Holidays and covered permits that are not absences are credited a
                            // whole scheduled day; a holiday with a missing end record stays an
                            // absence and gets no such values.
                            if (esDiaFeriado || dia_completo)
                            {
                                if(!esFalta)
                                {
                                    /*********Aumenta automaticamente el tiempo de comida por que no existen checadas cuando se tienen permisos*********/
                                    DateTime tiempoComida = new DateTime(1900, 01, 01, 00, 00, 00);
                                    falta.TiempoComida = tiempoComida.AddMinutes(HorarioActual.RegresoComer);
                                    // Joins the schedule's clock time, formatted H:mm:ss, to the
                                    // row's day, overwriting the midnight value set earlier.
                                    falta.InicioActividades = Convert.ToDateTime(FechaInicio.ToShortDateString() + " " + falta.HoraInicio.ToString("H:mm:ss"));
                                    falta.FinActividades = Convert.ToDateTime(FechaInicio.ToShortDateString() + " " + falta.HoraFin.ToString("H:mm:ss"));
                                    falta.TotalLaboradas = falta.HorasLaborales;
                                    falta.MinutosLaborales = duracion;
                                }
                            }

                        }
                        ListaFaltas.Add(falta);
                    }
                    // Moves to the next day; FechaInicio follows so the next row's dates use it.
                    FechaTemporal = FechaTemporal.AddDays(1);
                    FechaInicio = FechaTemporal;
                    FechaFin = Convert.ToDateTime(FechaInicio.ToShortDateString() + " 23:59:00");
                }
                while (DateTime.Compare(dtpFin.Value.Date, FechaTemporal.Date) >= 0);
            }
            // Merge: before each attendance row, moves in that employee's generated rows dated on
            // or before it, dropping any on the same day so the attendance row is kept. Absences
            // on the 3rd, 5th and 7th with attendance on the 5th and 6th give: 3rd, 5th
            // attendance, 6th attendance, then the 7th when the employee's block ends.
            List<AsistenciaNuevoInfo> fecha_ingreso = new List<AsistenciaNuevoInfo>();
            bool fechaInicioNueva = true;
            int ClaveEmpleadoActual = 0;
            DateTime FechaActual = new DateTime();
            foreach (AsistenciaNuevoInfo AsistenciaActual in asistencias)
            {
                // On an employee change the previous employee's remaining rows are flushed first;
                // fechaInicioNueva is false only after at least one attendance row has been
                // processed.
                if (ClaveEmpleadoActual != AsistenciaActual.ClaveEmpleado)
                {
                    if (!fechaInicioNueva)
                    {
                        List<AsistenciaNuevoInfo> AsistenciasFind = ListaFaltas.FindAll(delegate(AsistenciaNuevoInfo faltaActual)
                        {
                            DateTime Fi = Convert.ToDateTime(faltaActual.InicioActividades.ToShortDateString() + " 00:00:00");
                            DateTime FIF = Convert.ToDateTime(FechaActual.ToShortDateString() + " 00:00:00");
                            // FechaActual is that employee's first attendance date; the per-row
                            // removals have already taken every row on or before the last
                            // attendance, so all rows still left for the employee are later than
                            // it.
                            return (DateTime.Compare(Fi, FIF) > 0 && faltaActual.ClaveEmpleado == ClaveEmpleadoActual);
                        });
                        foreach (AsistenciaNuevoInfo tempAsistenciaActual in AsistenciasFind)
                        {
                            DateTime FEIAsistencia = tempAsistenciaActual.InicioActividades;
                            FEIAsistencia = Convert.ToDateTime(FEIAsistencia.ToShortDateString() + " 00:00:00");
                            DateTime FEIF = Convert.ToDateTime(FechaActual.ToShortDateString() + " 00:00:00");
                            if (DateTime.Compare(FEIAsistencia, FEIF) != 0)
                            {
                                fecha_ingreso.Add(tempAsistenciaActual);
                            }
                            ListaFaltas.Remove(tempAsistenciaActual);
                        }
                    }
                    // Remembers the new employee and the date of its first attendance row for the
                    // next flush.
                    fechaInicioNueva = true;
                    ClaveEmpleadoActual = AsistenciaActual.ClaveEmpleado;
                    FechaActual = AsistenciaActual.InicioActividades;
                }
                // Rows of the same employee dated on or before this attendance's day, compared at
                // midnight.
                List<AsistenciaNuevoInfo> AsistenciasFindActual = ListaFaltas.FindAll(delegate(AsistenciaNuevoInfo faltaActual)
                {
                    DateTime FEIAsistencia = Convert.ToDateTime(faltaActual.InicioActividades.ToShortDateString() + " 00:00:00");
                    DateTime FII = Convert.ToDateTime(AsistenciaActual.InicioActividades.ToShortDateString() + " 00:00:00");
                    return (DateTime.Compare(FEIAsistencia, FII) <= 0 && faltaActual.ClaveEmpleado == AsistenciaActual.ClaveEmpleado);
                });
                foreach (AsistenciaNuevoInfo tempAsistenciaActual in AsistenciasFindActual)
                {
                    DateTime FEIAsistencia = tempAsistenciaActual.InicioActividades;
                    FEIAsistencia = Convert.ToDateTime(FEIAsistencia.ToShortDateString() + " 00:00:00");
                    DateTime FII = AsistenciaActual.InicioActividades;
                    FII = Convert.ToDateTime(FII.ToShortDateString() + " 00:00:00");
                    // A generated row on the same day as the attendance row is removed without
                    // being added.
                    if (DateTime.Compare(FEIAsistencia, FII) != 0)
                    {
                        fecha_ingreso.Add(tempAsistenciaActual);
                    }
                    ListaFaltas.Remove(tempAsistenciaActual);
                }
                fechaInicioNueva = false;
                // The attendance row follows the generated rows that precede it, keeping each
                // employee's sequence in date order.
                fecha_ingreso.Add(AsistenciaActual);
            }
            // Flushes the last employee seen in asistencias. With an empty asistencias the key
            // stays 0, so only rows with ClaveEmpleado 0 match here.
            List<AsistenciaNuevoInfo> ListaTerminarEmpleado = ListaFaltas.FindAll(delegate(AsistenciaNuevoInfo faltaActual)
            {
                return (faltaActual.ClaveEmpleado == ClaveEmpleadoActual);
            });
            foreach (AsistenciaNuevoInfo tempAsistenciaActual in ListaTerminarEmpleado)
            {
                fecha_ingreso.Add(tempAsistenciaActual);
                ListaFaltas.Remove(tempAsistenciaActual);
            }
            // The rest belongs to employees the walk never reached, such as those without
            // attendance rows, and is appended in generation order: by employee, then by day.
            foreach (AsistenciaNuevoInfo tempAsistenciaActual in ListaFaltas)
            {
                fecha_ingreso.Add(tempAsistenciaActual);
            }
            return fecha_ingreso;
        }

        /// <summary>
        /// Returns the 1-based rotation number of claveHorario for fecha. It starts from
        /// NumeroHorarioActual on the employee's last attendance record before fecha and adds one
        /// step per rotation period passed since then, wrapping to 1 after NumeroHorarios.
        /// Schedules not typed "Rotativo", and employees with no earlier attendance record, get 1.
        /// </summary>
        private int CalcularHorario(int claveHorario, DateTime fecha, int claveEmpleado)
        {
            int NumeroHorario = 0, DiferenciaFecha, AgregarNumeroHorario;
            DateTime FechaInicioHorario = new DateTime(), FechaFinHorario = new DateTime();
            DateTime RegistroAnterior = new DateTime();

            HorarioInfo Horario = new HorarioInfo();
            HorarioControl HorarioC = new HorarioControl();
            Horario.CargarTiemposHorario = 1;
            Horario.ClaveHorario = claveHorario;
            List<HorarioInfo> HorarioLista = HorarioC.Cargar(Horario);

            List<RegistroInfo> RegistrosEmpleado = CargarDatos(claveEmpleado);
            // Every call overwrites these form fields, so they hold the thresholds of the last
            // schedule asked for.
            MinutosRetardo = HorarioLista[0].MinutosRetardo;
            MinutosFalta = HorarioLista[0].MinutosFalta;
            // Takes the last attendance event strictly before fecha in list order; it is the most
            // recent only if CargarDatos lists records by ascending date.
            RegistroInfo RegistroBuscado = RegistrosEmpleado.FindLast(delegate(RegistroInfo registroI)
            {
                return (DateTime.Compare(registroI.Fecha, fecha) < 0 && registroI.TipoEvento == (int)TipoEventoV.Asistencia);
            });
            if (RegistroBuscado != null)
            {
                RegistroAnterior = RegistroBuscado.Fecha;
                if (HorarioLista[0].TipoHorario.Equals("Rotativo"))
                {
                    // CuandoRotar 0 rotates weekly, 1 by half-month (days 1 to 15 and 16 to month
                    // end), and any other value monthly.
                    if (HorarioLista[0].CuandoRotar == 0)
                    {
                        // The weekday number moves the earlier record back to its week's start at
                        // midnight; a value of 0 keeps the date. The span ends at the midnight
                        // after fecha.
                        DiferenciaFecha = Funcion.NumeroDiaSemana(RegistroAnterior.DayOfWeek);
                        Funcion.NumeroDiaSemana(fecha.DayOfWeek);
                        if (DiferenciaFecha > 0)
                        {
                            DateTime FechaInicioH = RegistroAnterior.AddDays(-DiferenciaFecha);
                            FechaInicioHorario = Convert.ToDateTime(FechaInicioH.ToShortDateString() + " 00:00:00");
                        }

                        else
                        { FechaInicioHorario = Convert.ToDateTime(RegistroAnterior.ToShortDateString() + " 00:00:00"); }
                        DateTime fechaF1 = fecha.AddDays(1);
                        FechaFinHorario = Convert.ToDateTime(fechaF1.ToShortDateString() + " 00:00:00");
                        DiferenciaFechas(FechaInicioHorario, FechaFinHorario);
                        // DiasIntermedios, read after DiferenciaFechas, decides the steps: up to 7
                        // days keeps the rotation, and beyond that it adds (DiasIntermedios - 1) /
                        // 7 steps. With 15 days that is 2 steps, so rotation 3 of 3 goes to 1 and
                        // then 2.
                        if (DiasIntermedios <= 7)
                        {
                            NumeroHorario = RegistroBuscado.NumeroHorarioActual;
                        }
                        else
                        {
                            AgregarNumeroHorario = (DiasIntermedios - 1) / 7;
                            if (AgregarNumeroHorario == 0) { AgregarNumeroHorario = 1; }
                            NumeroHorario = RegistroBuscado.NumeroHorarioActual;
                            for (int i = 0; i < AgregarNumeroHorario; i++)
                            {
                                NumeroHorario++;
                                // Wraps past the schedule's rotation count back to the first.
                                if (NumeroHorario > HorarioLista[0].NumeroHorarios)
                                {
                                    NumeroHorario = 1;
                                }
                            }
                        }
                    }
                    else if (HorarioLista[0].CuandoRotar == 1)
                    {
                        // Finds the half-month holding the earlier record. For the second half the
                        // end is the 16th plus a month minus 16 days, the month's last day: March
                        // 16 becomes April 16 minus 16 days, March 31.
                        DiferenciaFecha = RegistroAnterior.Day;
                        if (DiferenciaFecha >= 1 && DiferenciaFecha <= 15)
                        {
                            FechaInicioHorario = new DateTime(RegistroAnterior.Year, RegistroAnterior.Month, 1, 0, 0, 0);
                            FechaFinHorario = new DateTime(RegistroAnterior.Year, RegistroAnterior.Month, 15, 23, 59, 00); ;
                        }
                        else
                        {
                            FechaInicioHorario = new DateTime(RegistroAnterior.Year, RegistroAnterior.Month, 16, 0, 0, 0);
                            DateTime InicidaenHorarioF = FechaInicioHorario.AddMonths(1);
                            DateTime RestarNumeroDiasFF = InicidaenHorarioF.AddDays(-FechaInicioHorario.Day);
                            FechaFinHorario = Convert.ToDateTime(RestarNumeroDiasFF.ToShortDateString() + " 23:59:00");
                        }
                        NumeroHorario = RegistroBuscado.NumeroHorarioActual;
                        // Steps half-month by half-month, adding one rotation per step, until a
                        // period contains fecha or starts at or after it. A record on the 10th and
                        // a fecha on the 20th of the same month take one step, to the 16th-to-end
                        // period, so the number rises by one.
                        do
                        {
                            if (DateTime.Compare(fecha, FechaInicioHorario) >= 0 && DateTime.Compare(fecha, FechaFinHorario) <= 0)
                                break;
                            if (FechaInicioHorario.Day == 1)
                            {
                                // After the first half, the next period runs from the 16th to the
                                // month's last day, computed as above.
                                DateTime DiaSigE = FechaFinHorario.AddDays(1);
                                FechaInicioHorario = Convert.ToDateTime(DiaSigE.ToShortDateString() + " 00:00:00");
                                DateTime IndicadorU = FechaInicioHorario.AddMonths(1);
                                DateTime RestarNumeroDiasU = IndicadorU.AddDays(-FechaInicioHorario.Day);
                                FechaFinHorario = Convert.ToDateTime(RestarNumeroDiasU.ToShortDateString() + " 23:59:00");
                            }
                            else
                            {
                                // After the second half, the next period starts on the 1st and
                                // ends 14 days later, on the 15th.
                                DateTime DiaSigE = FechaFinHorario.AddDays(1);
                                FechaInicioHorario = Convert.ToDateTime(DiaSigE.ToShortDateString() + " 00:00:00");
                                DateTime IndicadorPrimeros5 = FechaInicioHorario.AddDays(14);
                                FechaFinHorario = Convert.ToDateTime(IndicadorPrimeros5.ToShortDateString() + " 23:59:00");
                            }
                            NumeroHorario++;
                            if (NumeroHorario > HorarioLista[0].NumeroHorarios)
                            {
                                NumeroHorario = 1;
                            }
                        }
                        while (DateTime.Compare(FechaInicioHorario, fecha) < 0);
                    }
                    else
                    {
                        DiferenciaFecha = RegistroAnterior.Day;
                        // Monthly: starts with the earlier record's whole month, with the end as
                        // the 1st plus a month minus one day. Each step adds a month and one
                        // rotation.
                        FechaInicioHorario = new DateTime(RegistroAnterior.Year, RegistroAnterior.Month, 1, 0, 0, 0);
                        DateTime IndicadorMensual = FechaInicioHorario.AddMonths(1);
                        DateTime RestarNumeroDiasMensual = IndicadorMensual.AddDays(-FechaInicioHorario.Day);
                        FechaFinHorario = Convert.ToDateTime(RestarNumeroDiasMensual.ToShortDateString() + " 23:59:00");
                        NumeroHorario = RegistroBuscado.NumeroHorarioActual;
                        do
                        {
                            if (DateTime.Compare(fecha, FechaInicioHorario) >= 0 && DateTime.Compare(fecha, FechaFinHorario) <= 0)
                                break;
                            FechaInicioHorario = FechaInicioHorario.AddMonths(1);
                            DateTime IndicadorMensual2 = FechaInicioHorario.AddMonths(1);
                            DateTime RestarNumeroDiasMensual2 = IndicadorMensual2.AddDays(-FechaInicioHorario.Day);
                            FechaFinHorario = Convert.ToDateTime(RestarNumeroDiasMensual2.ToShortDateString() + " 23:59:00");
                            NumeroHorario++;
                            if (NumeroHorario > HorarioLista[0].NumeroHorarios)
                            {
                                NumeroHorario = 1;
                            }
                        }
                        while (DateTime.Compare(FechaInicioHorario, fecha) < 0);

                    }
                }
                else
                {
                    // Schedules not typed "Rotativo" use rotation 1.
                    NumeroHorario = 1;
                }
            }
            else
            {
                NumeroHorario = 1;
            }
            return NumeroHorario;
        }

        /// <summary>
        /// Returns an ArrayList read by position: [0] found flag, [1] matching PermisoInfo or null,
        /// [2] holiday flag. A holiday on fecha overrides permits, setting both flags with no
        /// permit. diaCompleto chooses which permits count: full-day types 3, 4, 7 and 8 when true,
        /// hourly type 0 when false. The first permit in list order whose range covers fecha wins.
        /// </summary>
        private System.Collections.ArrayList BuscarPermiso(DateTime fecha, int claveEmpleado, bool diaCompleto)
        {
            System.Collections.ArrayList resultado = new System.Collections.ArrayList();
            bool tienePermiso = false;
            bool esDiaFeriado = false;
            PermisoInfo permisoEncontrado = null;
            DateTime InicioPermiso = new DateTime(), FinPermiso = new DateTime();

            PermisoControl PermisosC = new PermisoControl();
            PermisoInfo PermisoFiltro = new PermisoInfo();
            // The query bounds permits to a window from one month before to one month after fecha;
            // the exact day range is checked in the loop.
            PermisoFiltro.FechaCreacion = fecha.AddMonths(-1);
            PermisoFiltro.FechaActualizacion = fecha.AddMonths(1);
            PermisoFiltro.ClaveEmpleado = claveEmpleado;
            List<PermisoInfo> Permisos = PermisosC.Cargar(PermisoFiltro);
            DiasFeriadosInfo DiaFeriadoFiltro = new DiasFeriadosInfo();
            DiaFeriadoFiltro.FechaCreacion = fecha;
            DiaFeriadoFiltro.FechaActualizacion = fecha;
            DiasFeriadosControl DiasFeriadosC = new DiasFeriadosControl();
            List<DiasFeriadosInfo> DiasFeriados = DiasFeriadosC.Cargar(DiaFeriadoFiltro);
            PermisoFiltro.Dispose();
            PermisosC.Dispose();
            DiasFeriadosC.Dispose();
            DiaFeriadoFiltro.Dispose();
            // Holidays are checked before permits, so a permit on a holiday is never returned.
            if (DiasFeriados.Count > 0)
            {
                tienePermiso = true;
                esDiaFeriado = true;
            }
            else if (Permisos.Count > 0)
            {
                foreach (PermisoInfo permisoActual in Permisos)
                {
                    /********Permisos de todo el día: sin sueldo, con sueldo, incapacidad y vacaciones*********/
                    if (permisoActual.TipoPermiso == 3 || permisoActual.TipoPermiso == 4 || permisoActual.TipoPermiso == 7 || permisoActual.TipoPermiso == 8)
                    {
                        // A permit covers whole days, from FechaInicio at 00:00 to FechaFin at
                        // 23:59:00, so fecha's time of day must fall inside that range.
                        InicioPermiso = Convert.ToDateTime(permisoActual.FechaInicio.ToShortDateString() + " 00:00:00");
                        FinPermiso = Convert.ToDateTime(permisoActual.FechaFin.ToShortDateString() + " 23:59:00");
                        if (DateTime.Compare(fecha, InicioPermiso) >= 0 && DateTime.Compare(fecha, FinPermiso) <= 0 && diaCompleto)
                        {
                            tienePermiso = true;
                            permisoEncontrado = permisoActual;
                            break;
                        }
                    }
                    else if (permisoActual.TipoPermiso == 0)
                    {
                        InicioPermiso = Convert.ToDateTime(permisoActual.FechaInicio.ToShortDateString() + " 00:00:00");
                        FinPermiso = Convert.ToDateTime(permisoActual.FechaFin.ToShortDateString() + " 23:59:00");
                        if (DateTime.Compare(fecha, InicioPermiso) >= 0 && DateTime.Compare(fecha, FinPermiso) <= 0 && !diaCompleto)
                        {
                            tienePermiso = true;
                            permisoEncontrado = permisoActual;
                            break;
                        }
                    }
                }
            }
            // The order of these three Add calls is the contract the callers' index casts rely on.
            resultado.Add(tienePermiso);
            resultado.Add(permisoEncontrado);
            resultado.Add(esDiaFeriado);
            return resultado;
        }
    }
}
