/*
 * Builds per-day absence, permission and holiday entries for each employee over the range set in
 * the two date pickers, then merges them by date with the supplied attendance entries. It first
 * loads all of each employee's attendance records for the range into one shared list. It then
 * walks each employee day by day, picks the schedule in force, loads that weekday's times, and
 * uses the day's record, permissions and sanctions to decide whether the day yields an entry. The
 * final pass expects asistencias grouped by employee in date order and slots each generated entry
 * before the first attendance that follows it.
 */
using System;
using System.Collections;
using System.Collections.Generic; // Diccionarios
using System.IO; // Leer Directorios o Archivos
using System.Windows.Forms;
using System.Drawing.Printing;
namespace PribeZa
{
	public partial class Filtros : Form
	{
		/// <summary>
		/// Returns the merged list: attendance entries plus generated entries, ordered by date
		/// within each employee, with leftovers appended at the end.
		/// </summary>
		private List<AsistenciaNuevoInfo> ListaFaltasNuevo(List<EmpleadoInfo> empleadosReporte, List<AsistenciaNuevoInfo> asistencias)
		{
			List<AsistenciaNuevoInfo> list = new List<AsistenciaNuevoInfo>();
			// Reason texts, picked by index below; indexes 4 and 5 are prefixes that get a detail
			// appended.
			string[] array = new string[]
			{
				"No registró inicio de actividades",
				"No registró fin de actividades",
				"Retardos acumulados",
				"Inicio de actividades fuera de tiempo",
				"Por sanción: ",
				"Por permiso: ",
				"Dia de descanso"
			};
			DateTime dateTime = Convert.ToDateTime(this.DtpFechaInicioAsistencia.Value);
			DateTime dateTime2 = Convert.ToDateTime(this.DtpFechaFinAsistencia.Value);
			bool flag6 = false;
			// Collects the records of every employee for the full picker range, so each day later
			// needs only an in-memory Find instead of a query.
			List<RegistroInfo> list2 = new List<RegistroInfo>();
			foreach (EmpleadoInfo current in empleadosReporte)
			{
				RegistroInfo registroInfo = new RegistroInfo();
				registroInfo.ClaveEmpleado = current.ClaveEmpleado;
				registroInfo.TipoEvento = 0;
				registroInfo.JustificacionI.FechaHoraReal = dateTime;
				registroInfo.JustificacionI.FechaActualizacion = dateTime2;
				RegistroControl registroControl = new RegistroControl();
				List<RegistroInfo> list3 = registroControl.Cargar(registroInfo);
				registroInfo.Dispose();
				registroControl.Dispose();
				foreach (RegistroInfo current2 in list3)
				{
					list2.Add(current2);
					current2.Dispose();
				}
			}
			using (List<EmpleadoInfo>.Enumerator enumerator2 = empleadosReporte.GetEnumerator())
			{
				while (enumerator2.MoveNext())
				{
					EmpleadoInfo EmpleadoActual = enumerator2.Current;
					dateTime = Convert.ToDateTime(this.DtpFechaInicioAsistencia.Value);
					dateTime2 = Convert.ToDateTime(this.DtpFechaFinAsistencia.Value);
					// The day cursor starts at the raw picker value; later days are produced by
					// adding whole days, and every date comparison strips the time of day.
					DateTime FechaTemporal = dateTime;
					// num counts late arrivals across this employee's days and is compared with
					// RetardosFalta; num2 counts the days marked as absences.
					int num = 0;
					int num2 = 0;
					do
					{
						bool flag = false;
						flag6 = false;
						bool flag2 = false;
						string text = "";
						int num3 = 0;
						// Days before FechaActualizarHorario use the previous schedule, so a
						// schedule change takes effect on that date.
						if (FechaTemporal < EmpleadoActual.FechaActualizarHorario)
						{
							num3 = EmpleadoActual.ClaveHorarioAnterior;
						}
						else
						{
							num3 = EmpleadoActual.ClaveHorario;
						}
						int horarioDiaGrupo = this.CalcularHorario(num3, FechaTemporal, EmpleadoActual.ClaveEmpleado);
						TiemposHorarioInfo tiemposHorarioInfo = new TiemposHorarioInfo();
						tiemposHorarioInfo.ClaveHorario = num3;
						tiemposHorarioInfo.NumeroHorario = horarioDiaGrupo;
						tiemposHorarioInfo.Dia = this.Funcion.NumeroDiaSemana(FechaTemporal.DayOfWeek);
						TiemposHorariosControl tiemposHorariosControl = new TiemposHorariosControl();
						List<TiemposHorarioInfo> list4 = tiemposHorariosControl.Cargar(tiemposHorarioInfo);
						// An empty result jumps to the else branch at the end of the loop, which
						// stops scanning this employee.
						if (list4.Count > 0)
						{
							TiemposHorarioInfo tiemposHorarioInfo2 = list4[0];
							// Only enabled, non-rest days are checked against records and
							// permissions; the other days fall through to the type 4 sanction
							// check.
							if (tiemposHorarioInfo2.DiaHabilitado == 1 && tiemposHorarioInfo2.Descanso == 0)
							{
								// Dates are matched through their short-date strings, so any
								// record of that calendar day and employee matches, and Find
								// returns the first one.
								RegistroInfo registroInfo = list2.Find((RegistroInfo registroBuscado) => registroBuscado.Fecha.ToShortDateString().Equals(FechaTemporal.ToShortDateString()) && registroBuscado.ClaveEmpleado == EmpleadoActual.ClaveEmpleado);
								if (registroInfo != null)
								{
									// BuscarPermiso returns [has permission, PermisoInfo, holiday
									// flag]; the third value becomes DiaFeriado on the generated
									// entry.
									ArrayList arrayList = this.BuscarPermiso(FechaTemporal, EmpleadoActual.ClaveEmpleado, false);
									bool flag3 = (bool)arrayList[0];
									PermisoInfo permisoInfo = (PermisoInfo)arrayList[1];
									flag2 = (bool)arrayList[2];
									DateTime dateTime3 = default(DateTime);
									DateTime dateTime4 = default(DateTime);
									// With a permission, the expected start is pushed later by its
									// Duration in minutes; for example, HoraInicio 09:00 with
									// Duration 30 gives 09:30.
									if (flag3 && permisoInfo != null)
									{
										dateTime3 = Convert.ToDateTime(registroInfo.Fecha.ToShortDateString() + " " + registroInfo.HoraInicio.AddMinutes((double)permisoInfo.Duracion).ToShortTimeString());
									}
									else
									{
										dateTime3 = Convert.ToDateTime(registroInfo.Fecha.ToShortDateString() + " " + registroInfo.HoraInicio.ToShortTimeString());
									}
									dateTime4 = registroInfo.Fecha;
									// The expected start is compared with the record's Fecha
									// value; if it is later than Fecha, only a missing end of
									// activities is checked.
									if (DateTime.Compare(dateTime3, dateTime4) <= 0)
									{
										// Late or absent flags count only without a permission;
										// with a permission, only the end-of-activities check
										// applies.
										if ((registroInfo.Retardo || registroInfo.Falta) && !flag3)
										{
											// Absent without late means a start out of time; any
											// late flag falls to the end-of-activities checks.
											if (registroInfo.Falta && !registroInfo.Retardo)
											{
												text = array[3];
												flag = true;
												num2++;
											}
											else
											{
												// A missing end takes precedence over "Retardos
												// acumulados"; either way, a record that is both
												// late and absent resets the late counter.
												if (!this.ExisteFinActividades(registroInfo))
												{
													text = array[1];
													flag = true;
													num2++;
													if (registroInfo.Retardo && registroInfo.Falta)
													{
														num = 0;
													}
												}
												else
												{
													if (registroInfo.Retardo && registroInfo.Falta)
													{
														text = array[2];
														flag = true;
														num = 0;
														num2++;
													}
												}
											}
										}
										else
										{
											if (flag3)
											{
												if (!this.ExisteFinActividades(registroInfo))
												{
													text = array[1];
													flag = true;
													num2++;
												}
											}
											else
											{
												if (!this.ExisteFinActividades(registroInfo))
												{
													text = array[1];
													flag = true;
													num2++;
												}
											}
										}
									}
									else
									{
										if (!this.ExisteFinActividades(registroInfo))
										{
											text = array[1];
											flag = true;
											num2++;
										}
									}
								}
								else
								{
									// No record for the day: the permission decides the outcome,
									// and if there is none, a type 3 sanction on that date turns
									// the absence into a sanction entry.
									ArrayList arrayList = this.BuscarPermiso(FechaTemporal, EmpleadoActual.ClaveEmpleado, true);
									bool flag4 = (bool)arrayList[0];
									flag2 = (bool)arrayList[2];
									if (!flag4)
									{
										SancionControl sancionControl = new SancionControl();
										SancionInfo sancionInfo = new SancionInfo();
										sancionInfo.FechaCreacion = FechaTemporal;
										sancionInfo.FechaActualizacion = FechaTemporal;
										sancionInfo.ClaveEmpleado = EmpleadoActual.ClaveEmpleado;
										sancionInfo.TipoSancion = 3;
										List<SancionInfo> list5 = sancionControl.Cargar(sancionInfo);
										sancionInfo.Dispose();
										sancionControl.Dispose();
										if (list5.Count > 0)
										{
											text = array[4] + "No asistir a laborar";
											flag = true;
											num2++;
										}
										else
										{
											text = array[0];
											flag = true;
											num2++;
										}
									}
									else
										if (flag4)
									{
										// TipoPermiso indexes array2 directly, so it must lie
										// within its 12 entries.
										PermisoInfo permisoInfo2 = (PermisoInfo)arrayList[1];
										if (permisoInfo2 != null)
										{
											string[] array2 = new string[]
											{
												"",
												"",
												"",
												"No asistir sin sueldo",
												"No asistir con sueldo",
												"",
												"",
												"Incapacidad",
												"Periodo de vacaciones",
												"",
												"",
												""
											};
											// Type 3 counts as an absence; the other non-empty
											// types (4, 7, 8) mark TienePermiso instead; empty
											// types add nothing unless the holiday flag is set.
											if (array2[permisoInfo2.TipoPermiso].Equals("No asistir sin sueldo"))
											{
												text = array[5] + array2[permisoInfo2.TipoPermiso];
												flag = true;
												num2++;
											}
											else
											{
												if (!array2[permisoInfo2.TipoPermiso].Equals(""))
												{
													text = array[5] + array2[permisoInfo2.TipoPermiso];
													flag = false;
													flag6 = true;
												}
											}
										}
									}
								}
							}
							else
							{
								// On disabled or rest days, only a type 4 sanction for the date
								// can produce an entry; its HoraInicio replaces the schedule's
								// start.
								SancionControl sancionControl = new SancionControl();
								SancionInfo sancionInfo = new SancionInfo();
								sancionInfo.FechaCreacion = FechaTemporal;
								sancionInfo.FechaActualizacion = FechaTemporal;
								sancionInfo.ClaveEmpleado = EmpleadoActual.ClaveEmpleado;
								sancionInfo.TipoSancion = 4;
								List<SancionInfo> list6 = sancionControl.Cargar(sancionInfo);
								sancionInfo.Dispose();
								sancionControl.Dispose();
								if (list6.Count > 0)
								{
									RegistroInfo registroInfo = list2.Find((RegistroInfo registroBuscado) => registroBuscado.Fecha.ToShortDateString().Equals(FechaTemporal.ToShortDateString()) && registroBuscado.ClaveEmpleado == EmpleadoActual.ClaveEmpleado);
									if (registroInfo != null)
									{
										DateTime value = default(DateTime);
										DateTime value2 = default(DateTime);
										// The sanction's start time is placed on the record's
										// date, then compared with the record's Fecha value as
										// above.
										value = Convert.ToDateTime(registroInfo.Fecha.ToShortDateString() + " " + list6[0].HoraInicio.ToShortTimeString());
										value2 = registroInfo.Fecha;
										if (DateTime.Compare(value, value2) <= 0)
										{
											this.DiferenciaFechas(value, value2);
											// DiferenciaFechas stores the gap in
											// MinutosIntermedios; a gap of at least MinutosFalta
											// counts as a late start, and a smaller gap of at
											// least MinutosRetardo counts as a late arrival.
											if (this.MinutosIntermedios >= this.MinutosRetardo)
											{
												if (this.MinutosIntermedios >= this.MinutosFalta)
												{
													text = array[3];
													flag = true;
													num2++;
												}
												else
												{
													if (!this.ExisteFinActividades(registroInfo))
													{
														text = array[1];
														flag = true;
														num2++;
													}
													// Only when the counter equals RetardosFalta exactly
													// does the accumulated-lates reason replace the text
													// set just above.
													num++;
													if (num == EmpleadoActual.RetardosFalta)
													{
														text = array[2];
														flag = true;
														num2++;
													}
												}
											}
										}
									}
									else
									{
										text = array[0];
										flag = true;
										num2++;
									}
								}
							}
							// Absences, holidays and permissions all produce an entry; EsFalta,
							// DiaFeriado and TienePermiso tell them apart.
							if (flag || flag2 || flag6)
							{
								AsistenciaNuevoInfo asistenciaNuevoInfo = new AsistenciaNuevoInfo();
								asistenciaNuevoInfo.ClaveEmpleado = EmpleadoActual.ClaveEmpleado;
								asistenciaNuevoInfo.NombreEmpleado = EmpleadoActual.Nombre;
								asistenciaNuevoInfo.NumeroEmpleado = EmpleadoActual.NumeroEmpleado;
								asistenciaNuevoInfo.ClaveHorario = num3;
								asistenciaNuevoInfo.Bonificaciones = (EmpleadoActual.Bonificaciones == 1);
								asistenciaNuevoInfo.TipoBonificacion = EmpleadoActual.TipoBonificacion;
								asistenciaNuevoInfo.PorcentajeBonificacion = EmpleadoActual.PorcentajePagarBono;
								asistenciaNuevoInfo.MinutosBonificacion = EmpleadoActual.MinutosHolguraBonificacion;
								// dateTime holds the current day, moved forward at the end of each
								// pass, so each entry is dated at midnight of its own day.
								asistenciaNuevoInfo.InicioActividades = Convert.ToDateTime(dateTime.ToShortDateString() + " 00:00:00");
								asistenciaNuevoInfo.EsFalta = flag;
								asistenciaNuevoInfo.DiaFeriado = flag2;
								asistenciaNuevoInfo.MotivoFalta = text;
								asistenciaNuevoInfo.Sueldo = EmpleadoActual.Sueldo;
								asistenciaNuevoInfo.TienePermiso = flag6;
								asistenciaNuevoInfo.PorcentajeExtra = EmpleadoActual.PorcentajePagarExtra;
								if (tiemposHorarioInfo2 != null)
								{
									asistenciaNuevoInfo.HoraInicio = tiemposHorarioInfo2.Entrada;
									// Salida is a duration in minutes added to Entrada, not a
									// clock time: Entrada 08:00 with Salida 540 gives 17:00.
									asistenciaNuevoInfo.HoraFin = tiemposHorarioInfo2.Entrada.AddMinutes((double)tiemposHorarioInfo2.Salida);
									DateTime t = new DateTime(1900, 1, 1, 0, 0, 0);
									// Working minutes are Salida minus TiempoComida, kept as an
									// offset from 1900-01-01: 540 − 60 = 480 gives 08:00.
									int num4 = tiemposHorarioInfo2.Salida - tiemposHorarioInfo2.TiempoComida;
									asistenciaNuevoInfo.HorasLaborales = t.AddMinutes((double)num4);
									// Holidays and permissions that are not absences are filled in
									// as a full scheduled day worked.
									if (flag2 || flag6)
									{
										if (!flag)
										{
											DateTime t2 = new DateTime(1900, 1, 1, 0, 0, 0);
											asistenciaNuevoInfo.TiempoComida = t2.AddMinutes((double)tiemposHorarioInfo2.TiempoComida);
											asistenciaNuevoInfo.InicioActividades = Convert.ToDateTime(dateTime.ToShortDateString() + " " + asistenciaNuevoInfo.HoraInicio.ToString("H:mm:ss"));
											asistenciaNuevoInfo.FinActividades = Convert.ToDateTime(dateTime.ToShortDateString() + " " + asistenciaNuevoInfo.HoraFin.ToString("H:mm:ss"));
											asistenciaNuevoInfo.TotalLaboradas = asistenciaNuevoInfo.HorasLaborales;
											asistenciaNuevoInfo.MinutosLaborales = num4;
										}
									}
								}
								list.Add(asistenciaNuevoInfo);
							}
							// dateTime follows the cursor so that the next entry's dates use the
							// new day.
							FechaTemporal = FechaTemporal.AddDays(1.0);
							dateTime = FechaTemporal;
							dateTime2 = Convert.ToDateTime(dateTime.ToShortDateString() + " 23:59:00");
						}
						else
						{
							// When the schedule has no times for a weekday, FechaTemporal jumps
							// past the end date and the loop ends, so the rest of the range is skipped
							// for this employee.
							FechaTemporal = this.DtpFechaFinAsistencia.Value.Date.AddDays(1.0);
						}
					}
					while (DateTime.Compare(this.DtpFechaFinAsistencia.Value.Date, FechaTemporal.Date) >= 0);
				}
			}
			// Merge pass: list7 receives the output, flag5 is true until the current employee has
			// had an attendance, and FechaActual holds that employee's first attendance date.
			List<AsistenciaNuevoInfo> list7 = new List<AsistenciaNuevoInfo>();
			bool flag5 = true;
			int ClaveEmpleadoActual = 0;
			DateTime FechaActual = default(DateTime);
			new DateTime(1900, 1, 1, 0, 0, 0);
			using (List<AsistenciaNuevoInfo>.Enumerator enumerator4 = asistencias.GetEnumerator())
			{
				while (enumerator4.MoveNext())
				{
					AsistenciaNuevoInfo AsistenciaActual = enumerator4.Current;
					// On an employee change, the previous employee's generated entries still left
					// (all later than their attendances already merged) are appended before the
					// new employee starts.
					if (ClaveEmpleadoActual != AsistenciaActual.ClaveEmpleado)
					{
						if (!flag5)
						{
							List<AsistenciaNuevoInfo> list8 = list.FindAll((AsistenciaNuevoInfo faltaActual) => Convert.ToDateTime(faltaActual.InicioActividades.ToShortDateString() + " 00:00:00") > Convert.ToDateTime(FechaActual.ToShortDateString() + " 00:00:00") && faltaActual.ClaveEmpleado == ClaveEmpleadoActual);
							foreach (AsistenciaNuevoInfo current4 in list8)
							{
								if (DateTime.Compare(Convert.ToDateTime(current4.InicioActividades.ToShortDateString() + " 00:00:00"), Convert.ToDateTime(FechaActual.ToShortDateString() + " 00:00:00")) != 0)
								{
									list7.Add(current4);
								}
								list.Remove(current4);
							}
						}
						flag5 = true;
						ClaveEmpleadoActual = AsistenciaActual.ClaveEmpleado;
						FechaActual = AsistenciaActual.InicioActividades;
					}
					// Generated entries of this employee dated on or before this attendance are
					// taken out; earlier ones are emitted first, and a same-day one is dropped
					// because the attendance already covers that day.
					List<AsistenciaNuevoInfo> list9 = list.FindAll((AsistenciaNuevoInfo faltaActual) => Convert.ToDateTime(faltaActual.InicioActividades.ToShortDateString() + " 00:00:00") <= Convert.ToDateTime(AsistenciaActual.InicioActividades.ToShortDateString() + " 00:00:00") && faltaActual.ClaveEmpleado == AsistenciaActual.ClaveEmpleado);
					foreach (AsistenciaNuevoInfo current5 in list9)
					{
						// Example: entries for days 2 and 4, then attendances for days 3 and 4:
						// day 2 is emitted before day 3, and day 4 is removed without being added.
						if (DateTime.Compare(Convert.ToDateTime(current5.InicioActividades.ToShortDateString() + " 00:00:00"), Convert.ToDateTime(AsistenciaActual.InicioActividades.ToShortDateString() + " 00:00:00")) != 0)
						{
							list7.Add(current5);
						}
						list.Remove(current5);
					}
					flag5 = false;
					list7.Add(AsistenciaActual);
				}
			}
			// Flushes the last employee's remaining entries, since no later employee change
			// triggers the flush above.
			List<AsistenciaNuevoInfo> list10 = list.FindAll((AsistenciaNuevoInfo faltaActual) => faltaActual.ClaveEmpleado == ClaveEmpleadoActual);
			foreach (AsistenciaNuevoInfo current6 in list10)
			{
				list7.Add(current6);
				list.Remove(current6);
			}
			// Entries for employees with no attendance at all are appended last, in their
			// generation order.
			foreach (AsistenciaNuevoInfo current7 in list)
			{
				list7.Add(current7);
			}
			return list7;
		}
	}
}
