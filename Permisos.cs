/*
 * Lets the user choose employees, see their stored permits with the covered days in bold on the
 * calendar, and save one new permit over the calendar's selected range for each chosen employee.
 * The chosen employees are kept in Empleados, which the search dialog fills through this form's
 * Tag. CargarPermisos rebuilds the grid and the bold dates from that list after each search, save
 * and delete. Saving checks each employee day by day through Empalmado and skips anyone whose
 * range overlaps an existing permit. The Masivo flag, set only by the protected constructor, picks
 * the restriction key and decides whether the search returns one row or many.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PribeZa
{
    /// <summary>
    /// Permisos y Vacaciones: the permits, vacations and sick leaves of an employee (PermisoControl).
    /// A permit is refused on a day that already has one (PermisoControl.Comparar); the calendar
    /// marks the days the employee's permits cover (PermisoControl.CargarDias). PermisosMasivos
    /// gives the same permit to several employees at once.
    /// </summary>
    public partial class Permisos : Form
    {
        protected FuncionesCronox Funcion = new FuncionesCronox();
        /// <summary>
        /// Fixed at construction: true only when built through PermisosMasivos, where the search
        /// dialog's result is read as a collection of selected rows.
        /// </summary>
        private readonly bool Masivo;
        private List<EmpleadoInfo> Empleados = new List<EmpleadoInfo>();

        public Permisos()
            : this(false)
        {
        }

        protected Permisos(bool masivo)
        {
            InitializeComponent();
            Masivo = masivo;
            Funcion.CambiarColores(this);
        }

        private void Permisos_Load(object sender, EventArgs e)
        {
            Funcion.Restricciones(this, Masivo ? "PermisosMasivos" : "Permisos");
            // Load starts from the same reset state as the Nuevo button, with the calendar on
            // today and both time pickers on 1900-01-01.
            TsbNuevo_Click(sender, e);
        }

        private void BtnBuscarEmpleados_Click(object sender, EventArgs e)
        {
            try
            {
                Busquedas Busqueda = new Busquedas(this, "empleados", Masivo, "Empleados");
                Busqueda.ShowDialog(this);
                // The choice is read from this form's Tag once the dialog closes, so a null Tag
                // leaves the current employees and grid unchanged.
                if (Tag != null)
                {
                    Empleados.Clear();
                    List<DataGridViewRow> Renglones = new List<DataGridViewRow>();
                    // The cast depends on the mode: a selected-row collection when Masivo,
                    // otherwise a single row; a Tag of the other type throws and lands in the
                    // catch.
                    if (Masivo)
                        foreach (DataGridViewRow Renglon in (DataGridViewSelectedRowCollection)Tag)
                            Renglones.Add(Renglon);
                    else
                        Renglones.Add((DataGridViewRow)Tag);
                    foreach (DataGridViewRow Renglon in Renglones)
                        Empleados.Add(new EmpleadoInfo { ClaveEmpleado = int.Parse(Renglon.Cells["Clave"].Value.ToString()), Nombre = Renglon.Cells["Nombre"].Value.ToString() });
                    TxtEmpleados.Text = string.Join(", ", Empleados.ConvertAll(Empleado => Empleado.Nombre));
                    CargarPermisos();
                }
                Busqueda.Dispose();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        /// <summary>The permits of the chosen employees, and their days in bold.</summary>
        private void CargarPermisos()
        {
            PermisoControl Control = new PermisoControl();
            DgvPermisos.Rows.Clear();
            List<DateTime> Dias = new List<DateTime>();
            foreach (EmpleadoInfo Empleado in Empleados)
            {
                // TipoPermiso indexes DdlTipo's items, so a stored type must fall within the
                // combo's item count.
                foreach (PermisoInfo Permiso in Control.Cargar(new PermisoInfo { ClaveEmpleado = Empleado.ClaveEmpleado }))
                    DgvPermisos.Rows.Add(Permiso.ClavePermiso, Permiso.Nombre, DdlTipo.Items[Permiso.TipoPermiso], Permiso.FechaInicio.ToShortDateString(), Permiso.FechaFin.ToShortDateString(), Permiso.Motivo);
                // Each permit's range is expanded one day at a time, both ends included: a permit
                // from the 3rd to the 5th adds the 3rd, 4th and 5th. Overlapping days of several
                // employees are added again.
                foreach (PermisoInfo Dia in Control.CargarDias(new PermisoInfo { ClaveEmpleado = Empleado.ClaveEmpleado }))
                    for (DateTime Fecha = Dia.FechaInicio.Date; Fecha <= Dia.FechaFin.Date; Fecha = Fecha.AddDays(1))
                        Dias.Add(Fecha);
            }
            // Replaces the previous bold dates completely, so employees no longer chosen lose
            // their marks.
            McaFecha.BoldedDates = Dias.ToArray();
        }

        private void TsbNuevo_Click(object sender, EventArgs e)
        {
            DdlTipo.SelectedIndex = 0;
            DdlTipoIncapacidad.SelectedIndex = 0;
            McaFecha.SetDate(DateTime.Today);
            DtpHoraInicio.Value = DtpLimite.Value = new DateTime(1900, 1, 1);
            NudDuracion.Value = NudPorcentaje.Value = 0;
            TxtMotivo.Text = TxtPersona.Text = string.Empty;
        }

        private void TsbGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                // Trim makes a motive or authorizer made only of spaces count as empty.
                if (Empleados.Count == 0 || TxtMotivo.Text.Trim() == string.Empty || TxtPersona.Text.Trim() == string.Empty)
                {
                    Funcion.MensajeCronox("Por favor elija el empleado e ingrese el motivo y la persona que autoriza", MensajeTipoCronox.Alerta);
                    return;
                }
                PermisoControl Control = new PermisoControl();
                List<string> Guardados = new List<string>(), Empalmados = new List<string>();
                foreach (EmpleadoInfo Empleado in Empleados)
                {
                    // An overlapping employee is skipped while the rest are still saved, so a mass
                    // save can be partial; both name lists are reported below.
                    if (Empalmado(Control, Empleado.ClaveEmpleado))
                    {
                        Empalmados.Add(Empleado.Nombre);
                        continue;
                    }
                    Control.Guardar(new PermisoInfo
                    {
                        ClaveEmpleado = Empleado.ClaveEmpleado,
                        TipoPermiso = DdlTipo.SelectedIndex,
                        FechaInicio = McaFecha.SelectionStart.Date,
                        FechaFin = McaFecha.SelectionEnd.Date,
                        NumeroDias = (McaFecha.SelectionEnd.Date - McaFecha.SelectionStart.Date).Days + 1,
                        HoraInicio = DtpHoraInicio.Value,
                        Duracion = (int)NudDuracion.Value,
                        Limite = DtpLimite.Value,
                        PorcentajePagarIncapacidad = (int)NudPorcentaje.Value,
                        TipoIncapacidad = DdlTipoIncapacidad.SelectedIndex,
                        Motivo = TxtMotivo.Text,
                        PersonaAutoriza = TxtPersona.Text,
                        NombreUsuarioCreo = Properties.Settings.Default.NombreUsuario
                    });
                    Guardados.Add(Empleado.Nombre);
                }
                if (Guardados.Count > 0)
                    Funcion.MensajeCronox("Se ha guardado con éxito el permiso de: " + string.Join(", ", Guardados), MensajeTipoCronox.Información);
                if (Empalmados.Count > 0)
                    Funcion.MensajeCronox("Por favor, verifique que la selección no se empalme con un permiso: " + string.Join(", ", Empalmados), MensajeTipoCronox.Alerta);
                // Reloading shows the new permits in the grid and bolds their days.
                CargarPermisos();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        /// <summary>True when a day of the chosen range already has a permit of the employee.</summary>
        private bool Empalmado(PermisoControl control, int claveEmpleado)
        {
            // Asks Comparar once per selected day, passing that day in FechaCreacion, and stops at
            // the first day with any match; a 5-day range costs at most 5 queries per employee.
            for (DateTime Fecha = McaFecha.SelectionStart.Date; Fecha <= McaFecha.SelectionEnd.Date; Fecha = Fecha.AddDays(1))
                if (control.Comparar(new PermisoInfo { ClaveEmpleado = claveEmpleado, FechaCreacion = Fecha }).Count > 0)
                    return true;
            return false;
        }

        private void TsbEliminar_Click(object sender, EventArgs e)
        {
            try
            {
                // Exactly one row must be selected; with none or several nothing is deleted.
                if (DgvPermisos.SelectedRows.Count != 1)
                {
                    Funcion.MensajeCronox("Debes seleccionar el permiso", MensajeTipoCronox.Alerta);
                    return;
                }
                if (Funcion.MensajeCronox("¿Desea eliminar el permiso?", MensajeTipoCronox.Pregunta) != DialogResult.Yes)
                    return;
                // The Clave cell holds the ClavePermiso that CargarPermisos put in the first
                // column.
                new PermisoControl().Borrar(new PermisoInfo { ClavePermiso = int.Parse(DgvPermisos.SelectedRows[0].Cells["Clave"].Value.ToString()) });
                CargarPermisos();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private void TsbReporte_Click(object sender, EventArgs e)
        {
            new Filtros("Permisos", false).ShowDialog(this);
        }

        private void TsbSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }

    /// <summary>Permisos Masivos: one permit for several employees, saved once per employee.</summary>
    public class PermisosMasivos : Permisos
    {
        public PermisosMasivos()
            : base(true)
        {
            // Name and caption set after base(true) has run InitializeComponent, so they replace
            // the values the designer gave.
            Name = "PermisosMasivos";
            Text = "Permisos Masivos";
        }
    }
}
