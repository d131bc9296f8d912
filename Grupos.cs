/*
 * Edits user groups and their per-module privilege flags. The combo box lists the groups, loaded
 * with their privileges, and a selection fills the name box and a grid that has one row per entry
 * of Modulos. Guardar turns that grid back into privilege records for GrupoControl.Guardar.
 * ClaveGrupo holds the key of the group on screen, and 0 means a new group; the duplicate-name
 * check, Editar and Eliminar all depend on it. Each save or delete reloads the list and resets the
 * form through TsbNuevo_Click, which leaves Guardar disabled until Nuevo or Editar is clicked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PribeZa
{
    /// <summary>
    /// Grupos de usuarios y sus privilegios por módulo (GrupoControl, PrivilegiosControl). The
    /// modules are the names FuncionesCronox.Restricciones derives from the main window's menu
    /// items, plus "Reloj" for the time clock.
    /// </summary>
    public partial class Grupos : Form
    {
        /// <summary>
        /// Sets the order of the grid rows. The list saved for a group has one entry per module
        /// here, so privileges for a module that is not in this array are neither shown nor sent on
        /// save.
        /// </summary>
        public static readonly string[] Modulos = {
            "Horarios", "Empleados", "Bonificaciones", "AsistenteH", "CambiarHorarios", "PermisosMasivos", "SancionesMasivas",
            "Grupos", "Usuarios", "Percepciones", "Deducciones", "TablaImpuestos", "Plantillas", "Nominas", "GenerarNomina",
            "Dispositivos", "Bitacora", "DescargarDesdeArchivo", "Permisos", "Sanciones", "Justificaciones", "Editor",
            "RAsistencia", "RInasistencia", "RInasistenciaD", "RDetallado", "RBitacora", "REmpleados", "RHorarios", "RGrupos",
            "RUsuarios", "RPermisos", "RSanciones", "RJustificaciones", "RBonificaciones", "RDiasFeriados", "PreNomina",
            "Nomina", "Actas", "ConteoPersonas", "CambiarContrasena", "CambiarColores", "ConfiguracionGeneral", "DiasFeriados",
            "CambiarConexion", "Sucursales", "RespadosBaseDatos", "Exportar", "RExportar", "Reloj" };

        private FuncionesCronox Funcion = new FuncionesCronox();
        private List<GrupoInfo> GruposCargados = new List<GrupoInfo>();
        /// <summary>
        /// Key of the group on screen; 0 means none is loaded or a new one is being entered.
        /// </summary>
        private Int16 ClaveGrupo = 0;

        public Grupos()
        {
            InitializeComponent();
            Funcion.CambiarColores(this);
        }

        private void Grupos_Load(object sender, EventArgs e)
        {
            Funcion.Restricciones(this, "Grupos");
            RefrescarDatos();
        }

        private void RefrescarDatos()
        {
            try
            {
                // Privileges come with each group, so a selection needs no further query.
                // GruposCargados and the combo items are filled in the same order, and the
                // selection handler relies on item i being GruposCargados[i].
                GruposCargados = new GrupoControl().Cargar(new GrupoInfo { CargarPrivilegios = 1 });
                DdlGrupos.Items.Clear();
                foreach (GrupoInfo Grupo in GruposCargados)
                    DdlGrupos.Items.Add(Grupo.Nombre);
                // A null sender resets the form but leaves Guardar disabled, unlike a real click
                // on Nuevo.
                TsbNuevo_Click(null, null);
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        /// <summary>
        /// One row per module with the group's privileges ticked; a module the group has no row for
        /// starts unticked.
        /// </summary>
        private void MostrarPrivilegios(List<PrivilegiosInfo> privilegios)
        {
            DgvPrivilegios.Rows.Clear();
            foreach (string Modulo in Modulos)
            {
                // Matches the exact module name and takes the first row if the group has several
                // for one module.
                PrivilegiosInfo P = privilegios.Find(p => p.Modulo == Modulo) ?? new PrivilegiosInfo();
                DgvPrivilegios.Rows.Add(Modulo, P.Visualizar == 1, P.Crear == 1, P.Modificar == 1, P.Eliminar == 1, P.VerReporte == 1, P.ExportarExcel == 1, P.Cancelar == 1, P.Timbrar == 1);
            }
        }

        private void DdlGrupos_SelectedIndexChanged(object sender, EventArgs e)
        {
            // TsbNuevo_Click sets SelectedIndex to -1, which raises this event too; this guard
            // makes that call a no-op.
            if (DdlGrupos.SelectedIndex < 0)
                return;
            // Selecting a group only displays it; Guardar stays off until Editar is clicked.
            TsbGuardar.Enabled = false;
            GrupoInfo Grupo = GruposCargados[DdlGrupos.SelectedIndex];
            ClaveGrupo = Grupo.ClaveGrupo;
            TxtNombre.Text = Grupo.Nombre;
            MostrarPrivilegios(Grupo.Privilegios);
        }

        private void TsbNuevo_Click(object sender, EventArgs e)
        {
            ClaveGrupo = 0;
            DdlGrupos.SelectedIndex = -1;
            TxtNombre.Text = string.Empty;
            MostrarPrivilegios(new List<PrivilegiosInfo>());
            // sender is null only when this is called from RefrescarDatos, so a reload ends with
            // Guardar disabled, while a user's click enables it.
            TsbGuardar.Enabled = sender != null;
        }

        /// <summary>
        /// As in the other catalogues, Guardar waits for Nuevo or Editar, which the group's privileges show.
        /// </summary>
        private void TsbEditar_Click(object sender, EventArgs e)
        {
            // With no group loaded (ClaveGrupo 0), Editar disables Guardar.
            TsbGuardar.Enabled = ClaveGrupo != 0;
        }

        private static short Marcado(DataGridViewRow renglon, string columna)
        {
            // Convert.ToBoolean turns a null cell into false, so any unticked cell is stored as 0.
            return (short)(Convert.ToBoolean(renglon.Cells[columna].Value) ? 1 : 0);
        }

        private void TsbGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits a check box still in edit mode; otherwise the last click would be
                // missing from the cell's Value.
                DgvPrivilegios.EndEdit();
                string Nombre = TxtNombre.Text.Trim();
                if (Nombre == string.Empty)
                {
                    Funcion.MensajeCronox("Por favor ingrese el nombre del grupo.", MensajeTipoCronox.Alerta);
                    return;
                }
                // Uses an exact, case-sensitive comparison against the cached list and skips the
                // group being edited. For example, editing key 3, named Ventas, and saving it as
                // Ventas finds only key 3, so the save goes ahead.
                if (GruposCargados.Exists(g => g.Nombre == Nombre && g.ClaveGrupo != ClaveGrupo))
                {
                    Funcion.MensajeCronox("Ya existe un grupo con ese nombre.", MensajeTipoCronox.Alerta);
                    return;
                }
                GrupoInfo Grupo = new GrupoInfo { ClaveGrupo = ClaveGrupo, Nombre = Nombre, NombreUsuarioCreo = Properties.Settings.Default.NombreUsuario };
                Grupo.Privilegios = new List<PrivilegiosInfo>();
                // Rebuilds the whole privilege list from the grid, one record per row with each
                // flag as 1 or 0; each record carries ClaveGrupo, which is 0 for a new group.
                foreach (DataGridViewRow Renglon in DgvPrivilegios.Rows)
                    Grupo.Privilegios.Add(new PrivilegiosInfo
                    {
                        ClaveGrupo = ClaveGrupo,
                        Modulo = Renglon.Cells["Modulo"].Value.ToString(),
                        Visualizar = Marcado(Renglon, "Visualizar"),
                        Crear = Marcado(Renglon, "Crear"),
                        Modificar = Marcado(Renglon, "Modificar"),
                        Eliminar = Marcado(Renglon, "Eliminar"),
                        VerReporte = Marcado(Renglon, "VerReporte"),
                        ExportarExcel = Marcado(Renglon, "ExportarExcel"),
                        Cancelar = Marcado(Renglon, "Cancelar"),
                        Timbrar = Marcado(Renglon, "Timbrar")
                    });
                new GrupoControl().Guardar(Grupo);
                Funcion.MensajeCronox("Se ha guardado con éxito el grupo.", MensajeTipoCronox.Información);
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
                // Three checks run in order: a group must be loaded, no user may belong to it
                // (users are looked up by the name in TxtNombre), and the user must confirm.
                if (ClaveGrupo == 0)
                {
                    Funcion.MensajeCronox("Debes seleccionar el grupo", MensajeTipoCronox.Alerta);
                }
                else if (new UsuarioControl().Cargar(new UsuarioInfo { NombreGrupo = TxtNombre.Text }).Count > 0)
                {
                    Funcion.MensajeCronox("No es posible eliminar un grupo que tiene usuarios.", MensajeTipoCronox.Alerta);
                }
                else if (Funcion.MensajeCronox("¿Realmente desea eliminar el registro?", MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                {
                    new GrupoControl().Borrar(new GrupoInfo { ClaveGrupo = ClaveGrupo });
                    Funcion.MensajeCronox("Se ha eliminado con éxito el grupo.", MensajeTipoCronox.Información);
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
            new Filtros("Grupos", true).ShowDialog(this);
        }

        private void TsbSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
