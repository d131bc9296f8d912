/*
 * Load sets both date pickers from the log, then runs Buscar. Buscar and Exportar share the date
 * filter built by Filtro, and Eliminar asks for confirmation, clears the log and reloads the grid.
 */
using System;
using System.Windows.Forms;

namespace PribeZa
{
    /// <summary>
    /// Bitácora del Dispositivo: what the downloads wrote in the device log (BitacoraControl), by
    /// date range; the log can be exported to a comma-separated file, which the database server
    /// writes, and emptied.
    /// </summary>
    public partial class Bitacora : Form
    {
        private FuncionesCronox Funcion = new FuncionesCronox();

        public Bitacora()
        {
            InitializeComponent();
            Funcion.CambiarColores(this);
        }

        /// <summary>The range starts as the first and last dates of the log.</summary>
        private void Bitacora_Load(object sender, EventArgs e)
        {
            try
            {
                Funcion.Restricciones(this, "Bitacora");
                // If several ranges come back, the last one wins; if none come back, the pickers
                // keep their defaults.
                foreach (BitacoraInfo Rango in new BitacoraControl().Fecha())
                {
                    DtpInicio.Value = Rango.Fecha;
                    DtpFin.Value = Rango.FechaCargarDosMax;
                }
                // Loads the grid with the range just set.
                TsbBuscar_Click(sender, e);
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private BitacoraInfo Filtro()
        {
            // Dates go as year-month-day text, so the time of day of either picker is dropped.
            return new BitacoraInfo { FechaCargarUno = DtpInicio.Value.ToString("yyyy-MM-dd"), FechaCargarDos = DtpFin.Value.ToString("yyyy-MM-dd") };
        }

        private void TsbBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared before reloading so rows are not duplicated.
                DgvBitacora.Rows.Clear();
                foreach (BitacoraInfo Registro in new BitacoraControl().Cargar(Filtro()))
                    DgvBitacora.Rows.Add(Registro.Fecha.ToShortDateString(), Registro.Lector, Registro.Evento, Registro.Descripcion);
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private void TsbExportar_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the file name chosen here is passed on; the same date filter applies to the
                // export.
                SaveFileDialog Dialogo = new SaveFileDialog { Filter = "Archivo CSV|*.csv" };
                if (Dialogo.ShowDialog(this) == DialogResult.OK)
                {
                    BitacoraInfo Exportar = Filtro();
                    Exportar.Ubicacion = Dialogo.FileName;
                    new BitacoraControl().ExportaExcel(Exportar);
                    Funcion.MensajeCronox("Archivo creado satisfactoriamente", MensajeTipoCronox.Información);
                }
                // Disposed after the dialog closes, whether it ended in OK or in cancel.
                Dialogo.Dispose();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private void TsbEliminar_Click(object sender, EventArgs e)
        {
            if (Funcion.MensajeCronox("¿Desea eliminar la bitácora del dispositivo?", MensajeTipoCronox.Pregunta) != DialogResult.Yes)
                return;
            // An empty BitacoraInfo is passed as the filter; the grid is then reloaded with the
            // current range.
            new BitacoraControl().Borrar(new BitacoraInfo());
            TsbBuscar_Click(sender, e);
        }

        private void TsbSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
