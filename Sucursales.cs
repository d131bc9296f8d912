/*
 * Loads every branch into a read-only grid, copies the selected row into the text boxes, and
 * saves, deletes or tests a connection from those boxes. ClaveSucursal holds the key of the branch
 * on screen, and 0 means a new branch; selection, Nuevo, Editar, Guardar and Eliminar all read or
 * set it. Cargando silences SelectionChanged while the grid is refilled. Each successful save or
 * delete reloads the grid and clears the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PribeZa
{
    /// <summary>
    /// Catálogo de sucursales: each branch's database connection (SucursalesControl). The password
    /// is stored encrypted with the key the login (ValidarUsuario) decrypts it with, and a new
    /// branch is refused once the licence's branch limit is reached.
    /// </summary>
    public partial class Sucursales : Form
    {
        private FuncionesCronox Funcion = new FuncionesCronox();
        /// <summary>
        /// Set to true only while RefrescarDatos adds rows, so that each added row does not load
        /// itself into the boxes.
        /// </summary>
        private bool Cargando = false;
        /// <summary>
        /// Holds 0 for no selection or a new branch; otherwise it holds the hidden Clave of the
        /// loaded row.
        /// </summary>
        private Int16 ClaveSucursal = 0;

        public Sucursales()
        {
            InitializeComponent();
            Funcion.CambiarColores(this);
        }

        private void Sucursales_Load(object sender, EventArgs e)
        {
            Funcion.Restricciones(this, "Sucursales");
            RefrescarDatos();
        }

        private string Cifrar(string texto)
        {
            // Cifrar and Descifrar must pass identical arguments, or passwords that are already
            // stored can no longer be read back.
            return Funcion.Encriptar(texto, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "sha1", 2, "IV_PLACEHOLDER16", 256);
        }

        private string Descifrar(string texto)
        {
            // An empty stored value returns empty without being passed to Desencriptar.
            return texto == string.Empty ? string.Empty : Funcion.Desencriptar(texto, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "sha1", 2, "IV_PLACEHOLDER16", 256);
        }

        private void RefrescarDatos()
        {
            try
            {
                Cargando = true;
                DgvSucursales.Rows.Clear();
                // Cargar receives an empty name. The encrypted password and the key go into the
                // hidden Contrasena and Clave columns.
                foreach (SucursalesInfo S in new SucursalesControl().Cargar(new SucursalesInfo { NombreSucursal = string.Empty }))
                    DgvSucursales.Rows.Add(S.Clave, S.NombreSucursal, S.NombreServidor, S.NombreBaseDatos, S.Puerto, S.NombreUsuario, S.Contrasenia);
                Cargando = false;
                // A null sender clears the form but leaves Guardar disabled.
                TsbNuevo_Click(null, null);
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private void DgvSucursales_SelectionChanged(object sender, EventArgs e)
        {
            // This ignores changes raised during a refill and the empty selection that
            // ClearSelection leaves.
            if (Cargando || DgvSucursales.SelectedRows.Count != 1)
                return;
            // Loading a row disables Guardar; the user must press Editar before saving changes to
            // it.
            TsbGuardar.Enabled = false;
            DataGridViewRow Renglon = DgvSucursales.SelectedRows[0];
            // Int16.Parse throws if a Clave exceeds 32767.
            ClaveSucursal = Int16.Parse(Renglon.Cells["Clave"].Value.ToString());
            TxtNombreSucursal.Text = Renglon.Cells["Nombre"].Value.ToString();
            TxtServidor.Text = Renglon.Cells["Servidor"].Value.ToString();
            TxtBaseDatos.Text = Renglon.Cells["BaseDatos"].Value.ToString();
            TxtPuerto.Text = Renglon.Cells["Puerto"].Value.ToString();
            TxtUsuario.Text = Renglon.Cells["Usuario"].Value.ToString();
            TxtContrasena.Text = Descifrar(Renglon.Cells["Contrasena"].Value.ToString());
        }

        private void TsbNuevo_Click(object sender, EventArgs e)
        {
            ClaveSucursal = 0;
            foreach (TextBox Caja in new TextBox[] { TxtNombreSucursal, TxtServidor, TxtBaseDatos, TxtUsuario, TxtContrasena })
                Caja.Text = string.Empty;
            TxtPuerto.Text = "3306";
            DgvSucursales.ClearSelection();
            // Only a real click, with a non-null sender, enables Guardar for a new branch.
            TsbGuardar.Enabled = sender != null;
        }

        /// <summary>
        /// As in the other catalogues, Guardar waits for Nuevo or Editar, which the group's privileges show.
        /// </summary>
        private void TsbEditar_Click(object sender, EventArgs e)
        {
            // With no row loaded (ClaveSucursal 0), Editar disables Guardar instead of enabling
            // it.
            TsbGuardar.Enabled = ClaveSucursal != 0;
        }

        private string CadenaConexion()
        {
            // All fields except the password are trimmed; the password is used exactly as typed
            // and unencrypted.
            return "server=" + TxtServidor.Text.Trim() + "; user id=" + TxtUsuario.Text.Trim() + "; password=" + TxtContrasena.Text + "; database=" + TxtBaseDatos.Text.Trim() + "; port=" + TxtPuerto.Text.Trim() + ";";
        }

        private void TsbGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                int Puerto;
                // Only the name, the server and a numeric port are required; the database, user
                // and password may be empty. TryParse accepts surrounding spaces, so " 3306 "
                // passes.
                if (TxtNombreSucursal.Text.Trim() == string.Empty || TxtServidor.Text.Trim() == string.Empty || !int.TryParse(TxtPuerto.Text, out Puerto))
                {
                    Funcion.MensajeCronox("Por favor ingrese el nombre, el servidor y un puerto numérico.", MensajeTipoCronox.Alerta);
                    return;
                }
                SucursalesControl Control = new SucursalesControl();
                List<SucursalesInfo> Existentes = Control.Comparar(new SucursalesInfo());
                // A duplicate is a branch with the same trimmed, case-sensitive name but a
                // different Clave, so a branch can be saved again under its own name.
                if (Existentes.Exists(s => s.NombreSucursal == TxtNombreSucursal.Text.Trim() && s.Clave != ClaveSucursal))
                {
                    Funcion.MensajeCronox("Ya existe una sucursal con ese nombre.", MensajeTipoCronox.Alerta);
                    return;
                }
                // The licence limit applies only to new branches. With a limit of 3 and 3 branches
                // already saved, a new one is refused, but editing still works.
                if (ClaveSucursal == 0 && Existentes.Count >= new ConfiguracionGeneralControl().CargarLimiteSucursal())
                {
                    Funcion.MensajeCronox("Se ha alcanzado el número de sucursales que permite su licencia.", MensajeTipoCronox.Alerta);
                    return;
                }
                // Operacion is 0 to insert and 1 to update. The port is saved from the parsed
                // number, so "03306" is stored as "3306".
                Control.Guardar(new SucursalesInfo
                {
                    Clave = ClaveSucursal,
                    NombreSucursal = TxtNombreSucursal.Text.Trim(),
                    NombreServidor = TxtServidor.Text.Trim(),
                    NombreBaseDatos = TxtBaseDatos.Text.Trim(),
                    Puerto = Puerto.ToString(),
                    NombreUsuario = TxtUsuario.Text.Trim(),
                    Contrasenia = Cifrar(TxtContrasena.Text),
                    Operacion = ClaveSucursal == 0 ? 0 : 1
                });
                Funcion.MensajeCronox("Se ha guardado con éxito la sucursal.", MensajeTipoCronox.Información);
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
                // There is nothing to delete when no row is loaded or after Nuevo.
                if (ClaveSucursal == 0)
                {
                    Funcion.MensajeCronox("Debes seleccionar la sucursal", MensajeTipoCronox.Alerta);
                }
                else if (Funcion.MensajeCronox("¿Realmente desea eliminar el registro?", MensajeTipoCronox.Pregunta) == DialogResult.Yes)
                {
                    new SucursalesControl().Borrar(new SucursalesInfo { Clave = ClaveSucursal });
                    Funcion.MensajeCronox("Se ha eliminado con éxito la sucursal.", MensajeTipoCronox.Información);
                    RefrescarDatos();
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private void TsbProbar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // This tests the values typed in the boxes, not the stored row, so a connection
                // can be checked before it is saved.
                new AccesoBaseDatosControl().ProbarConexion(CadenaConexion(), 0);
                Funcion.MensajeCronox("La conexión fue exitosa.", MensajeTipoCronox.Información);
            }
            catch (Exception)
            {
                // Any exception is reported only as a failed connection; its message is not shown.
                Funcion.MensajeCronox("La conexión no fue exitosa.", MensajeTipoCronox.Alerta);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void TsbSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
