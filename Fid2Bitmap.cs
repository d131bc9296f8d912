/*
 * Expands one-byte-per-pixel grey data into a 24-bit RGB bitmap by repeating each byte as its
 * blue, green and red value, then copies the result into the locked bitmap one row at a time.
 */
using System.Drawing;

namespace PribeZa
{
    internal class Fid2Bitmap
    {
        static public System.Drawing.Bitmap CreateBitmap(byte[] bytes, int width, int height)
        {
            byte[] bits = new byte[bytes.Length * 3];
            for (int i = 0; i <= bytes.Length - 1; i++)
            {
                bits[i * 3] = bytes[i];
                bits[i * 3 + 1] = bytes[i];
                bits[i * 3 + 2] = bytes[i];
            }
            Bitmap bitmap = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            System.Drawing.Imaging.BitmapData bitmapData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            for (int i = 0; i <= bitmap.Height - 1; i++)
            {
                // Each row starts at Scan0 plus Stride times the row index because GDI+ may pad
                // rows: width 3 gives 9 bytes of pixels but a stride of 12.
                System.IntPtr intPtr = new System.IntPtr(bitmapData.Scan0.ToInt64() + bitmapData.Stride * i);
                System.Runtime.InteropServices.Marshal.Copy(bits, i * bitmap.Width * 3, intPtr, bitmap.Width * 3);
            }
            bitmap.UnlockBits(bitmapData);
            return bitmap;
        }
    }
}
