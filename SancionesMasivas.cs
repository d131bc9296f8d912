/*
 * Windows Forms screen that lists and edits the sanctions of one employee at a time, checking each
 * one against the employee's schedule, holidays, permits and other sanctions before it is saved.
 * An employee is picked through the Busquedas dialog, which hands the chosen grid row back through
 * the form's Tag; RefrescarDatos then fills the grid and SancionesCargados from SancionControl.
 * Nuevo and Editar switch to the Datos tab in edit mode (TipoOperacion 1), and Guardar runs the
 * validators before AsignarValores builds a SancionInfo and saves it. The validators share the
 * DatosValidos flag, so it reflects whichever check last set it. Schedule checks go through
 * CalcularFechas, which reloads the schedule and recent registros on every call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PribeZa
{
    public partial class SancionesMasivas : System.Windows.Forms.Form
    {
        //Variables privadas de la clase
        private ToolTip ToolTipSanciones = new ToolTip();
        /// <summary>
        /// Shared helper object used for colors, permissions, message boxes, tooltip resets and
        /// weekday numbering throughout the form.
        /// </summary>
        private FuncionesCronox Funcion = new FuncionesCronox();
        /// <summary>
        /// Schedule type of the selected employee, read from the "TipoHorario" cell of the search
        /// row; the code compares it with "Variable" to decide which sanction types apply.
        /// </summary>
        private string TipoHorario = string.Empty;

        /// <summary>
        /// 1 while a new sanction is being captured, 0 when an existing one is shown or edited; it
        /// decides whether fields are cleared, whether the grid row key is used and how the save
        /// finishes.
        /// </summary>
        private int RegistroNuevo;
        /// <summary>
        /// 1 while the form is in new or edit mode, 0 while browsing; while it is 1 the tab handler
        /// keeps the Datos tab selected and empty text boxes are flagged as errors.
        /// </summary>
        private int TipoOperacion;
        /// <summary>
        /// Date of the sanction loaded into the Datos tab; SancionExistente skips its overlap
        /// search when an edited sanction keeps this same date.
        /// </summary>
        private DateTime FechaInicioActual;
        /// <summary>
        /// Key of the selected employee; 0 means none, which blocks Nuevo, Buscar, date validation
        /// and grid loading.
        /// </summary>
        private int ClaveEmpleado;
        /// <summary>
        /// Schedule key used by CalcularFechas; it is switched between ClaveHorarioActual and
        /// ClaveHorarioAnterior depending on whether the selected day falls before
        /// FechaActualizacion.
        /// </summary>
        private int ClaveHorario;
        private int ClaveHorarioActual;
        private int ClaveHorarioAnterior;
        /// <summary>
        /// Date from which the employee's current schedule applies; days selected before it are
        /// checked against the previous schedule.
        /// </summary>
        private DateTime FechaActualizacion;
        private int ClaveSancion;
        /// <summary>
        /// Output of DiferenciaFechas: the whole span in minutes. Several methods read it right
        /// after calling DiferenciaFechas, so no other call may come in between.
        /// </summary>
        private int MinutosIntermedios;
        /// <summary>
        /// Output of DiferenciaFechas: the absolute number of whole days in the span, used by the
        /// weekly rotation count in CalcularFechas.
        /// </summary>
        private int DiasIntermedios;
        /// <summary>
        /// Shared result flag set by every validator; callers read it right after a check, since
        /// the next check overwrites it.
        /// </summary>
        private bool DatosValidos;
        /// <summary>
        /// Sanctions of the current employee as loaded by RefrescarDatos, in the same order as the
        /// grid rows; looked up by key when a row is opened.
        /// </summary>
        private List<SancionInfo> SancionesCargados;
        /// <summary>
        /// Attendance records filled by CargarDatos and searched by CalcularFechas to find the last
        /// entry before a day.
        /// </summary>
        private List<RegistroInfo> RegistrosCargadosNoMostrar;

        /// <summary>
        /// Window message and command value sent together in PicBarra_MouseDown so a press on the
        /// title bar image starts moving the form, which has no control box.
        /// </summary>
        private const int WM_SYSCOMMAND = 274;
        private const int MOUSE_MOVE = 0xF012;
        //Fin de las variables privadas de la clase

        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private extern static void ReleaseCapture();

        /// <summary>
        /// Win32 SendMessage imported with plain int parameters, used only to post the move command
        /// to this form's handle.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private extern static void SendMessage(System.IntPtr hWnd, int wMsg, int wParam, int lParam);      

        public SancionesMasivas()
        {
            // Columns must exist before AutoGenerateColumns is turned off, so only the four
            // designer columns are shown when rows are added by RefrescarDatos.
            InitializeComponent();
            DgvListaSanciones.AutoGenerateColumns = false;
            SancionesCargados = new List<SancionInfo>(); 
            Funcion.CambiarColores(this);
            RegistroNuevo = 0;
            TipoOperacion = 0;
            ClaveEmpleado = 0;
            MinutosIntermedios= 0;
        }

        /// <summary>
        /// Opens the employee search, copies the chosen employee's keys and schedule data into the
        /// fields, then reloads the sanction grid.
        /// </summary>
        private void BtnBuscarEmpleados_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Busquedas receives this form and, on selection, leaves the chosen
                // DataGridViewRow in this form's Tag, which is read once the dialog closes.
                Busquedas Formulario = new Busquedas(this, "empleados", false, "Empleados");
                Formulario.ShowDialog();
                #region Valores de campos
                if (Tag != null)
                {
                    DataGridViewRow RenglonEmpleado = (DataGridViewRow)Tag;
                    // The key cells are parsed as short, so values above 32767 or non-numeric
                    // cells throw and end in the generic error message of the catch block.
                    ClaveEmpleado = short.Parse(RenglonEmpleado.Cells["Clave"].Value.ToString());
                    ClaveHorario = short.Parse(RenglonEmpleado.Cells["Horario"].Value.ToString());
                    TipoHorario = RenglonEmpleado.Cells["TipoHorario"].Value.ToString();
                    TxtNombre.Text = RenglonEmpleado.Cells["Nombre"].Value.ToString();
                    ClaveHorarioActual = short.Parse(RenglonEmpleado.Cells["Horario"].Value.ToString());
                    ClaveHorarioAnterior = short.Parse(RenglonEmpleado.Cells["ClaveHorarioAnterior"].Value.ToString());
                    // FechaActualizar marks the change from ClaveHorarioAnterior to
                    // ClaveHorarioActual; DdlTipo_SelectedIndexChanged and McaFecha_DateSelected
                    // pick between them with it.
                    FechaActualizacion = Convert.ToDateTime(RenglonEmpleado.Cells["FechaActualizar"].Value.ToString());

                    // If an edit is in progress, cancelling it resets the mode and already reloads
                    // the grid and returns to the list tab; otherwise the same reload is done
                    // directly.
                    if (TsbCancelar.Visible)
                        TsbCancelar_Click(TsbCancelar, null);
                    else
                    {
                        RefrescarDatos();
                        TabControlSanciones.SelectedIndex = 0;
                    }
                }
                #endregion

                Formulario.Dispose();
            }
            catch (Exception Ex)
            {
                Funcion.MensajeCronox(Ex.StackTrace, Ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Clears the employee name box; the keys stored for the employee are left unchanged.
        /// </summary>
        private void BtnLimpiar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;             
                TxtNombre.Text = string.Empty;
            }
            catch (Exception exc)
            {
                Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            { 
                Cursor = Cursors.Default; 
            }
        }

        /// <summary>
        /// Shared Leave handler that returns the control to a white background after Control_Enter
        /// colored it.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                Control TxtControl = (Control)sender;
                TxtControl.BackColor = Color.White;               
            }
            catch (Exception exc)
            {
                Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default; 
            }
        }

        /// <summary>
        /// Colors the focused control by mode: the editable color in edit mode, except TxtNombre,
        /// which always gets the non-editable color because it stays read-only.
        /// </summary>
        private void Control_Enter(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                Control TxtControl = (Control)sender;
                if (TsbGuardar.Visible)
                {
                    if (!TxtControl.Name.Equals("TxtNombre"))      
                        TxtControl.BackColor = Properties.Settings.Default.ColorEditable;                    
                    else                    
                        TxtControl.BackColor = Properties.Settings.Default.ColorNoEditable;                    
                }
                else
                    TxtControl.BackColor = Properties.Settings.Default.ColorNoEditable;
            }
            catch (Exception exc)
            {
                Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default; 
            }
        }

        /// <summary>
        /// Adapts the time pickers to the chosen sanction type and decides whether that type may be
        /// used for the employee's schedule type, leaving the answer in DatosValidos. It is also
        /// called directly with null arguments by Guardar and by DtpGenerico_ValueChanged, so it
        /// must not use sender or e.
        /// </summary>
        private void DdlTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Funcion.ReiniciarToolTip(ref ToolTipSanciones);

                // The selected day is reduced to its date and compared with FechaActualizacion:
                // for example, with a change on 10/03, a sanction on 09/03 uses
                // ClaveHorarioAnterior and one on 10/03 uses ClaveHorarioActual.
                if (Convert.ToDateTime(McaFecha.SelectionEnd.ToString("dd-MM-yyyy")) < FechaActualizacion) ClaveHorario = ClaveHorarioAnterior;
                else ClaveHorario = ClaveHorarioActual;

                Cursor = Cursors.WaitCursor;
                // Collapses the calendar selection to a single day, since every check below reads
                // only SelectionStart or treats the selection as one day.
                McaFecha.SelectionEnd = McaFecha.SelectionStart;

                #region Evaluar tipos de sanciones
                LblLimite.Visible = false;
                DtpLimite.Visible = false;

                if (TsbGuardar.Visible)                                        
                    DtpInicio.Enabled = true;                
          
                // Types 0 and 1 (arriving before or leaving after the schedule) use DtpInicio as a
                // duration in 24-hour "HH:mm", not as a clock time, and only apply to non-variable
                // schedules.
                if (DdlTipo.SelectedIndex < 2)
                {
                    DtpFin.Visible = false;
                    LblFin.Visible = false;
                    LblTiempo.Visible = true;
                    DtpInicio.Visible = true;
                    LblLimite.Visible = true;
                    DtpLimite.Visible = true;

                    DtpInicio.CustomFormat = "HH:mm";

                    // The refusal only happens in edit mode; while browsing a variable-schedule
                    // sanction is still shown with DatosValidos set to true.
                    if (TipoHorario.Equals("Variable") && TsbGuardar.Visible)
                    {
                        ToolTipSanciones.Active = true;
                        ToolTipSanciones.Show("", DdlTipo, DdlTipo.Width, DdlTipo.Height / 2);
                        ToolTipSanciones.Show("No aplica al tipo de horario variable", DdlTipo, DdlTipo.Width, DdlTipo.Height / 2);
                        DtpInicio.Enabled = false;
                        DatosValidos = false;
                    }
                    else
                    {
                        ToolTipSanciones.Active = false;
                        DatosValidos = true;
                        DtpInicio.Enabled = true;
                    }
                }
                else if (DdlTipo.SelectedIndex == 4)
                {
                    // Type 4 (coming on a rest day) is the only one with both a start and an end
                    // clock time, shown in 12-hour format, plus the slack limit picker.
                    DtpFin.Visible = true;
                    LblFin.Visible = true;
                    LblTiempo.Visible = true;
                    DtpInicio.Visible = true;
                    LblLimite.Visible = true;
                    DtpLimite.Visible = true;

                    DtpInicio.CustomFormat = "hh:mm tt";
                    ToolTipSanciones.Active = false;
                    DatosValidos = true;
                }
                else if (DdlTipo.SelectedIndex == 5)
                {
                    // Type 5 is the reverse of types 0 and 1: DtpInicio again holds a duration,
                    // and the type is allowed only for variable schedules.
                    DtpFin.Visible = false;
                    LblFin.Visible = false;
                    LblTiempo.Visible = true;
                    DtpInicio.Visible = true;

                    DtpInicio.CustomFormat = "HH:mm";

                    if (!TipoHorario.Equals("Variable") && TsbGuardar.Visible)
                    {
                        ToolTipSanciones.Active = true;
                        ToolTipSanciones.Show("", DdlTipo, DdlTipo.Width, DdlTipo.Height / 2);
                        ToolTipSanciones.Show("Solo aplica al tipo de horario variable", DdlTipo, DdlTipo.Width, DdlTipo.Height / 2);
                        DtpInicio.Enabled = false;
                        DatosValidos = false;
                    }
                    else
                    {
                        ToolTipSanciones.Active = false;
                        DatosValidos = true;
                        DtpInicio.Enabled = true;
                    }
                }
                else
                {
                    // Types 2 and 3 need no times, so both pickers and their labels are hidden.
                    DtpFin.Visible = false;
                    LblFin.Visible = false;
                    LblTiempo.Visible = false;
                    DtpInicio.Visible = false;
                    ToolTipSanciones.Active = false;
                    DatosValidos = true;

                    if (DdlTipo.SelectedIndex == 2)
                    {
                        // Type 2 (no lunch break) may exist only once per day; the handler returns
                        // early so the schedule check below is skipped when a duplicate is found.
                        if (BuscarSancionSalidaComer())
                        {
                            ToolTipSanciones.Active = true;
                            ToolTipSanciones.Show("", DdlTipo, DdlTipo.Width, DdlTipo.Height / 2);
                            ToolTipSanciones.Show("Ya existe la sanción", DdlTipo, DdlTipo.Width, DdlTipo.Height / 2);
                            DtpInicio.Enabled = false;
                            DatosValidos = false;
                            return;
                        }

                        // Its result is not used here; ValidarHorario shows its own balloon and
                        // sets DatosValidos, which the schedule-type check below then overwrites.
                        ValidarHorario();

                        if (TipoHorario.Equals("Variable") && TsbGuardar.Visible)
                        {
                            ToolTipSanciones.Active = true;
                            ToolTipSanciones.Show("", DdlTipo, DdlTipo.Width, DdlTipo.Height / 2);
                            ToolTipSanciones.Show("No aplica al tipo de horario variable", DdlTipo, DdlTipo.Width, DdlTipo.Height / 2);
                            DtpInicio.Enabled = false;
                            DatosValidos = false;
                        }
                        else
                        {
                            ToolTipSanciones.Active = false;
                            DatosValidos = true;
                        }
                    }                   
                }
                #endregion
            }
            catch (Exception exc)
            {
                Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default; 
            }
        }

        /// <summary>
        /// A double click anywhere on the grid switches to the Datos tab, whose change handler
        /// loads the selected row.
        /// </summary>
        private void DgvListaSanciones_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TabControlSanciones.SelectedIndex = 1;
            return;
        }

        /// <summary>
        /// Validating handler of DtpFin, also called from AsignarValores: the end must be strictly
        /// later than DtpInicio, comparing the full DateTime values. On failure focus returns to
        /// the picker and DatosValidos becomes false.
        /// </summary>
        private void DtpHorarios_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                Funcion.ReiniciarToolTip(ref ToolTipSanciones);
                ToolTipSanciones.Active = true;
                Cursor = Cursors.WaitCursor;
                DateTimePicker Control = (DateTimePicker)sender;

                DateTime FechaFin = new DateTime();
                DateTime FechaInicio = new DateTime();

                FechaFin = Control.Value;
                FechaInicio = DtpInicio.Value;
               
                // Equal values fail too, so a type 4 sanction from 09:00 to 09:00 is rejected.
                if (DateTime.Compare(FechaFin, FechaInicio) <= 0)
                {
                    ToolTipSanciones.Show("", Control, Control.Width, Control.Height / 2, 3000); 
                    ToolTipSanciones.Show("Por favor verifique que la hora final sea mayo que la inicial.", Control, Control.Width, Control.Height / 2, 3000);                
                    Control.Focus();
                    DatosValidos = false;
                }
                else
                    DatosValidos = true;
            }
            catch (Exception exc)
            {
                Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Any change to the start or end picker re-runs the sanction type logic and then the
        /// schedule check, so the balloons follow the edited times.
        /// </summary>
        private void DtpGenerico_ValueChanged(object sender, EventArgs e)
        {  
            try
            {
                Cursor = Cursors.WaitCursor;
                DdlTipo_SelectedIndexChanged(null, null);
                ValidarHorario();
            }
            catch (Exception exc)
            {
                Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs the date checks in order: non-working weekday, holiday, employee schedule,
        /// overlapping permit and overlapping sanction. Each failing step shows a balloon on the
        /// calendar, sets DatosValidos to false and stops. Also called with null arguments from
        /// Guardar and AsignarValores.
        /// </summary>
        private void McaFecha_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Without an employee nothing is checked and DatosValidos keeps its previous value.
            if (ClaveEmpleado == 0)
                return;

            if (Convert.ToDateTime(McaFecha.SelectionEnd.ToString("dd-MM-yyyy")) < FechaActualizacion) ClaveHorario = ClaveHorarioAnterior;
            else ClaveHorario = ClaveHorarioActual;

            Funcion.ReiniciarToolTip(ref ToolTipSanciones);
            string Mensaje = "Por favor, verifique que la selección no empiece o termine en días no laborales";
            bool Incorrecto = false;

            #region Evaluar la fecha seleccionada, tomar en cuenta la configuración
            // Rest-day sanctions (type 4) skip the weekday test because they are meant for days
            // the employee does not work.
            if (DdlTipo.SelectedIndex != 4)
            {
                // The chain stops at the first weekday that either end of the selection falls on,
                // in the order Friday, Monday, Saturday, Sunday, Thursday, Tuesday, Wednesday, and
                // only that day's setting is consulted; a true setting makes the day invalid.
                if (McaFecha.SelectionStart.DayOfWeek == DayOfWeek.Friday || McaFecha.SelectionEnd.DayOfWeek == DayOfWeek.Friday)
                {
                    if (Properties.Settings.Default.Viernes)
                        Incorrecto = true;
                }
                else if (McaFecha.SelectionStart.DayOfWeek == DayOfWeek.Monday || McaFecha.SelectionEnd.DayOfWeek == DayOfWeek.Monday)
                {
                    if (Properties.Settings.Default.Lunes)
                        Incorrecto = true;
                }
                else if (McaFecha.SelectionStart.DayOfWeek == DayOfWeek.Saturday || McaFecha.SelectionEnd.DayOfWeek == DayOfWeek.Saturday)
                {
                    if (Properties.Settings.Default.Sabado)
                        Incorrecto = true;
                }
                else if (McaFecha.SelectionStart.DayOfWeek == DayOfWeek.Sunday || McaFecha.SelectionEnd.DayOfWeek == DayOfWeek.Sunday)
                {
                    if (Properties.Settings.Default.Domingo)
                        Incorrecto = true;
                }
                else if (McaFecha.SelectionStart.DayOfWeek == DayOfWeek.Thursday || McaFecha.SelectionEnd.DayOfWeek == DayOfWeek.Thursday)
                {
                    if (Properties.Settings.Default.Jueves)
                        Incorrecto = true;
                }
                else if (McaFecha.SelectionStart.DayOfWeek == DayOfWeek.Tuesday || McaFecha.SelectionEnd.DayOfWeek == DayOfWeek.Tuesday)
                {
                    if (Properties.Settings.Default.Martes)
                        Incorrecto = true;
                }
                else if (McaFecha.SelectionStart.DayOfWeek == DayOfWeek.Wednesday || McaFecha.SelectionEnd.DayOfWeek == DayOfWeek.Wednesday)
                {
                    if (Properties.Settings.Default.Miercoles)
                        Incorrecto = true;
                }
            }

            if (Incorrecto)
            {               
                ToolTipSanciones.Active = true;
                ToolTipSanciones.Show("", McaFecha, McaFecha.Width, McaFecha.Height / 2, 5000);
                ToolTipSanciones.Show(Mensaje, McaFecha, McaFecha.Width, McaFecha.Height / 2, 5000);
                DatosValidos = false;
                return;
            }
            else
            {
                DatosValidos = true;
                ToolTipSanciones.Active = false;
            }
            #endregion

            #region Evaluar si la fecha se empalma con un día festivo
            DiasFeriadosControl FControl = new DiasFeriadosControl();
            // Loads all holidays with an empty filter object.
            List<DiasFeriadosInfo> Feriados = FControl.Cargar(new DiasFeriadosInfo());

            Mensaje = "Por favor, verifique que la fecha no se empalme con un día festivo";

            foreach (DiasFeriadosInfo Feriado in Feriados)
            {
                // A holiday matches only when its Fecha equals SelectionStart exactly, time part
                // included; type 4 sanctions are never blocked by holidays.
                if (DdlTipo.SelectedIndex != 4 && DateTime.Compare(McaFecha.SelectionStart, Feriado.Fecha) == 0)
                {
                    Incorrecto = true;
                    break;
                }
            }

            if (Incorrecto)
            {
                ToolTipSanciones.Active = true;
                ToolTipSanciones.Show("", McaFecha, McaFecha.Width, McaFecha.Height / 2, 5000);
                ToolTipSanciones.Show(Mensaje, McaFecha, McaFecha.Width, McaFecha.Height / 2, 5000);
                DatosValidos = false;
                return;
            }
            else
            {
                DatosValidos = true;
                ToolTipSanciones.Active = false;
            }
            #endregion

            // ValidarHorario returns true when the day or times fall outside the employee's
            // schedule; it has already shown its own balloon and set DatosValidos.
            Incorrecto = ValidarHorario();

            if (Incorrecto) return;

            #region Evaluar si la fecha se empalma con un permisos
            PermisoControl PControl = new PermisoControl();
            PermisoInfo PermisoBusca = new PermisoInfo();
            // Permits are requested from one month before to one month after the selection, then
            // filtered in memory below.
            PermisoBusca.FechaCreacion = McaFecha.SelectionStart.AddMonths(-1);
            PermisoBusca.FechaActualizacion = McaFecha.SelectionEnd.AddMonths(1);
            PermisoBusca.ClaveEmpleado = ClaveEmpleado;
            List<PermisoInfo> Permisos = PControl.Cargar(PermisoBusca);
            PermisoBusca.Dispose();
            PControl.Dispose();

            // Permit type names indexed by PermisoInfo.TipoPermiso; only types 0 to 11 are handled
            // by the switch, so other values add nothing to the message.
            string[] TipoPermisos = { "Llegar tarde", "Salir temprano", "Salida personal", 
                                        "No asistir al trabajo sin goce de sueldo", "No asistir al trabajo con goce de sueldo", 
                                        "Tiempo Extra", "Tiempo Extra (H. Variable)","Incapacidad", "Periodo de vacaciones",
                                        "Acumular tiempo laboral (H. Variable)","Acumular tiempo laboral (H. Variable)","Tomar tiempo de comida como laboral","" };

            Mensaje = "Por favor, verifique que la selección no se empalme con un permiso: \n";

            // Both ends are rebuilt at midnight so the selected day compares as a whole day with
            // the permit dates.
            DateTime FechaInicialSelecion = Convert.ToDateTime(McaFecha.SelectionStart.ToShortDateString() + " 00:00:00");
            DateTime FechaFinalSelecion = Convert.ToDateTime(McaFecha.SelectionEnd.ToShortDateString() + " 00:00:00");

            if (Permisos.Count > 0)
            {
                foreach (PermisoInfo Permiso in Permisos)
                {
                    // A permit counts only when the selection lies completely inside it: for a
                    // permit from 05/03 to 08/03, a sanction on 06/03 matches, one on 09/03 does
                    // not.
                    if (DateTime.Compare(FechaInicialSelecion, Permiso.FechaInicio) >= 0 && DateTime.Compare(FechaFinalSelecion, Permiso.FechaFin) <= 0)
                    {
                        // Every handled type appends its name and date range, so several
                        // overlapping permits are listed together in one balloon.
                        switch (Permiso.TipoPermiso)
                        {
                            case 0:
                                Mensaje += TipoPermisos[Permiso.TipoPermiso] + " [" + Permiso.FechaInicio.ToShortDateString() + " - " + Permiso.FechaFin.ToShortDateString() + "] ";
                                Incorrecto = true;
                                break;

                            case 1:
                                Mensaje += TipoPermisos[Permiso.TipoPermiso] + " [" + Permiso.FechaInicio.ToShortDateString() + " - " + Permiso.FechaFin.ToShortDateString() + "] ";
                                Incorrecto = true;
                                break;

                            case 2:
                                Mensaje += TipoPermisos[Permiso.TipoPermiso] + " [" + Permiso.FechaInicio.ToShortDateString() + " - " + Permiso.FechaFin.ToShortDateString() + "] ";
                                Incorrecto = true;
                                break;

                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                            case 9:
                            case 10:
                                Mensaje += TipoPermisos[Permiso.TipoPermiso] + " [" + Permiso.FechaInicio.ToShortDateString() + " - " + Permiso.FechaFin.ToShortDateString() + "] ";
                                Incorrecto = true;
                                break;

                            case 11:
                                Mensaje += TipoPermisos[Permiso.TipoPermiso] + " [" + Permiso.FechaInicio.ToShortDateString() + " - " + Permiso.FechaFin.ToShortDateString() + "] ";
                                Incorrecto = true;
                                break;
                        }
                    }
                }
            }

            if (Incorrecto)
            {
                ToolTipSanciones.Active = true;
                ToolTipSanciones.Show("", McaFecha, McaFecha.Width, McaFecha.Height / 2, 5000);
                ToolTipSanciones.Show(Mensaje, McaFecha, McaFecha.Width, McaFecha.Height / 2, 5000);
                DatosValidos = false;
                return;
            }
            else
            {
                DatosValidos = true;
                ToolTipSanciones.Active = false;
            }
            #endregion

            #region Evaluar si la fecha se empalma con otra sanción
            // The last step; SancionExistente sets DatosValidos itself and shows its own balloon.
            SancionExistente();
            #endregion
        }

        /// <summary>
        /// Keeps the Datos tab in place while editing and, when the Datos tab opens in browse mode,
        /// fills its fields from the selected grid row.
        /// </summary>
        private void TabControlSanciones_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In edit mode any attempt to change tabs is undone, so the user must save or cancel
            // first; setting SelectedIndex here fires this handler again with index 1.
            if (TipoOperacion == 1)
            {
                TabControlSanciones.SelectedIndex = 1;
                return;
            }

            if (TabControlSanciones.SelectedTab.Text.Equals("Datos"))
            {
                // Fields are loaded for browsing or for editing an existing record, never for a
                // new one, whose fields were cleared by Habilitar_Deshabilitar.
                if (TipoOperacion == 0 || RegistroNuevo == 0)
                {
                    if (DgvListaSanciones.SelectedRows.Count == 1)
                    {
                        SancionInfo Sancion = BuscarSancion();
                        TxtMotivo.Text = Sancion.Motivo;
                        ClaveSancion = Sancion.ClaveSancion;
                        McaFecha.SelectionRange = new SelectionRange(Sancion.Fecha, Sancion.Fecha);
                        FechaInicioActual = Sancion.Fecha;
                        // Setting the type fires DdlTipo_SelectedIndexChanged, which reshapes the
                        // pickers before their values are assigned below.
                        DdlTipo.SelectedIndex = Sancion.TipoSancion;
                        DtpInicio.Value = Sancion.HoraInicio;

                        DateTime HoraFin = new DateTime(1900, 1, 1, 0, 0, 0);

                        // For types 0 and 1 the stored Duracion is turned back into an "HH:mm"
                        // duration on 01/01/1900; for example 90 minutes shows as 01:30 in
                        // DtpInicio. Other types rebuild the end time as HoraInicio plus Duracion.
                        if (Sancion.TipoSancion < 2)
                        {  
                            HoraFin = new DateTime(1900, 1, 1, 0, 0, 0).AddMinutes(Sancion.Duracion);
                            DtpInicio.Value = HoraFin;                                                       
                        }
                        else
                        {
                            HoraFin = Sancion.HoraInicio.AddMinutes(Sancion.Duracion);
                            DtpFin.Value = HoraFin;                            
                        }

                        DtpLimite.Value = Sancion.Limite;

                        DtpFin.Value = HoraFin;

                        TxtPersona.Text = Sancion.PersonaAutoriza;
                        txtComentario.Text = Sancion.Comentario;
                        Sancion.Dispose(); 
                    }
                }
            }
        }

        /// <summary>
        /// Pressing Enter on the grid opens the Datos tab, the keyboard equivalent of a double
        /// click.
        /// </summary>
        private void DgvListaElementos_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                if (e.KeyCode == Keys.Return)
                    TabControlSanciones.SelectedIndex = 1;
            }
            catch (Exception exc)
            {
                Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the sanction search for the current employee and, when a row is chosen, selects
        /// and loads that sanction through CargarBusqueda.
        /// </summary>
        private void TsbBuscar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // No search without an employee; a balloon on the name box asks for one.
            if (ClaveEmpleado < 1)
            {
                Funcion.ReiniciarToolTip(ref ToolTipSanciones);
                ToolTipSanciones.Active = true;
                ToolTipSanciones.Show("", TxtNombre, TxtNombre.Width, TxtNombre.Height / 2, 3000);
                ToolTipSanciones.Show("Por favor ingrese el nombre del empleado", TxtNombre, TxtNombre.Width, TxtNombre.Height / 2, 3000);
                return;
            }

            
            Busquedas Formulario = new Busquedas(this, "sanciones", false, "Sanciones", ClaveEmpleado);
            Formulario.ShowDialog();
            if (Tag != null)
            {
                DataGridViewRow RenglonUsuario = (DataGridViewRow)Tag;
                // The first cell of the returned row holds the sanction key, parsed as short.
                CargarBusqueda(short.Parse(RenglonUsuario.Cells[0].Value.ToString()));
            }
            Formulario.Dispose();
            Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// Leaves edit mode without saving: resets the mode flags, reloads the grid from the
        /// database and returns to the list tab.
        /// </summary>
        private void TsbCancelar_Click(object sender, EventArgs e)
        {
            TipoOperacion = 0;
            RegistroNuevo = 0;
            Habilitar_Deshabilitar(true);
            ToolTipSanciones.Active = false;
            RefrescarDatos();
            TabControlSanciones.SelectedIndex = 0;
        }

        /// <summary>
        /// Starts editing the selected sanction. The tab is switched while TipoOperacion is still 0
        /// so the tab handler loads the row; setting it to 1 afterwards locks the tab.
        /// </summary>
        private void TsbEditar_Click(object sender, EventArgs e)
        {
            if (DgvListaSanciones.SelectedRows.Count == 1)
            {
                RegistroNuevo = 0;
                TabControlSanciones.SelectedIndex = 1;
                Habilitar_Deshabilitar(false);
                TipoOperacion = 1;
            }
            else
                Funcion.MensajeCronox("Por favor, seleccione la sanción", MensajeTipoCronox.Alerta);
        }

        /// <summary>
        /// Deletes the selected sanction after a confirmation, using only its key, then reloads the
        /// grid.
        /// </summary>
        private void TsbEliminar_Click(object sender, EventArgs e)
        {
            try
            {
                if (DgvListaSanciones.SelectedRows.Count == 1)
                {
                    if (Funcion.MensajeCronox("¿Realmente desea eliminar el registro?", MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                    {
                        SancionControl Control = new SancionControl();
                        SancionInfo Permiso = new SancionInfo();
                        // The hidden Clave column carries the key; it is parsed as short.
                        Permiso.ClaveSancion = short.Parse(DgvListaSanciones.SelectedRows[0].Cells["Clave"].Value.ToString());
                        Control.Borrar(Permiso);
                        Funcion.MensajeCronox("Se ha eliminado con éxito la sanción.", MensajeTipoCronox.Información);
                        RefrescarDatos();
                        TabControlSanciones.SelectedIndex = 0;
                    }
                }
                else
                {
                    Funcion.MensajeCronox("Debes seleccionar el nombre de la sanción", MensajeTipoCronox.Alerta);
                    return;
                }

            }
            catch (SystemException)
            {
                Funcion.MensajeCronox("No es posible eliminar el sanción", MensajeTipoCronox.Alerta);
            }
        }

        /// <summary>
        /// Runs the name, date and type checks, then the overlap check, and only then
        /// AsignarValores, which repeats the field checks one by one and saves. A save failure
        /// message is shown only when the data were valid.
        /// </summary>
        private void TsbGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                TxtTexto_Validating(TxtNombre, new System.ComponentModel.CancelEventArgs());
                McaFecha_DateSelected(null, null);
                DdlTipo_SelectedIndexChanged(null, null);
                // DatosValidos here holds the result of the type check, the last validator called;
                // SancionExistente runs only when it is true.
                if(DatosValidos && !SancionExistente())
                    if (AsignarValores())
                    {
                        int indice = 0;
                        // The row index is read before RefrescarDatos rebuilds the grid and is
                        // reselected below.
                        if (RegistroNuevo == 0) indice = DgvListaSanciones.SelectedRows[0].Index;
                        Funcion.MensajeCronox("Se ha guardado con éxito la sanción.", MensajeTipoCronox.Información);
                        ToolTipSanciones.Active = false;
                        RefrescarDatos();
                        // After a new record the list tab is shown; after an edit the same row is
                        // reselected and the tab is toggled 0 then 1 so the tab handler reloads
                        // the saved values.
                        if (RegistroNuevo == 1)
                        {
                            TipoOperacion = 0;
                            TabControlSanciones.SelectedIndex = 0;
                        }
                        else
                        {
                            TipoOperacion = 0;                            
                            DgvListaSanciones.Rows[indice].Cells[1].Selected = true;
                            TabControlSanciones.SelectedIndex = 0;
                            TabControlSanciones.SelectedIndex = 1;
                        }

                    }
                    else if(DatosValidos)
                        Funcion.MensajeCronox(" No ha sido posible guardar el sanción.", MensajeTipoCronox.Alerta);
            }
            catch (SystemException exc)
            {
                Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado);
            }
        }

        /// <summary>
        /// Starts capturing a new sanction for the current employee on today's date. TipoOperacion
        /// and RegistroNuevo are set before the tab switch so the tab handler neither loads a row
        /// nor lets the tab change.
        /// </summary>
        private void TsbNuevo_Click(object sender, EventArgs e)
        {
            if (ClaveEmpleado < 1)
            {
                Funcion.ReiniciarToolTip(ref ToolTipSanciones);
                ToolTipSanciones.Active = true;
                ToolTipSanciones.Show("", TxtNombre, TxtNombre.Width, TxtNombre.Height / 2, 3000);
                ToolTipSanciones.Show("Por favor ingrese el nombre del empleado", TxtNombre, TxtNombre.Width, TxtNombre.Height / 2, 3000);
                return;
            }

            TipoOperacion = 1;
            ClaveSancion = 0;
            RegistroNuevo = 1;
            McaFecha.SelectionStart = DateTime.Today;
            McaFecha.SelectionEnd = DateTime.Today;
                
            // Enter events do not fire again for a control that already has focus, so its edit
            // color is set here directly.
            if (TxtMotivo.Focused)
                TxtMotivo.BackColor = Properties.Settings.Default.ColorEditable;

            if (TxtPersona.Focused)
                TxtPersona.BackColor = Properties.Settings.Default.ColorEditable;

            TabControlSanciones.SelectedIndex = 1;
            // With RegistroNuevo at 1 this also clears the text fields and resets the type to 0.
            Habilitar_Deshabilitar(false);
        }

        /// <summary>
        /// Opens the report filter dialog for "Sanciones" as a modal child of this form.
        /// </summary>
        private void TsbReporte_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Filtros ReportesFormulario = new Filtros("Sanciones", false);
                ReportesFormulario.ShowDialog(this);
            }
            catch (SystemException exc)
            {
                Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        
        /// <summary>
        /// Closes the form, asking first when Guardar is visible, that is, while unsaved edits may
        /// exist.
        /// </summary>
        private void TsbSalir_Click(object sender, EventArgs e)
        {
            if (TsbGuardar.Visible)
            {
                if (Funcion.MensajeCronox("Los cambios se perderán, ¿está seguro de salir?", MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                {
                    base.Dispose();
                    this.Close();
                }
            }
            else
            {
                base.Dispose();
                this.Close();
            }
        }

        /// <summary>
        /// Keyboard shortcuts, received because the form has KeyPreview on. F2 to F6 act only while
        /// browsing and when the matching button is enabled; F12 saves only in edit mode.
        /// </summary>
        private void Sanciones_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F1:
                    Funcion.MensajeCronox("Ayuda", MensajeTipoCronox.Información);
                    break;
                case Keys.F2:
                    if (!TsbGuardar.Visible && TsbNuevo.Enabled == true)
                        TsbNuevo_Click(TsbNuevo, e);
                    break;
                case Keys.F3:
                    if (!TsbGuardar.Visible && TsbEditar.Enabled == true)
                        TsbEditar_Click(TsbEditar, e);
                    break;
                case Keys.F4:
                    if (!TsbGuardar.Visible && TsbEliminar.Enabled == true)
                        TsbEliminar_Click(TsbEliminar, e);
                    break;
                case Keys.F5:
                    if (!TsbGuardar.Visible && TsbBuscar.Enabled == true)
                        TsbBuscar_Click(TsbBuscar, e);
                    break;
                case Keys.F6:
                    if (!TsbGuardar.Visible && TsbReporte.Enabled == true)
                        TsbReporte_Click(TsbReporte, e);
                    break;
                case Keys.F12:
                    if (TsbGuardar.Visible)
                        TsbGuardar_Click(TsbGuardar, e);
                    break;
                case Keys.Escape:
                    // Nuevo is disabled only in edit mode, so Escape cancels the edit there and
                    // closes the form otherwise.
                    if (TsbNuevo.Enabled == false)
                        TsbCancelar_Click(TsbCancelar, e);
                    else
                        TsbSalir_Click(TsbSalir, e);
                    break;
            }
        }

        /// <summary>
        /// Sets up the error balloon, starts in browse mode, applies the user's restrictions for
        /// "Sanciones" and selects type 0, which fires DdlTipo_SelectedIndexChanged once before any
        /// employee is chosen.
        /// </summary>
        private void Sanciones_Load(object sender, EventArgs e)
        {
            ToolTipSanciones.IsBalloon = true;
            ToolTipSanciones.ToolTipIcon = ToolTipIcon.Error;
            ToolTipSanciones.ToolTipTitle = "Campo Obligatorio";
            Habilitar_Deshabilitar(true);
            Funcion.Restricciones(this, "Sanciones");
            DdlTipo.SelectedIndex = 0;
            TxtMotivo.BackColor = Color.White;
            TxtPersona.BackColor = Color.White;
            DdlTipo.BackColor = Color.White;
            DtpInicio.BackColor = Color.White;
            DtpFin.BackColor = Color.White;
        }

        /// <summary>
        /// Lets the user drag the form by the title bar image: mouse capture is released, then the
        /// move command is sent to this form's window.
        /// </summary>
        private void PicBarra_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, MOUSE_MOVE, 0);
        }

        /// <summary>
        /// Shared required-field check for TxtNombre, TxtMotivo, TxtPersona and txtComentario,
        /// chosen by the control's Name. An empty box fails only in new or edit mode; otherwise
        /// DatosValidos is set to true.
        /// </summary>
        private void TxtTexto_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                Funcion.ReiniciarToolTip(ref ToolTipSanciones);
                string Mensaje = "";
                TextBox Control = (TextBox)sender;
                switch (Control.Name)
                {
                    case "TxtNombre": 
                        Mensaje = "Por favor ingrese el nombre del empleado";
                        break;

                    case "TxtPersona":
                        Mensaje = "Por favor ingrese el nombre de la persona que atoriza la sanción";
                        break;

                    case "TxtMotivo":  
                        Mensaje = "Por favor ingrese el motivo por el cual se extiende la sanción";
                        break;

                    case "txtComentario":  
                        Mensaje = "Por favor ingrese un comentario por el cual se extiende la sanción";
                        break;
                }

                if (Control.Text == string.Empty && TipoOperacion == 1)
                {
                    ToolTipSanciones.Active = true;
                    ToolTipSanciones.Show("", Control, Control.Width, Control.Height / 2, 3000); 
                    ToolTipSanciones.Show(Mensaje, Control, Control.Width, Control.Height / 2, 3000);
                    // TxtNombre is read-only, so focus is not moved to it; the other boxes take
                    // focus so the user can fill them.
                    if (!Control.Name.Equals("TxtNombre"))                    
                        Control.Focus();                    
                    DatosValidos = false; 
                }
                else
                {
                    ToolTipSanciones.Active = false;
                    DatosValidos = true;
                }
            }
            catch (Exception exc)
            {
                Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado);
            }
        }

        /// <summary>
        /// Leave handler of the comment box, resetting it to white.
        /// </summary>
        private void txtComentario_Leave(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                Control TxtControl = (Control)sender;
                TxtControl.BackColor = Color.White;
            }
            catch (Exception exc)
            {
                Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Enter handler of the comment box, using the same coloring rule as Control_Enter.
        /// </summary>
        private void txtComentario_Enter(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                Control TxtControl = (Control)sender;
                if (TsbGuardar.Visible)
                {
                    if (!TxtControl.Name.Equals("TxtNombre"))
                        TxtControl.BackColor = Properties.Settings.Default.ColorEditable;
                    else
                        TxtControl.BackColor = Properties.Settings.Default.ColorNoEditable;
                }
                else
                    TxtControl.BackColor = Properties.Settings.Default.ColorNoEditable;
            }
            catch (Exception exc)
            {
                Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #region Métodos de la clase
        /// <summary>
        /// Builds a SancionInfo from the form and saves it through SancionControl, returning true
        /// only if Guardar did not throw. Each field check runs just before its value is copied,
        /// and the method returns false at the first failure, leaving that check's balloon in
        /// place.
        /// </summary>
        public bool AsignarValores()
        {

            SancionInfo Sancion = new SancionInfo();
            if (RegistroNuevo == 1)
                Sancion.ClaveSancion = 0;
            else
                Sancion.ClaveSancion = short.Parse(DgvListaSanciones.SelectedRows[0].Cells["Clave"].Value.ToString());

            TxtTexto_Validating(TxtNombre, new System.ComponentModel.CancelEventArgs());
            if (!DatosValidos) return false;
            Sancion.ClaveEmpleado = ClaveEmpleado;

            TxtTexto_Validating(TxtMotivo, new System.ComponentModel.CancelEventArgs());
            if (!DatosValidos) return false;
            Sancion.Motivo = TxtMotivo.Text;

            TxtTexto_Validating(txtComentario, new System.ComponentModel.CancelEventArgs());
            if (!DatosValidos) return false;
            Sancion.Comentario = txtComentario.Text;

            // Date checks run again here; their result is read at once because later checks
            // overwrite DatosValidos.
            McaFecha_DateSelected(McaFecha, null);
            if (!DatosValidos) return false;
            Sancion.Fecha = McaFecha.SelectionStart;

            Sancion.TipoSancion = DdlTipo.SelectedIndex;

            // Types 0, 1 and 5 store a duration taken from DtpInicio read as hours and minutes
            // since midnight of 01/01/1900.
            if (DdlTipo.SelectedIndex < 2 || DdlTipo.SelectedIndex == 5)
            {
                ArrayList Full = CalcularFechas(true);

                if (!TipoHorario.Equals("Variable"))
                {
                    if (DdlTipo.SelectedIndex == 0)
                    {
                        // Full[0] is the schedule entry of the sanction day as returned by
                        // CalcularFechas.
                        DateTime HoraInicioH1 = (DateTime)Full[0];

                        
                        // The sanction ends one minute before the scheduled entry and starts
                        // Duracion minutes earlier: with entry 08:00 and 00:45 in DtpInicio, the
                        // end is 07:59, Duracion 45 and HoraInicio 07:14.
                        DateTime FinalEntrada = Convert.ToDateTime(McaFecha.SelectionStart.ToShortDateString() + " " + HoraInicioH1.AddMinutes(-1).ToShortTimeString());
                        DiferenciaFechas(Convert.ToDateTime("01/01/1900 00:00:00"), DtpInicio.Value);
                        Sancion.HoraInicio = FinalEntrada.AddMinutes(-MinutosIntermedios);
                        Sancion.Duracion = MinutosIntermedios;
                    }
                    else if (DdlTipo.SelectedIndex == 1)
                    {
                        DateTime HoraFinH1 = (DateTime)Full[1];
                        DateTime HoraInicioH2 = (DateTime)Full[2];
                        DateTime HoraFinH2 = (DateTime)Full[3];

                        // Full[5] says whether a schedule was also found for the previous day.
                        // When that shift crosses midnight its exit is used as the reference
                        // instead of the sanction day's own exit.
                        if ((int)Full[5] == 1)
                        {
                            if (HoraFinH2.Day - HoraInicioH2.Day == 0)
                            {
                                // Leaving after the schedule starts one minute after the exit:
                                // with exit 17:00 and 01:30 in DtpInicio, HoraInicio is 17:01 and
                                // Duracion 90.
                                Sancion.HoraInicio = Convert.ToDateTime(McaFecha.SelectionStart.ToShortDateString() + " " + HoraFinH1.AddMinutes(1).ToShortTimeString());
                                DiferenciaFechas(Convert.ToDateTime("01/01/1900 00:00:00"), DtpInicio.Value);
                                Sancion.Duracion = MinutosIntermedios;
                            }
                            else
                            {
                                Sancion.HoraInicio = Convert.ToDateTime(McaFecha.SelectionStart.ToShortDateString() + " " + HoraFinH2.AddMinutes(1).ToShortTimeString());
                                DiferenciaFechas(Convert.ToDateTime("01/01/1900 00:00:00"), DtpInicio.Value);
                                Sancion.Duracion = MinutosIntermedios;
                            }
                        }
                        else
                        {
                            Sancion.HoraInicio = Convert.ToDateTime(McaFecha.SelectionStart.ToShortDateString() + " " + HoraFinH1.AddMinutes(1).ToShortTimeString());
                            DiferenciaFechas(Convert.ToDateTime("01/01/1900 00:00:00"), DtpInicio.Value);
                            Sancion.Duracion = MinutosIntermedios;
                        }
                    }
                }
                else if (DdlTipo.SelectedIndex == 5)
                {                 
                    DiferenciaFechas(Convert.ToDateTime("01/01/1900 00:00:00"), DtpInicio.Value);
                    Sancion.Duracion = MinutosIntermedios;
                }
            }
            else if (DdlTipo.SelectedIndex == 4)
            {
                // Rest-day sanctions must end after they start; the check also runs when the
                // picker never lost focus.
                DtpHorarios_Validating(DtpFin, new System.ComponentModel.CancelEventArgs());
                if (!DatosValidos) return false;
                Sancion.HoraInicio = DtpInicio.Value;
                
                DateTime FechaTMP = DtpFin.Value;

                // Duracion is the span between the two clock times: 09:00 to 13:30 gives 270
                // minutes.
                DiferenciaFechas(Sancion.HoraInicio, FechaTMP);

                Sancion.Duracion = MinutosIntermedios;

                Sancion.Limite = DtpLimite.Value;
            }

            TxtTexto_Validating(TxtPersona, new System.ComponentModel.CancelEventArgs());
            if (!DatosValidos) return false;
            Sancion.PersonaAutoriza = TxtPersona.Text;
            
            // Both the creating and the updating user are set to the logged-in user name from the
            // settings, for new and edited records alike.
            Sancion.NombreUsuarioCreo = Properties.Settings.Default.NombreUsuario;
            Sancion.NombreUsuarioActualizo= Properties.Settings.Default.NombreUsuario;
            
            bool Resultado = false;
            try
            {
                SancionControl Control = new SancionControl();
                Control.Guardar(Sancion);
                Control.Dispose();
                Resultado = true;
            }
            catch (SystemException exc)
            {
                Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado);
                Resultado = false;
            }
            finally
            {
                // The SancionInfo is disposed whether or not the save succeeded.
                Sancion.Dispose();
            }
       
            return Resultado;
        }

        /// <summary>
        /// Looks up the SancionInfo whose key equals the hidden Clave cell of the selected row, so
        /// exactly one row must be selected. The key is parsed again for each element tested.
        /// </summary>
        private SancionInfo BuscarSancion()
        {
            return SancionesCargados.Find(
                delegate(SancionInfo sancion)
                {
                    return sancion.ClaveSancion == int.Parse(DgvListaSanciones.SelectedRows[0].Cells["Clave"].Value.ToString());
                });
        }

        /// <summary>
        /// True when another type 2 (no lunch break) sanction of this employee already exists on
        /// the day given by Full[1], the scheduled exit of the selected day. The record being
        /// edited is excluded by key; a new record has key 0.
        /// </summary>
        private bool BuscarSancionSalidaComer()
        {
            ArrayList Full = CalcularFechas(true);

            SancionControl ControlS = new SancionControl();
            SancionInfo SancionesT = new SancionInfo();
            SancionesT.FechaCreacion = (DateTime)Full[1];
            SancionesT.FechaActualizacion = (DateTime)Full[1];
            SancionesT.ClaveEmpleado = ClaveEmpleado;
            SancionesT.TipoSancion = 2;

            
            List<SancionInfo> Sanciones = ControlS.Cargar(SancionesT);
            SancionesT.Dispose();
            ControlS.Dispose();

            if (Sanciones.Exists(
                delegate(SancionInfo sancionS)
                {
                    return sancionS.ClaveSancion != ClaveSancion;
                }))
                return true;

            return false;
        }

        /// <summary>
        /// Works out the employee's schedule window for the selected day (index 0) and the previous
        /// day (index 1), taking rotating schedules into account. With limiteInicial true it
        /// evaluates SelectionStart, otherwise SelectionEnd. It queries the database on each call
        /// and returns a nine-element ArrayList whose layout is described where it is filled.
        /// </summary>
        private ArrayList CalcularFechas(bool limiteInicial)
        {
            ArrayList Mensaje = new ArrayList();                      
            int DiaComparasion = 0;
            int DiaHorario = 0;
            int NumeroCiclos = 0;
            
            int[] HorarioEncontrado = new int[2];                  
            // A local TipoHorario, taken from the loaded schedule, hides the form field within
            // this method; the returned list carries this local value.
            string TipoHorario = string.Empty;         
            bool Comida = false;
            int FinDia = 0;
            
            DateTime FechaMax = new DateTime();
            DateTime FechaEvaluar = new DateTime();

            DateTime[,] FechasLimite = new DateTime[2, 2];
            // Both windows default to today and both found flags to 0, so a day without an enabled
            // schedule is returned with flag 0.
            for (int Indice = 0; Indice < 2; Indice++)
            {
                FechasLimite[Indice, 0] = DateTime.Today;
                FechasLimite[Indice, 1] = DateTime.Today;
                HorarioEncontrado[Indice] = 0;  
            }

            int NumeroHorario = 0;

            Mensaje.Clear();

            if (limiteInicial)
                FechaEvaluar = McaFecha.SelectionStart;
            else
                FechaEvaluar = McaFecha.SelectionEnd;

            #region Cargar horario del empleado                
            HorarioControl HControl = new HorarioControl();
            HorarioInfo Horario = new HorarioInfo();
            Horario.CargarTiemposHorario = 1;
            Horario.ClaveHorario = ClaveHorario;
            
            List<HorarioInfo> Horarios = HControl.Cargar(Horario);
            // The schedule key must exist; the first loaded schedule is used for its type,
            // rotation settings and times.
            TipoHorario = Horarios[0].TipoHorario;
            
            #endregion

            #region Cargar registros del empleado
            CargarDatos();
            #endregion  
         
            for (int Indice = 0; Indice < 2; Indice++)
            {
                #region Validar número y rotasión del horario
                // Takes the last entry record (TipoEvento 0) dated strictly before the evaluated
                // day, in the list order from CargarDatos; its NumeroHorarioActual is the base the
                // rotation counts from.
                RegistroInfo RegistroC = RegistrosCargadosNoMostrar.FindLast(
                delegate(RegistroInfo registroI)
                {
                    return DateTime.Compare(registroI.Fecha, FechaEvaluar.AddDays(- Indice)) < 0 && registroI.TipoEvento == 0;
                });

                if (RegistroC != null)
                {
                    FechaMax = RegistroC.Fecha;

                    if (Horarios[0].TipoHorario.Equals("Rotativo"))
                    {
                        // CuandoRotar 0 rotates weekly, 1 twice a month (days 1 to 15 and 16 to
                        // month end), and any other value monthly. A non-rotating schedule, or no
                        // earlier entry, uses schedule number 1.
                        if (Horarios[0].CuandoRotar == 0)
                        {
                            DiaComparasion = Funcion.NumeroDiaSemana(FechaMax.DayOfWeek);
                            DiaHorario = Funcion.NumeroDiaSemana(FechaEvaluar.AddDays(- Indice).DayOfWeek);

                            // The span runs from the week start of the last entry to the week
                            // start of the evaluated day, each found by moving back by the weekday
                            // number that NumeroDiaSemana returns.
                            if (DiaComparasion > 0)                            
                                FechasLimite[Indice, 0] = Convert.ToDateTime(FechaMax.AddDays(-DiaComparasion).ToShortDateString() + " 00:00:00");                            
                            else                            
                                FechasLimite[Indice, 0] = Convert.ToDateTime(FechaMax.ToShortDateString() + " 00:00:00");                            
                            
                            FechasLimite[Indice, 1] = Convert.ToDateTime(FechaEvaluar.AddDays(-DiaHorario+1).ToShortDateString() + " 00:00:00");

                            DiferenciaFechas(FechasLimite[Indice, 0], FechasLimite[Indice, 1]);

                            // Within 7 days the last entry's number is kept; beyond that it
                            // advances once per full week and wraps. For example, with 20 days, 2
                            // schedules and a last number of 1, two cycles give 2 and then 1.
                            if (DiasIntermedios <= 7)
                            {                               
                                NumeroHorario = RegistroC.NumeroHorarioActual; 
                            }
                            else
                            {
                                NumeroCiclos = DiasIntermedios / 7;

                                if (NumeroCiclos == 0)
                                    NumeroCiclos = 1;

                                NumeroHorario = RegistroC.NumeroHorarioActual; 

                                for (int x = 0; x < NumeroCiclos; x++)
                                {
                                    NumeroHorario++;
                                    if (NumeroHorario > Horarios[0].NumeroHorarios)
                                        NumeroHorario = 1;
                                }
                            }
                        }
                        else if (Horarios[0].CuandoRotar == 1)
                        {
                            DiaComparasion = FechaMax.Day;
                            DiaHorario = (FechaEvaluar.AddDays(-Indice)).Day;

                            // The last entry's half-month is the starting window; the loop then
                            // moves window by window until the evaluated day falls inside,
                            // advancing the schedule number once per window.
                            if (DiaComparasion >= 1 && DiaComparasion <= 15)
                            {
                                FechasLimite[Indice, 0] = new DateTime(FechaMax.Year, FechaMax.Month, 1, 0, 0, 0);
                                FechasLimite[Indice, 1] = new DateTime(FechaMax.Year, FechaMax.Month, 15, 23, 59, 0);
                            }
                            else
                            {
                                FechasLimite[Indice, 0] = new DateTime(FechaMax.Year, FechaMax.Month, 16, 0, 0, 0);
                                // The month end comes from adding a month and subtracting the day
                                // number: from 16 March, 16 April minus 16 days gives 31 March,
                                // closed at 23:59.
                                FechasLimite[Indice, 1] = Convert.ToDateTime(FechasLimite[Indice, 0].AddMonths(1).AddDays(-FechasLimite[Indice, 0].Day).ToShortDateString() + " 23:59:00");
                            }

                            NumeroHorario = RegistroC.NumeroHorarioActual;
                            do
                            {
                                if (DateTime.Compare(FechaEvaluar.AddDays(-Indice), FechasLimite[Indice, 0]) >= 0 && DateTime.Compare(FechaEvaluar.AddDays(-Indice), FechasLimite[Indice, 1]) <= 0)
                                    break;
                                else
                                {

                                    // A first half is followed by the 16th to month end; a second
                                    // half by the 1st to the 15th, since the day after month end
                                    // is a 1st and 14 days later is the 15th.
                                    if (FechasLimite[Indice, 0].Day == 1)
                                    {
                                        FechasLimite[Indice, 0] = Convert.ToDateTime(FechasLimite[Indice, 1].AddDays(1).ToShortDateString() + " 00:00:00");
                                        FechasLimite[Indice, 1] = Convert.ToDateTime(FechasLimite[Indice, 0].AddMonths(1).AddDays(-FechasLimite[Indice, 0].Day).ToShortDateString() + " 23:59:00");
                                    }
                                    else
                                    {
                                        FechasLimite[Indice, 0] = Convert.ToDateTime(FechasLimite[Indice, 1].AddDays(1).ToShortDateString() + " 00:00:00");
                                        FechasLimite[Indice, 1] = Convert.ToDateTime(FechasLimite[Indice, 0].AddDays(14).ToShortDateString() + " 23:59:00"); 
                                    }

                                    NumeroHorario++;
                                    if (NumeroHorario > Horarios[0].NumeroHorarios)
                                        NumeroHorario = 1;
                                }

                            } while (DateTime.Compare(FechasLimite[Indice, 0], FechaEvaluar.AddDays(-Indice)) < 0);

                        }
                        else
                        {
                            DiaComparasion = FechaMax.Day;
                            DiaHorario = (FechaEvaluar.AddDays(-Indice)).Day;

                            // Monthly rotation: the window starts as the whole month of the last
                            // entry and moves one month at a time, adding one to the schedule
                            // number and wrapping after NumeroHorarios.
                            FechasLimite[Indice, 0] = new DateTime(FechaMax.Year, FechaMax.Month, 1, 0, 0, 0);
                            FechasLimite[Indice, 1] = Convert.ToDateTime(FechasLimite[Indice, 0].AddMonths(1).AddDays(-FechasLimite[Indice, 0].Day).ToShortDateString() + " 23:59:00");

                            NumeroHorario = RegistroC.NumeroHorarioActual;
                            do
                            {
                                if (DateTime.Compare(FechaEvaluar.AddDays(-Indice), FechasLimite[Indice, 0]) >= 0 && DateTime.Compare(FechaEvaluar.AddDays(-Indice), FechasLimite[Indice, 1]) <= 0)
                                    break;
                                else
                                {
                                    FechasLimite[Indice, 0] = FechasLimite[Indice, 0].AddMonths(1);
                                    FechasLimite[Indice, 1] = Convert.ToDateTime(FechasLimite[Indice, 0].AddMonths(1).AddDays(-FechasLimite[Indice, 0].Day).ToShortDateString() + " 23:59:00");

                                    NumeroHorario = NumeroHorario + 1;
                                    if (NumeroHorario > Horarios[0].NumeroHorarios)
                                        NumeroHorario = 1;
                                }

                            } while (DateTime.Compare(FechasLimite[Indice, 0], FechaEvaluar.AddDays(-Indice)) < 0);
                        }
                    }
                    else
                    {
                        NumeroHorario = 1;
                    }                    
                }
                else
                    NumeroHorario = 1;
                #endregion

                #region Buscar coincidencia en los tiempos del horario
                // Picks the schedule time of that weekday and rotation number, only if the day is
                // enabled; no match leaves the window at today and the flag at 0.
                TiemposHorarioInfo Busqueda = Horarios[0].Tiempos.Find(
                delegate(TiemposHorarioInfo tiemposHorario)
                {
                    return tiemposHorario.Dia == Funcion.NumeroDiaSemana(FechaEvaluar.AddDays(-Indice).DayOfWeek) && tiemposHorario.NumeroHorario == NumeroHorario && tiemposHorario.DiaHabilitado == 1;
                });                
                
                if(Busqueda != null)
                {
                    if (!TipoHorario.Equals("Variable"))
                    {
                        // Only the sanction day decides whether the employee has a lunch break.
                        if (Indice == 0)
                            Comida = Busqueda.Comida;

                        FechasLimite[Indice, 0] = Busqueda.Entrada;
                        // Salida is a length in minutes added to Entrada, so an 8-hour shift from
                        // 22:00 has Salida 480 and ends at 06:00.
                        FechasLimite[Indice, 1] = Busqueda.Entrada.AddMinutes(Busqueda.Salida);
                        FinDia = Busqueda.Salida;
                        
                        // Entrada sits on the first day of a month, so an end whose Day exceeds 1
                        // has passed midnight and is placed on the day after the evaluated day;
                        // the other times are moved onto the evaluated day itself.
                        if (FechasLimite[Indice, 1].Day > 1)
                        {
                            FechasLimite[Indice, 1] = Convert.ToDateTime(FechaEvaluar.AddDays(-Indice).AddDays(1).ToShortDateString() + " " + FechasLimite[Indice, 1].ToShortTimeString());
                        }
                        else
                        {                        
                            FechasLimite[Indice, 1] = Convert.ToDateTime(FechaEvaluar.AddDays(-Indice).ToShortDateString() + " " + FechasLimite[Indice, 1].ToShortTimeString());
                        }

                        FechasLimite[Indice, 0] = Convert.ToDateTime(FechaEvaluar.AddDays(-Indice).ToShortDateString() + " " + FechasLimite[Indice, 0].ToShortTimeString());

                        HorarioEncontrado[Indice] = 1;                        
                    }
                    else
                    {
                        FechasLimite[Indice, 0] = Busqueda.Entrada;
                        FechasLimite[Indice, 1] = Busqueda.Entrada.AddMinutes(Busqueda.Salida);
                        FechasLimite[Indice, 1] = Convert.ToDateTime(FechaEvaluar.AddDays(-Indice).ToShortDateString() + " " + FechasLimite[Indice, 1].ToShortTimeString());
                        FechasLimite[Indice, 0] = Convert.ToDateTime(FechaEvaluar.AddDays(-Indice).ToShortDateString() + " " + FechasLimite[Indice, 0].ToShortTimeString());
                        HorarioEncontrado[Indice] = 1;
                        // For variable schedules FinDia comes from the schedule time, and the loop
                        // stops so the previous day is never evaluated and HorarioEncontrado[1]
                        // stays 0.
                        FinDia = Busqueda.FinDia;
                        break;
                    }                    
                }
                
                #endregion

            }

            // Layout: 0 and 1 start and end of the selected day, 2 and 3 start and end of the
            // previous day, 4 and 5 their found flags, 6 schedule type, 7 lunch flag, 8 FinDia.
            Mensaje.Add(FechasLimite[0, 0]);
            Mensaje.Add(FechasLimite[0, 1]);
            Mensaje.Add(FechasLimite[1, 0]);
            Mensaje.Add(FechasLimite[1, 1]);
            Mensaje.Add(HorarioEncontrado[0]);
            Mensaje.Add(HorarioEncontrado[1]);
            Mensaje.Add(TipoHorario);
            Mensaje.Add(Comida);
            Mensaje.Add(FinDia);

            return Mensaje;  
        }

        /// <summary>
        /// Selects and opens the sanction returned by the search dialog; key 0 switches the toolbar
        /// to the no-selection state. Finishes in browse mode in every case.
        /// </summary>
        public void CargarBusqueda(int clave)
        {
            SancionInfo Sancion;
            int Indice;

            try
            {
                if (clave != 0)
                {
                    Sancion = SancionesCargados.Find(
                    delegate(SancionInfo sancionB)
                    {
                        return sancionB.ClaveSancion == clave;
                    });

                    #region Cargar seleccion de busqueda en DataGridView
                    for (Indice = 0; Indice < DgvListaSanciones.Rows.Count; Indice++)
                    {
                        // The first grid cell holds the key as text, so rows are matched by string
                        // comparison.
                        if (DgvListaSanciones.Rows[Indice].Cells[0].Value.ToString().Equals(Sancion.ClaveSancion.ToString()))
                        {
                            DgvListaSanciones.Rows[Indice].Cells[1].Selected = true;
                            break;
                        }
                    }
                    #endregion

                    // Switching to the list tab and back makes the tab handler fire for the Datos
                    // tab and load the newly selected row.
                    TabControlSanciones.SelectedIndex = 0;
                    TabControlSanciones.SelectedIndex = 1;                    
                }
                else
                {
                    if (TipoOperacion == 1)
                        TsbNuevo.Enabled = true;
                    else
                        TsbNuevo.Enabled = false;

                    TsbEditar.Enabled = false;
                    TsbEliminar.Enabled = false;
                    TsbReporte.Enabled = false;
                    TsbBuscar.Enabled = false;
                }

            }
            catch (SystemException exc)
            {
                Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado);
            }
            Habilitar_Deshabilitar(true);
        }

        /// <summary>
        /// Loads the employee's attendance records from four months before the selected start to
        /// one day after the selected end, for CalcularFechas to search.
        /// </summary>
        public void CargarDatos()
        {
            RegistroControl Control = new RegistroControl();
            RegistroInfo Registro = new RegistroInfo();
            Registro.ClaveEmpleado = ClaveEmpleado;
            Registro.JustificacionI.FechaHoraReal = McaFecha.SelectionStart.AddMonths(-4);
            Registro.JustificacionI.FechaActualizacion = McaFecha.SelectionEnd.AddDays(1);

            RegistrosCargadosNoMostrar = Control.Cargar(Registro);

            Registro.Dispose();
            Control.Dispose();
        }

        /// <summary>
        /// Sets DiasIntermedios to the whole days and MinutosIntermedios to the total minutes
        /// between two times, sign ignored, so argument order does not matter. When the span
        /// reaches a whole day, 24 hours are added once to the remaining hours. For example, 00:00
        /// to 01:30 on 01/01/1900 gives 0 days and 90 minutes.
        /// </summary>
        private void DiferenciaFechas(DateTime fechaInicio, DateTime fechaFin)
        {
            //Calcular la diferencia de fechas
            TimeSpan diferencia1 = (fechaInicio.Subtract(fechaFin));
            int dias1 = (Math.Abs(diferencia1.Days));
            DiasIntermedios = dias1;
            int horas1 = Math.Abs(diferencia1.Hours);
            if (dias1 > 0) horas1 = horas1 + 24;
            horas1 = (horas1 * 60);
            MinutosIntermedios = Math.Abs(diferencia1.Minutes);
            MinutosIntermedios = MinutosIntermedios + horas1;
            //Fin de calcular la diferencia
        }

        /// <summary>
        /// Returns true and shows a balloon when the employee already has a sanction on the
        /// selected day that may not coexist with the chosen type; it also sets DatosValidos.
        /// Exceptions show an error message and count as no conflict.
        /// </summary>
        public bool SancionExistente()
        { 
            try
            {
                Funcion.ReiniciarToolTip(ref ToolTipSanciones);
                ToolTipSanciones.Active = true;
                string Mensaje = "";
                bool Existe = false;

                DateTime Fecha = McaFecha.SelectionStart;

                // Editing without changing the date is allowed at once, so the record is never
                // compared with itself.
                if (RegistroNuevo == 0 && FechaInicioActual == McaFecha.SelectionStart)                
                    return false;
                    
                SancionControl Control = new SancionControl();
                SancionInfo Sancion = new SancionInfo();
                // Sanctions from one month before to one month after the day are loaded, then
                // compared by exact date below.
                Sancion.FechaCreacion = McaFecha.SelectionStart.AddMonths(-1);
                Sancion.FechaActualizacion = McaFecha.SelectionEnd.AddMonths(1);
                Sancion.ClaveEmpleado = ClaveEmpleado;

                List<SancionInfo> Sanciones = Control.Cargar(Sancion);

                string[] TipoSanciones = {"Entrada antes del horario asignado", "Salida después del horario asignado", 
                                        "No tener horario de comida", "No asistir a laborar", "Venir en día de descanso"
                                         ,"Asistir horas adicionales (H. Variable)"};

                foreach (SancionInfo SancionEncontrada in Sanciones)
                {
                    Mensaje = "Favor de verificar que las fechas no se empalmen: " + TipoSanciones[SancionEncontrada.TipoSancion] + " (" + SancionEncontrada.Fecha.ToShortDateString() + ")";

                    // Partial-day types 0 to 2 may share a day with each other but not with a
                    // second sanction of the same type or with any whole-day type 3 or above;
                    // types 3 and above clash with any sanction on that day.
                    if (DdlTipo.SelectedIndex < 3)
                    {
                        if (DateTime.Compare(Fecha, SancionEncontrada.Fecha) == 0)
                        {
                            if (SancionEncontrada.TipoSancion == DdlTipo.SelectedIndex)
                            {
                                Existe = true;
                                Mensaje = "Ya existe una sanción de este tipo, por favor seleccione una sanción diferente.";
                                break;
                            }
                            else if (SancionEncontrada.TipoSancion > 2)
                            {
                                Existe = true;
                                break;
                            }
                            else
                                Existe = false;
                        }
                        else
                            Existe = false;
                    }
                    else
                    {
                        if (DateTime.Compare(Fecha, SancionEncontrada.Fecha) == 0)
                        {
                            Existe = true;
                            break;
                        }
                        else
                            Existe = false;
                    }
                }

                if (Existe)
                {
                    ToolTipSanciones.Show("", McaFecha, McaFecha.Width, McaFecha.Height / 2, 5000);
                    ToolTipSanciones.Show(Mensaje, McaFecha, McaFecha.Width, McaFecha.Height / 2, 5000);
                    DatosValidos = false;
                }
                else
                {
                    DatosValidos = true;
                    ToolTipSanciones.Hide(McaFecha);
                }

                return Existe;
            }
            catch (SystemException exc)
            {
                Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado);
                return false;
            }
        }
        
        /// <summary>
        /// Switches between browse mode (true: toolbar enabled, fields read-only, Guardar and
        /// Cancelar hidden) and edit mode (false). TxtNombre stays read-only in both, since the
        /// employee is only chosen through the search button.
        /// </summary>
        private void Habilitar_Deshabilitar(bool opcion)
        {
            TsbNuevo.Enabled = opcion;
            TsbEditar.Enabled = opcion;
            TsbEliminar.Enabled = opcion;
            TsbReporte.Enabled = opcion;
            TsbBuscar.Enabled = opcion;

            TsbGuardar.Visible = !opcion;
            TsbCancelar.Visible = !opcion;

            TxtNombre.ReadOnly = true;            
            TxtNombre.BackColor = Properties.Settings.Default.ColorNoEditable;

            TxtMotivo.ReadOnly = opcion;
            TxtPersona.ReadOnly = opcion;
            txtComentario.ReadOnly = opcion;
           
            DdlTipo.Enabled = !opcion;
            DtpFin.Enabled = !opcion;
            DtpInicio.Enabled = !opcion;
            McaFecha.Enabled = !opcion;
            
            // Starting a new record clears the text fields and resets the type; setting the index
            // fires DdlTipo_SelectedIndexChanged.
            if (RegistroNuevo == 1)
            {
                TxtMotivo.Text = string.Empty;
                TxtPersona.Text = string.Empty;
                txtComentario.Text = string.Empty;
                DdlTipo.SelectedIndex = 0;
            }
        }
        
        /// <summary>
        /// Rebuilds the grid and SancionesCargados from the database for the current employee, one
        /// row per sanction, and returns to browse mode. Without an employee the grid is only
        /// cleared.
        /// </summary>
        private void RefrescarDatos()
        {
            try
            {
                DgvListaSanciones.Rows.Clear();

                if (ClaveEmpleado > 0)
                {
                    SancionControl Control = new SancionControl();
                    SancionInfo Sancion = new SancionInfo();
                    Sancion.ClaveEmpleado = ClaveEmpleado;
                    Sancion.ConsultaNormal = 1;

                    SancionesCargados = Control.Cargar(Sancion);

                    if (SancionesCargados.Count > 0)
                    {
                        object[] Fila;
                        foreach (SancionInfo SancionT in SancionesCargados)
                        {
                            Fila = new object[4];
                            Fila[0] = SancionT.ClaveSancion.ToString();
                            Fila[1] = SancionT.Motivo.ToString();
                            // The type text comes from the combo items, so TipoSancion must be a
                            // valid index from 0 to 5.
                            Fila[2] = DdlTipo.Items[SancionT.TipoSancion].ToString();
                            Fila[3] = SancionT.Fecha.ToShortDateString();
                            DgvListaSanciones.Rows.Add(Fila);
                        }
                    }
                    else
                    {
                        if (TipoOperacion == 1)
                            TsbNuevo.Enabled = true;
                        else
                            TsbNuevo.Enabled = false;

                        TsbEditar.Enabled = false;
                        TsbEliminar.Enabled = false;
                        TsbReporte.Enabled = false;
                        TsbBuscar.Enabled = false;
                    }
                    Control.Dispose();
                }
            }
            catch (SystemException exc)
            {
                Funcion.MensajeCronox(exc.StackTrace, exc.Message, MensajeTipoCronox.Inesperado);
            }
           
            Habilitar_Deshabilitar(true);
        }

        /// <summary>
        /// Checks the selected day and times against the employee's schedule from CalcularFechas
        /// and returns true on a problem. A balloon is shown, and DatosValidos set to false, only
        /// in edit mode; otherwise DatosValidos is set to true even when the result is true.
        /// </summary>
        private bool ValidarHorario()
        {
            bool Incorrecto = false;
            // Control the balloon points at, replaced below by the calendar, a picker or the type
            // list depending on which input is at fault.
            Control Objeto = new Control();
            string Mensaje = "Por favor, verifique que la selección no empiece o termine en días fuera del horario del empleado";

            DateTime DiaInicioFinH1;
            DateTime DiaFinFinH1;
            DateTime DiaInicioFinH2;
            DateTime DiaFinFinH2;

            DateTime FechaInicioH1;
            DateTime FechaFinH1;
            DateTime FechaInicioH2;
            DateTime FechaFinH2;

            ArrayList Full = null;


            if (DdlTipo.SelectedIndex != 4)
            {
                Objeto = McaFecha;
                Full = CalcularFechas(true);

                // Full[4] is 0 when no enabled schedule exists on the selected day, so every type
                // except the rest-day one is refused there.
                if ((int)Full[4] == 0)
                {
                    Incorrecto = true;
                }
                else if (DdlTipo.SelectedIndex == 0)
                {
                    Objeto = DtpInicio;

                    FechaInicioH1 = (DateTime)Full[0];
                    FechaFinH1 = (DateTime)Full[1];
                    FechaInicioH2 = (DateTime)Full[2];
                    FechaFinH2 = (DateTime)Full[3];

                    // Latest allowed start for arriving early: one minute before entry minus the
                    // duration. With entry 07:00 and 02:00 in DtpInicio it is 04:59, which is
                    // later than midnight and so accepted.
                    DateTime FechaMaximaEvaluar = Convert.ToDateTime(McaFecha.SelectionStart.ToShortDateString() + " " + FechaInicioH1.AddMinutes(-1).ToShortTimeString());

                    //Calcular la diferencia de fechas
                    DiferenciaFechas(Convert.ToDateTime("01/01/1900 00:00:00"), DtpInicio.Value);
                    //Fin de calcular la diferencia

                    FechaMaximaEvaluar = FechaMaximaEvaluar.AddMinutes(-MinutosIntermedios);
                    

                    if ((int)Full[5] == 1)
                    {
                       

                        // When the previous day's shift ended on its own day, the early arrival
                        // must stay after midnight; when it crossed midnight, it must begin after
                        // that shift's exit.
                        if (FechaFinH2.Day - FechaInicioH2.Day == 0)
                        {
                            if (DateTime.Compare(FechaMaximaEvaluar, Convert.ToDateTime(McaFecha.SelectionStart.ToShortDateString() + " 00:00:00")) > 0)
                                Incorrecto = false;
                            else
                            {
                                Mensaje = "Por favor verifique que no sobrepase los límites del día";
                                Incorrecto = true;
                            }
                        }
                        else
                        {
                            if (DateTime.Compare(FechaMaximaEvaluar, FechaFinH2) > 0)
                                Incorrecto = false;
                            else
                            {
                                Mensaje = "Por favor verifique que no sobrepase los límites del día"; 
                                Incorrecto = true;
                            }
                        }
                    }
                    else
                    {
                        if (DateTime.Compare(FechaMaximaEvaluar, Convert.ToDateTime(McaFecha.SelectionStart.ToShortDateString() + " 00:00:00")) >= 0)
                            Incorrecto = false;
                        else
                        {
                            Mensaje = "Por favor verifique que no sobrepase los límites del día";
                            Incorrecto = true;
                        }

                    }

                }
                else if (DdlTipo.SelectedIndex == 1)
                {
                    Objeto = DtpInicio;

                    FechaInicioH1 = (DateTime)Full[0];
                    FechaFinH1 = (DateTime)Full[1];
                    FechaInicioH2 = (DateTime)Full[2];
                    FechaFinH2 = (DateTime)Full[3];

                    if ((int)Full[5] == 1)
                    {
                        if (FechaFinH2.Day - FechaInicioH2.Day == 0)
                        {
                            // Staying late runs from one minute after the exit for the duration
                            // and must end by 23:59: exit 18:00 with 05:00 ends at 23:01 and
                            // passes, exit 19:00 with 05:00 ends at 00:01 and fails.
                            DateTime FechaMinimaEvaluar = Convert.ToDateTime(McaFecha.SelectionStart.ToShortDateString() + " " + FechaFinH1.AddMinutes(1).ToShortTimeString());

                            //Calcular la diferencia de fechas
                            DiferenciaFechas(Convert.ToDateTime("01/01/1900 00:00:00"), DtpInicio.Value);
                            //Fin de calcular la diferencia

                            DateTime FechaFinEvaluar = FechaMinimaEvaluar.AddMinutes(MinutosIntermedios);
                            

                            if (DateTime.Compare(FechaFinEvaluar, Convert.ToDateTime(McaFecha.SelectionStart.ToShortDateString() + " 23:59:00")) <= 0)
                                Incorrecto = false;
                            else
                            {
                                Mensaje = "Por favor verifique que no sobrepase los límites del día";
                                Incorrecto = true;
                            }
                        }
                        else
                        {
                            DateTime FechaMinimaEvaluar = Convert.ToDateTime(McaFecha.SelectionStart.ToShortDateString() + " " + FechaFinH2.AddMinutes(1).ToShortTimeString());

                            //Calcular la diferencia de fechas
                            DiferenciaFechas(Convert.ToDateTime("01/01/1900 00:00:00"), DtpInicio.Value);
                            //Fin de calcular la diferencia

                            DateTime FechaFinEvaluar = FechaMinimaEvaluar.AddMinutes(MinutosIntermedios);

                            // When the previous day's shift crosses midnight, its exit is the
                            // reference and the stay must end before the selected day's entry.
                            if (DateTime.Compare(FechaFinEvaluar, FechaInicioH1) < 0)
                                Incorrecto = false;
                            else
                            {
                                Mensaje = "Por favor verifique que no sobrepase los límites del día";
                                Incorrecto = true;
                            }
                        }
                    }
                    else
                    {
                        DateTime FechaMinimaEvaluar = Convert.ToDateTime(McaFecha.SelectionStart.ToShortDateString() + " " + FechaFinH1.AddMinutes(1).ToShortTimeString());

                        //Calcular la diferencia de fechas
                        DiferenciaFechas(Convert.ToDateTime("01/01/1900 00:00:00"), DtpInicio.Value);
                        //Fin de calcular la diferencia

                        DateTime FechaFinEvaluar = FechaMinimaEvaluar.AddMinutes(MinutosIntermedios);

                         

                        if (DateTime.Compare(FechaFinEvaluar, Convert.ToDateTime(McaFecha.SelectionStart.ToShortDateString() + " 23:59:00")) <= 0)
                            Incorrecto = false;
                        else
                        {
                            Mensaje = "Por favor verifique que no sobrepase los límites del día";
                            Incorrecto = true;
                        }
                    }
                }
                else if (DdlTipo.SelectedIndex == 5)
                {
                    Objeto = DtpInicio;

                    DiaInicioFinH1 = (DateTime)Full[0];
                    DiaFinFinH1 = (DateTime)Full[1];

                    DateTime FechaMinimaEvaluar = Convert.ToDateTime(McaFecha.SelectionStart.ToShortDateString() + " " + DiaFinFinH1.AddMinutes(1).ToShortTimeString());

                    //Calcular la diferencia de fechas
                    DiferenciaFechas(Convert.ToDateTime("01/01/1900 00:00:00"), DtpInicio.Value);
                    //Fin de calcular la diferencia

                    DateTime FechaFinEvaluar = FechaMinimaEvaluar.AddMinutes(MinutosIntermedios);


                    DiferenciaFechas(Convert.ToDateTime("01/01/1900 00:00:00"), DtpInicio.Value);
                    // 1440 is the number of minutes in a day; FechaN is what remains after the
                    // extra hours. With FinDia 1200 and 05:00 in DtpInicio, FechaN is 1140 and
                    // 1200 exceeds it, so the request fails.
                    int FechaN = 1440 - MinutosIntermedios;
  
                    if ((int)Full[8] > FechaN)
                    {
                        
                        Mensaje = "Por favor verifique que no sobrepase los límites del día";
                        Incorrecto = true;
                    }
                    else
                        Incorrecto = false;

                }
                else if (DdlTipo.SelectedIndex == 2)
                {
                    // Type 2 needs a lunch break in the schedule unless the schedule is variable;
                    // the form field TipoHorario is used here.
                    Objeto = DdlTipo;
                    //Si no es variable validar si tiene comida
                    if (!TipoHorario.Equals("Variable"))
                    {
                        if (!(bool)Full[7])
                        {
                            Mensaje = "El empleado no tiene habilitada la opción de salir a comer, por favor verifique los datos";
                            Incorrecto = true;
                        }
                    }
                }
            }
            else
            {
                Full = CalcularFechas(true);

                // Rest-day sanctions are only allowed on days without an enabled schedule.
                if ((int)Full[4] == 1)
                {
                    Objeto = McaFecha;
                    Mensaje = "Por favor verifique se asigne a un día no laboral";
                    Incorrecto = true;
                }
                else
                {
                    Objeto = DtpFin;

                    DiaInicioFinH1 = (DateTime)Full[0];
                    DiaFinFinH1 = (DateTime)Full[1];
                    DiaInicioFinH2 = (DateTime)Full[2];
                    DiaFinFinH2 = (DateTime)Full[3];

                    DateTime FechaInicioEvaluar = Convert.ToDateTime(McaFecha.SelectionStart.ToShortDateString() + " " + DtpInicio.Value.ToShortTimeString());
                    DateTime FechaFinEvaluar = Convert.ToDateTime(McaFecha.SelectionStart.ToShortDateString() + " " + DtpFin.Value.ToShortTimeString());

                    if ((int)Full[4] == 1)
                    {
                        if (DiaFinFinH1.Day - DiaInicioFinH1.Day == 0)
                        {
                            if ((int)Full[5] == 1)
                            {
                                if (DiaFinFinH2.Day - DiaInicioFinH2.Day == 0)
                                {
                                    if (DateTime.Compare(FechaInicioEvaluar, DiaInicioFinH1) < 0 && DateTime.Compare(FechaFinEvaluar, DiaInicioFinH1) < 0 ||
                                        DateTime.Compare(FechaInicioEvaluar, DiaFinFinH1) > 0 && DateTime.Compare(FechaFinEvaluar, DiaFinFinH1) > 0)
                                        Incorrecto = false;
                                    else
                                    {
                                        Mensaje = "Por favor verifique que los tiempos no se empalmen:\n" + DiaInicioFinH1.ToShortTimeString() + " - " + DiaFinFinH1.ToShortTimeString();
                                        Incorrecto = true;
                                    }
                                }
                                else
                                {
                                    if (DateTime.Compare(FechaInicioEvaluar, DiaInicioFinH1) < 0 && DateTime.Compare(FechaInicioEvaluar, DiaFinFinH2) > 0 && DateTime.Compare(FechaFinEvaluar, DiaInicioFinH1) < 0 && DateTime.Compare(FechaFinEvaluar, DiaFinFinH2) > 0 ||
                                        DateTime.Compare(FechaInicioEvaluar, DiaFinFinH1) > 0 && DateTime.Compare(FechaFinEvaluar, DiaFinFinH1) > 0)
                                        Incorrecto = false;
                                    else
                                    {
                                        Mensaje = "Por favor verifique que los tiempos no se empalmen:\n00:00 a.m. - " + DiaFinFinH2.ToShortTimeString() + " ó " + DiaInicioFinH1.ToShortTimeString() + " - " + DiaFinFinH1.ToShortTimeString();
                                        Incorrecto = true;
                                    }
                                }
                            }
                            else
                            {
                                if (DateTime.Compare(FechaInicioEvaluar, DiaInicioFinH1) < 0 && DateTime.Compare(FechaFinEvaluar, DiaInicioFinH1) < 0 ||
                                    DateTime.Compare(FechaInicioEvaluar, DiaFinFinH1) > 0 && DateTime.Compare(FechaFinEvaluar, DiaFinFinH1) > 0)
                                    Incorrecto = false;
                                else
                                {
                                    Mensaje = "Por favor verifique que los tiempos no se empalmen:\n" + DiaInicioFinH1.ToShortTimeString() + " - " + DiaFinFinH1.ToShortTimeString();
                                    Incorrecto = true;
                                }
                            }
                        }
                        else
                        {
                            if ((int)Full[5] == 1)
                            {
                                if (DiaFinFinH2.Day - DiaInicioFinH2.Day == 0)
                                {
                                    if (DateTime.Compare(FechaInicioEvaluar, DiaInicioFinH1) < 0 && DateTime.Compare(FechaFinEvaluar, DiaInicioFinH1) < 0)
                                        Incorrecto = false;
                                    else
                                    {
                                        Mensaje = "Por favor verifique que los tiempos no se empalmen:\n" + DiaInicioFinH1.ToShortTimeString() + " - 11:59 p.m.";
                                        Incorrecto = true;
                                    }
                                }
                                else
                                {
                                    if (DateTime.Compare(FechaInicioEvaluar, DiaInicioFinH1) < 0 && DateTime.Compare(FechaInicioEvaluar, DiaFinFinH2) > 0 && DateTime.Compare(FechaFinEvaluar, DiaInicioFinH1) < 0 && DateTime.Compare(FechaFinEvaluar, DiaFinFinH2) > 0)
                                        Incorrecto = false;
                                    else
                                    {
                                        Mensaje = "Por favor verifique que los tiempos no se empalmen:\n00:00 a.m. - " + DiaFinFinH2.ToShortTimeString() + " ó " + DiaInicioFinH1.ToShortTimeString() + " - 11:59 p.m.";
                                        Incorrecto = true;
                                    }
                                }
                            }
                            else
                            {
                                if (DateTime.Compare(FechaInicioEvaluar, DiaInicioFinH1) < 0 && DateTime.Compare(FechaFinEvaluar, DiaInicioFinH1) < 0)
                                    Incorrecto = false;
                                else
                                {
                                    Mensaje = "Por favor verifique que los tiempos no se empalmen:\n" + DiaInicioFinH1.ToShortTimeString() + " - 11:59 p.m.";
                                    Incorrecto = true;
                                }
                            }
                        }
                    }
                    else if ((int)Full[5] == 1)                    
                    {
                        // When the previous day's shift runs past midnight, both the start and the
                        // end of the rest-day work must come after that shift's exit on the
                        // selected day.
                        if (DiaFinFinH2.Day - DiaInicioFinH2.Day > 0)
                        {

                            if (DateTime.Compare(FechaInicioEvaluar, DiaFinFinH2) > 0 && DateTime.Compare(FechaFinEvaluar, DiaFinFinH2) > 0)
                                Incorrecto = false;
                            else
                            {
                                Mensaje = "Por favor verifique que los tiempos no se empalmen:\n00:00 a.m. - " + DiaFinFinH2.ToShortTimeString();
                                Incorrecto = true;
                            }
                        }
                    }
                }
            }

            // The balloon is restarted so it shows the message of this check and not an older one.
            if (Incorrecto && TsbGuardar.Visible)
            {
                Funcion.ReiniciarToolTip(ref ToolTipSanciones);
                ToolTipSanciones.Active = true;
                ToolTipSanciones.Show("", Objeto, Objeto.Width, Objeto.Height / 2);
                ToolTipSanciones.Show(Mensaje, Objeto, Objeto.Width, Objeto.Height / 2);
                DatosValidos = false;
            }
            else
            {
                DatosValidos = true;
                ToolTipSanciones.Active = false;
            }

            return Incorrecto;
        }
        #endregion
    }
}
