/*
 * Maintains the list of time clocks. DispositivosControl loads every device into Lista and the
 * grid, the selected row is copied into the edit controls, and saving or deleting goes back
 * through the same controller before the list is reloaded. The field ClaveDispositivo holds the
 * state the toolbar handlers share: 0 means a new record, and any other value is the key of the
 * selected device. The connection text is decrypted when a device is selected and encrypted again
 * on save. Other toolbar buttons talk to the readers through DescargarRegistros.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PribeZa
{
    /// <summary>
    /// Dispositivos: the clocks the punches are downloaded from (DispositivosControl). The
    /// connection to an outside event database is stored encrypted, as the download decrypts it.
    /// </summary>
    public partial class Dispositivos : Form
    {
        private FuncionesCronox Funcion = new FuncionesCronox();
        /// <summary>
        /// Grid rows are added in Lista order, so a selected row index is also an index into Lista.
        /// Any reordering of the grid alone would break that mapping.
        /// </summary>
        private List<DispositivosInfo> Lista = new List<DispositivosInfo>();
        /// <summary>
        /// 0 stands for a new record or no selection. SelectionChanged sets it, and TsbNuevo_Click
        /// resets it.
        /// </summary>
        private int ClaveDispositivo;

        public Dispositivos()
        {
            InitializeComponent();
            Funcion.CambiarColores(this);
        }

        private void Dispositivos_Load(object sender, EventArgs e)
        {
            Funcion.Restricciones(this, "Dispositivos");
            // Resets the edit controls and the key to a new record before the list is filled.
            TsbNuevo_Click(sender, e);
            Cargar();
        }

        private void Cargar()
        {
            try
            {
                // Replaces Lista and rebuilds the grid from it in the same order. ClearSelection
                // then leaves no row chosen.
                Lista = new DispositivosControl().Cargar(new DispositivosInfo());
                DgvDispositivos.Rows.Clear();
                foreach (DispositivosInfo Dispositivo in Lista)
                    DgvDispositivos.Rows.Add(Dispositivo.ClaveDispositivo, Dispositivo.Clave, Dispositivo.Nombre, Dispositivo.Tipo, Dispositivo.Ip);
                DgvDispositivos.ClearSelection();
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private void DgvDispositivos_SelectionChanged(object sender, EventArgs e)
        {
            // While rows are cleared or the selection is removed, no single row is selected, so
            // the edit fields keep their current values.
            if (DgvDispositivos.SelectedRows.Count != 1)
                return;
            DispositivosInfo Dispositivo = Lista[DgvDispositivos.SelectedRows[0].Index];
            ClaveDispositivo = Dispositivo.ClaveDispositivo;
            TxtNombre.Text = Dispositivo.Nombre;
            // Clave is a double in the info but a decimal in the NumericUpDown. A stored value
            // outside the control's Minimum..Maximum throws ArgumentOutOfRangeException here, and
            // the same holds for the other numeric and date controls below.
            NudClave.Value = (decimal)Dispositivo.Clave;
            DdlTipo.SelectedItem = Dispositivo.Tipo;
            TxtIp.Text = Dispositivo.Ip;
            NudAcceso.Value = Dispositivo.Acceso;
            CbxActivo.Checked = Dispositivo.Status == 1;
            // An empty stored value stays empty without decrypting. Otherwise it is decrypted with
            // exactly the arguments TsbGuardar_Click passes to Encriptar, so both calls must
            // change together or saved connections can no longer be read.
            TxtDatosConexion.Text = Dispositivo.DatosConexion == string.Empty ? string.Empty : new Funciones().Desencriptar(Dispositivo.DatosConexion, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "sha1", 2, "INITVECTOR_16CHR", 256);
            // ManejadorBD is an index into DdlManejadorBD; saving stores SelectedIndex back as a
            // short.
            DdlManejadorBD.SelectedIndex = Dispositivo.ManejadorBD;
            NudSegundosRegistro.Value = Dispositivo.SegundosRegistro;
            CbxGenerarEmpleado.Checked = Dispositivo.GenerarEmpleado;
            CbxEliminarRegistros.Checked = Dispositivo.EliminarRegistros == 1;
            DtpFechaEliminar.Value = Dispositivo.FechaEliminar;
        }

        private void TsbNuevo_Click(object sender, EventArgs e)
        {
            // With key 0, the duplicate check in TsbGuardar_Click compares against every device,
            // and the saved info carries key 0.
            ClaveDispositivo = 0;
            DgvDispositivos.ClearSelection();
            TxtNombre.Text = TxtIp.Text = TxtDatosConexion.Text = string.Empty;
            // The chained assignment sets all three numeric boxes to 0.
            NudClave.Value = NudAcceso.Value = NudSegundosRegistro.Value = 0;
            DdlTipo.SelectedIndex = DdlManejadorBD.SelectedIndex = 0;
            CbxActivo.Checked = true;
            CbxGenerarEmpleado.Checked = CbxEliminarRegistros.Checked = false;
            DtpFechaEliminar.Value = DateTime.Today;
        }

        private void TsbGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                if (TxtNombre.Text.Trim() == string.Empty)
                {
                    Funcion.MensajeCronox("Por favor ingrese el nombre del dispositivo", MensajeTipoCronox.Alerta);
                    return;
                }
                // The device number must be unique among the other devices in the last loaded
                // Lista. For example, if the device being edited has key 5 and number 3, it may
                // keep number 3. Choosing 3 for a new device (key 0) is rejected.
                if (Lista.Exists(Otro => Otro.Clave == (double)NudClave.Value && Otro.ClaveDispositivo != ClaveDispositivo))
                {
                    Funcion.MensajeCronox("Ya existe un dispositivo con ese número", MensajeTipoCronox.Alerta);
                    return;
                }
                // Every control is copied into the info. Status and EliminarRegistros become 1 or
                // 0, GenerarEmpleado stays a bool, the connection text is encrypted unless empty,
                // and the deletion date drops its time part.
                new DispositivosControl().Guardar(new DispositivosInfo
                {
                    ClaveDispositivo = ClaveDispositivo,
                    Clave = (double)NudClave.Value,
                    Nombre = TxtNombre.Text,
                    Tipo = DdlTipo.Text,
                    Ip = TxtIp.Text,
                    Acceso = (int)NudAcceso.Value,
                    Status = CbxActivo.Checked ? 1 : 0,
                    DatosConexion = TxtDatosConexion.Text == string.Empty ? string.Empty : new Funciones().Encriptar(TxtDatosConexion.Text, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "sha1", 2, "INITVECTOR_16CHR", 256),
                    ManejadorBD = (short)DdlManejadorBD.SelectedIndex,
                    SegundosRegistro = (int)NudSegundosRegistro.Value,
                    GenerarEmpleado = CbxGenerarEmpleado.Checked,
                    EliminarRegistros = CbxEliminarRegistros.Checked ? 1 : 0,
                    FechaEliminar = DtpFechaEliminar.Value.Date
                });
                Funcion.MensajeCronox("Se ha guardado con éxito el dispositivo.", MensajeTipoCronox.Información);
                // The list is reloaded first so that it holds the saved device; only then are the
                // fields and the key reset to a new record.
                Cargar();
                TsbNuevo_Click(sender, e);
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private void TsbEliminar_Click(object sender, EventArgs e)
        {
            // A key of 0 means no device is loaded in the fields, so there is nothing to delete.
            if (ClaveDispositivo == 0)
            {
                Funcion.MensajeCronox("Debes seleccionar el dispositivo", MensajeTipoCronox.Alerta);
                return;
            }
            // Any answer other than Yes cancels the deletion.
            if (Funcion.MensajeCronox("¿Desea eliminar el dispositivo?", MensajeTipoCronox.Pregunta) != DialogResult.Yes)
                return;
            new DispositivosControl().Borrar(new DispositivosInfo { ClaveDispositivo = ClaveDispositivo });
            Cargar();
            TsbNuevo_Click(sender, e);
        }

        /// <summary>
        /// Descarga los registros de todos los dispositivos activos (DescargarRegistros); sus
        /// errores quedan en la bitácora del dispositivo.
        /// </summary>
        private void TsbDescargar_Click(object sender, EventArgs e)
        {
            // The wait cursor stays on until ExtraerRegistrosLector returns, and the message
            // follows after it.
            Cursor = Cursors.WaitCursor;
            // The download takes the folder before the path's last "\\" for each device's history.
            new DescargarRegistros().ExtraerRegistrosLector(false, Application.StartupPath + "\\", new zkemkeeper.CZKEMClass());
            Cursor = Cursors.Default;
            Funcion.MensajeCronox("Se han descargado los registros de los dispositivos. Consulte la Bitácora del Dispositivo por si hubo errores.", MensajeTipoCronox.Información);
        }

        /// <summary>El dispositivo seleccionado, si es un lector tc300 o tc350, los que se conectan desde aquí.</summary>
        private DispositivosInfo LectorTC()
        {
            // The lookup uses the stored key, not the grid row, so it matches what the fields
            // show. With key 0 it normally finds nothing and shows the alert. The type comparison
            // is case-sensitive.
            DispositivosInfo Dispositivo = Lista.Find(Otro => Otro.ClaveDispositivo == ClaveDispositivo);
            if (Dispositivo == null || !(Dispositivo.Tipo.Equals("tc300") || Dispositivo.Tipo.Equals("tc350")))
            {
                Funcion.MensajeCronox("Debes seleccionar un lector tc300 o tc350", MensajeTipoCronox.Alerta);
                return null;
            }
            return Dispositivo;
        }

        private bool Conectar(DispositivosInfo Dispositivo)
        {
            // Connects by device number and IP. On failure it shows the alert and returns false so
            // callers stop.
            if (new DescargarRegistros().Conectar(Dispositivo.Clave, Dispositivo.Ip))
                return true;
            Funcion.MensajeCronox("No se ha podido establecer comunicación con el dispositivo. Por favor verifique.", MensajeTipoCronox.Alerta);
            return false;
        }

        private void TsbConectar_Click(object sender, EventArgs e)
        {
            DispositivosInfo Dispositivo = LectorTC();
            if (Dispositivo != null && Conectar(Dispositivo))
                Funcion.MensajeCronox("Se ha establecido la conexión con el dispositivo.", MensajeTipoCronox.Información);
        }

        private void TsbDesconectar_Click(object sender, EventArgs e)
        {
            DispositivosInfo Dispositivo = LectorTC();
            if (Dispositivo == null)
                return;
            // Disconnects by device number without first checking that a connection is open.
            new DescargarRegistros().Desconectar(Dispositivo.Clave);
            Funcion.MensajeCronox("Se ha cerrado la conexión con el dispositivo.", MensajeTipoCronox.Información);
        }

        /// <summary>Envía al lector seleccionado los empleados activos y sus huellas.</summary>
        private void TsbEnviar_Click(object sender, EventArgs e)
        {
            DispositivosInfo Dispositivo = LectorTC();
            // Because of short-circuit evaluation, Conectar only runs once a tc300 or tc350 reader
            // has been found.
            if (Dispositivo == null || !Conectar(Dispositivo))
                return;
            DescargarRegistros Descarga = new DescargarRegistros();
            // For each active employee, the user record is sent before its fingerprints.
            foreach (EmpleadoInfo Empleado in new EmpleadoControl().Cargar(new EmpleadoInfo { EstadoEmpresa = "Activo" }))
            {
                Descarga.EnviarUsuarios(Dispositivo.Clave, Empleado.Nombre, Empleado.Password, Empleado.NumeroEmpleado);
                Descarga.EnviarHuellas(Dispositivo.Clave, Empleado.ClaveEmpleado, Empleado.NumeroEmpleado);
            }
            // Closes the connection that Conectar opened above, once every employee has been sent.
            Descarga.Desconectar(Dispositivo.Clave);
            Funcion.MensajeCronox("Se han enviado los usuarios y sus huellas al dispositivo.", MensajeTipoCronox.Información);
        }

        /// <summary>Respalda en la base de datos los usuarios y las huellas de todos los lectores.</summary>
        private void TsbRespaldar_Click(object sender, EventArgs e)
        {
            new DescargarRegistros().CrearRespaldos();
            Funcion.MensajeCronox("Se han respaldado los usuarios y las huellas de los dispositivos. Consulte la Bitácora del Dispositivo por si hubo errores.", MensajeTipoCronox.Información);
        }

        private void TsbSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
