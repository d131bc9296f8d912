// Part of the fingerprint-reader stand-ins (Suprema.cs, DPUruNet.cs, EvolucionDotNet.cs): no reader
// is attached here, so the finger on the sensor is an image file that the tester names in the
// environment variable PRIBEZA_HUELLA. Writing that file (or naming another) puts a finger on the
// sensor once. Extraction reduces the image to a 16 × 16 grid of grey levels (the template), and
// two templates are the same finger when their mean grey difference is at most Umbral.
using System;
using System.Drawing;
using System.IO;
using System.Threading;

namespace LectoresSimulados
{
    internal class Dedo
    {
        public const int Tamanio = 256;
        public const int Umbral = 16;

        // The finger is one for all sensors: each presentation is taken once.
        private static string UltimoArchivo;
        private static DateTime UltimaEscritura;
        private Thread Hilo;
        private volatile bool Activo;
        private volatile int Vuelta;

        public bool Capturando
        {
            get { return Activo; }
        }

        /// <summary>The picture of a finger put on the sensor since the last call, or null.</summary>
        public Bitmap Leer()
        {
            string archivo = Environment.GetEnvironmentVariable("PRIBEZA_HUELLA");
            if (string.IsNullOrEmpty(archivo) || !File.Exists(archivo))
                return null;
            DateTime escritura = File.GetLastWriteTimeUtc(archivo);
            if (archivo == UltimoArchivo && escritura == UltimaEscritura)
                return null;
            UltimoArchivo = archivo;
            UltimaEscritura = escritura;
            using (FileStream flujo = File.OpenRead(archivo))
            using (Image imagen = Image.FromStream(flujo))
                return new Bitmap(imagen);
        }

        /// <summary>
        /// Waits on a thread of its own for each finger and hands its picture on. A later Iniciar
        /// or Detener, also from inside alPresentar, ends that wait.
        /// </summary>
        public void Iniciar(Action<Bitmap> alPresentar)
        {
            Detener();
            int vuelta = ++Vuelta;
            Activo = true;
            Hilo = new Thread(() =>
            {
                while (Activo && vuelta == Vuelta)
                {
                    Bitmap imagen = Leer();
                    if (imagen != null && Activo && vuelta == Vuelta)
                        alPresentar(imagen);
                    Thread.Sleep(100);
                }
            }) { IsBackground = true };
            Hilo.Start();
        }

        public void Detener()
        {
            Activo = false;
            Vuelta++;
            if (Hilo != null && Hilo != Thread.CurrentThread)
                Hilo.Join();
            Hilo = null;
        }

        /// <summary>The template: the mean grey level of each cell of a 16 × 16 grid.</summary>
        public static byte[] Extraer(Bitmap imagen, out int calidad)
        {
            byte[] plantilla = new byte[Tamanio];
            long[] suma = new long[Tamanio];
            int[] cuenta = new int[Tamanio];
            for (int y = 0; y < imagen.Height; y++)
                for (int x = 0; x < imagen.Width; x++)
                {
                    int celda = y * 16 / imagen.Height * 16 + x * 16 / imagen.Width;
                    Color color = imagen.GetPixel(x, y);
                    suma[celda] += (color.R + color.G + color.B) / 3;
                    cuenta[celda]++;
                }
            double media = 0, varianza = 0;
            for (int i = 0; i < Tamanio; i++)
            {
                plantilla[i] = (byte)(cuenta[i] == 0 ? 255 : suma[i] / cuenta[i]);
                media += plantilla[i] / (double)Tamanio;
            }
            for (int i = 0; i < Tamanio; i++)
                varianza += (plantilla[i] - media) * (plantilla[i] - media) / Tamanio;
            // A blank or even picture has no ridges to read: its quality is low.
            calidad = (int)Math.Min(100, Math.Sqrt(varianza) * 2);
            return plantilla;
        }

        /// <summary>The grey levels of a picture, one byte a pixel.</summary>
        public static byte[] Grises(Bitmap imagen)
        {
            byte[] grises = new byte[imagen.Width * imagen.Height];
            for (int y = 0; y < imagen.Height; y++)
                for (int x = 0; x < imagen.Width; x++)
                {
                    Color color = imagen.GetPixel(x, y);
                    grises[y * imagen.Width + x] = (byte)((color.R + color.G + color.B) / 3);
                }
            return grises;
        }

        /// <summary>The index of the closest of the first count templates of the same finger, or -1.</summary>
        public static int MasParecida(byte[] plantilla, byte[][] plantillas, int[] tamanios, int count)
        {
            int indice = -1;
            int mejor = Umbral + 1;
            for (int i = 0; i < count; i++)
            {
                int diferencia = Diferencia(plantilla, plantillas[i], tamanios[i]);
                if (diferencia < mejor)
                {
                    mejor = diferencia;
                    indice = i;
                }
            }
            return indice;
        }

        /// <summary>The mean grey difference of two templates: 0 for the same picture.</summary>
        public static int Diferencia(byte[] a, byte[] b, int tamanioB)
        {
            if (a == null || b == null || tamanioB != Tamanio || b.Length < Tamanio)
                return 255;
            long total = 0;
            for (int i = 0; i < Tamanio; i++)
                total += Math.Abs(a[i] - b[i]);
            return (int)(total / Tamanio);
        }
    }
}
