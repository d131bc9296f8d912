/*
 * Edits work schedules. A selection copies the header fields into the controls and the daily times
 * into a grid with one row per pattern and day, and Guardar reads the grid back through
 * LeerTiempos. MostrarTiempos and LeerTiempos are inverses: the first turns stored times and
 * minute offsets into HH:mm text, and the second parses that text with Minutos back into offsets.
 * ClaveHorario holds the key of the loaded schedule, with 0 for a new one. Saves and deletes
 * reload the list and reset the form through TsbNuevo_Click.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PribeZa
{
    /// <summary>
    /// Horarios: a schedule with one or more weekly patterns (a rotating schedule has several) and
    /// their daily times (HorarioControl). The grid shows times as hours and minutes; they are
    /// stored as the clock reads them: the entry and the start of the day as times, the exit and
    /// the end of the day as minutes after them, the lunch as its start in minutes after midnight
    /// and its length (as the reports and the payroll read it). A change to a schedule in use may
    /// be applied from a later date, as a temporary schedule the clock swaps in on that day.
    /// </summary>
    public partial class Horarios : Form
    {
        private FuncionesCronox Funcion = new FuncionesCronox();
        private List<HorarioInfo> HorariosCargados = new List<HorarioInfo>();
        /// <summary>
        /// 0 marks a new schedule; with 0, Guardar never defers a change to a later date and
        /// Eliminar refuses to run.
        /// </summary>
        private int ClaveHorario = 0;

        public Horarios()
        {
            InitializeComponent();
            Funcion.CambiarColores(this);
        }

        private void Horarios_Load(object sender, EventArgs e)
        {
            Funcion.Restricciones(this, "Horarios");
            RefrescarDatos();
        }

        private void RefrescarDatos()
        {
            try
            {
                // Loads the daily times with each schedule; item i of DdlHorarios is
                // HorariosCargados[i].
                HorariosCargados = new HorarioControl().Cargar(new HorarioInfo { CargarTiemposHorario = 1 });
                DdlHorarios.Items.Clear();
                foreach (HorarioInfo Horario in HorariosCargados)
                    DdlHorarios.Items.Add(Horario.Nombre);
                TsbNuevo_Click(null, null);
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private static string Hora(DateTime hora)
        {
            return hora.ToString("HH:mm");
        }

        /// <summary>
        /// Adds the offset and keeps only the clock time, so the result wraps past midnight: 22:00
        /// plus 480 shows 06:00.
        /// </summary>
        private static string Hora(DateTime desde, int minutos)
        {
            return desde.AddMinutes(minutos).ToString("HH:mm");
        }

        /// <summary>
        /// Minutes from the time in "desde" to the time in "hasta", past midnight when earlier.
        /// </summary>
        private static int Minutos(object desde, object hasta)
        {
            // TimeSpan.Parse reads cell text such as 18:00 and throws on text it cannot parse.
            // From 22:00 to 06:00 gives -960, plus 1440 is 480; equal times give 0, never 1440.
            int Diferencia = (int)(TimeSpan.Parse(hasta.ToString()) - TimeSpan.Parse(desde.ToString())).TotalMinutes;
            return Diferencia < 0 ? Diferencia + 1440 : Diferencia;
        }

        /// <summary>
        /// One row per pattern and day (Monday = 0); days the schedule already has keep their
        /// times, new ones start as a working day from 9:00 to 18:00.
        /// </summary>
        private void MostrarTiempos(List<TiemposHorarioInfo> tiempos)
        {
            DgvTiempos.Rows.Clear();
            // Builds 7 rows for each pattern from 1 up to NudNumeroHorarios (1 to 4).
            for (int Numero = 1; Numero <= NudNumeroHorarios.Value; Numero++)
                for (int Dia = 0; Dia < 7; Dia++)
                {
                    TiemposHorarioInfo T = tiempos.Find(t => t.NumeroHorario == Numero && t.Dia == Dia);
                    // A new day is a working day when Dia is 0 to 4, with lunch unticked. The
                    // lunch end is shown as its start plus its stored length, so a day saved with
                    // lunch unticked (length 0) comes back with equal start and end times.
                    if (T == null)
                        DgvTiempos.Rows.Add(Numero, Dia, Funcion.DiaSemana(Dia, true), Dia < 5, "00:00", "09:00", "18:00", false, "14:00", "15:00", "23:59");
                    else
                        DgvTiempos.Rows.Add(Numero, Dia, Funcion.DiaSemana(Dia, true), T.DiaHabilitado == 1, Hora(T.InicioDia), Hora(T.Entrada), Hora(T.Entrada, T.Salida),
                            T.Comida, Hora(T.Entrada.Date, T.SalidaComer), Hora(T.Entrada.Date, T.SalidaComer + T.RegresoComer), Hora(T.InicioDia, T.FinDia));
                }
        }

        private List<TiemposHorarioInfo> LeerTiempos()
        {
            List<TiemposHorarioInfo> Tiempos = new List<TiemposHorarioInfo>();
            // Times are stored as DateTimes on this fixed date; MostrarTiempos treats Entrada.Date
            // as midnight for the lunch offset.
            DateTime Base = new DateTime(1900, 1, 1);
            foreach (DataGridViewRow R in DgvTiempos.Rows)
            {
                bool Comida = Convert.ToBoolean(R.Cells["Comida"].Value);
                int Salida = Minutos(R.Cells["Entrada"].Value, R.Cells["Salida"].Value);
                // Gives the lunch start in minutes after midnight of the entry day. Entry 09:00
                // with lunch at 14:00 gives 540 + 300 = 840. Entry 22:00 with lunch at 02:00 gives
                // 1320 + 240 = 1560, which is past 1440.
                int SalidaComer = Minutos("00:00", R.Cells["Entrada"].Value) + Minutos(R.Cells["Entrada"].Value, R.Cells["SalidaComer"].Value);
                // The lunch length counts only when Comida is ticked, and it is stored in both
                // RegresoComer and TiempoComida.
                int TiempoComida = Comida ? Minutos(R.Cells["SalidaComer"].Value, R.Cells["RegresoComer"].Value) : 0;
                bool Laborable = Convert.ToBoolean(R.Cells["Laborable"].Value);
                // TotalHoras is entry-to-exit minus lunch, in hours, and 0 on a rest day. For
                // example, 09:00 to 18:00 with 60 minutes of lunch gives (540 - 60) / 60 = 8.0.
                Tiempos.Add(new TiemposHorarioInfo
                {
                    ClaveHorario = ClaveHorario,
                    NumeroHorario = Convert.ToInt32(R.Cells["Numero"].Value),
                    Dia = Convert.ToInt32(R.Cells["Dia"].Value),
                    DiaHabilitado = Laborable ? 1 : 0,
                    Descanso = Laborable ? 0 : 1,
                    InicioDia = Base.Add(TimeSpan.Parse(R.Cells["InicioDia"].Value.ToString())),
                    FinDia = Minutos(R.Cells["InicioDia"].Value, R.Cells["FinDia"].Value),
                    Entrada = Base.Add(TimeSpan.Parse(R.Cells["Entrada"].Value.ToString())),
                    Salida = Salida,
                    Comida = Comida,
                    SalidaComer = SalidaComer,
                    RegresoComer = TiempoComida,
                    TiempoComida = TiempoComida,
                    TotalHoras = Laborable ? (Salida - TiempoComida) / 60.0 : 0
                });
            }
            return Tiempos;
        }

        private void DdlHorarios_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DdlHorarios.SelectedIndex < 0)
                return;
            // Setting NudNumeroHorarios below raises ValueChanged, which rebuilds the grid from
            // the previous rows. The MostrarTiempos call at the end replaces that with this
            // schedule's own times, so it must stay last.
            HorarioInfo H = HorariosCargados[DdlHorarios.SelectedIndex];
            ClaveHorario = H.ClaveHorario;
            TxtNombre.Text = H.Nombre;
            DdlTipoHorario.SelectedItem = H.TipoHorario;
            // Clamped because NumericUpDown throws on values outside its 1 to 4 range; CuandoRotar
            // is clamped the same way to the three rotation items.
            NudNumeroHorarios.Value = Math.Max(1, Math.Min(4, H.NumeroHorarios));
            DdlCuandoRotar.SelectedIndex = Math.Max(0, Math.Min(2, H.CuandoRotar));
            NudMinutosRetardo.Value = H.MinutosRetardo;
            NudMinutosFalta.Value = H.MinutosFalta;
            CbxAsistenciaPerfecta.Checked = H.AsistenciaPerfecta == 1;
            CbxContabilizar.Checked = H.ContabilizarComoHrsExtra == 1;
            CbxReemplazar.Checked = false;
            MostrarTiempos(H.Tiempos);
        }

        private void NudNumeroHorarios_ValueChanged(object sender, EventArgs e)
        {
            // Reads the grid before rebuilding, so edited times survive a change of pattern count.
            // Going from 2 to 3 keeps patterns 1 and 2 and adds 7 default rows, and going from 2
            // to 1 drops pattern 2.
            MostrarTiempos(DgvTiempos.Rows.Count > 0 ? LeerTiempos() : new List<TiemposHorarioInfo>());
        }

        private void TsbNuevo_Click(object sender, EventArgs e)
        {
            ClaveHorario = 0;
            DdlHorarios.SelectedIndex = -1;
            TxtNombre.Text = string.Empty;
            DdlTipoHorario.SelectedIndex = 0;
            NudNumeroHorarios.Value = 1;
            DdlCuandoRotar.SelectedIndex = 0;
            NudMinutosRetardo.Value = 0;
            NudMinutosFalta.Value = 0;
            CbxAsistenciaPerfecta.Checked = false;
            CbxContabilizar.Checked = false;
            CbxReemplazar.Checked = false;
            // Runs last, so the grid holds only default rows whatever the value change above
            // rebuilt.
            MostrarTiempos(new List<TiemposHorarioInfo>());
        }

        private void TsbGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits the cell being edited so that LeerTiempos reads its latest text.
                DgvTiempos.EndEdit();
                string Nombre = TxtNombre.Text.Trim();
                if (Nombre == string.Empty)
                {
                    Funcion.MensajeCronox("Por favor ingrese el nombre del horario.", MensajeTipoCronox.Alerta);
                    return;
                }
                // Uses an exact, case-sensitive name match against the cached list and skips the
                // schedule being edited.
                if (HorariosCargados.Exists(h => h.Nombre == Nombre && h.ClaveHorario != ClaveHorario))
                {
                    Funcion.MensajeCronox("Ya existe un horario con ese nombre.", MensajeTipoCronox.Alerta);
                    return;
                }
                HorarioInfo Horario = new HorarioInfo
                {
                    ClaveHorario = ClaveHorario,
                    Nombre = Nombre,
                    TipoHorario = DdlTipoHorario.SelectedItem.ToString(),
                    NumeroHorarios = (int)NudNumeroHorarios.Value,
                    CuandoRotar = DdlCuandoRotar.SelectedIndex,
                    MinutosRetardo = (int)NudMinutosRetardo.Value,
                    MinutosFalta = (int)NudMinutosFalta.Value,
                    AsistenciaPerfecta = CbxAsistenciaPerfecta.Checked ? 1 : 0,
                    ContabilizarComoHrsExtra = CbxContabilizar.Checked ? 1 : 0,
                    NombreUsuarioCreo = Properties.Settings.Default.NombreUsuario,
                    Tiempos = LeerTiempos()
                };
                // The change is deferred only for an existing schedule with the option ticked and
                // a date strictly after today. With today or an earlier date, Guardar applies the
                // change at once.
                if (ClaveHorario != 0 && CbxReemplazar.Checked && DtpReemplazar.Value.Date > DateTime.Today)
                {
                    Horario.Reemplazar = 1;
                    Horario.FechaReemplazar = DtpReemplazar.Value.Date;
                    new HorarioControl().GuardarTemporal(Horario);
                }
                else
                {
                    new HorarioControl().Guardar(Horario);
                }
                Funcion.MensajeCronox("Se ha guardado con éxito el horario.", MensajeTipoCronox.Información);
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
                if (ClaveHorario == 0)
                {
                    Funcion.MensajeCronox("Debes seleccionar el horario", MensajeTipoCronox.Alerta);
                }
                else if (Funcion.MensajeCronox("¿Realmente desea eliminar el registro?", MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                {
                    // Borrar returns how many employees use the schedule; 0 is reported as deleted
                    // and any other count as blocking, and the list is reloaded in both cases.
                    int Empleados = new HorarioControl().Borrar(new HorarioInfo { ClaveHorario = ClaveHorario });
                    if (Empleados == 0)
                        Funcion.MensajeCronox("Se ha eliminado con éxito el horario.", MensajeTipoCronox.Información);
                    else
                        Funcion.MensajeCronox("No es posible eliminar el horario: lo tienen " + Empleados + " empleados.", MensajeTipoCronox.Alerta);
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
            new Filtros("Horarios", true).ShowDialog(this);
        }

        private void TsbSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
