// Stand-in for BarcodeLib (no package serves it): the Code 128 image that Empleados generates for
// an employee number. The bars are drawn by ZXing.Net.
using System.Drawing;
using ZXing;
using ZXing.Common;
using ZXing.Rendering;

namespace BarcodeLib
{
    public enum TYPE
    {
        CODE128
    }

    public class Barcode
    {
        public bool IncludeLabel { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        public Image Encode(TYPE tipo, string datos, Color frente, Color fondo)
        {
            BarcodeWriter escritor = new BarcodeWriter
            {
                Format = BarcodeFormat.CODE_128,
                Options = new EncodingOptions { Width = Width, Height = Height, PureBarcode = !IncludeLabel, Margin = 0 },
                Renderer = new BitmapRenderer { Foreground = frente, Background = fondo }
            };
            return escritor.Write(datos);
        }
    }
}
