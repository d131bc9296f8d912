/*
 * Downloads attendance punches from every configured clock and turns each punch into a typed event
 * that is stored through RegistroControl. The event can be an entry, a meal exit, a return from a
 * meal, an exit or an out-of-limits punch. ExtraerRegistrosLector reads each device into
 * registros.dat in the temp folder, optionally creates pending employees for unknown numbers,
 * passes the file to AlmacenarRegistros and then deletes it. For each punch, the time is kept as
 * text in Fecha and the employee's data in fields such as ClaveEmpleado and ClaveHorario. The
 * private N methods read those fields and return results through shared fields (FueraLimite,
 * DatosValidos, DiaSemana, PorPermiso, RegistrosCargados), so one punch's calls must finish before
 * the next punch's fields are set. Failures go to Excepciones.log and to BitacoraInfo entries.
 */
namespace PribeZa
{
    #region Usings
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using zkemkeeper;
    #endregion

    /// <summary>
    /// Contiene los métodos para extraer los registros de los dispositivos de checado,
    /// así mismo calcula el el tipo de evento de cada registro y lo almacena en la base de datos,
    /// para su posterior calculo de los tiempos totales y de extras.
    /// </summary>
    public class DescargarRegistros
    {
        #region Enteros

        /// <summary>
        /// Counts pending employees that the CrearEmpleadoInexistente methods create with schedule
        /// 0. AlmacenarRegistros reports the total in a single log entry for the device and sets
        /// the count back to 0. The count is therefore shared state between one device's creation
        /// step and that device's storing step.
        /// </summary>
        private int EmpleadosPendientes;

        /// <summary>
        /// Días de diferencia entre un registro y el otro, con este ayuda a determinar el 
        /// índice del arreglo donde se encuentran los registros de los horarios rotativos.
        /// </summary>
        private int DiasIntermedios;

        /// <summary>
        /// Horas de diferencia entre un registro y el otro, con este ayuda a determinar el 
        /// índice del arreglo donde se encuentran los registros de los horarios rotativos.
        /// </summary>
        private int HorasIntermedias;

        /// <summary>
        /// Minutos de diferencia entre un registro y el otro, con este ayuda a determinar el 
        /// índice del arreglo donde se encuentran los registros de los horarios rotativos.
        /// </summary>
        private int MinutosIntermedios;

        #endregion

        #region Strings

        /// <summary>
        /// Nombre del empleado actual.
        /// </summary>
        private string NombreEmpleado;

        /// <summary>
        /// Estado del empleado actual.
        /// </summary>
        private string EstadoEmpresa = string.Empty;

        /// <summary>
        /// Fecha y Hora de registro.
        /// </summary>
        private string Fecha = "";

        /// <summary>
        /// Fecha de nacimiento del empleado.
        /// </summary>
        private DateTime FechaNacimiento = new DateTime(1900, 1, 1, 0, 0, 0);

        /// <summary>
        /// Texto de la fecha cargada
        /// </summary>
        private string TextoFecha = string.Empty;

        /// <summary>
        /// Forma de pago del empleado actual.
        /// </summary>
        private int FormaPago = -1;

        #endregion

        #region Integers
        
        /// <summary>
        /// Clave del empleado actual siendo trabajado
        /// </summary>
        private int ClaveEmpleado;

        /// <summary>
        /// Indica si el empleado actual utiliza solo su clave.
        /// </summary>
        private bool UsarSoloClave;

        /// <summary>
        /// Clave del horario con el cuál va a trabajar
        /// </summary>
        private int ClaveHorario;

        /// <summary>
        /// Indica si el empleado actual tiene salida laboral.
        /// </summary>
        private bool SalidaLaboral;
        
        /// <summary>
        /// Número de horario con el cuál se esta trabajando.
        /// </summary>
        private int _NumeroHorario;

        /// <summary>
        /// Tipo de mensaje a mostrar en el Modal
        /// </summary>
        private int TipoMensaje;

        /// <summary>
        /// Indica el día con el que se está trabajando.
        /// </summary>
        private int DiaSemana = -1;

        /// <summary>
        /// Ancho de las fotografías a capturar.
        /// </summary>
        private int Ancho = 128;

        /// <summary>
        /// Alto de las fotografías a capturar.
        /// </summary>
        private int Alto = 149;

        /// <summary>
        /// Minutos de retardo obtenidos del horario.
        /// </summary>
        private int MinutosRetardo;

        /// <summary>
        /// Minutos de falta obtenidos del horario.
        /// </summary>
        private int MinutosFalta;

        /// <summary>
        /// Obtiene el número de retardos o faltas que tienen las bonificaciones del bono.
        /// </summary>
        private int RetardosFalta;

        /// <summary>
        /// Indica que tiene retardo
        /// </summary>
        private bool TieneRetardo = false;

        /// <summary>
        /// Indica que tiene falta
        /// </summary>
        private bool TieneFalta = false;

        /// <summary>
        /// Indica que tiene falta y retardo
        /// </summary>
        private bool TieneFaltaRetardo = false;

        /// <summary>
        /// Mientras esta leyendo, no permitir que lea otro registro pues mostraria 
        /// incongruencias al leerlo
        /// </summary>
        private bool Ocupado = false;

        /// <summary>
        /// Indica que se esta guardando un registro fuera de los limites.
        /// </summary>
        private bool FueraLimite = false;

        /// <summary>
        /// Indica si hay permiso para el empleado cargado.
        /// </summary>
        private bool PorPermiso = false;

        /// <summary>
        /// Indica si hay una sanción para el empleado cargado.
        /// </summary>
        private bool PorSancion = false;

        /// <summary>
        /// Clave del permiso o sanción.
        /// </summary>
        private int ClaveGenerica = 0;

        /// <summary>
        /// Indica si el último registro fue encontrado justificado.
        /// </summary>
        private bool DatosValidos = true;

        #endregion

        #region Lista

        /// <summary>
        /// Lista de los dispositivos que se encuentran cargados.
        /// </summary>
        private List<DispositivosInfo> DispositivosCargados;

        /// <summary>
        /// Lista que contiene el tipo de horario, las entradas y salidas 
        /// de los registros de los empleados.
        /// </summary>
        private List<DetalleHorarioInfo> DetalleHorariosCargados;

        /// <summary>
        /// Lista que contiene el tipo de horario, las entradas y salidas 
        /// de los registros de los empleados.
        /// </summary>
        private List<DetalleHorarioInfo> DetalleHorariosCargadosFecha;

        /// <summary>
        /// Guarda los registros que han sido cargados de la base de datos.
        /// </summary>
        private List<RegistroInfo> RegistrosCargados = new List<RegistroInfo>();

        #endregion

        #region Nuevos Campos

        /// <summary>
        /// Indica el tipo de horario del empleado. Si es rotativo, relevo
        /// o puede ser diferente a los dos anteriores.
        /// </summary>
        private string TipoHorario = string.Empty;
        
        /// <summary>
        /// fecha en la que se dio el evento fuera de límites
        /// </summary>
        private DateTime FechaFueraLimite = new DateTime(1900, 1, 1, 0, 0, 0);

        #endregion

        #region DataSets

        /// <summary>
        /// Contiene la foto del empleado que va a ser capturado.
        /// </summary>
        Image Fotografia;

        #endregion
        
        #region Atributos

        /// <summary>
        /// Funciones de uso general.
        /// </summary>
        Funciones Funcion = new Funciones();

        /// <summary>
        /// Inidica si hay que marcar como salida a comer.
        /// </summary>
        bool SalidaComer;

        /// <summary>
        /// Guarda el número de día de descanso que tiene asignado.
        /// </summary>
        int DiaDescanso;

        #endregion

        #region Métodos Públicos

        #region Utilerías Para los Lectores

        /// <summary>
        /// Extrae los registros de los lectores ZK.
        /// </summary>
        /// <param name="Respaldo">Indica si se debe crear un respaldo de los registros.</param>
        /// <returns>La fecha del último registro.</returns>
        public string ExtraerRegistrosLector(bool Respaldo, string PathAplicacion, zkemkeeper.CZKEMClass axCZKEM1)
        {
            // Clave holds the key of the device being handled, so every log entry can name that
            // device, including entries written from the outer catch blocks. Each device gets its
            // own try, so a failing clock is logged and the loop goes on to the next device. All
            // device branches use the same temp file name. Each branch reads the file, stores it,
            // and then tries to delete it before the next device is handled.
            double Clave = 0;
            // No path below assigns anything other than the empty string, so callers receive an
            // empty result whether or not any device was read.
            string FechaRegistroSistema = string.Empty;
            try
            {
                DispositivosControl _DispositivosControl = new DispositivosControl();
                DispositivosInfo _DispositivosInfo = new DispositivosInfo();
                ConfiguracionGeneralControl _ConfiguracionGeneralControl = new ConfiguracionGeneralControl();
                _ConfiguracionGeneralControl.Cargar();

                // Every device stored in the configuration is loaded. With none, the method
                // returns at once without writing a log entry.
                DispositivosCargados = _DispositivosControl.Cargar(_DispositivosInfo);
                if (DispositivosCargados.Count == 0)            
                    return string.Empty;

                // Devices are handled one at a time, in the order the list was loaded. The three
                // Tipo checks below are separate if statements, so a device whose Tipo matches
                // none of them is passed over without a log entry.
                foreach (DispositivosInfo Reloj in DispositivosCargados)
                {
                    try
                    {
                        // The history file sits in the folder of PathAplicacion and is named after
                        // the device. For example, if PathAplicacion ends in \app\prog.exe and the
                        // device has Clave 5 and Nombre Puerta, the file is \app\5-Puerta.dat.
                        // AlmacenarRegistros appends every parsed punch to this file.
                        string CarpetaHistorica = PathAplicacion.Substring(0, PathAplicacion.LastIndexOf("\\")) + "\\" + Reloj.Clave + "-" + Reloj.Nombre + ".dat";
                        Clave = Reloj.Clave;
                        // Both Tipo values accepted here are read through LeerInterfazTC. Only
                        // devices with Status 1 are contacted; any other status skips the device
                        // without a log entry.
                        if (Reloj.Tipo.Equals("tc300") || Reloj.Tipo.Equals("tc350"))
                        {
                            if (Reloj.Status == 1)
                            {                                
                                LeerInterfazTC Interfaz = new LeerInterfazTC();
                                // Conectar returns 1 when the connection works. Any other value is
                                // logged as the error number in the else branch below, and nothing
                                // is read from the device.
                                int Resultado = Interfaz.Conectar(Reloj.Clave, Reloj.Ip);
                                if (Resultado == 1)
                                {
                                    // The steps after this call look for the punches in
                                    // registros.dat under the temp folder rather than using a
                                    // return value. If no file is found there, the creation and
                                    // storing steps are skipped.
                                    Interfaz.LeerRegistros(Reloj.Clave, Reloj.Tipo);                                    
                                    // Pending employees are created before storing, so that every
                                    // number in the file exists in the employee table. They are
                                    // saved with schedule 0, and AlmacenarRegistros only turns
                                    // punches into events for employees whose ClaveHorario is
                                    // above 0. Their punches therefore reach the history file but
                                    // not the event table until a schedule is assigned.
                                    if (File.Exists(System.IO.Path.GetTempPath() + "registros.dat") && Reloj.GenerarEmpleado == true)
                                    {
                                        CrearEmpleadoInexistente(System.IO.Path.GetTempPath() + "registros.dat", Reloj.ClaveDispositivo, 0);
                                    }
                                    try
                                    {
                                        if (File.Exists(System.IO.Path.GetTempPath() + "registros.dat"))
                                        {
                                            // With tomarFecha set to false, every line of the file
                                            // goes on to be stored, and the limit date passed as
                                            // the last argument is never compared.
                                            AlmacenarRegistros(System.IO.Path.GetTempPath() + "registros.dat", CarpetaHistorica, Reloj.ClaveDispositivo, Reloj.SegundosRegistro, false, new DateTime(1900, 1, 1));
                                        }                                       
                                        // Once stored, the clock's punches are deleted when the device asks it, as the ZK clocks do.
                                        if (Reloj.EliminarRegistros == 1)
                                            Interfaz.BorrarRegistros(Reloj.Clave);
                                        // A failed delete is ignored and leaves registros.dat in
                                        // the temp folder. Because this runs after
                                        // BorrarRegistros, the clock may already have been cleared
                                        // by then.
                                        try
                                        {
                                            File.Delete(System.IO.Path.GetTempPath() + "registros.dat");
                                        }
                                        catch { }
                                    }
                                    catch (Exception ex)
                                    {
                                        // An error while storing or clearing the clock skips the
                                        // delete of registros.dat. The message and stack trace are
                                        // appended to Excepciones.log next to the executable and
                                        // also saved as a BitacoraInfo entry that names the device
                                        // key.
                                        string Texto = "Fecha: " + System.DateTime.Now.ToString() +
                                        "\r\nOrigen: " + ex.StackTrace +
                                        "\r\nDescripción: " + ex.Message;

                                        StreamWriter sw = File.AppendText(System.Windows.Forms.Application.StartupPath + "\\Excepciones.log");
                                        sw.WriteLine(Texto);
                                        sw.Close();
                                        #region Registrar Excepcion

                                        BitacoraInfo Bitacora = new BitacoraInfo();
                                        Bitacora.Evento = "Actualización de Dispositivo Falló";
                                        Bitacora.Descripcion = ("Mensaje : " + ex.Message + "Origen : " + ex.StackTrace).ToString();
                                        Bitacora.Fecha = System.DateTime.Now;
                                        Bitacora.Lector = Clave.ToString();

                                        BitacoraControl _BitacoraControl = new BitacoraControl();
                                        _BitacoraControl.Guardar(Bitacora);

                                        RegistroInfo _RegistroInfo = new RegistroInfo();
                                        RegistroControl _RegistroControl = new RegistroControl();

                                        #endregion
                                    }
                                    // After a connection succeeds, continue moves to the next
                                    // device whether storing worked or not, so the later Tipo
                                    // checks are not evaluated for this device.
                                    continue;
                                }
                                else
                                {
                                    // The code returned by Conectar is written both to the log
                                    // file and to the BitacoraInfo entry. No read is attempted,
                                    // and the loop continues with the next device.
                                    string Texto = "Fecha: " + System.DateTime.Now.ToString() + "\r\n" +
                                    "Origen: Conexión con Dispositivo Fallida\r\n" +
                                    "Descripción: No se ha podido establecer comunicación con el dispositivo. Por favor verifique. Error # " + Resultado.ToString();

                                    StreamWriter sw = File.AppendText(System.Windows.Forms.Application.StartupPath + "\\Excepciones.log");
                                    sw.WriteLine(Texto);
                                    sw.Close();
                                    #region Registrar Excepcion

                                    BitacoraInfo Bitacora = new BitacoraInfo();
                                    Bitacora.Evento = "Conexión con Dispositivo Fallida";
                                    Bitacora.Descripcion = "No se ha podido establecer comunicación con el dispositivo. Por favor verifique. Error # " + Resultado.ToString();
                                    Bitacora.Fecha = System.DateTime.Now;
                                    Bitacora.Lector = Clave.ToString();

                                    BitacoraControl _BitacoraControl = new BitacoraControl();
                                    _BitacoraControl.Guardar(Bitacora);

                                    RegistroInfo _RegistroInfo = new RegistroInfo();
                                    RegistroControl _RegistroControl = new RegistroControl();

                                    #endregion
                                }
                            }
                        }
                        // For this Tipo, punches come from the device's own database instead of
                        // from the clock. DatosConexion is decrypted with Funcion.Desencriptar
                        // each time it is needed, and the extract and delete calls are chosen by
                        // ManejadorBD.
                        if (Reloj.Tipo.Equals("BioEntry Plus") && Reloj.Status == 1)
                        {                            
                            try
                            {
                                if (Reloj.ManejadorBD == (int)EnumManejadorBD.MySql)
                                {
                                    // The file opened on the next lines is the same temp
                                    // registros.dat that the other branches use, so this extract
                                    // call must leave it there. If it does not, opening the file
                                    // throws and the catch at the end of this branch logs the
                                    // failure.
                                    _DispositivosControl.ExtraerDatosMySql
                                        (Funcion.Desencriptar(Reloj.DatosConexion, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "sha1", 2, "INITVECTOR_16CHR", 256));
                                    // The whole file is read first to remember the second field of
                                    // the last line that has exactly three comma-separated fields.
                                    // AlmacenarRegistros parses that same field as the punch time.
                                    // The value is handed to BorrarBDMySql once storing succeeds.
                                    string ultimoIdentificador = string.Empty;
                                    StreamReader archivoBiometrico = new StreamReader(System.IO.Path.GetTempPath() + "registros.dat");
                                    try
                                    {
                                        string[] datosRegistro = new string[3];
                                        do
                                        {
                                            string lineaRegistro = archivoBiometrico.ReadLine();
                                            datosRegistro = lineaRegistro.Split(',');
                                            if (datosRegistro.Length == 3)
                                            {
                                                ultimoIdentificador = datosRegistro[1];
                                            }
                                        } while (!archivoBiometrico.EndOfStream);
                                    }
                                    finally
                                    {
                                        // The reader is disposed before CrearEmpleadoInexistente,
                                        // AlmacenarRegistros and File.Delete open the same file
                                        // again.
                                        archivoBiometrico.Dispose();
                                    }
                                    // As in the other branches, pending employees are created with
                                    // schedule 0 before storing, and only when the device's
                                    // GenerarEmpleado setting is true.
                                    if (File.Exists(System.IO.Path.GetTempPath() + "registros.dat") && Reloj.GenerarEmpleado == true)
                                    {
                                        CrearEmpleadoInexistente(System.IO.Path.GetTempPath() + "registros.dat", Reloj.ClaveDispositivo, 0);
                                    }
                                    try
                                    {
                                        if (File.Exists(System.IO.Path.GetTempPath() + "registros.dat"))
                                        {
                                            AlmacenarRegistros(System.IO.Path.GetTempPath() + "registros.dat", CarpetaHistorica, Reloj.ClaveDispositivo, Reloj.SegundosRegistro, false, new DateTime(1900, 1, 1));
                                        }
                                        RegistroControl _RegistroControl = new RegistroControl();
                                        _RegistroControl.Dispose();
                                        // The database rows are removed only after
                                        // AlmacenarRegistros has returned without throwing. The
                                        // call receives the decrypted connection data and the
                                        // value kept from the last three-field line.
                                        _DispositivosControl.BorrarBDMySql
                                            (Funcion.Desencriptar(Reloj.DatosConexion, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "sha1", 2, "INITVECTOR_16CHR", 256), ultimoIdentificador);
                                        try
                                        {
                                            File.Delete(System.IO.Path.GetTempPath() + "registros.dat");
                                        }
                                        catch { }
                                    }
                                    catch (Exception ex)
                                    {
                                        string Texto = "Fecha: " + System.DateTime.Now.ToString() +
                                      "\r\nOrigen: " + ex.StackTrace +
                                      "\r\nDescripción: " + ex.Message;

                                        StreamWriter sw = File.AppendText(System.Windows.Forms.Application.StartupPath + "\\Excepciones.log");
                                        sw.WriteLine(Texto);
                                        sw.Close();
                                        #region Registrar Excepcion

                                        BitacoraInfo Bitacora = new BitacoraInfo();
                                        Bitacora.Evento = "Actualización de Dispositivo Falló";
                                        Bitacora.Descripcion = ("Mensaje : " + ex.Message + "Origen : " + ex.StackTrace).ToString();
                                        Bitacora.Fecha = System.DateTime.Now;
                                        Bitacora.Lector = Clave.ToString();

                                        BitacoraControl _BitacoraControl = new BitacoraControl();
                                        _BitacoraControl.Guardar(Bitacora);

                                        RegistroInfo _RegistroInfo = new RegistroInfo();
                                        RegistroControl _RegistroControl = new RegistroControl();
                                        #endregion
                                    }
                                }
                                // Same sequence as the EnumManejadorBD.MySql case, using
                                // ExtraerDatosSql and BorrarBDSql. Both checks are evaluated, so a
                                // ManejadorBD that matches neither value reads nothing for this
                                // device.
                                if (Reloj.ManejadorBD == (int)EnumManejadorBD.MsSql)
                                {
                                    _DispositivosControl.ExtraerDatosSql
                                        (Funcion.Desencriptar(Reloj.DatosConexion, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "sha1", 2, "INITVECTOR_16CHR", 256));
                                    string ultimoIdentificador = string.Empty;
                                    StreamReader archivoBiometrico = new StreamReader(System.IO.Path.GetTempPath() + "registros.dat");
                                    try
                                    {
                                        string[] datosRegistro = new string[3];
                                        do
                                        {
                                            string lineaRegistros = archivoBiometrico.ReadLine();
                                            datosRegistro = lineaRegistros.Split(',');
                                            if (datosRegistro.Length == 3)
                                            {
                                                ultimoIdentificador = datosRegistro[1];
                                            }
                                        } while (!archivoBiometrico.EndOfStream);
                                    }
                                    finally
                                    {
                                        archivoBiometrico.Dispose();
                                    }

                                    if (File.Exists(System.IO.Path.GetTempPath() + "registros.dat") && Reloj.GenerarEmpleado == true)
                                    {
                                        CrearEmpleadoInexistente(System.IO.Path.GetTempPath() + "registros.dat", Reloj.ClaveDispositivo, 0);
                                    }
                                    try
                                    {
                                        if (File.Exists(System.IO.Path.GetTempPath() + "registros.dat"))
                                        {
                                            AlmacenarRegistros(System.IO.Path.GetTempPath() + "registros.dat", CarpetaHistorica, Reloj.ClaveDispositivo, Reloj.SegundosRegistro, false, new DateTime(1900, 1, 1));
                                        }
                                        // As in the branch above, the delete call runs only after
                                        // every line has been stored.
                                        _DispositivosControl.BorrarBDSql
                                            (Funcion.Desencriptar(Reloj.DatosConexion, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "sha1", 2, "INITVECTOR_16CHR", 256), ultimoIdentificador);
                                        try
                                        {
                                            File.Delete(System.IO.Path.GetTempPath() + "registros.dat");
                                        }
                                        catch { }
                                    }
                                    catch (Exception ex)
                                    {
                                        string Texto = "Fecha: " + System.DateTime.Now.ToString() +
                                       "\r\nOrigen: " + ex.StackTrace +
                                       "\r\nDescripción: " + ex.Message;

                                        StreamWriter sw = File.AppendText(System.Windows.Forms.Application.StartupPath + "\\Excepciones.log");
                                        sw.WriteLine(Texto);
                                        sw.Close();
                                        #region Registrar Excepcion

                                        BitacoraInfo Bitacora = new BitacoraInfo();
                                        Bitacora.Evento = "Actualización de Dispositivo Falló";
                                        Bitacora.Descripcion = ("Mensaje : " + ex.Message + "Origen : " + ex.StackTrace).ToString();
                                        Bitacora.Fecha = System.DateTime.Now;
                                        Bitacora.Lector = Clave.ToString();

                                        BitacoraControl _BitacoraControl = new BitacoraControl();
                                        _BitacoraControl.Guardar(Bitacora);

                                        RegistroInfo _RegistroInfo = new RegistroInfo();
                                        RegistroControl _RegistroControl = new RegistroControl();
                                        #endregion
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // This catch also receives failures raised outside the inner try:
                                // the extract calls, opening registros.dat, and reading its lines.
                                string Texto = "Fecha: " + System.DateTime.Now.ToString() +
                                    "\r\nOrigen: " + ex.StackTrace +
                                    "\r\nDescripción: " + ex.Message;

                                StreamWriter sw = File.AppendText(System.Windows.Forms.Application.StartupPath + "\\Excepciones.log");
                                sw.WriteLine(Texto);
                                sw.Close();
                                #region Registrar Excepcion

                                BitacoraInfo Bitacora = new BitacoraInfo();
                                Bitacora.Evento = "Actualización de Dispositivo Falló";
                                Bitacora.Descripcion = ("Mensaje : " + ex.Message + "Origen : " + ex.StackTrace).ToString();
                                Bitacora.Fecha = System.DateTime.Now;
                                Bitacora.Lector = Clave.ToString();

                                BitacoraControl _BitacoraControl = new BitacoraControl();
                                _BitacoraControl.Guardar(Bitacora);

                                RegistroInfo _RegistroInfo = new RegistroInfo();
                                RegistroControl _RegistroControl = new RegistroControl();

                                #endregion
                            }
                        }
                        // This Tipo is read through the zkemkeeper control passed in by the
                        // caller. Connect_Net receives the device IP and the device Clave
                        // converted to int as the port.
                        if (Reloj.Tipo.Equals("ZK X628") && Reloj.Status == 1) // ZK X628
                        {
                            if (axCZKEM1.Connect_Net(Reloj.Ip, Convert.ToInt32(Reloj.Clave.ToString())))
                            {
                                // Machine number 1 is used for the log read. LeerRegistrosZK
                                // receives EliminarRegistros, so when that setting is 1 the
                                // clock's log is cleared as soon as the file has been written.
                                if (LeerRegistrosZK(1, axCZKEM1, Reloj.EliminarRegistros))
                                {
                                    // The device is disconnected before storing, because the rest
                                    // of the work uses only the temp file.
                                    axCZKEM1.Disconnect();                                   
                                    if (File.Exists(System.IO.Path.GetTempPath() + "registros.dat") && Reloj.GenerarEmpleado == true)
                                    {
                                        CrearEmpleadoInexistente(System.IO.Path.GetTempPath() + "registros.dat", Reloj.ClaveDispositivo, 0);
                                    }
                                    // The temp file is deleted only after a successful store. If
                                    // storing throws, the catch below logs the error and the file
                                    // stays in the temp folder.
                                    try
                                    {
                                        if (File.Exists(System.IO.Path.GetTempPath() + "registros.dat"))
                                        {
                                            AlmacenarRegistros(System.IO.Path.GetTempPath() + "registros.dat", CarpetaHistorica, Reloj.ClaveDispositivo, Reloj.SegundosRegistro, false, new DateTime(1900, 1, 1));
                                        }
                                        try
                                        {
                                            File.Delete(System.IO.Path.GetTempPath() + "registros.dat");
                                        }
                                        catch { }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A storing failure for this device is logged with the
                                        // exception's message and stack trace, and the loop then
                                        // moves on through the continue below.
                                        string Texto = "Fecha: " + System.DateTime.Now.ToString() +
                                            "\r\nOrigen: " + ex.StackTrace +
                                            "\r\nDescripción: " + ex.Message;

                                        StreamWriter sw = File.AppendText(System.Windows.Forms.Application.StartupPath + "\\Excepciones.log");
                                        sw.WriteLine(Texto);
                                        sw.Close();
                                        #region Registrar Excepcion

                                        BitacoraInfo Bitacora = new BitacoraInfo();
                                        Bitacora.Evento = "Actualización de Dispositivo Falló";
                                        Bitacora.Descripcion = ("Mensaje : " + ex.Message + "Origen : " + ex.StackTrace).ToString();
                                        Bitacora.Fecha = System.DateTime.Now;
                                        Bitacora.Lector = Clave.ToString();

                                        BitacoraControl _BitacoraControl = new BitacoraControl();
                                        _BitacoraControl.Guardar(Bitacora);
                                        #endregion
                                    }
                                    continue;
                                }
                                else
                                {
                                    int Codigo = 0;
                                    axCZKEM1.GetLastError(ref Codigo);
                                    string Texto = "Fecha: " + System.DateTime.Now.ToString() +
                                        "\r\nOrigen: ExtraerRegistros()" +
                                        "\r\nDescripción: Falló la lectura con el dispositivo. Código: " + Codigo;

                                    StreamWriter sw = File.AppendText(System.Windows.Forms.Application.StartupPath + "\\Excepciones.log");
                                    sw.WriteLine("Falló la lectura con el dispositivo. Código: " + Codigo);
                                    sw.Close();

                                    #region Registrar Excepcion

                                    BitacoraInfo Bitacora = new BitacoraInfo();
                                    Bitacora.Evento = "Actualización de Dispositivo Falló";
                                    Bitacora.Descripcion = "Falló la lectura con el dispositivo. Código: " + Codigo;
                                    Bitacora.Fecha = System.DateTime.Now;
                                    Bitacora.Lector = Clave.ToString();

                                    BitacoraControl _BitacoraControl = new BitacoraControl();
                                    _BitacoraControl.Guardar(Bitacora);

                                    #endregion
                                }
                            }
                            else
                            {
                                // When Connect_Net fails, the code from GetLastError is logged
                                // both to Excepciones.log and to the BitacoraInfo entry.
                                int Codigo = 0;
                                axCZKEM1.GetLastError(ref Codigo);
                                string Texto = "Fecha: " + System.DateTime.Now.ToString() + "\r\n" +
                                    "Origen: Conexión con Dispositivo Fallida\r\n" +
                                    "Descripción: No se ha podido establecer comunicación con el dispositivo. Por favor verifique. Error # " + Codigo.ToString();

                                StreamWriter sw = File.AppendText(System.Windows.Forms.Application.StartupPath + "\\Excepciones.log");
                                sw.WriteLine(Texto);
                                sw.Close();
                                
                                #region Registrar Excepcion

                                BitacoraInfo Bitacora = new BitacoraInfo();
                                Bitacora.Evento = "Conexión con Dispositivo Fallida";
                                Bitacora.Descripcion = "No se ha podido establecer comunicación con el dispositivo. Por favor verifique. Error # " + Codigo.ToString();
                                Bitacora.Fecha = System.DateTime.Now;
                                Bitacora.Lector = Clave.ToString();
                                BitacoraControl _BitacoraControl = new BitacoraControl();
                                _BitacoraControl.Guardar(Bitacora);
                                #endregion
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any error for this device that no inner catch handled is logged here.
                        // The loop then continues with the next device.
                        string Texto = "Fecha: " + System.DateTime.Now.ToString() +
                                    "\r\nOrigen: " + ex.StackTrace +
                                    "\r\nDescripción: " + ex.Message;
                        #region Registrar Excepcion
                        StreamWriter sw = File.AppendText(System.Windows.Forms.Application.StartupPath + "\\Excepciones.log");
                        sw.WriteLine(Texto);
                        sw.Close();
                        BitacoraInfo Bitacora = new BitacoraInfo();
                        Bitacora.Evento = "Actualización de Dispositivo Falló";
                        Bitacora.Descripcion = ("Mensaje : " + ex.Message + "Origen : " + ex.StackTrace).ToString();
                        Bitacora.Fecha = System.DateTime.Now;
                        Bitacora.Lector = Clave.ToString();
                        BitacoraControl _BitacoraControl = new BitacoraControl();
                        _BitacoraControl.Guardar(Bitacora);
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                // Only failures outside the device loop reach this catch, such as an error while
                // loading the configuration or the device list.
                string Texto = "Fecha: " + System.DateTime.Now.ToString() +
                                    "\r\nOrigen: " + ex.StackTrace +
                                    "\r\nDescripción: " + ex.Message;
                #region Registrar Excepcion
                StreamWriter sw = File.AppendText(System.Windows.Forms.Application.StartupPath + "\\Excepciones.log");
                sw.WriteLine(Texto);
                sw.Close();
                BitacoraInfo Bitacora = new BitacoraInfo();
                Bitacora.Evento = "Actualización de Dispositivo Falló";
                Bitacora.Descripcion = ("Mensaje : " + ex.Message + "Origen : " + ex.StackTrace).ToString();
                Bitacora.Fecha = System.DateTime.Now;
                Bitacora.Lector = Clave.ToString();
                BitacoraControl _BitacoraControl = new BitacoraControl();
                _BitacoraControl.Guardar(Bitacora);
                #endregion
                FechaRegistroSistema = string.Empty;
            }
            return FechaRegistroSistema;
        }
            /// <summary>
            /// Lee los registros utilizando el objeto de c# del control del lector.
            /// </summary>
            /// <param name="iMachineNumber">Número del dispositivo asignado.</param>
            /// <param name="axCZKEM1">Control del lector de huellas.</param>
            /// <returns>El estado de la lectura.</returns>
            private bool LeerRegistrosZK(int iMachineNumber, zkemkeeper.CZKEMClass axCZKEM1, int eliminarRegistros)
        {           
            // Builds the whole file in memory from the log that the zkemkeeper control has
            // buffered, then writes it in one step. Each line holds the enroll number, the punch
            // time and the in/out mode, separated by commas, which are the three fields
            // AlmacenarRegistros splits. The method returns true whenever no exception escapes;
            // any exception goes to the caller's per-device catch.
            try
            {
                string RutaArchivo = System.IO.Path.GetTempPath() + "registros.dat";
                string sdwEnrollNumber = "";
                int idwEnrollNumber = 0;
                int idwVerifyMode = 0;
                int idwInOutMode = 0;
                int idwYear = 0;
                int idwMonth = 0;
                int idwDay = 0;
                int idwHour = 0;
                int idwMinute = 0;
                int idwSecond = 0;
                int idwWorkcode = 0;
                string Dato = "";
                string TextoArchivo = string.Empty;

                // ReadGeneralLogData loads the device log into the control's buffer. When it
                // reports false, no file is written and true is still returned.
                if (axCZKEM1.ReadGeneralLogData(iMachineNumber))
                {
                    // TFT machines return the date as separate numbers through
                    // SSR_GetGeneralLogData, with a string enroll number. Other machines return an
                    // int enroll number and the date already as text through GetGeneralLogDataStr.
                    if ((axCZKEM1.IsTFTMachine(iMachineNumber)))// TFT
                    {
                        while (axCZKEM1.SSR_GetGeneralLogData(iMachineNumber, out sdwEnrollNumber, out idwVerifyMode, out idwInOutMode, out idwYear, out idwMonth, out idwDay, out idwHour, out idwMinute, out idwSecond, ref idwWorkcode))//get records from the memory
                        {
                            // Month, day and time parts are left-padded to two digits, so month 3
                            // and minute 7 become 03 and 07. The text then reads as yyyy-MM-dd
                            // HH:mm:ss for Convert.ToDateTime.
                            TextoArchivo += sdwEnrollNumber.ToString() + "," + idwYear.ToString() + "-" + idwMonth.ToString().PadLeft(2, '0') + "-" + idwDay.ToString().PadLeft(2, '0') + " " + idwHour.ToString().PadLeft(2, '0') + ":" + idwMinute.ToString().PadLeft(2, '0') + ":" + idwSecond.ToString().PadLeft(2, '0') + "," + idwInOutMode.ToString() + "\n";
                        }
                    }
                    else//B/W
                    {
                        while (axCZKEM1.GetGeneralLogDataStr(iMachineNumber, ref idwEnrollNumber, ref idwVerifyMode, ref idwInOutMode, ref Dato))
                        {
                            // Dato is written exactly as the device returns it. AlmacenarRegistros
                            // must be able to parse it with Convert.ToDateTime.
                            TextoArchivo += idwEnrollNumber.ToString() + "," + Dato + "," + idwInOutMode.ToString() + "\n";
                        }
                    }
                    // An empty log writes no file and does not clear the device, even when
                    // eliminarRegistros is 1.
                    if (TextoArchivo != string.Empty)
                    {
                        StreamWriter ArchivoBiometrico = new StreamWriter(RutaArchivo, false);
                        // WriteLine adds one newline after the text's own final newline. This
                        // leaves an empty last line, which the readers in this class skip.
                        ArchivoBiometrico.WriteLine(TextoArchivo);                        
                        ArchivoBiometrico.Close();

                        // The log is cleared only after the file has been closed, so the punches
                        // are already on disk when the device's copy is removed.
                        if (eliminarRegistros == 1)
                        {
                            axCZKEM1.ClearGLog(iMachineNumber);
                        }
                    }                   
                }
                // The returned value does not reflect whether ReadGeneralLogData read anything.
                return true;
            }
            finally
            {
                // The finally block re-enables the device even when reading or writing throws.
                axCZKEM1.EnableDevice(iMachineNumber, true);//enable the device
            }
        }
            /// <summary>
            /// Almacena los registros del lector a la base de datos del sistema.
            /// </summary>
            /// <param name="RutaArchivo">Ruta donde esta almacenado el archivo con la lectura de los registros.</param>
            /// <returns>Regresa la fecha del lector con la cuál tienen que leerse los registros.</returns>
            public string AlmacenarRegistros(string RutaArchivo, string PathAplicacion, int claveDispositivo, int segundosRegistro, bool tomarFecha, DateTime fechaLimite)
        {
            // Reads the file line by line and appends each parsed punch to the history file, whose
            // path arrives here as PathAplicacion. A punch becomes an event only if the date rule
            // lets it through, CargarUltimoRegistro returns 0, and the employee is found, Activo
            // and has a schedule above 0. For those punches the schedule is chosen, the event
            // typed and validated, the schedule's times copied in, and the record saved with
            // Estatus Nuevo. The result is the last parsed time as yyyy-MM-dd HH:mm:ss.
            StreamReader Lector = new System.IO.StreamReader(RutaArchivo);
            string Linea = "";
            string NumeroEmpleado = "";

            // FechaEvento keeps its value from line to line, so after the loop it holds the last
            // parsed punch. If no line parses, its initial value is formatted and returned.
            DateTime FechaEvento = Convert.ToDateTime("1900-01-01 00:00:00");
            FuncionesRegistros _FuncionesRegistros = new FuncionesRegistros();
            string RutaArchivoH = string.Empty;

            while (Linea != null)
            {
                Linea = Lector.ReadLine();

                // Empty lines are skipped, including the empty last line that LeerRegistrosZK
                // leaves at the end of the file.
                if (Linea != string.Empty && Linea != null)
                {
                    string[] Datos = new string[0];

                    // A tab anywhere after the first character selects tab separation; otherwise
                    // commas are used. Either way the line needs at least three fields, a
                    // parseable date in the second and an integer in the first. A malformed line
                    // throws out of the method, and the rest of the file is not read.
                    if (Linea.IndexOf('\t') > 0)
                        Datos = Linea.Split('\t');
                    else
                        Datos = Linea.Split(',');

                    //Fecha y hora de registro del empleado.
                    FechaEvento = Convert.ToDateTime(Datos[1].Trim());
                    // Fecha holds the punch as yyyy-MM-dd HH:mm:ss text. Every N method converts
                    // this field back to a DateTime, so it must be set before any of them runs for
                    // this punch.
                    Fecha = FechaEvento.ToString("yyyy-MM-dd HH:mm:ss");
                    //Clave de entrada o salida del empleado.
                    NumeroEmpleado = Datos[2];
                    // The first field is the employee number. The third field sits in
                    // NumeroEmpleado only until the employee is found, when it is replaced by the
                    // stored number.
                    int claveEmpleado = int.Parse(Datos[0].Trim());

                    //Guardar lectura
                    try
                    {
                        // Every parsed line is appended to the history file before any filter
                        // runs, so the history also keeps punches that are passed over later.
                        // Write errors are ignored.
                        StreamWriter historicoTexto = new StreamWriter(PathAplicacion, true);
                        historicoTexto.WriteLine(claveEmpleado.ToString() + "," + Fecha + "," + NumeroEmpleado);
                        historicoTexto.Close();
                    }
                    catch{}
                                       
                    // omitirRegistro being true lets the punch through. With tomarFecha off every
                    // punch continues. With it on, a punch later than fechaLimite sets the flag to
                    // false and is only kept in the history file.
                    bool omitirRegistro = true;
                    if (tomarFecha == true)
                    {
                        if (DateTime.Compare(FechaEvento, fechaLimite) > 0)
                            omitirRegistro = false;
                    }

                    if (omitirRegistro)
                    {
                        RegistroControl _RegistroControl = new RegistroControl();
                        // A zero result from CargarUltimoRegistro for this employee number and
                        // time is the only case that continues; any other result skips the punch.
                        if (_RegistroControl.CargarUltimoRegistro(claveEmpleado, FechaEvento) == 0)
                        {
                            EmpleadoInfo _EmpleadoInfo = new EmpleadoInfo();
                            EmpleadoControl _EmpleadoControl = new EmpleadoControl();
                            _EmpleadoInfo.NumeroEmpleado = claveEmpleado;
                            // The punch is passed over unless exactly the first match is Activo
                            // and has a ClaveHorario above 0. This is why pending employees
                            // created with schedule 0 are not stored.
                            List<EmpleadoInfo> Lista = _EmpleadoControl.Cargar(_EmpleadoInfo);
                            if (Lista.Count > 0 && Lista[0].EstadoEmpresa == "Activo" && Lista[0].ClaveHorario > 0)
                            {
                                // The employee's data is copied into fields because
                                // DeterminaTipoEventoN, CalcularLimitesN, RegistroExistenteN and
                                // VerFaltaRetardoN read these fields instead of taking parameters.
                                NombreEmpleado = Lista[0].Nombre;
                                ClaveEmpleado = Lista[0].ClaveEmpleado;
                                NumeroEmpleado = Lista[0].NumeroEmpleado.ToString();
                                EstadoEmpresa = Lista[0].EstadoEmpresa;
                                UsarSoloClave = Lista[0].UsarSoloClave;
                                SalidaLaboral = Lista[0].SalidaLaboral;
                                FechaNacimiento = Lista[0].FechaNacimiento;
                                FormaPago = Lista[0].FormaPago;
                                RetardosFalta = Lista[0].RetardosFalta;
                                // TipoEvento starts at -1, and that value is treated further down
                                // as the case where nothing is stored.
                                int TipoEvento = -1;
                                // Fecha2 is the punch's date at midnight. It is compared with
                                // FechaActualizarHorario to pick the schedule in force on that
                                // day.
                                DateTime Fecha2 = Convert.ToDateTime(FechaEvento.ToString("dd-MM-yyyy"));
                                // With a pending change (ActualizarHorario false) dated day D, a
                                // punch before D uses ClaveHorarioAnterior and a punch after D
                                // uses ClaveHorario. On D itself the event is typed with the
                                // previous schedule, and ClaveHorario is used only if that typing
                                // gives an entry. For example, an exit on D stays on the old
                                // schedule, while an entry on D moves to the new one.
                                if (Fecha2 <= Lista[0].FechaActualizarHorario && Lista[0].ActualizarHorario == false)
                                {
                                    if (Lista[0].FechaActualizarHorario == Fecha2)
                                    {
                                        ClaveHorario = Lista[0].ClaveHorarioAnterior;
                                        // This early typing runs before CalcularNumeroHorario for
                                        // this punch. It therefore uses the _NumeroHorario left by
                                        // the previous punch, and it may also save automatic
                                        // records.
                                        TipoEvento = DeterminaTipoEventoN();
                                        if (TipoEvento == (int)EnumTipoEvento.Entrada)
                                            ClaveHorario = Lista[0].ClaveHorario;
                                    }
                                    else
                                        ClaveHorario = Lista[0].ClaveHorarioAnterior;
                                }
                                else
                                    ClaveHorario = Lista[0].ClaveHorario;
                                // The temporary replacement is tied to today's date rather than
                                // the punch's date, so it runs only while punches are stored on
                                // the day that FechaReemplazar names.
                                if (Lista[0].Reemplazar && DateTime.Compare(DateTime.Today, Lista[0].FechaReemplazar) == 0)
                                    ReemplazarHorarioN();

                                // CalcularNumeroHorario sets _NumeroHorario from the rotation
                                // start in FechaInicioHorario. It must run before the event is
                                // typed, because DeterminaTipoEventoN and CalcularLimitesN use
                                // that number to pick the day's times.
                                CalcularNumeroHorario(Convert.ToDateTime(FechaEvento), Lista[0].FechaInicioHorario);
                                // DeterminaTipoEventoN can save automatic RegresoComer records as
                                // a side effect, and it may be called again below for the same
                                // punch.
                                TipoEvento = DeterminaTipoEventoN();

                                // When an entry is recorded for an employee whose
                                // ActualizarHorario is set and whose change date is no later than
                                // today, the two stored schedules are swapped and the flag is
                                // cleared.
                                if (TipoEvento == (int)EnumTipoEvento.Entrada && Lista[0].ActualizarHorario == true)
                                {
                                    if (Lista[0].FechaActualizarHorario <= Convert.ToDateTime(DateTime.Today.ToString("dd-MM-yyyy")))
                                    {
                                        EmpleadoControl _EmpleadoControl2 = new EmpleadoControl();
                                        EmpleadoInfo _EmpleadoInfo2 = new EmpleadoInfo();
                                        // The saved data swaps the pair: ClaveHorario gets the old
                                        // ClaveHorarioAnterior and ClaveHorarioAnterior gets the
                                        // old ClaveHorario. ActualizarHorario false marks the
                                        // change as applied.
                                        _EmpleadoInfo2.FechaActualizarHorario = Lista[0].FechaActualizarHorario;
                                        _EmpleadoInfo2.ClaveHorario = Lista[0].ClaveHorarioAnterior;
                                        _EmpleadoInfo2.ClaveHorarioAnterior = Lista[0].ClaveHorario;
                                        _EmpleadoInfo2.ClaveEmpleado = Lista[0].ClaveEmpleado;
                                        _EmpleadoInfo2.ActualizarHorario = false;
                                        // The schedule for this punch is then picked with the same
                                        // date rule as above, using the swapped values.
                                        if (Fecha2 <= _EmpleadoInfo2.FechaActualizarHorario)
                                        {
                                            if (_EmpleadoInfo2.FechaActualizarHorario == Fecha2)
                                            {
                                                ClaveHorario = _EmpleadoInfo2.ClaveHorarioAnterior;
                                                TipoEvento = DeterminaTipoEventoN();
                                                if (TipoEvento == (int)EnumTipoEvento.Entrada)
                                                    ClaveHorario = _EmpleadoInfo2.ClaveHorario;
                                            }
                                            else
                                                ClaveHorario = _EmpleadoInfo2.ClaveHorarioAnterior;
                                        }
                                        else
                                            ClaveHorario = Lista[0].ClaveHorario;

                                        // The swap is saved before the event is typed again. Later
                                        // punches for this employee therefore read the new pair
                                        // from the employee table.
                                        _EmpleadoControl2.ActualizarHorario(_EmpleadoInfo2);
                                        TipoEvento = DeterminaTipoEventoN();
                                    }    
                                }
                                // CalcularLimitesN returns an untyped list read by position: [0]
                                // schedule number, [1] meal flag, [2] schedule type, [3] window
                                // start, [4] window end, [5] schedule name, [6] entry time, [7]
                                // end of working hours. It also updates TipoHorario,
                                // MinutosRetardo, MinutosFalta, DiaSemana, and sometimes
                                // PorPermiso, PorSancion and FueraLimite, which the code below
                                // reads.
                                ArrayList Arreglo = CalcularLimitesN();
                                

                                Ocupado = true;
                                // si el tipo de evento es -1, entonces el registro fue realizado cuando el empleado tenía horas extra
                                if (TipoEvento == -1)
                                {
                                    // A punch left at -1 is not saved at all; only Ocupado is
                                    // reset.
                                    TipoEvento = (int)EnumTipoEvento.FueraLimites;
                                    Ocupado = false;
                                }
                                else
                                {
                                    // RegistroExistenteN compares the punch with records already
                                    // in the window and reports through DatosValidos. It can also
                                    // turn an entry into FueraLimites. A rejected punch is still
                                    // stored here as FueraLimites, and the flag goes back to true
                                    // for the next punch.
                                    RegistroExistenteN(ref TipoEvento);

                                    if (!DatosValidos)
                                        TipoEvento = (int)EnumTipoEvento.FueraLimites;

                                    DatosValidos = true;
                                    // A new record is built for every punch that reaches this
                                    // point. The finally block at the end of the save step
                                    // disposes of it.
                                    RegistroInfo _RegistroInfoInsertar = new RegistroInfo();
                                    _RegistroInfoInsertar.ClaveEmpleado = ClaveEmpleado;

                                    _RegistroInfoInsertar.TipoEvento = TipoEvento;

                                    // FueraLimite, raised by InicioActividadesN,
                                    // DeterminaTipoEventoN or CalcularLimitesN, makes the punch be
                                    // saved as FueraLimites with FueraLimiteFin set. The flag is
                                    // cleared here so it does not carry over to the next punch.
                                    if (!FueraLimite)
                                    {
                                        _RegistroInfoInsertar.Fecha = Convert.ToDateTime(FechaEvento);
                                        _RegistroInfoInsertar.HoraReal = Convert.ToDateTime(FechaEvento);
                                    }
                                    else // registrar fuera de límite.
                                    {
                                        if (TipoHorario.Equals("Variable por Horas"))
                                            FechaFueraLimite = Convert.ToDateTime(FechaEvento);
                                        else
                                            FechaFueraLimite = Convert.ToDateTime(FechaEvento);

                                        _RegistroInfoInsertar.TipoEvento = (int)EnumTipoEvento.FueraLimites;
                                        _RegistroInfoInsertar.Fecha = FechaFueraLimite;
                                        _RegistroInfoInsertar.FueraLimiteFin = true;                                        
                                        _RegistroInfoInsertar.HoraReal = Convert.ToDateTime(FechaEvento);
                                        FueraLimite = false;
                                    }
                                    // Every stored punch starts unjustified and Activo.
                                    _RegistroInfoInsertar.Justificacion = false;
                                    _RegistroInfoInsertar.Estado = "Activo";

                                    // When CalcularLimitesN matched a permit, the record takes its
                                    // times from that permit instead of from the schedule.
                                    // Lista2[0] expects the key in ClaveGenerica to still load a
                                    // permit.
                                    if (PorPermiso)
                                    {
                                        PermisoInfo _PermisoInfo = new PermisoInfo();
                                        _PermisoInfo.ClavePermiso = ClaveGenerica;
                                        PermisoControl _PermisoControl = new PermisoControl();
                                        List<PermisoInfo> Lista2 = _PermisoControl.Cargar(_PermisoInfo);

                                        int MinutosReales = 0;
                                        DateTime FechaInicio2 = new DateTime(1900, 1, 1, 0, 0, 0);
                                        // Limite is measured from a midnight base value, and
                                        // MinutosIntermedios is read right after the call, before
                                        // any other call can overwrite it. A Limite at 01:30 on
                                        // that base day gives 60 + 30 = 90 minutes.
                                        DiferenciaFechasN(FechaInicio2, Lista2[0].Limite);
                                        MinutosReales = MinutosIntermedios;
                                        // InicioDia is the permit's start moved back by the Limite
                                        // minutes. With HoraInicio 09:00 and 90 minutes, InicioDia
                                        // is 07:30.
                                        _RegistroInfoInsertar.InicioDia = Lista2[0].HoraInicio.AddMinutes(-MinutosReales);
                                        _RegistroInfoInsertar.FinDia = Lista2[0].Duracion;
                                        _RegistroInfoInsertar.HoraInicio = Lista2[0].HoraInicio;
                                        _RegistroInfoInsertar.HoraFin = Lista2[0].Duracion;
                                        _RegistroInfoInsertar.Motivo = (int)EnumMotivo.Permiso;
                                        // The activity window runs from HoraInicio on the punch's
                                        // date for Duracion minutes. A 09:00 start with 120
                                        // minutes ends at 11:00.
                                        _RegistroInfoInsertar.InicioActividades = Convert.ToDateTime(FechaEvento.ToString("yyyy-MM-dd") + " " + Lista2[0].HoraInicio.ToShortTimeString());
                                        _RegistroInfoInsertar.FinActividades = _RegistroInfoInsertar.InicioActividades.AddMinutes(Lista2[0].Duracion);
                                        _RegistroInfoInsertar.TipoHorario = "otro";
                                    }
                                    else if (PorSancion)
                                    {
                                        // A sanction fills the record exactly like a permit, then
                                        // also checks an entry for lateness against the sanction's
                                        // start time.
                                        SancionInfo _SancionInfo = new SancionInfo();
                                        _SancionInfo.ClaveSancion = ClaveGenerica;
                                        SancionControl _SancionControl = new SancionControl();
                                        List<SancionInfo> Lista2 = _SancionControl.Cargar(_SancionInfo);
                                        int MinutosReales = 0;
                                        DateTime FechaInicio2 = new DateTime(1900, 1, 1, 0, 0, 0);
                                        DiferenciaFechasN(FechaInicio2, Lista2[0].Limite);
                                        MinutosReales = MinutosIntermedios;
                                        _RegistroInfoInsertar.InicioDia = Lista2[0].HoraInicio.AddMinutes(-MinutosReales);
                                        _RegistroInfoInsertar.FinDia = Lista2[0].Duracion;
                                        _RegistroInfoInsertar.HoraInicio = Lista2[0].HoraInicio;
                                        _RegistroInfoInsertar.HoraFin = Lista2[0].Duracion;
                                        _RegistroInfoInsertar.TipoHorario = "otro";
                                        _RegistroInfoInsertar.Motivo = (int)EnumMotivo.Sancion;
                                        // The date part comes from the first ten characters of
                                        // Fecha, which are yyyy-MM-dd.
                                        _RegistroInfoInsertar.InicioActividades = Convert.ToDateTime(Fecha.Substring(0, 10) + " " + Lista2[0].HoraInicio.ToShortTimeString());
                                        _RegistroInfoInsertar.FinActividades = _RegistroInfoInsertar.InicioActividades.AddMinutes(Lista2[0].Duracion);
                                        // Only schedules whose type is exactly "Variable" skip the
                                        // lateness check. "Variable por Horas" is checked like any
                                        // other type.
                                        if (TipoEvento == (int)EnumTipoEvento.Entrada && !TipoHorario.Equals("Variable"))// Este bloque es un detalle pues solo se hace si en este tiempo de comida se trabaja
                                        {
                                            // The thresholds start from HoraInicio on the punch's
                                            // date. With HoraInicio 08:00, MinutosRetardo 10 and
                                            // MinutosFalta 30, a punch at 08:05 is on time, 08:15
                                            // is late, and 08:30 or later is an absence.
                                            DateTime Fecha3 = Convert.ToDateTime(Fecha.Substring(0, 10) + " " + _RegistroInfoInsertar.HoraInicio.ToShortTimeString());
                                            DateTime RetardoPeriodo = Fecha3.AddMinutes(MinutosRetardo);
                                            DateTime FaltaPeriodo = Fecha3.AddMinutes(MinutosFalta);
                                            // Both comparisons include the limit: a punch exactly
                                            // at the lateness threshold is late, and exactly at
                                            // the absence threshold is an absence.
                                            if (DateTime.Compare(RetardoPeriodo, Convert.ToDateTime(FechaEvento)) <= 0)
                                            {
                                                if (DateTime.Compare(FaltaPeriodo, Convert.ToDateTime(FechaEvento)) <= 0)
                                                {
                                                    TieneFalta = true;
                                                    _RegistroInfoInsertar.Falta = true;
                                                }
                                                else
                                                {
                                                    // VerFaltaRetardoN tells whether this late arrival
                                                    // completes a set of RetardosFalta late arrivals.
                                                    // When it does, the record carries both Falta and
                                                    // Retardo.
                                                    if (VerFaltaRetardoN())
                                                    {
                                                        TieneFaltaRetardo = true;
                                                        _RegistroInfoInsertar.Falta = true;
                                                    }
                                                    TieneRetardo = true;
                                                    _RegistroInfoInsertar.Retardo = true;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Punches without a permit or sanction take their times
                                        // from the schedule template. The try exists because of
                                        // the list lookups that can fail, as the catch below
                                        // describes.
                                        try
                                        {
                                            TiemposHorariosControl _TiemposHorariosControl = new TiemposHorariosControl();
                                            TiemposHorarioInfo _TiemposHorariosInfo = new TiemposHorarioInfo();
                                            // Rotating schedules look up their times with element
                                            // 0 of the limits, which is the schedule number in
                                            // force. They use the DiaSemana that CalcularLimitesN
                                            // set when the punch fell inside a window.
                                            if (TipoHorario.Equals("Rotativo"))
                                            {
                                                _TiemposHorariosInfo.ClaveHorario = ClaveHorario;
                                                _TiemposHorariosInfo.NumeroHorario = Convert.ToInt16(Arreglo[0]);
                                                _TiemposHorariosInfo.Dia = DiaSemana;

                                                HorarioControl _HorarioControl = new HorarioControl();
                                                HorarioInfo _HorarioInfo = new HorarioInfo();
                                                _HorarioInfo.ClaveHorario = ClaveEmpleado; //Utilizo la clave de empleado para que me devuelva ahí el número de Horario asignado al horario del empleado.
                                                // NumHorarios[0].NumeroHorarios is the schedule
                                                // number currently stored for the employee. An empty
                                                // result or a stored 0 takes the else branch below,
                                                // which treats 1 as the stored number.
                                                List<HorarioInfo> NumHorarios = _HorarioControl.CargarNumeroHorario(_HorarioInfo);
                                                // Both branches below share the same rewrite logic
                                                // and differ only in the stored number they compare
                                                // against.
                                                if (NumHorarios.Count > 0 && NumHorarios[0].NumeroHorarios != 0)
                                                {
                                                    DetalleHorarioControl _DetalleHorarioControl = new DetalleHorarioControl();
                                                    DetalleHorarioInfo _DetalleHorarioInfo = new DetalleHorarioInfo();

                                                    Thread.Sleep(100);//Para que no se cuentelópeme la base de datos
                                                    // A stored number different from the computed one
                                                    // means the rotation has moved on, so the rest-day
                                                    // detail rows are rewritten for the computed number.
                                                    if (NumHorarios[0].NumeroHorarios != Convert.ToInt32(Arreglo[0]))//Debido a que el empleado se le cambió el número de horario asignado durante el ciclo rotativo
                                                    {
                                                        _DetalleHorarioInfo.ClaveHorario = ClaveHorario;
                                                        _DetalleHorarioInfo.NumeroHorario = Convert.ToInt32(Arreglo[0]);
                                                        // DetalleCargarDias loads the rest-day rows for the
                                                        // computed schedule number. Nothing is rewritten
                                                        // when it returns none.
                                                        DetalleHorariosCargados = _DetalleHorarioControl.DetalleCargarDias(_DetalleHorarioInfo);
                                                        if (DetalleHorariosCargados.Count > 0)
                                                        {
                                                            _DetalleHorarioInfo.ClaveHorario = ClaveHorario;
                                                            DetalleHorariosCargadosFecha = _DetalleHorarioControl.DetalleCargarFecha(_DetalleHorarioInfo);

                                                            // Nothing is rewritten when the first stored row's
                                                            // FechaInicio already falls on yesterday's date. The
                                                            // comparison uses short date strings.
                                                            if (DetalleHorariosCargadosFecha[0].FechaInicio.ToShortDateString() != DateTime.Now.AddDays(-1).ToShortDateString())
                                                            {
                                                                int indiceDetalle = 0;
                                                                foreach (DetalleHorarioInfo dtRowDetalle in DetalleHorariosCargados)
                                                                {
                                                                    // DetalleActualizar runs once, before the first row
                                                                    // is saved. After it, every loaded row's DiaDescanso
                                                                    // is saved again.
                                                                    if (indiceDetalle == 0)
                                                                    {
                                                                        _DetalleHorarioInfo.ClaveHorario = ClaveHorario;
                                                                        _DetalleHorarioControl.DetalleActualizar(_DetalleHorarioInfo);
                                                                    }

                                                                    DiaDescanso = DetalleHorariosCargados[indiceDetalle].DiaDescanso;
                                                                    _DetalleHorarioInfo.ClaveHorario = ClaveHorario;
                                                                    _DetalleHorarioInfo.DiaDescanso = DiaDescanso;
                                                                    // The new rows take a FechaInicio one minute from
                                                                    // now, not the punch time.
                                                                    _DetalleHorarioInfo.FechaInicio = DateTime.Now.AddMinutes(1);
                                                                    _DetalleHorarioControl.DetalleGuardar(_DetalleHorarioInfo);
                                                                    indiceDetalle++;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Both objects are disposed whether or not any row
                                                    // was rewritten.
                                                    _DetalleHorarioControl.Dispose();
                                                    _DetalleHorarioInfo.Dispose();
                                                }
                                                else
                                                {
                                                    // With no stored number, schedule 1 is taken as the
                                                    // one in force.
                                                    DetalleHorarioControl _DetalleHorarioControl = new DetalleHorarioControl();
                                                    DetalleHorarioInfo _DetalleHorarioInfo = new DetalleHorarioInfo();

                                                    Thread.Sleep(100);//Para que no se cuentelópeme la base de datos

                                                    if (1 != Convert.ToInt32(Arreglo[0]))//Debido a que el empleado se le cambió el número de horario asignado durante el ciclo rotativo
                                                    {
                                                        _DetalleHorarioInfo.ClaveHorario = ClaveHorario;
                                                        // A computed number of -1 is loaded as schedule 1.
                                                        _DetalleHorarioInfo.NumeroHorario = Convert.ToInt32(Arreglo[0]) == -1 ? 1 : Convert.ToInt32(Arreglo[0]);
                                                        DetalleHorariosCargados = _DetalleHorarioControl.DetalleCargarDias(_DetalleHorarioInfo);
                                                        if (DetalleHorariosCargados.Count > 0)
                                                        {
                                                            _DetalleHorarioInfo.ClaveHorario = ClaveHorario;
                                                            DetalleHorariosCargadosFecha = _DetalleHorarioControl.DetalleCargarFecha(_DetalleHorarioInfo);

                                                            if (DetalleHorariosCargadosFecha[0].FechaInicio.ToShortDateString() != DateTime.Now.AddDays(-1).ToShortDateString())
                                                            {
                                                                int indiceDetalle = 0;
                                                                foreach (DetalleHorarioInfo dtRowDetalle in DetalleHorariosCargados)
                                                                {
                                                                    if (indiceDetalle == 0)
                                                                    {
                                                                        _DetalleHorarioInfo.ClaveHorario = ClaveHorario;
                                                                        _DetalleHorarioControl.DetalleActualizar(_DetalleHorarioInfo);
                                                                    }

                                                                    DiaDescanso = DetalleHorariosCargados[indiceDetalle].DiaDescanso;
                                                                    _DetalleHorarioInfo.ClaveHorario = ClaveHorario;
                                                                    _DetalleHorarioInfo.DiaDescanso = DiaDescanso;
                                                                    _DetalleHorarioInfo.FechaInicio = DateTime.Now.AddMinutes(1);
                                                                    _DetalleHorarioControl.DetalleGuardar(_DetalleHorarioInfo);

                                                                    indiceDetalle++;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    _DetalleHorarioControl.Dispose();
                                                    _DetalleHorarioInfo.Dispose();
                                                }

                                                // The times come from the template row for this
                                                // schedule, number and DiaSemana. TiemposHorario[0]
                                                // throws ArgumentOutOfRangeException when no row
                                                // matches.
                                                List<TiemposHorarioInfo> TiemposHorario = _TiemposHorariosControl.Cargar(_TiemposHorariosInfo);
                                                // InicioDia and FinDia form the day window. FinDia
                                                // is a minute count that other methods add to
                                                // InicioDia. Entrada and Salida go into HoraInicio
                                                // and HoraFin, and TiempoComida into RegresoComer.
                                                _RegistroInfoInsertar.InicioDia = TiemposHorario[0].InicioDia;
                                                _RegistroInfoInsertar.FinDia = TiemposHorario[0].FinDia;
                                                _RegistroInfoInsertar.HoraInicio = TiemposHorario[0].Entrada;
                                                _RegistroInfoInsertar.HoraFin = TiemposHorario[0].Salida;
                                                _RegistroInfoInsertar.Comida = TiemposHorario[0].Comida;
                                                _RegistroInfoInsertar.SalidaComer = TiemposHorario[0].SalidaComer;
                                                _RegistroInfoInsertar.RegresoComer = TiemposHorario[0].TiempoComida;
                                                // For rotating schedules the record keeps the
                                                // computed schedule number rather than the
                                                // template's own number.
                                                _RegistroInfoInsertar.NumeroHorarioActual = Convert.ToInt16(Arreglo[0]);
                                                _RegistroInfoInsertar.TipoHorario = TiemposHorario[0].TipoHorario;

                                                // For rotating schedules, InicioActividades is
                                                // element 3 of the limits, the window start, and
                                                // FinActividades is element 4, the window end.
                                                if (_FuncionesRegistros.NumeroDiaSemana(DateTime.Today.DayOfWeek) == DiaSemana)
                                                    _RegistroInfoInsertar.InicioActividades = Convert.ToDateTime(Arreglo[3]);
                                                else if (_FuncionesRegistros.NumeroDiaSemana(DateTime.Today.DayOfWeek) > DiaSemana)
                                                    _RegistroInfoInsertar.InicioActividades = Convert.ToDateTime(Arreglo[3]);
                                                else if (_FuncionesRegistros.NumeroDiaSemana(DateTime.Today.DayOfWeek) < DiaSemana)
                                                    _RegistroInfoInsertar.InicioActividades = Convert.ToDateTime(Arreglo[3]);

                                                _RegistroInfoInsertar.FinActividades = Convert.ToDateTime(Arreglo[4]);
                                            }
                                            else
                                            {
                                                // Other schedule types use _NumeroHorario as
                                                // CalcularNumeroHorario left it, which is 1 for
                                                // every type except Rotativo.
                                                _TiemposHorariosInfo.ClaveHorario = ClaveHorario;
                                                _TiemposHorariosInfo.NumeroHorario = _NumeroHorario;
                                                _TiemposHorariosInfo.Dia = DiaSemana;
                                                List<TiemposHorarioInfo> TiemposHorario = _TiemposHorariosControl.Cargar(_TiemposHorariosInfo);
                                                _RegistroInfoInsertar.InicioDia = TiemposHorario[0].InicioDia;
                                                _RegistroInfoInsertar.FinDia = TiemposHorario[0].FinDia;
                                                _RegistroInfoInsertar.HoraInicio = TiemposHorario[0].Entrada;
                                                _RegistroInfoInsertar.HoraFin = TiemposHorario[0].Salida;
                                                _RegistroInfoInsertar.Comida = TiemposHorario[0].Comida;
                                                _RegistroInfoInsertar.SalidaComer = TiemposHorario[0].SalidaComer;
                                                _RegistroInfoInsertar.RegresoComer = TiemposHorario[0].TiempoComida;
                                                _RegistroInfoInsertar.NumeroHorarioActual = TiemposHorario[0].NumeroHorario;
                                                _RegistroInfoInsertar.TipoHorario = TiemposHorario[0].TipoHorario;

                                                // For these types, InicioActividades is element 6,
                                                // the entry time placed on the window's day, and
                                                // FinActividades is element 7. For "Variable por
                                                // Horas" on a weekday other than DiaSemana, the
                                                // entry time is placed on the punch's date instead.
                                                if (_FuncionesRegistros.NumeroDiaSemana(DateTime.Today.DayOfWeek) == DiaSemana)
                                                    _RegistroInfoInsertar.InicioActividades = Convert.ToDateTime(Arreglo[6]);
                                                else if (_FuncionesRegistros.NumeroDiaSemana(DateTime.Today.DayOfWeek) > DiaSemana)
                                                {
                                                    if (TipoHorario.Equals("Variable por Horas"))
                                                        _RegistroInfoInsertar.InicioActividades = Convert.ToDateTime(FechaEvento.ToString("yyyy-MM-dd ") + TiemposHorario[0].Entrada.ToString("HH:mm:ss"));
                                                    else
                                                        _RegistroInfoInsertar.InicioActividades = Convert.ToDateTime(Arreglo[6]);
                                                }
                                                else if (_FuncionesRegistros.NumeroDiaSemana(DateTime.Today.DayOfWeek) < DiaSemana)
                                                {
                                                    if (TipoHorario.Equals("Variable por Horas"))
                                                        _RegistroInfoInsertar.InicioActividades = Convert.ToDateTime(FechaEvento.ToString("yyyy-MM-dd ") + TiemposHorario[0].Entrada.ToString("HH:mm:ss"));
                                                    else
                                                        _RegistroInfoInsertar.InicioActividades = Convert.ToDateTime(Arreglo[6]);
                                                }
                                                _RegistroInfoInsertar.FinActividades = Convert.ToDateTime(Arreglo[7]);
                                            }

                                            // The same lateness rule as in the sanction branch
                                            // applies here, with HoraInicio taken from the
                                            // schedule's Entrada.
                                            if (TipoEvento == (int)EnumTipoEvento.Entrada && !TipoHorario.Equals("Variable"))
                                            {
                                                // The thresholds use HoraInicio's full time, seconds
                                                // included. An entry at 08:00:00 with MinutosRetardo
                                                // 10 makes 08:10:00 the first late second.
                                                DateTime Fecha3 = Convert.ToDateTime(Fecha.Substring(0, 10) + " " + _RegistroInfoInsertar.HoraInicio.ToString("HH:mm:ss"));

                                                DateTime RetardoPeriodo = Fecha3.AddMinutes(MinutosRetardo);
                                                DateTime FaltaPeriodo = Fecha3.AddMinutes(MinutosFalta);
                                                if (DateTime.Compare(RetardoPeriodo, Convert.ToDateTime(FechaEvento)) <= 0)
                                                {
                                                    if (DateTime.Compare(FaltaPeriodo, Convert.ToDateTime(FechaEvento)) <= 0)
                                                    {
                                                        TieneFalta = true;
                                                        _RegistroInfoInsertar.Falta = true;
                                                    }
                                                    else
                                                    {
                                                        if (VerFaltaRetardoN())
                                                        {
                                                            TieneFaltaRetardo = true;
                                                            _RegistroInfoInsertar.Falta = true;
                                                        }
                                                        TieneRetardo = true;
                                                        _RegistroInfoInsertar.Retardo = true;
                                                    }
                                                }
                                            }
                                            _TiemposHorariosControl.Dispose();
                                            _TiemposHorariosInfo.Dispose();
                                        }
                                        // A punch outside every day window gets no schedule day, so no times are found for
                                        // it: it is stored out of limits without them. Any other error ends the download.
                                        catch (ArgumentOutOfRangeException) { }
                                        catch (SystemException ex)
                                        {
                                            // Errors other than a missing template row propagate
                                            // out of AlmacenarRegistros. The lines left in the
                                            // file are then not processed, and the caller logs the
                                            // error.
                                            throw ex;
                                        }
                                    }

                                    try
                                    {
                                        // Reloading here picks up any automatic record that
                                        // DeterminaTipoEventoN or EsFinActividadesN saved while
                                        // typing this punch.
                                        RegistroInfo UltimoRegistro = CargarUltimoRegistroN();
                                        string FechaRegistro = string.Empty;
                                        if (UltimoRegistro != null)
                                        {
                                            // A positive segundosRegistro drops punches that come
                                            // too soon after the last one. With 60 seconds, a last
                                            // record at 08:00:10 and a punch at 08:00:50 are 40
                                            // seconds apart, so the punch is not saved. With 0 or
                                            // less, this check is off.
                                            bool validaEventoMismoTiempo = true;
                                            if (segundosRegistro > 0)
                                            {
                                                TimeSpan ts = FechaEvento - UltimoRegistro.Fecha;
                                                if (ts.TotalSeconds < segundosRegistro)
                                                {
                                                    validaEventoMismoTiempo = false;
                                                }
                                            }

                                            if (validaEventoMismoTiempo)
                                            {
                                                // Whether the punch is on the same day is decided by
                                                // finding the last record's yyyy-MM-dd inside the
                                                // Fecha text.
                                                FechaRegistro = UltimoRegistro.Fecha.ToString("yyyy-MM-dd");
                                                // After an exit on the same day, a punch before the
                                                // window start (element 3) is stored as
                                                // FueraLimites. A punch at or after that start keeps
                                                // its computed type.
                                                if (UltimoRegistro.TipoEvento == (int)EnumTipoEvento.Salida && Fecha.Contains(FechaRegistro))
                                                {
                                                    if (Convert.ToDateTime(Fecha) < Convert.ToDateTime(Arreglo[3]))
                                                    {
                                                        _RegistroInfoInsertar.Estatus = (int)EnumTablet.Nuevo;
                                                        _RegistroInfoInsertar.TipoEvento = (int)EnumTipoEvento.FueraLimites;
                                                        RegistroControl _RegistroControl3 = new RegistroControl();
                                                        _RegistroControl3.Guardar(_RegistroInfoInsertar);
                                                        _RegistroControl3.Dispose();
                                                    }
                                                    else
                                                    {
                                                        try
                                                        {
                                                            _RegistroInfoInsertar.Estatus = (int)EnumTablet.Nuevo;
                                                            RegistroControl _RegistroControl4 = new RegistroControl();
                                                            _RegistroControl4.Guardar(_RegistroInfoInsertar);
                                                            _RegistroControl4.Dispose();
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            RegistroControl _RegistroControl5 = new RegistroControl();
                                                            _RegistroControl5.Dispose();
                                                            throw ex;
                                                        }
                                                    }
                                                }
                                                else if (UltimoRegistro.TipoEvento == (int)EnumTipoEvento.FueraLimites && Fecha.Contains(FechaRegistro))
                                                {
                                                    // After an out-of-limits record on the same day, the
                                                    // new punch is stored as FueraLimites as well,
                                                    // whatever type was computed for it.
                                                    _RegistroInfoInsertar.Estatus = (int)EnumTablet.Nuevo;
                                                    _RegistroInfoInsertar.TipoEvento = (int)EnumTipoEvento.FueraLimites;
                                                    RegistroControl _RegistroControl6 = new RegistroControl();
                                                    _RegistroControl6.Guardar(_RegistroInfoInsertar);
                                                    _RegistroControl6.Dispose();
                                                }
                                                else
                                                {
                                                    // Any other last record, or one from another day,
                                                    // stores the punch with its computed type.
                                                    try
                                                    {
                                                        _RegistroInfoInsertar.Estatus = (int)EnumTablet.Nuevo;
                                                        RegistroControl _RegistroControl7 = new RegistroControl();
                                                        _RegistroControl7.Guardar(_RegistroInfoInsertar);
                                                        _RegistroControl7.Dispose();
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        RegistroControl _RegistroControl8 = new RegistroControl();
                                                        _RegistroControl8.Dispose();
                                                        throw ex;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // With no earlier record in the loaded span, the punch
                                            // is stored as computed.
                                            try
                                            {
                                                _RegistroInfoInsertar.Estatus = (int)EnumTablet.Nuevo;
                                                RegistroControl _RegistroControl10 = new RegistroControl();
                                                _RegistroControl10.Guardar(_RegistroInfoInsertar);
                                                _RegistroControl10.Dispose();
                                            }
                                            catch (Exception ex)
                                            {
                                                RegistroControl _RegistroControl11 = new RegistroControl();
                                                _RegistroControl11.Dispose();
                                                throw ex;
                                            }
                                        }
                                        // RegistrosCargados is replaced by today's records.
                                        // CargarUltimoRegistroN reloads the employee's own span
                                        // before the next punch searches it.
                                        ActualizarRegistrosN();
                                        Ocupado = false;
                                    }
                                    finally { _RegistroInfoInsertar.Dispose(); }
                                }
                            }
                        }
                    }                    
                }
            }
            // Closing the reader releases registros.dat so the caller can delete it.
            Lector.Close();

            // A device key of 0 skips the pending-employee log entry and leaves the count as it
            // is.
            if (claveDispositivo != 0)
            {
                // The note counts the employees created with schedule 0 for this device's file; the
                // count then starts again for the next device.
                if (EmpleadosPendientes > 0)
                {
                    BitacoraInfo Bitacora = new BitacoraInfo();
                    Bitacora.Evento = "Empleados Pendientes de Capturar";
                    Bitacora.Descripcion = "Se agregaron " + EmpleadosPendientes.ToString() + " empleados nuevos, se requiere que sus datos sean completados para que se puedan descargar sus registros.";
                    Bitacora.Fecha = System.DateTime.Now;
                    Bitacora.Lector = claveDispositivo.ToString();

                    BitacoraControl _BitacoraControl = new BitacoraControl();
                    _BitacoraControl.Guardar(Bitacora);
                    EmpleadosPendientes = 0;
                }
            }

            return FechaEvento.ToString("yyyy-MM-dd HH:mm:ss");
        }
            /// <summary>
            /// Almacena los registros de los lectores de otra marca.
            /// </summary>
            /// <param name="RutaArchivo">Ruta donde se encuentran los registros.</param>
            /// <returns>Regresa la fecha del último registro, que se utilizará para la consulta de los 
            /// registros posteriores.</returns>
            public string AlmacenarRegistrosOtro(string RutaArchivo, int segundosRegistro)
        {
            // Handles a fixed-width export. The first line is a header; each later line has a
            // five-character employee number, then a tab, then a 19-character date and time. The
            // flow follows AlmacenarRegistros, with these differences: there is no history copy,
            // no date limit, no CargarUltimoRegistro check and no Activo check, and a punch
            // rejected by RegistroExistenteN is dropped. The result is the date text of the last
            // data line, or empty when there is none.
            StreamReader Lector = new System.IO.StreamReader(RutaArchivo);
            string Linea = "";
            string NumeroEmpleado = "";
            string PrimeraLinea = "";
            string SN = "";
            int TamañoPrimeraLinea = 0;
            string Num = "";
            FuncionesRegistros _FuncionesRegistros = new FuncionesRegistros();
            // The first line is read here and is never stored as a punch, whether or not it
            // carries "SN=".
            PrimeraLinea = Lector.ReadLine();
            // The header's length sets the minimum length of every data line. Substring(TamañoTodo
            // - 1, 1) below throws for any shorter line, and that ends the method.
            int TamañoTodo = PrimeraLinea.Length;

            if (!PrimeraLinea.Contains("SN="))
            {
                Num = PrimeraLinea.Substring(0, 5);
                Num = Num.Replace(" ", "0");
                TamañoPrimeraLinea = TamañoTodo - 1;
                PrimeraLinea.Substring(PrimeraLinea.IndexOf('\t') + 1, 19);
                PrimeraLinea.Substring(TamañoPrimeraLinea, 1);
            }

            // The loop stops when ReadLine returns null.
            while (Linea != null)
            {
                Linea = Lector.ReadLine();

                // Empty lines and any line containing CHECKSUM are skipped.
                if (Linea != string.Empty && Linea != null && (!Linea.Contains("CHECKSUM")))
                {
                    // The employee number is the first five characters with spaces turned into
                    // zeros. For example, "  123" becomes "00123" and parses as 123, while a line
                    // shorter than five characters throws.
                    Num = Linea.Substring(0, 5);
                    Num = Num.Replace(" ", "0");
                    TamañoPrimeraLinea = TamañoTodo - 1;
                    // The date and time are the 19 characters after the first tab. SN keeps the
                    // last one read, and it is the method's return value.
                    SN = Linea.Substring(Linea.IndexOf('\t') + 1, 19);
                    Linea.Substring(TamañoPrimeraLinea, 1);

                    // Fecha is set from SN because the N methods read the current punch from that
                    // field.
                    Fecha = SN;//Fecha y hora de registro del empleado.
                    NumeroEmpleado = Num;

                    int _NumeroEmpleado = 0;
                    // A number field with anything other than digits and spaces throws here, and
                    // the remaining lines are not read.
                    _NumeroEmpleado = int.Parse(NumeroEmpleado);
                    EmpleadoInfo _EmpleadoInfo = new EmpleadoInfo();
                    _EmpleadoInfo.NumeroEmpleado = _NumeroEmpleado;                   
                    EmpleadoControl _EmpleadoControl = new EmpleadoControl();
                    List<EmpleadoInfo> Lista = _EmpleadoControl.Cargar(_EmpleadoInfo);
                    if (Lista.Count > 0)
                    {
                        if (Lista[0].UsarSoloClave == true || Lista[0].UsarSoloClave == false)
                        {
                            // Unlike AlmacenarRegistros, EstadoEmpresa is not checked; only a
                            // ClaveHorario above 0 is required.
                            if (Lista[0].ClaveHorario > 0)
                            {
                                NombreEmpleado = Lista[0].Nombre;
                                ClaveEmpleado = Lista[0].ClaveEmpleado;
                                NumeroEmpleado = Lista[0].NumeroEmpleado.ToString();
                                EstadoEmpresa = Lista[0].EstadoEmpresa;
                                UsarSoloClave = Lista[0].UsarSoloClave;
                                ClaveHorario = Lista[0].ClaveHorario;
                                SalidaLaboral = Lista[0].SalidaLaboral;
                                FechaNacimiento = Lista[0].FechaNacimiento;
                                FormaPago = Lista[0].FormaPago;
                                RetardosFalta = Lista[0].RetardosFalta;
                                int TipoEvento = -1;
                                // The choice of schedule, the temporary replacement and the swap
                                // after an entry follow the same rules as in AlmacenarRegistros.
                                DateTime Fecha2 = Convert.ToDateTime(Convert.ToDateTime(Fecha).ToString("dd-MM-yyyy"));
                                if (Fecha2 <= Lista[0].FechaActualizarHorario && Lista[0].ActualizarHorario == false)
                                {
                                    if (Lista[0].FechaActualizarHorario == Fecha2)
                                    {
                                        ClaveHorario = Lista[0].ClaveHorarioAnterior;
                                        TipoEvento = DeterminaTipoEventoN();
                                        if (TipoEvento == (int)EnumTipoEvento.Entrada)
                                            ClaveHorario = Lista[0].ClaveHorario;
                                    }
                                    else
                                        ClaveHorario = Lista[0].ClaveHorarioAnterior;
                                }
                                else
                                    ClaveHorario = Lista[0].ClaveHorario;
                                if (Lista[0].Reemplazar && DateTime.Compare(DateTime.Today, Lista[0].FechaReemplazar) == 0)
                                    ReemplazarHorarioN();

                                // The rotation number is computed from the punch's date before the
                                // event is typed, for the same reason as in AlmacenarRegistros.
                                CalcularNumeroHorario(Convert.ToDateTime(Fecha), Lista[0].FechaInicioHorario);
                                TipoEvento = DeterminaTipoEventoN();

                                if (TipoEvento == (int)EnumTipoEvento.Entrada && Lista[0].ActualizarHorario == true)
                                {
                                    if (Lista[0].FechaActualizarHorario <= Convert.ToDateTime(DateTime.Today.ToString("dd-MM-yyyy")))
                                    {
                                        EmpleadoControl _EmpleadoControl2 = new EmpleadoControl();
                                        EmpleadoInfo _EmpleadoInfo2 = new EmpleadoInfo();
                                        _EmpleadoInfo2.FechaActualizarHorario = Lista[0].FechaActualizarHorario;
                                        _EmpleadoInfo2.ClaveHorario = Lista[0].ClaveHorarioAnterior;
                                        _EmpleadoInfo2.ClaveHorarioAnterior = Lista[0].ClaveHorario;
                                        _EmpleadoInfo2.ClaveEmpleado = Lista[0].ClaveEmpleado;
                                        _EmpleadoInfo2.ActualizarHorario = false;
                                        if (Fecha2 <= _EmpleadoInfo2.FechaActualizarHorario)
                                        {
                                            if (_EmpleadoInfo2.FechaActualizarHorario == Fecha2)
                                            {
                                                ClaveHorario = _EmpleadoInfo2.ClaveHorarioAnterior;
                                                TipoEvento = DeterminaTipoEventoN();
                                                if (TipoEvento == (int)EnumTipoEvento.Entrada)
                                                    ClaveHorario = _EmpleadoInfo2.ClaveHorario;
                                            }
                                            else
                                                ClaveHorario = _EmpleadoInfo2.ClaveHorarioAnterior;
                                        }
                                        else
                                            ClaveHorario = Lista[0].ClaveHorario;

                                        _EmpleadoControl2.ActualizarHorario(_EmpleadoInfo2);
                                        TipoEvento = DeterminaTipoEventoN();
                                    }
                                }
                                // The limits list has the same layout described in
                                // AlmacenarRegistros and sets the same shared fields.
                                ArrayList Arreglo = CalcularLimitesN();
                                Ocupado = true;
                                // A -1 result is turned into FueraLimites and then goes through
                                // validation like any other type.
                                if (TipoEvento == -1)
                                    TipoEvento = (int)EnumTipoEvento.FueraLimites;
                                if (TipoEvento != -1)
                                {
                                    // RegistroExistenteN can still turn a repeated entry into
                                    // FueraLimites before the punch is saved.
                                    RegistroExistenteN(ref TipoEvento);
                                    // A rejected punch is not stored; the flag is reset for the next one.
                                    if (!DatosValidos)
                                    {
                                        DatosValidos = true;
                                        Ocupado = false;
                                    }
                                    else
                                    {
                                        // Only punches that passed validation reach this point.
                                        RegistroInfo RegistroInfoInsertar = new RegistroInfo();
                                        RegistroInfoInsertar.ClaveEmpleado = ClaveEmpleado;
                                        RegistroInfoInsertar.TipoEvento = TipoEvento;
                                        // On the FueraLimite path the computed event type is kept
                                        // and only FueraLimiteFin is set. AlmacenarRegistros
                                        // instead switches such punches to FueraLimites.
                                        if (!FueraLimite)
                                        {
                                            RegistroInfoInsertar.Fecha = Convert.ToDateTime(SN);
                                            RegistroInfoInsertar.HoraReal = Convert.ToDateTime(SN);
                                        }
                                        else // registrar fuera de límite.
                                        {
                                            if (TipoHorario.Equals("Variable por Horas"))
                                                FechaFueraLimite = Convert.ToDateTime(SN);
                                            else
                                                FechaFueraLimite = Convert.ToDateTime(SN);

                                            // The stored date and HoraReal are both the punch time
                                            // read from SN.
                                            RegistroInfoInsertar.Fecha = FechaFueraLimite;
                                            RegistroInfoInsertar.FueraLimiteFin = true;                                            
                                            RegistroInfoInsertar.HoraReal = Convert.ToDateTime(SN);
                                            FueraLimite = false;
                                        }
                                        RegistroInfoInsertar.Justificacion = false;
                                        RegistroInfoInsertar.Estado = "Activo";

                                        // Permit and sanction punches take their times as in
                                        // AlmacenarRegistros, with the date part taken from Fecha.
                                        if (PorPermiso)
                                        {
                                            PermisoInfo _PermisoInfo = new PermisoInfo();
                                            _PermisoInfo.ClavePermiso = ClaveGenerica;
                                            PermisoControl _PermisoControl = new PermisoControl();
                                            List<PermisoInfo> Lista2 = _PermisoControl.Cargar(_PermisoInfo);
                                            int MinutosReales = 0;
                                            DateTime FechaInicio2 = new DateTime(1900, 1, 1, 0, 0, 0);
                                            DiferenciaFechasN(FechaInicio2, Lista2[0].Limite);
                                            MinutosReales = MinutosIntermedios;
                                            RegistroInfoInsertar.InicioDia = Lista2[0].HoraInicio.AddMinutes(-MinutosReales);
                                            RegistroInfoInsertar.FinDia = Lista2[0].Duracion;
                                            RegistroInfoInsertar.HoraInicio = Lista2[0].HoraInicio;
                                            RegistroInfoInsertar.HoraFin = Lista2[0].Duracion;
                                            RegistroInfoInsertar.Motivo = (int)EnumMotivo.Permiso;
                                            RegistroInfoInsertar.InicioActividades = Convert.ToDateTime(Fecha.Substring(0, 10) + " " + Lista2[0].HoraInicio.ToShortTimeString());
                                            RegistroInfoInsertar.FinActividades = RegistroInfoInsertar.InicioActividades.AddMinutes(Lista2[0].Duracion);
                                            RegistroInfoInsertar.TipoHorario = "otro";
                                        }
                                        else if (PorSancion)
                                        {
                                            // For sanctions, the lateness thresholds are measured
                                            // against SN directly.
                                            SancionInfo _SancionInfo = new SancionInfo();
                                            _SancionInfo.ClaveSancion = ClaveGenerica;
                                            SancionControl _SancionControl = new SancionControl();
                                            List<SancionInfo> Lista2 = _SancionControl.Cargar(_SancionInfo);
                                            int MinutosReales = 0;
                                            DateTime FechaInicio2 = new DateTime(1900, 1, 1, 0, 0, 0);
                                            DiferenciaFechasN(FechaInicio2, Lista2[0].Limite);
                                            MinutosReales = MinutosIntermedios;
                                            RegistroInfoInsertar.InicioDia = Lista2[0].HoraInicio.AddMinutes(-MinutosReales);
                                            RegistroInfoInsertar.FinDia = Lista2[0].Duracion;
                                            RegistroInfoInsertar.HoraInicio = Lista2[0].HoraInicio;
                                            RegistroInfoInsertar.HoraFin = Lista2[0].Duracion;
                                            RegistroInfoInsertar.TipoHorario = "otro";
                                            RegistroInfoInsertar.Motivo = (int)EnumMotivo.Sancion;
                                            RegistroInfoInsertar.InicioActividades = Convert.ToDateTime(Fecha.Substring(0, 10) + " " + Lista2[0].HoraInicio.ToShortTimeString());
                                            RegistroInfoInsertar.FinActividades = RegistroInfoInsertar.InicioActividades.AddMinutes(Lista2[0].Duracion);
                                            if (TipoEvento == (int)EnumTipoEvento.Entrada && !TipoHorario.Equals("Variable"))
                                            {
                                                // Fecha3 joins the date part of SN with HoraInicio
                                                // in short time format, so the seconds of HoraInicio
                                                // are not used.
                                                DateTime Fecha3 = Convert.ToDateTime(SN.Substring(0, 10) + " " + RegistroInfoInsertar.HoraInicio.ToShortTimeString());
                                                DateTime RetardoPeriodo = Fecha3.AddMinutes(MinutosRetardo);
                                                DateTime FaltaPeriodo = Fecha3.AddMinutes(MinutosFalta);
                                                if (DateTime.Compare(RetardoPeriodo, Convert.ToDateTime(SN)) <= 0)
                                                {
                                                    if (DateTime.Compare(FaltaPeriodo, Convert.ToDateTime(SN)) <= 0)
                                                    {
                                                        TieneFalta = true;
                                                        RegistroInfoInsertar.Falta = true;
                                                    }
                                                    else
                                                    {
                                                        if (VerFaltaRetardoN())
                                                        {
                                                            TieneFaltaRetardo = true;
                                                            RegistroInfoInsertar.Falta = true;
                                                        }
                                                        TieneRetardo = true;
                                                        RegistroInfoInsertar.Retardo = true;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // As in AlmacenarRegistros, only
                                            // ArgumentOutOfRangeException from the template
                                            // lookups is absorbed here.
                                            try
                                            {
                                                TiemposHorariosControl _TiemposHorariosControl = new TiemposHorariosControl();
                                                TiemposHorarioInfo _TiemposHorariosInfo = new TiemposHorarioInfo();
                                                // The rotating branch uses element 0 of the limits
                                                // as the schedule number and the DiaSemana left by
                                                // CalcularLimitesN.
                                                if (TipoHorario.Equals("Rotativo"))
                                                {
                                                    _TiemposHorariosInfo.ClaveHorario = ClaveHorario;
                                                    _TiemposHorariosInfo.NumeroHorario = Convert.ToInt16(Arreglo[0]);
                                                    _TiemposHorariosInfo.Dia = DiaSemana;

                                                    HorarioControl _HorarioControl = new HorarioControl();
                                                    HorarioInfo _HorarioInfo = new HorarioInfo();
                                                    _HorarioInfo.ClaveHorario = ClaveEmpleado; //Utilizo la clave de empleado para que me devuelva ahí el número de Horario asignado al horario del empleado.
                                                    // The stored number is taken from the last row
                                                    // CargarNumeroHorario returns. An empty result makes
                                                    // that index throw ArgumentOutOfRangeException,
                                                    // which the catch below takes, so the punch is
                                                    // stored without schedule times.
                                                    List<HorarioInfo> NumHorarios = _HorarioControl.CargarNumeroHorario(_HorarioInfo);

                                                    DetalleHorarioControl _DetalleHorarioControl = new DetalleHorarioControl();
                                                    DetalleHorarioInfo _DetalleHorarioInfo = new DetalleHorarioInfo();

                                                    Thread.Sleep(100);//Para que no se cuentelópeme la base de datos

                                                    // A stored number different from the computed one
                                                    // triggers the same rest-day rewrite described in
                                                    // AlmacenarRegistros.
                                                    if (NumHorarios[NumHorarios.Count-1].NumeroHorarios != Convert.ToInt32(Arreglo[0]))
                                                    {
                                                        _DetalleHorarioInfo.ClaveHorario = ClaveHorario;
                                                        _DetalleHorarioInfo.NumeroHorario = Convert.ToInt32(Arreglo[0]);
                                                        DetalleHorariosCargados = _DetalleHorarioControl.DetalleCargarDias(_DetalleHorarioInfo);
                                                        if (DetalleHorariosCargados.Count > 0)
                                                        {
                                                            _DetalleHorarioInfo.ClaveHorario = ClaveHorario;
                                                            DetalleHorariosCargadosFecha = _DetalleHorarioControl.DetalleCargarFecha(_DetalleHorarioInfo);

                                                            if (DetalleHorariosCargadosFecha[0].FechaInicio.ToShortDateString() != DateTime.Now.AddDays(-1).ToShortDateString())
                                                            {
                                                                int indiceDetalle = 0;
                                                                foreach (DetalleHorarioInfo dtRowDetalle in DetalleHorariosCargados)
                                                                {
                                                                    if (indiceDetalle == 0)
                                                                    {
                                                                        _DetalleHorarioInfo.ClaveHorario = ClaveHorario;
                                                                        _DetalleHorarioControl.DetalleActualizar(_DetalleHorarioInfo);
                                                                    }

                                                                    DiaDescanso = DetalleHorariosCargados[indiceDetalle].DiaDescanso;
                                                                    _DetalleHorarioInfo.ClaveHorario = ClaveHorario;
                                                                    _DetalleHorarioInfo.DiaDescanso = DiaDescanso;
                                                                    _DetalleHorarioInfo.FechaInicio = DateTime.Now.AddMinutes(1);
                                                                    _DetalleHorarioControl.DetalleGuardar(_DetalleHorarioInfo);
                                                                    indiceDetalle++;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    _DetalleHorarioControl.Dispose();
                                                    _DetalleHorarioInfo.Dispose();

                                                    // The template row for the schedule, number and
                                                    // DiaSemana supplies the day's times; no row makes
                                                    // [0] throw.
                                                    List<TiemposHorarioInfo> TiemposHorario = _TiemposHorariosControl.Cargar(_TiemposHorariosInfo);
                                                    RegistroInfoInsertar.InicioDia = TiemposHorario[0].InicioDia;
                                                    RegistroInfoInsertar.FinDia = TiemposHorario[0].FinDia;
                                                    RegistroInfoInsertar.HoraInicio = TiemposHorario[0].Entrada;
                                                    RegistroInfoInsertar.HoraFin = TiemposHorario[0].Salida;
                                                    RegistroInfoInsertar.Comida = TiemposHorario[0].Comida;
                                                    RegistroInfoInsertar.SalidaComer = TiemposHorario[0].SalidaComer;
                                                    RegistroInfoInsertar.RegresoComer = TiemposHorario[0].TiempoComida;
                                                    RegistroInfoInsertar.NumeroHorarioActual = Convert.ToInt16(Arreglo[0]);
                                                    RegistroInfoInsertar.TipoHorario = TiemposHorario[0].TipoHorario;

                                                    if (_FuncionesRegistros.NumeroDiaSemana(DateTime.Today.DayOfWeek) == DiaSemana)
                                                        RegistroInfoInsertar.InicioActividades = Convert.ToDateTime(Arreglo[3]);
                                                    else if (_FuncionesRegistros.NumeroDiaSemana(DateTime.Today.DayOfWeek) > DiaSemana)
                                                        RegistroInfoInsertar.InicioActividades = Convert.ToDateTime(Arreglo[3]);
                                                    else if (_FuncionesRegistros.NumeroDiaSemana(DateTime.Today.DayOfWeek) < DiaSemana)
                                                        RegistroInfoInsertar.InicioActividades = Convert.ToDateTime(Arreglo[3]);

                                                    RegistroInfoInsertar.FinActividades = Convert.ToDateTime(Arreglo[4]);
                                                }
                                                else
                                                {
                                                    // Non-rotating schedules use _NumeroHorario, as in
                                                    // AlmacenarRegistros.
                                                    _TiemposHorariosInfo.ClaveHorario = ClaveHorario;
                                                    _TiemposHorariosInfo.NumeroHorario = _NumeroHorario;
                                                    _TiemposHorariosInfo.Dia = DiaSemana;
                                                    List<TiemposHorarioInfo> TiemposHorario = _TiemposHorariosControl.Cargar(_TiemposHorariosInfo);
                                                    RegistroInfoInsertar.InicioDia = TiemposHorario[0].InicioDia;
                                                    RegistroInfoInsertar.FinDia = TiemposHorario[0].FinDia;
                                                    RegistroInfoInsertar.HoraInicio = TiemposHorario[0].Entrada;
                                                    RegistroInfoInsertar.HoraFin = TiemposHorario[0].Salida;
                                                    RegistroInfoInsertar.Comida = TiemposHorario[0].Comida;
                                                    RegistroInfoInsertar.SalidaComer = TiemposHorario[0].SalidaComer;
                                                    RegistroInfoInsertar.RegresoComer = TiemposHorario[0].TiempoComida;
                                                    RegistroInfoInsertar.NumeroHorarioActual = TiemposHorario[0].NumeroHorario;
                                                    RegistroInfoInsertar.TipoHorario = TiemposHorario[0].TipoHorario;

                                                    // InicioActividades follows the same rules as in
                                                    // AlmacenarRegistros, with the date part for
                                                    // "Variable por Horas" taken from SN.
                                                    if (_FuncionesRegistros.NumeroDiaSemana(DateTime.Today.DayOfWeek) == DiaSemana)
                                                        RegistroInfoInsertar.InicioActividades = Convert.ToDateTime(Arreglo[6]);
                                                    else if (_FuncionesRegistros.NumeroDiaSemana(DateTime.Today.DayOfWeek) > DiaSemana)
                                                    {
                                                        if (TipoHorario.Equals("Variable por Horas"))
                                                            RegistroInfoInsertar.InicioActividades = Convert.ToDateTime(SN.Substring(0, 10) + " " + TiemposHorario[0].Entrada.ToShortTimeString());
                                                        else
                                                            RegistroInfoInsertar.InicioActividades = Convert.ToDateTime(Arreglo[6]);
                                                    }
                                                    else if (_FuncionesRegistros.NumeroDiaSemana(DateTime.Today.DayOfWeek) < DiaSemana)
                                                    {
                                                        if (TipoHorario.Equals("Variable por Horas"))
                                                            RegistroInfoInsertar.InicioActividades = Convert.ToDateTime(SN.Substring(0, 10) + " " + TiemposHorario[0].Entrada.ToShortTimeString());
                                                        else
                                                            RegistroInfoInsertar.InicioActividades = Convert.ToDateTime(Arreglo[6]);
                                                    }
                                                    RegistroInfoInsertar.FinActividades = Convert.ToDateTime(Arreglo[7]);
                                                }
                                                // The lateness check again skips only schedules of
                                                // type "Variable".
                                                if (TipoEvento == (int)EnumTipoEvento.Entrada && !TipoHorario.Equals("Variable"))
                                                {
                                                    // The thresholds start from HoraInicio in short time
                                                    // format on the punch's date. With 08:00, a
                                                    // 10-minute lateness margin and a 30-minute absence
                                                    // margin, 08:12 is late and 08:31 is an absence.
                                                    DateTime Fecha3 = Convert.ToDateTime(SN.Substring(0, 10) + " " + RegistroInfoInsertar.HoraInicio.ToShortTimeString());
                                                    DateTime RetardoPeriodo = Fecha3.AddMinutes(MinutosRetardo);
                                                    DateTime FaltaPeriodo = Fecha3.AddMinutes(MinutosFalta);
                                                    if (DateTime.Compare(RetardoPeriodo, Convert.ToDateTime(SN)) <= 0)
                                                    {
                                                        if (DateTime.Compare(FaltaPeriodo, Convert.ToDateTime(SN)) <= 0)
                                                        {
                                                            TieneFalta = true;
                                                            RegistroInfoInsertar.Falta = true;
                                                        }
                                                        else
                                                        {
                                                            if (VerFaltaRetardoN())
                                                            {
                                                                TieneFaltaRetardo = true;
                                                                RegistroInfoInsertar.Falta = true;
                                                            }
                                                            TieneRetardo = true;
                                                            RegistroInfoInsertar.Retardo = true;
                                                        }
                                                    }
                                                }
                                                _TiemposHorariosControl.Dispose();
                                                _TiemposHorariosInfo.Dispose();
                                            }
                                            // As in AlmacenarRegistros: only a punch without a schedule day is stored without times.
                                            catch (ArgumentOutOfRangeException) { }


                                        }

                                        // The save rules match AlmacenarRegistros. A gap below
                                        // segundosRegistro drops the punch. After a same-day exit,
                                        // a punch before the window start becomes FueraLimites.
                                        // After a same-day FueraLimites, the punch becomes
                                        // FueraLimites too.
                                        try
                                        {
                                            // buscar el último registro de este empleado
                                            RegistroInfo UltimoRegistro = CargarUltimoRegistroN();
                                            string FechaRegistro = string.Empty;
                                            if (UltimoRegistro != null)
                                            {
                                                bool validaEventoMismoTiempo = true;
                                                // With segundosRegistro 30, a last record at
                                                // 17:00:00 and a punch at 17:00:20 are 20 seconds
                                                // apart, so nothing is saved.
                                                if (segundosRegistro > 0)
                                                {
                                                    TimeSpan ts = Convert.ToDateTime(Fecha) - UltimoRegistro.Fecha;
                                                    if (ts.TotalSeconds < segundosRegistro)
                                                    {
                                                        validaEventoMismoTiempo = false;
                                                    }
                                                }
                                                if (validaEventoMismoTiempo)
                                                {
                                                    FechaRegistro = UltimoRegistro.Fecha.ToString("yyyy-MM-dd");
                                                    // The same-day test again looks for the last
                                                    // record's yyyy-MM-dd inside the Fecha text.
                                                    if (UltimoRegistro.TipoEvento == (int)EnumTipoEvento.Salida && Fecha.Contains(FechaRegistro))
                                                    {
                                                        if (Convert.ToDateTime(Fecha) < Convert.ToDateTime(Arreglo[3]))
                                                        {
                                                            RegistroInfoInsertar.Estatus = (int)EnumTablet.Nuevo;
                                                            RegistroInfoInsertar.TipoEvento = (int)EnumTipoEvento.FueraLimites;
                                                            RegistroControl _RegistroControl3 = new RegistroControl();
                                                            _RegistroControl3.Guardar(RegistroInfoInsertar);
                                                            _RegistroControl3.Dispose();
                                                        }
                                                        else
                                                        {
                                                            try
                                                            {
                                                                RegistroInfoInsertar.Estatus = (int)EnumTablet.Nuevo;
                                                                RegistroControl _RegistroControl4 = new RegistroControl();
                                                                _RegistroControl4.Guardar(RegistroInfoInsertar);
                                                                _RegistroControl4.Dispose();
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                RegistroControl _RegistroControl5 = new RegistroControl();
                                                                _RegistroControl5.Dispose();
                                                                throw ex;
                                                            }
                                                        }
                                                    }
                                                    else if (UltimoRegistro.TipoEvento == (int)EnumTipoEvento.FueraLimites && Fecha.Contains(FechaRegistro))
                                                    {
                                                        if(UltimoRegistro.Fecha != Convert.ToDateTime(Fecha.Substring(0, 19)))
                                                        {
                                                            RegistroInfoInsertar.Estatus = (int)EnumTablet.Nuevo;
                                                            RegistroInfoInsertar.TipoEvento = (int)EnumTipoEvento.FueraLimites;
                                                            RegistroControl _RegistroControl6 = new RegistroControl();
                                                            _RegistroControl6.Guardar(RegistroInfoInsertar);
                                                            _RegistroControl6.Dispose();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        try
                                                        {
                                                            if (UltimoRegistro.Fecha != Convert.ToDateTime(Fecha.Substring(0, 19)))
                                                            {
                                                                RegistroInfoInsertar.Estatus = (int)EnumTablet.Nuevo;
                                                                RegistroControl _RegistroControl7 = new RegistroControl();
                                                                _RegistroControl7.Guardar(RegistroInfoInsertar);
                                                                _RegistroControl7.Dispose();
                                                            }
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            RegistroControl _RegistroControl8 = new RegistroControl();
                                                            _RegistroControl8.Dispose();
                                                            throw ex;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // With no earlier record in the loaded span, the
                                                // punch is saved as computed.
                                                try
                                                {
                                                    RegistroInfoInsertar.Estatus = (int)EnumTablet.Nuevo;
                                                    RegistroControl _RegistroControl10 = new RegistroControl();
                                                    _RegistroControl10.Guardar(RegistroInfoInsertar);
                                                    _RegistroControl10.Dispose();
                                                }
                                                catch (Exception ex)
                                                {
                                                    RegistroControl _RegistroControl11 = new RegistroControl();
                                                    _RegistroControl11.Dispose();
                                                    throw ex;
                                                }
                                            }
                                            // RegistrosCargados is replaced by today's records
                                            // after each saved punch.
                                            ActualizarRegistrosN();
                                            Ocupado = false;
                                        }
                                        finally { RegistroInfoInsertar.Dispose(); }
                                    }
                                }
                                else
                                    Ocupado = false;
                            }
                        }
                    }
                }
            }
            // The reader is closed before the log entry is written.
            Lector.Close();
            // The pending count reported here is whatever the creation methods left in
            // EmpleadosPendientes.
            if (EmpleadosPendientes > 0)
            {
                BitacoraInfo Bitacora = new BitacoraInfo();
                Bitacora.Evento = "Empleados Pendientes de Capturar";
                Bitacora.Descripcion = "Se agregaron " + EmpleadosPendientes.ToString() + " empleados nuevos, se requiere que sus datos sean completados para que se puedan descargar sus registros.";
                Bitacora.Fecha = System.DateTime.Now;
                // This entry is not tied to a device, so its Lector is empty.
                Bitacora.Lector = "";

                BitacoraControl _BitacoraControl = new BitacoraControl();
                _BitacoraControl.Guardar(Bitacora);
            }
            return SN;
        }
            /// <summary>
            /// Revisa la tabla empleados y agrega los empleados que no están registrados y en checó al menos una vez.
            /// </summary>
            /// <param name="RutaArchivo">Ruta del archivo donde se encuentran los registros que se han extraido.</param>
            public void CrearEmpleadoInexistente(string RutaArchivo, int claveDispositivo, int ClaveHorario)
        {
            // Creates a pending employee for each unknown number in the file, starting at the
            // device's stored position and stopping at the branch's employee limit. Each new
            // employee is Activo, has RetardosFalta 3 and uses the ClaveHorario passed in; most
            // text fields are set to "Pendiente". The file is read to the end and closed; a
            // malformed line throws before the close.
            StreamReader Lector = new System.IO.StreamReader(RutaArchivo);
            string Linea = string.Empty;
            string NumeroConocido = string.Empty;
            FuncionesRegistros _FuncionesRegistros = new FuncionesRegistros();
            string empleadosNoGuardar = string.Empty;
            int contador = 0;

            // CargarPosicion gives the number of non-empty lines to skip for this device. With a
            // position of 40, checking starts at the 41st non-empty line.
            int posicion = new DispositivosControl().CargarPosicion(claveDispositivo);
            // The branch limit is compared with every employee already stored, whatever their
            // state.
            int limiteSucursal = new ConfiguracionGeneralControl().CargarLimiteSucursal();
            List<EmpleadoInfo> listaEmpleados = new EmpleadoControl().Cargar(new EmpleadoInfo());
            // restaLimite is the number of employees that may still be created. With a limit of 50
            // and 48 stored, two can be created in this pass; at 0 or below the file is not read
            // at all.
            int restaLimite = limiteSucursal - listaEmpleados.Count;

            if (restaLimite > 0)
            {
                while (Linea != null)
                {
                    Linea = Lector.ReadLine();
                    if (Linea != string.Empty && Linea != null)
                    {
                        // contador counts only non-empty lines, so the lines before the position
                        // are counted but not looked up.
                        if (contador >= posicion)
                        {
                            // The number is the text before the first comma. A line without a
                            // comma makes Substring throw, which ends the method.
                            NumeroConocido = Linea.Substring(0, Linea.IndexOf(","));
                            EmpleadoInfo _EmpleadoInfo = new EmpleadoInfo();
                            _EmpleadoInfo.NumeroEmpleado = int.Parse(NumeroConocido);
                            // Each line queries the employee table afresh, so a number saved
                            // earlier in this pass is looked up again when it repeats.
                            List<EmpleadoInfo> Lista = new EmpleadoControl().Cargar(_EmpleadoInfo);
                            if (Lista.Count == 0)
                            {
                                if (restaLimite > 0)
                                {
                                    empleadosNoGuardar = empleadosNoGuardar + int.Parse(NumeroConocido) + ", ";
                                    EmpleadoInfo Trabajador = new EmpleadoInfo();
                                    // The logo resource, resized to Ancho by Alto (128 by 149), is
                                    // saved as the photo. Fotografia keeps the last image made.
                                    Fotografia = _FuncionesRegistros.FixedSize(Properties.Resources.logotipo, Ancho, Alto);
                                    // ClaveEmpleado 0 is passed to Guardar for a new employee.
                                    Trabajador.ClaveEmpleado = 0;
                                    Trabajador.Nombre = "Pendiente De Capturar";
                                    Trabajador.NumeroEmpleado = int.Parse(NumeroConocido);
                                    Trabajador.Domicilio = "Pendiente";
                                    Trabajador.Telefono = "Pendiente";
                                    Trabajador.Movil = "Pendiente";
                                    Trabajador.Ciudad = "Pendiente";
                                    Trabajador.Estado = "Pendiente";
                                    Trabajador.CodigoPostal = "0";
                                    Trabajador.EstadoCivil = 0;
                                    Trabajador.Sexo = 0;
                                    // The date fields take the current FechaFueraLimite. It starts
                                    // at the class's initial value, but AlmacenarRegistros
                                    // overwrites it whenever an out-of-limit punch is stored, so
                                    // these dates depend on what this instance handled before.
                                    Trabajador.FechaNacimiento = FechaFueraLimite;
                                    Trabajador.SeguroSocial = "Pendiente";
                                    Trabajador.CorreoElectronico = "Pendiente";
                                    Trabajador.FotografiaGuardar = new System.Drawing.Bitmap(Fotografia);
                                    Trabajador.EstadoEmpresa = "Activo";
                                    Trabajador.FechaInactivo = FechaFueraLimite;
                                    Trabajador.Area = "Pendiente";
                                    Trabajador.Departamento = "Pendiente";
                                    Trabajador.Puesto = "Pendiente";
                                    // The calls in ExtraerRegistrosLector pass 0. That keeps the
                                    // new employee out of AlmacenarRegistros until a schedule is
                                    // set, and counts it in EmpleadosPendientes.
                                    Trabajador.ClaveHorario = ClaveHorario;
                                    Trabajador.FormaPago = 0;
                                    Trabajador.FechaIngreso = FechaFueraLimite;
                                    Trabajador.Sueldo = 0;                                    
                                    Trabajador.PagarTiempoExtra = 0;
                                    Trabajador.PorcentajePagarExtra = 0;
                                    Trabajador.LimiteTiempoExtra = 0;
                                    Trabajador.SalidaLaboral = false;
                                    Trabajador.DiasInicioVacaciones = 0;
                                    Trabajador.AnioInicioVacaciones = 0;
                                    Trabajador.DiasVacacionesIncremento1 = 0;
                                    Trabajador.AplicarIncremento1Cada = 0;
                                    Trabajador.AnioSegundoIncremento = 0;
                                    Trabajador.DiasVacacionesIncremento2 = 0;
                                    Trabajador.AplicarIncremento2Cada = 0;
                                    // With RetardosFalta 3, VerFaltaRetardoN makes every third
                                    // late arrival in a pay period also count as an absence.
                                    Trabajador.RetardosFalta = 3;
                                    Trabajador.Bonificaciones = 0;
                                    Trabajador.TipoBonificacion = 0;
                                    Trabajador.PorcentajePagarBono = 0;
                                    Trabajador.MinutosHolguraBonificacion = FechaFueraLimite;
                                    // UsarSoloClave is set to true for every employee created
                                    // here.
                                    Trabajador.UsarSoloClave = true;
                                    Trabajador.Comentarios = "Pendiente de capturar";
                                    // The creator and updater names record that the employee came
                                    // from a device.
                                    Trabajador.NombreUsuarioCreo = "lector";
                                    Trabajador.NombreUsuarioActualizo = "lector";
                                    _EmpleadoInfo.ClaveHorarioAnterior = ClaveHorario;

                                    new EmpleadoControl().Guardar(Trabajador);
                                    //Aumentar cuando el horario es 0
                                    if (ClaveHorario == 0)
                                        EmpleadosPendientes++;
                                    // restaLimite drops with each creation. Once it reaches 0,
                                    // further unknown numbers are left uncreated, although the
                                    // rest of the file is still read.
                                    restaLimite--;
                                }
                            }
                        }
                        contador++;
                    }
                }
            }
            // The file is closed so the caller can open it again for storing.
            Lector.Close();
        }
            /// <summary>
            /// Crea los empleados que no se tenían cargados antes de extraer los registros biométricos.
            /// </summary>
            /// <param name="RutaArchivo">Ruta donde se encuentra el archivo de los registros.</param>
            public void CrearEmpleadoInexistenteFingerPrint(string RutaArchivo, int ClaveHorario)
        {
            // Same creation rules as CrearEmpleadoInexistente, but with no device position: every
            // non-empty line is checked. The number is the text before the first tab if one
            // exists, otherwise the text before the first comma.
            StreamReader Lector = new System.IO.StreamReader(RutaArchivo);
            string Linea = "";
            string Num = "";
            FuncionesRegistros _FuncionesRegistros = new FuncionesRegistros();
            // The employee limit is worked out once, before the file is read.
            int limiteSucursal = new ConfiguracionGeneralControl().CargarLimiteSucursal();
            List<EmpleadoInfo> listaEmpleados = new EmpleadoControl().Cargar(new EmpleadoInfo());
            int restaLimite = limiteSucursal - listaEmpleados.Count;

            if (restaLimite > 0)
            {
                while (Linea != null)
                {
                    Linea = Lector.ReadLine();
                    if (Linea != string.Empty && Linea != null)
                    {
                        // A line with neither a tab nor a comma makes Substring throw, which ends
                        // the method.
                        if (Linea.IndexOf('\t') > -1)
                            Num = Linea.Substring(0, Linea.IndexOf('\t'));
                        else
                            Num = Linea.Substring(0, Linea.IndexOf(','));

                        // Spaces in the number become zeros before parsing, so " 42" parses as 42.
                        Num = Num.Replace(" ", "0");
                        EmpleadoInfo _EmpleadoInfo = new EmpleadoInfo();
                        _EmpleadoInfo.NumeroEmpleado = int.Parse(Num);
                        List<EmpleadoInfo> Lista = new EmpleadoControl().Cargar(_EmpleadoInfo);
                        if (Lista.Count == 0)
                        {
                            if (restaLimite > 0)
                            {
                                EmpleadoInfo Trabajador = new EmpleadoInfo();
                                Fotografia = _FuncionesRegistros.FixedSize(Properties.Resources.logotipo, Ancho, Alto);
                                Trabajador.ClaveEmpleado = 0;
                                Trabajador.Nombre = "Pendiente De Capturar";
                                Trabajador.NumeroEmpleado = int.Parse(Num);
                                Trabajador.Domicilio = "Pendiente";
                                Trabajador.Telefono = "Pendiente";
                                Trabajador.Movil = "Pendiente";
                                Trabajador.Ciudad = "Pendiente";
                                Trabajador.Estado = "Pendiente";
                                Trabajador.CodigoPostal = "Pendi";
                                Trabajador.EstadoCivil = 0;
                                Trabajador.Sexo = 0;
                                Trabajador.FechaNacimiento = FechaFueraLimite;
                                Trabajador.SeguroSocial = "Pendiente";
                                Trabajador.CorreoElectronico = "Pendiente";
                                Trabajador.FotografiaGuardar = new System.Drawing.Bitmap(Fotografia);
                                Trabajador.EstadoEmpresa = "Activo";
                                Trabajador.FechaInactivo = FechaFueraLimite;
                                Trabajador.Area = "Pendiente";
                                Trabajador.Departamento = "Pendiente";
                                Trabajador.Puesto = "Pendiente";
                                Trabajador.ClaveHorario = ClaveHorario;
                                Trabajador.FormaPago = 0;
                                Trabajador.FechaIngreso = FechaFueraLimite;
                                Trabajador.Sueldo = 0;
                                Trabajador.PagarTiempoExtra = 0;
                                Trabajador.PorcentajePagarExtra = 0;
                                Trabajador.LimiteTiempoExtra = 0;
                                Trabajador.SalidaLaboral = false;
                                Trabajador.DiasInicioVacaciones = 0;
                                Trabajador.AnioInicioVacaciones = 0;
                                Trabajador.DiasVacacionesIncremento1 = 0;
                                Trabajador.AplicarIncremento1Cada = 0;
                                Trabajador.AnioSegundoIncremento = 0;
                                Trabajador.DiasVacacionesIncremento2 = 0;
                                Trabajador.AplicarIncremento2Cada = 0;
                                Trabajador.RetardosFalta = 3;
                                Trabajador.Bonificaciones = 0;
                                Trabajador.TipoBonificacion = 0;
                                Trabajador.PorcentajePagarBono = 0;
                                Trabajador.MinutosHolguraBonificacion = FechaFueraLimite;
                                Trabajador.UsarSoloClave = true;
                                Trabajador.Comentarios = "Pendiente de capturar";
                                // Creator and updater are both set to the pending text here.
                                Trabajador.NombreUsuarioCreo = "Pendiente de capturar";
                                Trabajador.NombreUsuarioActualizo = "Pendiente de capturar";
                                _EmpleadoInfo.ClaveHorarioAnterior = ClaveHorario;

                                // As in the other creation methods, a schedule of 0 counts the
                                // employee as pending.
                                new EmpleadoControl().Guardar(Trabajador);
                                //Aumentar cuando el horario es 0
                                if (ClaveHorario == 0)
                                    EmpleadosPendientes++;
                                restaLimite--;
                            }
                        }
                    }
                }
            }
            Lector.Close();
        }
            /// <summary>
            /// Crea los empleados inexistentes cuando la lectura es de otro tipo de huella.
            /// </summary>
            /// <param name="RutaArchivo">Ruta del archivo de lecturas.</param>
            public void CrearEmpleadoInexistenteOtro(string RutaArchivo, int ClaveHorario)
        {
            // Creation for the fixed-width export read by AlmacenarRegistrosOtro. It skips the
            // header line and any CHECKSUM line.
            StreamReader Lector = new System.IO.StreamReader(RutaArchivo);
            string Linea = "";
            string SN = "";
            string Num = "";
            FuncionesRegistros _FuncionesRegistros = new FuncionesRegistros();
            // The first line is consumed here, so it is never checked for an employee number.
            SN = Lector.ReadLine();
            int TamañoTodo = SN.Length;

            // The number taken from the header is overwritten by the first data line before it is
            // used.
            if (!SN.Contains("SN="))
            {
                Num = SN.Substring(0, SN.IndexOf('\t'));
                Num = Num.Replace(" ", "0");
            }

            int limiteSucursal = new ConfiguracionGeneralControl().CargarLimiteSucursal();
            List<EmpleadoInfo> listaEmpleados = new EmpleadoControl().Cargar(new EmpleadoInfo());
            int restaLimite = limiteSucursal - listaEmpleados.Count;

            if (restaLimite > 0)
            {
                while (Linea != null)
                {
                    Linea = Lector.ReadLine();
                    // Empty lines and CHECKSUM lines are skipped, as in AlmacenarRegistrosOtro.
                    if (Linea != string.Empty && Linea != null && (!Linea.Contains("CHECKSUM")))
                    {
                        // The number is the text before the first tab with spaces turned into
                        // zeros; a line without a tab throws.
                        Num = Linea.Substring(0, Linea.IndexOf('\t'));
                        Num = Num.Replace(" ", "0");
                        int _NumeroEmpleado = 0;
                        _NumeroEmpleado = int.Parse(Num);
                        EmpleadoInfo _EmpleadoInfo = new EmpleadoInfo();
                        _EmpleadoInfo.NumeroEmpleado = _NumeroEmpleado;
                        List<EmpleadoInfo> Lista = new EmpleadoControl().Cargar(_EmpleadoInfo);
                        if (Lista.Count == 0)
                        {
                            if (restaLimite > 0)
                            {
                                EmpleadoInfo Trabajador = new EmpleadoInfo();
                                Fotografia = _FuncionesRegistros.FixedSize(Properties.Resources.logotipo, Ancho, Alto);
                                Trabajador.ClaveEmpleado = 0;
                                Trabajador.Nombre = "Pendiente De Capturar";
                                Trabajador.NumeroEmpleado = int.Parse(Num);
                                Trabajador.Domicilio = "Pendiente";
                                Trabajador.Telefono = "Pendiente";
                                Trabajador.Movil = "Pendiente";
                                Trabajador.Ciudad = "Pendiente";
                                Trabajador.Estado = "Pendiente";
                                Trabajador.CodigoPostal = "Pendi";
                                Trabajador.EstadoCivil = 0;
                                Trabajador.Sexo = 0;
                                Trabajador.FechaNacimiento = FechaFueraLimite;
                                Trabajador.SeguroSocial = "Pendiente";
                                Trabajador.CorreoElectronico = "Pendiente";
                                Trabajador.FotografiaGuardar = new System.Drawing.Bitmap(Fotografia);
                                Trabajador.EstadoEmpresa = "Activo";
                                Trabajador.FechaInactivo = FechaFueraLimite;
                                Trabajador.Area = "Pendiente";
                                Trabajador.Departamento = "Pendiente";
                                Trabajador.Puesto = "Pendiente";
                                Trabajador.ClaveHorario = ClaveHorario;
                                Trabajador.FormaPago = 0;
                                Trabajador.FechaIngreso = FechaFueraLimite;
                                Trabajador.Sueldo = 0;
                                Trabajador.PagarTiempoExtra = 0;
                                Trabajador.PorcentajePagarExtra = 0;
                                Trabajador.LimiteTiempoExtra = 0;
                                Trabajador.SalidaLaboral = false;
                                Trabajador.DiasInicioVacaciones = 0;
                                Trabajador.AnioInicioVacaciones = 0;
                                Trabajador.DiasVacacionesIncremento1 = 0;
                                Trabajador.AplicarIncremento1Cada = 0;
                                Trabajador.AnioSegundoIncremento = 0;
                                Trabajador.DiasVacacionesIncremento2 = 0;
                                Trabajador.AplicarIncremento2Cada = 0;
                                Trabajador.RetardosFalta = 3;
                                Trabajador.Bonificaciones = 0;
                                Trabajador.TipoBonificacion = 0;
                                Trabajador.PorcentajePagarBono = 0;
                                Trabajador.MinutosHolguraBonificacion = FechaFueraLimite;
                                Trabajador.UsarSoloClave = true;
                                Trabajador.Comentarios = "Pendiente de capturar";
                                Trabajador.NombreUsuarioCreo = "Pendiente de capturar";
                                Trabajador.NombreUsuarioActualizo = "Pendiente de capturar";
                                _EmpleadoInfo.ClaveHorarioAnterior = ClaveHorario;

                                new EmpleadoControl().Guardar(Trabajador);
                                //Aumentar cuando el horario es 0
                                if (ClaveHorario == 0)
                                    EmpleadosPendientes++;
                                restaLimite--;
                            }
                        }
                    }
                }
            }
            Lector.Close();
        }
       
        #endregion

        #endregion

        #region Métodos Privados                

        #region Logica de Registros

        /// <summary>
        /// Determina que tipo de registro es el que debe de almacenarse.
        /// </summary>
        /// <returns>Regresa el número de tipo de registro.</returns>
        private int DeterminaTipoEventoN()
        {
            // Works out the event type for the punch in Fecha. If InicioActividadesN says a
            // working day starts, the result is Entrada; when FueraLimite was also raised, it is
            // an entry or an exit depending on whether records exist in the day window. Otherwise
            // the last earlier record decides: after an entry or return the punch is a meal exit
            // or an exit, and after a meal exit it is a return or an exit. With no earlier record,
            // the schedule's day window decides between Entrada and FueraLimites.
            if (InicioActividadesN())
            {
                // FueraLimite here comes from InicioActividadesN, which raises it when the
                // previous entry's span is over and no permit or sanction is loaded.
                if (FueraLimite)
                {
                    // The window comes from CalcularLimitesN, which itself calls
                    // InicioActividadesN again.
                    ArrayList Arreglo = CalcularLimitesN();
                    DateTime InicioActividades = (DateTime)Arreglo[3];
                    DateTime FinActividades = (DateTime)Arreglo[4];
                    RegistroControl _RegistroControl = new RegistroControl();
                    RegistroInfo _RegistroInfo = new RegistroInfo();
                    _RegistroInfo.ClaveEmpleado = ClaveEmpleado;
                    _RegistroInfo.JustificacionI.FechaHoraReal = InicioActividades;
                    _RegistroInfo.JustificacionI.FechaActualizacion = FinActividades;
                    List<RegistroInfo> Lista = _RegistroControl.Cargar(_RegistroInfo);
                    _RegistroInfo.Dispose();
                    _RegistroControl.Dispose();
                    // With no record in the current window, the punch opens the day as an entry
                    // and the flag is cleared.
                    if (Lista.Count == 0)
                    {
                        FueraLimite = false;
                        return (int)EnumTipoEvento.Entrada;
                    }
                    else
                    {
                        // With records already in the window, the punch closes the open day as an
                        // exit.
                        RegistroControl _RegistroControl2 = new RegistroControl();
                        RegistroInfo _RegistroInfo2 = _RegistroControl2.CargarUltimo(ClaveEmpleado);
                        // If the last record is a meal exit, an automatic RegresoComer is saved
                        // first, at that exit's time plus the day's meal minutes. A meal exit at
                        // 13:00 with TiempoComida 60 gives a return at 14:00 on the same date.
                        if ((_RegistroInfo2.TipoEvento == (int)EnumTipoEvento.Desayuno)
                            || (_RegistroInfo2.TipoEvento == (int)EnumTipoEvento.Comida) || (_RegistroInfo2.TipoEvento == (int)EnumTipoEvento.Cena))
                        {
                            HorarioControl _HorarioControl = new HorarioControl();
                            HorarioInfo _HorarioInfo = new HorarioInfo();
                            _HorarioInfo.CargarTiemposHorario = 1;
                            _HorarioInfo.ClaveHorario = ClaveHorario;
                            List<HorarioInfo> Lista2 = _HorarioControl.Cargar(_HorarioInfo);
                            FuncionesRegistros _FuncionesRegistros = new FuncionesRegistros();
                            // Tiempos holds seven entries per schedule number, at weekday number
                            // plus (schedule number - 1) * 7. Weekday 3 in schedule 2 is entry 10.
                            int NumeroHorario = _FuncionesRegistros.NumeroDiaSemana(Convert.ToDateTime(Fecha).DayOfWeek) + ((_NumeroHorario - 1) * 7);
                            int TiempoComida = Lista2[0].Tiempos[NumeroHorario].TiempoComida;

                            _RegistroInfo2.ClaveRegistro = 0;
                            _RegistroInfo2.TipoEvento = (int)EnumTipoEvento.RegresoComer;
                            _RegistroInfo2.Fecha = Convert.ToDateTime(_RegistroInfo2.Fecha.ToShortDateString() + " " + _RegistroInfo2.Fecha.AddMinutes(TiempoComida).ToLongTimeString());
                            _RegistroControl2 = new RegistroControl();
                            _RegistroControl2.Guardar(_RegistroInfo2);
                        }

                        FueraLimite = false;
                        return (int)EnumTipoEvento.Salida;
                    }
                }
                return (int)EnumTipoEvento.Entrada;
            }
            else
            {
                // Otherwise the type follows from the last record before the punch, reloaded for
                // this employee.
                RegistroInfo UltimoRegistro = CargarUltimoRegistroN();
                if (UltimoRegistro != null)
                {
                    DateTime FechaTemporal = new DateTime();
                    // After an entry or a return from a meal, the punch is a meal exit or an exit.
                    if ((UltimoRegistro.TipoEvento == (int)EnumTipoEvento.Entrada)
                        || (UltimoRegistro.TipoEvento == (int)EnumTipoEvento.RegresoComer))
                    {
                        int TiempoComida = 0;
                        string TipoHorario = string.Empty;
                        string Justificado = string.Empty;
                        // Element 0 of the limits, the schedule number, is read into TiempoComida.
                        // Element 1, the meal flag, goes into the SalidaComer field.
                        ArrayList Arreglo = CalcularLimitesN();
                        TiempoComida = (int)Arreglo[0];
                        SalidaComer = (bool)Arreglo[1];
                        TipoHorario = (string)Arreglo[2];
                        FechaTemporal = (DateTime)Arreglo[3];
                        DateTime FechaTemporal2 = (DateTime)Arreglo[4];
                        Justificado = (string)Arreglo[5];

                        // A schedule number below 1 means no rotation step applies. The punch is
                        // then an exit if EsFinActividadesN finds an open day, which also raises
                        // FueraLimite; otherwise it is rejected as FueraLimites.
                        if (TiempoComida < 1)
                        {
                            if (EsFinActividadesN())
                            {
                                FueraLimite = true;
                                return (int)EnumTipoEvento.Salida;
                            }
                            else
                            {
                                DatosValidos = false;
                                return (int)EnumTipoEvento.FueraLimites;
                            }
                        }

                        // The records already in the window are loaded, so the meal check can see
                        // whether a Desayuno exists.
                        RegistroControl _RegistroControl = new RegistroControl();
                        RegistroInfo _RegistroInfo = new RegistroInfo();
                        _RegistroInfo.ClaveEmpleado = ClaveEmpleado;
                        _RegistroInfo.JustificacionI.FechaHoraReal = FechaTemporal;
                        _RegistroInfo.JustificacionI.FechaActualizacion = FechaTemporal2;
                        List<RegistroInfo> Lista = _RegistroControl.Cargar(_RegistroInfo);
                        _RegistroInfo.Dispose();
                        _RegistroControl.Dispose();
                        // With the meal flag set, the meal window starts at midnight of the
                        // window's date plus the day's SalidaComer minutes and lasts RegresoComer
                        // minutes. SalidaComer 780 and RegresoComer 60 give 13:00 to 14:00.
                        if (SalidaComer)
                        {
                            HorarioControl _HorarioControl = new HorarioControl();
                            HorarioInfo _HorarioInfo = new HorarioInfo();
                            _HorarioInfo.CargarTiemposHorario = 1;
                            _HorarioInfo.ClaveHorario = ClaveHorario;
                            List<HorarioInfo> Lista2 = _HorarioControl.Cargar(_HorarioInfo);
                            FuncionesRegistros _FuncionesRegistros = new FuncionesRegistros();
                            // The Tiempos index uses TiempoComida, which holds the schedule
                            // number, to pick that schedule's block of seven days.
                            int NumeroHorario = _FuncionesRegistros.NumeroDiaSemana(Convert.ToDateTime(Fecha).DayOfWeek) + ((TiempoComida - 1) * 7);
                            int TiempoComida1 = Lista2[0].Tiempos[NumeroHorario].TiempoComida;
                            DateTime TiempoAdicional = new DateTime();
                            DateTime TiempoAdicional2 = new DateTime();

                            TiempoAdicional = FechaTemporal.AddMinutes(Lista2[0].Tiempos[NumeroHorario].SalidaComer);
                            TiempoAdicional2 = TiempoAdicional.AddMinutes(Lista2[0].Tiempos[NumeroHorario].RegresoComer);

                            if (FechaTemporal2.Day > FechaTemporal.Day)
                            {
                                TiempoAdicional = FechaTemporal.Date.AddMinutes(Lista2[0].Tiempos[NumeroHorario].SalidaComer);
                                TiempoAdicional2 = TiempoAdicional.AddMinutes(Lista2[0].Tiempos[NumeroHorario].RegresoComer);
                            }
                            else
                            {
                                TiempoAdicional = FechaTemporal.Date.AddMinutes(Lista2[0].Tiempos[NumeroHorario].SalidaComer);
                                TiempoAdicional2 = TiempoAdicional.AddMinutes(Lista2[0].Tiempos[NumeroHorario].RegresoComer);
                            }

                            DateTime FechaActual = Convert.ToDateTime(Fecha);
                            // A punch outside the meal window, or inside it when a Desayuno
                            // already exists in the window, becomes an exit instead of a meal
                            // exit.
                            if (FechaActual >= TiempoAdicional && FechaActual <= TiempoAdicional2)
                            {
                                RegistroInfo RegistroE = Lista.FindLast(delegate(RegistroInfo registroI)
                                {
                                    return registroI.TipoEvento == (int)EnumTipoEvento.Desayuno;
                                });
                                if (RegistroE != null)
                                    SalidaComer = false;
                            }
                            else
                                SalidaComer = false;
                        }

                        if (SalidaComer)
                            return (int)EnumTipoEvento.Desayuno;
                        else
                            return (int)EnumTipoEvento.Salida;
                    }
                    else
                    {
                        // After any other record, the window start (element 3) anchors the meal
                        // window.
                        ArrayList Arreglo = CalcularLimitesN();
                        FechaTemporal = (DateTime)Arreglo[3];

                        // A last record whose type lies strictly between Entrada and RegresoComer
                        // in EnumTipoEvento's numbering is handled as an open meal break. Any
                        // other type, such as Salida, gives FueraLimites.
                        if ((UltimoRegistro.TipoEvento > (int)EnumTipoEvento.Entrada) && (UltimoRegistro.TipoEvento < (int)EnumTipoEvento.RegresoComer))
                        {
                            HorarioControl _HorarioControl = new HorarioControl();
                            HorarioInfo _HorarioInfo = new HorarioInfo();
                            _HorarioInfo.CargarTiemposHorario = 1;
                            _HorarioInfo.ClaveHorario = ClaveHorario;
                            List<HorarioInfo> Lista = _HorarioControl.Cargar(_HorarioInfo);
                            FuncionesRegistros _FuncionesRegistros = new FuncionesRegistros();
                            int NumeroHorario = _FuncionesRegistros.NumeroDiaSemana(Convert.ToDateTime(Fecha).DayOfWeek) + ((_NumeroHorario - 1) * 7);
                            int TiempoComida = Lista[0].Tiempos[NumeroHorario].TiempoComida;
                            // The meal window is built from midnight of the window's date, as in
                            // the branch above.
                            DateTime TiempoAdicional = FechaTemporal.Date.AddMinutes(Lista[0].Tiempos[NumeroHorario].SalidaComer);
                            DateTime TiempoAdicional2 = TiempoAdicional.AddMinutes(Lista[0].Tiempos[NumeroHorario].RegresoComer);
                            DateTime FechaActual = Convert.ToDateTime(Fecha);
                            bool Continua = false;
                            // A punch inside the meal window is the return from the meal.
                            if (FechaActual >= TiempoAdicional && FechaActual <= TiempoAdicional2)
                                Continua = false;
                            else
                                Continua = true;
                            // Outside the meal window, the open break is closed with an automatic,
                            // justified RegresoComer at the meal exit time plus TiempoComida
                            // minutes, and the punch itself becomes the exit. A meal exit at 13:05
                            // with 45 minutes gives a return at 13:50.
                            if (Continua)
                            {
                                UltimoRegistro.ClaveRegistro = 0;
                                UltimoRegistro.TipoEvento = (int)EnumTipoEvento.RegresoComer;
                                UltimoRegistro.Fecha = Convert.ToDateTime(UltimoRegistro.Fecha.ToShortDateString() + " " + UltimoRegistro.Fecha.AddMinutes(TiempoComida).ToLongTimeString());

                                UltimoRegistro.Justificacion = true;
                                UltimoRegistro.JustificacionI.FechaHoraReal = UltimoRegistro.Fecha;
                                UltimoRegistro.JustificacionI.MotivoJustificacion = "Registro automático para cierre de evento.";

                                RegistroControl _RegistroControl = new RegistroControl();
                                _RegistroControl.Guardar(UltimoRegistro);
                                return (int)EnumTipoEvento.Salida;
                            }
                            else
                                return (int)EnumTipoEvento.RegresoComer;
                        }
                        else
                            return (int)EnumTipoEvento.FueraLimites;
                    }
                }
            }

            // Reached when the employee has no record before the punch. The employee is reloaded,
            // the schedule in force on the punch's date is chosen, and the day window decides
            // between Entrada and FueraLimites.
            DateTime FechaActual2 = Convert.ToDateTime(Fecha);
            EmpleadoInfo _EmpleadoInfo = new EmpleadoInfo();
            _EmpleadoInfo.ClaveEmpleado = ClaveEmpleado;
            EmpleadoControl _EmpleadoControl = new EmpleadoControl();
            List<EmpleadoInfo> Lista3 = _EmpleadoControl.Cargar(_EmpleadoInfo);
            // If the employee is not found or has no schedule, ClaveHorarioN stays 0 and the
            // schedule lookup runs with that key.
            int ClaveHorarioN = 0;
            if (Lista3.Count > 0)
            {
                if (Lista3[0].UsarSoloClave == true || Lista3[0].UsarSoloClave == false)
                {
                    if (Lista3[0].ClaveHorario > 0)
                    {
                        DateTime Fecha2 = Convert.ToDateTime(Convert.ToDateTime(Fecha).ToString("dd-MM-yyyy"));
                        // Here the previous schedule applies only strictly before the pending
                        // change date. AlmacenarRegistros also applies it on that date when the
                        // punch is not an entry.
                        if (Fecha2 < Lista3[0].FechaActualizarHorario && Lista3[0].ActualizarHorario == false)
                            ClaveHorarioN = Lista3[0].ClaveHorarioAnterior;
                        else
                            ClaveHorarioN = Lista3[0].ClaveHorario;
                    }
                }
            }

            HorarioControl _HorarioControl2 = new HorarioControl();
            HorarioInfo _HorarioInfo2 = new HorarioInfo();
            _HorarioInfo2.CargarTiemposHorario = 1;
            _HorarioInfo2.ClaveHorario = ClaveHorarioN;
            List<HorarioInfo> Lista4 = _HorarioControl2.Cargar(_HorarioInfo2);
            FuncionesRegistros _FuncionesRegistros2 = new FuncionesRegistros();
            // The index uses the _NumeroHorario that CalcularNumeroHorario left, seven template
            // entries per schedule number.
            int NumeroHorario2 = _FuncionesRegistros2.NumeroDiaSemana(Convert.ToDateTime(Fecha).DayOfWeek) + ((_NumeroHorario - 1) * 7);

            DateTime InicioDia = Lista4[0].Tiempos[NumeroHorario2].InicioDia;
            DateTime FinDia = Lista4[0].Tiempos[NumeroHorario2].InicioDia.AddMinutes(Lista4[0].Tiempos[NumeroHorario2].FinDia);
            DateTime FechaActual3 = FechaActual2.Date;
            // A window whose end falls on a later template day runs past midnight, so the end is
            // placed on the next calendar day. Only the hour of each end is kept. With InicioDia
            // 22:00 and FinDia 600 minutes, the window is 22:00 on the punch's date to 08:00 the
            // next day.
            if (FinDia.Day > InicioDia.Day)
            {
                InicioDia = FechaActual3.AddHours(InicioDia.Hour);
                FinDia = FechaActual3.AddDays(1).AddHours(FinDia.Hour);
            }
            else
            {
                InicioDia = FechaActual3.AddHours(InicioDia.Hour);
                FinDia = FechaActual3.AddHours(FinDia.Hour);
            }
            // Both ends are included, so a punch exactly at the window's start or end is an entry.
            if (FechaActual2 >= InicioDia && FechaActual2 <= FinDia)
                return (int)EnumTipoEvento.Entrada;
            return (int)EnumTipoEvento.FueraLimites;
        }
            /// <summary>
            /// Determina si es fin de actividades o no.
            /// </summary>
            /// <returns>Regresa true si es fin de actividades o falso en otro caso.</returns>
            private bool EsFinActividadesN()
        {
            // Tells whether a working day is still open for the employee, judging by the last
            // stored record. An entry or return means open. A Salida or no record at all means
            // closed.
            RegistroControl _RegistroControl = new RegistroControl();
            RegistroInfo _RegistroInfo = _RegistroControl.CargarUltimo(ClaveEmpleado);
            if (_RegistroInfo != null)
            {
                if ((_RegistroInfo.TipoEvento == (int)EnumTipoEvento.Entrada) || (_RegistroInfo.TipoEvento == (int)EnumTipoEvento.RegresoComer))
                {
                    _RegistroInfo.Dispose();
                    return true;
                }
                else if (_RegistroInfo.TipoEvento != (int)EnumTipoEvento.Salida)
                {
                    // After a meal exit or any other type that is not Salida, an automatic
                    // RegresoComer is saved to close the break, and the day counts as open.
                    _RegistroInfo.ClaveRegistro = 0;
                    _RegistroInfo.TipoEvento = (int)EnumTipoEvento.RegresoComer;
                    // The automatic record is dated on the last record's FinActividades day, at
                    // InicioDia plus FinDia minutes. InicioDia 06:00 with FinDia 720 gives 18:00.
                    _RegistroInfo.Fecha = Convert.ToDateTime(_RegistroInfo.FinActividades.ToShortDateString() + " " + _RegistroInfo.InicioDia.AddMinutes(_RegistroInfo.FinDia).ToLongTimeString());
                    _RegistroControl = new RegistroControl();
                    _RegistroControl.Guardar(_RegistroInfo);

                    return true;
                }
                return false;
            }
            else
                return false;

        }
            /// <summary>
            /// Determina si se debe registrar el inicio de actividades o un evento.
            /// </summary>
            /// <returns>True si se registra inicio de actividades.</returns>
            private bool InicioActividadesN()
        {
            // Decides whether the punch starts a new working day, using the last record before it.
            // No earlier record gives false, which sends DeterminaTipoEventoN to its
            // schedule-window check. The method also raises FueraLimite in one case.
            RegistroInfo ultimoRegistro = CargarUltimoRegistroN();
            DateTime FechaActual = Convert.ToDateTime(Fecha);
            DateTime Fecha2 = Convert.ToDateTime(Fecha);
            if (ultimoRegistro != null)
            {
                // After an exit, the punch starts a day only if it falls inside the template day
                // window for the punch's date.
                if (ultimoRegistro.TipoEvento == (int)EnumTipoEvento.Salida)
                {
                    HorarioControl _HorarioControl = new HorarioControl();
                    HorarioInfo _HorarioInfo = new HorarioInfo();
                    _HorarioInfo.CargarTiemposHorario = 1;
                    _HorarioInfo.ClaveHorario = ClaveHorario;
                    List<HorarioInfo> Lista = _HorarioControl.Cargar(_HorarioInfo);
                    FuncionesRegistros _FuncionesRegistros = new FuncionesRegistros();
                    // The template row index is weekday number plus (_NumeroHorario - 1) * 7.
                    int RegistrosTiempo = _FuncionesRegistros.NumeroDiaSemana(Convert.ToDateTime(Fecha).DayOfWeek) + ((_NumeroHorario - 1) * 7);
                    int TiempoComida = Lista[0].Tiempos[RegistrosTiempo].TiempoComida;
                    // This window keeps both the hour and the minute of InicioDia. InicioDia 06:30
                    // with FinDia 900 gives 06:30 to 21:30, both ends included.
                    DateTime InicioDia = FechaActual.Date.AddHours(Lista[0].Tiempos[RegistrosTiempo].InicioDia.Hour).AddMinutes(Lista[0].Tiempos[RegistrosTiempo].InicioDia.Minute);
                    DateTime FinDia = InicioDia.AddMinutes(Lista[0].Tiempos[RegistrosTiempo].FinDia);
                    if (FechaActual >= InicioDia && FechaActual <= FinDia)
                    {
                        ultimoRegistro.Dispose();
                        return true;
                    }
                    else
                        return false;
                }
                else if (ultimoRegistro.TipoEvento == (int)EnumTipoEvento.FueraLimites)
                {
                    // After an out-of-limits record, the same question is asked with a window that
                    // can run into the next day.
                    HorarioControl _HorarioControl = new HorarioControl();
                    HorarioInfo _HorarioInfo = new HorarioInfo();
                    _HorarioInfo.CargarTiemposHorario = 1;
                    _HorarioInfo.ClaveHorario = ClaveHorario;
                    List<HorarioInfo> Lista = _HorarioControl.Cargar(_HorarioInfo);
                    FuncionesRegistros _FuncionesRegistros = new FuncionesRegistros();
                    int RegistrosTiempo = _FuncionesRegistros.NumeroDiaSemana(Convert.ToDateTime(Fecha).DayOfWeek) + ((_NumeroHorario - 1) * 7);
                    DateTime InicioDia = Lista[0].Tiempos[RegistrosTiempo].InicioDia;
                    DateTime FinDia = Lista[0].Tiempos[RegistrosTiempo].InicioDia.AddMinutes(Lista[0].Tiempos[RegistrosTiempo].FinDia);
                    // When the template end lands on a later day, the end moves to the next
                    // calendar day. Only hours are kept here, so 22:30 becomes 22:00.
                    if (FinDia.Day > InicioDia.Day)
                    {
                        InicioDia = FechaActual.Date.AddHours(InicioDia.Hour);
                        FinDia = FechaActual.Date.AddDays(1).AddHours(FinDia.Hour);
                    }
                    else
                    {
                        InicioDia = FechaActual.Date.AddHours(InicioDia.Hour);
                        FinDia = FechaActual.Date.AddHours(FinDia.Hour);
                    }
                    if (Fecha2 >= InicioDia && Fecha2 <= FinDia)
                        return true;
                    else
                        return false;
                }
                else
                {
                    // After an entry, meal or return, the last earlier Entrada in
                    // RegistrosCargados anchors the open day. The day starts at that entry's date
                    // plus its stored InicioDia time and lasts FinDia minutes.
                    RegistroInfo RegistroInfo2 = RegistrosCargados.FindLast(delegate(RegistroInfo registroI)
                    {
                        return DateTime.Compare(registroI.Fecha, FechaActual) < 0 && registroI.TipoEvento == (int)EnumTipoEvento.Entrada;
                    });
                    if (RegistroInfo2 != null)
                    {
                        DateTime FechaInicio = Convert.ToDateTime(RegistroInfo2.Fecha.ToShortDateString() + " " + RegistroInfo2.InicioDia.ToShortTimeString());
                        DateTime FechaFin = FechaInicio.AddMinutes(RegistroInfo2.FinDia);

                        // A punch strictly inside that span keeps the day open, so no new day
                        // starts.
                        if (DateTime.Compare(FechaActual, FechaInicio) > 0 && DateTime.Compare(FechaActual, FechaFin) < 0)
                        {
                            RegistroInfo2.Dispose();
                            ultimoRegistro.Dispose();
                            return false;
                        }

                        // Past the span, permits and sanctions recorded for the span's end decide
                        // the result. With none loaded, FueraLimite is raised and a new day
                        // starts.
                        PermisoControl _PermisoControl = new PermisoControl();
                        PermisoInfo _PermisoInfo = new PermisoInfo();
                        _PermisoInfo.FechaCreacion = FechaFin;
                        _PermisoInfo.FechaActualizacion = FechaFin;
                        _PermisoInfo.ClaveEmpleado = ClaveEmpleado;
                        List<PermisoInfo> ListaPermisos = _PermisoControl.Cargar(_PermisoInfo);

                        SancionControl _SancionControl = new SancionControl();
                        SancionInfo _SancionInfo = new SancionInfo();
                        _SancionInfo.FechaCreacion = FechaFin;
                        _SancionInfo.FechaActualizacion = FechaFin;
                        _SancionInfo.ClaveEmpleado = ClaveEmpleado;
                        List<SancionInfo> ListaSancion = _SancionControl.Cargar(_SancionInfo);

                        _PermisoInfo.Dispose();
                        _PermisoControl.Dispose();
                        _SancionInfo.Dispose();
                        _SancionControl.Dispose();

                        if (ListaPermisos.Count > 0 || ListaSancion.Count > 0)
                        {
                            bool Encontrado = false;
                            DateTime FechaInicioPlataforma = new DateTime();
                            DateTime FechaFinPlataforma = new DateTime();

                            // When permits exist, only permits are checked. A permit whose dates
                            // and HoraInicio plus Duracion cover the punch keeps the day open.
                            if (ListaPermisos.Count > 0)
                            {
                                foreach (PermisoInfo dtRowPermiso in ListaPermisos)
                                {
                                    FechaInicioPlataforma = Convert.ToDateTime(dtRowPermiso.FechaInicio.ToShortDateString() + " " + dtRowPermiso.HoraInicio.ToShortTimeString());
                                    FechaFinPlataforma = Convert.ToDateTime(dtRowPermiso.FechaFin.ToShortDateString() + " " + dtRowPermiso.HoraInicio.AddMinutes(dtRowPermiso.Duracion).ToShortTimeString());
                                    if (DateTime.Compare(FechaActual, FechaInicioPlataforma) >= 0
                                        && DateTime.Compare(FechaActual, FechaFinPlataforma) <= 0)
                                    {
                                        Encontrado = true;
                                        dtRowPermiso.Dispose();
                                        break;
                                    }
                                    else
                                        dtRowPermiso.Dispose();
                                }
                            }
                            else
                            {
                                // When only sanctions exist, Limitar and Suspension sanctions are
                                // tested against periods built from their own date, and a match
                                // keeps the day open.
                                foreach (SancionInfo dtRowSancion in ListaSancion)
                                {
                                    if (dtRowSancion.TipoSancion != (int)EnumTipoSancion.Suspension)
                                    {
                                        if (dtRowSancion.TipoSancion == (int)EnumTipoSancion.Limitar)
                                        {
                                            FechaInicioPlataforma = Convert.ToDateTime(dtRowSancion.Fecha.ToShortDateString() + " " + dtRowSancion.HoraInicio.ToShortTimeString());
                                            FechaFinPlataforma = Convert.ToDateTime(dtRowSancion.Fecha.ToShortDateString() + " " + dtRowSancion.HoraInicio.AddMinutes(dtRowSancion.Duracion).ToShortTimeString());
                                            if (DateTime.Compare(FechaActual, FechaInicioPlataforma) >= 0
                                                || DateTime.Compare(FechaActual, FechaFinPlataforma) <= 0)
                                            {
                                                Encontrado = true;
                                                dtRowSancion.Dispose();
                                                break;
                                            }
                                            else
                                                dtRowSancion.Dispose();
                                        }
                                    }
                                    else
                                    {
                                        FechaInicioPlataforma = Convert.ToDateTime(dtRowSancion.Fecha.ToShortDateString() + " " + FechaFin.ToShortTimeString());
                                        FechaFinPlataforma = Convert.ToDateTime(dtRowSancion.Fecha.ToShortDateString() + " " + FechaInicioPlataforma.AddMinutes(dtRowSancion.Duracion).ToShortTimeString());
                                        if (DateTime.Compare(FechaActual, FechaInicioPlataforma) >= 0
                                            || DateTime.Compare(FechaActual, FechaFinPlataforma) <= 0)
                                        {
                                            Encontrado = true;
                                            dtRowSancion.Dispose();
                                            break;
                                        }
                                    }
                                }
                            }

                            RegistroInfo2.Dispose();
                            ultimoRegistro.Dispose();
                            // A match found in the loop keeps the day open; no match starts a new
                            // day.
                            return !Encontrado;
                        }

                        RegistroInfo2.Dispose();
                        ultimoRegistro.Dispose();
                        FueraLimite = true;
                        return true;
                    }
                    // With no earlier entry in the loaded span, the punch starts a day.
                    ultimoRegistro.Dispose();
                    return true;
                }
            }
            return false;
        }
            /// <summary>
            /// Revisa si hay un registro existente en el mismo rango de horario.
            /// </summary>
            /// <param name="tipoEvento">Tipo de registro.</param>
            public void RegistroExistenteN(ref int tipoEvento)
        {
            // Checks the computed event against the records in the current day window. The result
            // is reported in DatosValidos, with a message in TextoFecha, and an entry may be
            // turned into FueraLimites. An event type that no section handles leaves DatosValidos
            // as it was, and any exception sets it to false.
            int TipoHorario = 0;
            bool Existe = false;
            string Texto = string.Empty;
            DateTime FechaInicio = new DateTime();
            DateTime FechaFin = new DateTime();
            DateTime FechaEvento = new DateTime();
            string HorarioNombre = string.Empty;
            string Msg = string.Empty;
            this.TextoFecha = "Esta mal";
            try
            {
                // Fecha must parse; otherwise the outer catch marks the punch invalid.
                FechaEvento = Convert.ToDateTime(Fecha);
                // Only elements 0 to 5 of the limits are read: the schedule number as TipoHorario,
                // the meal flag as Existe, the schedule type as Texto, the window ends and the
                // schedule name.
                ArrayList Arreglo = CalcularLimitesN();
                TipoHorario = (int)Arreglo[0];
                Existe = (bool)Arreglo[1];
                Texto = (string)Arreglo[2];
                FechaInicio = (DateTime)Arreglo[3];
                FechaFin = (DateTime)Arreglo[4];
                HorarioNombre = (string)Arreglo[5];
                FuncionesRegistros Funcion2 = new FuncionesRegistros();

                // A schedule number of 0, which CalcularNumeroHorario leaves when the rotation
                // start lies after the punch, rejects the punch unless the schedule is "Variable
                // por Horas".
                if (!Texto.Equals("Variable por Horas") && TipoHorario < 1)
                {
                    if (TipoHorario == 0)
                    {
                        DatosValidos = false;
                        return;
                    }
                    else
                    {
                        if (tipoEvento != (int)EnumTipoEvento.Salida)
                        {
                            string CadenaValida = string.Empty;
                            if (FechaInicio.DayOfWeek == FechaFin.DayOfWeek)
                            {
                                CadenaValida = Funcion2.DiaSemana(FechaInicio.DayOfWeek, false)
                                    + "[" + FechaInicio.ToShortTimeString() + "] - ["
                                    + FechaFin.ToShortTimeString() + "]";
                            }
                            else
                            {
                                CadenaValida = "[ "
                                    + Funcion2.DiaSemana(FechaInicio.DayOfWeek, false) + " " + FechaInicio.ToShortTimeString() + "] - [ "
                                    + Funcion2.DiaSemana(FechaFin.DayOfWeek, false) + " " + FechaFin.ToShortTimeString() + "]";
                            }
                            TextoFecha = "Esta fuera de los límites del día.\n" + CadenaValida;
                            DatosValidos = false;
                            return;
                        }
                        else
                        {
                            FechaFueraLimite = FechaFin;
                            DatosValidos = true;
                            return;
                        }
                    }
                }
                else
                {

                    // Records in the window are loaded with an event-type filter: Entrada for
                    // entries and Salida for every other type. What Cargar does with that filter
                    // decides what Lista holds.
                    RegistroControl _RegistroControl = new RegistroControl();
                    RegistroInfo _RegistroInfo = new RegistroInfo();
                    _RegistroInfo.ClaveEmpleado = ClaveEmpleado;
                    _RegistroInfo.JustificacionI.FechaHoraReal = Convert.ToDateTime(FechaInicio);
                    _RegistroInfo.JustificacionI.FechaActualizacion = Convert.ToDateTime(FechaFin);
                    _RegistroInfo.TipoEvento = tipoEvento == (int)EnumTipoEvento.Entrada ? tipoEvento : (int)EnumTipoEvento.Salida;
                    List<RegistroInfo> Lista = _RegistroControl.Cargar(_RegistroInfo);
                    _RegistroInfo.Dispose();
                    _RegistroControl.Dispose();

                    try
                    {
                        #region Entrada
                        if (tipoEvento == (int)EnumTipoEvento.Entrada)
                        {
                            // An entry is checked against the window only when the window has no
                            // entry yet, or always for "Variable por Horas".
                            if (Lista.Count == 0 || Texto.Equals("Variable por Horas"))
                            {
                                // For "Variable por Horas" the window is widened to run from 00:01
                                // to 23:59 of the punch's day.
                                if (Texto.Equals("Variable por Horas"))
                                {
                                    FechaInicio = Convert.ToDateTime((Convert.ToDateTime(Fecha).Day) + "/"
                                            + (Convert.ToDateTime(Fecha).Month) + "/"
                                            + (Convert.ToDateTime(Fecha).Year) + " 00:01:00");

                                    FechaFin = Convert.ToDateTime((Convert.ToDateTime(Fecha).Day) + "/"
                                            + (Convert.ToDateTime(Fecha).Month) + "/"
                                            + (Convert.ToDateTime(Fecha).Year) + " 23:59:00");
                                }
                                // Inside the window the entry is valid, and any FueraLimite raised
                                // earlier is cleared.
                                if (DateTime.Compare(Convert.ToDateTime(Fecha), FechaInicio) >= 0
                                    && DateTime.Compare(Convert.ToDateTime(Fecha), FechaFin) <= 0)
                                {
                                    FueraLimite = false;
                                    DatosValidos = true;
                                    return;
                                }
                                else //revisar si tiene algún permiso o sanción
                                {
                                    // Outside the window, permits and sanctions created from a day
                                    // before to a day after the window start are loaded for the
                                    // employee.
                                    PermisoControl _PermisoControl = new PermisoControl();
                                    PermisoInfo _PermisoInfo = new PermisoInfo();
                                    _PermisoInfo.FechaCreacion = FechaInicio.AddDays(-1);
                                    _PermisoInfo.FechaActualizacion = FechaInicio.AddDays(1);
                                    _PermisoInfo.ClaveEmpleado = ClaveEmpleado;
                                    List<PermisoInfo> Lista2 = _PermisoControl.Cargar(_PermisoInfo);

                                    SancionControl _SancionControl = new SancionControl();
                                    SancionInfo _SancionInfo = new SancionInfo();
                                    _SancionInfo.FechaCreacion = FechaInicio.AddDays(-1);
                                    _SancionInfo.FechaActualizacion = FechaInicio.AddDays(1);
                                    _SancionInfo.ClaveEmpleado = ClaveEmpleado;
                                    // TipoSancion 0 is passed as the sanction type filter.
                                    _SancionInfo.TipoSancion = 0;
                                    List<SancionInfo> Lista3 = _SancionControl.Cargar(_SancionInfo);

                                    _PermisoInfo.Dispose();
                                    _PermisoControl.Dispose();

                                    _SancionInfo.Dispose();
                                    _SancionControl.Dispose();

                                    if (Lista2.Count > 0 || Lista3.Count > 0)
                                    {
                                        bool Encontrado = false;
                                        DateTime FechaInicioPlataforma = new DateTime();
                                        DateTime FechaFinPlataforma = new DateTime();

                                        // When any permit exists, only permits are checked,
                                        // otherwise only sanctions. The entry is valid only if a
                                        // period, built from the dates and HoraInicio plus
                                        // Duracion minutes, covers the punch.
                                        if (Lista2.Count > 0)
                                        {
                                            foreach (PermisoInfo dtRowPermiso in Lista2)
                                            {
                                                FechaInicioPlataforma = Convert.ToDateTime(dtRowPermiso.FechaInicio.ToShortDateString() + " " + dtRowPermiso.HoraInicio.ToShortTimeString());
                                                FechaFinPlataforma = Convert.ToDateTime(dtRowPermiso.FechaFin.ToShortDateString() + " " + dtRowPermiso.HoraInicio.AddMinutes(dtRowPermiso.Duracion).ToShortTimeString());
                                                dtRowPermiso.Dispose();
                                                if (DateTime.Compare(Convert.ToDateTime(Fecha), FechaInicioPlataforma) >= 0
                                                    && DateTime.Compare(Convert.ToDateTime(Fecha), FechaFinPlataforma) <= 0)
                                                {
                                                    Encontrado = true;
                                                    break;
                                                }
                                            }
                                            DatosValidos = Encontrado;
                                            return;
                                        }
                                        else
                                        {
                                            foreach (SancionInfo dtRowSancion in Lista3)
                                            {
                                                FechaInicioPlataforma = Convert.ToDateTime(dtRowSancion.Fecha.ToShortDateString() + " " + dtRowSancion.HoraInicio.ToShortTimeString());
                                                FechaFinPlataforma = Convert.ToDateTime(dtRowSancion.Fecha.ToShortDateString() + " " + dtRowSancion.HoraInicio.AddMinutes(dtRowSancion.Duracion).ToShortTimeString());
                                                dtRowSancion.Dispose();
                                                if (DateTime.Compare(Convert.ToDateTime(Fecha), FechaInicioPlataforma) >= 0
                                                    && DateTime.Compare(Convert.ToDateTime(Fecha), FechaFinPlataforma) <= 0)
                                                {
                                                    Encontrado = true;
                                                    break;
                                                }
                                            }
                                            DatosValidos = Encontrado;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // With no permit or sanction, the entry is rejected and
                                        // the message shows the window.
                                        TextoFecha = "Esta fuera de los límites del día: \n"
                                            + FechaInicio.ToShortTimeString() + " - " + FechaFin.ToShortTimeString();
                                        DatosValidos = false;
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // A second entry in the same window is kept but turned into
                                // FueraLimites, and it counts as valid.
                                tipoEvento = (int)EnumTipoEvento.FueraLimites;
                                TextoFecha = "Se registró el evento de fin de actividades, no es posible realizar mas eventos.";
                                DatosValidos = true;
                                return;
                            }
                        }
                        #endregion

                        #region Desayuno, Comida, Cena
                        // A meal exit needs a last record that is an entry or return at a
                        // different time. A Desayuno is also refused when one already exists in
                        // Lista, or when the schedule is not "Variable" and its meal flag is off.
                        if (tipoEvento == (int)EnumTipoEvento.Desayuno || tipoEvento == (int)EnumTipoEvento.Comida || tipoEvento == (int)EnumTipoEvento.Cena)
                        {
                            RegistroControl _RegistroControl2 = new RegistroControl();
                            RegistroInfo RegistroAnterior = _RegistroControl2.CargarUltimo(ClaveEmpleado);
                            // With no stored record at all, a meal exit is refused.
                            if (RegistroAnterior == null)
                            {
                                DatosValidos = false;
                                return;
                            }

                            if ((RegistroAnterior.TipoEvento != (int)EnumTipoEvento.Entrada && RegistroAnterior.TipoEvento != (int)EnumTipoEvento.RegresoComer)
                                || Convert.ToDateTime(Fecha) == RegistroAnterior.Fecha)
                            {
                                if (RegistroAnterior.TipoEvento == (int)EnumTipoEvento.RegresoComer)
                                {

                                    RegistroInfo RegistroSiguiente = Lista.FindLast(delegate(RegistroInfo registroI)
                                    {
                                        return DateTime.Compare(RegistroAnterior.Fecha, registroI.Fecha) > 0;
                                    });

                                    RegistroSiguiente.Dispose();
                                }

                                DatosValidos = false;
                                RegistroAnterior.Dispose();
                                return;
                            }

                            if (tipoEvento == (int)EnumTipoEvento.Desayuno)
                            {
                                RegistroInfo RegistroE = Lista.FindLast(delegate(RegistroInfo registroI)
                                {
                                    return registroI.TipoEvento == (int)EnumTipoEvento.Desayuno;
                                });
                                if (RegistroE != null)
                                {
                                    RegistroAnterior.Dispose();
                                    RegistroE.Dispose();
                                    DatosValidos = false;
                                    return;
                                }
                                else
                                {
                                    if (!Texto.Equals("Variable") && !Existe)
                                    {
                                        RegistroAnterior.Dispose();
                                        DatosValidos = false;
                                        return;
                                    }
                                    RegistroAnterior.Dispose();
                                    DatosValidos = true;
                                    return;
                                }
                            }
                            RegistroAnterior.Dispose();
                            DatosValidos = true;
                            return;
                        }
                        #endregion

                        #region Regreso de Comer

                        // A return needs a last record of meal-exit type at a different time. The
                        // first loaded record after the punch must not be an entry or a return.
                        if (tipoEvento == (int)EnumTipoEvento.RegresoComer)
                        {
                            RegistroControl _RegistroControl2 = new RegistroControl();
                            RegistroInfo RegistroAnterior = _RegistroControl2.CargarUltimo(ClaveEmpleado);
                            if (RegistroAnterior != null)
                            {
                                // The range test treats every type strictly between Entrada and
                                // RegresoComer in EnumTipoEvento as a meal exit.
                                if ((RegistroAnterior.TipoEvento > (int)EnumTipoEvento.Entrada) && (RegistroAnterior.TipoEvento < (int)EnumTipoEvento.RegresoComer))
                                {
                                    if (Convert.ToDateTime(Fecha) == RegistroAnterior.Fecha)
                                    {
                                        if (RegistroAnterior.TipoEvento == (int)EnumTipoEvento.RegresoComer)
                                        {
                                            RegistroInfo RegistroSiguiente = Lista.FindLast(delegate(RegistroInfo registroI)
                                            {
                                                return DateTime.Compare(RegistroAnterior.Fecha, registroI.Fecha) > 0;
                                            });
                                            RegistroSiguiente.Dispose();
                                        }
                                        RegistroAnterior.Dispose();
                                        DatosValidos = false;
                                        return;
                                    }
                                    else
                                    {
                                        RegistroInfo RegistroFuturo = Lista.Find(delegate(RegistroInfo registroI)
                                        {
                                            return DateTime.Compare(Convert.ToDateTime(Fecha), registroI.Fecha) < 0;
                                        });

                                        if (RegistroFuturo != null)
                                        {
                                            if (RegistroFuturo.TipoEvento == (int)EnumTipoEvento.Entrada || RegistroFuturo.TipoEvento == (int)EnumTipoEvento.RegresoComer)
                                            {
                                                RegistroAnterior.Dispose();
                                                RegistroFuturo.Dispose();

                                                DatosValidos = false;
                                                return;
                                            }
                                            else
                                            {
                                                RegistroAnterior.Dispose();
                                                RegistroFuturo.Dispose();
                                                DatosValidos = true;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            RegistroAnterior.Dispose();
                                            DatosValidos = true;
                                            return;
                                        }
                                    }
                                }
                                else
                                {
                                    RegistroAnterior.Dispose();
                                    DatosValidos = false;
                                    return;
                                }
                            }
                            // Without any stored record, the return is refused.
                            DatosValidos = false;
                            return;
                        }
                        #endregion

                        #region Salida
                        // An exit is refused when the window already holds an exit, which is not
                        // checked for "Variable por Horas". It is also refused when the last
                        // record is not an entry or return, shares the punch's time, or when any
                        // loaded record lies after the punch.
                        if (tipoEvento == (int)EnumTipoEvento.Salida)
                        {
                            RegistroControl _RegistroControl2 = new RegistroControl();
                            RegistroInfo RegistroAnterior = _RegistroControl2.CargarUltimo(ClaveEmpleado);
                            if (RegistroAnterior != null)
                            {
                                RegistroInfo RegistroFIndia = Lista.Find(delegate(RegistroInfo registroI)
                                {
                                    return registroI.TipoEvento == (int)EnumTipoEvento.Salida;
                                });
                                if (Texto.Equals("Variable por Horas"))
                                    RegistroFIndia = null;
                                if (RegistroFIndia == null)
                                {
                                    if ((RegistroAnterior.TipoEvento != (int)EnumTipoEvento.Entrada && RegistroAnterior.TipoEvento != (int)EnumTipoEvento.RegresoComer) || Convert.ToDateTime(Fecha) == RegistroAnterior.Fecha)
                                    {
                                        if (RegistroAnterior.TipoEvento == (int)EnumTipoEvento.RegresoComer)
                                        {
                                            RegistroInfo RegistroSiguiente = Lista.FindLast(delegate(RegistroInfo registroI)
                                            {
                                                return DateTime.Compare(RegistroAnterior.Fecha, registroI.Fecha) > 0;
                                            });
                                            if (RegistroSiguiente != null)
                                            {
                                                RegistroSiguiente.Dispose();
                                            }
                                        }
                                        DatosValidos = false;
                                        RegistroAnterior.Dispose();
                                        return;
                                    }
                                    RegistroInfo RegistroSiguiente2 = Lista.FindLast(delegate(RegistroInfo registroI)
                                    {
                                        return DateTime.Compare(registroI.Fecha, Convert.ToDateTime(Fecha)) > 0;
                                    });
                                    if (RegistroSiguiente2 != null)
                                    {
                                        if (RegistroSiguiente2.TipoEvento == (int)EnumTipoEvento.RegresoComer)
                                        {
                                            RegistroInfo RegistroSiguiente = Lista.FindLast(delegate(RegistroInfo registroI)
                                            {
                                                return DateTime.Compare(RegistroSiguiente2.Fecha, registroI.Fecha) > 0;
                                            });

                                            RegistroSiguiente.Dispose();
                                        }
                                        DatosValidos = false;
                                        RegistroAnterior.Dispose();
                                        return;
                                    }
                                    RegistroAnterior.Dispose();
                                    DatosValidos = true;
                                    return;
                                }
                                else
                                {
                                    DatosValidos = false;
                                    RegistroFIndia.Dispose();
                                    return;
                                }
                            }
                            // With no stored record, the exit is refused.
                            DatosValidos = false;
                            return;
                        }
                        #endregion
                    }
                    catch { DatosValidos = false; }
                }
            }
            catch { DatosValidos = false; }
        }
            /// <summary>
            /// Calcula los límites.
            /// </summary>
            /// <returns>Una lista con los datos de los límites.</returns>
            private ArrayList CalcularLimitesN()
        {
            // Builds the day window for the punch in Fecha. It tries the punch's own day (indice
            // 0), then the day before (indice 1), so a shift that began yesterday and crosses
            // midnight can be matched. Permits and sanctions can stretch or replace the window.
            // The result is read by position, so its order must not change. It also sets
            // TipoHorario, MinutosRetardo and MinutosFalta, and sets DiaSemana on a match.
            ArrayList lista = new ArrayList();
            int indice = 0;
            int dia = 0;
            bool tiempoComida = false;
            int indiceAdicional = 0;
            bool termine = false;
            string tipoHorarioTemp = string.Empty;
            string nombreHorario = string.Empty;
            DateTime FechaInicio = new DateTime(1900, 1, 1);
            DateTime FechaFin = new DateTime(1900, 1, 1);
            DateTime FechaInicio2 = new DateTime(1900, 1, 1);
            DateTime FechaFin2 = new DateTime(1900, 1, 1);
            DateTime FechaInicio3 = new DateTime(1900, 1, 1);
            DateTime FechaFin3 = new DateTime(1900, 1, 1);
            DateTime FechaInicioHora = new DateTime(1900, 1, 1);
            DateTime FechaFinHora = new DateTime(1900, 1, 1);
            DateTime FechaInicioHora2 = new DateTime(1900, 1, 1);
            DateTime FechaFinHora2 = new DateTime(1900, 1, 1);
            DateTime FechaInicioHora3 = new DateTime(1900, 1, 1);
            DateTime FechaFinHora3 = new DateTime(1900, 1, 1);
            DateTime FechaEvento = new DateTime();

            HorarioControl _HorarioControl = new HorarioControl();
            HorarioInfo _HorarioInfo = new HorarioInfo();
            _HorarioInfo.CargarTiemposHorario = 1;
            _HorarioInfo.ClaveHorario = ClaveHorario;
            // Lista[0] is read without a count check, so the schedule in ClaveHorario must exist.
            List<HorarioInfo> Lista = _HorarioControl.Cargar(_HorarioInfo);
            FuncionesRegistros _FuncionesRegistros = new FuncionesRegistros();
            tipoHorarioTemp = Lista[0].TipoHorario;
            TipoHorario = Lista[0].TipoHorario;
            nombreHorario = Lista[0].Nombre;
            MinutosRetardo = Lista[0].MinutosRetardo;
            MinutosFalta = Lista[0].MinutosFalta;
            // InicioActividadesN runs first and may raise FueraLimite. For rotating schedules the
            // flag is cleared below whenever a day starts.
            bool Entrada = InicioActividadesN();
            for (indice = 0; indice < 2; indice++)
            {
                // UltimaSalida is the last entry record before the punch moved back indice days.
                // For rotating schedules its date anchors the rotation period.
                RegistroInfo UltimaSalida = RegistrosCargados.FindLast(delegate(RegistroInfo registroI)
                {
                    return DateTime.Compare(registroI.Fecha, Convert.ToDateTime(Fecha).AddDays(-indice)) < 0 && registroI.TipoEvento == (int)EnumTipoEvento.Entrada;
                });
                if (UltimaSalida != null)
                {
                    FechaEvento = UltimaSalida.Fecha;
                    if (Lista[0].TipoHorario.Equals("Rotativo"))
                    {
                        if (Entrada)
                        {
                            FueraLimite = false;
                            // Weekly: the period starts at midnight of the entry's date, moved
                            // back by its weekday number. DiferenciaFechasN stores the distance in
                            // DiasIntermedios.
                            if (Lista[0].CuandoRotar == (int)EnumCuandoRotar.CadaSemana)
                            {
                                dia = _FuncionesRegistros.NumeroDiaSemana(FechaEvento.DayOfWeek);
                                indiceAdicional = _FuncionesRegistros.NumeroDiaSemana(Convert.ToDateTime(Fecha).AddDays(-indice).DayOfWeek);
                                if (dia > 0)
                                    FechaInicio = Convert.ToDateTime(FechaEvento.AddDays(-dia).ToShortDateString() + " 00:00:00");
                                else
                                    FechaInicio = Convert.ToDateTime(FechaEvento.ToShortDateString() + " 00:00:00");


                                FechaFin = Convert.ToDateTime(Convert.ToDateTime(Fecha).AddDays(-indiceAdicional + 1).ToShortDateString() + " 00:00:00");
                                DiferenciaFechasN(FechaInicio, FechaFin);
                            }
                            else if (Lista[0].CuandoRotar == (int)EnumCuandoRotar.Quincenal)
                            {
                                // Half-month: the period is days 1 to 15, or 16 to the month's end
                                // at 23:59. It is stepped forward until the day being checked
                                // falls inside. An entry on day 20 gives 16 to the last day of
                                // that month.
                                dia = FechaEvento.Day;
                                indiceAdicional = Convert.ToDateTime(Fecha).AddDays(-indice).Day;
                                if (dia >= 1 && dia <= 15)
                                {
                                    FechaInicio = new DateTime(FechaEvento.Year, FechaEvento.Month, 1, 0, 0, 0);
                                    FechaFin = new DateTime(FechaEvento.Year, FechaEvento.Month, 15, 23, 59, 00);
                                }
                                else
                                {
                                    FechaInicio = new DateTime(FechaEvento.Year, FechaEvento.Month, 16, 0, 0, 0);
                                    FechaFin = Convert.ToDateTime(FechaInicio.AddMonths(1).AddDays(-FechaInicio.Day).ToShortDateString() + " 23:59:00");
                                }
                                while (!(DateTime.Compare(Convert.ToDateTime(Fecha).AddDays(-indice), FechaInicio) >= 0
                                    && DateTime.Compare(Convert.ToDateTime(Fecha).AddDays(-indice), FechaFin) <= 0))
                                {
                                    if (FechaInicio.Day == 1)
                                    {
                                        FechaInicio = Convert.ToDateTime(FechaFin.AddDays(1).ToShortDateString() + " 00:00:00");
                                        FechaFin = Convert.ToDateTime(FechaInicio.AddMonths(1).AddDays(-FechaInicio.Day).ToShortDateString() + " 23:59:00");
                                    }
                                    else
                                    {
                                        FechaInicio = Convert.ToDateTime(FechaFin.AddDays(1).ToShortDateString() + " 00:00:00");
                                        FechaFin = Convert.ToDateTime(FechaInicio.AddDays(14).ToShortDateString() + " 23:59:00");
                                    }
                                    DateTime UltimaFecha = FechaInicio;
                                    if (DateTime.Compare(UltimaFecha, Convert.ToDateTime(Fecha).AddDays(-indice)) >= 0)
                                        break;
                                }
                            }
                            else
                            {
                                // Monthly: the period is the entry's whole month, stepped forward
                                // a month at a time.
                                dia = FechaEvento.Day;
                                indiceAdicional = Convert.ToDateTime(Fecha).AddDays(-indice).Day;
                                FechaInicio = new DateTime(FechaEvento.Year, FechaEvento.Month, 1, 0, 0, 0);
                                FechaFin = Convert.ToDateTime(FechaInicio.AddMonths(1).AddDays(-FechaInicio.Day).ToShortDateString() + " 23:59:00");

                                while (!(DateTime.Compare(Convert.ToDateTime(Fecha).AddDays(-indice), FechaInicio) >= 0
                                    && DateTime.Compare(Convert.ToDateTime(Fecha).AddDays(-indice), FechaFin) <= 0))
                                {
                                    FechaInicio = FechaInicio.AddMonths(1);
                                    FechaFin = Convert.ToDateTime(FechaInicio.AddMonths(1).AddDays(-FechaInicio.Day).ToShortDateString() + " 23:59:00");
                                    DateTime fechaUltima = FechaInicio;
                                    if (DateTime.Compare(fechaUltima, Convert.ToDateTime(Fecha).AddDays(-indice)) >= 0)
                                        break;
                                }
                            }
                        }
                    }
                }
                else if (Lista[0].TipoHorario.Equals("Rotativo"))
                {
                    // With no earlier entry, the punch itself anchors the period. A weekday with
                    // no enabled time sets termine on the first pass. On the second pass it brings
                    // back the first pass's window and stops.
                    FechaEvento = Convert.ToDateTime(Fecha);
                    if (Entrada)
                    {
                        FueraLimite = false;
                        if (Lista[0].CuandoRotar == (int)EnumCuandoRotar.CadaSemana)
                        {
                            dia = _FuncionesRegistros.NumeroDiaSemana(FechaEvento.DayOfWeek);
                            indiceAdicional = _FuncionesRegistros.NumeroDiaSemana(Convert.ToDateTime(Fecha).AddDays(-indice).DayOfWeek);
                            if (dia > 0)
                                FechaInicio = Convert.ToDateTime(FechaEvento.AddDays(-dia).ToShortDateString() + " 00:00:00");
                            else
                                FechaInicio = Convert.ToDateTime(FechaEvento.ToShortDateString() + " 00:00:00");

                            FechaFin = Convert.ToDateTime(Convert.ToDateTime(Fecha).AddDays(-indiceAdicional + 1).ToShortDateString() + " 00:00:00");
                            DiferenciaFechasN(FechaInicio, FechaFin);

                            if (DiasIntermedios <= 7)
                            {
                                TiemposHorarioInfo tiempoHabilitado = Lista[0].Tiempos.Find(delegate(TiemposHorarioInfo tiemposHorario)
                                {
                                    return tiemposHorario.Dia == dia && tiemposHorario.DiaHabilitado == 1;
                                });

                                if (tiempoHabilitado == null)
                                {
                                    if (indice == 0)
                                        termine = true;
                                    else if (!termine)
                                    {
                                        FechaInicio = FechaInicio2;
                                        FechaFin = FechaFin2;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                indiceAdicional = DiasIntermedios / 7;

                                if (indiceAdicional == 0)
                                    indiceAdicional = 1;

                                TiemposHorarioInfo tiempoHabilitado = Lista[0].Tiempos.Find(delegate(TiemposHorarioInfo tiemposHorario)
                                {
                                    return tiemposHorario.Dia == dia && tiemposHorario.DiaHabilitado == 1;
                                });

                                if (tiempoHabilitado == null)
                                {
                                    if (indice == 0)
                                        termine = true;
                                    else if (!termine)
                                    {
                                        FechaInicio = FechaInicio2;
                                        FechaFin = FechaFin2;
                                        break;
                                    }
                                }
                            }
                        }
                        else if (Lista[0].CuandoRotar == (int)EnumCuandoRotar.Quincenal)
                        {
                            dia = FechaEvento.Day;
                            indiceAdicional = Convert.ToDateTime(Fecha).AddDays(-indice).Day;
                            if (dia >= 1 && dia <= 15)
                            {
                                FechaInicio = new DateTime(FechaEvento.Year, FechaEvento.Month, 1, 0, 0, 0);
                                FechaFin = new DateTime(FechaEvento.Year, FechaEvento.Month, 15, 23, 59, 00);
                            }
                            else
                            {
                                FechaInicio = new DateTime(FechaEvento.Year, FechaEvento.Month, 16, 0, 0, 0);
                                FechaFin = Convert.ToDateTime(FechaInicio.AddMonths(1).AddDays(-FechaInicio.Day).ToShortDateString() + " 23:59:00");
                            }

                            TiemposHorarioInfo tiempoHabilitado = Lista[0].Tiempos.Find(delegate(TiemposHorarioInfo tiemposHorario)
                            {
                                return tiemposHorario.Dia == dia && tiemposHorario.DiaHabilitado == 1;
                            });

                            if (tiempoHabilitado == null)
                            {
                                if (indice == 0)
                                    termine = true;
                                else if (!termine)
                                {
                                    FechaInicio = FechaInicio2;
                                    FechaFin = FechaFin2;
                                    break;
                                }
                            }

                            while (!(DateTime.Compare(Convert.ToDateTime(Fecha).AddDays(-indice), FechaInicio) >= 0
                                && DateTime.Compare(Convert.ToDateTime(Fecha).AddDays(-indice), FechaFin) <= 0))
                            {
                                if (FechaInicio.Day == 1)
                                {
                                    FechaInicio = Convert.ToDateTime(FechaFin.AddDays(1).ToShortDateString() + " 00:00:00");
                                    FechaFin = Convert.ToDateTime(FechaInicio.AddMonths(1).AddDays(-FechaInicio.Day).ToShortDateString() + " 23:59:00");
                                }
                                else
                                {
                                    FechaInicio = Convert.ToDateTime(FechaFin.AddDays(1).ToShortDateString() + " 00:00:00");
                                    FechaFin = Convert.ToDateTime(FechaInicio.AddDays(14).ToShortDateString() + " 23:59:00");
                                }
                                DateTime UltimaFecha = FechaInicio;
                                if (DateTime.Compare(UltimaFecha, Convert.ToDateTime(Fecha).AddDays(-indice)) >= 0)
                                    break;
                            }
                        }
                        else
                        {
                            dia = FechaEvento.Day;
                            indiceAdicional = Convert.ToDateTime(Fecha).AddDays(-indice).Day;
                            FechaInicio = new DateTime(FechaEvento.Year, FechaEvento.Month, 1, 0, 0, 0);
                            FechaFin = Convert.ToDateTime(FechaInicio.AddMonths(1).AddDays(-FechaInicio.Day).ToShortDateString() + " 23:59:00");

                            TiemposHorarioInfo tiempoHabilitado = Lista[0].Tiempos.Find(delegate(TiemposHorarioInfo tiemposHorario)
                            {
                                return tiemposHorario.Dia == dia && tiemposHorario.DiaHabilitado == 1;
                            });

                            if (tiempoHabilitado == null)
                            {
                                if (indice == 0)
                                    termine = true;
                                else if (!termine)
                                {
                                    FechaInicio = FechaInicio2;
                                    FechaFin = FechaFin2;
                                    break;
                                }
                            }

                            while (!(DateTime.Compare(Convert.ToDateTime(Fecha).AddDays(-indice), FechaInicio) >= 0
                                && DateTime.Compare(Convert.ToDateTime(Fecha).AddDays(-indice), FechaFin) <= 0))
                            {
                                FechaInicio = FechaInicio.AddMonths(1);
                                FechaFin = Convert.ToDateTime(FechaInicio.AddMonths(1).AddDays(-FechaInicio.Day).ToShortDateString() + " 23:59:00");
                                DateTime fechaUltima = FechaInicio;
                                if (DateTime.Compare(fechaUltima, Convert.ToDateTime(Fecha).AddDays(-indice)) >= 0)
                                    break;
                            }
                        }
                    }
                }

                // A negative schedule number is treated as 1 before it indexes Tiempos.
                if (_NumeroHorario < 0)
                    _NumeroHorario = 1;                

                // The template row is weekday number of Fecha plus (schedule number - 1) * 7. An
                // index outside the list throws ArgumentOutOfRangeException to the caller.
                TiemposHorarioInfo TiempoHorario = Lista[0].Tiempos[_FuncionesRegistros.NumeroDiaSemana(Convert.ToDateTime(Fecha).DayOfWeek) + ((_NumeroHorario - 1) * 7)];

                if (TiempoHorario != null)
                {
                    // termine set on the first pass stops the search as soon as a day begins.
                    if (termine && Entrada)
                        break;

                    // The template's day window and working hours are moved onto the day being
                    // checked. FinDia and Salida are minute counts added to InicioDia and Entrada.
                    FechaInicio = TiempoHorario.InicioDia;
                    FechaFin = TiempoHorario.InicioDia.AddMinutes(TiempoHorario.FinDia);
                    FechaInicioHora = TiempoHorario.Entrada;
                    FechaFinHora = TiempoHorario.Entrada.AddMinutes(TiempoHorario.Salida);
                    CalcularFechasN(ref FechaInicioHora, ref FechaFinHora, indice);
                    CalcularFechasN(ref FechaInicio, ref FechaFin, indice);
                    tiempoComida = TiempoHorario.Comida;

                    // A punch inside the window fixes DiaSemana and ends the search.
                    if (DateTime.Compare(FechaInicio, Convert.ToDateTime(Fecha)) <= 0 && DateTime.Compare(FechaFin, Convert.ToDateTime(Fecha)) >= 0)
                    {
                        DiaSemana = TiempoHorario.Dia;
                        break;
                    }
                    else //revisar si tiene algún permiso o sanción
                    {
                        // Outside the window, permits and sanctions for the day being checked may
                        // stretch the window.
                        PermisoControl _PermisoControl = new PermisoControl();
                        PermisoInfo _PermisoInfo = new PermisoInfo();
                        _PermisoInfo.FechaCreacion = Convert.ToDateTime(Fecha).AddDays(-indice);
                        _PermisoInfo.FechaActualizacion = Convert.ToDateTime(Fecha).AddDays(-indice);
                        _PermisoInfo.ClaveEmpleado = ClaveEmpleado;
                        List<PermisoInfo> ListaPermisos = _PermisoControl.Cargar(_PermisoInfo);

                        SancionControl _SancionControl = new SancionControl();
                        SancionInfo _SancionInfo = new SancionInfo();
                        _SancionInfo.FechaCreacion = Convert.ToDateTime(Fecha).AddDays(-indice);
                        _SancionInfo.FechaActualizacion = Convert.ToDateTime(Fecha).AddDays(-indice);
                        _SancionInfo.ClaveEmpleado = ClaveEmpleado;
                        List<SancionInfo> ListaSancion = _SancionControl.Cargar(_SancionInfo);

                        _PermisoInfo.Dispose();
                        _PermisoControl.Dispose();

                        _SancionInfo.Dispose();
                        _SancionControl.Dispose();

                        if (ListaPermisos.Count > 0 || ListaSancion.Count > 0)
                        {
                            bool Encontrado = false;
                            DateTime FechaInicioPlataforma = new DateTime();
                            DateTime FechaFinPlataforma = new DateTime();

                            if (ListaPermisos.Count > 0)
                            {
                                foreach (PermisoInfo dtRowPermiso in ListaPermisos)
                                {
                                    // A read-disabling or incapacity permit that covers the day
                                    // moves a start that lies after the punch back to HoraInicio
                                    // minus Limite. Otherwise it moves an end that lies before the
                                    // punch to HoraInicio plus Duracion. Any other permit type
                                    // ends the search at once.
                                    if (dtRowPermiso.TipoPermiso == (int)EnumTipoPermiso.InhabilitaLectura || dtRowPermiso.TipoPermiso == (int)EnumTipoPermiso.PermisoPorIncapacidad)
                                    {
                                        int MinutosReales = 0;
                                        DateTime FechaInicio_2 = new DateTime(1900, 1, 1, 0, 0, 0);
                                        DiferenciaFechasN(FechaInicio_2, dtRowPermiso.Limite);
                                        MinutosReales = MinutosIntermedios;
                                        FechaInicioPlataforma = Convert.ToDateTime(dtRowPermiso.FechaInicio.ToShortDateString() + " " + dtRowPermiso.HoraInicio.AddMinutes(-MinutosReales).ToShortTimeString());
                                        FechaFinPlataforma = Convert.ToDateTime(dtRowPermiso.FechaFin.ToShortDateString() + " " + dtRowPermiso.HoraInicio.AddMinutes(dtRowPermiso.Duracion).ToShortTimeString());
                                        if (DateTime.Compare(Convert.ToDateTime(Fecha).AddDays(-indice), FechaInicioPlataforma) >= 0
                                            && DateTime.Compare(Convert.ToDateTime(Fecha).AddDays(-indice), FechaFinPlataforma) <= 0)
                                        {
                                            Encontrado = true;

                                            if (DateTime.Compare(FechaInicio, Convert.ToDateTime(Fecha)) > 0)
                                                FechaInicio = Convert.ToDateTime(Convert.ToDateTime(Fecha).AddDays(-indice).ToShortDateString() + " " + dtRowPermiso.HoraInicio.AddMinutes(-MinutosReales).ToShortTimeString());
                                            else if (DateTime.Compare(FechaFin, Convert.ToDateTime(Fecha)) < 0)
                                                FechaFin = Convert.ToDateTime(Convert.ToDateTime(Fecha).AddDays(-indice).ToShortDateString() + " " + dtRowPermiso.HoraInicio.AddMinutes(dtRowPermiso.Duracion).ToShortTimeString());

                                            DiaSemana = TiempoHorario.Dia;
                                            dtRowPermiso.Dispose();
                                            break;
                                        }
                                        else
                                            dtRowPermiso.Dispose();
                                    }
                                    else
                                    {
                                        Encontrado = true;
                                        break;
                                    }
                                }
                                if (Encontrado)
                                    break;
                            }
                            else
                            {
                                // For a sanction other than Suspension that covers the day,
                                // Bloquear moves the start to the sanction's HoraInicio and
                                // Limitar moves the end to HoraInicio plus Duracion. A Suspension
                                // ends the search at once.
                                foreach (SancionInfo dtRowSancion in ListaSancion)
                                {
                                    if (dtRowSancion.TipoSancion != (int)EnumTipoSancion.Suspension)
                                    {
                                        int MinutosReales = 0;
                                        DateTime FechaInicio_2 = new DateTime(1900, 1, 1, 0, 0, 0);
                                        DiferenciaFechasN(FechaInicio_2, dtRowSancion.Limite);
                                        MinutosReales = MinutosIntermedios;

                                        FechaInicioPlataforma = Convert.ToDateTime(dtRowSancion.Fecha.ToShortDateString() + " " + dtRowSancion.HoraInicio.AddMinutes(MinutosReales).ToShortTimeString());
                                        FechaFinPlataforma = Convert.ToDateTime(dtRowSancion.Fecha.ToShortDateString() + " " + dtRowSancion.HoraInicio.AddMinutes(dtRowSancion.Duracion).ToShortTimeString());
                                        if (DateTime.Compare(Convert.ToDateTime(Fecha).AddDays(-indice), FechaInicioPlataforma) >= 0
                                            && DateTime.Compare(Convert.ToDateTime(Fecha).AddDays(-indice), FechaFinPlataforma) <= 0)
                                        {
                                            Encontrado = true;
                                            if (dtRowSancion.TipoSancion == (int)EnumTipoSancion.Bloquear)
                                            {
                                                FechaInicio = Convert.ToDateTime(Convert.ToDateTime(Fecha).AddDays(-indice).ToShortDateString() + " " + dtRowSancion.HoraInicio.ToShortTimeString());
                                            }
                                            else if (dtRowSancion.TipoSancion == (int)EnumTipoSancion.Limitar)
                                            {
                                                FechaFin = Convert.ToDateTime(Convert.ToDateTime(Fecha).AddDays(-indice).ToShortDateString() + " " + dtRowSancion.HoraInicio.AddMinutes(dtRowSancion.Duracion).ToShortTimeString());
                                            }
                                            DiaSemana = TiempoHorario.Dia;
                                            dtRowSancion.Dispose();
                                            break;
                                        }
                                        else
                                            dtRowSancion.Dispose();
                                    }
                                    else
                                    {
                                        Encontrado = true;
                                        break;
                                    }
                                }
                                if (Encontrado)
                                    break;
                            }
                            // aqui para concatenar permisos y faltas
                            if (DateTime.Compare(FechaInicio, Convert.ToDateTime(Fecha)) <= 0 && DateTime.Compare(FechaFin, Convert.ToDateTime(Fecha)) >= 0)
                                break;
                        }
                    }
                    // The first pass's windows are kept as the 2 set and the second pass's as the
                    // 3 set, for the choice made after the loop.
                    if (indice == 0)
                    {
                        FechaInicio2 = FechaInicio;
                        FechaFin2 = FechaFin;
                        FechaInicioHora2 = FechaInicioHora;
                        FechaFinHora2 = FechaFinHora;
                    }
                    else
                    {
                        FechaInicio3 = FechaInicio;
                        FechaFin3 = FechaFin;
                        FechaInicioHora3 = FechaInicioHora;
                        FechaFinHora3 = FechaFinHora;
                    }
                }
                else
                {
                    // A null template row falls back to permits and sanctions for the day. A
                    // matching one becomes the window and sets PorPermiso or PorSancion with
                    // ClaveGenerica; no other code in this class assigns those flags.
                    if (indice == 0)
                        termine = true;
                    else if (!termine)
                    {
                        FechaInicio = FechaInicio2;
                        FechaFin = FechaFin2;
                        FechaInicioHora = FechaInicioHora2;
                        FechaFinHora = FechaFinHora2;
                        break;
                    }

                    PermisoControl _PermisoControl = new PermisoControl();
                    PermisoInfo _PermisoInfo = new PermisoInfo();
                    _PermisoInfo.FechaCreacion = Convert.ToDateTime(Fecha).AddDays(-indice);
                    _PermisoInfo.FechaActualizacion = Convert.ToDateTime(Fecha).AddDays(-indice);
                    _PermisoInfo.ClaveEmpleado = ClaveEmpleado;
                    List<PermisoInfo> ListaPermisos = _PermisoControl.Cargar(_PermisoInfo);

                    SancionControl _SancionControl = new SancionControl();
                    SancionInfo _SancionInfo = new SancionInfo();
                    _SancionInfo.FechaCreacion = Convert.ToDateTime(Fecha).AddDays(-indice);
                    _SancionInfo.FechaActualizacion = Convert.ToDateTime(Fecha).AddDays(-indice);
                    _SancionInfo.ClaveEmpleado = ClaveEmpleado;
                    // Only BloquearPermisos sanctions are requested in this fallback.
                    _SancionInfo.TipoSancion = (int)EnumTipoSancion.BloquearPermisos;
                    List<SancionInfo> ListaSancion = _SancionControl.Cargar(_SancionInfo);

                    _PermisoInfo.Dispose();
                    _PermisoControl.Dispose();

                    _SancionInfo.Dispose();
                    _SancionControl.Dispose();

                    if (ListaPermisos.Count > 0 || ListaSancion.Count > 0)
                    {
                        DateTime FechaInicioPlataforma = new DateTime();
                        DateTime FechaFinPlataforma = new DateTime();

                        if (ListaPermisos.Count > 0)
                        {
                            foreach (PermisoInfo dtRowPermiso in ListaPermisos)
                            {
                                int MinutosReales = 0;
                                DateTime FechaInicio_2 = new DateTime(1900, 1, 1, 0, 0, 0);
                                DiferenciaFechasN(FechaInicio_2, dtRowPermiso.Limite);
                                MinutosReales = MinutosIntermedios;

                                FechaInicioPlataforma = Convert.ToDateTime(dtRowPermiso.FechaInicio.ToShortDateString() + " " + dtRowPermiso.HoraInicio.AddMinutes(-MinutosReales).ToShortTimeString());
                                FechaFinPlataforma = Convert.ToDateTime(dtRowPermiso.FechaFin.ToShortDateString() + " " + dtRowPermiso.HoraInicio.AddMinutes(dtRowPermiso.Duracion).ToShortTimeString());
                                if (DateTime.Compare(Convert.ToDateTime(Fecha).AddDays(-indice), FechaInicioPlataforma) >= 0
                                    && DateTime.Compare(Convert.ToDateTime(Fecha).AddDays(-indice), FechaFinPlataforma) <= 0)
                                {
                                    FechaInicio = Convert.ToDateTime(Convert.ToDateTime(Fecha).AddDays(-indice).ToShortDateString() + " " + dtRowPermiso.HoraInicio.AddMinutes(-MinutosReales).ToShortTimeString());
                                    FechaFin = Convert.ToDateTime(Convert.ToDateTime(Fecha).AddDays(-indice).ToShortDateString() + " " + dtRowPermiso.HoraInicio.AddMinutes(dtRowPermiso.Duracion).ToShortTimeString());
                                    PorPermiso = true;
                                    ClaveGenerica = dtRowPermiso.ClavePermiso;
                                    dtRowPermiso.Dispose();
                                    break;
                                }
                                else
                                    dtRowPermiso.Dispose();
                            }
                        }
                        else
                        {
                            foreach (SancionInfo dtRowSancion in ListaSancion)
                            {
                                int MinutosReales = 0;
                                DateTime FechaInicio_2 = new DateTime(1900, 1, 1, 0, 0, 0);
                                DiferenciaFechasN(FechaInicio_2, dtRowSancion.Limite);
                                MinutosReales = MinutosIntermedios;

                                FechaInicioPlataforma = Convert.ToDateTime(dtRowSancion.Fecha.ToShortDateString() + " " + dtRowSancion.HoraInicio.AddMinutes(-MinutosReales).ToShortTimeString());
                                FechaFinPlataforma = Convert.ToDateTime(dtRowSancion.Fecha.ToShortDateString() + " " + dtRowSancion.HoraInicio.AddMinutes(dtRowSancion.Duracion).ToShortTimeString());
                                if (DateTime.Compare(Convert.ToDateTime(Fecha).AddDays(-indice), FechaInicioPlataforma) >= 0
                                    && DateTime.Compare(Convert.ToDateTime(Fecha).AddDays(-indice), FechaFinPlataforma) <= 0)
                                {
                                    FechaInicio = Convert.ToDateTime(Convert.ToDateTime(Fecha).AddDays(-indice).ToShortDateString() + " " + dtRowSancion.HoraInicio.AddMinutes(-MinutosReales).ToShortTimeString());
                                    FechaFin = Convert.ToDateTime(Convert.ToDateTime(Fecha).AddDays(-indice).ToShortDateString() + " " + dtRowSancion.HoraInicio.AddMinutes(dtRowSancion.Duracion).ToShortTimeString());
                                    PorSancion = true;
                                    ClaveGenerica = dtRowSancion.ClaveSancion;
                                    dtRowSancion.Dispose();
                                    break;
                                }
                                else
                                    dtRowSancion.Dispose();
                            }
                        }
                        if (DateTime.Compare(FechaInicio, Convert.ToDateTime(Fecha)) <= 0 && DateTime.Compare(FechaFin, Convert.ToDateTime(Fecha)) >= 0)
                            break;
                    }
                }
            }
            // Once the second pass has produced a window, the punch picks between the two. A punch
            // before today's window start belongs to yesterday's window. With a 22:00 to 06:00
            // shift, a punch at 05:30 is before today's 22:00 start, so yesterday 22:00 to today
            // 06:00 is used.
            if (FechaFin3.Year > 1900)
            {
                DiferenciaFechasN(Convert.ToDateTime(Fecha), FechaFin3);
                if (DateTime.Compare(Convert.ToDateTime(Fecha), FechaInicio2) < 0)
                {
                    FechaInicio = FechaInicio3;
                    FechaFin = FechaFin3;
                    FechaInicioHora = FechaInicioHora3;
                    FechaFinHora = FechaFinHora3;
                }
                else
                {
                    FechaInicio = FechaInicio2;
                    FechaFin = FechaFin2;
                    FechaInicioHora = FechaInicioHora2;
                    FechaFinHora = FechaFinHora2;
                }
            }

            // The order of these eight values is what every caller reads by index.
            lista.Add(_NumeroHorario);
            lista.Add(tiempoComida);
            lista.Add(tipoHorarioTemp);
            lista.Add(FechaInicio);
            lista.Add(FechaFin);
            lista.Add(nombreHorario);
            lista.Add(FechaInicioHora);
            lista.Add(FechaFinHora);
            return lista;
        }
            /// <summary>
            /// Calcula las fechas de inicio y fin de los tiempos.
            /// </summary>
            /// <param name="fechaInicio">Fecha de inicio del horario.</param>
            /// <param name="fechaFin">Fecha del fin del horario.</param>
            /// <param name="indice">Indice del horario a revisar.</param>
            private void CalcularFechasN(ref DateTime fechaInicio, ref DateTime fechaFin, int indice)
        {
            // Places template times on the day being checked, which is Fecha moved back indice
            // days. The template's end carries a day number, and a day above 1 means the end
            // crossed midnight, so it goes on the following calendar day. With a 22:00 start and a
            // 06:00 end on day 2, indice 0 gives 22:00 today and 06:00 tomorrow.
            DateTime dTemporal = new DateTime();
            if (fechaFin.Day > 1)
            {
                dTemporal = Convert.ToDateTime(Convert.ToDateTime(Fecha).AddDays(-indice).AddDays(1).ToShortDateString() + " " + fechaFin.ToShortTimeString());
                fechaFin = dTemporal;
            }
            else
            {
                dTemporal = Convert.ToDateTime(Convert.ToDateTime(Fecha).AddDays(-indice).ToShortDateString() + " " + fechaFin.ToShortTimeString());
                fechaFin = dTemporal;
            }
            // The start always stays on the day being checked, whatever day the template carries.
            dTemporal = Convert.ToDateTime(Convert.ToDateTime(Fecha).AddDays(-indice).ToShortDateString() + " " + fechaInicio.ToShortTimeString());
            fechaInicio = dTemporal;
        }
            /// <summary>
            /// Calcula el número de horario para que se pueda trabajar dicho número.
            /// </summary>
            /// <param name="fechaRevisar">Fecha del día con el que se evalua el registro.</param>
            /// <param name="fechaInicio">Fecha donde se cambio el último registro.</param>
            private void CalcularNumeroHorario(DateTime fechaRevisar, DateTime fechaInicio)
        {
            // Works out which schedule of a rotation is in force on fechaRevisar. It counts
            // rotation steps from fechaInicio and wraps past NumeroHorarios. For a weekly rotation
            // of two schedules starting on day 0, a punch on day 20 passes steps 0, 7 and 14,
            // giving 1, 2, 1, so schedule 1 is in force.
            HorarioInfo _HorarioInfo = new HorarioInfo();
            _HorarioInfo.ClaveHorario = ClaveHorario;
            List<HorarioInfo> Lista = new HorarioControl().Cargar(_HorarioInfo);
            int NumeroHorario = 0;
            int FechaDiferencia = 0;
            // Weekly steps are 7 days, half-monthly 15 and monthly 30, counted as fixed day
            // counts.
            switch (Lista[0].CuandoRotar)
            {
                case (int)EnumCuandoRotar.CadaSemana:
                    FechaDiferencia = 7;
                    break;
                case (int)EnumCuandoRotar.Quincenal:
                    FechaDiferencia = 15;
                    break;
                case (int)EnumCuandoRotar.Mensual:
                    FechaDiferencia = 30;
                    break;
            }
            // Non-rotating schedules are always number 1. A rotation start after fechaRevisar
            // leaves 0.
            if (Lista[0].TipoHorario == "Rotativo")
            {
                for (DateTime i = fechaInicio; i <= fechaRevisar; i = i.AddDays(FechaDiferencia))
                {
                    if (i <= fechaRevisar)
                    {
                        NumeroHorario++;
                        if (NumeroHorario > Lista[0].NumeroHorarios)
                            NumeroHorario = 1;
                    }
                }
                _NumeroHorario = NumeroHorario;
            }
            else
                _NumeroHorario = 1;
        }
            /// <summary>
            /// Calcula la cantidad de tiempo que hay entre los días.
            /// </summary>
            /// <param name="fechaInicio">Fecha inicial.</param>
            /// <param name="fechaFin">Fecha final.</param>
            private void DiferenciaFechasN(DateTime fechaInicio, DateTime fechaFin)
        {
            // Stores the absolute difference between the two dates in three fields instead of
            // returning it, so callers read MinutosIntermedios before the next call overwrites it.
            // For 1 day 2 hours 30 minutes: DiasIntermedios 1, HorasIntermedias 2, and
            // MinutosIntermedios (2 + 24) * 60 + 30 = 1590.
            TimeSpan TimeSpanDiferencia = fechaInicio.Subtract(fechaFin);
            int days = Math.Abs(TimeSpanDiferencia.Days);
            DiasIntermedios = days;
            int hours = Math.Abs(TimeSpanDiferencia.Hours);
            HorasIntermedias = hours;

            // When a whole day is part of the difference, 24 hours are added to the hour count
            // before it becomes minutes.
            if (days > 0)
                hours += 24;

            hours = hours * 60;//Esto me da los minutos de horas.
            MinutosIntermedios = Math.Abs(TimeSpanDiferencia.Minutes);
            MinutosIntermedios += hours;
        }

        #endregion

        /// <summary>
        /// Decides whether the late arrival being stored completes a set of RetardosFalta late
        /// arrivals, so that it also counts as an absence. It counts the employee's late arrivals
        /// in the current pay period and returns true when the count mod RetardosFalta equals
        /// RetardosFalta - 1. With RetardosFalta 3, stored counts of 2, 5 or 8 give true; 0 or less
        /// always gives false.
        /// </summary>
        private bool VerFaltaRetardoN()
        {
            DateTime PeriodoInicio = new DateTime();
            DateTime PeriodoFinal = new DateTime();
            FuncionesRegistros Funcion2 = new FuncionesRegistros();
            bool Hacerlo = false;

            // FormaPago 0 is a week from the day NumeroDiaSemana numbers 0 to six days later, 1 is
            // a half-month and 2 a month. Any other value leaves both bounds at their defaults.
            // The period is taken around today, not the punch's date.
            if (FormaPago == 0)
            {
                int NumeroDia = Funcion2.NumeroDiaSemana(DateTime.Today.DayOfWeek);
                PeriodoInicio = Convert.ToDateTime(DateTime.Today.AddDays(-NumeroDia).ToShortDateString() + " 00:00:00");
                PeriodoFinal = Convert.ToDateTime(DateTime.Today.AddDays(6 - NumeroDia).ToShortDateString() + " 23:59:59");
            }
            else if (FormaPago == 1)
            {
                if (DateTime.Today.Day <= 15)
                {
                    PeriodoInicio = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1, 0, 0, 0);
                    PeriodoFinal = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 15, 23, 59, 0);
                }
                else
                {
                    PeriodoInicio = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 16, 0, 0, 0);
                    PeriodoFinal = Convert.ToDateTime(DateTime.Today.AddMonths(1).AddDays(-1).ToShortDateString() + " 23:59:00");
                }
            }
            else if (FormaPago == 2)
            {
                PeriodoInicio = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1, 0, 0, 0);
                PeriodoFinal = Convert.ToDateTime(DateTime.Today.AddMonths(1).AddDays(-1).ToShortDateString() + " 23:59:00");
            }

            int TotalRetardos = 0;

            GenericoInfo Consulta = new GenericoInfo();
            GenericoControl Consulta2 = new GenericoControl();
            Consulta.ClaveEmpleado = ClaveEmpleado;
            Consulta.FechaInicio = PeriodoInicio;
            Consulta.FechaFin = PeriodoFinal;
            // ToralRetardos counts the employee's late arrivals between the two bounds. The punch
            // being stored is not saved yet when this runs.
            TotalRetardos = Consulta2.ToralRetardos(Consulta);

            int TotalRetardo = 0;

            if (RetardosFalta > 0)
            {
                TotalRetardo = TotalRetardos % RetardosFalta;
                if (TotalRetardo == (RetardosFalta - 1))
                {
                    Hacerlo = true;
                }
            }

            return Hacerlo;
        }
            /// <summary>
            /// Reemplaza horario del empleado con otro temporal definido en la clase horarios.
            /// </summary>
            private void ReemplazarHorarioN()
        {
            // Asks CargarTemporal for a temporary schedule for ClaveHorario created today. When
            // one exists, it is passed to Guardar and any error is ignored. ClaveHorario itself is
            // not changed here.
            HorarioInfo Cambiar = new HorarioInfo();
            Cambiar.ClaveHorario = ClaveHorario;
            Cambiar.FechaCreacion = DateTime.Today;
            Cambiar.CargarTiemposHorario = 1;
            HorarioControl Cambiar3 = new HorarioControl();
            List<HorarioInfo> Cambiar2 = Cambiar3.CargarTemporal(Cambiar);
            if (Cambiar2.Count > 0)
            {
                Cambiar = Cambiar2[0];
                try
                {
                    Cambiar3.Guardar(Cambiar);
                }
                catch { }
                finally
                {
                    Cambiar.Dispose();
                    Cambiar3.Dispose();
                }
            }
            else
            {
                Cambiar.Dispose();
                Cambiar3.Dispose();
            }
        }
            /// <summary>
            /// Carga los registros del empleado
            /// </summary>
            /// <returns>Regresa el último registro del empleado anterior a la fecha actual.</returns>
            private RegistroInfo CargarUltimoRegistroN()
        {
            // Reloads first so the answer includes records saved earlier in this run. Returns null
            // when the employee has no record before Fecha in the loaded span, and otherwise the
            // last such record in list order.
            CargarRegistrosN();
            RegistroInfo Buscar = RegistrosCargados.FindLast(delegate(RegistroInfo registroI)
            {
                return DateTime.Compare(registroI.Fecha, Convert.ToDateTime(Fecha)) < 0;
            });
            return Buscar;
        }
            /// <summary>
            /// Carga los registros del empleado actual.
            /// </summary>
            private void CargarRegistrosN()
        {
            // Loads the employee's records from four months before the punch to one day after it.
            // InicioActividadesN and CalcularLimitesN then search RegistrosCargados, so this span
            // limits how far back an open entry can be found.
            RegistroControl _RegistroControl = new RegistroControl();
            RegistroInfo _RegistroInfo = new RegistroInfo();
            _RegistroInfo.ClaveEmpleado = ClaveEmpleado;
            _RegistroInfo.JustificacionI.FechaHoraReal = Convert.ToDateTime(Fecha).AddMonths(-4);
            _RegistroInfo.JustificacionI.FechaActualizacion = Convert.ToDateTime(Fecha).AddDays(1);
            RegistrosCargados = _RegistroControl.Cargar(_RegistroInfo);
            _RegistroInfo.Dispose();
            _RegistroControl.Dispose();
        }
        private void ActualizarRegistrosN()
        {
            // Replaces RegistrosCargados with today's records from midnight to 23:59. No employee
            // key is set on the query.
            RegistroControl _RegistroControl = new RegistroControl();
            RegistroInfo _RegistroInfo = new RegistroInfo();
            _RegistroInfo.JustificacionI.FechaHoraReal = Convert.ToDateTime(DateTime.Today.ToShortDateString() + " 00:00:00");
            _RegistroInfo.JustificacionI.FechaActualizacion = Convert.ToDateTime(DateTime.Today.ToShortDateString() + " 23:59:00");
            RegistrosCargados = _RegistroControl.Cargar(_RegistroInfo);
            FuncionesRegistros Funcion2 = new FuncionesRegistros();
            _RegistroInfo.Dispose();
            _RegistroControl.Dispose();

            if (RegistrosCargados.Count > 0)
            {
                foreach (RegistroInfo dtRowRegistro in RegistrosCargados)
                {
                    object[] row = new object[4];
                    row[1] = dtRowRegistro.Fecha.ToLongTimeString();
                    if (dtRowRegistro.TipoEvento == (int)EnumTipoEvento.RegresoComer)
                    {
                        // For a return from a meal, the record before it is looked up and its type
                        // goes to TextoEvento as the second argument.
                        RegistroInfo DatosRegistros = CargarRegistroEmpleadoN(dtRowRegistro.ClaveEmpleado, dtRowRegistro.Fecha);
                        row[2] = Funcion2.TextoEvento(dtRowRegistro.TipoEvento, DatosRegistros.TipoEvento);
                        DatosRegistros.Dispose();
                    }
                    else
                        row[2] = Funcion2.TextoEvento(dtRowRegistro.TipoEvento, 0);
                    row[3] = dtRowRegistro.Nombre;
                }
                Ocupado = false;
            }
        }
            /// <summary>
            /// Indica que registro es el que esta tomando ya el empleado ignorando que esté fuera del límite de horarios.
            /// </summary>
            /// <param name="claveEmpleado">Clave del empleado.</param>
            /// <param name="fecha">Fecha con el que se registró.</param>
            /// <returns>RegistroInfo con los datos.</returns>
            private RegistroInfo CargarRegistroEmpleadoN(int claveEmpleado, DateTime fecha)
        {
            // The span runs from four months before now to one day after now, not around fecha.
            // The result is the last loaded record earlier than fecha, or null.
            RegistroControl _RegistroControl = new RegistroControl();
            RegistroInfo _RegistroInfo = new RegistroInfo();
            _RegistroInfo.ClaveEmpleado = claveEmpleado;
            _RegistroInfo.JustificacionI.FechaHoraReal = DateTime.Now.AddMonths(-4);
            _RegistroInfo.JustificacionI.FechaActualizacion = DateTime.Now.AddDays(1);
            List<RegistroInfo> RegistrosCargados = _RegistroControl.Cargar(_RegistroInfo);
            _RegistroInfo.Dispose();
            _RegistroControl.Dispose();
            RegistroInfo UltimoRegistro = RegistrosCargados.FindLast(delegate(RegistroInfo registroI)
            {
                return DateTime.Compare(fecha, registroI.Fecha) > 0;
            });
            return UltimoRegistro;
        }

        #region Respaldo huellas
            /// <summary>
            /// Conecta con los lectores, para extraer la cópia de seguridad del lector.
            /// </summary>
            /// <param name="Clave">Clave del lector a realizar.</param>
            /// <param name="IP">Dirección IP del lector.</param>
            /// <returns>True si la conexión fue exitosa, o falso en otro caso.</returns>
        public bool Conectar(double Clave, string IP)
        {
            // Opens a connection through LeerInterfazTC. True only for the result code 1; any
            // other code gives false and is not logged.
            LeerInterfazTC Interfaz = new LeerInterfazTC();
            int Resultado = Interfaz.Conectar(Clave, IP);
            if (Resultado == 1)
            {
                return true;
            }
            return false;
        }
            /// <summary>
            /// Cierra la conexión con el lector.
            /// </summary>
            /// <param name="Clave">Clave del lector.</param>
        public void Desconectar(double Clave)
        {
            // A new LeerInterfazTC is created just to close the connection for the device named by
            // Clave.
            LeerInterfazTC Interfaz = new LeerInterfazTC();
            Interfaz.CerrarConexion(Clave);
        }
            /// <summary>
            /// Crea los respaldos en la carpeta del cliente de todos los lectores que existen.
            /// </summary>
        public void CrearRespaldos()
        {
            #region Try/Catch

            // Clave keeps the key of the device being handled, so a failure is logged against it.
            double Clave = 0;
            try
            {
                #endregion

                DispositivosControl _DispositivosControl = new DispositivosControl();
                DispositivosInfo _DispositivosInfo = new DispositivosInfo();

                // With no devices stored, the method returns without any log entry.
                DispositivosCargados = _DispositivosControl.Cargar(_DispositivosInfo);
                if (DispositivosCargados.Count == 0)
                {
                    return;
                }

                // Every loaded device is tried, whatever its Tipo or Status. A failed connection
                // is skipped silently, and an exception stops the loop and is logged.
                foreach (DispositivosInfo Reloj in DispositivosCargados)
                {
                    Clave = Reloj.Clave;
                    LeerInterfazTC Interfaz = new LeerInterfazTC();
                    int Resultado = Interfaz.Conectar(Reloj.Clave, Reloj.Ip);
                    if (Resultado == 1)
                        Interfaz.CrearRespaldo(Reloj.Clave);
                }
                #region Try/Catch

            }
            catch (Exception ex)
            {
                BitacoraInfo Bitacora = new BitacoraInfo();
                Bitacora.Evento = "Respaldo de huellas Falló";
                Bitacora.Descripcion = ("Mensaje : " + ex.Message + "Origen : " + ex.StackTrace).ToString();
                Bitacora.Fecha = System.DateTime.Now;
                Bitacora.Lector = Clave.ToString();

                BitacoraControl _BitacoraControl = new BitacoraControl();
                _BitacoraControl.Guardar(Bitacora);

                RegistroInfo _RegistroInfo = new RegistroInfo();
                RegistroControl _RegistroControl = new RegistroControl();
            }
            #endregion
        }
            /// <summary>
            /// Utilizada una vez que se conectó con el lector de huellas. Envía los usuarios y las huellas al lector biométrico
            /// </summary>
            /// <param name="Clave">Clave del lector.</param>
            /// <param name="nombre">Nombre del usuario.</param>
            /// <param name="password">Contraseña del usuario.</param>
            /// <param name="numeroEmpleado">Número del empleado.</param>
        public void EnviarUsuarios(double Clave, string nombre, int password, int numeroEmpleado)
        {
            double Clave2 = 0;
            try
            {
                // Uploads one user to the device through LeerInterfazTC. Failures are logged under
                // the fingerprint backup event instead of being thrown.
                LeerInterfazTC Interfaz = new LeerInterfazTC();
                Interfaz.EnviarUsuarios(Clave, nombre, password, numeroEmpleado);
            }
            catch (Exception ex)
            {
                BitacoraInfo Bitacora = new BitacoraInfo();
                Bitacora.Evento = "Respaldo de huellas Falló";
                Bitacora.Descripcion = ("Mensaje : " + ex.Message + "Origen : " + ex.StackTrace).ToString();
                Bitacora.Fecha = System.DateTime.Now;
                Bitacora.Lector = Clave2.ToString();

                BitacoraControl _BitacoraControl = new BitacoraControl();
                _BitacoraControl.Guardar(Bitacora);
            }
        }
            /// <summary>
            /// Enviar huellas a los lectores propios.
            /// </summary>
            /// <param name="Clave">Clave del lector para conocer cuales huellas tiene.</param>
            /// <param name="claveEmpleado">Clave del empleado.</param>
            /// <param name="numeroEmpleado">Número del empleado.</param>
        public void EnviarHuellas(double Clave, int claveEmpleado, int numeroEmpleado)
        {
            // Clave2 copies Clave so the log entry names the device the fingerprints were sent to.
            double Clave2 = Clave;
            try
            {
                LeerInterfazTC Interfaz = new LeerInterfazTC();
                Interfaz.EnviarHuellas(Clave, claveEmpleado, numeroEmpleado);
            }
            catch (Exception ex)
            {
                BitacoraInfo Bitacora = new BitacoraInfo();
                Bitacora.Evento = "Respaldo de huellas Falló";
                Bitacora.Descripcion = ("Mensaje : " + ex.Message + "Origen : " + ex.StackTrace).ToString();
                Bitacora.Fecha = System.DateTime.Now;
                Bitacora.Lector = Clave2.ToString();

                BitacoraControl _BitacoraControl = new BitacoraControl();
                _BitacoraControl.Guardar(Bitacora);
            }
        }

        #endregion

        #endregion
    }
}
