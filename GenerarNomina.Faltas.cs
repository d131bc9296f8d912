/*
 * Builds the per-day absence, holiday and leave rows for a payroll period and merges them into the
 * employees' attendance rows. ListaFaltasNuevo walks every employee over every day from dtpInicio
 * to dtpFin. For each day it calls CalcularHorario to get the rotating schedule number, which also
 * sets the form's MinutosRetardo and MinutosFalta, and BuscarPermiso to learn whether the day is a
 * holiday or covered by a permit. Each day is judged from the employee's start-of-day record,
 * permits and sanctions, and a row is produced only for an absence, a holiday or a paid leave. The
 * generated rows are then interleaved with the attendance list per employee, and an attendance row
 * replaces any generated row on the same date. DiferenciaFechas fills the shared
 * MinutosIntermedios and DiasIntermedios, which are read right after each call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PribeZa
{
    public partial class GenerarNomina : FormularioNomina
    {
        /// <summary>
        /// Returns the attendance rows from asistencias merged with one generated row per employee
        /// and day that counts as an absence, holiday or leave. The result only keeps each
        /// employee's days in date order when asistencias is grouped by employee and sorted by
        /// InicioActividades.
        /// </summary>
        private List<AsistenciaNuevoInfo> ListaFaltasNuevo(List<EmpleadoInfo> empleadosReporte, List<AsistenciaNuevoInfo> asistencias)
        {
            List<AsistenciaNuevoInfo> listaFaltas = new List<AsistenciaNuevoInfo>();
            // Messages are picked by index below: 0 no start record, 1 no end record, 2
            // accumulated lates, 3 late start. Entries 4 and 5 are prefixes that get a detail text
            // appended.
            string[] motivoFalta = { "No registró inicio de actividades", "No registró fin de actividades", "Retardos acumulados", "Inicio de actividades fuera de tiempo", "Por sanción: ", "Por permiso: ", "Dia de descanso" };
            DateTime fechaInicio = Convert.ToDateTime(dtpInicio.Value);
            DateTime fechaFin = Convert.ToDateTime(dtpFin.Value);
            bool esDiaFeriado = false;

            // Start-of-day records (TipoEvento 0) for all employees in the picker range are loaded
            // once up front. The per-day lookups below then search this list instead of querying
            // again for each day.
            List<RegistroInfo> registrosTodos = new List<RegistroInfo>();
            foreach (EmpleadoInfo empleadoTemp in empleadosReporte)
            {
                RegistroInfo registroTemp = new RegistroInfo();
                registroTemp.ClaveEmpleado = empleadoTemp.ClaveEmpleado;
                registroTemp.TipoEvento = 0; //Inicio jornada
                registroTemp.JustificacionI.FechaHoraReal = fechaInicio;
                registroTemp.JustificacionI.FechaActualizacion = fechaFin;
                RegistroControl registroControlTemp = new RegistroControl();
                List<RegistroInfo> registrosGeneral = registroControlTemp.Cargar(registroTemp);
                registroTemp.Dispose();
                registroControlTemp.Dispose();
                foreach (RegistroInfo registroGeneral in registrosGeneral)
                {
                    registrosTodos.Add(registroGeneral);
                    registroGeneral.Dispose();
                }
            }

            foreach (EmpleadoInfo empleadoActual in empleadosReporte)
            {
                // Reset for each employee because the day loop below advances both values.
                fechaInicio = Convert.ToDateTime(dtpInicio.Value);
                fechaFin = Convert.ToDateTime(dtpFin.Value);
                DateTime FechaTemporal = fechaInicio;
                int numeroHorario = 0;
                // Counts lates on sanctioned rest days for this employee only. It starts at zero
                // for each employee and is compared with RetardosFalta further down.
                int FaltasAcomulalodasRetardo = 0;
                int FaltasTotales = 0;
                // The first day is always processed, even when the end picker is not after the
                // start. The loop stops once FechaTemporal passes dtpFin's day.
                do
                {
                    bool esFalta = false;
                    esDiaFeriado = false;
                    bool tienePermiso = false;
                    string MotivoFalta = "";
                    int ClaveHorario = 0;

                    // Days before the employee's schedule-change date are judged with the previous
                    // schedule key. Days on or after that date use the current key.
                    if (FechaTemporal < empleadoActual.FechaActualizarHorario)
                    {
                        ClaveHorario = empleadoActual.ClaveHorarioAnterior;
                    }
                    else
                    {
                        ClaveHorario = empleadoActual.ClaveHorario;
                    }

                    // This call must come before the checks below. It loads the schedule's
                    // MinutosRetardo and MinutosFalta into form fields, and the rest-day branch
                    // compares against them.
                    numeroHorario = CalcularHorario(ClaveHorario, FechaTemporal, empleadoActual.ClaveEmpleado);


                    TiemposHorarioInfo tiempoInfo = new TiemposHorarioInfo();
                    tiempoInfo.ClaveHorario = ClaveHorario;
                    tiempoInfo.NumeroHorario = numeroHorario;
                    tiempoInfo.Dia = Funcion.NumeroDiaSemana(FechaTemporal.DayOfWeek);
                    TiemposHorariosControl tiemposHorariosControl = new TiemposHorariosControl();
                    List<TiemposHorarioInfo> tiempos = tiemposHorariosControl.Cargar(tiempoInfo);
                    // Only the first matching time row is used. If Cargar returns an empty list,
                    // indexing [0] throws ArgumentOutOfRangeException.
                    TiemposHorarioInfo tiempo = tiempos[0];

                    // A working day is one that is enabled and not marked as rest. Any other day
                    // falls through to the rest-day branch, where only a "left early" sanction can
                    // produce a row.
                    if (tiempo.DiaHabilitado == 1 && tiempo.Descanso == 0)
                    {
                        // Matches on the short date string, so the time of day is ignored. Find
                        // returns the first start record of that employee on that day.
                        RegistroInfo registroBuscado = registrosTodos.Find(delegate (RegistroInfo registroBuscado1)
                            {
                                return registroBuscado1.Fecha.ToShortDateString().Equals(FechaTemporal.ToShortDateString()) &&
                                    registroBuscado1.ClaveEmpleado == empleadoActual.ClaveEmpleado;
                            });

                        if (registroBuscado != null)
                        {
                            //El empleado si asitíó este día

                            //Buscar si tiene permiso ha llagado tarde
                            ArrayList datosPermiso = BuscarPermiso(FechaTemporal, empleadoActual.ClaveEmpleado, false);
                            bool TienePermiso = (bool)datosPermiso[0];
                            PermisoInfo permiso = (PermisoInfo)datosPermiso[1];
                            esDiaFeriado = (bool)datosPermiso[2];

                            DateTime FechaHoraTolerancia;
                            DateTime FechaHoraEntrada;
                            // The tolerance is the record's own start time plus the permit's
                            // minutes. For example, HoraInicio 09:00 with Duracion 30 gives 09:30
                            // on the record's date. Without a usable permit the tolerance is
                            // HoraInicio itself.
                            if (TienePermiso && permiso != null)
                            {
                                FechaHoraTolerancia = Convert.ToDateTime(registroBuscado.Fecha.ToShortDateString() + " " + (registroBuscado.HoraInicio.AddMinutes(permiso.Duracion)).ToShortTimeString());
                            }
                            else
                            {
                                FechaHoraTolerancia = Convert.ToDateTime(registroBuscado.Fecha.ToShortDateString() + " " + registroBuscado.HoraInicio.ToShortTimeString());
                            }
                            FechaHoraEntrada = registroBuscado.Fecha;


                            // True when the entry time is at or after the tolerance. Only this
                            // case looks at the Retardo and Falta flags; an earlier entry only
                            // needs a matching end-of-day record.
                            if (DateTime.Compare(FechaHoraTolerancia, FechaHoraEntrada) <= 0)
                            {
                                if ((registroBuscado.Retardo || registroBuscado.Falta) && !TienePermiso)//la comparación de permiso es para los casos que esta parametro no este habilitado
                                {
                                    // Falta set without Retardo is judged as a start outside the
                                    // allowed time, whether or not an end record exists.
                                    if (registroBuscado.Falta && !registroBuscado.Retardo)
                                    {
                                        //Llegó demasiado tarde
                                        MotivoFalta = motivoFalta[3];
                                        esFalta = true;
                                        FaltasTotales++;
                                    }
                                    else if (!ExisteFinActividades(registroBuscado))
                                    {
                                        //Llego tarde y no tenia registrada salida
                                        MotivoFalta = motivoFalta[1];
                                        esFalta = true;
                                        FaltasTotales++;
                                        // When both flags are set, the accumulated-late counter is
                                        // cleared here even though the day is reported as a
                                        // missing end.
                                        if (registroBuscado.Retardo && registroBuscado.Falta)
                                        {
                                            FaltasAcomulalodasRetardo = 0;
                                        }
                                    }
                                    else
                                    {
                                        // An end record exists here. Only the Retardo+Falta
                                        // combination is an absence for accumulated lates; Retardo
                                        // alone produces no row.
                                        if (registroBuscado.Retardo && registroBuscado.Falta)
                                        {
                                            MotivoFalta = motivoFalta[2];
                                            esFalta = true;
                                            FaltasAcomulalodasRetardo = 0;
                                            FaltasTotales++;
                                        }
                                    }


                                }
                                else if (TienePermiso)
                                {
                                    if (!ExisteFinActividades(registroBuscado))
                                    {
                                        //Llego tarde y no tenia registrada salida
                                        MotivoFalta = motivoFalta[1];
                                        esFalta = true;
                                        FaltasTotales++;
                                    }
                                }
                                else
                                {
                                    // No late flags are set, so only a missing end record can make
                                    // the day an absence.
                                    if (!ExisteFinActividades(registroBuscado))
                                    {
                                        MotivoFalta = motivoFalta[1];
                                        esFalta = true;
                                        FaltasTotales++;
                                    }
                                }

                            }
                            else
                            {
                                // Arrived before the tolerance, so only the end record matters.
                                if (!ExisteFinActividades(registroBuscado))
                                {
                                    MotivoFalta = motivoFalta[1];
                                    esFalta = true;
                                    FaltasTotales++;
                                }
                            }
                        }
                        else
                        {
                            //No asistió este día
                            ArrayList datosPermiso = BuscarPermiso(FechaTemporal, empleadoActual.ClaveEmpleado, true);
                            bool TienePermiso = (bool)datosPermiso[0];
                            esDiaFeriado = (bool)datosPermiso[2];

                            if (!TienePermiso)
                            {
                                // Type 3 sanctions on this date change only the message. The day
                                // counts as an absence either way.
                                SancionControl sancionControl = new SancionControl();
                                SancionInfo sancionesInfo = new SancionInfo();
                                sancionesInfo.FechaCreacion = FechaTemporal;
                                sancionesInfo.FechaActualizacion = FechaTemporal;
                                sancionesInfo.ClaveEmpleado = empleadoActual.ClaveEmpleado;
                                sancionesInfo.TipoSancion = 3; //Faltas
                                List<SancionInfo> sanciones = sancionControl.Cargar(sancionesInfo);
                                sancionesInfo.Dispose();
                                sancionControl.Dispose();

                                if (sanciones.Count > 0)
                                {
                                    MotivoFalta = motivoFalta[4] + "No asistir a laborar";
                                    esFalta = true;
                                    FaltasTotales++;
                                }
                                else
                                {
                                    MotivoFalta = motivoFalta[0]; //No asistir a laborar
                                    esFalta = true;
                                    FaltasTotales++;
                                }

                            }
                            else if (TienePermiso)
                            {
                                PermisoInfo permiso = (PermisoInfo)datosPermiso[1];
                                if (permiso != null)
                                {
                                    // Indexed by TipoPermiso. BuscarPermiso only returns types 3,
                                    // 4, 7 or 8 on this path, so the index stays inside the twelve
                                    // entries.
                                    string[] motivoPermiso = { "", "", "", "No asistir sin sueldo", "No asistir con sueldo", "", "", "Incapacidad", "Periodo de vacaciones", "", "", "" };
                                    // Only the first incapacity permit met while
                                    // IncapacidadCapturada is false is stored in the form fields.
                                    // Later incapacities leave them unchanged, because the flag is
                                    // not cleared here.
                                    if (permiso.Motivo.Contains("Incapacidad") && !IncapacidadCapturada)
                                    {
                                        IncapacidadCapturada = true;
                                        InicioIncapacidad = permiso.FechaInicio;
                                        FinIncapacidad = permiso.FechaFin;
                                        TipoIncapacidad = permiso.TipoIncapacidad;
                                    }

                                    // Unpaid leave (type 3) is still an absence; only the message
                                    // names the permit.
                                    if (motivoPermiso[permiso.TipoPermiso].Equals("No asistir sin sueldo"))
                                    {
                                        MotivoFalta = motivoFalta[5] + motivoPermiso[permiso.TipoPermiso];
                                        esFalta = true;
                                        FaltasTotales++;
                                    }
                                    else if (!motivoPermiso[permiso.TipoPermiso].Equals(""))
                                    {
                                        MotivoFalta = motivoFalta[5] + motivoPermiso[permiso.TipoPermiso];
                                        esFalta = false;
                                        tienePermiso = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //Hoy es día de descanso
                        SancionControl sancionControl = new SancionControl();
                        SancionInfo sancionesInfo = new SancionInfo();
                        sancionesInfo.FechaCreacion = FechaTemporal;
                        sancionesInfo.FechaActualizacion = FechaTemporal;
                        sancionesInfo.ClaveEmpleado = empleadoActual.ClaveEmpleado;
                        sancionesInfo.TipoSancion = 4; //Se fue
                        List<SancionInfo> sanciones = sancionControl.Cargar(sancionesInfo);
                        sancionesInfo.Dispose();
                        sancionControl.Dispose();

                        if (sanciones.Count > 0)
                        {
                            RegistroInfo registroBuscado = registrosTodos.Find(delegate (RegistroInfo registroBuscado1)
                                {
                                    return registroBuscado1.Fecha.ToShortDateString().Equals(FechaTemporal.ToShortDateString()) &&
                                        registroBuscado1.ClaveEmpleado == empleadoActual.ClaveEmpleado;
                                });

                            if (registroBuscado != null)
                            {
                                //El empleado asitío y se fue en este día
                                DateTime FechaHoraEntrada;
                                DateTime FechaHoraSalida;
                                // The reference time is the sanction's HoraInicio on the record's
                                // date. The record's Fecha is compared against it.
                                FechaHoraEntrada = Convert.ToDateTime(registroBuscado.Fecha.ToShortDateString() + " " + sanciones[0].HoraInicio.ToShortTimeString());
                                FechaHoraSalida = registroBuscado.Fecha;

                                if (DateTime.Compare(FechaHoraEntrada, FechaHoraSalida) <= 0)
                                {
                                    // DiferenciaFechas fills MinutosIntermedios, which the next
                                    // comparisons read. Its value is only valid right after this
                                    // call.
                                    DiferenciaFechas(FechaHoraEntrada, FechaHoraSalida);
                                    // Example with MinutosRetardo 10 and MinutosFalta 30: a
                                    // 15-minute gap is a late and increments the counter, while 35
                                    // minutes is an absence. A gap under 10 minutes produces
                                    // nothing.
                                    if (MinutosIntermedios >= MinutosRetardo)
                                    {
                                        if (MinutosIntermedios >= MinutosFalta)
                                        {
                                            //Llegó demasiado tarde
                                            MotivoFalta = motivoFalta[3];
                                            esFalta = true;
                                            FaltasTotales++;
                                        }
                                        else
                                        {
                                            if (!ExisteFinActividades(registroBuscado))
                                            {
                                                //Llego tarde y no tenia registrada salida
                                                MotivoFalta = motivoFalta[1];
                                                esFalta = true;
                                                FaltasTotales++;
                                            }
                                            FaltasAcomulalodasRetardo++;

                                            // Equality means the accumulated-lates absence fires
                                            // once, when the count reaches RetardosFalta. A day
                                            // that also lacks an end record gets this message
                                            // instead and adds a second count to FaltasTotales.
                                            if (FaltasAcomulalodasRetardo == empleadoActual.RetardosFalta)
                                            {
                                                MotivoFalta = motivoFalta[2];
                                                esFalta = true;
                                                FaltasTotales++;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A sanctioned rest day with no start record is reported as an
                                // absence.
                                MotivoFalta = motivoFalta[0]; //No asistir a laborar
                                esFalta = true;
                                FaltasTotales++;
                            }
                        }
                    }

                    // Rows are only produced for absences, holidays and leave days. On attended
                    // days tienePermiso stays false, because the permit there is held in the inner
                    // TienePermiso.
                    if (esFalta || esDiaFeriado || tienePermiso)
                    {
                        AsistenciaNuevoInfo faltaInfoExtra = new AsistenciaNuevoInfo();
                        faltaInfoExtra.ClaveEmpleado = empleadoActual.ClaveEmpleado;
                        faltaInfoExtra.NombreEmpleado = empleadoActual.Nombre;
                        faltaInfoExtra.NumeroEmpleado = empleadoActual.NumeroEmpleado;
                        faltaInfoExtra.ClaveHorario = ClaveHorario;
                        // The bonus settings are copied from the employee so the payroll can read
                        // them from any row.
                        faltaInfoExtra.Bonificaciones = (empleadoActual.Bonificaciones == 1 ? true : false);
                        faltaInfoExtra.TipoBonificacion = empleadoActual.TipoBonificacion;
                        faltaInfoExtra.PorcentajeBonificacion = empleadoActual.PorcentajePagarBono;
                        faltaInfoExtra.MinutosBonificacion = empleadoActual.MinutosHolguraBonificacion;
                        // The bonuses the payroll reads from a period's last row, as the attendance
                        // rows carry them.
                        faltaInfoExtra.RecibeBonoTemprano = empleadoActual.RecibeBonoTemprano;
                        faltaInfoExtra.RecibeBonoAsistencia = empleadoActual.RecibeBonoAsistencia;
                        faltaInfoExtra.MontoBonoTemprano = empleadoActual.MontoBonoTemprano;
                        faltaInfoExtra.MontoBonoAsistencia = empleadoActual.MontoBonoAsistencia;
                        faltaInfoExtra.TipoBonoTemprano = empleadoActual.TipoBonoTemprano;
                        faltaInfoExtra.TipoBonoAsistencia = empleadoActual.TipoBonoAsistencia;
                        // fechaInicio is the day being processed, because it is moved forward at
                        // the end of each loop pass. The merge below keys on the date part of this
                        // value.
                        faltaInfoExtra.InicioActividades = Convert.ToDateTime(fechaInicio.ToShortDateString() + " 00:00:00");
                        faltaInfoExtra.EsFalta = esFalta;
                        faltaInfoExtra.DiaFeriado = esDiaFeriado;
                        faltaInfoExtra.MotivoFalta = MotivoFalta;
                        faltaInfoExtra.Sueldo = empleadoActual.Sueldo;
                        faltaInfoExtra.TienePermiso = tienePermiso;
                        faltaInfoExtra.PorcentajeExtra = empleadoActual.PorcentajePagarExtra;

                        if (tiempo != null)
                        {
                            // The schedule's start on the row's day, as the attendance rows carry it.
                            faltaInfoExtra.HoraInicio = fechaInicio.Date.Add(tiempo.Entrada.TimeOfDay);
                            // Salida is added as minutes from the entry time. For example, 09:00
                            // plus 540 gives 18:00.
                            faltaInfoExtra.HoraFin = faltaInfoExtra.HoraInicio.AddMinutes(tiempo.Salida);
                            DateTime tiemposLaborales = new DateTime(1900, 1, 1, 0, 0, 0);
                            // Worked minutes are Salida minus RegresoComer, stored as a time on 1
                            // Jan 1900. For example, 540 − 60 = 480 gives 08:00.
                            int minutosLaborales = tiempo.Salida - tiempo.RegresoComer;
                            faltaInfoExtra.HorasLaborales = tiemposLaborales.AddMinutes(minutosLaborales);
                            // Holidays and paid leave that are not absences are filled as a full
                            // scheduled day. This lets them count as worked time, with meal time,
                            // start, end and totals taken from the schedule.
                            if (esDiaFeriado || tienePermiso)
                            {
                                if (!esFalta)
                                {
                                    DateTime tiempoComidaTemp = new DateTime(1900, 1, 1, 0, 0, 0);
                                    faltaInfoExtra.TiempoComida = tiempoComidaTemp.AddMinutes(tiempo.RegresoComer);
                                    faltaInfoExtra.InicioActividades = Convert.ToDateTime(fechaInicio.ToShortDateString() + " " + faltaInfoExtra.HoraInicio.ToString("H:mm:ss"));
                                    faltaInfoExtra.FinActividades = Convert.ToDateTime(fechaInicio.ToShortDateString() + " " + faltaInfoExtra.HoraFin.ToString("H:mm:ss"));
                                    faltaInfoExtra.TotalLaboradas = faltaInfoExtra.HorasLaborales;
                                    faltaInfoExtra.MinutosLaborales = minutosLaborales;
                                }
                            }
                        }

                        listaFaltas.Add(faltaInfoExtra);
                    }

                    // fechaFin is rebuilt to the end of the new day, but the loop condition only
                    // reads dtpFin.
                    FechaTemporal = FechaTemporal.AddDays(1);
                    fechaInicio = FechaTemporal;
                    fechaFin = Convert.ToDateTime(fechaInicio.ToShortDateString() + " 23:59:00");
                } while (DateTime.Compare(dtpFin.Value.Date, FechaTemporal.Date) >= 0);
            }

            // Merge step. Each attendance row is preceded by the remaining generated rows of the
            // same employee dated up to its date. A generated row on the same date as an
            // attendance row is dropped.
            List<AsistenciaNuevoInfo> listaFaltasTemp = new List<AsistenciaNuevoInfo>();
            // True at the start and right after an employee change, until that employee's first
            // attendance row has been added. It stops the flush below from running for the very
            // first group.
            bool muchasentradas = true;
            int ClaveEmpleadoActual = 0;
            DateTime FechaActual = new DateTime();

            foreach (AsistenciaNuevoInfo asistenciaActual in asistencias)
            {
                if (ClaveEmpleadoActual != asistenciaActual.ClaveEmpleado)
                {
                    // Flushes the previous employee's remaining generated rows dated after
                    // FechaActual. FechaActual holds that employee's first attendance date, so
                    // these rows come after the employee's attendance rows.
                    if (!muchasentradas)
                    {
                        List<AsistenciaNuevoInfo> muchasFaltasEmpleadoActual = listaFaltas.FindAll(delegate (AsistenciaNuevoInfo faltaActual)
                            {
                                DateTime IniciActividadesAsistencia = Convert.ToDateTime(faltaActual.InicioActividades.ToShortDateString() + " 00:00:00");
                                DateTime FechaActualTemp = Convert.ToDateTime(FechaActual.ToShortDateString() + " 00:00:00");

                                return ((DateTime.Compare(IniciActividadesAsistencia, FechaActualTemp) > 0) &&
                                    faltaActual.ClaveEmpleado == ClaveEmpleadoActual);
                            });

                        foreach (AsistenciaNuevoInfo faltaInfo in muchasFaltasEmpleadoActual)
                        {
                            DateTime FechaInicioTemp = Convert.ToDateTime(faltaInfo.InicioActividades.ToShortDateString() + " 00:00:00");
                            DateTime FechaActualTemp = Convert.ToDateTime(FechaActual.ToShortDateString() + " 00:00:00");

                            if (DateTime.Compare(FechaInicioTemp, FechaActualTemp) != 0)
                            {
                                listaFaltasTemp.Add(faltaInfo);
                            }
                            listaFaltas.Remove(faltaInfo);
                        }
                    }

                    // FechaActual is set only at an employee change, so it keeps that employee's
                    // first attendance date.
                    muchasentradas = true;
                    ClaveEmpleadoActual = asistenciaActual.ClaveEmpleado;
                    FechaActual = asistenciaActual.InicioActividades;
                }

                // Finds this employee's generated rows still in listaFaltas dated on or before
                // this attendance day. Rows taken by earlier attendance rows have already been
                // removed.
                List<AsistenciaNuevoInfo> muchasFaltasEmpleado = listaFaltas.FindAll(delegate (AsistenciaNuevoInfo faltaActual)
                    {
                        DateTime IniciActividadesAsistencia = Convert.ToDateTime(faltaActual.InicioActividades.ToShortDateString() + " 00:00:00");
                        DateTime FechaActualTemp = Convert.ToDateTime(asistenciaActual.InicioActividades.ToShortDateString() + " 00:00:00");

                        return ((DateTime.Compare(IniciActividadesAsistencia, FechaActualTemp) <= 0) &&
                            faltaActual.ClaveEmpleado == asistenciaActual.ClaveEmpleado);
                    });

                foreach (AsistenciaNuevoInfo faltaInfo in muchasFaltasEmpleado)
                {
                    DateTime FechaInicioTemp = Convert.ToDateTime(faltaInfo.InicioActividades.ToShortDateString() + " 00:00:00");
                    DateTime FechaActualTemp = Convert.ToDateTime(asistenciaActual.InicioActividades.ToShortDateString() + " 00:00:00");

                    // Example: attendance on the 3rd with generated rows on the 1st and 3rd. The
                    // 1st is added before the attendance row, and the 3rd is removed without being
                    // added.
                    if (DateTime.Compare(FechaInicioTemp, FechaActualTemp) != 0)
                    {
                        listaFaltasTemp.Add(faltaInfo);
                    }
                    listaFaltas.Remove(faltaInfo);
                }

                muchasentradas = false;
                listaFaltasTemp.Add(asistenciaActual);
            }

            // After the loop, all of the last employee's leftover rows are appended regardless of
            // date. With an empty asistencias list this looks for employee key 0.
            List<AsistenciaNuevoInfo> muchasFaltasEmpleadoUltimo = listaFaltas.FindAll(delegate (AsistenciaNuevoInfo faltaActual)
                {
                    return faltaActual.ClaveEmpleado == ClaveEmpleadoActual;
                });

            foreach (AsistenciaNuevoInfo faltaInfo in muchasFaltasEmpleadoUltimo)
            {
                listaFaltasTemp.Add(faltaInfo);
                listaFaltas.Remove(faltaInfo);
            }

            // Rows of employees with no attendance rows go last, in generation order.
            foreach (AsistenciaNuevoInfo faltaInfo in listaFaltas)
            {
                listaFaltasTemp.Add(faltaInfo);
            }

            return listaFaltasTemp;
        }

        /// <summary>
        /// Returns the rotation number (1-based) that applies to claveHorario on fecha. It starts
        /// from the number stored on the employee's last start record before fecha and steps
        /// forward once per week, half month or month, wrapping past NumeroHorarios back to 1. As a
        /// side effect it sets MinutosRetardo and MinutosFalta from the schedule.
        /// </summary>
        private int CalcularHorario(int claveHorario, DateTime fecha, int claveEmpleado)
        {
            int HorarioEmpleado = 0;
            int NumeroDiaSemanaAnt = 0;
            int NumeroDiaSemanaSigt = 0;
            int DiferenciaSemanas = 0;
            DateTime fechaHorarioAnt = new DateTime();
            DateTime FechaTemporalAnt = new DateTime();
            DateTime FechaTemporalSigt = new DateTime();

            HorarioControl horarioControl = new HorarioControl();
            HorarioInfo horarioInfo = new HorarioInfo();
            horarioInfo.CargarTiemposHorario = 1;
            horarioInfo.ClaveHorario = claveHorario;
            List<HorarioInfo> horarios = horarioControl.Cargar(horarioInfo);
            // The employee's records are loaded again for every call, which means once for each
            // employee and day.
            List<RegistroInfo> registrosGenerales = CargarDatos(claveEmpleado);
            MinutosRetardo = horarios[0].MinutosRetardo;
            MinutosFalta = horarios[0].MinutosFalta;

            // FindLast takes the last matching record in list order. That is the latest one only
            // if CargarDatos returns records in date order.
            RegistroInfo registroAnterior = registrosGenerales.FindLast(delegate (RegistroInfo registroI)
                {
                    return (DateTime.Compare(registroI.Fecha, fecha) < 0 && registroI.TipoEvento == 0);
                });

            if (registroAnterior != null)
            {
                fechaHorarioAnt = registroAnterior.Fecha;
                // Schedules that are not of type "Rotativo", and employees with no earlier start
                // record, always get number 1.
                if (horarios[0].TipoHorario.Equals("Rotativo"))
                {
                    // CuandoRotar 0 rotates weekly, 1 rotates on the 1st–15th and 16th–month-end
                    // halves, and any other value rotates monthly.
                    if (horarios[0].CuandoRotar == 0)
                    {
                        NumeroDiaSemanaAnt = Funcion.NumeroDiaSemana(fechaHorarioAnt.DayOfWeek);
                        NumeroDiaSemanaSigt = Funcion.NumeroDiaSemana(fecha.DayOfWeek);
                        // The previous record's date is moved back by the day number that
                        // Funcion.NumeroDiaSemana gives for it and cut to midnight.
                        if (NumeroDiaSemanaAnt > 0)
                        {
                            DateTime FechaTemp = fechaHorarioAnt.AddDays(-NumeroDiaSemanaAnt);
                            FechaTemporalAnt = Convert.ToDateTime(FechaTemp.ToShortDateString() + " 00:00:00");
                        }
                        else
                        {
                            FechaTemporalAnt = Convert.ToDateTime(fechaHorarioAnt.ToShortDateString() + " 00:00:00");
                        }

                        // The end point is midnight after fecha, so fecha's own day is inside the
                        // span that DiferenciaFechas measures into DiasIntermedios.
                        DateTime FechaTempSigt = fecha.AddDays(1);
                        FechaTemporalSigt = Convert.ToDateTime(FechaTempSigt.ToShortDateString() + " 00:00:00");

                        DiferenciaFechas(FechaTemporalAnt, FechaTemporalSigt);
                        if (DiasIntermedios <= 7)
                        {
                            HorarioEmpleado = registroAnterior.NumeroHorarioActual;
                        }
                        else
                        {
                            // Example: if DiasIntermedios is 15, this gives (15−1)/7 = 2 steps.
                            // With NumeroHorarioActual 2 and three schedules, the number goes 2 →
                            // 3 → wraps to 1.
                            DiferenciaSemanas = (DiasIntermedios - 1) / 7;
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
                        // Picks the half-month that holds the previous record. Days 1–15 end on
                        // the 15th at 23:59; later days run from the 16th to the month's last day.
                        if (NumeroDiaSemanaAnt >= 1 && NumeroDiaSemanaAnt <= 15)
                        {
                            FechaTemporalAnt = new DateTime(fechaHorarioAnt.Year, fechaHorarioAnt.Month, 1, 0, 0, 0);
                            FechaTemporalSigt = new DateTime(fechaHorarioAnt.Year, fechaHorarioAnt.Month, 15, 23, 59, 0);
                        }
                        else
                        {
                            FechaTemporalAnt = new DateTime(fechaHorarioAnt.Year, fechaHorarioAnt.Month, 16, 0, 0, 0);
                            DateTime FechaHoraTemp = FechaTemporalAnt.AddMonths(1);
                            // Adding a month to the 16th and going back 16 days lands on the last
                            // day of the month. For example, 16 Feb → 16 Mar → 28 Feb, or the 29th
                            // in a leap year.
                            DateTime FechaFinTemp = FechaHoraTemp.AddDays(-FechaTemporalAnt.Day);
                            FechaTemporalSigt = Convert.ToDateTime(FechaFinTemp.ToShortDateString() + " 23:59:00");
                        }

                        HorarioEmpleado = registroAnterior.NumeroHorarioActual;
                        // Example: previous record on 20 Jan, fecha 3 Feb. 16–31 Jan does not hold
                        // fecha, so the period moves to 1–15 Feb and the number goes up once. The
                        // next pass finds fecha inside and stops.
                        do
                        {
                            if (DateTime.Compare(fecha, FechaTemporalAnt) >= 0 &&
                                DateTime.Compare(fecha, FechaTemporalSigt) <= 0)
                            {
                                break;
                            }

                            // A first half is followed by the 16th through month end. A second
                            // half is followed by the 1st through the 1st plus 14 days, that is
                            // the 15th.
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
                        NumeroDiaSemanaAnt = fechaHorarioAnt.Day;
                        NumeroDiaSemanaSigt = fecha.Day;

                        // Monthly rotation starts from the whole month of the previous record,
                        // from the 1st to the last day at 23:59.
                        FechaTemporalAnt = new DateTime(fechaHorarioAnt.Year, fechaHorarioAnt.Month, 1, 0, 0, 0);
                        DateTime FechaHora = FechaTemporalAnt.AddMonths(1);
                        DateTime FechaFin = FechaHora.AddDays(-FechaTemporalAnt.Day);
                        FechaTemporalSigt = Convert.ToDateTime(FechaFin.ToShortDateString() + " 23:59:00");

                        HorarioEmpleado = registroAnterior.NumeroHorarioActual;
                        // Example: previous record in January holding number 2 of 3, fecha 5
                        // March. February gives 3, March wraps to 1, and the next pass finds 5
                        // March inside March and returns 1.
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

            return HorarioEmpleado;
        }

        /// <summary>
        /// Returns an ArrayList read by position: [0] whether the day is covered, [1] the matching
        /// PermisoInfo or null, [2] whether the day is a holiday. diaCompleto true matches only
        /// full-day permit types 3, 4, 7 and 8; false matches only type 0.
        /// </summary>
        private ArrayList BuscarPermiso(DateTime fecha, int claveEmpleado, bool diaCompleto)
        {
            ArrayList datosPermiso = new ArrayList();
            bool signPermiso = false;
            bool esDiaFeriado = false;
            PermisoInfo permiso = null;
            DateTime FechaTemporalIni;
            DateTime FechaTemporalFin;

            PermisoControl permisoControl = new PermisoControl();
            PermisoInfo permisoInfo = new PermisoInfo();
            // The permit query gets a window from one month before to one month after fecha in its
            // date fields. The exact day match is then done below.
            permisoInfo.FechaCreacion = fecha.AddMonths(-1);
            permisoInfo.FechaActualizacion = fecha.AddMonths(1);
            permisoInfo.ClaveEmpleado = claveEmpleado;
            List<PermisoInfo> permisos = permisoControl.Cargar(permisoInfo);

            DiasFeriadosInfo diasFinfo = new DiasFeriadosInfo();
            // The holiday query is limited to fecha itself.
            diasFinfo.FechaCreacion = fecha;
            diasFinfo.FechaActualizacion = fecha;
            DiasFeriadosControl diasFcontrol = new DiasFeriadosControl();
            List<DiasFeriadosInfo> diasF = diasFcontrol.Cargar(diasFinfo);

            permisoInfo.Dispose();
            permisoControl.Dispose();
            diasFcontrol.Dispose();
            diasFinfo.Dispose();

            // A holiday takes precedence. It reports the day as covered with a null permit, and
            // permits are not looked at.
            if (diasF.Count > 0)
            {
                signPermiso = true;
                esDiaFeriado = true;
            }
            else if (permisos.Count > 0)
            {
                foreach (PermisoInfo permisoTemp in permisos)
                {
                    // Full-day permits cover every day from FechaInicio at 00:00 to FechaFin at
                    // 23:59, but only when diaCompleto is set. The first permit that matches wins.
                    if (permisoTemp.TipoPermiso == 3 || permisoTemp.TipoPermiso == 4 ||
                        permisoTemp.TipoPermiso == 7 || permisoTemp.TipoPermiso == 8)
                    {
                        FechaTemporalIni = Convert.ToDateTime(permisoTemp.FechaInicio.ToShortDateString() + " 00:00:00");
                        FechaTemporalFin = Convert.ToDateTime(permisoTemp.FechaFin.ToShortDateString() + " 23:59:00");
                        if (DateTime.Compare(fecha, FechaTemporalIni) >= 0 &&
                            DateTime.Compare(fecha, FechaTemporalFin) <= 0 && diaCompleto)
                        {
                            signPermiso = true;
                            permiso = permisoTemp;
                            break;
                        }
                    }
                    else if (permisoTemp.TipoPermiso == 0)
                    {
                        FechaTemporalIni = Convert.ToDateTime(permisoTemp.FechaInicio.ToShortDateString() + " 00:00:00");
                        FechaTemporalFin = Convert.ToDateTime(permisoTemp.FechaFin.ToShortDateString() + " 23:59:00");
                        if (DateTime.Compare(fecha, FechaTemporalIni) >= 0 &&
                            DateTime.Compare(fecha, FechaTemporalFin) <= 0 && !diaCompleto)
                        {
                            signPermiso = true;
                            permiso = permisoTemp;
                            break;
                        }
                    }

                }
            }
            // The order of these three Add calls is the index contract the caller reads.
            datosPermiso.Add(signPermiso);
            datosPermiso.Add(permiso);
            datosPermiso.Add(esDiaFeriado);
            return datosPermiso;
        }
    }
}
