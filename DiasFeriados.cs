/*
 * Keeps the holiday catalog in a grid plus edit fields, using DiasFeriadosControl to load,
 * compare, save and delete DiasFeriadosInfo records. RefrescarDatos refills the grid and then
 * resets the fields through TsbNuevo_Click with a null sender, so Guardar is disabled after every
 * load, save or delete. Selecting a row copies its cells into ClaveDiaFeriado, FechaOriginal and
 * the inputs, which Guardar and Eliminar then read. A ClaveDiaFeriado of 0 means a new record to
 * Guardar and no selection to Editar and Eliminar.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PribeZa
{
    /// <summary>
    /// Catálogo de días feriados (DiasFeriadosControl). The list shows every holiday; choosing a
    /// row loads it into the fields, Nuevo clears them for a new one, and Guardar waits for Nuevo
    /// or Editar. A date can hold one holiday.
    /// </summary>
    public partial class DiasFeriados : Form
    {
        private FuncionesCronox Funcion = new FuncionesCronox();
        /// <summary>
        /// True while the grid is being refilled, so SelectionChanged ignores the rows being added.
        /// </summary>
        private bool Cargando = false;
        /// <summary>
        /// Key of the row loaded into the fields; 0 when nothing is selected or after Nuevo.
        /// </summary>
        private Int16 ClaveDiaFeriado = 0;
        /// <summary>
        /// Date of the loaded row, kept so Guardar can tell whether an edit moves the holiday to
        /// another date.
        /// </summary>
        private DateTime FechaOriginal;

        public DiasFeriados()
        {
            InitializeComponent();
            Funcion.CambiarColores(this);
        }

        private void DiasFeriados_Load(object sender, EventArgs e)
        {
            Funcion.Restricciones(this, "DiasFeriados");
            RefrescarDatos();
        }

        private void RefrescarDatos()
        {
            try
            {
                Cargando = true;
                DgvDiasFeriados.Rows.Clear();
                // Cell values are added in the designer's column order: Clave, Fecha, Comentario,
                // Estado. The date is stored as short date text, which SelectionChanged parses
                // back.
                foreach (DiasFeriadosInfo Dia in new DiasFeriadosControl().Cargar(new DiasFeriadosInfo()))
                    DgvDiasFeriados.Rows.Add(Dia.ClaveDiaFeriado, Dia.Fecha.ToShortDateString(), Dia.Comentario, Dia.Estado);
                DgvDiasFeriados.ClearSelection();
                Cargando = false;
                // A null sender resets the fields but leaves Guardar disabled.
                TsbNuevo_Click(null, null);
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private void DgvDiasFeriados_SelectionChanged(object sender, EventArgs e)
        {
            // ClearSelection and reloads raise this event with no row selected, so only a single
            // selected row outside a reload is copied.
            if (Cargando || DgvDiasFeriados.SelectedRows.Count != 1)
                return;
            // A freshly selected row is read-only until Editar enables Guardar.
            TsbGuardar.Enabled = false;
            DataGridViewRow Renglon = DgvDiasFeriados.SelectedRows[0];
            ClaveDiaFeriado = Int16.Parse(Renglon.Cells["Clave"].Value.ToString());
            FechaOriginal = Convert.ToDateTime(Renglon.Cells["Fecha"].Value.ToString());
            DtpFecha.Value = FechaOriginal;
            TxtComentario.Text = Renglon.Cells["Comentario"].Value.ToString();
            // Estado holds the text "Activo" or "Inactivo" written by Guardar.
            CbxActivo.Checked = Renglon.Cells["Estado"].Value.ToString() == "Activo";
        }

        private void TsbNuevo_Click(object sender, EventArgs e)
        {
            ClaveDiaFeriado = 0;
            DtpFecha.Value = DateTime.Today;
            TxtComentario.Text = string.Empty;
            CbxActivo.Checked = true;
            DgvDiasFeriados.ClearSelection();
            // Guardar is enabled only when the user clicked Nuevo, not when RefrescarDatos calls
            // this.
            TsbGuardar.Enabled = sender != null;
        }

        private void TsbEditar_Click(object sender, EventArgs e)
        {
            // Editar does nothing useful until a row is loaded.
            TsbGuardar.Enabled = ClaveDiaFeriado != 0;
        }

        private void TsbGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                DiasFeriadosControl Control = new DiasFeriadosControl();
                List<DiasFeriadosInfo> MismaFecha = Control.Comparar(new DiasFeriadosInfo { Fecha = DtpFecha.Value.Date, FechaActualizacion = DtpFecha.Value.Date });
                // A new record is rejected whenever the date already has a holiday. An edit passes
                // when it keeps FechaOriginal, since the match is its own row; an edit moved to an
                // occupied date is rejected.
                if (MismaFecha.Count > 0 && (ClaveDiaFeriado == 0 || DtpFecha.Value.Date != FechaOriginal))
                {
                    Funcion.MensajeCronox("Ya existe un día feriado en esa fecha.", MensajeTipoCronox.Alerta);
                    return;
                }
                // A key of 0 is passed for new records; Estado uses the same text that
                // SelectionChanged compares.
                Control.Guardar(new DiasFeriadosInfo
                {
                    ClaveDiaFeriado = ClaveDiaFeriado,
                    Fecha = DtpFecha.Value.Date,
                    Comentario = TxtComentario.Text.Trim(),
                    Estado = CbxActivo.Checked ? "Activo" : "Inactivo",
                    NombreUsuarioCreo = Properties.Settings.Default.NombreUsuario
                });
                Funcion.MensajeCronox("Se ha guardado con éxito el día feriado.", MensajeTipoCronox.Información);
                RefrescarDatos();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private void TsbEliminar_Click(object sender, EventArgs e)
        {
            try
            {
                if (ClaveDiaFeriado == 0)
                {
                    Funcion.MensajeCronox("Debes seleccionar el día feriado", MensajeTipoCronox.Alerta);
                }
                else if (Funcion.MensajeCronox("¿Realmente desea eliminar el registro?", MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                {
                    // Only the key is filled; the other fields stay at their defaults.
                    new DiasFeriadosControl().Borrar(new DiasFeriadosInfo { ClaveDiaFeriado = ClaveDiaFeriado });
                    Funcion.MensajeCronox("Se ha eliminado con éxito el día feriado.", MensajeTipoCronox.Información);
                    RefrescarDatos();
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private void TsbReporte_Click(object sender, EventArgs e)
        {
            new Filtros("Días Feriados", false).ShowDialog(this);
        }

        private void TsbSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
