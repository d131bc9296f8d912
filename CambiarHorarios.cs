/*
 * Lets the user pick a new schedule and a start date, gather employees from a search dialog into a
 * grid, and save the change for each one. The schedules loaded on open fill both the Horarios list
 * and the drop-down in the same order, so a drop-down index is also an index into Horarios. The
 * grid's hidden Clave and Horario columns carry the keys that saving needs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PribeZa
{
    /// <summary>
    /// Cambiar horarios: the chosen employees take the chosen schedule from a date on
    /// (EmpleadoControl.ActualizarHorario); each keeps its current schedule as the previous one,
    /// which rules the days before that date.
    /// </summary>
    public partial class CambiarHorarios : Form
    {
        private FuncionesCronox Funcion = new FuncionesCronox();
        /// <summary>
        /// Kept in step with DdlHorarios.Items; reordering either one breaks the lookup at save
        /// time.
        /// </summary>
        private List<HorarioInfo> Horarios = new List<HorarioInfo>();

        public CambiarHorarios()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls it recolours already exist.
            Funcion.CambiarColores(this);
        }

        private void CambiarHorarios_Load(object sender, EventArgs e)
        {
            try
            {
                Funcion.Restricciones(this, "CambiarHorarios");
                Horarios = new HorarioControl().Cargar(new HorarioInfo { CargarTiemposHorario = 1 });
                foreach (HorarioInfo Horario in Horarios)
                    DdlHorarios.Items.Add(Horario.Nombre);
                // With no schedules loaded, nothing is selected and saving stops at the guard.
                if (DdlHorarios.Items.Count > 0)
                    DdlHorarios.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private void TsbCargar_Click(object sender, EventArgs e)
        {
            Busquedas Busqueda = new Busquedas(this, "empleados", true, "Empleados");
            Busqueda.ShowDialog();
            // The search dialog is given this form, and its selection is read back from this
            // form's Tag once it closes; a null Tag adds nothing.
            if (Tag != null)
            {
                foreach (DataGridViewRow Renglon in (DataGridViewSelectedRowCollection)Tag)
                {
                    bool Existe = false;
                    foreach (DataGridViewRow Elegido in DgvEmpleados.Rows)
                        Existe |= Elegido.Cells["Clave"].Value.ToString() == Renglon.Cells["Clave"].Value.ToString();
                    if (!Existe)
                        DgvEmpleados.Rows.Add(Renglon.Cells["Clave"].Value, Renglon.Cells["NumeroEmpleado"].Value, Renglon.Cells["Nombre"].Value, Renglon.Cells["Horario"].Value);
                }
            }
            Busqueda.Dispose();
        }

        private void TsbQuitar_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is removed.
            foreach (DataGridViewRow Renglon in DgvEmpleados.SelectedRows)
                DgvEmpleados.Rows.Remove(Renglon);
        }

        private void TsbGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                if (DdlHorarios.SelectedIndex < 0 || DgvEmpleados.Rows.Count == 0)
                {
                    Funcion.MensajeCronox("Por favor elija el horario y los empleados.", MensajeTipoCronox.Alerta);
                    return;
                }
                int ClaveHorario = Horarios[DdlHorarios.SelectedIndex].ClaveHorario;
                EmpleadoControl Control = new EmpleadoControl();
                // Rows are saved one by one; if a call throws, earlier rows stay updated and the
                // grid is not cleared.
                foreach (DataGridViewRow Renglon in DgvEmpleados.Rows)
                    Control.ActualizarHorario(new EmpleadoInfo
                    {
                        ClaveEmpleado = int.Parse(Renglon.Cells["Clave"].Value.ToString()),
                        ClaveHorarioAnterior = int.Parse(Renglon.Cells["Horario"].Value.ToString()),
                        ClaveHorario = ClaveHorario,
                        ActualizarHorario = true,
                        FechaActualizarHorario = DtpFecha.Value.Date
                    });
                Funcion.MensajeCronox("Se ha cambiado con éxito el horario.", MensajeTipoCronox.Información);
                // Clearing keeps a second click from saving the same employees again.
                DgvEmpleados.Rows.Clear();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private void TsbSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
