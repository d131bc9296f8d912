// Stand-in for the ZK clocks' SDK (zkemkeeper, a COM library): no clock is attached here. The
// clock's punch log is the text file named in the environment variable PRIBEZA_ZK, one punch a
// line, "badge,yyyy-MM-dd HH:mm:ss,inOutMode"; the clock answers while that file exists.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace zkemkeeper
{
    /// <summary>
    /// ReadGeneralLogData loads the whole file into a queue, and both log getters take one line
    /// from it per call, returning false once it is empty; the other calls only check whether
    /// Connect_Net found the file.
    /// </summary>
    public class CZKEMClass
    {
        private string Archivo;
        private Queue<string[]> Lectura = new Queue<string[]>();
        private int UltimoError;

        private static string RutaRegistros()
        {
            return Environment.GetEnvironmentVariable("PRIBEZA_ZK");
        }

        public bool Connect_Net(string IPAdd, int Port)
        {
            Archivo = RutaRegistros();
            UltimoError = Archivo != null && File.Exists(Archivo) ? 0 : -1;
            if (UltimoError != 0) Archivo = null;
            return UltimoError == 0;
        }

        public void Disconnect()
        {
            Archivo = null;
        }

        public bool GetLastError(ref int dwErrorCode)
        {
            dwErrorCode = UltimoError;
            return true;
        }

        public bool ReadGeneralLogData(int dwMachineNumber)
        {
            if (Archivo == null) { UltimoError = -1; return false; }
            Lectura.Clear();
            foreach (string Linea in File.ReadAllLines(Archivo))
                if (Linea.Trim() != string.Empty) Lectura.Enqueue(Linea.Split(','));
            return true;
        }

        public bool IsTFTMachine(int dwMachineNumber)
        {
            // This always returns true, whatever the device; the SDK reports whether the connected
            // machine is a TFT model.
            return true;
        }

        public bool SSR_GetGeneralLogData(int dwMachineNumber, out string dwEnrollNumber, out int dwVerifyMode, out int dwInOutMode,
            out int dwYear, out int dwMonth, out int dwDay, out int dwHour, out int dwMinute, out int dwSecond, ref int dwWorkCode)
        {
            DateTime Fecha = DateTime.MinValue;
            dwEnrollNumber = string.Empty;
            dwVerifyMode = dwInOutMode = 0;
            bool Hay = Siguiente(ref dwEnrollNumber, ref dwInOutMode, ref Fecha);
            dwYear = Fecha.Year; dwMonth = Fecha.Month; dwDay = Fecha.Day;
            dwHour = Fecha.Hour; dwMinute = Fecha.Minute; dwSecond = Fecha.Second;
            return Hay;
        }

        public bool GetGeneralLogDataStr(int dwMachineNumber, ref int dwEnrollNumber, ref int dwVerifyMode, ref int dwInOutMode, ref string TimeStr)
        {
            string Numero = string.Empty;
            DateTime Fecha = DateTime.MinValue;
            if (!Siguiente(ref Numero, ref dwInOutMode, ref Fecha)) return false;
            dwEnrollNumber = int.Parse(Numero);
            TimeStr = Fecha.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return true;
        }

        private bool Siguiente(ref string numero, ref int modo, ref DateTime fecha)
        {
            if (Lectura.Count == 0) return false;
            string[] Datos = Lectura.Dequeue();
            numero = Datos[0].Trim();
            fecha = DateTime.ParseExact(Datos[1].Trim(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            modo = Datos.Length > 2 ? int.Parse(Datos[2]) : 0;
            return true;
        }

        public bool ClearGLog(int dwMachineNumber)
        {
            if (Archivo == null) return false;
            File.WriteAllText(Archivo, string.Empty);
            return true;
        }

        public bool EnableDevice(int dwMachineNumber, bool bFlag)
        {
            return Archivo != null;
        }
    }
}
