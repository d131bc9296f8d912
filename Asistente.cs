/*
 * Enrols fingerprints. On load the form lists active employees and opens one of three reader
 * kinds; Capturar then starts an asynchronous capture. The reader's callback runs on the reader's
 * thread, builds a TemplateInfo and passes it to Capturar, which moves to the UI thread and stores
 * it in Capturada. Guardar stamps that template with the chosen employee, finger index and reader
 * type, then saves it. Eliminar removes the grid's selected row by its hidden Clave. Of Scanner,
 * Evolucion and LectorDP, only the one that matches Tipo is set by AbrirLector, and DetenerCaptura
 * and the closing handler check each for null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DPUruNet;
using Suprema;

namespace PribeZa
{
    /// <summary>
    /// Asistente de Huella: captures a finger of an employee with the reader the configuration
    /// names (Settings.TipoLector) and saves its template (TemplateControl), one per employee,
    /// finger and reader. The time clock passes its open sensor (and BioMini's scanner manager).
    /// </summary>
    public partial class Asistente : Form
    {
        private FuncionesCronox Funcion = new FuncionesCronox();
        /// <summary>
        /// True when the caller already opened the reader. AbrirLector then skips init/open, and
        /// closing leaves the manager or sensor open.
        /// </summary>
        private bool SensorAbierto;
        private TipoLector Tipo;
        private UFScannerManager ScannerManager;
        private UFScanner Scanner;
        private EvolucionDotNet Evolucion;
        /// <summary>
        /// Holding the delegate in a field keeps it reachable by the garbage collector while native
        /// code may still call it.
        /// </summary>
        private EvolucionDotNet.ATCallbackProc AvisoBiopod;
        private Reader LectorDP;
        /// <summary>
        /// Same order as the DdlEmpleados items, so a combo index is also an index into this list.
        /// </summary>
        private List<EmpleadoInfo> Empleados = new List<EmpleadoInfo>();
        /// <summary>
        /// Last captured template waiting for Guardar; null when there is none.
        /// </summary>
        private TemplateInfo Capturada;

        /// <summary>
        /// Reader type comes from the saved settings, and the sensor counts as not yet open.
        /// </summary>
        public Asistente()
            : this(false, (TipoLector)Properties.Settings.Default.TipoLector)
        {
        }

        public Asistente(bool sensorAbierto, TipoLector tipoLector)
            : this(sensorAbierto, tipoLector, null)
        {
        }

        /// <summary>
        /// scannerManager may be null; for BioMini, AbrirLector then creates its own.
        /// </summary>
        public Asistente(bool sensorAbierto, TipoLector tipoLector, UFScannerManager scannerManager)
        {
            InitializeComponent();
            SensorAbierto = sensorAbierto;
            Tipo = tipoLector;
            ScannerManager = scannerManager;
            Funcion.CambiarColores(this);
        }

        private void Asistente_Load(object sender, EventArgs e)
        {
            try
            {
                Funcion.Restricciones(this, "AsistenteH");
                // Loaded with an EstadoEmpresa filter of Activo; each item is "number - name".
                Empleados = new EmpleadoControl().Cargar(new EmpleadoInfo { EstadoEmpresa = "Activo" });
                foreach (EmpleadoInfo Empleado in Empleados)
                    DdlEmpleados.Items.Add(Empleado.NumeroEmpleado + " - " + Empleado.Nombre);
                // Selecting the first finger means Guardar always has a finger index. No employee
                // is selected yet, so the grid stays empty until one is picked.
                DdlDedo.SelectedIndex = 0;
                // On failure only Capturar is disabled; the grid and Eliminar still work.
                if (!AbrirLector())
                {
                    TsbCapturar.Enabled = false;
                    Funcion.MensajeCronox("No se puede establecer comunicación con el sensor", MensajeTipoCronox.Alerta);
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        /// <summary>Opens the reader, unless the time clock has it open already.</summary>
        private bool AbrirLector()
        {
            switch (Tipo)
            {
                case TipoLector.BioMini:
                    // Reuses the time clock's manager when one was passed in.
                    if (ScannerManager == null)
                        ScannerManager = new UFScannerManager(this);
                    // With SensorAbierto the manager is already initialised, so Init is skipped
                    // and the first scanner is taken directly.
                    if (!SensorAbierto && ScannerManager.Init() != UFS_STATUS.UFS_OK)
                        return false;
                    Scanner = ScannerManager.Scanners[0];
                    if (Scanner == null)
                        return false;
                    // Capture events for this form arrive through CapturaBiomini.
                    Scanner.CaptureEvent += CapturaBiomini;
                    return true;
                case TipoLector.Biopod:
                    Evolucion = new EvolucionDotNet();
                    // The callback is only registered with the device when a capture starts.
                    AvisoBiopod = CapturaBiopod;
                    // Short-circuits: with SensorAbierto nothing is called. Otherwise Init and
                    // then OpenSensor must both return 0; if Init fails, OpenSensor is not tried.
                    return SensorAbierto || (Evolucion.Init() == 0 && Evolucion.OpenSensor(string.Empty, 1) == 0);
                case TipoLector.DigitalPersona:
                    ReaderCollection Lectores = ReaderCollection.GetReaders();
                    // Exactly one connected reader is required; zero or two both return false.
                    if (Lectores.Count != 1)
                        return false;
                    LectorDP = Lectores[0];
                    LectorDP.On_Captured += CapturaDigitalPersona;
                    return LectorDP.Open(Constants.CapturePriority.DP_PRIORITY_COOPERATIVE) == Constants.ResultCode.DP_SUCCESS;
                // Any other reader type counts as not opened.
                default:
                    return false;
            }
        }

        private void DdlEmpleados_SelectedIndexChanged(object sender, EventArgs e)
        {
            CargarHuellas();
        }

        /// <summary>The fingers of the chosen employee saved for this reader.</summary>
        private void CargarHuellas()
        {
            // Cleared first, so having no selected employee leaves the grid empty.
            DgvHuellas.Rows.Clear();
            if (DdlEmpleados.SelectedIndex < 0)
                return;
            // Filtered by employee and by reader type, so templates saved with another reader are
            // not listed. Dedo indexes the DdlDedo items; for example, 6 shows "Índice izquierdo".
            // The hidden Clave column keeps ClaveTemplate for Eliminar.
            foreach (TemplateInfo Huella in new TemplateControl().Cargar(new TemplateInfo { ClaveEmpleado = Empleados[DdlEmpleados.SelectedIndex].ClaveEmpleado, TipoLector = (int)Tipo }))
                DgvHuellas.Rows.Add(Huella.ClaveTemplate, DdlDedo.Items[Huella.Dedo]);
        }

        private void TsbCapturar_Click(object sender, EventArgs e)
        {
            try
            {
                // Stopping any running capture first lets a second click restart cleanly; the
                // previous capture is discarded.
                DetenerCaptura();
                Capturada = null;
                TsbGuardar.Enabled = false;
                LblEstado.Text = "Por favor, coloque el dedo sobre el sensor";
                switch (Tipo)
                {
                    case TipoLector.BioMini:
                        Scanner.Timeout = 0;
                        Scanner.StartCapturing();
                        break;
                    case TipoLector.Biopod:
                        // The callback is registered before BeginVerify so the completion message
                        // reaches CapturaBiopod.
                        Evolucion.SetAsyncEventNotification(AvisoBiopod, IntPtr.Zero);
                        Evolucion.BeginVerify(null, new IntPtr(1), IntPtr.Zero, 0);
                        break;
                    case TipoLector.DigitalPersona:
                        // Uses the first resolution the reader reports; the result arrives in
                        // CapturaDigitalPersona.
                        LectorDP.CaptureAsync(Constants.Formats.Fid.ANSI, Constants.CaptureProcessing.DP_IMG_PROC_DEFAULT, LectorDP.Capabilities.Resolutions[0]);
                        break;
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
            }
        }

        private int CapturaBiomini(object sender, UFScannerCaptureEventArgs e)
        {
            // Events without a finger are ignored. Every path returns 1.
            if (!e.FingerOn)
                return 1;
            byte[] Plantilla = new byte[512];
            int Tamanio, Calidad;
            // Template type and the 512-byte buffer are set before Extract, which writes the size
            // and quality.
            Scanner.nTemplateType = 2001;
            Scanner.Extract(Plantilla, out Tamanio, out Calidad);
            // The image buffer is cleared whether or not the quality check passes.
            Scanner.ClearCaptureImageBuffer();
            // Quality 24 is rejected and 25 is accepted. The capture is not stopped here, so the
            // user is asked to place the finger again.
            if (Calidad < 25)
            {
                BeginInvoke((Action)(() => LblEstado.Text = "Error de calidad en la huella, coloque el dedo nuevamente"));
                return 1;
            }
            // Trims the buffer to the extracted size; for example, Tamanio 384 leaves a 384-byte
            // array.
            Array.Resize(ref Plantilla, Tamanio);
            // No image is given, so Capturar shows the resource picture.
            Capturar(new TemplateInfo { TemplateBiomini = Plantilla, TamanioTemplate = Tamanio }, null);
            return 1;
        }

        /// <summary>
        /// The enrolment runs a verification against no templates: its result carries the
        /// template of the finger.
        /// </summary>
        private void CapturaBiopod(IntPtr llamador, IntPtr mensaje)
        {
            // Reads the type of the first message before releasing it.
            int TipoMensaje = ((EvolucionDotNet.tsAT_API_MSG)Marshal.PtrToStructure(mensaje, typeof(EvolucionDotNet.tsAT_API_MSG))).uiMessageType;
            Evolucion.ReleaseMessage(mensaje);
            // Drains further messages until type 8 arrives, releasing each after reading it.
            while (TipoMensaje != 8)
            {
                IntPtr Siguiente = Evolucion.GetNextMessage();
                if (Siguiente != IntPtr.Zero)
                    TipoMensaje = ((EvolucionDotNet.tsAT_API_MSG)Marshal.PtrToStructure(Siguiente, typeof(EvolucionDotNet.tsAT_API_MSG))).uiMessageType;
                Evolucion.ReleaseMessage(Siguiente);
            }
            EvolucionDotNet.tsAT_VERIFY_RESULTS_W Resultados = new EvolucionDotNet.tsAT_VERIFY_RESULTS_W();
            // Structure sizes are filled in before EndVerify, which receives both structures by
            // reference.
            Resultados.uiStructureSize = (uint)Marshal.SizeOf(Resultados);
            // The image buffer exists only for EndVerify and is freed right after it.
            Resultados.pImageItem = Marshal.AllocHGlobal(Evolucion.GetImageBufferSize());
            EvolucionDotNet.tsAT_RETURN_TEMPLATE Retorno = new EvolucionDotNet.tsAT_RETURN_TEMPLATE();
            Retorno.uiStructureSize = (uint)Marshal.SizeOf(Retorno);
            Retorno.uiTemplateBfrSize = (uint)Evolucion.GetReferenceTemplateSize(IntPtr.Zero);
            // This unmanaged buffer's pointer becomes TemplateBiopod, so the saved TemplateInfo
            // refers to native memory rather than a byte array.
            Retorno.pTemplateBfr = Marshal.AllocHGlobal((int)Retorno.uiTemplateBfrSize);
            int Resultado = Evolucion.EndVerify(ref Resultados, ref Retorno);
            Marshal.FreeHGlobal(Resultados.pImageItem);
            // Results 1 and 3 are accepted; any other value shows the reader failure message.
            if (Resultado == 1 || Resultado == 3)
                Capturar(new TemplateInfo { TemplateBiopod = Retorno.pTemplateBfr, TamanioTemplate = (int)Retorno.uiTemplateSize }, null);
            else
                BeginInvoke((Action)(() => LblEstado.Text = "Ocurrió una falla en el lector de huella"));
        }

        private void CapturaDigitalPersona(CaptureResult resultado)
        {
            // A capture without data changes nothing, not even the status text.
            if (resultado.Data == null)
                return;
            // Converts the captured image data to an ANSI minutiae template.
            DataResult<Fmd> Conversion = FeatureExtraction.CreateFmdFromFid(resultado.Data, Constants.Formats.Fmd.ANSI);
            if (Conversion.ResultCode != Constants.ResultCode.DP_SUCCESS)
            {
                BeginInvoke((Action)(() => LblEstado.Text = "No ha sido posible procesar la huella."));
                return;
            }
            // The template travels as XML text; TamanioTemplate is its length in characters.
            string Plantilla = Fmd.SerializeXml(Conversion.Data);
            // The first view's raw pixels become the preview bitmap.
            Fid.Fiv Vista = resultado.Data.Views[0];
            Capturar(new TemplateInfo { TemplateDigitalPersona = Plantilla, TamanioTemplate = Plantilla.Length }, Fid2Bitmap.CreateBitmap(Vista.RawImage, Vista.Width, Vista.Height));
        }

        /// <summary>Keeps the captured finger for Guardar; called from the reader's thread.</summary>
        private void Capturar(TemplateInfo huella, Image imagen)
        {
            // Marshals to the UI thread. DetenerCaptura there stops the reader after one good
            // capture, so Capturada holds a single template.
            BeginInvoke((Action)(() =>
            {
                DetenerCaptura();
                Capturada = huella;
                PbxHuella.Image = imagen ?? Properties.Resources.Huella;
                LblEstado.Text = "Huella capturada";
                TsbGuardar.Enabled = true;
            }));
        }

        private void DetenerCaptura()
        {
            if (Scanner != null && Scanner.IsCapturing)
                Scanner.AbortCapturing();
            // Called whenever the Biopod object exists, even when no transaction is running.
            if (Evolucion != null)
                Evolucion.AbortTransaction();
            if (LectorDP != null)
                LectorDP.CancelCapture();
        }

        private void TsbGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                // Both an employee and a pending capture are needed; after a save Capturada is
                // null until the next capture.
                if (DdlEmpleados.SelectedIndex < 0 || Capturada == null)
                {
                    Funcion.MensajeCronox("Seleccione un empleado y capture su huella", MensajeTipoCronox.Alerta);
                    return;
                }
                Capturada.ClaveEmpleado = Empleados[DdlEmpleados.SelectedIndex].ClaveEmpleado;
                // Stores the combo index (0 to 9), the same index CargarHuellas maps back to a
                // finger name.
                Capturada.Dedo = DdlDedo.SelectedIndex;
                Capturada.TipoLector = (int)Tipo;
                new TemplateControl().Guardar(Capturada);
                // Clearing it stops the same capture from being saved twice.
                Capturada = null;
                TsbGuardar.Enabled = false;
                Funcion.MensajeCronox("Se ha guardado con éxito la huella.", MensajeTipoCronox.Información);
                CargarHuellas();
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
                // Exactly one row must be selected; the grid allows no multiselection.
                if (DgvHuellas.SelectedRows.Count != 1)
                {
                    Funcion.MensajeCronox("Debes seleccionar la huella", MensajeTipoCronox.Alerta);
                    return;
                }
                if (Funcion.MensajeCronox("¿Desea eliminar la huella?", MensajeTipoCronox.Pregunta) != DialogResult.Yes)
                    return;
                // The hidden Clave cell holds the ClaveTemplate that CargarHuellas put there.
                new TemplateControl().Borrar(new TemplateInfo { ClaveTemplate = (int)DgvHuellas.SelectedRows[0].Cells["Clave"].Value });
                CargarHuellas();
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

        /// <summary>Closes what this window opened; the time clock's sensor stays open.</summary>
        private void Asistente_FormClosing(object sender, FormClosingEventArgs e)
        {
            DetenerCaptura();
            // Unsubscribes so a scanner shared with the time clock stops calling this closed form.
            if (Scanner != null)
                Scanner.CaptureEvent -= CapturaBiomini;
            // Uninit and CloseSensor run only when this window opened the device.
            if (ScannerManager != null && !SensorAbierto)
                ScannerManager.Uninit();
            if (Evolucion != null && !SensorAbierto)
                Evolucion.CloseSensor();
            // The DigitalPersona reader is always opened by this window, so it is always disposed.
            if (LectorDP != null)
                LectorDP.Dispose();
        }
    }
}
