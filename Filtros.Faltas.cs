/*
 * Builds the attendance report for the Filtros form: small string, spreadsheet-column and date
 * helpers, key filtering and required-value checks for the nine manual-absence text boxes, a
 * vacation-entitlement calculation, and ListaFaltas. ListaFaltas first loads every employee's
 * entry records once. It then walks each employee day by day across the
 * DtpFechaInicioAsistencia..DtpFechaFinAsistencia range and classifies each day from schedule
 * times, permits (BuscarPermiso) and sanctions. Last, it interleaves the resulting absences with
 * the given attendance list. The form fields TopFiltros, DatosValidos, MinutosIntermedios,
 * MinutosRetardo and MinutosFalta are shared between these routines and the rest of the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace PribeZa
{
    public partial class Filtros : Form
    {
        #region Metodos

        #region RellenarEspacios

        /// <summary>
        /// Rellena de espacion una cadena ya sea a la derecha o a la izquierda
        /// </summary>
        /// <param name="cadena">Cadena a emvolver en espacios en blanco</param>
        /// <param name="derecha">True rellena de espacios la derecha si false a la izquierda</param>
        /// <param name="cantidad">Cantidad de espacios a rellenar</param>
        /// <returns></returns>
        private string RellenarEspacios(string cadena, bool derecha, int cantidad)
        {
            // PadRight and PadLeft pad to a total width rather than adding cantidad spaces. For
            // example, "ab" with 5 gives "ab   ". A string already cantidad characters or longer
            // comes back unchanged, and a negative cantidad throws ArgumentOutOfRangeException.
            if(derecha) return (cadena).PadRight(cantidad, ' ');
            else return (cadena).PadLeft(cantidad, ' ');
        }

        #endregion

        #region Celdas: Obtener coordenada de la celda

        /// <summary>
        /// Obtiene la coordenada de la celda a partir de un numero
        /// </summary>
        /// <param name="indice">Cantidad por cada letra (abecedario 26 letras)</param>
        /// <returns></returns>
        public string Celdas(int indice)
        {
            // Entry 0 is empty, so one-letter columns come from pairing "" with a letter. The
            // method turns a 1-based column number into lowercase spreadsheet column letters.
            string[] Letras = { "", "a", "b", "c", "d", "e", "f", "g", "h", "i", "j", "k", "l", "m", "n", "o", "p", "q", "r", "s", "t", "u", "v", "w", "x", "y", "z" };
            string Celda = string.Empty;
            // Multiples of 26 take the "z" branch: for 52, (52-1)/26 = 1 gives "a" plus
            // Letras[26], so "az". Otherwise 27 gives 27/26 = 1 and 27%26 = 1, so "aa", and 5
            // gives "" + "e". Valid input is 1..702 ("zz"). From 703 the first index passes 26 and
            // throws IndexOutOfRangeException, and 0 yields "z" because (0-1)/26 truncates to 0.
            if (indice % 26 != 0)
                Celda = Letras[int.Parse(Convert.ToString(indice / 26))] + Letras[int.Parse(Convert.ToString(indice % 26))];
            else
                Celda = Letras[int.Parse(Convert.ToString((indice - 1) / 26))] + Letras[26];
            return Celda;
        }


        #endregion

        #region CompararRango: Comparar fechas sufientes o no

        /// <summary>
        /// Compara si una fecha esta dentro del rango de fechas
        /// </summary>
        /// <param name="fechaRango1">Fecha 1 del rango</param>
        /// <param name="fechaRango2">Fecha 2 del rango</param>
        /// <param name="fechaComparar">Fecha a comparar si esta dentro del rango</param>
        /// <returns>True la fecha en un sufiente del rango, False la fecha no es sufiente del rango</returns>
        private bool CompararRango(DateTime fechaRango1, DateTime fechaRango2, DateTime fechaComparar)
        {
            // An end date of 1900-01-01 00:00 means "no end": only the lower bound is checked.
            if (fechaRango2 == Convert.ToDateTime("1900-01-01 00:00:00"))
            {
                // The lower bound is inclusive, so a date equal to fechaRango1 counts as inside.
                if (fechaComparar.CompareTo(fechaRango1) >= 0) return true; else return false;
            }
            else if (fechaComparar.CompareTo((fechaRango1)) >= 0 && fechaComparar.CompareTo(Convert.ToDateTime(fechaRango2)) < 0) return true; else return false;
        }



        #endregion

        #region TxtTestigoHora_KeyPress

        /// <summary>
        /// Shared KeyPress handler that identifies its box by an exact, case-sensitive Name match,
        /// so renaming a control in the designer silently drops it from filtering. The four
        /// name/position boxes accept letters and the five amount boxes accept numbers. Setting
        /// e.Handled to true suppresses the keystroke, and any other box lets every key through.
        /// </summary>
        private void TxtTestigoUno_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Vaismos si el componente disparador es el uno
                TextBox Txt = (TextBox)sender;
                if (Txt.Name.Equals("TxtNombreJefe") || Txt.Name.Equals("txtPuestoJefe") ||
                    Txt.Name.Equals("TxtNombreCoord") || Txt.Name.Equals("TxtPuestoCoord")) e.Handled = Funcion.ValidarCaracter(e.KeyChar, ValidacionTiposCronox.Letras, "");
                if (Txt.Name.Equals("txtAguinaldo") || Txt.Name.Equals("txtVacacionesProporcionales") ||
                    Txt.Name.Equals("txtPrimaVacacional") || Txt.Name.Equals("txtImss") || Txt.Name.Equals("txtIspt")) e.Handled = Funcion.ValidarCaracter(e.KeyChar, ValidacionTiposCronox.Numeros, "");
            }
            catch (Exception c)
            {
                // A sender that is not a TextBox throws InvalidCastException on the cast and lands
                // here. In that case e.Handled stays false, so the key is accepted.
                Funcion.MensajeCronox(c.StackTrace, c.Message, MensajeTipoCronox.Inesperado);
            }
        }

        #endregion

        #region MesAnio: Meses de un numero

        /// <summary>
        /// Devuelve el nombre del mes segun un valor
        /// </summary>
        /// <param name="valor">numero correspondiente al mes</param>
        /// <returns></returns>
        public string MesAnio(int valor)
        {
            // Values 1 through 11 map explicitly. Every other value, including 0, negatives and
            // 13, falls through to "Diciembre", so callers must pass 1..12 for a meaningful name.
            if (valor == 1) return "Enero";
            else if (valor == 2) return "Febrero";
            else if (valor == 3) return "Marzo";
            else if (valor == 4) return "Abril";
            else if (valor == 5) return "Mayo";
            else if (valor == 6) return "Junio";
            else if (valor == 7) return "Julio";
            else if (valor == 8) return "Agosto";
            else if (valor == 9) return "Septiembre";
            else if (valor == 10) return "Octubre";
            else if (valor == 11) return "Noviembre";
            else return "Diciembre";
        }

        #endregion

        #region CalcularPeriodo

        /// <summary>
        /// Calcula el periodo de vacaciones segun la fecha de ingreso del empleado
        /// </summary>
        /// <param name="fechaRevisar">Fecha a revisar si se encuentra en el periodo</param>
        /// <param name="fechaInicio">Fecha de ingreso del empleado</param>
        /// <param name="diasPeriodo">Dias que tiene cada periodo</param>
        /// <returns>Numero de periodo en el que se encuentra la fecha a revisar</returns>
        private int CalcularPeriodo(DateTime fechaRevisar, DateTime fechaInicio, int diasPeriodo)
        {
            // Stays 0 when fechaRevisar is earlier than fechaInicio, because the loop body never
            // runs.
            int Periodo = 0;
            // Counts how many period starts (fechaInicio, +diasPeriodo, +2·diasPeriodo…) fall on
            // or before fechaRevisar. Example: start Jan 1, 7 days, check Jan 15 gives Jan 1, Jan
            // 8, Jan 15, so 3. diasPeriodo must be positive; with 0 the control date never
            // advances and the loop never ends.
            for (DateTime FechaControl = fechaInicio; FechaControl <= fechaRevisar; FechaControl = FechaControl.AddDays(diasPeriodo))
            {
                if (FechaControl <= fechaRevisar)
                {
                    Periodo += 1;
                    // Wraps so the 54th start counts as 1 again, keeping results in the cycle
                    // 1..53.
                    if (Periodo > 53) Periodo = 1;
                }
            }
            return Periodo;
        }

        #endregion

        #region CalcularVacaciones

        /// <summary>
        /// Dias del periodo vacacional
        /// </summary>
        /// <param name="FechaIngreso">Fecha de ingreso del empleado</param>
        /// <param name="EmpleadoI">Objeto Empleado</param>
        /// <returns>Cantidad de dias</returns>
        private List<PermisoInfo> CalcularVacaciones(DateTime FechaIngreso, EmpleadoInfo EmpleadoI)
        {
            // Entitlement in days; it ends up in Duracion of element 0 of the returned list.
            int DiasVacaciones = 0;
            List<PermisoInfo> ListaPermisos = new List<PermisoInfo>();
            // Only an admission date in the past earns days. Otherwise the result is 0 and no
            // permit query is made.
            if (DateTime.Compare(DateTime.Now, FechaIngreso) > 0)
            {
                // Ts is negative here, so Math.Abs gives elapsed whole days; TimeSpan.Days drops
                // the partial day.
                TimeSpan Ts = FechaIngreso.Subtract(DateTime.Now);
                DiasVacaciones = Math.Abs(Ts.Days);
                // Counts completed 360-day years; for example, 800 days gives 2.
                int Resultado = DiasVacaciones / 360;
                // Requires at least 720 days (Resultado 2 or more). One year of service earns 0
                // and skips the permit query.
                if (Resultado > 1)
                {
                    DiasVacaciones = 0;
                    // Baseline that survives when the increment settings below are zero.
                    DiasVacaciones += EmpleadoI.DiasInicioVacaciones;
                    if (Resultado < EmpleadoI.AnioSegundoIncremento)
                    {
                        // Example: Resultado 5, AplicarIncremento1Cada 2,
                        // DiasVacacionesIncremento1 2, DiasInicioVacaciones 6 gives (5/2 = 2)·2 +
                        // 6 = 10. With AplicarIncremento1Cada 0 the baseline stands.
                        if (EmpleadoI.AplicarIncremento1Cada > 0) DiasVacaciones = ((Resultado / EmpleadoI.AplicarIncremento1Cada) * EmpleadoI.DiasVacacionesIncremento1) + EmpleadoI.DiasInicioVacaciones;
                    }
                    else
                    {
                        // From AnioSegundoIncremento onward. If that year or
                        // DiasVacacionesIncremento1 is 0, the baseline from above stands.
                        if (EmpleadoI.AnioSegundoIncremento > 0 && EmpleadoI.DiasVacacionesIncremento1 > 0)
                        {
                            // Example: AnioSegundoIncremento 5, Incremento1 2, Resultado 9,
                            // AplicarIncremento2Cada 2, Incremento2 2, inicio 6. The base is
                            // (5-1)·2 = 8 and ControI1 = 4, so 8 + (3/2 = 1)·2 + 6 = 16. If
                            // AplicarIncremento2Cada is 0, only the base 8 is kept and
                            // DiasInicioVacaciones is not added.
                            DiasVacaciones = (EmpleadoI.AnioSegundoIncremento - 1) * EmpleadoI.DiasVacacionesIncremento1;
                            int ControI1 = Resultado - EmpleadoI.AnioSegundoIncremento;
                            if (EmpleadoI.AplicarIncremento2Cada > 0) DiasVacaciones += ((ControI1 - 1) / EmpleadoI.AplicarIncremento2Cada) * EmpleadoI.DiasVacacionesIncremento2 + EmpleadoI.DiasInicioVacaciones;
                        }
                    }

                    // Calculando vacaciones utilizadas
                    PermisoInfo OPE = new PermisoInfo();
                    OPE.ClaveEmpleado = EmpleadoI.ClaveEmpleado;
                    // The permit query window is the current calendar year, Jan 1 00:00 through
                    // Dec 31 23:59.
                    OPE.FechaCreacion = new DateTime(DateTime.Now.Year, 1, 1, 0, 0, 0);
                    OPE.FechaActualizacion = new DateTime(DateTime.Now.Year, 12, 31, 23, 59, 00);
                    // Type 8 is the permit type that ListaFaltas labels "Periodo de vacaciones".
                    OPE.TipoPermiso = 8;
                    PribeZa.PermisoControl PC = new PermisoControl();
                    ListaPermisos = PC.Cargar(OPE);
                    // A negative total is clamped to 0 before it is stored.
                    if (DiasVacaciones < 0) DiasVacaciones = 0;
                }
                else DiasVacaciones = 0;
            }
            else DiasVacaciones = 0;
            // Callers read the entitlement from element 0, so the first loaded permit's own
            // Duracion is overwritten in the returned list. Convert.ToInt16 throws
            // OverflowException above 32767.
            if (ListaPermisos.Count > 0) ListaPermisos[0].Duracion = (int)Convert.ToInt16(DiasVacaciones);
            else
            {
                // With no permits a placeholder carrying only Duracion is inserted, so element 0
                // always exists.
                PermisoInfo OPE = new PermisoInfo();
                OPE.Duracion = (int)Convert.ToInt16(DiasVacaciones);
                ListaPermisos.Insert(0, OPE);
            }
            return ListaPermisos;
        }

        #endregion

        #region Validando caja de texto

        /// <summary>
        /// Validating handler for the five amount boxes. It never sets e.Cancel, so focus can still
        /// leave; the outcome goes to DatosValidos, which each run overwrites and which therefore
        /// reflects only the box validated last.
        /// </summary>
        private void TxtTexto_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Resets the shared tooltip before deciding whether to show a new message.
                Funcion.ReiniciarToolTip(ref TopFiltros);
                string mensaje = "";
                TextBox TxtError = (System.Windows.Forms.TextBox)sender;
                // Boxes not named here leave mensaje empty, so any tooltip they trigger has no
                // text.
                switch (TxtError.Name)
                {
                    case "txtAguinaldo":
                        mensaje = "Por favor ingrese el monto del aguinaldo a pagar.";
                        break;
                    case "txtVacacionesProporcionales":
                        mensaje = "Por favor ingrese el monto de vacaciones proporcionales a pagar.";
                        break;
                    case "txtPrimaVacacional":
                        mensaje = "Por favor ingrese el monto de prima vacacional a pagar.";
                        break;
                    case "txtImss":
                        mensaje = "Por favor ingrese el monto de imss a descontar.";
                        break;
                    case "txtIspt":
                        mensaje = "Por favor ingrese el monto de ispt a descontar.";
                        break;
                }
                // The amounts are required only while DdlFormatosActas has zero-based index 3
                // selected. With any other format an empty box passes.
                if (TxtError.Text == string.Empty && DdlFormatosActas.SelectedIndex ==3)
                {
                    TopFiltros.Active = true;
                    // Anchors the tooltip at the box's right edge, half its height down, for 3000
                    // ms.
                    TopFiltros.Show("", TxtError, TxtError.Width, TxtError.Height / 2, 3000);
                    TopFiltros.Show(mensaje, TxtError, TxtError.Width, TxtError.Height / 2, 3000);
                    DatosValidos = false;
                }
                else
                {
                     TopFiltros.Active = false;
                    DatosValidos = true;
                }
            }
            catch (Exception d)
            {
                Funcion.MensajeCronox(d.StackTrace, d.Message, MensajeTipoCronox.Inesperado);
            }
        }

        #endregion

        #region para limpiar todas las cajas de texto para faltas manuales

        /// <summary>
        /// Funcion que se encarga de limpiar todas las cajas de texto para las faltas manuales
        /// </summary>
        public void LimpiarCajas()
        {
            // Clears the same nine boxes that TxtTestigoUno_KeyPress filters. DatosValidos and the
            // tooltip are not touched.
            txtAguinaldo.Text = string.Empty;
            txtImss.Text = string.Empty;
            txtIspt.Text = string.Empty;
            TxtNombreCoord.Text = string.Empty;
            TxtNombreJefe.Text = string.Empty;
            txtPrimaVacacional.Text = string.Empty;
            TxtPuestoCoord.Text = string.Empty;
            txtPuestoJefe.Text = string.Empty;
            txtVacacionesProporcionales.Text = string.Empty;
        }

        #endregion

        #region ListaFaltas:  Se encarga de listar las faltas del personal

        /// <summary>
        /// Se encarga de listar las faltas del personal
        /// </summary>
        /// <param name="empleadosReporte">Empleados a consultar</param>
        /// <param name="asistencias">Asistencias del personal</param>
        /// <returns>Asistencias y faltas del personal</returns>
        private List<AsistenciaInfo> ListaFaltas(List<EmpleadoInfo> empleadosReporte, List<AsistenciaInfo> asistencias)
        {
            // One entry per employee and listed day, merged with the attendance list at the end.
            List<AsistenciaInfo> Faltas = new List<AsistenciaInfo>();
            // Reasons are picked by index below (0 no start, 1 no end, 2 accumulated late
            // arrivals, 3 late start, 4 and 5 prefixes), so reordering this array changes every
            // reported reason.
            string[] RazonesFaltas = new string[7] { "No registró inicio de actividades", "No registró fin de actividades", "Retardos acumulados", "Inicio de actividades fuera de tiempo", "Por sanción: ", "Por permiso: ", "Dia de descanso" };
            DateTime FechaInicio = Convert.ToDateTime(this.DtpFechaInicioAsistencia.Value);
            DateTime FechaFin = Convert.ToDateTime(this.DtpFechaFinAsistencia.Value);
            bool PermisoEnPeriodo = false;
            
            #region Consultamos los registros antes de entrar a las validaciones
            
            // Cargamos los registros del dia para listarlos
            List<RegistroInfo> ListaRegistros = new List<RegistroInfo>();
            // Loads every employee's entry events for the whole range once, so the day loop
            // searches memory instead of querying per day.
            foreach (EmpleadoInfo Empleados in empleadosReporte)
            {
                // Cargamos los registros del dia para listarlos
                RegistroInfo ORE = new RegistroInfo();
                ORE.ClaveEmpleado = Empleados.ClaveEmpleado;
                ORE.TipoEvento = (int)TipoEventoAccesoCronox.Entrada;
                // The range travels to RegistroControl.Cargar through JustificacionI's
                // FechaHoraReal and FechaActualizacion.
                ORE.JustificacionI.FechaHoraReal = FechaInicio;
                ORE.JustificacionI.FechaActualizacion = FechaFin;
                PribeZa.RegistroControl RC = new RegistroControl();
                List<RegistroInfo> RegistrosDia = RC.Cargar(ORE);
                ORE.Dispose();
                RC.Dispose();
                foreach (RegistroInfo ORD in RegistrosDia)
                {
                    ListaRegistros.Add(ORD);
                    ORD.Dispose();
                }
            }
            #endregion
            
            #region Validamos las asistencias
            
            // Calculamos las faltas del personal
            {
                // FechaTemporal is the day being evaluated. It is reset for every employee.
                DateTime FechaTemporal = FechaInicio;
                int RetardosFaltas = 0;
                foreach (EmpleadoInfo EmpleadoActual in empleadosReporte)
                {
                    // Reread from the pickers because the day loop below overwrites FechaInicio
                    // and FechaFin.
                    FechaInicio = Convert.ToDateTime(this.DtpFechaInicioAsistencia.Value);
                    FechaFin = Convert.ToDateTime(this.DtpFechaFinAsistencia.Value);
                    FechaTemporal = FechaInicio;
                    // The late-arrival counter is per employee and carries across that employee's
                    // days.
                    RetardosFaltas = 0;
                    // do-while: the start day is evaluated once even when the end picker is
                    // earlier than the start.
                    do
                    {
                        bool EsFalta = false, DiaFeriado = false;
                        PermisoEnPeriodo = false;
                        string MotivoFalta = "";
                        #region Cargamos la clave y el numero de horario
                        // Verificamos si esta dentro del periodo de cambio del horario
                        int ClaveHorarioEval = 0;
                        // Days before FechaActualizarHorario use ClaveHorarioAnterior, so a
                        // schedule change inside the range applies from that date on.
                        if (FechaTemporal < EmpleadoActual.FechaActualizarHorario)
                        {
                            // Esta dentro de la fecha de baja
                            ClaveHorarioEval = EmpleadoActual.ClaveHorarioAnterior;
                        }
                        else
                        {
                            // Al no ser asi, toma el horario actual
                            ClaveHorarioEval = EmpleadoActual.ClaveHorario;
                        }

                        // Obtenemos el numero de horario a utilizar
                        int NumeroHorario = CalcularHorario(ClaveHorarioEval, FechaTemporal, EmpleadoActual.ClaveEmpleado);

                        #endregion

                        #region Cargamos los tiempos del horario

                        TiemposHorarioInfo OTI = new TiemposHorarioInfo();
                        OTI.ClaveHorario = ClaveHorarioEval;
                        OTI.NumeroHorario = NumeroHorario;
                        OTI.Dia = Funcion.NumeroDiaSemana(FechaTemporal.DayOfWeek);
                        PribeZa.TiemposHorariosControl THC = new TiemposHorariosControl();
                        List<TiemposHorarioInfo> TiemposHorario = THC.Cargar(OTI);
                        // Takes the first row. An empty result throws ArgumentOutOfRangeException,
                        // so every schedule, number and weekday needs a row.
                        TiemposHorarioInfo THI = TiemposHorario[0];
                        #endregion

                        #region Calculando faltas

                        #region Para los dias Laborales
                        // Workday means enabled and not a rest day. Rest or disabled days go to
                        // the sanction-scheduled branch.
                        if (THI.DiaHabilitado == (int)SiNoCronox.Si && THI.Descanso == (int)SiNoCronox.No)
                        {
                            List<RegistroInfo> Registros = ListaRegistros;
                            // Matches by date through short-date strings, so the first entry
                            // record of this employee on that day is used.
                            RegistroInfo RDI = Registros.Find(delegate(RegistroInfo registroBuscado) { return registroBuscado.Fecha.ToShortDateString().Equals(FechaTemporal.ToShortDateString()) && registroBuscado.ClaveEmpleado == EmpleadoActual.ClaveEmpleado; });
                            if (RDI != null)
                            {
                                #region El empleado tiene un registro ese dia

                                // BuscarPermiso yields [0] permit found (bool), [1] PermisoInfo,
                                // and [2] holiday (bool); the casts below depend on this layout.
                                ArrayList PermisoEvaluado = BuscarPermiso(FechaTemporal, EmpleadoActual.ClaveEmpleado, false);
                                bool PermisoOk = (bool)PermisoEvaluado[0];
                                PermisoInfo PermisoDetalles = (PermisoInfo)PermisoEvaluado[1];
                                DiaFeriado = (bool)PermisoEvaluado[2];

                                DateTime HoraInicioEvaluar = DateTime.Now, HoraRegistro = DateTime.Now;
                                // A permit shifts the expected start by its Duracion minutes:
                                // HoraInicio 08:00 with Duracion 30 gives 08:30. Going through
                                // date and short-time strings drops seconds.
                                if (PermisoOk && PermisoDetalles != null) HoraInicioEvaluar = Convert.ToDateTime(RDI.Fecha.ToShortDateString() + " " + RDI.HoraInicio.AddMinutes((double)PermisoDetalles.Duracion).ToShortTimeString());
                                else HoraInicioEvaluar = Convert.ToDateTime(RDI.Fecha.ToShortDateString() + " " + RDI.HoraInicio.ToShortTimeString());
                                HoraRegistro = RDI.Fecha;
                                // Entry at or after the expected start.
                                if (DateTime.Compare(HoraInicioEvaluar, HoraRegistro) <= 0)
                                {
                                    // Late-flagged record with no permit to excuse it.
                                    if (RDI.Retardo == true && PermisoOk == false)
                                    {
                                        // No registro las 2(Entrada y Salida) veces segidas marca retardo
                                        if (RDI.Falta == true && RDI.Retardo == false)
                                        {
                                            // Evaluamos las asistencias justificadas
                                            MotivoFalta = RazonesFaltas[3];// Inicio de actividades fuera de tiempo
                                            EsFalta = true;
                                        }
                                        else if (!ExisteFinActividades(RDI))
                                        {
                                            // Evaluamos las asistencias justificadas
                                            MotivoFalta = RazonesFaltas[1];// No registró fin de actividades
                                            EsFalta = true;
                                            // With both Retardo and Falta flagged, the accumulated
                                            // late-arrival count restarts.
                                            if (RDI.Retardo == true && RDI.Falta == true) RetardosFaltas = 0;
                                        }
                                        else if (RDI.Retardo == true && RDI.Falta == true)
                                        {
                                            // An end record exists but the record carries both
                                            // flags, so the day is an absence for accumulated late
                                            // arrivals.
                                            MotivoFalta = RazonesFaltas[2]; // Retardos
                                            EsFalta = true;
                                            RetardosFaltas = 0;
                                        }
                                    }
                                    else if (PermisoOk == true)
                                    {
                                        // Evaluamos las asistencias justificadas
                                        if (!ExisteFinActividades(RDI))
                                        {
                                            MotivoFalta = RazonesFaltas[1];// No registró fin de actividades
                                            EsFalta = true;
                                        }
                                    }
                                    else
                                    {
                                        // No registro en ninguna parte 
                                        if (!ExisteFinActividades(RDI))
                                        {
                                            MotivoFalta = RazonesFaltas[1];// No registró fin de actividades
                                            EsFalta = true;
                                        }
                                    }
                                }
                                else
                                {
                                    // No registró fin de actividades
                                    if (!ExisteFinActividades(RDI))
                                    {
                                        MotivoFalta = RazonesFaltas[1];
                                        EsFalta = true;
                                    }
                                }
                                #endregion
                            }
                            else
                            {
                                #region El empleado no tiene un registro ese dia
                                // No entry that day.
                                ArrayList PermisoEvaluado = BuscarPermiso(FechaTemporal, EmpleadoActual.ClaveEmpleado, true);
                                bool PermisoOk = (bool)PermisoEvaluado[0];
                                DiaFeriado = (bool)PermisoEvaluado[2];
                                // Without a permit the day is always an absence; a RegistroR
                                // sanction only changes the reason.
                                if (PermisoOk == false)
                                {
                                    // Consultamos si el empleado tiene una sancion ese dia
                                    SancionControl SCPlanton = new SancionControl();
                                    SancionInfo SIPlantond = new SancionInfo();
                                    // Creation and update dates both set to FechaTemporal restrict
                                    // the sanction query to this single day.
                                    SIPlantond.FechaCreacion = FechaTemporal;
                                    SIPlantond.FechaActualizacion = FechaTemporal;
                                    SIPlantond.ClaveEmpleado = EmpleadoActual.ClaveEmpleado;
                                    SIPlantond.TipoSancion = (int)SancionDescansoCronox.RegistroR;
                                    List<SancionInfo> ListaPlanton = SCPlanton.Cargar(SIPlantond);
                                    SIPlantond.Dispose();
                                    SCPlanton.Dispose();
                                    if (ListaPlanton.Count > 0)
                                    {
                                        MotivoFalta = RazonesFaltas[4] + "No asistir a laborar"; // Sanciones    
                                        EsFalta = true;
                                    }
                                    else
                                    {
                                        MotivoFalta = RazonesFaltas[0];
                                        EsFalta = true;
                                    }
                                }
                                else if (PermisoOk == true)
                                {
                                    PermisoInfo POI = (PermisoInfo)PermisoEvaluado[1];
                                    if (POI != null)
                                    {
                                        // Labels indexed by TipoPermiso, valid 0..11; any other
                                        // type throws IndexOutOfRangeException.
                                        string[] razonesPermisos = new string[12] { "", "", "", "No asistir al trabajo sin goce de sueldo", "No asistir al trabajo con goce de sueldo", "", "", "Incapacidad", "Periodo de vacaciones", "", "", "" };
                                        // The prefix is set even for types with an empty label,
                                        // but such a day is listed only if BuscarPermiso marked it
                                        // a holiday.
                                        MotivoFalta = RazonesFaltas[5] + razonesPermisos[POI.TipoPermiso];
                                        // Type 3 (unpaid) is an absence. Labelled types 4, 7 and 8
                                        // are not absences but set PermisoEnPeriodo, so the day is
                                        // listed as covered. Unlabelled types leave both flags
                                        // false.
                                        if (razonesPermisos[POI.TipoPermiso].Equals("No asistir al trabajo sin goce de sueldo"))
                                        {
                                            EsFalta = true;
                                        }
                                        else if (!razonesPermisos[POI.TipoPermiso].Equals(""))
                                        {
                                            EsFalta = false;
                                            PermisoEnPeriodo = true;
                                        }
                                    }
                                }
                                #endregion
                            }
                        }
                        #endregion
                        #region Para los tiempos extras trabajados en domingo
                        else
                        {
                            // Sera labora pero tiene una sancion a pesar de que este checado en sus tiempos extras
                            SancionControl SCTE = new SancionControl();
                            // On a non-working day only a SancionDescansoCronox.Si sanction for
                            // that date schedules the employee. Without one the day produces no
                            // entry.
                            SancionInfo SITE = new SancionInfo();
                            SITE.FechaCreacion = FechaTemporal;
                            SITE.FechaActualizacion = FechaTemporal;
                            SITE.ClaveEmpleado = EmpleadoActual.ClaveEmpleado;
                            SITE.TipoSancion = (int)SancionDescansoCronox.Si;
                            List<SancionInfo> ListaHorasExtras = SCTE.Cargar(SITE);
                            SITE.Dispose();
                            SCTE.Dispose();
                            if (ListaHorasExtras.Count > 0)
                            {
                                // TOmamos los tiempos extras y verificamos si se checo, si no marca una falta por tiempo extra no checado
                                List<RegistroInfo> Registros = ListaRegistros;
                                RegistroInfo RDI = Registros.Find(delegate(RegistroInfo registroBuscado) { return registroBuscado.Fecha.ToShortDateString().Equals(FechaTemporal.ToShortDateString()) && registroBuscado.ClaveEmpleado == EmpleadoActual.ClaveEmpleado; });
                                if (RDI != null)
                                {
                                    DateTime HoraEsperada = new DateTime();
                                    DateTime HoraRegistrada = new DateTime();
                                    // Expected start combines the record's date with the
                                    // sanction's HoraInicio.
                                    HoraEsperada = Convert.ToDateTime(RDI.Fecha.ToShortDateString() + " " + ListaHorasExtras[0].HoraInicio.ToShortTimeString());
                                    HoraRegistrada = RDI.Fecha;
                                    // An entry earlier than the expected time produces nothing.
                                    if (DateTime.Compare(HoraEsperada, HoraRegistrada) <= 0)
                                    {
                                        // The checks below read the form fields
                                        // MinutosIntermedios, MinutosRetardo and MinutosFalta as
                                        // they stand after this call.
                                        DiferenciaFechas(HoraEsperada, HoraRegistrada);
                                        #region Ya paso la tolerancia del retardo

                                        // Lateness under MinutosRetardo is tolerated and neither
                                        // counted nor marked.
                                        if (MinutosIntermedios >= MinutosRetardo)
                                        {
                                            // Debido a que la hora esperada ya es mayor a la tolerancia se marca falta
                                            if (MinutosIntermedios >= MinutosFalta)
                                            {
                                                // se enviara la segunda marcacion de falta
                                                MotivoFalta = RazonesFaltas[3];// Inicio de actividades fuera de tiempo
                                                EsFalta = true;
                                            }
                                            else
                                            {
                                                if (!ExisteFinActividades(RDI))
                                                {
                                                    MotivoFalta = RazonesFaltas[1];// No registró fin de actividades
                                                    EsFalta = true;
                                                }

                                                // Between the two thresholds the late arrival is
                                                // counted; the count is reset only per employee and
                                                // in the workday branch.
                                                RetardosFaltas += 1;
                                                // Fires only when the count equals RetardosFalta
                                                // exactly. With 3, the third such day is reported as
                                                // accumulated late arrivals, replacing a "no end"
                                                // reason set above. Nothing resets the count here,
                                                // so later late days go past the threshold.
                                                if (RetardosFaltas == EmpleadoActual.RetardosFalta)
                                                {
                                                    MotivoFalta = RazonesFaltas[2]; // Retardos
                                                    EsFalta = true;
                                                }
                                            }
                                        }
                                        # endregion
                                    }

                                }
                                else
                                {
                                    // Scheduled by a sanction but no entry record: absence for not
                                    // registering the start.
                                    MotivoFalta = RazonesFaltas[0];
                                    EsFalta = true;
                                }
                            }
                        }
                        #endregion
                        #endregion

                        #region Agregando la asistencia a la lista de faltas
                        // Holidays and covered permits are listed even when they are not absences.
                        if (EsFalta == true || DiaFeriado == true || PermisoEnPeriodo == true)
                        {
                            AsistenciaInfo OFA = new AsistenciaInfo();
                            OFA.ClaveEmpleado = EmpleadoActual.ClaveEmpleado;
                            OFA.NombreEmpleado = EmpleadoActual.Nombre;
                            OFA.NumeroEmpleado = EmpleadoActual.NumeroEmpleado;
                            OFA.ClaveHorario = ClaveHorarioEval;
                            OFA.Bonificaciones = EmpleadoActual.Bonificaciones == (int)SiNoCronox.Si ? true : false;
                            OFA.TipoBonificacion = EmpleadoActual.TipoBonificacion;
                            OFA.PorcentajeBonificacion = EmpleadoActual.PorcentajePagarBono;
                            OFA.MinutosBonificacion = EmpleadoActual.MinutosHolguraBonificacion;
                            // FechaInicio always equals the evaluated day (see the reassignment
                            // below), so InicioActividades is that day at midnight; the merge step
                            // compares entries by this date.
                            OFA.InicioActividades = Convert.ToDateTime(FechaInicio.ToShortDateString() + " 00:00:00");

                            OFA.EsFalta = EsFalta;
                            OFA.DiaFeriado = DiaFeriado;
                            OFA.MotivoFalta = MotivoFalta;
                            OFA.TienePermiso = PermisoEnPeriodo;
                            OFA.Sueldo = EmpleadoActual.Sueldo;
                            OFA.PorcentajeExtra = EmpleadoActual.PorcentajePagarExtra;
                            if (THI != null)
                            {
                                OFA.HoraInicio = THI.Entrada;
                                // Salida holds minutes after Entrada: Entrada 08:00 with Salida
                                // 540 gives 17:00.
                                OFA.HoraFin = THI.Entrada.AddMinutes(THI.Salida);
                                DateTime Fecha = new DateTime(1900, 1, 1, 0, 0, 0);
                                // Lunch is subtracted: 540 - 60 = 480, stored as 1900-01-01 08:00,
                                // a time of day that carries a duration.
                                int TiempoTrabajado = THI.Salida - THI.TiempoComida;
                                OFA.HorasLaborales = Fecha.AddMinutes(TiempoTrabajado);
                                // A holiday or covered permit that is not an absence is filled in
                                // as a full scheduled day worked.
                                if (DiaFeriado == true || PermisoEnPeriodo == true)
                                {
                                    if (EsFalta == false)
                                    {
                                        DateTime ComidaTiempo = new DateTime(1900, 1, 1, 0, 0, 0);
                                        OFA.TiempoComida = ComidaTiempo.AddMinutes(THI.TiempoComida);
                                        OFA.InicioActividades = Convert.ToDateTime(FechaInicio.ToShortDateString() + " " + OFA.HoraInicio.ToString("H:mm:ss"));
                                        OFA.FinActividades = Convert.ToDateTime(FechaInicio.ToShortDateString() + " " + OFA.HoraFin.ToString("H:mm:ss"));
                                        OFA.TotalLaboradas = OFA.HorasLaborales;
                                        OFA.MinutosLaborales = TiempoTrabajado;
                                    }
                                }
                            }
                            Faltas.Add(OFA);

                        }
                        #endregion

                        // Aumentamos uno a la fecha inicial
                        FechaTemporal = FechaTemporal.AddDays(1);
                        // Keeps FechaInicio in step with the day, which the entry built above
                        // relies on.
                        FechaInicio = FechaTemporal;
                        FechaFin = Convert.ToDateTime(FechaInicio.ToShortDateString() + " 23:59:00");

                    } while (DateTime.Compare(this.DtpFechaFinAsistencia.Value.Date, FechaTemporal.Date) >= 0);
                }
            }
            #endregion
            #region Quitando faltas por justificadas  sanciones y añadiendo asistencias

            // Final list: absences and attendances interleaved per employee.
            List<AsistenciaInfo> OrdenadoAsistnecia = new List<AsistenciaInfo>();
            bool PrimeraVuelta = true;
            int ClaveEmpleadoActual = 0;
            DateTime FechaActual = new DateTime();

            // Eliminamos las asistencias que se registraron segun
            foreach (AsistenciaInfo AsistenciaActual in asistencias)
            {
                // A new employee starts. The interleaving holds only if asistencias arrive grouped
                // by employee and in ascending date order.
                if (ClaveEmpleadoActual != AsistenciaActual.ClaveEmpleado)
                {
                    // True at every employee change except the first attendance, since
                    // PrimeraVuelta is false after each pass.
                    if (PrimeraVuelta == false)
                    {
                        // Tenemos que eliminar esta falta
                        List<AsistenciaInfo> FaltasPosteriores = Faltas.FindAll(delegate(AsistenciaInfo faltaActual)
                        {
                            DateTime FechaFaltaDia = Convert.ToDateTime(faltaActual.InicioActividades.ToShortDateString() + " 00:00:00");
                            DateTime FechaAsistenciaDia = Convert.ToDateTime(FechaActual.ToShortDateString() + " 00:00:00");
                            // FechaActual is the previous employee's first attendance date.
                            // Earlier absences were already removed per attendance, so this
                            // collects all of that employee's remaining absences, which come after
                            // its attendances.
                            return DateTime.Compare(FechaFaltaDia, FechaAsistenciaDia) > 0 && faltaActual.ClaveEmpleado == ClaveEmpleadoActual;
                        });
                        foreach (AsistenciaInfo FaltaPosterior in FaltasPosteriores)
                        {
                            if (DateTime.Compare(Convert.ToDateTime(FaltaPosterior.InicioActividades.ToShortDateString() + " 00:00:00"), Convert.ToDateTime(FechaActual.ToShortDateString() + " 00:00:00")) != 0)
                            {
                                OrdenadoAsistnecia.Add(FaltaPosterior);
                            }
                            // Removed so the trailing passes at the end do not append them again.
                            Faltas.Remove(FaltaPosterior);
                        }
                    }
                    PrimeraVuelta = true;
                    ClaveEmpleadoActual = AsistenciaActual.ClaveEmpleado;
                    FechaActual = AsistenciaActual.InicioActividades;
                }
                // Verificamos y eliminamos faltas anteriores si es que llegan a existir
                List<AsistenciaInfo> FaltasAnteriores = Faltas.FindAll(delegate(AsistenciaInfo faltaActual)
                {
                    DateTime FechaFaltaDia = Convert.ToDateTime(faltaActual.InicioActividades.ToShortDateString() + " 00:00:00");
                    DateTime FechaAsistenciaDia = Convert.ToDateTime(AsistenciaActual.InicioActividades.ToShortDateString() + " 00:00:00");
                    // Absences on or before this attendance's day, for the same employee.
                    return DateTime.Compare(FechaFaltaDia, FechaAsistenciaDia) <= 0 && faltaActual.ClaveEmpleado == AsistenciaActual.ClaveEmpleado;
                });
                foreach (AsistenciaInfo justificada in FaltasAnteriores)
                {
                    // An absence on the same day is dropped, so an attendance replaces that day's
                    // entry. Earlier ones go before the attendance: absences on days 2, 4, 6 and
                    // attendances on 3, 4 give F2, A3, A4, F6.
                    if (DateTime.Compare(Convert.ToDateTime(justificada.InicioActividades.ToShortDateString() + " 00:00:00"), Convert.ToDateTime(AsistenciaActual.InicioActividades.ToShortDateString() + " 00:00:00")) != 0)
                    {
                        OrdenadoAsistnecia.Add(justificada);
                    }
                    Faltas.Remove(justificada);
                }
                PrimeraVuelta = false;
                OrdenadoAsistnecia.Add(AsistenciaActual);
            }
            // listamos las faltas que estan sobrando del ultimo empleado que se valido
            List<AsistenciaInfo> FaltasEmpleado = Faltas.FindAll(delegate(AsistenciaInfo faltaActual) { return faltaActual.ClaveEmpleado == ClaveEmpleadoActual; });
            foreach (AsistenciaInfo fa in FaltasEmpleado)
            {
                OrdenadoAsistnecia.Add(fa);
                Faltas.Remove(fa);
            }
            // Terminamos de ordenar las faltas al principio de cada usuario
            foreach (AsistenciaInfo fa in Faltas)
            {
                // Absences of employees with no attendance at all are appended last, in the order
                // they were generated.
                OrdenadoAsistnecia.Add(fa);
            }
            #endregion
            return OrdenadoAsistnecia;
        }
        #endregion
        #endregion
    }
}
