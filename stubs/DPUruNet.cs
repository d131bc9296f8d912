// Stand-in for the DigitalPersona U.are.U .NET library (a device no package serves), with only the
// members the time clock and Asistente call. The finger comes from the file named in PRIBEZA_HUELLA
// (see Dedo.cs); FeatureExtraction makes its template and Comparison.Compare scores two templates
// (lower is closer; under 21474 is the same finger).
using System;
using System.Collections.Generic;
using System.Drawing;
using LectoresSimulados;

namespace DPUruNet
{
    public static class Constants
    {
        public enum ResultCode
        {
            DP_SUCCESS,
            DP_FAILURE,
            DP_DEVICE_FAILURE
        }

        public enum CaptureQuality
        {
            DP_QUALITY_GOOD,
            DP_QUALITY_CANCELED
        }

        public enum CapturePriority
        {
            DP_PRIORITY_COOPERATIVE
        }

        public enum CaptureProcessing
        {
            DP_IMG_PROC_DEFAULT
        }

        public class Formats
        {
            public enum Fmd
            {
                ANSI
            }

            public enum Fid
            {
                ANSI
            }
        }
    }

    public class ReaderCollection : List<Reader>
    {
        /// <summary>The one simulated reader.</summary>
        public static ReaderCollection GetReaders()
        {
            // Always exactly one reader, whatever is attached, whereas the real GetReaders lists
            // only the connected readers, possibly none.
            return new ReaderCollection { new Reader() };
        }
    }

    public class Capabilities
    {
        public int[] Resolutions = { 500 };
    }

    public class Reader : IDisposable
    {
        private readonly Dedo Sensor = new Dedo();
        private bool Abierto;

        public delegate void CaptureCallback(CaptureResult result);

        public event CaptureCallback On_Captured;

        public Capabilities Capabilities = new Capabilities();

        public Constants.ResultCode Open(Constants.CapturePriority prioridad)
        {
            // The priority is ignored and opening always succeeds, where the real Open can return
            // a failure code.
            Abierto = true;
            return Constants.ResultCode.DP_SUCCESS;
        }

        public Constants.ResultCode GetStatus()
        {
            return Abierto ? Constants.ResultCode.DP_SUCCESS : Constants.ResultCode.DP_FAILURE;
        }

        /// <summary>Each finger put on the sensor comes to On_Captured on the capture thread.</summary>
        public Constants.ResultCode CaptureAsync(Constants.Formats.Fid formato, Constants.CaptureProcessing proceso, int resolucion)
        {
            if (!Abierto)
                return Constants.ResultCode.DP_FAILURE;
            // Format, processing and resolution are ignored here; the real reader applies them to
            // the capture.
            Sensor.Iniciar(imagen => Avisar(new CaptureResult { Data = new Fid(imagen), Quality = Constants.CaptureQuality.DP_QUALITY_GOOD }));
            return Constants.ResultCode.DP_SUCCESS;
        }

        /// <summary>A running capture ends with an empty, cancelled result.</summary>
        public void CancelCapture()
        {
            if (!Sensor.Capturando)
                return;
            Sensor.Detener();
            Avisar(new CaptureResult { Quality = Constants.CaptureQuality.DP_QUALITY_CANCELED });
        }

        private void Avisar(CaptureResult resultado)
        {
            CaptureCallback evento = On_Captured;
            if (evento != null)
                evento(resultado);
        }

        public void Dispose()
        {
            Sensor.Detener();
            Abierto = false;
        }
    }

    public class CaptureResult
    {
        public Fid Data { get; set; }
        public Constants.CaptureQuality Quality { get; set; }
    }

    /// <summary>A captured picture: one view, one grey byte a pixel.</summary>
    public class Fid
    {
        internal readonly Bitmap Imagen;

        internal Fid(Bitmap imagen)
        {
            Imagen = imagen;
            Views = new List<Fiv> { new Fiv { RawImage = Dedo.Grises(imagen), Width = imagen.Width, Height = imagen.Height } };
        }

        public List<Fiv> Views { get; private set; }

        public class Fiv
        {
            public byte[] RawImage { get; set; }
            public int Width { get; set; }
            public int Height { get; set; }
        }
    }

    public class Fmd
    {
        internal byte[] Bytes;

        public static Fmd DeserializeXml(string xml)
        {
            string texto = xml.Replace("<Fmd>", string.Empty).Replace("</Fmd>", string.Empty);
            return new Fmd { Bytes = Convert.FromBase64String(texto) };
        }

        public static string SerializeXml(Fmd fmd)
        {
            return "<Fmd>" + Convert.ToBase64String(fmd.Bytes) + "</Fmd>";
        }
    }

    public class DataResult<T>
    {
        public Constants.ResultCode ResultCode { get; set; }
        public T Data { get; set; }
    }

    public class CompareResult
    {
        public Constants.ResultCode ResultCode { get; set; }
        public int Score { get; set; }
    }

    public static class FeatureExtraction
    {
        public static DataResult<Fmd> CreateFmdFromFid(Fid fid, Constants.Formats.Fmd formato)
        {
            int calidad;
            // The format is ignored and the result is always a success, where real extraction can
            // report failure.
            return new DataResult<Fmd> { ResultCode = Constants.ResultCode.DP_SUCCESS, Data = new Fmd { Bytes = Dedo.Extraer(fid.Imagen, out calidad) } };
        }
    }

    public static class Comparison
    {
        /// <summary>The score grows with the difference; 21474 is where another finger begins.</summary>
        public static CompareResult Compare(Fmd primera, int vista1, Fmd segunda, int vista2)
        {
            // The view indices are ignored; the real Compare uses them to pick each template's
            // view.
            long diferencia = Dedo.Diferencia(primera.Bytes, segunda.Bytes, segunda.Bytes.Length);
            return new CompareResult { ResultCode = Constants.ResultCode.DP_SUCCESS, Score = (int)(diferencia * 21474 / (Dedo.Umbral + 1)) };
        }
    }
}
