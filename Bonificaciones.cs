/*
 * Edits the bonus catalogue. The grid lists every record BonificacionesControl returns, selecting
 * a row copies it into the name box and type list, and the toolbar clears, saves or deletes the
 * record being edited. ClaveBonificacion is the state these handlers share, and each successful
 * save or delete reloads the grid, which resets the editor to a blank new record.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PribeZa
{
    /// <summary>
    /// Catálogo de bonificaciones (BonificacionesControl): each bonus is for arriving early
    /// (Tipo 0) or for attendance (Tipo 1); the employees' bonus selectors list them by type.
    /// </summary>
    public partial class Bonificaciones : Form
    {
        private FuncionesCronox Funcion = new FuncionesCronox();
        /// <summary>
        /// Set while the grid is refilled, since adding rows can raise SelectionChanged and would
        /// copy half-loaded rows into the editor.
        /// </summary>
        private bool Cargando = false;
        /// <summary>
        /// Key of the record in the editor; 0 marks a new one, which Guardar receives as such and
        /// which Eliminar refuses.
        /// </summary>
        private Int32 ClaveBonificacion = 0;

        public Bonificaciones()
        {
            InitializeComponent();
            Funcion.CambiarColores(this);
        }

        private void Bonificaciones_Load(object sender, EventArgs e)
        {
            Funcion.Restricciones(this, "Bonificaciones");
            RefrescarDatos();
        }

        private void RefrescarDatos()
        {
            try
            {
                Cargando = true;
                DgvBonificaciones.Rows.Clear();
                // An empty filter lists the whole catalogue; the three values must follow the
                // designer's column order Clave, Nombre, TipoBonificacion.
                foreach (BonificacionesInfo Bono in new BonificacionesControl().Cargar(new BonificacionesInfo()))
                    DgvBonificaciones.Rows.Add(Bono.ClaveBonificacion, Bono.Nombre, Bono.TipoBonificacion);
                Cargando = false;
                // Called with null arguments only to reset the editor and clear any row the reload
                // left selected.
                TsbNuevo_Click(null, null);
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private void DgvBonificaciones_SelectionChanged(object sender, EventArgs e)
        {
            // Also skips the empty selection left by ClearSelection; with MultiSelect off,
            // otherwise exactly one row is selected.
            if (Cargando || DgvBonificaciones.SelectedRows.Count != 1)
                return;
            DataGridViewRow Renglon = DgvBonificaciones.SelectedRows[0];
            ClaveBonificacion = int.Parse(Renglon.Cells["Clave"].Value.ToString());
            TxtNombre.Text = Renglon.Cells["Nombre"].Value.ToString();
            // Matches by text, so the grid's type text must read exactly like one of the
            // designer's items for it to show.
            DdlTipo.SelectedItem = Renglon.Cells["TipoBonificacion"].Value.ToString();
        }

        private void TsbNuevo_Click(object sender, EventArgs e)
        {
            ClaveBonificacion = 0;
            TxtNombre.Text = string.Empty;
            DdlTipo.SelectedIndex = 0;
            DgvBonificaciones.ClearSelection();
        }

        private void TsbGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                string Nombre = TxtNombre.Text.Trim();
                if (Nombre == string.Empty)
                {
                    Funcion.MensajeCronox("Por favor ingrese el nombre de la bonificación.", MensajeTipoCronox.Alerta);
                    return;
                }
                BonificacionesControl Control = new BonificacionesControl();
                // A match with another key is a duplicate: editing key 5, a match with key 5 alone
                // is the record itself and saving goes on, but a new record (key 0) with that name
                // is refused.
                List<BonificacionesInfo> MismoNombre = Control.Cargar(new BonificacionesInfo { Nombre = Nombre, ConsultaNormal = true });
                if (MismoNombre.Exists(b => b.ClaveBonificacion != ClaveBonificacion))
                {
                    Funcion.MensajeCronox("Ya existe una bonificación con ese nombre.", MensajeTipoCronox.Alerta);
                    return;
                }
                // The type is stored as the list position, so reordering the designer's items
                // changes what is saved.
                Control.Guardar(new BonificacionesInfo { ClaveBonificacion = ClaveBonificacion, Nombre = Nombre, Tipo = DdlTipo.SelectedIndex });
                Funcion.MensajeCronox("Se ha guardado con éxito la bonificación.", MensajeTipoCronox.Información);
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
                if (ClaveBonificacion == 0)
                {
                    Funcion.MensajeCronox("Debes seleccionar la bonificación", MensajeTipoCronox.Alerta);
                }
                else if (Funcion.MensajeCronox("¿Realmente desea eliminar el registro?", MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                {
                    new BonificacionesControl().Borrar(new BonificacionesInfo { ClaveBonificacion = ClaveBonificacion });
                    Funcion.MensajeCronox("Se ha eliminado con éxito la bonificación.", MensajeTipoCronox.Información);
                    RefrescarDatos();
                }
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
