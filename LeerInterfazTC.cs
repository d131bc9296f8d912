/*
 * Links a network clock reader, reached through TalraNex native calls, with the program's employee
 * and fingerprint data. Conectar registers the reader by its key. The other methods take the same
 * key, convert it to an int and keep it in IDNumber. With it they count records, download clocking
 * records into a temporary text file, clear them, copy users and fingerprint templates into the
 * database, or send user data and templates back to the reader. Native calls return memory
 * addresses held in int values. The RtlMoveMemory imports copy those into managed structs or byte
 * arrays before the reader's memory is freed with CKT_FreeMemory.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;

using TalraNex;
using ListaPersonas;

namespace PribeZa
{
    public class LeerInterfazTC
    {
        /// <summary>
        /// Reader key as an int, overwritten at the start of every method that talks to the reader.
        /// It is only read within that same call, so nothing depends on its earlier value.
        /// </summary>
        int IDNumber;


        /// <summary>
        /// Copies Length bytes from the raw address in Source into one clocking record.
        /// LeerRegistros uses it to walk the buffer that CKT_GetClockingRecordProgress returns.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory")]
        public static extern bool CopyMemory(ref TalraNex.TalraNex.CLOCKINGRECORD Destination, int Source, int Length);

        [DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory")]
        public static extern bool CopyMemory(ref TalraNex.TalraNex.PERSONINFO Destination, int Source, int Length);

        /// <summary>
        /// Byte overload: passing ref Finger[0] makes the copy fill the whole managed template
        /// array from the address returned by CKT_GetFPTemplate.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory")]
        private static extern bool CopyMemory(ref byte Destination, int Source, int Length);

        [DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory")]
        public static extern bool CopyMemory(ref TalraNex.TalraNex.PERSONINFO Destination, uint Source, int Length);

        public LeerInterfazTC()
        {
            // The record size has to be set before LeerRegistros runs, because that method
            // advances its read pointer by it.
            Test_Load();
        }

        /// <summary>
        /// Se calcula en memoria el tamanio del Clockingrecord
        /// </summary>
        private void Test_Load()
        {
            // Stores the managed size of CLOCKINGRECORD in a shared static on TalraNex, so every
            // instance writes the same value. Convert.ToInt16 throws OverflowException if the size
            // goes above 32767.
            TalraNex.TalraNex.CLOCKINGRECORDSIZE = Convert.ToInt16(Marshal.SizeOf(typeof(TalraNex.TalraNex.CLOCKINGRECORD)));
        }

        /// <summary>
        /// Metodo para conectarse al lector
        /// </summary>
        /// <param name="Clave"></param>
        /// <param name="IP"></param>
        /// <returns></returns>
        public Int32 Conectar(double Clave, String IP)
        {
            // Convert.ToInt32 on a double rounds to the nearest integer, with ties going to the
            // even one (2.5 becomes 2, 3.5 becomes 4). The native return code is passed back
            // unchanged.
            return TalraNex.TalraNex.CKT_RegisterNet(Convert.ToInt32(Clave), IP);
        }


        /// <summary>
        /// Metodo para cerrar la conexion con el lector
        /// </summary>
        /// <param name="Clave"></param>
        public void CerrarConexion(double Clave)
        {
            IDNumber = Convert.ToInt32(Clave);
            TalraNex.TalraNex.CKT_UnregisterSnoNet(IDNumber);
        }

        /// <summary>
        /// Metodo para obtener el total de registros que se encuentran almacenados en el lector
        /// </summary>
        /// <param name="Clave"></param>
        /// <returns></returns>
        public String RegistrosTotales(double Clave)
        {
            Int32 Registros = 0;
            Int32 Caras = 0;
            IDNumber = Convert.ToInt32(Clave);
            Int32 MaxCount = 0;
            Int32 EnrolNum = 0;
            Int32 Counts = 0;
            String Cadena=String.Empty;
            // Only a return value of 1 counts as success. Otherwise both numbers stay 0 and the
            // string becomes "0\nReg0".
            if (TalraNex.TalraNex.CKT_GetCounts(IDNumber, ref MaxCount, ref EnrolNum, ref Counts) == 1)
            {
                Registros = Counts;
                Caras = MaxCount;
            }
            // MaxCount goes first and Counts follows after "Reg". For example, MaxCount 3000 and
            // Counts 120 give "3000\nReg120".
            Cadena = Caras + "\n" + "Reg" + Registros;
            return Cadena;
        }

        /// <summary>
        /// Metodo para leer los registros de acceso del lector y guardarlos
        /// en un archivo temporal
        /// </summary>
        /// <param name="Clave"></param>
        /// <param name="tipoLector"></param>
        public void LeerRegistros(double Clave, String tipoLector)
        {
            String path = System.IO.Path.GetTempPath();
            // GetTempPath ends in a directory separator, so plain concatenation gives a valid file
            // path.
            String fileName = path + "registros.dat";

            String claveUsuario = string.Empty;

            String Fecha = String.Empty;
            String Estatus = String.Empty;
            String ID = String.Empty;
            String Cadena = String.Empty;

            Int32 j = 0;
            Int32 iProgress = 0;
            Int32 iLenProgress = 0;
            Int32 MaxRec = 0;
            Int32 Len = 0;
            Int32 lpmemory = 0;          
            Int32 pmemory = 0;


            IDNumber = Convert.ToInt32(Clave);
            


            TalraNex.TalraNex.CLOCKINGRECORD Registro;
            Registro = new TalraNex.TalraNex.CLOCKINGRECORD();
            // Time gets a 20-byte array before any copy, and its bytes are later decoded as the
            // record's date text.
            Registro.Time = new byte[20];


            TalraNex.TalraNex.CKT_GetClockingRecordEx(IDNumber, ref MaxRec);
            if (TalraNex.TalraNex.CKT_GetClockingRecordEx(IDNumber, ref MaxRec) == 1)
            {
                do
                {
                    // Each call reports progress and, in pmemory, the address of the next batch of
                    // iLenProgress records. The loop below ends when Len is 1, or breaks when
                    // progress is positive but Len is 0.
                    Len = TalraNex.TalraNex.CKT_GetClockingRecordProgress(MaxRec, ref iProgress, ref iLenProgress, ref pmemory);
                    if (iProgress > 0)
                    {
                        if (Len == 0)
                        {
                            break;

                        }
                        
                    }

                    if (Len != 0)
                    {
                        // The batch start is kept because pmemory moves forward during the copy,
                        // and CKT_FreeMemory needs the original address.
                        lpmemory = pmemory;
                        for (j = 1; j <= iLenProgress; j++)
                        {
                            // Copies one record from the current address, then steps by
                            // CLOCKINGRECORDSIZE to the next one. The size comes from Test_Load.
                            CopyMemory(ref Registro, pmemory, TalraNex.TalraNex.CLOCKINGRECORDSIZE);
                            pmemory += TalraNex.TalraNex.CLOCKINGRECORDSIZE;
                            claveUsuario = Registro.PersonID.ToString();

                            // The Time bytes are decoded with the system code page and parsed
                            // using the current culture. Text that cannot be read as a date throws
                            // FormatException and stops the download.
                            DateTime dt = Convert.ToDateTime(Encoding.Default.GetString(Registro.Time).ToString());

                            Fecha = dt.ToString("yyyy-MM-dd HH:mm:ss");


                                /*
                                 * Para lectores con modelo 300, se activa esto.
                                 */

                                if (tipoLector == "tc300")
                                {
                                    // Only dates in 2011 and 2012 are moved back one day. For
                                    // example, 2012-03-01 08:00:00 becomes 2012-02-29 08:00:00
                                    // because 2012 is a leap year, while 2013 dates stay
                                    // unchanged.
                                    if (Convert.ToDateTime(Fecha).Year >= 2011)
                                    {
                                        if (Convert.ToDateTime(Fecha).Year < 2013)
                                        {
                                            DateTime today = Convert.ToDateTime(Fecha);
                                            DateTime tomorrow = today.AddDays(-1);

                                            Fecha = tomorrow.ToString("yyyy-MM-dd HH:mm:ss");

                                        }
                                    }
                                    
                                }

                            Estatus = Registro.Stat.ToString();


                            ID = Registro.ID.ToString();

                            // Builds one line per record as "PersonID,yyyy-MM-dd HH:mm:ss,Stat".
                            // Lines from every batch collect in Cadena.
                            Cadena = Cadena + claveUsuario + "," + Fecha + "," + Estatus + "\n";

                        }
                        if (lpmemory != 0)
                        {
                            TalraNex.TalraNex.CKT_FreeMemory(lpmemory);
                        }
                    }

                    // The file is overwritten on every pass with all text gathered so far, so the
                    // last pass leaves the complete list. WriteLine adds one more newline after
                    // the final "\n".
                    StreamWriter file = new StreamWriter(fileName);
                    file.WriteLine(Cadena);
                    file.Close();
                }
                while (Len != 1);
            }

        }


        /// <summary>
        /// Metodo para copiar los usuarios del lector / 
        /// y guardarlos en la base de datos
        /// </summary>
        /// <param name="Clave"></param>
        public void CrearRespaldo(double Clave)
        { 
            int i;
            int memory = 0;
            int FingerSize = 0;

            byte[] Finger = null;
            String Cadena = String.Empty;

            ArrayList PersonaNum = new ArrayList();

            IDNumber = Convert.ToInt32(Clave);

            ListaPersonas.ListaPersonas Lista = new ListaPersonas.ListaPersonas();
            // Each entry is text split on commas, with the employee number in field 0 and a
            // password in field 1. The (int) cast truncates Clave, whereas IDNumber is rounded by
            // Convert.ToInt32, so the two agree only for whole-number keys.
            PersonaNum = Lista.ListaPersonas((int)Clave);


            for (i = 0; i <= PersonaNum.Count - 1; i++)
            {
                EmpleadoInfo Info = new EmpleadoInfo();
                EmpleadoControl Control = new EmpleadoControl();
                Cadena = PersonaNum[i].ToString();
                List<EmpleadoInfo> ListaEmpleado;
                string[] lCampos = Cadena.Split(',');

                Info = new EmpleadoInfo();
                // Int32.Parse throws on non-numeric or empty fields, and that ends the whole
                // backup at that entry.
                Info.NumeroEmpleado = Int32.Parse(lCampos[0]);
                ListaEmpleado = new EmpleadoControl().Cargar(Info);
                Info.Dispose();
                // An employee number that is not in the database gets a placeholder record with
                // "Pendiente" values and 1900-01-01 dates, so its fingerprints can be stored
                // further down.
                if (ListaEmpleado.Count == 0)
                {
                    EmpleadoInfo informacion = new EmpleadoInfo();
                    informacion.ClaveEmpleado = 0;
                    informacion.Nombre = "Pendiente De Capturar";
                    informacion.NumeroEmpleado = Int32.Parse(lCampos[0]);
                    informacion.Domicilio = "Pendiente";
                    informacion.Telefono = "Pendiente";
                    informacion.Movil = "Pendiente";
                    informacion.Ciudad = "Pendiente";
                    informacion.Estado = "Pendiente";
                    informacion.CodigoPostal = "0";
                    informacion.EstadoCivil = 0;
                    informacion.Sexo = 0;
                    informacion.FechaNacimiento = new DateTime(1900, 1, 1);
                    informacion.SeguroSocial = "Pendiente";
                    informacion.CorreoElectronico = "Pendiente";
                    // The data layer stores a photo with every employee: the placeholder that the download's new employees get.
                    informacion.FotografiaGuardar = new System.Drawing.Bitmap(new FuncionesRegistros().FixedSize(PribeZa.Properties.Resources.logotipo, 128, 149));
                    informacion.EstadoEmpresa = "Activo";
                    informacion.FechaInactivo = new DateTime(1900, 1, 1);
                    informacion.Area = "Pendiente";
                    informacion.Departamento = "Pendiente";
                    informacion.Puesto = "Pendiente";
                    informacion.ClaveHorario = 1;
                    informacion.FormaPago = 0;
                    informacion.FechaIngreso = new DateTime(1900, 1, 1);
                    informacion.Sueldo = 0.00;
                    informacion.PagarTiempoExtra = 0;
                    informacion.PorcentajePagarExtra = 0;
                    informacion.LimiteTiempoExtra = 0;
                    informacion.SalidaLaboral = false;
                    informacion.DiasInicioVacaciones = 0;
                    informacion.AnioInicioVacaciones = 0;
                    informacion.DiasVacacionesIncremento1 = 0;
                    informacion.AplicarIncremento1Cada = 0;
                    informacion.AnioSegundoIncremento = 0;
                    informacion.DiasVacacionesIncremento2 = 0;
                    informacion.AplicarIncremento2Cada = 0;
                    informacion.RetardosFalta = 3;
                    informacion.Bonificaciones = 0;
                    informacion.TipoBonificacion = 0;
                    informacion.PorcentajePagarBono = 0;
                    informacion.MinutosHolguraBonificacion = new DateTime(1900, 1, 1);
                    informacion.UsarSoloClave = true;                                                    
                    informacion.Comentarios = "Pendiente de capturar";
                    informacion.NombreUsuarioCreo = "Lector";
                    informacion.NombreUsuarioActualizo = "Lector";

                    new EmpleadoControl().Guardar(informacion);


                }else if (lCampos[1] != "0")
                {                    
                   
                    Control.ActualizarPassword(ListaEmpleado[0].ClaveEmpleado, Int32.Parse(lCampos[1]));
                    Control.Dispose();
                    
                }
                // The employee is loaded again so that ClaveEmpleado is available, including for a
                // record that was only just inserted above.
                Info = new EmpleadoInfo();
                Control = new EmpleadoControl();

                Info.NumeroEmpleado = Int32.Parse(lCampos[0]);
                ListaEmpleado = Control.Cargar(Info);
                Info.Dispose();

                //Segundo Se verifica si la persona exite para guardar su huella
                if (ListaEmpleado.Count > 0)
                {
                    // Only fingers 0 and 1 are requested from the reader for each person.
                    for (int finger = 0; finger <= 1; finger++)
                    {
                        if (TalraNex.TalraNex.CKT_GetFPTemplate(IDNumber, Int32.Parse(lCampos[0]), finger, ref memory, ref FingerSize) == 1)
                        {
                            // The template bytes are copied into a managed array first. The
                            // reader's buffer is then freed right away, so only Finger is used
                            // after this point.
                            Finger = new byte[FingerSize];
                            CopyMemory(ref Finger[0], memory, FingerSize);
                            TalraNex.TalraNex.CKT_FreeMemory(memory);

                            TemplateInfo Informacion = new TemplateInfo();
                            TemplateControl TemplateControl = new TemplateControl();
                            Informacion.ClaveEmpleado = ListaEmpleado[0].ClaveEmpleado;

                            Informacion.TipoLector = 300;
                            Informacion.Dedo = finger;

                            // Looks up any stored template for this employee, finger and reader
                            // type 300.
                            List<TemplateInfo> ListaTemplate = TemplateControl.Cargar(Informacion);


                            if (ListaTemplate.Count > 0)
                            {
                                // Only the lengths are compared. A stored template of the same
                                // length is kept as it is, even if its bytes differ from the
                                // reader's.
                                if (ListaTemplate[0].TemplateBiomini.Length.Equals(Finger.Length))
                                {

                                }
                                else
                                {
                                    // Keeping the existing ClaveTemplate makes Guardar act on the
                                    // stored row instead of adding a second template for the same
                                    // finger.
                                    Informacion.ClaveTemplate = ListaTemplate[0].ClaveTemplate;
                                    Informacion.TemplateBiomini = Finger;
                                    Informacion.TamanioTemplate = FingerSize;
                                    Informacion.Dedo = finger;
                                    Informacion.ClaveEmpleado = ListaEmpleado[0].ClaveEmpleado;

                                    Informacion.TipoLector = 300;

                                    TemplateControl.Guardar(Informacion);

                                }
                            }
                            else
                            {
                                // With no stored template and ClaveTemplate left unset, Guardar
                                // receives a new row for this finger.
                                Informacion.TemplateBiomini = Finger;
                                Informacion.TamanioTemplate = FingerSize;
                                Informacion.Dedo = finger;
                                Informacion.ClaveEmpleado = ListaEmpleado[0].ClaveEmpleado;

                                Informacion.TipoLector = 300;

                                TemplateControl.Guardar(Informacion);
                            }

                            Informacion.Dispose();
                            TemplateControl.Dispose();
                        }
                    }
                   
                }
            }
        }

        /// <summary>
        /// Metodo para eliminar todos los registros del lector.
        /// </summary>
        /// <param name="Clave"></param>
        public void BorrarRegistros(double Clave)
        {
            IDNumber = Convert.ToInt32(Clave);
            // Removes the clocking records held on the reader. The return value is not checked.
            TalraNex.TalraNex.CKT_ClearClockingRecord(IDNumber, 0, 0);
        }


        /// <summary>
        /// Formatea una cadena para poder mandarla al lector.
        /// </summary>
        /// <param name="cadena"></param>
        /// <returns></returns>
        public byte[] StringToBytes(String cadena)
        {
            UTF8Encoding getBytes = new UTF8Encoding();

            // Returns the UTF-8 bytes of the text. A null string throws ArgumentNullException.
            return getBytes.GetBytes(cadena);
        }

        /// <summary>
        /// Metodo para enviar la informacion del usuario al lector.
        /// </summary>
        /// <param name="Clave"></param>
        /// <param name="nombre"></param>
        /// <param name="password"></param>
        /// <param name="numeroEmpleado"></param>
        public void EnviarUsuarios(double Clave, String nombre, int password, int numeroEmpleado)
        {
            
            int result = 0;
            String passwordS = String.Empty;
           
                        
            int longNombre;


       

            IDNumber = Convert.ToInt32(Clave);
            

            TalraNex.TalraNex.PERSONINFO PersonInfo;
            PersonInfo = new TalraNex.TalraNex.PERSONINFO();

            // The password is sent as its decimal digits. For example, 1234 becomes "1234", and a
            // negative value keeps its minus sign.
            passwordS = "" + password;

            PersonInfo.CardNo = 0;

            longNombre = @nombre.LastIndexOf(" ");
            Int32 lnombre = nombre.Length;
            // Names longer than 11 characters are cut to their first 12. For example, "Juan Perez
            // Lopez" (16 characters) becomes "Juan Perez L".
            PersonInfo.Name = Encoding.Default.GetBytes(nombre.Substring(0, (nombre.Length > 11) ? 12 : nombre.Length));
            // Forces exactly 12 bytes. Shorter names are padded with zero bytes, and multi-byte
            // characters that push past 12 bytes are cut off.
            Array.Resize(ref PersonInfo.Name, 12);

            PersonInfo.Password = Encoding.Default.GetBytes(passwordS);
            // Fixes the password field at 8 bytes. "1234" gets four zero bytes added, and digits
            // after the eighth are dropped.
            Array.Resize(ref PersonInfo.Password, 8);

            PersonInfo.PersonID = numeroEmpleado;

            // CKT_ModifyPersonInfo writes the record under PersonID, which is the employee number.
            result = TalraNex.TalraNex.CKT_ModifyPersonInfo(IDNumber, ref PersonInfo);
            
            
        }

        /// <summary>
        /// Metodo para enviar las huellas al lector
        /// </summary>
        /// <param name="Clave"></param>
        /// <param name="claveEmpleado"></param>
        /// <param name="numeroEmpleado"></param>
        public void EnviarHuellas(double Clave, int claveEmpleado, int numeroEmpleado)
        {
            Int32 tamanio=0;
            byte[] huella = null;

            IDNumber = Convert.ToInt32(Clave);


            TemplateInfo Informacion = new TemplateInfo();
            TemplateControl TemplateControl = new TemplateControl();
            Informacion.ClaveEmpleado = claveEmpleado;
            Informacion.TipoLector = 300;    

            // Loads every stored template for this employee with reader type 300. Each one is sent
            // with its own Dedo value.
            List<TemplateInfo> ListaTemplate = TemplateControl.Cargar(Informacion);


            foreach (TemplateInfo result in ListaTemplate)
            {
                huella = result.TemplateBiomini;
                tamanio = result.TamanioTemplate;

                // Templates are sent under the employee number, the same ID that CrearRespaldo
                // uses to read them back. Each template's stored size tells the reader how many
                // bytes of huella to use.
                TalraNex.TalraNex.CKT_PutFPTemplate(IDNumber, numeroEmpleado, result.Dedo, huella, tamanio);
                TemplateControl.Dispose();
                Informacion.Dispose();
            }
        }
    }
}
