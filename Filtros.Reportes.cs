/*
 * Builds the rows of a report for the module chosen in the filter form, then opens a print preview
 * or runs the CSV export with them. A single click handler checks the dates, starts a fresh Filas
 * list and switches on Modulo. Each case loads records through the matching Control class, using
 * the keys listed in a grid or the filter controls, and turns them into Fila rows of Columna
 * cells. Grouped reports open a header when the employee key changes. The acts case fills
 * placeholders in a rich-text template, and the absence case walks every day of the period against
 * schedules, permissions and sanctions. Empty results warn and return before any output,
 * exceptions are shown to the user, and the cursor is restored in finally.
 */
#region Variables Estandar
using System;
using System.Threading;
using System.Windows.Forms;
using System.Collections;
using System.Diagnostics;
using System.Collections.Generic;
/**************************************************************************************************/
#endregion

#region Información Utilizada
using System.Drawing.Drawing2D;
using System.Windows.Forms.VisualStyles;
using System.Drawing;
using System.Drawing.Printing;
using System.Net.Sockets;
/**************************************************************************************************/
#endregion

namespace PribeZa
{
    public partial class Filtros : Form
    {
        #region Reportes
        /// <summary>
        /// Handles the report toolbar buttons. The sender is cast to ToolStripButton, and only the
        /// button named TsbVerReporte opens the preview; any other name runs the CSV export. A
        /// sender of another type makes that cast throw after the rows were built, and the catch
        /// block reports it. Every filter value comes from the form's controls and from the Modulo
        /// field, not from the event arguments.
        /// </summary>
        void TsbExportarExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is set before the date check, so a failed validation also passes
                // through the finally block that puts the default cursor back.
                Cursor = Cursors.WaitCursor;
                // The rows are only built when the date filters pass validation. Otherwise a
                // tooltip asks the user to check the dates.
                if (ValidarFechas())
                {
                    // The tooltip is turned off while the export runs so that an earlier warning
                    // does not stay on screen.
                    TopFiltros.Active = false;
                    // The row list is rebuilt on every export, so rows from a previous report are
                    // not carried over.
                    Filas = new List<Fila>();
                    CreateGraphics();
                    // This is 60, the height used for the bold header row.
                    int AltoLetrasFormatoNegro = 12 * 5;
                    // _Fila and _Columna are working variables shared by every case. Each row is
                    // created with new Fila before it is filled and added, so the rows stored in
                    // Filas are separate objects. _Columna is refilled only for the employee card
                    // layout.
                    Fila _Fila = new Fila();
                    Columna _Columna = new Columna();
                    // The current thread's culture supplies both the title-casing and the month
                    // and day names used in dates.
                    System.Globalization.CultureInfo tempTI = System.Threading.Thread.CurrentThread.CurrentCulture;
                    // tiDefault is used only by the holiday case. There, ToTitleCase capitalises
                    // the first letter of each word of the formatted weekday and month names.
                    System.Globalization.TextInfo tiDefault = tempTI.TextInfo;
                    // Modulo is compared as an exact, case-sensitive string, and some cases accept
                    // both an accented and an unaccented spelling. A value that matches no case
                    // adds no rows, yet execution still reaches the preview or CSV step below with
                    // the empty list.
                    switch (Modulo)
                    {
                        #region Dias Feriados
                        // Holiday list: one repeated title row with three titles, a black line,
                        // then one row per holiday with its formatted date, comment and state. The
                        // controller receives a blank DiasFeriadosInfo as its filter.
                        case "Días Feriados":
                        case "Dias Feriados":
                            #region Variables locales
                            DiasFeriadosControl ControlDiasFeriados = new DiasFeriadosControl();
                            List<DiasFeriadosInfo> ListaDiasFeriados = ControlDiasFeriados.Cargar(new DiasFeriadosInfo());
                            #endregion
                            // The title rows in this method set Repetir, and the data rows leave
                            // it unset. This title row also takes its Alto from
                            // AltoLetrasFormatoNegro, while the data rows below set Alto to 0.
                            _Fila = new Fila();
                            _Fila.InicioX = 0;
                            _Fila.Tipo = Formato.Arial11Negrita;
                            _Fila.Repetir = true;
                            _Fila.Alto = AltoLetrasFormatoNegro;
                            _Fila.Columnas.Add(_Fila.CrearColumna("Fecha", 0, Formato.Arial24Negrita));
                            _Fila.Columnas.Add(_Fila.CrearColumna("Comentario", 0, Formato.Arial24Negrita));
                            _Fila.Columnas.Add(_Fila.CrearColumna("Estado", 0, Formato.Arial24Negrita));
                            // Filas keeps the reference to this row, so it must be added before it
                            // is disposed. The row is still used after Dispose when the export
                            // runs.
                            Filas.Add(_Fila);
                            _Fila.Dispose();
                            // A LineaNegra row is added without any columns. In most table-style
                            // reports here it comes right after the column titles and before the
                            // data rows.
                            _Fila = new Fila();
                            _Fila.Tipo = Formato.LineaNegra;
                            Filas.Add(_Fila);
                            _Fila.Dispose();
                            // Rows come out in the order in which Cargar returns the holidays. No
                            // sorting is done here.
                            foreach (DiasFeriadosInfo DiaFeriado in ListaDiasFeriados)
                            {
                                _Fila = new Fila();
                                _Fila.Tipo = Formato.Arial9Normal;
                                _Fila.InicioX = 0;
                                _Fila.Alto = 0;
                                // For example, a date is formatted like "Lunes, 05 de Enero de
                                // 2015" in a Spanish culture. ToTitleCase capitalises the day and
                                // month names.
                                _Fila.Columnas.Add(_Fila.CrearColumna(tiDefault.ToTitleCase(DiaFeriado.Fecha.ToString("dddd, dd ")) + "de" + tiDefault.ToTitleCase(DiaFeriado.Fecha.ToString(" MMMM ")) + "de" + DiaFeriado.Fecha.ToString(" yyyy"), 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna(DiaFeriado.Comentario, 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna(DiaFeriado.Estado, 0, Formato.Arial24Negrita));
                                Filas.Add(_Fila);
                                _Fila.Dispose();
                            }
                            break;
                        #endregion
                        #region Grupos
                        // Group privileges: each group becomes a block made of a name row, an
                        // empty spacer row, a ten-column title row, a black line and one row per
                        // privilege. Both loading branches set CargarPrivilegios to 1, and the
                        // inner loop later reads GrupoAuxiliar.Privilegios from each loaded group.
                        case "Grupos":
                            #region Variables locales
                            GrupoControl ControlGrupos = new GrupoControl();
                            List<GrupoInfo> Grupos = new List<GrupoInfo>();
                            GrupoInfo GrupoI;
                            #endregion
                            // When the grid has rows, only those groups are exported. An empty
                            // grid exports all groups.
                            if (DgvGenerico.RowCount != 0)
                            {
                                // Each grid row triggers its own Cargar call with a new filter
                                // holding that row's ClaveRegistro, so the groups appear in grid
                                // order.
                                for (int i = 0; i < DgvGenerico.RowCount; i++)
                                {
                                    GrupoI = new GrupoInfo();
                                    // The key is parsed as a short, so a non-numeric value or one
                                    // above 32767 throws and is reported by the catch block.
                                    GrupoI.ClaveGrupo = short.Parse(DgvGenerico.Rows[i].Cells["ClaveRegistro"].Value.ToString());
                                    GrupoI.CargarPrivilegios = 1;
                                    List<GrupoInfo> GruposAuxiliar = ControlGrupos.Cargar(GrupoI);
                                    // Each grid key is expected to return at least one group, and
                                    // only the first is kept.
                                    Grupos.Add(GruposAuxiliar[0]);
                                    GruposAuxiliar[0].Dispose();
                                    GrupoI.Dispose();
                                }
                            }
                            else 
                            {
                                // With no rows in the grid, the filter carries no key. Grupos is
                                // then replaced by the list that Cargar returns for that filter.
                                GrupoI = new GrupoInfo();
                                GrupoI.CargarPrivilegios = 1;
                                Grupos = ControlGrupos.Cargar(GrupoI);
                                GrupoI.Dispose();
                            }
                            // The controller is disposed once loading ends. The rows below use
                            // only the loaded GrupoInfo objects and their Privilegios lists.
                            ControlGrupos.Dispose();
                            foreach(GrupoInfo GrupoAuxiliar in Grupos)
                            {
                                _Fila = new Fila();
                                _Fila.Alto = 0;
                                _Fila.InicioX = 0;
                                _Fila.Tipo = Formato.Mixta;
                                // A Mixta row whose cells carry their own formats: a bold label
                                // followed by the group name in normal weight.
                                _Fila.Columnas.Add(_Fila.CrearColumna("Nombre del grupo:", 0, Formato.Arial11Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna(GrupoAuxiliar.Nombre, 0, Formato.Arial11Normal));
                                Filas.Add(_Fila);
                                // A row with no columns and only a format gives vertical spacing.
                                // The same pattern with Arial12Negrita appears in most reports of
                                // this method.
                                _Fila = new Fila();
                                _Fila.Alto = 0;
                                _Fila.InicioX = 0;
                                _Fila.Tipo = Formato.Arial12Negrita;
                                Filas.Add(_Fila);
                                _Fila = new Fila();
                                _Fila.Alto = 0;
                                _Fila.InicioX = 0;
                                _Fila.Tipo = Formato.Arial9Negrita;
                                // Only the first group's column header is marked Repetir. IndexOf
                                // finds the first equal element, so duplicate entries also count
                                // as first.
                                if (Grupos.IndexOf(GrupoAuxiliar) == 0)
                                {
                                    _Fila.Repetir = true;
                                }
                                // The ten titles line up with the ten cells of every privilege row
                                // below: module name, six permission flags from Visualizar to
                                // ExportarExcel, and three Reloj columns. Adding or reordering a
                                // title needs the same change in the privilege row, or the values
                                // shift under the wrong headings.
                                _Fila.Columnas.Add(_Fila.CrearColumna("Módulo", 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna("Visualizar", 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna("Crear", 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna("Modificar", 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna("Eliminar", 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna("Reporte", 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna("Exportar a Excel", 0, Formato.Arial24Negrita, 1));
                                _Fila.Columnas.Add(_Fila.CrearColumna("Cerrar Reloj", 0, Formato.Arial24Negrita, 1));
                                _Fila.Columnas.Add(_Fila.CrearColumna("Registrar huella", 0, Formato.Arial24Negrita, 1));
                                _Fila.Columnas.Add(_Fila.CrearColumna("Cambiar de Skin", 0, Formato.Arial24Negrita, 1));
                                Filas.Add(_Fila);
                                _Fila = new Fila();
                                _Fila.Tipo = Formato.LineaNegra;
                                Filas.Add(_Fila);
                                _Fila.Dispose();
                                foreach (PrivilegiosInfo PrivilegiosI in GrupoAuxiliar.Privilegios)
                                {
                                    _Fila = new Fila();
                                    _Fila.InicioX = 0;
                                    _Fila.Tipo = Formato.Arial9Normal;
                                    // Two internal module keys are shown with readable names. All
                                    // other keys are shown as stored.
                                    if (PrivilegiosI.Modulo.Equals("ConfiguracionGeneral"))
                                    {
                                        _Fila.Columnas.Add(_Fila.CrearColumna("Configuración General", 0, Formato.Arial24Negrita));
                                    }
                                    else if (PrivilegiosI.Modulo.Equals("DiasFeriados"))
                                    {
                                        _Fila.Columnas.Add(_Fila.CrearColumna("Dias Feriados", 0, Formato.Arial24Negrita));
                                    }
                                    else
                                    {
                                        _Fila.Columnas.Add(_Fila.CrearColumna(PrivilegiosI.Modulo, 0, Formato.Arial24Negrita));
                                    }
                                    // For the "Reloj" module the usual permissions do not apply
                                    // and show N/A. Its Visualizar, Crear and Modificar flags fill
                                    // the last three clock-specific columns instead.
                                    _Fila.Columnas.Add(_Fila.CrearColumna(PrivilegiosI.Modulo.Equals("Reloj") ? "N/A" : (PrivilegiosI.Visualizar == 0 ? "No" : "Si"), 0, Formato.Arial24Negrita, 1));
                                    // Each flag is compared with 0. A value of 0 prints No, and
                                    // any other value, such as 1, prints Si.
                                    _Fila.Columnas.Add(_Fila.CrearColumna(PrivilegiosI.Modulo.Equals("Reloj") ? "N/A" : (PrivilegiosI.Crear == 0 ? "No" : "Si"), 0, Formato.Arial24Negrita, 1));
                                    _Fila.Columnas.Add(_Fila.CrearColumna(PrivilegiosI.Modulo.Equals("Reloj") ? "N/A" : (PrivilegiosI.Modificar == 0 ? "No" : "Si"), 0, Formato.Arial24Negrita, 1));
                                    _Fila.Columnas.Add(_Fila.CrearColumna(PrivilegiosI.Modulo.Equals("Reloj") ? "N/A" : (PrivilegiosI.Eliminar == 0 ? "No" : "Si"), 0, Formato.Arial24Negrita, 1));
                                    _Fila.Columnas.Add(_Fila.CrearColumna(PrivilegiosI.Modulo.Equals("Reloj") ? "N/A" : (PrivilegiosI.VerReporte == 0 ? "No" : "Si"), 0, Formato.Arial24Negrita, 1));
                                    _Fila.Columnas.Add(_Fila.CrearColumna(PrivilegiosI.Modulo.Equals("Reloj") ? "N/A" : (PrivilegiosI.ExportarExcel == 0 ? "No" : "Si"), 0, Formato.Arial24Negrita, 1));
                                    _Fila.Columnas.Add(_Fila.CrearColumna(PrivilegiosI.Modulo.Equals("Reloj") ? (PrivilegiosI.Visualizar == 0 ? "No" : "Si") : "N/A", 0, Formato.Arial24Negrita, 1));
                                    _Fila.Columnas.Add(_Fila.CrearColumna(PrivilegiosI.Modulo.Equals("Reloj") ? (PrivilegiosI.Crear == 0 ? "No" : "Si") : "N/A", 0, Formato.Arial24Negrita, 1));
                                    _Fila.Columnas.Add(_Fila.CrearColumna(PrivilegiosI.Modulo.Equals("Reloj") ? (PrivilegiosI.Modificar == 0 ? "No" : "Si") : "N/A", 0, Formato.Arial24Negrita, 1));
                                    Filas.Add(_Fila);
                                    _Fila.Dispose();
                                }
                            }
                            break;
                        #endregion
                        #region Usuarios
                        // User list: a repeated three-column title row, a black line and one row
                        // per user with name, group name and state. The controller is disposed
                        // straight after loading, since the rows are built only from
                        // ListaUsuarios.
                        case "Usuarios":
                            #region Variables locales
                            UsuarioControl ControlUsuario = new UsuarioControl();
                            List<UsuarioInfo> ListaUsuarios = ControlUsuario.Cargar(new UsuarioInfo());
                            ControlUsuario.Dispose();
                            #endregion
                            _Fila = new Fila();
                            _Fila.InicioX = 0;
                            _Fila.Tipo = Formato.Arial11Negrita;
                            _Fila.Repetir = true;
                            _Fila.Columnas.Add(_Fila.CrearColumna("Nombre del Usuario", 0, Formato.Arial24Negrita));
                            _Fila.Columnas.Add(_Fila.CrearColumna("Nombre del Grupo", 0, Formato.Arial24Negrita));
                            _Fila.Columnas.Add(_Fila.CrearColumna("Estado", 0, Formato.Arial24Negrita));
                            Filas.Add(_Fila);
                            _Fila.Dispose();
                            _Fila = new Fila();
                            _Fila.Tipo = Formato.LineaNegra;
                            Filas.Add(_Fila);
                            _Fila.Dispose();
                            foreach (UsuarioInfo UsuarioI in ListaUsuarios)
                            {
                                _Fila = new Fila();
                                _Fila.Tipo = Formato.Arial9Normal;
                                _Fila.InicioX = 0;
                                _Fila.Columnas.Add(_Fila.CrearColumna(UsuarioI.Nombre, 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna(UsuarioI.NombreGrupo, 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna(UsuarioI.Estado, 0, Formato.Arial24Negrita));
                                Filas.Add(_Fila);
                                _Fila.Dispose();
                            }
                            break;
                        #endregion
                        #region Horarios
                        // Schedules: each schedule produces a summary block, two title rows, a
                        // black line, seven day rows per weekly pattern and, for non-variable
                        // types, a tolerance row. The TipoHorario values Rotativo and Variable
                        // change which columns and rows appear. Any other type takes the
                        // non-rotating, non-variable layout.
                        case "Horarios":
                            #region Variables locales
                            HorarioControl ControlHorarios = new HorarioControl();
                            List<HorarioInfo> Horarios = new List<HorarioInfo>();
                            HorarioInfo HorarioI;
                            #endregion
                            // An empty grid exports every schedule. Otherwise each grid row is
                            // loaded with its time entries, and the first result is kept.
                            if (DgvGenerico.RowCount != 0)
                            {
                                for (int i = 0; i < DgvGenerico.RowCount; i++)
                                {
                                    HorarioI = new HorarioInfo();
                                    HorarioI.CargarTiemposHorario = 1;
                                    // As in the group report, ClaveRegistro goes through
                                    // short.Parse. CargarTiemposHorario is set to 1 here, and the
                                    // day loops below read HorarioAuxiliar.Tiempos from each
                                    // loaded schedule.
                                    HorarioI.ClaveHorario = short.Parse(DgvGenerico.Rows[i].Cells["ClaveRegistro"].Value.ToString());
                                    List<HorarioInfo> HorariosAuxiliar = ControlHorarios.Cargar(HorarioI);
                                    // If Cargar returns an empty list, the [0] index throws
                                    // ArgumentOutOfRangeException. That ends the whole export in
                                    // the catch block instead of skipping the row.
                                    Horarios.Add(HorariosAuxiliar[0]);
                                    HorariosAuxiliar[0].Dispose();
                                    HorarioI.Dispose();
                                }
                            }
                            else
                            {
                                HorarioI = new HorarioInfo();
                                HorarioI.CargarTiemposHorario = 1;
                                Horarios = ControlHorarios.Cargar(HorarioI);
                                HorarioI.Dispose();
                            }
                            ControlHorarios.Dispose();
                            // Dias supplies the weekday label for the computed end times, with
                            // index 0 as Lun. and 6 as Dom. Every Semana value is (Dia - 1 +
                            // Fecha.Day) % 7. Dia starts at 0 and Fecha.Day at 1, so the sum is
                            // never negative and the index stays within 0 to 6.
                            String[] Dias = new String[7];
                            Dias[0] = "Lun.";
                            Dias[1] = "Mar.";
                            Dias[2] = "Mié.";
                            Dias[3] = "Jue.";
                            Dias[4] = "Vie.";
                            Dias[5] = "Sáb.";
                            Dias[6] = "Dom.";
                            // Fecha and Semana are scratch values that are reassigned before every
                            // read, so this initial date is never printed.
                            DateTime Fecha = new DateTime(1900, 1, 1);
                            int Semana = 0;
                            foreach (HorarioInfo HorarioAuxiliar in Horarios)
                            {
                                _Fila = new Fila();
                                _Fila.InicioX = 0;
                                _Fila.Tipo = Formato.Arial11Negrita;
                                _Fila.Columnas.Add(_Fila.CrearColumna("Nombre del horario", 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna("Tipo", 0, Formato.Arial24Negrita));
                                // Rotating schedules get two extra header columns. The value row
                                // below adds the matching two cells under the same condition, so
                                // the columns stay aligned.
                                if(HorarioAuxiliar.TipoHorario.Equals("Rotativo"))
                                {
                                _Fila.Columnas.Add(_Fila.CrearColumna("Numero de Horarios", 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna("Cuando Rotar", 0, Formato.Arial24Negrita));
                                }
                                _Fila.Columnas.Add(_Fila.CrearColumna("Total Horas", 0, Formato.Arial24Negrita));
                                Filas.Add(_Fila);
                                _Fila.Dispose();
                                // CuandoRotar is worked out for every schedule, but the value row
                                // prints it only for Rotativo schedules, next to NumeroHorarios.
                                String CuandoRotar = "";
                                // CuandoRotar 0, 1 and 2 map to weekly, fortnightly and monthly.
                                // Any other value leaves the label empty.
                                switch(HorarioAuxiliar.CuandoRotar)
                                {
                                    case 0:
                                        CuandoRotar = "Semanal";
                                    break;
                                    case 1:
                                        CuandoRotar = "Quincenal";
                                    break;
                                    case 2:
                                        CuandoRotar = "Mensual";
                                    break;
                                }
                                _Fila = new Fila();
                                _Fila.InicioX = 0;
                                _Fila.Tipo = Formato.Arial11Normal;
                                // The value row mirrors the title row just added: name, type, the
                                // two rotation cells (only for Rotativo), and TotalHoras printed
                                // with its default ToString.
                                _Fila.Columnas.Add(_Fila.CrearColumna(HorarioAuxiliar.Nombre, 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna(HorarioAuxiliar.TipoHorario, 0, Formato.Arial24Negrita));
                                if (HorarioAuxiliar.TipoHorario.Equals("Rotativo"))
                                {
                                    _Fila.Columnas.Add(_Fila.CrearColumna(HorarioAuxiliar.NumeroHorarios.ToString(), 0, Formato.Arial24Negrita));
                                    _Fila.Columnas.Add(_Fila.CrearColumna(CuandoRotar, 0, Formato.Arial24Negrita));
                                }
                                _Fila.Columnas.Add(_Fila.CrearColumna(HorarioAuxiliar.TotalHoras.ToString(), 0, Formato.Arial24Negrita));
                                Filas.Add(_Fila);
                                // This is the only row in the method with InicioX 120. It carries
                                // the group labels for the column title row added right after it.
                                // Comida is left out for Variable schedules, matching their lack
                                // of lunch columns.
                                _Fila = new Fila();
                                _Fila.InicioX = 120;
                                _Fila.Tipo = Formato.Arial9Negrita;
                                // Both title rows of the first schedule in Horarios get Repetir.
                                // The title rows of later schedules do not.
                                if (Horarios.IndexOf(HorarioAuxiliar) == 0)
                                {
                                    _Fila.Repetir = true;
                                }
                                _Fila.Columnas.Add(_Fila.CrearColumna("Límites del día", 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna("Horario de trabajo", 0, Formato.Arial24Negrita));
                                // "Variable" schedules have no lunch columns. They show a single
                                // time column instead of entry, exit and lunch times.
                                if (!HorarioAuxiliar.TipoHorario.Equals("Variable"))
                                {
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Comida", 0, Formato.Arial24Negrita));
                                }
                                Filas.Add(_Fila);
                                _Fila.Dispose();
                                _Fila = new Fila();
                                _Fila.InicioX = 0;
                                _Fila.Tipo = Formato.Arial9Negrita;
                                if (Horarios.IndexOf(HorarioAuxiliar) == 0)
                                {
                                    _Fila.Repetir = true;
                                }
                                // Column titles: Día, Inicio and Fin, then either Entrada, Salida,
                                // Salida and Regreso (seven columns in all) or, for Variable
                                // schedules, Tiempo (four columns). The day rows below add their
                                // cells in the same order, and a disabled day fills only the Día
                                // column.
                                _Fila.Columnas.Add(_Fila.CrearColumna("Día", 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna("Inicio", 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna("Fin", 0, Formato.Arial24Negrita));                                
                                if (!HorarioAuxiliar.TipoHorario.Equals("Variable"))
                                {
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Entrada", 0, Formato.Arial24Negrita));
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Salida", 0, Formato.Arial24Negrita));
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Salida", 0, Formato.Arial24Negrita));
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Regreso", 0, Formato.Arial24Negrita));
                                }
                                else
                                {
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Tiempo", 0, Formato.Arial24Negrita));
                                }
                                Filas.Add(_Fila);
                                _Fila.Dispose();
                                _Fila = new Fila();
                                _Fila.Tipo = Formato.LineaNegra;
                                Filas.Add(_Fila);
                                _Fila.Dispose();
                                // Each schedule has NumeroHorarios weekly patterns, numbered from 1
                                // as the clock reads them. Fixed schedules are expected to have one.
                                for (int NoHorario = 1; NoHorario <= HorarioAuxiliar.NumeroHorarios; NoHorario++)
                                {
                                    // A rotating schedule prints each pattern's name before its
                                    // days. Find returns null when no time entry has this
                                    // NumeroHorario, and reading NombreHorario then throws
                                    // NullReferenceException, which the outer handler catches.
                                    if (HorarioAuxiliar.TipoHorario.Equals("Rotativo"))
                                    {
                                        _Fila = new Fila();
                                        _Fila.InicioX = 0;
                                        _Fila.Tipo = Formato.Arial9Negrita;
                                        TiemposHorarioInfo HorarioRotativo = HorarioAuxiliar.Tiempos.Find(TiempoI => TiempoI.NumeroHorario == NoHorario);
                                        _Fila.Columnas.Add(_Fila.CrearColumna(HorarioRotativo.NombreHorario, 0, Formato.Arial24Negrita));
                                        Filas.Add(_Fila);
                                        _Fila.Dispose(); 
                                        _Fila = new Fila();
                                        _Fila.InicioX = 0;
                                        _Fila.Tipo = Formato.Arial12Negrita;
                                        Filas.Add(_Fila);
                                        _Fila.Dispose();
                                    }
                                    // Each pattern gets seven day rows, Dia 0 to 6, each labelled
                                    // by Funcion.DiaSemana. The day-name cell is added before the
                                    // enabled check, so a disabled day still shows its name.
                                    for (int Dia = 0; Dia < 7; Dia++)
                                    {
                                        _Fila = new Fila();
                                        _Fila.InicioX = 0;
                                        _Fila.Tipo = Formato.Arial9Normal;
                                        _Fila.Columnas.Add(_Fila.CrearColumna(Funcion.DiaSemana(Dia, true), 0, Formato.Arial24Negrita));
                                        // A time entry must exist for every pattern and weekday
                                        // from 0 to 6. A disabled day gets a row with only the day
                                        // name.
                                        TiemposHorarioInfo HorarioTiempos = HorarioAuxiliar.Tiempos.Find(TiempoI => TiempoI.NumeroHorario == NoHorario && TiempoI.Dia == Dia);
                                        if (HorarioTiempos.DiaHabilitado == 0)
                                        {
                                            Filas.Add(_Fila);
                                            _Fila.Dispose();
                                        }
                                        else
                                        {
                                            // The start time uses ToShortTimeString, so its form
                                            // follows the current culture. The Variable duration
                                            // further down uses the fixed HH:mm pattern instead.
                                            _Fila.Columnas.Add(_Fila.CrearColumna(HorarioTiempos.InicioDia.ToShortTimeString(), 0, Formato.Arial24Negrita));
                                            // FinDia is a number of minutes counted from the start
                                            // of the day, not a clock time. For example, a start
                                            // of 22:00 plus 600 minutes gives 08:00 on the
                                            // following day.
                                            Fecha = HorarioTiempos.InicioDia.AddMinutes(HorarioTiempos.FinDia);
                                            // The schedule times are anchored on 1 January 1900,
                                            // so Fecha.Day is 1 when the end falls on the same day
                                            // and 2 when it runs past midnight. Adding Day - 1 to
                                            // the weekday index moves the label forward. For
                                            // example, Dia 6 ("Dom.") ending past midnight gives
                                            // (6 - 1 + 2) % 7 = 0, which is "Lun.". This relies on
                                            // InicioDia having that base date.
                                            Semana = (Dia - 1 + Fecha.Day) % 7;
                                            _Fila.Columnas.Add(_Fila.CrearColumna(Dias[Semana]
                                                                    + " " + Fecha.ToShortTimeString(), 0, Formato.Arial24Negrita));
                                            if(!HorarioAuxiliar.TipoHorario.Equals("Variable"))
                                            {
                                                // Entrada is printed directly with ToShortTimeString
                                                // and gets no weekday prefix. Only the derived end,
                                                // exit and lunch times carry a day label.
                                                _Fila.Columnas.Add(_Fila.CrearColumna(HorarioTiempos.Entrada.ToShortTimeString(), 0, Formato.Arial24Negrita));
                                                // Salida is also a minute count added to Entrada, so
                                                // a shift that crosses midnight gets the next day's
                                                // label through the same Day-based formula used
                                                // above.
                                                Fecha = HorarioTiempos.Entrada.AddMinutes(HorarioTiempos.Salida);
                                                Semana = (Dia - 1 + Fecha.Day) % 7;
                                                _Fila.Columnas.Add(_Fila.CrearColumna(Dias[Semana]
                                                                        + " " + Fecha.ToShortTimeString(), 0, Formato.Arial24Negrita));
                                                // Comida is a flag on the day's entry. When it is
                                                // true, two lunch cells are added; otherwise two
                                                // empty ones are added. Either way, every enabled
                                                // non-variable day row has seven cells.
                                                if(HorarioTiempos.Comida)
                                                {
                                            // Lunch times are counted from midnight of the base
                                            // date rather than from Entrada, so SalidaComer is
                                            // minutes after 00:00. For example, 840 gives 14:00.
                                            DateTime tempDate = new DateTime(1900, 1, 1, 0, 0, 0);
                                                    Fecha = tempDate.AddMinutes(HorarioTiempos.SalidaComer);
                                                    // Because the base is midnight of day 1, Fecha.Day
                                                    // becomes 2 only when SalidaComer is 1440 or more.
                                                    // Lunch therefore normally keeps the label of Dia
                                                    // itself. For example, Dia 2 with 840 minutes gives
                                                    // (2 - 1 + 1) % 7 = 2, which is Mié.
                                                    Semana = (Dia - 1 + Fecha.Day) % 7;
                                                    _Fila.Columnas.Add(_Fila.CrearColumna(Dias[Semana]
                                                                            + " " + Fecha.ToShortTimeString(), 0, Formato.Arial24Negrita));
                                                    // RegresoComer is added to the lunch departure,
                                                    // which makes it a length of time and not an
                                                    // absolute time. For example, 14:00 plus 60 gives
                                                    // 15:00.
                                                    Fecha = Fecha.AddMinutes(HorarioTiempos.RegresoComer);
                                                    // The return label moves to the next weekday only
                                                    // when the lunch departure plus RegresoComer passes
                                                    // midnight. For example, 1410 plus 60 reaches 00:30
                                                    // on day 2, so Dia 0 then shows (0 - 1 + 2) % 7 = 1,
                                                    // which is Mar.
                                                    Semana = (Dia - 1 + Fecha.Day) % 7;
                                                    _Fila.Columnas.Add(_Fila.CrearColumna(Dias[Semana]
                                                                            + " " + Fecha.ToShortTimeString(), 0, Formato.Arial24Negrita));
                                                }
                                                else
                                                {
                                                    // A day without lunch keeps its place under the heading's lunch columns.
                                                    _Fila.Columnas.Add(_Fila.CrearColumna("", 0, Formato.Arial24Negrita));
                                                    _Fila.Columnas.Add(_Fila.CrearColumna("", 0, Formato.Arial24Negrita));
                                                }
                                            }
                                            else
                                            {
                                                // For "Variable" schedules, Salida is shown as a
                                                // length of time in HH:mm. For example, 510 minutes
                                                // shows as 08:30. Values of 1440 or more wrap around
                                                // because only the time of day is printed.
                                                DateTime tempDate = new DateTime(1900, 1, 1, 0, 0, 0);
                                                Fecha = tempDate.AddMinutes(HorarioTiempos.Salida);
                                                _Fila.Columnas.Add(_Fila.CrearColumna(Fecha.ToString("HH:mm"), 0, Formato.Arial24Negrita));
                                            }
                                            Filas.Add(_Fila);
                                            _Fila.Dispose();
                                        }
                                    }
                                    if (HorarioAuxiliar.TipoHorario.Equals("Rotativo"))
                                    {
                                        _Fila = new Fila();
                                        _Fila.InicioX = 0;
                                        _Fila.Tipo = Formato.Arial12Negrita;
                                        Filas.Add(_Fila);
                                        _Fila.Dispose();
                                    }
                                }
                                // The tolerance minutes are listed only for non-variable
                                // schedules. Rotating schedules already end each pattern with a
                                // blank row.
                                if (!HorarioAuxiliar.TipoHorario.Equals("Variable"))
                                {
                                    if (!HorarioAuxiliar.TipoHorario.Equals("Rotativo"))
                                    {
                                        _Fila = new Fila();
                                        _Fila.InicioX = 0;
                                        _Fila.Tipo = Formato.Arial12Negrita;
                                        Filas.Add(_Fila);
                                        _Fila.Dispose();
                                    }
                                    // The tolerance row alternates bold labels and normal values:
                                    // first MinutosRetardo, then MinutosFalta, both read from the
                                    // schedule being printed.
                                    _Fila = new Fila();
                                    _Fila.InicioX = 0;
                                    _Fila.Tipo = Formato.Mixta;
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Minutos de tolerancia para retardo:", 0, Formato.Arial9Negrita));
                                    _Fila.Columnas.Add(_Fila.CrearColumna(HorarioAuxiliar.MinutosRetardo.ToString(), 0, Formato.Arial9Normal));
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Minutos de tolerancia para falta:", 0, Formato.Arial9Negrita));
                                    _Fila.Columnas.Add(_Fila.CrearColumna(HorarioAuxiliar.MinutosFalta.ToString(), 0, Formato.Arial9Normal));
                                    Filas.Add(_Fila);
                                    _Fila.Dispose();
                                }
                            }
                            break;
                        #endregion
                        #region Empleados
                        // Employees: the list comes either from the grid keys or from one filtered
                        // query, and RbtFicha chooses between one card per employee and a single
                        // table. The area, department, position and date filters are applied in
                        // both loading branches.
                        case "Empleados":
                            #region Variables locales
                            EmpleadoControl ControlEmpleado = new EmpleadoControl();
                            List<EmpleadoInfo> ListaEmpleados = new List<EmpleadoInfo>();
                            #endregion
                            // When employees are listed in the grid, each one is loaded with the
                            // area, department, position and date filters.
                            if (DgvListaEmpleados.RowCount != 0)
                            {
                                for (int i = 0; i < DgvListaEmpleados.RowCount; i++)
                                {
                                    // The (String) casts of SelectedItem give null when nothing is
                                    // selected. They throw InvalidCastException when the selected
                                    // item is not a string.
                                    EmpleadoInfo EmpleadoI = new EmpleadoInfo();
                                    EmpleadoI.ClaveEmpleado = short.Parse(DgvListaEmpleados.Rows[i].Cells["ClaveEmpleado"].Value.ToString());
                                    EmpleadoI.Area = (String)DdlArea.SelectedItem;
                                    EmpleadoI.Departamento = (String)DdlDepartamento.SelectedItem;
                                    EmpleadoI.Puesto = (String)DdlPuesto.SelectedItem;
                                    // The date range filters by creation date when PorFechaCreado
                                    // is 1. Choosing "any" leaves both dates unset.
                                    if(RbtCreado.Checked)
                                    {
                                        EmpleadoI.PorFechaCreado = 1;
                                    }
                                    // If neither RbtCreado nor RbtCualquiera is checked, the dates
                                    // are sent while PorFechaCreado keeps the value the new filter
                                    // starts with.
                                    if (!RbtCualquiera.Checked)
                                    {
                                        EmpleadoI.FechaCreacion = DtpFechaInicio.Value;
                                        // In this filter, FechaCreacion carries the start of the
                                        // range and FechaActualizacion its end. The permission and
                                        // sanction filters below use these two fields the same
                                        // way.
                                        EmpleadoI.FechaActualizacion = (DtpFechaFin.Value);
                                    }
                                    // CargarLimiteSucursal is called again for every grid row,
                                    // each time through a new ConfiguracionGeneralControl. Its
                                    // result is passed as the second argument of Cargar.
                                    int ClaveSucursalEmpleado = new ConfiguracionGeneralControl().CargarLimiteSucursal();
                                    List<EmpleadoInfo> EmpleadosAuxiliar = ControlEmpleado.Cargar(EmpleadoI, ClaveSucursalEmpleado);
                                    // Unlike the group and schedule loads, an empty result is
                                    // skipped here. A listed employee for whom Cargar returns
                                    // nothing simply drops out of the report instead of stopping
                                    // the export.
                                    if (EmpleadosAuxiliar.Count > 0)
                                    {
                                        ListaEmpleados.Add(EmpleadosAuxiliar[0]);
                                        EmpleadosAuxiliar[0].Dispose();
                                    }
                                    EmpleadoI.Dispose();
                                }
                            }
                            else
                            {
                                EmpleadoInfo EmpleadoI = new EmpleadoInfo();
                                // Without a grid selection, a supervisor sees only the employees
                                // assigned to them.
                                if (Properties.Settings.Default.Supervisor)
                                {
                                    // The ClaveEmpleado stored in the application settings becomes
                                    // the supervisor key. When the Supervisor setting is false, no
                                    // supervisor key is set on the filter.
                                    EmpleadoI.ClaveSupervisor = Properties.Settings.Default.ClaveEmpleado;
                                }
                                EmpleadoI.Area = (String)DdlArea.SelectedItem;
                                EmpleadoI.Departamento = (String)DdlDepartamento.SelectedItem;
                                EmpleadoI.Puesto = (String)DdlPuesto.SelectedItem;
                                if (RbtCreado.Checked)
                                {
                                    EmpleadoI.PorFechaCreado = 1;
                                }
                                if (!RbtCualquiera.Checked)
                                {
                                    EmpleadoI.FechaCreacion = DtpFechaInicio.Value;
                                    EmpleadoI.FechaActualizacion = (DtpFechaFin.Value);
                                }
                                int ClaveSucursalEmpleado = new ConfiguracionGeneralControl().CargarLimiteSucursal();
                                ListaEmpleados = ControlEmpleado.Cargar(EmpleadoI, ClaveSucursalEmpleado);
                                EmpleadoI.Dispose();
                            }
                            ControlEmpleado.Dispose();
                            // Returning here still runs the finally block, which resets the
                            // cursor, but nothing is exported.
                            if (ListaEmpleados.Count == 0)
                            {
                                Funcion.MensajeCronox("No se encontraron registros con esas especificaciones", MensajeTipoCronox.Alerta);
                                return;
                            }
                            if (RbtFicha.Checked)
                            {
                                foreach (EmpleadoInfo EmpleadoI in ListaEmpleados)
                                {
                                    // Each card is one Mixta row with two cells: the photo, and a
                                    // 550-wide TieneFilas column that holds seven inner rows of
                                    // label and value pairs.
                                    _Fila = new Fila();
                                    // The card's row height is taken from the photo, so Fotografia
                                    // must not be null.
                                    _Fila.Alto = EmpleadoI.Fotografia.Height;
                                    _Fila.InicioX = 0;
                                    _Fila.Tipo = Formato.Mixta;
                                    // The photo cell's width is the image width plus 20. For
                                    // example, a photo 120 pixels wide gets a cell of 140.
                                    _Fila.Columnas.Add(_Fila.CrearColumna(EmpleadoI.Fotografia, EmpleadoI.Fotografia.Width + 20, Formato.Imagen));
                                    _Columna = new Columna();
                                    _Columna.Ancho = 550;
                                    _Columna.Tipo = Formato.TieneFilas;
                                    // The card is a photo column next to a nested column of rows.
                                    // The inner rows are built with _Fila.CrearColumna, but they
                                    // belong to _FilaAux.
                                    Fila _FilaAux = new Fila();
                                    _FilaAux.InicioX = 0;
                                    _FilaAux.Tipo = Formato.Mixta;
                                    _FilaAux.Columnas.Add(_Fila.CrearColumna("No. de empleado : ", 140, Formato.Arial10Negrita));
                                    _FilaAux.Columnas.Add(_Fila.CrearColumna(EmpleadoI.NumeroEmpleado.ToString(), 200, Formato.Arial10Normal));
                                    // The employment status is shown in blue when it is "Activo"
                                    // and in red otherwise.
                                    _FilaAux.Columnas.Add(_Fila.CrearColumna(EmpleadoI.EstadoEmpresa, 100, Formato.Arial10Normal, EmpleadoI.EstadoEmpresa.Equals("Activo") ? Color.Blue : Color.Red));
                                    _Columna.Filas.Add(_FilaAux);
                                    _FilaAux.Dispose();
                                    _FilaAux = new Fila();
                                    _FilaAux.InicioX = 0;
                                    _FilaAux.Tipo = Formato.Mixta;
                                    _FilaAux.Columnas.Add(_Fila.CrearColumna("Nombre : ", 0, Formato.Arial10Negrita));
                                    _FilaAux.Columnas.Add(_Fila.CrearColumna(EmpleadoI.Nombre, 0, Formato.Arial10Normal));
                                    _Columna.Filas.Add(_FilaAux);
                                    _FilaAux.Dispose();
                                    _FilaAux = new Fila();
                                    _FilaAux.InicioX = 0;
                                    _FilaAux.Tipo = Formato.Mixta;
                                    _FilaAux.Columnas.Add(_Fila.CrearColumna("Domicilio : ", 140, Formato.Arial10Negrita));
                                    _FilaAux.Columnas.Add(_Fila.CrearColumna(EmpleadoI.Domicilio, 0, Formato.Arial10Normal));
                                    // The address is split into separate cells: Domicilio, then
                                    // Ciudad prefixed with a comma, then Estado, then the postal
                                    // code after " , CP :".
                                    _FilaAux.Columnas.Add(_Fila.CrearColumna(" , " + EmpleadoI.Ciudad, 0, Formato.Arial10Normal));
                                    _FilaAux.Columnas.Add(_Fila.CrearColumna(EmpleadoI.Estado, 0, Formato.Arial10Normal));
                                    _FilaAux.Columnas.Add(_Fila.CrearColumna(" , CP :" + EmpleadoI.CodigoPostal, 0, Formato.Arial10Normal));
                                    _Columna.Filas.Add(_FilaAux);
                                    _FilaAux.Dispose();
                                    _FilaAux = new Fila();
                                    _FilaAux.InicioX = 0;
                                    _FilaAux.Tipo = Formato.Mixta;
                                    _FilaAux.Columnas.Add(_Fila.CrearColumna("Horario : ", 0, Formato.Arial10Negrita));
                                    _FilaAux.Columnas.Add(_Fila.CrearColumna(EmpleadoI.NombreHorario, 0, Formato.Arial10Normal));
                                    _Columna.Filas.Add(_FilaAux);
                                    _FilaAux.Dispose();
                                    _FilaAux = new Fila();
                                    _FilaAux.InicioX = 0;
                                    _FilaAux.Tipo = Formato.Mixta;
                                    _FilaAux.Columnas.Add(_Fila.CrearColumna("Departamento : ", 0, Formato.Arial10Negrita));
                                    _FilaAux.Columnas.Add(_Fila.CrearColumna(EmpleadoI.Departamento, 0, Formato.Arial10Normal));
                                    _FilaAux.Columnas.Add(_Fila.CrearColumna("Área : ", 0, Formato.Arial10Negrita));
                                    _FilaAux.Columnas.Add(_Fila.CrearColumna(EmpleadoI.Area, 0, Formato.Arial10Normal));
                                    _Columna.Filas.Add(_FilaAux);
                                    _FilaAux.Dispose();
                                    _FilaAux = new Fila();
                                    _FilaAux.InicioX = 0;
                                    _FilaAux.Tipo = Formato.Mixta;
                                    _FilaAux.Columnas.Add(_Fila.CrearColumna("Puesto : ", 0, Formato.Arial10Negrita));
                                    _FilaAux.Columnas.Add(_Fila.CrearColumna(EmpleadoI.Puesto, 0, Formato.Arial10Normal));
                                    _FilaAux.Columnas.Add(_Fila.CrearColumna("Fecha de Ingreso : ", 0, Formato.Arial10Negrita));
                                    // MMMM prints the full month name of the current culture, so
                                    // the entry date on the card shows its month as a word in that
                                    // culture's language.
                                    _FilaAux.Columnas.Add(_Fila.CrearColumna(EmpleadoI.FechaIngreso.ToString("dd MMMM yyyy"), 0, Formato.Arial10Normal));
                                    _Columna.Filas.Add(_FilaAux);
                                    _FilaAux.Dispose();
                                    _FilaAux = new Fila();
                                    _FilaAux.InicioX = 0;
                                    _FilaAux.Tipo = Formato.Mixta;
                                    _FilaAux.Columnas.Add(_Fila.CrearColumna("No. Seguro Social : ", 0, Formato.Arial10Negrita));
                                    // "(Vacío)" is the stored placeholder for an empty value and
                                    // is shown as blank.
                                    _FilaAux.Columnas.Add(_Fila.CrearColumna(!EmpleadoI.SeguroSocial.Equals("(Vacío)") ? EmpleadoI.SeguroSocial : "", 0, Formato.Arial10Normal));
                                    _FilaAux.Columnas.Add(_Fila.CrearColumna("Teléfono : ", 140, Formato.Arial10Negrita));
                                    // The phone cell appends ", M :" and the mobile number to
                                    // Telefono only when Movil is not the placeholder. For
                                    // example, Telefono 123 and Movil 456 give "123, M :456". A
                                    // null SeguroSocial or Movil makes the Equals calls throw.
                                    _FilaAux.Columnas.Add(_Fila.CrearColumna(EmpleadoI.Telefono + (!EmpleadoI.Movil.Equals("(Vacío)") ? ", M :" + EmpleadoI.Movil : ""), 0, Formato.Arial10Normal));
                                    _Columna.Filas.Add(_FilaAux);
                                    _FilaAux.Dispose();
                                    // The nested column is attached only after all seven inner
                                    // rows are in place. The outer card row is then added to
                                    // Filas.
                                    _Fila.Columnas.Add(_Columna);
                                    Filas.Add(_Fila);
                                    _Fila.Dispose();
                                }
                            }
                            else
                            {
                                // Table layout: one repeated seven-title row, then one row per
                                // employee in load order. Unlike most tables here, no black line
                                // follows these titles.
                                _Fila = new Fila();
                                _Fila.InicioX = 0;
                                _Fila.Tipo = Formato.Arial11Negrita;
                                _Fila.Repetir = true;
                                _Fila.Columnas.Add(_Fila.CrearColumna("No. Empelado", 0, Formato.Arial24Negrita, 1));
                                _Fila.Columnas.Add(_Fila.CrearColumna("Nombre del Empleado", 0, Formato.Arial24Negrita, 1));
                                _Fila.Columnas.Add(_Fila.CrearColumna("Estado", 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna("Departamento", 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna("Puesto", 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna("Horario", 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna("Fecha de Ingreso", 0, Formato.Arial24Negrita, 1));
                                Filas.Add(_Fila);
                                _Fila.Dispose();
                                foreach (EmpleadoInfo EmpleadoI in ListaEmpleados)
                                {
                                    _Fila = new Fila();
                                    _Fila.Tipo = Formato.Arial9Normal;
                                    _Fila.InicioX = 0;
                                    _Fila.Columnas.Add(_Fila.CrearColumna(EmpleadoI.NumeroEmpleado.ToString(), 0, Formato.Arial24Negrita, 1));
                                    _Fila.Columnas.Add(_Fila.CrearColumna(EmpleadoI.Nombre, 0, Formato.Arial24Negrita));
                                    _Fila.Columnas.Add(_Fila.CrearColumna(EmpleadoI.EstadoEmpresa, 0, Formato.Arial24Negrita));
                                    _Fila.Columnas.Add(_Fila.CrearColumna(EmpleadoI.Departamento, 0, Formato.Arial24Negrita));
                                    _Fila.Columnas.Add(_Fila.CrearColumna(EmpleadoI.Puesto, 0, Formato.Arial24Negrita));
                                    _Fila.Columnas.Add(_Fila.CrearColumna(EmpleadoI.NombreHorario, 0, Formato.Arial24Negrita));
                                    // In a custom format, "/" stands for the culture's date
                                    // separator and MMMM for the full month name, so how this date
                                    // prints depends on the current culture.
                                    _Fila.Columnas.Add(_Fila.CrearColumna(EmpleadoI.FechaIngreso.ToString("dd/MMMM/yyyy"), 0, Formato.Arial24Negrita));
                                    Filas.Add(_Fila);
                                    _Fila.Dispose();
                                }
                            }
                            break;
                        #endregion
                        #region Justificaciones
                        // Justifications: employees come from the grid keys, or from one query
                        // that is limited by supervisor when that setting is on. The area,
                        // department, position and date filters of the employee report are not
                        // applied. Each employee's records in the generic date range are then
                        // collected and grouped by employee.
                        case "Justificaciones":
                            #region Variables locales
                            EmpleadoControl ControlEmpleadosJu = new EmpleadoControl();
                            List<EmpleadoInfo> EmpleadosJu = new List<EmpleadoInfo>();
                            #endregion
                            if (DgvListaEmpleados.RowCount != 0)
                            {
                                for (int i = 0; i < DgvListaEmpleados.RowCount; i++)
                                {
                                    EmpleadoInfo EmpleadoI = new EmpleadoInfo();
                                    EmpleadoI.ClaveEmpleado = short.Parse(DgvListaEmpleados.Rows[i].Cells["ClaveEmpleado"].Value.ToString());
                                    int ClaveSucursalEmpleado = new ConfiguracionGeneralControl().CargarLimiteSucursal();
                                    List<EmpleadoInfo> EmpleadosAuxiliar = ControlEmpleadosJu.Cargar(EmpleadoI, ClaveSucursalEmpleado);
                                    if (EmpleadosAuxiliar.Count > 0)
                                    {
                                        EmpleadosJu.Add(EmpleadosAuxiliar[0]);
                                        EmpleadosAuxiliar[0].Dispose();
                                    }
                                    EmpleadoI.Dispose();
                                }
                            }
                            else
                            {
                                EmpleadoInfo EmpleadoI = new EmpleadoInfo();
                                if (Properties.Settings.Default.Supervisor)
                                {
                                    EmpleadoI.ClaveSupervisor = Properties.Settings.Default.ClaveEmpleado;
                                }
                                int ClaveSucursalEmpleado = new ConfiguracionGeneralControl().CargarLimiteSucursal();
                                EmpleadosJu = ControlEmpleadosJu.Cargar(EmpleadoI, ClaveSucursalEmpleado);
                                EmpleadoI.Dispose();
                            }
                            ControlEmpleadosJu.Dispose();
                            #region Variables locales
                            RegistroControl ControlRegistro;
                            List<RegistroInfo> Justificaciones = new List<RegistroInfo>();
                            RegistroInfo FiltroJ;
                            #endregion
                            if (EmpleadosJu.Count == 0)
                            {
                                Funcion.MensajeCronox("No se encontraron empleados en el sistema", MensajeTipoCronox.Alerta);
                                return;
                            }
                            // The start is set to 00:00:00 and the end to 23:59:00, so both whole
                            // days are included. The string round-trip through the short date uses
                            // the current culture's format.
                            DateTime FechaInicioJ = Convert.ToDateTime(DtpFechaInicioGenerico.Value.ToShortDateString() + " 00:00:00");
                            DateTime FechaFinJ = Convert.ToDateTime(DtpFechaFinGenerico.Value.ToShortDateString() + " 23:59:00");
                            foreach (EmpleadoInfo EmpleadoI in EmpleadosJu)
                            {
                                // A new filter and a new RegistroControl are made for each
                                // employee and disposed after the load. Justificacion is set to
                                // true in this filter, while the detailed report further down
                                // leaves it unset.
                                FiltroJ = new RegistroInfo();
                                FiltroJ.ClaveEmpleado = EmpleadoI.ClaveEmpleado;
                                FiltroJ.Justificacion = true;
                                //Si el indice del combo = 6 cargar todos tipo de eventos
                                FiltroJ.TipoEvento = (DdlTipoGenerico.SelectedIndex == 6 ? -1 : DdlTipoGenerico.SelectedIndex);
                                // The range bounds travel inside JustificacionI: FechaHoraReal
                                // holds the start and FechaActualizacion the end.
                                FiltroJ.JustificacionI.FechaHoraReal = FechaInicioJ;
                                FiltroJ.JustificacionI.FechaActualizacion = FechaFinJ;
                                ControlRegistro = new RegistroControl();
                                List<RegistroInfo> RegistrosAuxiliar = ControlRegistro.Cargar(FiltroJ);
                                FiltroJ.Dispose();
                                ControlRegistro.Dispose();
                                // Records are appended one employee at a time, which keeps each
                                // employee's records next to each other for the key-change
                                // grouping below.
                                foreach (RegistroInfo RegistroI in RegistrosAuxiliar)
                                {
                                    Justificaciones.Add(RegistroI);
                                    RegistroI.Dispose();
                                }
                            }
                            if (Justificaciones.Count == 0)
                            {
                                Funcion.MensajeCronox("No se encontraron justificaciones", MensajeTipoCronox.Alerta);
                                return;
                            }
                            int EmpleadoClaveJ = 0;
                            foreach (RegistroInfo JustificacionI in Justificaciones)
                            {
                                // A new employee header is written whenever the employee key
                                // changes. Grouping is only correct if the loaded list keeps each
                                // employee's records together, which holds because they are
                                // appended one employee at a time. Starting at 0 makes the first
                                // record always open a header.
                                if (EmpleadoClaveJ != JustificacionI.ClaveEmpleado)
                                {
                                    EmpleadoClaveJ = JustificacionI.ClaveEmpleado;
                                    _Fila = new Fila();
                                    _Fila.InicioX = 0;
                                    _Fila.Tipo = Formato.Mixta;
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Nombre del empleado :", 0, Formato.Arial11Negrita));
                                    _Fila.Columnas.Add(_Fila.CrearColumna(JustificacionI.Nombre, 0, Formato.Arial11Normal));
                                    Filas.Add(_Fila);
                                    _Fila.Dispose();
                                    _Fila = new Fila();
                                    _Fila.InicioX = 0;
                                    _Fila.Tipo = Formato.Arial12Negrita;
                                    Filas.Add(_Fila);
                                    _Fila.Dispose();
                                    _Fila = new Fila();
                                    _Fila.InicioX = 0;
                                    _Fila.Tipo = Formato.Arial11Negrita;
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Tipo de evento", 0, Formato.Arial24Negrita, 1));
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Motivo de la justificación", 0, Formato.Arial24Negrita, 1));
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Fecha Actual", 0, Formato.Arial24Negrita, 1));
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Fecha Real", 0, Formato.Arial24Negrita, 1));
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Fecha Justificación", 0, Formato.Arial24Negrita));
                                    Filas.Add(_Fila);
                                    _Fila.Dispose();
                                }
                                _Fila = new Fila();
                                _Fila.Tipo = Formato.Arial9Normal;
                                _Fila.InicioX = 0;
                                // TipoMarcadaAnterior stays 0 for every event type other than 4.
                                // Funcion.TextoEvento receives it together with the record's own
                                // type to produce the event text.
                                int TipoMarcadaAnterior = 0;
                                if (JustificacionI.TipoEvento == 4)
                                {
                                    // For event type 4, the text depends on the previous record's
                                    // event type, and 0 is used when there is none.
                                    TipoMarcadaAnterior = CargarRegistroAnterior(JustificacionI.ClaveEmpleado, JustificacionI) != null ? CargarRegistroAnterior(JustificacionI.ClaveEmpleado, JustificacionI).TipoEvento : 0;
                                }
                                _Fila.Columnas.Add(_Fila.CrearColumna(Funcion.TextoEvento(JustificacionI.TipoEvento, TipoMarcadaAnterior), 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna(JustificacionI.JustificacionI.MotivoJustificacion, 0, Formato.Arial24Negrita));
                                // hh is the 12-hour clock and tt the culture's AM/PM designator,
                                // so 14:30 prints as 02:30 followed by the PM designator. All
                                // three date columns share this format.
                                _Fila.Columnas.Add(_Fila.CrearColumna(JustificacionI.Fecha.ToString("dd/MM/yyyy hh:mm tt"), 0, Formato.Arial24Negrita));
                                // Fecha Real and Fecha Justificación are read from the same
                                // JustificacionI fields that served as range bounds in the filter,
                                // this time taken from each loaded record.
                                _Fila.Columnas.Add(_Fila.CrearColumna(JustificacionI.JustificacionI.FechaHoraReal.ToString("dd/MM/yyyy hh:mm tt"), 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna(JustificacionI.JustificacionI.FechaActualizacion.ToString("dd/MM/yyyy hh:mm tt"), 0, Formato.Arial24Negrita));
                                Filas.Add(_Fila);
                                _Fila.Dispose();
                            }
                            break;
                        #endregion
                        #region Permisos
                        // Permissions: the same employee loading as in the justifications report,
                        // then, for each employee, the permissions of the chosen type in the
                        // generic range, grouped under a header with seven titles.
                        case "Permisos":
                            #region Variables locales
                            EmpleadoControl ControlEmpleadosPer = new EmpleadoControl();
                            List<EmpleadoInfo> EmpleadosPer = new List<EmpleadoInfo>();
                            #endregion
                            if (DgvListaEmpleados.RowCount != 0)
                            {
                                for (int i = 0; i < DgvListaEmpleados.RowCount; i++)
                                {
                                    EmpleadoInfo EmpleadoI = new EmpleadoInfo();
                                    EmpleadoI.ClaveEmpleado = short.Parse(DgvListaEmpleados.Rows[i].Cells["ClaveEmpleado"].Value.ToString());
                                    int ClaveSucursalEmpleado = new ConfiguracionGeneralControl().CargarLimiteSucursal();
                                    List<EmpleadoInfo> EmpleadosAuxiliar = ControlEmpleadosPer.Cargar(EmpleadoI, ClaveSucursalEmpleado);
                                    if (EmpleadosAuxiliar.Count > 0)
                                    {
                                        EmpleadosPer.Add(EmpleadosAuxiliar[0]);
                                        EmpleadosAuxiliar[0].Dispose();
                                    }
                                    EmpleadoI.Dispose();
                                }
                            }
                            else
                            {
                                EmpleadoInfo EmpleadoI = new EmpleadoInfo();
                                if (Properties.Settings.Default.Supervisor)
                                {
                                    EmpleadoI.ClaveSupervisor = Properties.Settings.Default.ClaveEmpleado;
                                }
                                int ClaveSucursalEmpleado = new ConfiguracionGeneralControl().CargarLimiteSucursal();
                                EmpleadosPer = ControlEmpleadosPer.Cargar(EmpleadoI, ClaveSucursalEmpleado);
                                EmpleadoI.Dispose();
                            }
                            ControlEmpleadosPer.Dispose();
                            #region Variables locales
                            List<PermisoInfo> Permisos = new List<PermisoInfo>();
                            #endregion
                            if (EmpleadosPer.Count == 0)
                            {
                                Funcion.MensajeCronox("No se encontraron empleados en el sistema", MensajeTipoCronox.Alerta);
                                return;
                            }
                            DateTime FechaInicioPer = Convert.ToDateTime(DtpFechaInicioGenerico.Value.ToShortDateString() + " 00:00:00");
                            DateTime FechaFinPer = Convert.ToDateTime(DtpFechaFinGenerico.Value.ToShortDateString() + " 23:59:00");
                            foreach (EmpleadoInfo EmpleadoI in EmpleadosPer)
                            {
                                PermisoInfo Permiso = new PermisoInfo();
                                Permiso.ClaveEmpleado = EmpleadoI.ClaveEmpleado;
                                // The "all" option is the empty entry at index 12, after the
                                // twelve permission types.
                                Permiso.TipoPermiso = (DdlTipoGenerico.SelectedIndex == 12 ? -1 : DdlTipoGenerico.SelectedIndex);
                                Permiso.FechaCreacion = FechaInicioPer;
                                Permiso.FechaActualizacion = FechaFinPer;
                                PermisoControl ControlPermiso = new PermisoControl();
                                List<PermisoInfo> PermisosAuxiliar = ControlPermiso.Cargar(Permiso);
                                Permiso.Dispose();
                                ControlPermiso.Dispose();
                                foreach (PermisoInfo PermisoAuxiliar in PermisosAuxiliar)
                                {
                                    Permisos.Add(PermisoAuxiliar);
                                    PermisoAuxiliar.Dispose();
                                }
                            }
                            if (Permisos.Count == 0)
                            {
                                Funcion.MensajeCronox("No se encontraron permisos", MensajeTipoCronox.Alerta);
                                return;
                            }
                            // EmpleadoClave starts at 0, so the first permission opens a header.
                            // The grouping relies on permissions being appended one employee at a
                            // time, as the loop above does.
                            int EmpleadoClave = 0;
                            // The permission labels are copied from the combo items, so the text
                            // shown for a type is whatever the combo holds at that index. Copying
                            // into a String array needs every item to be a string; an item of
                            // another type makes CopyTo throw.
                            String[] TipoPermiso = new String[DdlTipoGenerico.Items.Count];
                            DdlTipoGenerico.Items.CopyTo(TipoPermiso, 0);
                            foreach (PermisoInfo PermisoI in Permisos)
                            {
                                if (EmpleadoClave != PermisoI.ClaveEmpleado)
                                {
                                    EmpleadoClave = PermisoI.ClaveEmpleado;
                                    _Fila = new Fila();
                                    _Fila.InicioX = 0;
                                    _Fila.Tipo = Formato.Mixta;
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Nombre del empleado :", 0, Formato.Arial11Negrita));
                                    _Fila.Columnas.Add(_Fila.CrearColumna(PermisoI.Nombre, 0, Formato.Arial11Normal));
                                    Filas.Add(_Fila);
                                    _Fila.Dispose();
                                    _Fila = new Fila();
                                    _Fila.InicioX = 0;
                                    _Fila.Tipo = Formato.Arial11Negrita;
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Tipo Permiso", 0, Formato.Arial24Negrita, 1));
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Motivo", 0, Formato.Arial24Negrita, 1));
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Fecha Inicio", 0, Formato.Arial24Negrita, 1));
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Fecha Fin", 0, Formato.Arial24Negrita, 1));
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Hora Inicio", 0, Formato.Arial24Negrita, 1));
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Hora Fin", 0, Formato.Arial24Negrita, 1));
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Duración", 0, Formato.Arial24Negrita, 1));
                                    Filas.Add(_Fila);
                                    _Fila.Dispose();
                                }
                                _Fila = new Fila();
                                _Fila.Tipo = Formato.Arial9Normal;
                                _Fila.InicioX = 0;
                                // TipoPermiso indexes this eight-entry array directly. A value
                                // outside 0 to 7 throws and aborts the export.
                                _Fila.Columnas.Add(_Fila.CrearColumna(TipoPermiso[PermisoI.TipoPermiso], 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna(PermisoI.Motivo, 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna(PermisoI.FechaInicio.ToString("dd/MM/yyyy"), 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna(PermisoI.FechaFin.ToString("dd/MM/yyyy"), 0, Formato.Arial24Negrita));
                                // Start and end times apply only to type 5, internal work
                                // permission. The end is the start plus Duracion.
                                _Fila.Columnas.Add(_Fila.CrearColumna(PermisoI.TipoPermiso == 5 ? PermisoI.HoraInicio.ToShortTimeString() : "N/A", 0, Formato.Arial24Negrita));
                                // The end time adds Duracion minutes to HoraInicio. For example,
                                // 09:00 plus 90 gives 10:30.
                                _Fila.Columnas.Add(_Fila.CrearColumna(PermisoI.TipoPermiso == 5 ? PermisoI.HoraInicio.AddMinutes(PermisoI.Duracion).ToShortTimeString() : "N/A", 0, Formato.Arial24Negrita));
                                // The duration is shown for types 0, 1 and 5 as HH:mm from a
                                // midnight base. For example, 90 minutes shows as "01:30 Hrs.".
                                // Durations of a full day or more wrap around.
                                _Fila.Columnas.Add(_Fila.CrearColumna(PermisoI.TipoPermiso == 5 || PermisoI.TipoPermiso == 0 || PermisoI.TipoPermiso == 1 ? new DateTime(1900, 1, 1, 0, 0, 0).AddMinutes(PermisoI.Duracion).ToString("HH:mm 'Hrs.'") : "N/A", 0, Formato.Arial24Negrita));
                                Filas.Add(_Fila);
                                _Fila.Dispose();
                            }
                            break;
                        #endregion
                        #region Sanciones
                        // Sanctions: the same employee loading and per-employee grouping as for
                        // permissions, but the type labels come from the fixed TipoSancion array
                        // rather than from the combo.
                        case "Sanciones":
                            #region Variables locales
                            EmpleadoControl ControlEmpleadosSan = new EmpleadoControl();
                            List<EmpleadoInfo> EmpleadosSan = new List<EmpleadoInfo>();
                            #endregion
                            if (DgvListaEmpleados.RowCount != 0)
                            {
                                for (int i = 0; i < DgvListaEmpleados.RowCount; i++)
                                {
                                    EmpleadoInfo EmpleadoI = new EmpleadoInfo();
                                    EmpleadoI.ClaveEmpleado = short.Parse(DgvListaEmpleados.Rows[i].Cells["ClaveEmpleado"].Value.ToString());
                                    int ClaveSucursalEmpleado = new ConfiguracionGeneralControl().CargarLimiteSucursal();
                                    List<EmpleadoInfo> EmpleadosAuxiliar = ControlEmpleadosSan.Cargar(EmpleadoI, ClaveSucursalEmpleado);
                                    if (EmpleadosAuxiliar.Count > 0)
                                    {
                                        EmpleadosSan.Add(EmpleadosAuxiliar[0]);
                                        EmpleadosAuxiliar[0].Dispose();
                                    }
                                    EmpleadoI.Dispose();
                                }
                            }
                            else
                            {
                                EmpleadoInfo EmpleadoI = new EmpleadoInfo();
                                if (Properties.Settings.Default.Supervisor)
                                {
                                    EmpleadoI.ClaveSupervisor = Properties.Settings.Default.ClaveEmpleado;
                                }
                                int ClaveSucursalEmpleado = new ConfiguracionGeneralControl().CargarLimiteSucursal();
                                EmpleadosSan = ControlEmpleadosSan.Cargar(EmpleadoI, ClaveSucursalEmpleado);
                                EmpleadoI.Dispose();
                            }
                            ControlEmpleadosSan.Dispose();
                            #region Variables locales
                            List<SancionInfo> Sanciones = new List<SancionInfo>();
                            #endregion
                            if (EmpleadosSan.Count == 0)
                            {
                                Funcion.MensajeCronox("No se encontraron empleados en el sistema", MensajeTipoCronox.Alerta);
                                return;
                            }
                            DateTime FechaInicioSan = Convert.ToDateTime(DtpFechaInicioGenerico.Value.ToShortDateString() + " 00:00:00");
                            DateTime FechaFinSan = Convert.ToDateTime(DtpFechaFinGenerico.Value.ToShortDateString() + " 23:59:00");
                            foreach (EmpleadoInfo EmpleadoI in EmpleadosSan)
                            {
                                SancionInfo Sancion = new SancionInfo();
                                Sancion.ClaveEmpleado = EmpleadoI.ClaveEmpleado;
                                // Index 6 means all sanction types and is sent as -1.
                                Sancion.TipoSancion = (DdlTipoGenerico.SelectedIndex == 6 ? -1 : DdlTipoGenerico.SelectedIndex);
                                Sancion.FechaCreacion = FechaInicioSan;
                                Sancion.FechaActualizacion = FechaFinSan;
                                SancionControl ControlSancion = new SancionControl();
                                List<SancionInfo> SancionesAuxiliar = ControlSancion.Cargar(Sancion);
                                Sancion.Dispose();
                                ControlSancion.Dispose();
                                foreach (SancionInfo SancionAuxiliar in SancionesAuxiliar)
                                {
                                    Sanciones.Add(SancionAuxiliar);
                                    SancionAuxiliar.Dispose();
                                }
                            }
                            if (Sanciones.Count == 0)
                            {
                                Funcion.MensajeCronox("No se encontraron Sanciones", MensajeTipoCronox.Alerta);
                                return;
                            }
                            // This reuses the key declared for the permissions report. It is reset
                            // so the first sanction always opens an employee header.
                            EmpleadoClave = 0;
                            String[] TipoSancion = new String[7];
                            TipoSancion[0] = "Entrada antes del horario asignado";
                            TipoSancion[1] = "Salida después del horario asignado";
                            TipoSancion[2] = "No tener horario de comida";
                            TipoSancion[3] = "No asistir a laborar";
                            TipoSancion[4] = "Venir en día de descanso";
                            TipoSancion[5] = "Asistir horas adicionales (H. Variable)";
                            TipoSancion[6] = "";
                            foreach (SancionInfo SancionI in Sanciones)
                            {
                                if (EmpleadoClave != SancionI.ClaveEmpleado)
                                {
                                    EmpleadoClave = SancionI.ClaveEmpleado;
                                    _Fila = new Fila();
                                    _Fila.InicioX = 0;
                                    _Fila.Tipo = Formato.Mixta;
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Nombre del empleado :", 0, Formato.Arial11Negrita));
                                    _Fila.Columnas.Add(_Fila.CrearColumna(SancionI.Nombre, 0, Formato.Arial11Normal));
                                    Filas.Add(_Fila);
                                    _Fila.Dispose();
                                    _Fila = new Fila();
                                    _Fila.InicioX = 0;
                                    _Fila.Tipo = Formato.Arial11Negrita;
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Tipo Sanción", 0, Formato.Arial24Negrita, 1));
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Motivo", 0, Formato.Arial24Negrita, 1));
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Fecha Inicio", 0, Formato.Arial24Negrita, 1));
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Hora Inicio", 0, Formato.Arial24Negrita, 1));
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Hora Fin", 0, Formato.Arial24Negrita, 1));
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Duración", 0, Formato.Arial24Negrita, 1));
                                    Filas.Add(_Fila);
                                    _Fila.Dispose();
                                }
                                _Fila = new Fila();
                                _Fila.Tipo = Formato.Arial9Normal;
                                _Fila.InicioX = 0;
                                // TipoSancion indexes the seven-entry array, where index 6 is an
                                // empty label. Any value outside 0 to 6 throws.
                                _Fila.Columnas.Add(_Fila.CrearColumna(TipoSancion[SancionI.TipoSancion], 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna(SancionI.Motivo, 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna(SancionI.Fecha.ToString("dd/MM/yyyy"), 0, Formato.Arial24Negrita));
                                // Only type 4, coming on a rest day, has a start and end time. The
                                // end is HoraInicio plus Duracion.
                                _Fila.Columnas.Add(_Fila.CrearColumna(SancionI.TipoSancion != 4 ? "N/A" : SancionI.HoraInicio.ToShortTimeString(), 0, Formato.Arial24Negrita));
                                // For type 4, the end is HoraInicio plus Duracion; for example,
                                // 07:00 plus 45 gives 07:45. Every other type prints N/A in both
                                // time cells.
                                _Fila.Columnas.Add(_Fila.CrearColumna(SancionI.TipoSancion != 4 ? "N/A" : SancionI.HoraInicio.AddMinutes(SancionI.Duracion).ToShortTimeString(), 0, Formato.Arial24Negrita));
                                // The duration is shown for types 0, 1 and 4, in the same HH:mm
                                // form as for permissions.
                                _Fila.Columnas.Add(_Fila.CrearColumna(SancionI.TipoSancion != 4 && SancionI.TipoSancion != 0 && SancionI.TipoSancion != 1 ? "N/A" : new DateTime(1900, 1, 1, 0, 0, 0).AddMinutes(SancionI.Duracion).ToString("HH:mm 'Hrs.'"), 10, Formato.Arial24Negrita));
                                Filas.Add(_Fila);
                                _Fila.Dispose();
                            }
                            break;
                        #endregion
                        #region Asistencia
                        // These modules add no rows, so the export runs with an empty row list.
                        case "Asistencia":
                        case "Inasistencia Detallado":
                            // One block per employee (those in the list, or all), a row per day of the
                            // period: start, end, hours worked, overtime paid and the day's incidence.
                            // The detailed absences keep only the days with an incidence.
                            String ClavesAsistencia = String.Empty;
                            // ClavesAsistencia becomes the grid keys joined by commas; for
                            // example, keys 3, 7 and 12 give "3,7,12". With an empty grid it stays
                            // empty. It travels to Cargar in MotivoExtra. A null cell adds an
                            // empty entry, because string concatenation treats null as empty.
                            foreach (DataGridViewRow RenglonAsistencia in DgvListaEmpleados.Rows)
                                ClavesAsistencia += (ClavesAsistencia == String.Empty ? "" : ",") + RenglonAsistencia.Cells["ClaveEmpleado"].Value;
                            // A single Cargar call returns the days of all employees at once. Date
                            // strips the time from both pickers, so this range ends at midnight of
                            // the end date, while the payroll query below stretches its end to
                            // 23:59:59.
                            List<AsistenciaInfo> Asistencias = new AsistenciaControl().Cargar(new AsistenciaInfo { MotivoExtra = ClavesAsistencia, Falta = true, InicioActividades = DtpFechaInicioAsistencia.Value.Date, FinActividades = DtpFechaFinAsistencia.Value.Date });
                            if (Asistencias.Count == 0)
                            {
                                Funcion.MensajeCronox("No se encontraron registros", MensajeTipoCronox.Alerta);
                                return;
                            }
                            int FaltasAsistencia = 0;
                            // An index loop lets each record be compared with its neighbours. A
                            // header opens when the key differs from the previous record's, and a
                            // totals row closes the block when it differs from the next one's. For
                            // keys 5, 5, 8 this gives a header before the first record, totals
                            // after the second, and both header and totals around the third. One
                            // employee's records must therefore be adjacent.
                            for (int i = 0; i < Asistencias.Count; i++)
                            {
                                AsistenciaInfo AsistenciaI = Asistencias[i];
                                if (i == 0 || Asistencias[i - 1].ClaveEmpleado != AsistenciaI.ClaveEmpleado)
                                {
                                    _Fila = new Fila { InicioX = 0, Tipo = Formato.Mixta };
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Nombre del empleado :", 0, Formato.Arial11Negrita));
                                    _Fila.Columnas.Add(_Fila.CrearColumna(AsistenciaI.NombreEmpleado, 0, Formato.Arial11Normal));
                                    Filas.Add(_Fila);
                                    _Fila = new Fila { InicioX = 0, Tipo = Formato.Arial11Negrita };
                                    // Six titles, matching the six cells of each day row: date,
                                    // entry, exit, hours worked, overtime and incidence.
                                    foreach (String Titulo in new[] { "Fecha", "Entrada", "Salida", "Horas laboradas", "Tiempo extra", "Incidencia" })
                                        _Fila.Columnas.Add(_Fila.CrearColumna(Titulo, 0, Formato.Arial24Negrita, 1));
                                    Filas.Add(_Fila);
                                    Filas.Add(new Fila { Tipo = Formato.LineaNegra });
                                    // The absence count is reset with each header, so each totals
                                    // row counts one employee only.
                                    FaltasAsistencia = 0;
                                }
                                // The incidence is chosen by priority: holiday first, then
                                // permission, then absence, then late arrival. For example, a
                                // holiday that is also flagged Falta prints "Día feriado" and adds
                                // nothing to the absence count.
                                String Incidencia = AsistenciaI.DiaFeriado ? "Día feriado" : AsistenciaI.MotivoPermiso != String.Empty ? "Permiso: " + AsistenciaI.MotivoPermiso : AsistenciaI.Falta ? "Falta" : AsistenciaI.Retardo ? "Retardo" : String.Empty;
                                FaltasAsistencia += Incidencia == "Falta" ? 1 : 0;
                                bool Mostrar = Modulo.Equals("Asistencia") || Incidencia != String.Empty;
                                // Asistio is false only for an absent day whose InicioActividades
                                // has no time of day. Such a row prints blank entry and exit
                                // cells, while an absence with a start of 09:15 still shows the
                                // times.
                                bool Asistio = !AsistenciaI.Falta || AsistenciaI.InicioActividades.TimeOfDay.Ticks > 0;
                                _Fila = new Fila { InicioX = 0, Tipo = Formato.Arial9Normal };
                                _Fila.Columnas.Add(_Fila.CrearColumna(AsistenciaI.InicioActividades.ToString("dd/MM/yyyy"), 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna(Asistio ? AsistenciaI.InicioActividades.ToShortTimeString() : String.Empty, 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna(Asistio ? AsistenciaI.FinActividades.ToShortTimeString() : String.Empty, 0, Formato.Arial24Negrita));
                                // Worked hours and paid overtime are DateTime values printed as
                                // HH:mm, so only their time-of-day part appears.
                                _Fila.Columnas.Add(_Fila.CrearColumna(AsistenciaI.TotalLaboradas.ToString("HH:mm"), 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna(AsistenciaI.ExtraPagadas.ToString("HH:mm"), 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna(Incidencia, 0, Formato.Arial24Negrita));
                                // In Inasistencia Detallado, a day with an empty incidence is
                                // built but not added. The name header and the totals row are
                                // still added for every employee.
                                if (Mostrar)
                                    Filas.Add(_Fila);
                                if (i == Asistencias.Count - 1 || Asistencias[i + 1].ClaveEmpleado != AsistenciaI.ClaveEmpleado)
                                {
                                    _Fila = new Fila { InicioX = 0, Tipo = Formato.Mixta };
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Total de faltas :", 0, Formato.Arial11Negrita));
                                    _Fila.Columnas.Add(_Fila.CrearColumna(FaltasAsistencia.ToString(), 0, Formato.Arial11Normal));
                                    Filas.Add(_Fila);
                                }
                            }
                            break;
                        #endregion
                        #region Total Nomina
                        // Payroll: a flat two-column list of receipts, with the employee name and
                        // the payment date, and no per-employee grouping.
                        case "Nomina":
                        case "Nómina":
                            // The receipts paid in the period, of the listed employees (all when none is listed).
                            string ClavesNo = string.Empty;
                            // ClavesNo is built like the attendance keys, but the comma is chosen
                            // by the loop index instead of by checking for an empty string.
                            for (int i = 0; i < DgvListaEmpleados.RowCount; i++)
                                ClavesNo += (i > 0 ? "," : string.Empty) + DgvListaEmpleados.Rows[i].Cells["ClaveEmpleado"].Value;
                            // AddDays(1).AddSeconds(-1) turns the end date into its last second,
                            // 23:59:59, so receipts paid on the final day of the range are
                            // included.
                            List<NominaInfo> Recibos = new NominaControl().Cargar(new NominaInfo { MotivoExtra = ClavesNo, InicioActividades = DtpFechaInicioAsistencia.Value.Date, FinActividades = DtpFechaFinAsistencia.Value.Date.AddDays(1).AddSeconds(-1) });
                            if (Recibos.Count == 0)
                            {
                                Funcion.MensajeCronox("No se encontraron nóminas", MensajeTipoCronox.Alerta);
                                return;
                            }
                            // This title row has no Repetir flag and no black line after it.
                            _Fila = new Fila { InicioX = 0, Tipo = Formato.Arial11Negrita };
                            _Fila.Columnas.Add(_Fila.CrearColumna("Nombre del empleado", 0, Formato.Arial24Negrita, 1));
                            _Fila.Columnas.Add(_Fila.CrearColumna("Fecha de pago", 0, Formato.Arial24Negrita));
                            Filas.Add(_Fila);
                            foreach (NominaInfo Recibo in Recibos)
                            {
                                _Fila = new Fila { InicioX = 0, Tipo = Formato.Mixta };
                                _Fila.Columnas.Add(_Fila.CrearColumna(Recibo.NombreEmpleado, 0, Formato.Arial24Negrita));
                                // The payment date printed is the HoraInicio of each receipt, in
                                // dd/MM/yyyy.
                                _Fila.Columnas.Add(_Fila.CrearColumna(Recibo.HoraInicio.ToString("dd/MM/yyyy"), 0, Formato.Arial24Negrita));
                                Filas.Add(_Fila);
                            }
                            break;
                        #endregion
                        #region Actas
                        case "Actas":
                            // The chosen format (Formatos, written with the acts editor) with its fields,
                            // the editor's "<¡Campo!>", filled for the first listed employee; PrintPage prints it.
                            if (DgvListaEmpleados.RowCount == 0 || DdlFormatosActas.SelectedIndex < 0)
                            {
                                Funcion.MensajeCronox("Por favor seleccione un empleado y un formato", MensajeTipoCronox.Alerta);
                                return;
                            }
                            // The template name is the combo text with any directory part removed
                            // by GetFileName and ".rtf" appended; for example, "Formato A" becomes
                            // "Formato A.rtf", loaded from the Formatos folder under the startup
                            // path. LoadFile replaces the whole content of m_rtbNuevo, and a file
                            // that cannot be loaded throws into the catch block.
                            m_strArchivo = System.IO.Path.GetFileName(DdlFormatosActas.Text) + ".rtf";
                            m_rtbNuevo.LoadFile(Application.StartupPath + @"\Formatos\" + m_strArchivo, RichTextBoxStreamType.RichText);
                            // Only the employee in the first grid row is used, loaded with
                            // ConsultaNormal set to 1. An empty result makes [0] throw. Here the
                            // key is read with Convert.ToInt32 instead of short.Parse.
                            EmpleadoInfo EmpleadoActa = new EmpleadoControl().Cargar(new EmpleadoInfo { ClaveEmpleado = Convert.ToInt32(DgvListaEmpleados.Rows[0].Cells["ClaveEmpleado"].Value), ConsultaNormal = 1 })[0];
                            // The company record supplies the Ciudad, Estado and Empresa values of
                            // the template.
                            ConfiguracionGeneralInfo Empresa = new ConfiguracionGeneralControl().Cargar();
                            // The record filter sets only the employee and the range, so records
                            // of every event type are loaded. The range end is stretched to
                            // 23:59:59 of the end date, as in the payroll query.
                            RegistroInfo FiltroActa = new RegistroInfo { ClaveEmpleado = EmpleadoActa.ClaveEmpleado };
                            FiltroActa.JustificacionI.FechaHoraReal = DtpFechaInicioAsistencia.Value.Date;
                            FiltroActa.JustificacionI.FechaActualizacion = DtpFechaFinAsistencia.Value.Date.AddDays(1).AddSeconds(-1);
                            List<RegistroInfo> RegistrosActa = new RegistroControl().Cargar(FiltroActa);
                            // A late start that completes a block of lates is marked late and absent.
                            Func<bool, bool, string> DiasMarcados = (retardo, falta) => string.Join(", ", RegistrosActa.FindAll(r => r.TipoEvento == 0 && r.Retardo == retardo && r.Falta == falta).ConvertAll(r => r.Fecha.ToString("dd/MM/yyyy")).ToArray());
                            // Monto treats an empty box as 0 and otherwise uses double.Parse with
                            // the current culture, so text that is not a number throws
                            // FormatException.
                            Func<TextBox, double> Monto = caja => caja.Text == string.Empty ? 0 : double.Parse(caja.Text);
                            // Earnings minus deductions. For example, 1000 + 500 + 125 - 80 - 45
                            // gives 1500.
                            double TotalPagar = Monto(txtAguinaldo) + Monto(txtVacacionesProporcionales) + Monto(txtPrimaVacacional) - Monto(txtImss) - Monto(txtIspt);
                            // Aniversario is the latest anniversary of the hire date on or before
                            // today. The hire date is moved to this year and, if that lands after
                            // today, moved back one year. A leap-day hire date becomes the last
                            // day of February in other years, as AddYears does.
                            DateTime Aniversario = EmpleadoActa.FechaIngreso.AddYears(DateTime.Today.Year - EmpleadoActa.FechaIngreso.Year);
                            if (Aniversario > DateTime.Today)
                                Aniversario = Aniversario.AddYears(-1);
                            // Each key is a placeholder name written between "<¡" and "!>" in the
                            // template. TotalAños counts completed years, TotalDias the days since
                            // hiring, and Dias the days since the last anniversary. TotalPagar is
                            // formatted with N2, so 1500 prints with group separators and two
                            // decimals. UltimoDiaTrabajo is the date of the last loaded record, or
                            // empty when there is none.
                            Dictionary<string, string> Campos = new Dictionary<string, string> {
                                { "Ciudad", Empresa.Ciudad }, { "Estado", Empresa.Estado }, { "Empresa", Empresa.Nombre },
                                { "Hora 24", DateTime.Now.ToString("HH:mm") }, { "Hora 12", DateTime.Now.ToString("hh:mm tt") },
                                { "Dia", DateTime.Today.Day.ToString() }, { "Mes", DateTime.Today.ToString("MMMM") }, { "Año", DateTime.Today.Year.ToString() },
                                { "Nombre Empleado", EmpleadoActa.Nombre }, { "Puesto Empleado", EmpleadoActa.Puesto },
                                { "Jefe Inmediato", TxtNombreJefe.Text }, { "Cargo Jefe Inmediato", txtPuestoJefe.Text },
                                { "Cord Admtvo", TxtNombreCoord.Text }, { "Cargo Cord Admtvo", TxtPuestoCoord.Text },
                                { "Dias Retardos", DiasMarcados(true, false) }, { "Dias Faltas Retardos", DiasMarcados(true, true) }, { "Dias Faltas", DiasMarcados(false, true) },
                                { "FechaAntiguedad", EmpleadoActa.FechaIngreso.ToString("dd/MM/yyyy") }, { "TotalAños", (Aniversario.Year - EmpleadoActa.FechaIngreso.Year).ToString() },
                                { "TotalDias", (DateTime.Today - EmpleadoActa.FechaIngreso).Days.ToString() }, { "Dias", (DateTime.Today - Aniversario).Days.ToString() },
                                { "Aguinaldo", txtAguinaldo.Text }, { "VacacionesProp", txtVacacionesProporcionales.Text }, { "PrimaVacacional", txtPrimaVacacional.Text },
                                { "IMSS", txtImss.Text }, { "ISPT", txtIspt.Text }, { "TotalPagar", TotalPagar.ToString("N2") },
                                { "UltimoDiaTrabajo", RegistrosActa.Count > 0 ? RegistrosActa[RegistrosActa.Count - 1].Fecha.ToString("dd/MM/yyyy") : string.Empty },
                                { "CantidadLetra", Funcion.NumLetra(TotalPagar, false, "Pesos") } };
                            // After each replacement the placeholder is searched again from the
                            // start, until Find returns -1, so every occurrence gets filled. The
                            // selection length is the key length plus 4 for the two-character
                            // delimiters; for example, "<¡Dia!>" is 7 characters. The closing "!>"
                            // keeps "<¡Dia!>" from matching inside "<¡Dias!>".
                            foreach (KeyValuePair<string, string> Campo in Campos)
                                for (int Posicion; (Posicion = m_rtbNuevo.Find("<¡" + Campo.Key + "!>")) >= 0; )
                                {
                                    m_rtbNuevo.Select(Posicion, Campo.Key.Length + 4);
                                    m_rtbNuevo.SelectedText = Campo.Value;
                                }
                            // The acts case adds nothing to Filas, and after the placeholders are
                            // filled it reaches the same preview or export step as the other
                            // reports.
                            break;
                        #endregion
                        #region Totales
                        // "Totales" falls through and shares the "Inasistencia" logic.
                        case "Totales":
                        // Absence totals: the same employee loading as above, then every type 0
                        // clock entry in the range. A day-by-day walk per employee then lists the
                        // days with no start, no end, a late start or a completed block of late
                        // arrivals, and closes with their count.
                        case "Inasistencia":
                            #region Variables locales
                            EmpleadoControl ControlEmpleadosAsi = new EmpleadoControl();
                            List<EmpleadoInfo> EmpleadosAsi = new List<EmpleadoInfo>();
                            #endregion
                            if (DgvListaEmpleados.RowCount != 0)
                            {
                                for (int i = 0; i < DgvListaEmpleados.RowCount; i++)
                                {
                                    EmpleadoInfo EmpleadoI = new EmpleadoInfo();
                                    EmpleadoI.ClaveEmpleado = short.Parse(DgvListaEmpleados.Rows[i].Cells["ClaveEmpleado"].Value.ToString());
                                    int ClaveSucursalEmpleado = new ConfiguracionGeneralControl().CargarLimiteSucursal();
                                    List<EmpleadoInfo> EmpleadosAuxiliar = ControlEmpleadosAsi.Cargar(EmpleadoI, ClaveSucursalEmpleado);
                                    if (EmpleadosAuxiliar.Count > 0)
                                    {
                                        EmpleadosAsi.Add(EmpleadosAuxiliar[0]);
                                        EmpleadosAuxiliar[0].Dispose();
                                    }
                                    EmpleadoI.Dispose();
                                }
                            }
                            else
                            {
                                EmpleadoInfo EmpleadoI = new EmpleadoInfo();
                                if (Properties.Settings.Default.Supervisor)
                                {
                                    EmpleadoI.ClaveSupervisor = Properties.Settings.Default.ClaveEmpleado;
                                }
                                int ClaveSucursalEmpleado = new ConfiguracionGeneralControl().CargarLimiteSucursal();
                                EmpleadosAsi = ControlEmpleadosAsi.Cargar(EmpleadoI, ClaveSucursalEmpleado);
                                EmpleadoI.Dispose();
                            }
                            ControlEmpleadosAsi.Dispose();
                            #region Variables locales
                            RegistroControl ControlRegistrosAsi;
                            List<RegistroInfo> Registros = new List<RegistroInfo>();
                            #endregion
                            if (EmpleadosAsi.Count == 0)
                            {
                                Funcion.MensajeCronox("No se encontraron empleados en el sistema", MensajeTipoCronox.Alerta);
                                return;
                            }
                            // The range covers whole days, from 00:00:00 on the start date to
                            // 23:59:00 on the end date. Anything in the last minute of the end
                            // date falls outside.
                            DateTime FechaInicioAsi = Convert.ToDateTime(DtpFechaInicioAsistencia.Value.ToShortDateString() + " 00:00:00");
                            DateTime FechaFinAsi = Convert.ToDateTime(DtpFechaFinAsistencia.Value.ToShortDateString() + " 23:59:00");
                            foreach (EmpleadoInfo EmpleadoI in EmpleadosAsi)
                            {
                                RegistroInfo Filtro = new RegistroInfo();
                                Filtro.ClaveEmpleado = EmpleadoI.ClaveEmpleado;
                                // Only type 0 events are loaded here, and only these are searched
                                // as the day's clock-in.
                                Filtro.TipoEvento = 0;
                                Filtro.JustificacionI.FechaHoraReal = FechaInicioAsi;
                                Filtro.JustificacionI.FechaActualizacion = FechaFinAsi;
                                ControlRegistrosAsi = new RegistroControl();
                                List<RegistroInfo> RegistrosAuxiliar = ControlRegistrosAsi.Cargar(Filtro);
                                Filtro.Dispose();
                                ControlRegistrosAsi.Dispose();
                                foreach (RegistroInfo RegistroAuxiliar in RegistrosAuxiliar)
                                {
                                    Registros.Add(RegistroAuxiliar);
                                    RegistroAuxiliar.Dispose();
                                }
                            }
                            if (Registros.Count == 0)
                            {
                                Funcion.MensajeCronox("No se encontraron registros", MensajeTipoCronox.Alerta);
                                return;
                            }
                            // Motivo indexes: 0 means no start recorded, 1 no end recorded, 2
                            // accumulated lateness, and 3 a start outside the allowed time.
                            String[] Motivo = new String[4];
                            Motivo[0] = "No registró inicio de actividades";
                            Motivo[1] = "No registró fin de actividades";
                            Motivo[2] = "Retardos acumulados";
                            Motivo[3] = "Inicio de actividades fuera de tiempo";
                            // The loop goes over employees rather than clock entries, so an
                            // employee with no entries in the range still gets a section listing
                            // each working day as not started.
                            foreach (EmpleadoInfo EmpleadoI in EmpleadosAsi)
                            {
                                // TotalRetardos is reset for each employee and feeds the "Total de
                                // días no laborados" row printed after that employee's day walk.
                                int TotalRetardos = 0;
                                {
                                    // Every employee after the first is separated from the
                                    // previous one by a blank row.
                                    if (EmpleadosAsi.IndexOf(EmpleadoI) != 0)
                                    {
                                        _Fila = new Fila();
                                        _Fila.InicioX = 0;
                                        _Fila.Tipo = Formato.Arial12Negrita;
                                        Filas.Add(_Fila);
                                        _Fila.Dispose();
                                    }

                                    _Fila = new Fila();
                                    _Fila.InicioX = 0;
                                    _Fila.Tipo = Formato.Mixta;
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Nombre del empleado :", 0, Formato.Arial11Negrita));
                                    _Fila.Columnas.Add(_Fila.CrearColumna(EmpleadoI.Nombre, 0, Formato.Arial11Normal));
                                    Filas.Add(_Fila);
                                    _Fila.Dispose();
                                    _Fila = new Fila();
                                    _Fila.InicioX = 0;
                                    _Fila.Tipo = Formato.Arial12Negrita;
                                    Filas.Add(_Fila);
                                    _Fila.Dispose();
                                    _Fila = new Fila();
                                    _Fila.InicioX = 0;
                                    _Fila.Tipo = Formato.Arial11Negrita;
                                    // Only the first employee's header is marked to repeat.
                                    if (EmpleadosAsi.IndexOf(EmpleadoI) == 0)
                                    {
                                        _Fila.Repetir = true;
                                    }
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Fecha", 0, Formato.Arial24Negrita));
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Motivo", 0, Formato.Arial24Negrita, 1));
                                    Filas.Add(_Fila);
                                    _Fila.Dispose();
                                    _Fila = new Fila();
                                    _Fila.Tipo = Formato.LineaNegra;
                                    Filas.Add(_Fila);
                                    _Fila.Dispose();
                                    // The start date is read again for every employee, so each
                                    // employee's day walk begins at the first selected date.
                                    FechaInicioAsi = Convert.ToDateTime(DtpFechaInicioAsistencia.Value.ToShortDateString() + " 00:00:00");
                                    // FechaTemporal is the day being checked, starting at
                                    // midnight. It moves forward one day at the end of each pass.
                                    DateTime FechaTemporal = FechaInicioAsi;
                                    // RetardosEmpleado counts late arrivals toward RetardosFalta.
                                    // TotalRetardos counts every row reported for the employee and
                                    // is printed as the total of days not worked.
                                    int RetardosEmpleado = 0;
                                    // The do-while always processes at least the first day. The
                                    // loop continues while the current midnight is earlier than
                                    // the chosen end value plus one day, so the end date itself is
                                    // included.
                                    do
                                    {
                                        // The schedule number is worked out for each date, because
                                        // rotating schedules can change which weekly pattern
                                        // applies on a given day.
                                        int NumeroHorario = CalcularHorario(EmpleadoI.ClaveHorario, FechaTemporal, EmpleadoI.ClaveEmpleado);
                                        TiemposHorarioInfo TiempoFiltrar = new TiemposHorarioInfo();
                                        TiempoFiltrar.ClaveHorario = EmpleadoI.ClaveHorario;
                                        TiempoFiltrar.NumeroHorario = NumeroHorario;
                                        // The day's schedule entry is looked up by schedule key,
                                        // pattern number and the weekday number from
                                        // Funcion.NumeroDiaSemana. A new filter and a new
                                        // controller are created for each day.
                                        TiempoFiltrar.Dia = Funcion.NumeroDiaSemana(FechaTemporal.DayOfWeek);
                                        TiemposHorariosControl ControlTiemposHorario = new TiemposHorariosControl();
                                        List<TiemposHorarioInfo> TiempoHorario = ControlTiemposHorario.Cargar(TiempoFiltrar);
                                        // Cargar must return at least one row for this schedule,
                                        // number and weekday. If it returns none, indexing [0]
                                        // throws and the whole export ends in the catch block.
                                        if (TiempoHorario[0].DiaHabilitado == 1)
                                        {
                                            // Clock entries are matched to the day by comparing
                                            // short date strings, so only the first entry of that
                                            // employee on that date is used.
                                            RegistroInfo RFI = Registros.Find(registroI => registroI.Fecha.ToShortDateString().Equals(FechaTemporal.ToShortDateString()) && registroI.ClaveEmpleado == EmpleadoI.ClaveEmpleado);
                                            // With a clock entry present, the expected start is
                                            // compared with the real one. Without an entry, the
                                            // else branch further down looks for a permission
                                            // instead.
                                            if (RFI != null)
                                            {
                                                // BuscarPermiso returns a two-item ArrayList: a
                                                // Boolean authorisation flag at index 0, and a
                                                // PermisoInfo or null at index 1. Both casts throw
                                                // if the items have other types.
                                                ArrayList Permiso = BuscarPermiso(FechaTemporal, EmpleadoI.ClaveEmpleado, false);
                                                Boolean Autorizado = (Boolean)Permiso[0];
                                                PermisoInfo PermisoI = (PermisoInfo)Permiso[1];
                                                // Both DateTime values are reassigned in either
                                                // branch, so the defaults from new DateTime() are
                                                // never compared.
                                                DateTime InicioActividadesEs = new DateTime();
                                                DateTime InicioActividadesReal = new DateTime();
                                                // The permission shift applies only when the flag is
                                                // true and a permission record came back. A true
                                                // flag without a record uses the plain expected
                                                // start.
                                                if (Autorizado && PermisoI != null)
                                                {
                                                    // An authorised permission moves the expected start
                                                    // later by its Duracion. For example, an expected
                                                    // start of 08:00 with a 30-minute permission becomes
                                                    // 08:30.
                                                    InicioActividadesEs = Convert.ToDateTime(RFI.Fecha.ToShortDateString() + " " + RFI.HoraInicio.AddMinutes(PermisoI.Duracion).ToShortTimeString());
                                                    InicioActividadesReal = RFI.Fecha;
                                                }
                                                else
                                                {
                                                    // The expected start joins RFI's date with the time
                                                    // of RFI.HoraInicio through culture-formatted
                                                    // strings. The short time pattern normally has no
                                                    // seconds, so any seconds in HoraInicio are dropped.
                                                    InicioActividadesEs = Convert.ToDateTime(RFI.Fecha.ToShortDateString() + " " + RFI.HoraInicio.ToShortTimeString());
                                                    InicioActividadesReal = RFI.Fecha;
                                                }
                                                // Lateness is only evaluated when the real clock-in
                                                // is at or after the expected start. An early
                                                // arrival only leads to the check for a missing end
                                                // of activities.
                                                if (DateTime.Compare(InicioActividadesEs, InicioActividadesReal) <= 0)
                                                {
                                                    DiferenciaFechas(InicioActividadesEs, InicioActividadesReal);
                                                    // MinutosIntermedios is a field set by the
                                                    // DiferenciaFechas call just above, so that call
                                                    // must stay in front of every read. A late arrival
                                                    // counts only if it reaches MinutosRetardo and there
                                                    // is no authorised permission.
                                                    if (MinutosIntermedios >= MinutosRetardo && !Autorizado)
                                                    {
                                                        // Lateness at or beyond MinutosFalta is reported as
                                                        // starting outside the allowed time. It is not added
                                                        // to the accumulated-lateness counter.
                                                        if (MinutosIntermedios >= MinutosFalta)
                                                        {
                                                            _Fila = new Fila();
                                                            _Fila.InicioX = 0;
                                                            _Fila.Tipo = Formato.Arial10Normal;
                                                            _Fila.Columnas.Add(_Fila.CrearColumna(FechaTemporal.ToLongDateString(), 0, Formato.Arial24Negrita));
                                                            _Fila.Columnas.Add(_Fila.CrearColumna(Motivo[3], 0, Formato.Arial24Negrita));
                                                            Filas.Add(_Fila);
                                                            _Fila.Dispose();
                                                            TotalRetardos++;
                                                        }
                                                        else
                                                        {
                                                            // For example, with MinutosRetardo 10 and
                                                            // MinutosFalta 30, a start 15 minutes late lands
                                                            // here: the end check runs and RetardosEmpleado
                                                            // grows. A start 40 minutes late takes the branch
                                                            // above, and one 5 minutes late skips both and only
                                                            // reaches the end check further down.
                                                            if (!ExisteFinActividades(RFI))
                                                            {
                                                                _Fila = new Fila();
                                                                _Fila.InicioX = 0;
                                                                _Fila.Tipo = Formato.Arial10Normal;
                                                                _Fila.Columnas.Add(_Fila.CrearColumna(FechaTemporal.ToLongDateString(), 0, Formato.Arial24Negrita));
                                                                _Fila.Columnas.Add(_Fila.CrearColumna(Motivo[1], 0, Formato.Arial24Negrita));
                                                                Filas.Add(_Fila);
                                                                _Fila.Dispose();
                                                                TotalRetardos++;
                                                            }
                                                            // RetardosEmpleado is declared inside the employee
                                                            // loop, so late arrivals never carry over from one
                                                            // employee to the next.
                                                            RetardosEmpleado++;
                                                            // The check uses equality and the counter is reset
                                                            // after each hit, so one "Retardos acumulados" row
                                                            // is added per RetardosFalta late arrivals. For
                                                            // example, with RetardosFalta 3, the 3rd and 6th
                                                            // late days each add a row. With 0 the count is
                                                            // never reached.
                                                            if (RetardosEmpleado == EmpleadoI.RetardosFalta)
                                                            {
                                                                _Fila = new Fila();
                                                                _Fila.InicioX = 0;
                                                                _Fila.Tipo = Formato.Arial10Normal;
                                                                _Fila.Columnas.Add(_Fila.CrearColumna(FechaTemporal.ToLongDateString(), 0, Formato.Arial24Negrita));
                                                                _Fila.Columnas.Add(_Fila.CrearColumna(Motivo[2], 0, Formato.Arial24Negrita));
                                                                Filas.Add(_Fila);
                                                                _Fila.Dispose();
                                                                RetardosEmpleado = 0;
                                                                TotalRetardos++;
                                                            }
                                                        }
                                                    }
                                                    else if (Autorizado)
                                                    {
                                                        // With an authorised permission, any minute past the
                                                        // shifted start is already reported, because the
                                                        // tolerance thresholds are not applied here.
                                                        if (MinutosIntermedios > 0)
                                                        {
                                                            _Fila = new Fila();
                                                            _Fila.InicioX = 0;
                                                            _Fila.Tipo = Formato.Arial10Normal;
                                                            _Fila.Columnas.Add(_Fila.CrearColumna(FechaTemporal.ToLongDateString(), 0, Formato.Arial24Negrita));
                                                            _Fila.Columnas.Add(_Fila.CrearColumna(Motivo[3], 0, Formato.Arial24Negrita));
                                                            Filas.Add(_Fila);
                                                            _Fila.Dispose();
                                                            // A late start with an authorised permission clears
                                                            // the accumulated-lateness counter, so the next
                                                            // block of late arrivals starts counting again from
                                                            // zero.
                                                            RetardosEmpleado = 0;
                                                            TotalRetardos++;
                                                        }
                                                        else if (!ExisteFinActividades(RFI))
                                                        {
                                                            _Fila = new Fila();
                                                            _Fila.InicioX = 0;
                                                            _Fila.Tipo = Formato.Arial10Normal;
                                                            _Fila.Columnas.Add(_Fila.CrearColumna(FechaTemporal.ToLongDateString(), 0, Formato.Arial24Negrita));
                                                            _Fila.Columnas.Add(_Fila.CrearColumna(Motivo[1], 0, Formato.Arial24Negrita));
                                                            Filas.Add(_Fila);
                                                            _Fila.Dispose();
                                                            TotalRetardos++;
                                                        }
                                                    }
                                                    else if (!ExisteFinActividades(RFI))
                                                    {
                                                        _Fila = new Fila();
                                                        _Fila.InicioX = 0;
                                                        _Fila.Tipo = Formato.Arial10Normal;
                                                        _Fila.Columnas.Add(_Fila.CrearColumna(FechaTemporal.ToLongDateString(), 0, Formato.Arial24Negrita));
                                                        _Fila.Columnas.Add(_Fila.CrearColumna(Motivo[1], 0, Formato.Arial24Negrita));
                                                        Filas.Add(_Fila);
                                                        _Fila.Dispose();
                                                        TotalRetardos++;
                                                    }
                                                }
                                                else if (!ExisteFinActividades(RFI))
                                                {
                                                    _Fila = new Fila();
                                                    _Fila.InicioX = 0;
                                                    _Fila.Tipo = Formato.Arial10Normal;
                                                    _Fila.Columnas.Add(_Fila.CrearColumna(FechaTemporal.ToLongDateString(), 0, Formato.Arial24Negrita));
                                                    _Fila.Columnas.Add(_Fila.CrearColumna(Motivo[1], 0, Formato.Arial24Negrita));
                                                    Filas.Add(_Fila);
                                                    _Fila.Dispose();
                                                    TotalRetardos++;
                                                }
                                            }
                                            else
                                            {
                                                // No clock-in on a working day counts as not
                                                // starting activities, unless BuscarPermiso returns
                                                // either an authorisation or a permission record.
                                                ArrayList Permiso = BuscarPermiso(FechaTemporal, EmpleadoI.ClaveEmpleado, true);
                                                // The day is reported only when the flag is false
                                                // and no permission record came back. For example, a
                                                // permission record returned with a false flag still
                                                // suppresses the row.
                                                if (!(Boolean)Permiso[0] && Permiso[1] == null)
                                                {
                                                    _Fila = new Fila();
                                                    _Fila.InicioX = 0;
                                                    _Fila.Tipo = Formato.Arial10Normal;
                                                    _Fila.Columnas.Add(_Fila.CrearColumna(FechaTemporal.ToLongDateString(), 0, Formato.Arial24Negrita));
                                                    _Fila.Columnas.Add(_Fila.CrearColumna(Motivo[0], 0, Formato.Arial24Negrita));
                                                    Filas.Add(_Fila);
                                                    _Fila.Dispose();
                                                    TotalRetardos++;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // On a non-working day, a type 4 sanction for that
                                            // exact date supplies the expected start, and the same
                                            // lateness rules as on working days are applied to it.
                                            SancionControl ControlSancion = new SancionControl();
                                            SancionInfo Sancion = new SancionInfo();
                                            Sancion.FechaCreacion = FechaTemporal;
                                            Sancion.FechaActualizacion = FechaTemporal;
                                            Sancion.ClaveEmpleado = EmpleadoI.ClaveEmpleado;
                                            Sancion.TipoSancion = 4;
                                            // No permission lookup is made on this path. A rest
                                            // day with no type 4 sanction adds no row at all.
                                            List<SancionInfo> SancionesD = ControlSancion.Cargar(Sancion);
                                            Sancion.Dispose();
                                            ControlSancion.Dispose();
                                            if (SancionesD.Count > 0)
                                            {
                                                RegistroInfo RFI = Registros.Find(registroI => registroI.Fecha.ToShortDateString().Equals(FechaTemporal.ToShortDateString()) && registroI.ClaveEmpleado == EmpleadoI.ClaveEmpleado);
                                                if (RFI != null)
                                                {
                                                    DateTime InicioActividadesEs = new DateTime();
                                                    InicioActividadesEs = Convert.ToDateTime(RFI.Fecha.ToShortDateString() + " " + SancionesD[0].HoraInicio.ToShortTimeString());
                                                    DateTime InicioActividadesReal = new DateTime();
                                                    InicioActividadesReal = RFI.Fecha;
                                                    // Unlike the working-day path, an early arrival on a
                                                    // sanctioned rest day adds no row, because this
                                                    // comparison has no else branch.
                                                    if (DateTime.Compare(InicioActividadesEs, InicioActividadesReal) <= 0)
                                                    {
                                                        DiferenciaFechas(InicioActividadesEs, InicioActividadesReal);
                                                        // The thresholds apply here without any permission
                                                        // check, so any start MinutosRetardo or more minutes
                                                        // late counts as late.
                                                        if (MinutosIntermedios >= MinutosRetardo)
                                                        {
                                                            if (MinutosIntermedios >= MinutosFalta)
                                                            {
                                                                _Fila = new Fila();
                                                                _Fila.InicioX = 0;
                                                                _Fila.Tipo = Formato.Arial10Normal;
                                                                _Fila.Columnas.Add(_Fila.CrearColumna(FechaTemporal.ToLongDateString(), 0, Formato.Arial24Negrita));
                                                                _Fila.Columnas.Add(_Fila.CrearColumna(Motivo[3], 0, Formato.Arial24Negrita));
                                                                Filas.Add(_Fila);
                                                                _Fila.Dispose();
                                                                TotalRetardos++;
                                                            }
                                                            else
                                                            {
                                                                if (!ExisteFinActividades(RFI))
                                                                {
                                                                    _Fila = new Fila();
                                                                    _Fila.InicioX = 0;
                                                                    _Fila.Tipo = Formato.Arial10Normal;
                                                                    _Fila.Columnas.Add(_Fila.CrearColumna(FechaTemporal.ToLongDateString(), 0, Formato.Arial24Negrita));
                                                                    _Fila.Columnas.Add(_Fila.CrearColumna(Motivo[1], 0, Formato.Arial24Negrita));
                                                                    Filas.Add(_Fila);
                                                                    _Fila.Dispose();
                                                                    TotalRetardos++;
                                                                }
                                                                RetardosEmpleado++;
                                                                if (RetardosEmpleado == EmpleadoI.RetardosFalta)
                                                                {
                                                                    _Fila = new Fila();
                                                                    _Fila.InicioX = 0;
                                                                    _Fila.Tipo = Formato.Arial10Normal;
                                                                    _Fila.Columnas.Add(_Fila.CrearColumna(FechaTemporal.ToLongDateString(), 0, Formato.Arial24Negrita));
                                                                    _Fila.Columnas.Add(_Fila.CrearColumna(Motivo[2], 0, Formato.Arial24Negrita));
                                                                    Filas.Add(_Fila);
                                                                    _Fila.Dispose();
                                                                    RetardosEmpleado = 0;
                                                                    TotalRetardos++;
                                                                }
                                                            }
                                                        }
                                                        else if (!ExisteFinActividades(RFI))
                                                        {
                                                            _Fila = new Fila();
                                                            _Fila.InicioX = 0;
                                                            _Fila.Tipo = Formato.Arial10Normal;
                                                            _Fila.Columnas.Add(_Fila.CrearColumna(FechaTemporal.ToLongDateString(), 0, Formato.Arial24Negrita));
                                                            _Fila.Columnas.Add(_Fila.CrearColumna(Motivo[1], 0, Formato.Arial24Negrita));
                                                            Filas.Add(_Fila);
                                                            _Fila.Dispose();
                                                            TotalRetardos++;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A sanctioned rest day with no clock entry is
                                                    // reported as no start recorded, just like a working
                                                    // day without a permission.
                                                    _Fila = new Fila();
                                                    _Fila.InicioX = 0;
                                                    _Fila.Tipo = Formato.Arial10Normal;
                                                    _Fila.Columnas.Add(_Fila.CrearColumna(FechaTemporal.ToLongDateString(), 0, Formato.Arial24Negrita));
                                                    _Fila.Columnas.Add(_Fila.CrearColumna(Motivo[0], 0, Formato.Arial24Negrita));
                                                    Filas.Add(_Fila);
                                                    _Fila.Dispose();
                                                    TotalRetardos++;
                                                }
                                            }
                                        }
                                        // For example, a range of three days runs the body three
                                        // times; the loop stops once FechaTemporal reaches
                                        // midnight after the end date. If the start date is after
                                        // the end date, the body still runs once, for the start
                                        // date.
                                        FechaTemporal = FechaTemporal.AddDays(1);
                                    } while (DateTime.Compare(DtpFechaFinAsistencia.Value.Date.AddDays(1), FechaTemporal) > 0);
                                }
                                // Each employee block closes with a spacer row, the total row with
                                // a 50-wide value cell, and another spacer row.
                                _Fila = new Fila();
                                _Fila.InicioX = 0;
                                _Fila.Tipo = Formato.Arial12Negrita;
                                Filas.Add(_Fila);
                                _Fila.Dispose();
                                _Fila = new Fila();
                                _Fila.InicioX = 0;
                                _Fila.Tipo = Formato.Mixta;
                                _Fila.Columnas.Add(_Fila.CrearColumna("Total de días no laborados :", 0, Formato.Arial11Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna(TotalRetardos.ToString(), 50, Formato.Arial11Normal));
                                Filas.Add(_Fila);
                                _Fila.Dispose();
                                _Fila = new Fila();
                                _Fila.InicioX = 0;
                                _Fila.Tipo = Formato.Arial12Negrita;
                                Filas.Add(_Fila);
                                _Fila.Dispose();
                            }
                            break;
                        #endregion
                        #region Detallado
                        // Detailed clock entries: the same employee loading as above, then every
                        // record in the range regardless of event type, grouped by employee under
                        // a four-column title row and a black line.
                        case "Detallado":
                            #region Variables locales
                            EmpleadoControl ControlEmpleadosDe = new EmpleadoControl();
                            List<EmpleadoInfo> EmpleadosDe = new List<EmpleadoInfo>();
                            #endregion
                            if (DgvListaEmpleados.RowCount != 0)
                            {
                                for (int i = 0; i < DgvListaEmpleados.RowCount; i++)
                                {
                                    EmpleadoInfo EmpleadoI = new EmpleadoInfo();
                                    EmpleadoI.ClaveEmpleado = short.Parse(DgvListaEmpleados.Rows[i].Cells["ClaveEmpleado"].Value.ToString());
                                    int ClaveSucursalEmpleado = new ConfiguracionGeneralControl().CargarLimiteSucursal();
                                    List<EmpleadoInfo> EmpleadosAuxiliar = ControlEmpleadosDe.Cargar(EmpleadoI, ClaveSucursalEmpleado);
                                    if (EmpleadosAuxiliar.Count > 0)
                                    {
                                        EmpleadosDe.Add(EmpleadosAuxiliar[0]);
                                        EmpleadosAuxiliar[0].Dispose();
                                    }
                                    EmpleadoI.Dispose();
                                }
                            }
                            else
                            {
                                EmpleadoInfo EmpleadoI = new EmpleadoInfo();
                                if (Properties.Settings.Default.Supervisor)
                                {
                                    EmpleadoI.ClaveSupervisor = Properties.Settings.Default.ClaveEmpleado;
                                }
                                int ClaveSucursalEmpleado = new ConfiguracionGeneralControl().CargarLimiteSucursal();
                                EmpleadosDe = ControlEmpleadosDe.Cargar(EmpleadoI, ClaveSucursalEmpleado);
                                EmpleadoI.Dispose();
                            }
                            ControlEmpleadosDe.Dispose();
                            #region Variables locales
                            RegistroControl ControlRegistrosDe;
                            List<RegistroInfo> RegistrosDe = new List<RegistroInfo>();
                            #endregion
                            if (EmpleadosDe.Count == 0)
                            {
                                Funcion.MensajeCronox("No se encontraron empleados en el sistema", MensajeTipoCronox.Alerta);
                                return;
                            }
                            DateTime FechaInicioDe = Convert.ToDateTime(DtpFechaInicioAsistencia.Value.ToShortDateString() + " 00:00:00");
                            DateTime FechaFinDe = Convert.ToDateTime(DtpFechaFinAsistencia.Value.ToShortDateString() + " 23:59:00");
                            foreach (EmpleadoInfo EmpleadoI in EmpleadosDe)
                            {
                                // No event type is set, so every kind of clock entry in the range
                                // is listed.
                                RegistroInfo Filtro = new RegistroInfo();
                                Filtro.ClaveEmpleado = EmpleadoI.ClaveEmpleado;
                                Filtro.JustificacionI.FechaHoraReal = FechaInicioDe;
                                Filtro.JustificacionI.FechaActualizacion = FechaFinDe;
                                ControlRegistrosDe = new RegistroControl();
                                List<RegistroInfo> RegistrosAuxiliar = ControlRegistrosDe.Cargar(Filtro);
                                Filtro.Dispose();
                                ControlRegistrosDe.Dispose();
                                foreach (RegistroInfo RegistroAuxiliar in RegistrosAuxiliar)
                                {
                                    RegistrosDe.Add(RegistroAuxiliar);
                                    RegistroAuxiliar.Dispose();
                                }
                            }
                            if (RegistrosDe.Count == 0)
                            {
                                Funcion.MensajeCronox("No se encontraron registros", MensajeTipoCronox.Alerta);
                                return;
                            }
                            int EmpleadoClaveTotalDe = 0;
                            foreach (RegistroInfo RegistroI in RegistrosDe)
                            {
                                // A header opens when the key changes. As with justifications,
                                // each employee's records stay together because they were appended
                                // one employee at a time. IndexOf finds the first equal record, so
                                // the leading spacer is skipped only for the very first one.
                                if (EmpleadoClaveTotalDe != RegistroI.ClaveEmpleado)
                                {
                                    // Every employee after the first is separated from the
                                    // previous one by a blank row, matching the layout of the
                                    // absence report.
                                    if (RegistrosDe.IndexOf(RegistroI) != 0)
                                    {
                                        _Fila = new Fila();
                                        _Fila.InicioX = 0;
                                        _Fila.Tipo = Formato.Arial12Negrita;
                                        Filas.Add(_Fila);
                                        _Fila.Dispose();
                                    }
                                    EmpleadoClaveTotalDe = RegistroI.ClaveEmpleado;
                                    _Fila = new Fila();
                                    _Fila.InicioX = 0;
                                    _Fila.Tipo = Formato.Mixta;
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Nombre del empleado :", 0, Formato.Arial11Negrita));
                                    _Fila.Columnas.Add(_Fila.CrearColumna(RegistroI.Nombre, 0, Formato.Arial11Normal));
                                    Filas.Add(_Fila);
                                    _Fila.Dispose();
                                    _Fila = new Fila();
                                    _Fila.InicioX = 0;
                                    _Fila.Tipo = Formato.Arial12Negrita;
                                    Filas.Add(_Fila);
                                    _Fila.Dispose();
                                    _Fila = new Fila();
                                    _Fila.InicioX = 0;
                                    _Fila.Tipo = Formato.Arial11Negrita;
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Fecha", 0, Formato.Arial24Negrita, 1));
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Tipo de evento", 0, Formato.Arial24Negrita, 1));
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Justificado", 0, Formato.Arial24Negrita, 1));
                                    _Fila.Columnas.Add(_Fila.CrearColumna("Motivo", 0, Formato.Arial24Negrita, 1));
                                    Filas.Add(_Fila);
                                    _Fila.Dispose();
                                    _Fila = new Fila();
                                    _Fila.Tipo = Formato.LineaNegra;
                                    Filas.Add(_Fila);
                                    _Fila.Dispose();
                                }
                                _Fila = new Fila();
                                _Fila.Tipo = Formato.Arial9Normal;
                                _Fila.InicioX = 0;
                                int TipoMarcadaAnterior = 0;
                                // As in the justifications report, type 4 entries are described
                                // using the previous record's event type.
                                if (RegistroI.TipoEvento == 4)
                                {
                                    TipoMarcadaAnterior = CargarRegistroAnterior(RegistroI.ClaveEmpleado, RegistroI) != null ? CargarRegistroAnterior(RegistroI.ClaveEmpleado, RegistroI).TipoEvento : 0;
                                }
                                // Each row shows the entry's date and time in the 12-hour format,
                                // its event text, Si or No from Justificacion, and the reason of
                                // the justification.
                                _Fila.Columnas.Add(_Fila.CrearColumna(RegistroI.Fecha.ToString("dd/MM/yyyy hh:mm tt"), 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna(Funcion.TextoEvento(RegistroI.TipoEvento, TipoMarcadaAnterior), 0, Formato.Arial24Negrita));
                                _Fila.Columnas.Add(_Fila.CrearColumna(RegistroI.Justificacion ? "Si" : "No", 0, Formato.Arial24Negrita, 1));
                                _Fila.Columnas.Add(_Fila.CrearColumna(RegistroI.JustificacionI.MotivoJustificacion, 0, Formato.Arial24Negrita));
                                Filas.Add(_Fila);
                                _Fila.Dispose();
                            }
                            break;
                        #endregion
                    }
                    // The rows collected in Filas go to the preview when the view button was pressed
                    // and to the CSV export otherwise. The early returns above skip this step.
                    if (((ToolStripButton)sender).Name == "TsbVerReporte")
                        new VistaPrevia(PtdDocumento, this).ShowDialog();
                    else
                        ExportarCsv();
                }
                else
                {
                    // ReiniciarToolTip receives TopFiltros by reference, so the call may replace
                    // the field's instance before it is reactivated.
                    Funcion.ReiniciarToolTip(ref TopFiltros);
                    TopFiltros.Active = true;
                    // The empty Show comes first, so the warning appears again even when the same
                    // text is already displayed.
                    TopFiltros.Show("", Contenedor, Contenedor.Width, Contenedor.Height / 2);
                    TopFiltros.Show("Por favor verifique las fechas", Contenedor, Contenedor.Width, Contenedor.Height / 2);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a parse error or a missing lookup result, is shown to the
                // user with its stack trace, and the export is abandoned.
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
            finally
            {
                // The cursor is restored on every exit path, including early returns and
                // exceptions.
                Cursor = Cursors.Default;
            }
        }
        #endregion
    }
}
