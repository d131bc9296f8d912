/*
 * Builds, seals and stores the electronic payroll receipt (CFDI) for one payroll record, returning
 * true only when the sealed XML was written and its bytes saved. GenerarCFD loads the general
 * configuration, the payroll record and its employee, then packs them into positional arrays that
 * FuncionCFDi.GenerarXMLCFDI turns into XML. The XML is generated twice: first without a seal into
 * the startup folder so FuncionCFDi.CadenaCFDI can derive the original chain through an XSLT,
 * then, after that chain is signed with the stored private key, again with the seal into a year
 * and month folder under Default.RutaXMl. The chain, seal and final XML bytes are saved back
 * through NominaElectronicaControl, and most failure paths show a message before returning false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;
using System.IO;
using DPUruNet;
using Suprema;
using static PribeZa.Properties.Settings;

namespace PribeZa
{
    public partial class Nominas : FormularioNomina
    {
        /// <summary>
        /// Returns true on one path only, where the sealed XML is generated and its bytes stored
        /// via GuardarXml. Exceptions not handled by the inner catch blocks reach the outer catch,
        /// which reports them and returns false.
        /// </summary>
        private bool GenerarCFD(int NominaID)
        {
            try
            {
                // The routine runs only when the electronic invoicing setting is positive;
                // otherwise the final else shows an alert and returns false.
                if (Default.intFacturaElectronica > 0)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    ConfiguracionGeneralControl ConfiguracionControl = new ConfiguracionGeneralControl();
                    ConfiguracionGeneralInfo ConfiguracionInfo = new ConfiguracionGeneralInfo();
                    // Cargar replaces the freshly built instance, so the configuration used below
                    // is whatever the control returns.
                    ConfiguracionInfo = ConfiguracionControl.Cargar();

                    NominaElectronicaControl NominaControl = new NominaElectronicaControl();
                    NominaElectronicaInfo NominaInfo = new NominaElectronicaInfo();
                    NominaInfo.ClaveNomina = NominaID;
                    // The payroll is looked up by its key and only the first match is used; with
                    // no match, the signing section further down is skipped by its
                    // NominaLista.Count check.
                    List<NominaElectronicaInfo> NominaLista = NominaControl.Cargar(NominaInfo);
                    if (NominaLista.Count > 0)
                    {
                        NominaInfo = NominaLista[0];
                    }

                    EmpleadoControl EmpleadoControl = new EmpleadoControl();
                    EmpleadoInfo EmpleadoInfo = new EmpleadoInfo();
                    // The employee key goes through a string round trip, so text that is not an
                    // integer makes int.Parse throw and ends in the outer catch.
                    EmpleadoInfo.ClaveEmpleado = int.Parse(NominaInfo.ClaveEmpleado.ToString());
                    List<EmpleadoInfo> EmpleadoLista = EmpleadoControl.Cargar(EmpleadoInfo);
                    if (EmpleadoLista.Count > 0)
                    {
                        EmpleadoInfo = EmpleadoLista[0];
                    }

                    // These arrays are filled by index below and passed in this same order to both
                    // GenerarXMLCFDI calls, so moving an entry changes what lands in each slot.
                    string[] DatosAdicionales = null;
                    object[] Conceptos = null;
                    object[] Impuestos = null;
                    object[] SucursalExpide = null;
                    object[] DatosNomina = null;
                    object[] dNominaPercepciones = null;
                    object[] dNominaDeducciones = null;
                    object[] dNominaIncapacidades = null;
                    object[] dNominaHorasExtras = null;
                    byte[] archivoCert = null;

                    // Path of the unsealed XML; it is reassigned to the dated output path before
                    // the second generation.
                    string Archivo = Application.StartupPath + "\\Nomina.xml";
                    bool sobre = false;

                    #region Cadena Original
                    // Forty positional slots for header, issuer and receiver data. Slot 2 is left
                    // empty here and receives the digital seal once the chain is signed, which is
                    // why the same array is reused for the second XML generation. Slots 18 to 21
                    // and 30 to 33 stay empty.
                    DatosAdicionales = new string[40];
                    DatosAdicionales[0] = NominaInfo.Serie;
                    DatosAdicionales[1] = NominaInfo.Folio;
                    DatosAdicionales[2] = string.Empty;
                    DatosAdicionales[3] = ConfiguracionInfo.NoCertificado;
                    DatosAdicionales[4] = ConfiguracionInfo.RFC;
                    DatosAdicionales[5] = ConfiguracionInfo.Nombre;
                    DatosAdicionales[6] = ConfiguracionInfo.Direccion;
                    DatosAdicionales[7] = ConfiguracionInfo.NoExterior;
                    DatosAdicionales[8] = ConfiguracionInfo.NoInterior;
                    DatosAdicionales[9] = ConfiguracionInfo.Colonia;
                    DatosAdicionales[10] = ConfiguracionInfo.Ciudad;
                    DatosAdicionales[11] = ConfiguracionInfo.Localidad;
                    DatosAdicionales[12] = ConfiguracionInfo.Estado;
                    DatosAdicionales[13] = ConfiguracionInfo.Pais;
                    DatosAdicionales[14] = ConfiguracionInfo.CodigoPostal;
                    DatosAdicionales[15] = EmpleadoInfo.RFC;
                    DatosAdicionales[16] = EmpleadoInfo.Nombre;
                    DatosAdicionales[17] = EmpleadoInfo.Domicilio;
                    DatosAdicionales[18] = string.Empty;
                    DatosAdicionales[19] = string.Empty;
                    DatosAdicionales[20] = string.Empty;
                    DatosAdicionales[21] = string.Empty;
                    DatosAdicionales[22] = EmpleadoInfo.Ciudad;
                    DatosAdicionales[23] = EmpleadoInfo.Estado;
                    DatosAdicionales[24] = EmpleadoInfo.Pais;
                    DatosAdicionales[25] = EmpleadoInfo.CodigoPostal;
                    // The payment date is written with ToString(), so its text follows the current
                    // culture's default format.
                    DatosAdicionales[26] = NominaInfo.FechaPago.ToString();
                    DatosAdicionales[27] = EmpleadoInfo.FormaPagoRecibo;
                    // Expedition place: branch city followed by the general state and country,
                    // separated by single spaces.
                    DatosAdicionales[28] = ConfiguracionInfo.CiudadSuc + " " + ConfiguracionInfo.Estado + " " + ConfiguracionInfo.Pais;
                    DatosAdicionales[29] = "Pago en una sola exhibición";
                    DatosAdicionales[30] = string.Empty;
                    DatosAdicionales[31] = string.Empty;
                    DatosAdicionales[32] = string.Empty;
                    DatosAdicionales[33] = string.Empty;
                    DatosAdicionales[34] = "No Identificado";
                    DatosAdicionales[35] = string.Empty;
                    DatosAdicionales[36] = "1";
                    DatosAdicionales[37] = "Deducciones nómina";
                    DatosAdicionales[38] = "1";
                    DatosAdicionales[39] = "Pesos Mexicanos";

                    // Running totals kept as doubles; each row contributes its gravado plus
                    // exento.
                    double TotalSueldos = 0;
                    double TotalDeduccion = 0;
                    double TotalImpuesto = 0;
                    double TotalOtrasDeducciones = 0;
                    double Importe = 0;

                    foreach (NominaPercepcionInfo row in NominaInfo.Percepciones)
                    {
                        TotalSueldos = TotalSueldos + row.Gravado + row.Exento;
                    }
                    foreach (NominaDeduccionInfo row in NominaInfo.Deducciones)
                    {
                        // Deductions with ClaveDeduccion 2 are summed apart as tax, all others go
                        // to TotalOtrasDeducciones, and TotalDeduccion receives every row.
                        if (row.ClaveDeduccion == 2)
                        {
                            TotalImpuesto = TotalImpuesto + row.Gravado + row.Exento;
                        }
                        else
                        {
                            TotalOtrasDeducciones = TotalOtrasDeducciones + row.Gravado + row.Exento;
                        }
                        TotalDeduccion = TotalDeduccion + row.Gravado + row.Exento;
                    }

                    // Tax expressed as a percentage of perceptions minus non-tax deductions.
                    // Example: sueldos 5000, clave-2 deductions 400, other deductions 1000 gives
                    // 400 * 100 / 4000 = 10. Because these are doubles, a zero denominator yields
                    // infinity or NaN rather than an exception, and that text is what goes into
                    // Concepto[6].
                    Importe = TotalImpuesto * 100 / (TotalSueldos - TotalOtrasDeducciones);

                    // A single concept line covers the whole payroll: quantity 1, unit value equal
                    // to total perceptions, and the computed percentage in slot 6.
                    string[] Concepto = new string[12];
                    Concepto[0] = "1";//Cantidad
                    Concepto[1] = "Servicio";
                    Concepto[2] = NominaInfo.Descripcion;//Descripción
                    Concepto[3] = TotalSueldos.ToString();//Valor Unitario
                    Concepto[4] = "0";
                    Concepto[5] = "0";
                    Concepto[6] = Importe.ToString();        //Tasa de IVA
                    Concepto[7] = "0";        //Tasa de IEPS
                    Concepto[8] = "0"; //Total de IVA
                    Concepto[9] = "0";       //Valor Neto
                    Concepto[10] = string.Empty;        //No de pedimento
                    Concepto[11] = TotalOtrasDeducciones.ToString();        //Retenciones
                    Conceptos = new object[1];
                    Conceptos[0] = Concepto;

                    // Each comma-separated entry of the RegimenFiscal setting becomes one element,
                    // so "601,612" yields two. An empty setting still yields one empty string,
                    // because Split returns at least one element.
                    string[] arrayRegimen = Default.RegimenFiscal.Split(',');
                    Impuestos = new object[arrayRegimen.Length];
                    int s1 = 0;
                    foreach (string row in arrayRegimen)
                    {
                        Impuestos[s1] = row;
                        s1++;
                    }
                    // Branch address in nine slots; slot 5 is empty and slot 7 takes the general
                    // country rather than a branch field.
                    SucursalExpide = new object[9];
                    SucursalExpide[0] = ConfiguracionInfo.CalleSuc;
                    SucursalExpide[1] = ConfiguracionInfo.NoExteriorSuc;
                    SucursalExpide[2] = ConfiguracionInfo.NoInteriorSuc;
                    SucursalExpide[3] = ConfiguracionInfo.ColoniaSuc;
                    SucursalExpide[4] = ConfiguracionInfo.CiudadSuc;
                    SucursalExpide[5] = string.Empty;
                    SucursalExpide[6] = ConfiguracionInfo.EstadoSuc;
                    SucursalExpide[7] = ConfiguracionInfo.Pais;
                    SucursalExpide[8] = ConfiguracionInfo.CPSuc;
                    #endregion

                    #region Datos Nomina
                    // Twenty-one positional payroll fields passed as objects, so dates and numbers
                    // keep their own types here instead of being turned into text.
                    DatosNomina = new object[21];
                    DatosNomina[0] = ConfiguracionInfo.RegistroPatronal;//Registro Patronal
                    DatosNomina[1] = EmpleadoInfo.NumeroEmpleado;//Numero Empleado
                    DatosNomina[2] = EmpleadoInfo.CURP;//Curp
                    DatosNomina[3] = EmpleadoInfo.Regimen;//Tipo Regimen
                    DatosNomina[4] = EmpleadoInfo.SeguroSocial;//NumSeguridadSocial
                    DatosNomina[5] = NominaInfo.FechaPago;//Fecha Pago
                    DatosNomina[6] = NominaInfo.FechaInicio;//Fecha Inicioal de Pago
                    DatosNomina[7] = NominaInfo.FechaFin;//Fecha Final de Pago
                    DatosNomina[8] = NominaInfo.Total_Dias;//Dias Pagados
                    DatosNomina[9] = EmpleadoInfo.Departamento;//Departamento
                    DatosNomina[10] = EmpleadoInfo.Clabe;//CLABE
                    DatosNomina[11] = EmpleadoInfo.Banco;//Banco
                    DatosNomina[12] = EmpleadoInfo.FechaIngreso;//Fecha Inicio Relacion Laboral//
                    double semanas = 0;
                    // Seniority in weeks from hire date to payment date. CalculoFecha.Days / 7 is
                    // integer division, so 100 days gives 14 before the value reaches the double,
                    // and Math.Round leaves it unchanged. A hire date after the payment date gives
                    // a negative count.
                    TimeSpan CalculoFecha = NominaInfo.FechaPago - EmpleadoInfo.FechaIngreso;
                    double totlaDias = CalculoFecha.Days / 7;
                    semanas = Math.Round(totlaDias, 0);
                    DatosNomina[13] = semanas;//Antiguedad//
                    DatosNomina[14] = EmpleadoInfo.Puesto;//Puesto
                    DatosNomina[15] = EmpleadoInfo.TipoContrato;//Tipo Contrato
                    DatosNomina[16] = EmpleadoInfo.TipoJornada;//Tipo Jornada
                    DatosNomina[17] = EmpleadoInfo.FormaPago;//Periodicidad de Pago
                    DatosNomina[18] = EmpleadoInfo.SueldoBase;//Salario Base de Cotizacion
                    DatosNomina[19] = EmpleadoInfo.RiesgoPuesto;//Riesgo Puesto
                    DatosNomina[20] = EmpleadoInfo.SueldoDiario;//Salario Diario Integrado

                    // Each perception becomes a five-string row: type code padded to three digits,
                    // internal key, concept, gravado and exento. Type 1 becomes "001" and 12
                    // becomes "012".
                    dNominaPercepciones = new object[NominaInfo.Percepciones.Count];
                    int s2 = 0;
                    foreach (NominaPercepcionInfo row in NominaInfo.Percepciones)
                    {
                        string[] nPercepcion = new string[5];

                        nPercepcion[0] = row.Tipo.ToString().PadLeft(3, '0');
                        nPercepcion[1] = row.ClaveInterna;
                        nPercepcion[2] = row.Concepto;
                        nPercepcion[3] = row.Gravado.ToString();
                        nPercepcion[4] = row.Exento.ToString();

                        dNominaPercepciones[s2] = nPercepcion;
                        s2++;
                    }

                    // Deductions use the same five-string layout as perceptions, including the
                    // three-digit padded type.
                    dNominaDeducciones = new object[NominaInfo.Deducciones.Count];
                    int s3 = 0;
                    foreach (NominaDeduccionInfo row in NominaInfo.Deducciones)
                    {
                        string[] nDeduccion = new string[5];

                        nDeduccion[0] = row.Tipo.ToString().PadLeft(3, '0');
                        nDeduccion[1] = row.ClaveInterna;
                        nDeduccion[2] = row.Concepto;
                        nDeduccion[3] = row.Gravado.ToString();
                        nDeduccion[4] = row.Exento.ToString();

                        dNominaDeducciones[s3] = nDeduccion;
                        s3++;
                    }

                    // Tipo is declared outside the loop and not reset per row, so a row whose text
                    // matches none of the three cases reuses the previous row's code, or the empty
                    // string if it is the first row.
                    string Tipo = string.Empty;
                    dNominaIncapacidades = new object[NominaInfo.Incapacidades.Count];
                    int s4 = 0;
                    foreach (NominaIncapacidadInfo row in NominaInfo.Incapacidades)
                    {
                        // Text labels map to codes 1, 2 and 3; matching is exact and case
                        // sensitive.
                        switch (row.Tipo)
                        {
                            case "Riesgo de Trabajo":
                                Tipo = "1";
                                break;
                            case "Enfermedad en General":
                                Tipo = "2";
                                break;
                            case "Maternidad":
                                Tipo = "3";
                                break;
                        }

                        string[] nIncapacidad = new string[3];
                        nIncapacidad[0] = row.Dias.ToString();
                        nIncapacidad[1] = Tipo;
                        // Gravado and exento are added and written as one amount string.
                        nIncapacidad[2] = (row.Gravado + row.Exento).ToString();

                        dNominaIncapacidades[s4] = nIncapacidad;
                        s4++;
                    }

                    // Overtime rows carry days, the type text as stored, hours and the combined
                    // amount.
                    dNominaHorasExtras = new object[NominaInfo.HorasExtra.Count];
                    int s5 = 0;
                    foreach (NominaHorasInfo row in NominaInfo.HorasExtra)
                    {
                        string[] nHoras = new string[4];

                        nHoras[0] = row.Dias.ToString();
                        nHoras[1] = row.Tipo;
                        nHoras[2] = row.Horas.ToString();
                        nHoras[3] = (row.Gravado + row.Exento).ToString();

                        dNominaHorasExtras[s5] = nHoras;
                        s5++;
                    }
                    #endregion

                    #region Timbrado
                    // archivoCert takes the certificate bytes from the configuration; sobre and
                    // Archivo are set again to the values they already hold before the first
                    // generation.
                    archivoCert = ConfiguracionInfo.CertificadoCer;
                    sobre = false;
                    Archivo = Application.StartupPath + "\\Nomina.xml";
                    Cursor.Current = Cursors.WaitCursor;

                    // Only a payroll that was found continues into generation and signing;
                    // otherwise control falls through to return false with no message.
                    if (NominaLista.Count > 0)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        //Generar Cadena Original
                        string XML = Application.StartupPath + "\\Nomina.xml";
                        string Txt = Application.StartupPath + "\\Cadena.txt";
                        string Archivoxslt = string.Empty;
                        // The XSLT must sit in the startup folder; without it nothing is generated
                        // and the user is told to reinstall.
                        Archivoxslt = Application.StartupPath + @"\cadenaoriginal_3_2.xslt";
                        if (File.Exists(Archivoxslt))
                        {
                            // First pass: slot 2 of DatosAdicionales is still empty, so this XML
                            // carries no seal. An empty return string means success; any other
                            // text leads to the generic alert in the matching else.
                            string strError = FuncionCFDi.GenerarXMLCFDI(DatosAdicionales, Conceptos, Impuestos, SucursalExpide, DatosNomina, dNominaPercepciones, dNominaDeducciones, dNominaIncapacidades, dNominaHorasExtras, archivoCert, Archivo, sobre);
                            if (strError == string.Empty)
                            {
                                string CadenaCFD = string.Empty;

                                try
                                {
                                    // The chain is taken from XML, the same startup path passed as
                                    // Archivo just above, using the XSLT; the text file path is
                                    // passed too. Any exception here is reported as a chain error
                                    // and returns false.
                                    CadenaCFD = FuncionCFDi.CadenaCFDI(XML, Txt, Archivoxslt);
                                }
                                catch
                                {
                                    Funcion.MensajeCronox("Ocurrio un error al formar la cadena original. Por favor genere el CFD desde el botón en la barra de título.", MensajeTipoCronox.Alerta);
                                    return false;
                                }
                                // Both temporary files in the startup folder are deleted once the
                                // chain is held in memory.
                                File.Delete(XML);
                                File.Delete(Txt);

                                // Signing needs both the stored key bytes and a non-empty stored
                                // password; each missing piece has its own alert in the matching
                                // else.
                                if (Default.CertificadoKey != null)
                                {
                                    if (Default.Contrasena != string.Empty)
                                    {
                                        // The stored password is copied character by character
                                        // into a SecureString, the form
                                        // DecodeEncryptedPrivateKeyInfo receives it in.
                                        System.Security.SecureString passkey = new System.Security.SecureString();
                                        passkey.Clear();

                                        char[] passwordChars = Default.Contrasena.ToCharArray();
                                        foreach (char c in passwordChars)
                                        {
                                            passkey.AppendChar(c);
                                        }

                                        string SelloDigital = string.Empty;
                                        try
                                        {
                                            byte[] filekey = Default.CertificadoKey;
                                            // Decodes the encrypted private key from the stored
                                            // bytes and password into an RSA provider.
                                            System.Security.Cryptography.RSACryptoServiceProvider provider = Funcion.DecodeEncryptedPrivateKeyInfo(filekey, passkey);

                                            System.Security.Cryptography.SHA1CryptoServiceProvider hasher = new System.Security.Cryptography.SHA1CryptoServiceProvider();
                                            // SignData hashes the UTF-8 bytes of the chain with
                                            // SHA-1 and signs that hash with the RSA key using
                                            // PKCS#1 v1.5 padding; despite the variable name, the
                                            // result is the signature, and its Base64 text becomes
                                            // the seal.
                                            byte[] hash = provider.SignData(Encoding.UTF8.GetBytes(CadenaCFD), hasher);

                                            SelloDigital = System.Convert.ToBase64String(hash);
                                        }
                                        catch
                                        {
                                            // Any failure while decoding the key or signing ends
                                            // here with the password alert, not only a wrong
                                            // password.
                                            Funcion.MensajeCronox("La contraseña de la llave privada(.key) almacenada no es correcta. Por favor verifique.", MensajeTipoCronox.Alerta);
                                            return false;
                                        }

                                        // Final file path: RutaXMl, then the payment year, then
                                        // the month name in upper case in the current culture,
                                        // then issuer RFC, series plus folio and receiver RFC.
                                        // With series "A" and folio "15" the name is
                                        // <RFC>_A15_<RFC>.xml.
                                        String ArchivoOculto = Default.RutaXMl + "\\" + NominaInfo.FechaPago.ToString("yyyy") + "\\" + NominaInfo.FechaPago.ToString("MMMM").ToUpper() + "\\" + Default.RFC + "_" + NominaInfo.Serie + NominaInfo.Folio + "_" + NominaInfo.RFC + ".xml";
                                        bool band = true;
                                        if (File.Exists(ArchivoOculto))
                                        {
                                            band = true;
                                        }
                                        if (band)
                                        {
                                            Cursor.Current = Cursors.WaitCursor;
                                            #region Directorio CFD
                                            Cursor.Current = Cursors.WaitCursor;

                                            // The year and month folder is created when missing.
                                            // If creation throws, the user is asked for a new base
                                            // folder; cancelling returns false, otherwise the
                                            // choice is stored as both UltimaRuta and RutaXMl and
                                            // the path is rebuilt from it.
                                            if (!Directory.Exists(Default.RutaXMl + "\\" + NominaInfo.FechaPago.ToString("yyyy") + "\\" + NominaInfo.FechaPago.ToString("MMMM").ToUpper()))
                                            {
                                                try
                                                {
                                                    Cursor.Current = Cursors.WaitCursor;
                                                    Directory.CreateDirectory(Default.RutaXMl + "\\" + NominaInfo.FechaPago.ToString("yyyy") + "\\" + NominaInfo.FechaPago.ToString("MMMM").ToUpper());
                                                }
                                                catch
                                                {
                                                    Cursor.Current = Cursors.WaitCursor;
                                                    Funcion.MensajeCronox("El directorio no puede ser creado. Ingrese la ruta donde desea guardar el CFD", MensajeTipoCronox.Información);
                                                    FolderBrowserDialog fb = new FolderBrowserDialog();
                                                    // The dialog opens on the last chosen folder only if
                                                    // that folder still exists.
                                                    if (Directory.Exists(Default.UltimaRuta))
                                                    {
                                                        fb.SelectedPath = Default.UltimaRuta;
                                                    }
                                                    if (fb.ShowDialog() != DialogResult.OK)
                                                    {
                                                        return false;
                                                    }
                                                    Default.UltimaRuta = fb.SelectedPath.ToString();
                                                    Default.RutaXMl = fb.SelectedPath.ToString();
                                                    // Default.Save persists the new base folder, so
                                                    // later runs write under it as well.
                                                    Default.Save();

                                                    ArchivoOculto = Default.RutaXMl + "\\" + NominaInfo.FechaPago.ToString("yyyy") + "\\" + NominaInfo.FechaPago.ToString("MMMM").ToUpper() + "\\" + Default.RFC + "_" + NominaInfo.Serie + NominaInfo.Folio + "_" + NominaInfo.RFC + ".xml";
                                                    // This CreateDirectory sits inside the catch with no
                                                    // handler of its own, so a failure here reaches the
                                                    // outer catch.
                                                    Directory.CreateDirectory(Default.RutaXMl + "\\" + NominaInfo.FechaPago.ToString("yyyy") + "\\" + NominaInfo.FechaPago.ToString("MMMM").ToUpper());
                                                }
                                            }
                                            Cursor.Current = Cursors.WaitCursor;
                                            #endregion

                                            // Chain, seal and certificate number are saved before
                                            // the sealed XML is built, so they stay stored even if
                                            // the second generation fails. The number saved here
                                            // comes from the strNoCertificado setting, while slot
                                            // 3 of the XML uses the configuration's NoCertificado.
                                            NominaElectronicaInfo CFInfo = new NominaElectronicaInfo();
                                            CFInfo.ClaveNomina = NominaID;
                                            CFInfo.CadenaOriginal = CadenaCFD;
                                            CFInfo.SelloDigitalCFDi = SelloDigital;
                                            CFInfo.NoCertificadoDigital = Default.strNoCertificado;
                                            NominaElectronicaControl CFAole = new NominaElectronicaControl();
                                            CFAole.GuardarCadena(CFInfo);

                                            // Filling slot 2 with the seal is what makes the
                                            // second XML differ from the first.
                                            DatosAdicionales[2] = SelloDigital;
                                            // Archivo is rebuilt from the current RutaXMl, so it
                                            // equals ArchivoOculto, including after a folder was
                                            // chosen in the dialog.
                                            Archivo = Default.RutaXMl + "\\" + NominaInfo.FechaPago.ToString("yyyy") + "\\" + NominaInfo.FechaPago.ToString("MMMM").ToUpper() + "\\" + Default.RFC + "_" + NominaInfo.Serie + NominaInfo.Folio + "_" + NominaInfo.RFC + ".xml";
                                            if (FuncionCFDi.GenerarXMLCFDI(DatosAdicionales, Conceptos, Impuestos, SucursalExpide, DatosNomina, dNominaPercepciones, dNominaDeducciones, dNominaIncapacidades, dNominaHorasExtras, archivoCert, Archivo, sobre) == string.Empty)
                                            {
                                                Cursor.Current = Cursors.WaitCursor;

                                                CFInfo = new NominaElectronicaInfo();
                                                CFInfo.ClaveNomina = NominaID;
                                                // The bytes are read back from ArchivoOculto, the
                                                // path just written, and stored with GuardarXml;
                                                // only after this does the method return true.
                                                CFInfo.Xml = File.ReadAllBytes(ArchivoOculto);
                                                CFAole = new NominaElectronicaControl();
                                                CFAole.GuardarXml(CFInfo);

                                                return true;
                                            }
                                            else
                                            {
                                                // A failed second generation returns false without a
                                                // message, although the chain and seal were already
                                                // saved.
                                                return false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        Funcion.MensajeCronox("No se encuentra almacenada la contraseña de la llave privada(.KEY). Por favor ingrese la contraseña desde el Control del Sistema.", MensajeTipoCronox.Alerta);
                                        return false;
                                    }
                                }
                                else
                                {
                                    Funcion.MensajeCronox("No se encuentra el archivo de llave privada(.KEY). Por favor ingrese la dirección del archivo desde el Control del Sistema.", MensajeTipoCronox.Alerta);
                                    return false;
                                }
                            }
                            else
                            {
                                Funcion.MensajeCronox("EL CFD no pudo ser creado. Por favor consulte al administrador del sistema.", MensajeTipoCronox.Alerta);
                                return false;
                            }
                        }
                        else
                        {
                            Funcion.MensajeCronox("No se encuentra el archivo a para realizar los certificados digitales. Reinstale el Sistema.", MensajeTipoCronox.Alerta);
                            return false;
                        }
                    }
                    #endregion
                    // Reached when no payroll record was found, since every branch inside the
                    // found-record block returns on its own.
                    return false;
                }
                else { Funcion.MensajeCronox("Para usar está opción es necesario manejar Facturación Electrónica.", MensajeTipoCronox.Alerta); return false; }
            }
            catch (Exception ex)
            {
                // Unexpected exceptions are shown with their stack trace and message using the
                // Inesperado type, and the method returns false.
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
                return false;
            }
        }
    }
}
