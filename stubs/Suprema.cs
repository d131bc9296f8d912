// Stand-in for the Suprema BioMini reader's .NET library (a device no package serves), with only the
// members the time clock and Asistente call. The finger comes from the file named in PRIBEZA_HUELLA
// (see Dedo.cs); Extract makes its template and UFMatcher.Identify compares templates.
using System;
using System.Drawing;
using System.Windows.Forms;
using LectoresSimulados;

namespace Suprema
{
    public enum UFS_STATUS
    {
        UFS_OK = 0,
        UFS_ERROR = -1
    }

    public enum UFM_STATUS
    {
        UFM_OK = 0,
        UFM_ERROR = -1
    }

    public class UFScannerCaptureEventArgs : EventArgs
    {
        public bool FingerOn { get; set; }
    }

    public delegate int UFScannerCaptureEventHandler(object sender, UFScannerCaptureEventArgs e);

    public class UFScannerManager
    {
        private readonly ListaScanners Lista = new ListaScanners();

        public UFScannerManager(Form owner)
        {
        }

        public ListaScanners Scanners
        {
            get { return Lista; }
        }

        /// <summary>Finds the one simulated scanner.</summary>
        public UFS_STATUS Init()
        {
            Lista.Scanner = new UFScanner();
            return UFS_STATUS.UFS_OK;
        }

        public UFS_STATUS Uninit()
        {
            if (Lista.Scanner != null)
                Lista.Scanner.AbortCapturing();
            Lista.Scanner = null;
            return UFS_STATUS.UFS_OK;
        }

        public class ListaScanners
        {
            internal UFScanner Scanner;

            /// <summary>null where there is no such scanner.</summary>
            public UFScanner this[int indice]
            {
                get { return indice == 0 ? Scanner : null; }
            }
        }
    }

    public class UFScanner
    {
        private readonly Dedo Sensor = new Dedo();
        private Bitmap Imagen;

        public int nTemplateType { get; set; }
        public int Sensitivity { get; set; }
        public int Timeout { get; set; }

        public event UFScannerCaptureEventHandler CaptureEvent;

        public bool IsCapturing
        {
            get { return Sensor.Capturando; }
        }

        /// <summary>Each finger put on the sensor raises CaptureEvent on the capture thread.</summary>
        public UFS_STATUS StartCapturing()
        {
            Sensor.Iniciar(imagen =>
            {
                Imagen = imagen;
                UFScannerCaptureEventHandler evento = CaptureEvent;
                if (evento != null)
                    evento(this, new UFScannerCaptureEventArgs { FingerOn = true });
            });
            return UFS_STATUS.UFS_OK;
        }

        public UFS_STATUS AbortCapturing()
        {
            Sensor.Detener();
            return UFS_STATUS.UFS_OK;
        }

        public UFS_STATUS ClearCaptureImageBuffer()
        {
            Imagen = null;
            return UFS_STATUS.UFS_OK;
        }

        /// <summary>The template of the captured finger; size 0 and quality 0 with none.</summary>
        public UFS_STATUS Extract(byte[] template, out int size, out int quality)
        {
            size = 0;
            quality = 0;
            Bitmap imagen = Imagen;
            if (imagen == null)
                return UFS_STATUS.UFS_ERROR;
            Dedo.Extraer(imagen, out quality).CopyTo(template, 0);
            size = Dedo.Tamanio;
            return UFS_STATUS.UFS_OK;
        }
    }

    public class UFMatcher
    {
        /// <summary>index: the closest template of the same finger, or -1.</summary>
        public UFM_STATUS Identify(byte[] template, int size, byte[][] templates, int[] sizes, int count, int timeout, out int index)
        {
            index = size == Dedo.Tamanio ? Dedo.MasParecida(template, templates, sizes, count) : -1;
            return UFM_STATUS.UFM_OK;
        }
    }
}
