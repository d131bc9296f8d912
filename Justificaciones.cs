/*
 * Lists one employee's punches between two dates and saves a justification motive on the one
 * selected. The search dialog returns the chosen employee row through this form's Tag, and loading
 * fills Registros and the grid in the same order, so a selected row index points straight at its
 * RegistroInfo. Saving marks that record justified, fills its JustificacionI and reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PribeZa
{
    /// <summary>
    /// Justificaciones: the punches of an employee in a date range, and the motive that justifies
    /// the chosen one (RegistroControl.Guardar with Justificacion and JustificacionI).
    /// </summary>
    public partial class Justificaciones : Form
    {
        private FuncionesCronox Funcion = new FuncionesCronox();
        private int ClaveEmpleado;
        /// <summary>
        /// Holds the loaded punches in grid row order; TsbGuardar_Click indexes it by the selected
        /// row, so the grid must be filled only from this list.
        /// </summary>
        private List<RegistroInfo> Registros = new List<RegistroInfo>();

        public Justificaciones()
        {
            InitializeComponent();
            Funcion.CambiarColores(this);
        }

        private void Justificaciones_Load(object sender, EventArgs e)
        {
            Funcion.Restricciones(this, "Justificaciones");
            // The default range runs from seven days before today through today.
            DtpInicio.Value = DateTime.Today.AddDays(-7);
            DtpFin.Value = DateTime.Today;
        }

        private void BtnBuscarEmpleados_Click(object sender, EventArgs e)
        {
            Busquedas Busqueda = new Busquedas(this, "empleados", false, "Empleados");
            Busqueda.ShowDialog(this);
            // Busquedas leaves the chosen row in this form's Tag; while Tag is null nothing is
            // loaded.
            if (Tag != null)
            {
                ClaveEmpleado = int.Parse(((DataGridViewRow)Tag).Cells["Clave"].Value.ToString());
                TxtEmpleado.Text = ((DataGridViewRow)Tag).Cells["Nombre"].Value.ToString();
                BtnCargar_Click(sender, e);
            }
            Busqueda.Dispose();
        }

        /// <summary>The employee's punches from the first day at 00:00 to the last at 23:59:59.</summary>
        private void BtnCargar_Click(object sender, EventArgs e)
        {
            try
            {
                RegistroInfo Filtro = new RegistroInfo { ClaveEmpleado = ClaveEmpleado };
                // The filter reuses JustificacionI's FechaHoraReal and FechaActualizacion as the
                // start and end of the date range.
                Filtro.JustificacionI.FechaHoraReal = DtpInicio.Value.Date;
                Filtro.JustificacionI.FechaActualizacion = DtpFin.Value.Date.AddDays(1).AddSeconds(-1);
                // A key of 0 means no employee was chosen yet, so the grid is emptied without
                // querying.
                Registros = ClaveEmpleado == 0 ? new List<RegistroInfo>() : new RegistroControl().Cargar(Filtro);
                DgvRegistros.Rows.Clear();
                Funciones Eventos = new Funciones();
                // The incidence column shows Falta ahead of Retardo when both flags are set, and
                // stays blank when neither is.
                foreach (RegistroInfo Registro in Registros)
                    DgvRegistros.Rows.Add(Registro.ClaveRegistro, Registro.Fecha.ToString("g"), Eventos.TextoEvento(Registro.TipoEvento, 0),
                        Registro.Falta ? "Falta" : Registro.Retardo ? "Retardo" : string.Empty, Registro.JustificacionI.MotivoJustificacion);
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private void TsbGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                // Exactly one row and a non-blank motive are needed; a blank motive is rejected
                // here.
                if (DgvRegistros.SelectedRows.Count != 1 || TxtMotivo.Text.Trim() == string.Empty)
                {
                    Funcion.MensajeCronox("Por favor seleccione la checada e ingrese el motivo de la justificación", MensajeTipoCronox.Alerta);
                    return;
                }
                RegistroInfo Registro = Registros[DgvRegistros.SelectedRows[0].Index];
                Registro.Justificacion = true;
                Registro.JustificacionI.ClaveRegistro = Registro.ClaveRegistro;
                Registro.JustificacionI.MotivoJustificacion = TxtMotivo.Text;
                // Replaces the filter's range start left in FechaHoraReal with the punch's own
                // date.
                Registro.JustificacionI.FechaHoraReal = Registro.Fecha;
                Registro.JustificacionI.NombreUsuarioCreo = Properties.Settings.Default.NombreUsuario;
                new RegistroControl().Guardar(Registro);
                Funcion.MensajeCronox("Se ha guardado con éxito la justificación.", MensajeTipoCronox.Información);
                TxtMotivo.Text = string.Empty;
                // Reloading rebuilds Registros from storage, so the saved motive shows and indexes
                // stay aligned.
                BtnCargar_Click(sender, e);
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private void TsbReporte_Click(object sender, EventArgs e)
        {
            new Filtros("Justificaciones", false).ShowDialog(this);
        }

        private void TsbSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
