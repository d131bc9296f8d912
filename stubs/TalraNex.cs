// Stand-in for the tc300/tc350 clocks' library (TalraNex, a native DLL): no clock is attached
// here. The clock is the folder named in the environment variable PRIBEZA_TC, which answers while
// it exists: personas.txt ("id,password,name" a line), registros.txt ("person,yyyy-MM-dd
// HH:mm:ss,stat" a line) and one huella-<person>-<finger>.dat file per fingerprint. Records and
// templates are handed out in unmanaged memory at 32-bit addresses, as the library does in the
// 32-bit program it was made for: in a 64-bit process here they are mapped below 2 GB (Linux mmap),
// so the caller's int addresses and its kernel32 RtlMoveMemory (Mono's copy routine, see App.config) reach them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace TalraNex
{
    /// <summary>
    /// Every call reads or writes the folder's files directly and first checks that the folder
    /// exists; no connection state is kept between calls. Each block handed out stays mapped and
    /// listed in Bloques until CKT_FreeMemory is called with its address, so that call is needed
    /// once the caller has copied the data out.
    /// </summary>
    public class TalraNex
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct CLOCKINGRECORD
        {
            public int ID;
            public int PersonID;
            public int Stat;
            public int BackupCode;
            public int WorkType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] Time;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct PERSONINFO
        {
            public int PersonID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Password;
            public int CardNo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] Name;
            public int Dept;
            public int Group;
            public int KQOption;
            public int FPMark;
            public int Other;
        }

        public static short CLOCKINGRECORDSIZE;

        private static readonly Dictionary<int, int> Bloques = new Dictionary<int, int>();
        private static long Siguiente = 0x10000000;

        [DllImport("libc")]
        private static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

        [DllImport("libc")]
        private static extern int munmap(IntPtr addr, UIntPtr length);

        internal static string Reloj(string archivo)
        {
            return Path.Combine(Environment.GetEnvironmentVariable("PRIBEZA_TC") ?? string.Empty, archivo);
        }

        private static string[] Lineas(string archivo)
        {
            return File.Exists(Reloj(archivo)) ? File.ReadAllLines(Reloj(archivo)) : new string[0];
        }

        /// <summary>The data in memory at an address that fits an int (read and write, private, anonymous).</summary>
        private static int Bloque(byte[] datos)
        {
            int Largo = (datos.Length / 4096 + 1) * 4096;
            IntPtr Memoria = mmap(new IntPtr(Siguiente), new UIntPtr((uint)Largo), 3, 0x22, -1, IntPtr.Zero);
            if (Memoria.ToInt64() + Largo > int.MaxValue)
                throw new OutOfMemoryException("No memory below 2 GB for the clock's data");
            Siguiente = Memoria.ToInt64() + Largo;
            Marshal.Copy(datos, 0, Memoria, datos.Length);
            Bloques[(int)Memoria] = Largo;
            return (int)Memoria;
        }

        public static int CKT_RegisterNet(int Sno, string Addr)
        {
            return Directory.Exists(Reloj(string.Empty)) ? 1 : 0;
        }

        public static void CKT_UnregisterSnoNet(int Sno) { }

        public static int CKT_GetCounts(int Sno, ref int pPersonCount, ref int pFPCount, ref int pClockingsCount)
        {
            if (CKT_RegisterNet(Sno, null) != 1) return 0;
            pPersonCount = Lineas("personas.txt").Length;
            pFPCount = Directory.GetFiles(Reloj(string.Empty), "huella-*.dat").Length;
            pClockingsCount = Lineas("registros.txt").Length;
            return 1;
        }

        public static int CKT_GetClockingRecordEx(int Sno, ref int ppLongRun)
        {
            ppLongRun = Sno;
            return CKT_RegisterNet(Sno, null);
        }

        /// <summary>Hands out every record of the clock in one block and reports the read finished (1).</summary>
        public static int CKT_GetClockingRecordProgress(int pLongRun, ref int pRecCount, ref int pRetCount, ref int ppPersons)
        {
            List<byte> Datos = new List<byte>();
            string[] Registros = Lineas("registros.txt");
            for (int i = 0; i < Registros.Length; i++)
            {
                string[] Campos = Registros[i].Split(',');
                CLOCKINGRECORD Registro = new CLOCKINGRECORD { ID = i + 1, PersonID = int.Parse(Campos[0]), Stat = int.Parse(Campos[2]), Time = new byte[20] };
                Encoding.ASCII.GetBytes(Campos[1].Trim(), 0, Math.Min(20, Campos[1].Trim().Length), Registro.Time, 0);
                byte[] Bytes = new byte[Marshal.SizeOf(typeof(CLOCKINGRECORD))];
                GCHandle Fijo = GCHandle.Alloc(Bytes, GCHandleType.Pinned);
                Marshal.StructureToPtr(Registro, Fijo.AddrOfPinnedObject(), false);
                Fijo.Free();
                Datos.AddRange(Bytes);
            }
            pRecCount = Registros.Length;
            pRetCount = Registros.Length;
            ppPersons = Bloque(Datos.ToArray());
            return 1;
        }

        public static int CKT_FreeMemory(int memory)
        {
            int Largo;
            if (!Bloques.TryGetValue(memory, out Largo)) return 0;
            Bloques.Remove(memory);
            munmap(new IntPtr(memory), new UIntPtr((uint)Largo));
            return 1;
        }

        public static int CKT_GetFPTemplate(int Sno, int PersonID, int FPID, ref int pFPData, ref int pFPDataLen)
        {
            string Archivo = Reloj("huella-" + PersonID + "-" + FPID + ".dat");
            if (!File.Exists(Archivo)) return 0;
            byte[] Huella = File.ReadAllBytes(Archivo);
            pFPDataLen = Huella.Length;
            pFPData = Bloque(Huella);
            return 1;
        }

        public static int CKT_ClearClockingRecord(int Sno, int type, int count)
        {
            if (CKT_RegisterNet(Sno, null) != 1) return 0;
            File.WriteAllText(Reloj("registros.txt"), string.Empty);
            return 1;
        }

        public static int CKT_ModifyPersonInfo(int Sno, ref PERSONINFO person)
        {
            if (CKT_RegisterNet(Sno, null) != 1) return 0;
            List<string> Personas = new List<string>(Lineas("personas.txt"));
            string Id = person.PersonID + ",";
            Personas.RemoveAll(p => p.StartsWith(Id));
            Personas.Add(Id + Encoding.Default.GetString(person.Password).TrimEnd('\0') + "," + Encoding.Default.GetString(person.Name).TrimEnd('\0'));
            File.WriteAllLines(Reloj("personas.txt"), Personas.ToArray());
            return 1;
        }

        public static int CKT_PutFPTemplate(int Sno, int PersonID, int FPID, byte[] pFPData, int FPDataLen)
        {
            if (CKT_RegisterNet(Sno, null) != 1) return 0;
            byte[] Huella = new byte[FPDataLen];
            Array.Copy(pFPData, Huella, FPDataLen);
            File.WriteAllBytes(Reloj("huella-" + PersonID + "-" + FPID + ".dat"), Huella);
            return 1;
        }
    }
}
