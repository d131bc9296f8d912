/*
 * Builds an electronic payroll receipt (CFDI) for one payroll record, signs it and saves the
 * signed XML both to disk and to the database. GenerarCFD loads the company configuration, the
 * payroll record and its employee, then packs them into positional arrays that
 * FuncionCFDi.GenerarXMLCFDI reads. The arrays go through GenerarXMLCFDI twice. The first call
 * writes an unsigned temporary XML, from which an XSLT gives the original chain that is signed
 * with the stored private key. The second call writes the final XML with that seal in slot 2 of
 * the comprobante array. Any failure shows a message through Funcion.MensajeCronox and makes the
 * method return false.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Security;
using System.Security.Cryptography;
using System.Data.SqlClient;
using static PribeZa.Properties.Settings;

namespace PribeZa
{
    public partial class GenerarNomina : FormularioNomina
    {
        #region Generar CFD
        /// <summary>
        /// Returns true only when the signed XML was written to its final path and stored with
        /// GuardarXml; every other path shows a message or the overwrite prompt, or returns false
        /// silently. Exceptions not caught by the inner handlers reach the outer catch, which shows
        /// the stack trace and returns false.
        /// </summary>
        private bool GenerarCFD(int NominaID)
        {
            try
            {
                // The whole process runs only when electronic invoicing is turned on in the
                // settings (intFacturaElectronica greater than zero); otherwise the alert at the
                // bottom of the method is shown.
                if (Default.intFacturaElectronica > 0)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    ConfiguracionGeneralControl Configuracion = new ConfiguracionGeneralControl();
                    ConfiguracionGeneralInfo ConfiInfo = new ConfiguracionGeneralInfo();
                    ConfiInfo = Configuracion.Cargar();
                    NominaElectronicaControl NominaEControl = new NominaElectronicaControl();
                    NominaElectronicaInfo NominaEInfo = new NominaElectronicaInfo();
                    NominaEInfo.ClaveNomina = NominaID;
                    // Only the first record returned for the payroll key is used. If none is
                    // found, NominaEInfo stays the new object holding only ClaveNomina, the arrays
                    // are still built from it, and the method returns false without a message at
                    // the check further down.
                    List<NominaElectronicaInfo> ListNominaEInfo = NominaEControl.Cargar(NominaEInfo);
                    if (ListNominaEInfo.Count > 0)
                    {
                        NominaEInfo = ListNominaEInfo[0];
                    }
                    EmpleadoControl EmpleadoControl = new EmpleadoControl();
                    EmpleadoInfo EmpleadoInfo = new EmpleadoInfo();
                    // The employee key is converted through its string form, so a value that does
                    // not parse as an int throws here and is handled by the outer catch.
                    EmpleadoInfo.ClaveEmpleado = int.Parse(NominaEInfo.ClaveEmpleado.ToString());
                    List<EmpleadoInfo> ListEmpleadoInfo = EmpleadoControl.Cargar(EmpleadoInfo);
                    if (ListEmpleadoInfo.Count > 0)
                    {
                        EmpleadoInfo = ListEmpleadoInfo[0];
                    }
                    string[] comprobante = null;
                    object[] conceptos = null;
                    object[] regimenFiscal = null;
                    object[] DomSucursal = null;
                    object[] nominainfo = null;
                    object[] percepciones = null;
                    object[] deducciones = null;
                    object[] incapacidades = null;
                    object[] horasExtras = null;
                    byte[] ArchivoKey = null;
                    string RutaDestino = Application.StartupPath + "\\Nomina.xml";
                    bool tipoRetorno = false;
                    // El arreglo comprobante serve para mandar los datos para generar los nodos del cfd.
                    comprobante = new string[40];
                    comprobante[00] = NominaEInfo.Serie;
                    comprobante[01] = NominaEInfo.Folio;
                    comprobante[02] = string.Empty;
                    comprobante[03] = ConfiInfo.NoCertificado;
                    comprobante[04] = ConfiInfo.RFC;
                    comprobante[05] = ConfiInfo.Nombre;
                    comprobante[06] = ConfiInfo.Direccion;
                    comprobante[07] = ConfiInfo.NoExterior;
                    comprobante[08] = ConfiInfo.NoInterior;
                    comprobante[09] = ConfiInfo.Colonia;
                    comprobante[10] = ConfiInfo.Ciudad;
                    comprobante[11] = ConfiInfo.Localidad;
                    comprobante[12] = ConfiInfo.Estado;
                    comprobante[13] = ConfiInfo.Pais;
                    comprobante[14] = ConfiInfo.CodigoPostal;
                    comprobante[15] = EmpleadoInfo.RFC;
                    comprobante[16] = EmpleadoInfo.Nombre;
                    comprobante[17] = EmpleadoInfo.Domicilio;
                    comprobante[18] = string.Empty;
                    comprobante[19] = string.Empty;
                    comprobante[20] = string.Empty;
                    comprobante[21] = string.Empty;
                    comprobante[22] = EmpleadoInfo.Ciudad;
                    comprobante[23] = EmpleadoInfo.Estado;
                    comprobante[24] = EmpleadoInfo.Pais;
                    comprobante[25] = EmpleadoInfo.CodigoPostal;
                    // The payment date is formatted with the current culture's default date and
                    // time format.
                    comprobante[26] = NominaEInfo.FechaPago.ToString();
                    comprobante[27] = EmpleadoInfo.FormaPagoRecibo;
                    // The place of issue combines the branch city with the company state and
                    // country, separated by single spaces.
                    comprobante[28] = ConfiInfo.CiudadSuc + " " + ConfiInfo.Estado + " " + ConfiInfo.Pais;
                    comprobante[29] = "Pago en una sola exhibición";
                    comprobante[30] = string.Empty;
                    comprobante[31] = string.Empty;
                    comprobante[32] = string.Empty;
                    comprobante[33] = string.Empty;
                    comprobante[34] = "No Identificado";
                    comprobante[35] = string.Empty;
                    comprobante[36] = "1";
                    comprobante[37] = "Deducciones nómina";
                    comprobante[38] = "1";
                    comprobante[39] = "Pesos Mexicanos";
                    // El Siguiente Arreglo "conceptos" es para generar los datos del concepto principal
                    // del recibo "Nomina".
                    double Gravados = 0;
                    double Exentos = 0;
                    double Impuestos = 0;
                    double Exentos2 = 0;
                    double Impuesto = 0;
                    // Gravados adds both the taxed and the exempt amount of every perception, so
                    // it is the gross total of perceptions.
                    foreach (NominaPercepcionInfo PercepcionInfo in NominaEInfo.Percepciones)
                    {
                        Gravados = Gravados + PercepcionInfo.Gravado + PercepcionInfo.Exento;
                    }
                    foreach (NominaDeduccionInfo DeduccionInfo in NominaEInfo.Deducciones)
                    {
                        // Deductions whose ClaveDeduccion is 2 add to Impuestos. All others add to
                        // Exentos2. Both sums use the taxed plus exempt amount.
                        if (DeduccionInfo.ClaveDeduccion == 2)
                        {
                            Impuestos = Impuestos + DeduccionInfo.Gravado + DeduccionInfo.Exento;
                        }
                        else
                        {
                            Exentos2 = Exentos2 + DeduccionInfo.Gravado + DeduccionInfo.Exento;
                        }
                        Exentos = Exentos + DeduccionInfo.Gravado + DeduccionInfo.Exento;
                    }
                    // The tax is a percentage of perceptions minus the other deductions. Example:
                    // perceptions totalling 1000, a code-2 deduction of 150 and other deductions
                    // of 200 give 150 * 100 / (1000 - 200) = 18.75.
                    Impuesto = ((Impuestos * 100) / (Gravados - Exentos2));
                    // The single concept has twelve positional fields: quantity "1", unit
                    // "Servicio", the payroll description, the gross perception total, the
                    // computed tax percentage in position 6, and Exentos2 in the last position.
                    string[] Conceptos = {"1", "Servicio", NominaEInfo.Descripcion, Gravados.ToString(), "0", "0", Impuesto.ToString(),"0","0", "0",string.Empty,Exentos2.ToString()};

                    conceptos = new object[1];
                    conceptos[0] = Conceptos;
                    // Este segundo arreglos es para exportar los datos de regimenFiscal;
                    string[] strRegimen = Default.RegimenFiscal.Split(',');
                    regimenFiscal = new object[strRegimen.Length];
                    int z = 0;
                    foreach (string Reg in strRegimen)
                    {
                        regimenFiscal[z] = Reg;
                        z++;
                    }
                    // Este Erreglo de objetos es para mandar los datos de lugar de expedicion.
                    DomSucursal = new object[9];
                    DomSucursal[0] = ConfiInfo.CalleSuc;
                    DomSucursal[1] = ConfiInfo.NoExteriorSuc;
                    DomSucursal[2] = ConfiInfo.NoInteriorSuc;
                    DomSucursal[3] = ConfiInfo.ColoniaSuc;
                    DomSucursal[4] = ConfiInfo.CiudadSuc;
                    DomSucursal[5] = string.Empty;
                    DomSucursal[6] = ConfiInfo.EstadoSuc;
                    DomSucursal[7] = ConfiInfo.Pais;
                    DomSucursal[8] = ConfiInfo.CPSuc;
                    //Este arreglo de objeto se usa para los datos particulares de nomina.
                    double antiguedad = 0;
                    TimeSpan tspan = (NominaEInfo.FechaPago - EmpleadoInfo.FechaIngreso);
                    // tspan.Days / 7 is integer division, done before the conversion to double, so
                    // partial weeks are already dropped and the rounding keeps that whole number.
                    // For example, 20 days gives 2 weeks.
                    double pp = tspan.Days / 7;
                    antiguedad = Math.Round(pp,0);

                    // Twenty-one positional payroll fields. Dates and numbers are passed as their
                    // own types rather than strings, and the seniority in weeks goes in slot 13.
                    nominainfo = new object[21];
                    nominainfo[0] = ConfiInfo.RegistroPatronal;
                    nominainfo[1] = EmpleadoInfo.NumeroEmpleado;
                    nominainfo[2] = EmpleadoInfo.CURP;
                    nominainfo[3] = EmpleadoInfo.Regimen;
                    nominainfo[4] = EmpleadoInfo.SeguroSocial;
                    nominainfo[5] = NominaEInfo.FechaPago;
                    nominainfo[6] = NominaEInfo.FechaInicio;
                    nominainfo[7] = NominaEInfo.FechaFin;
                    nominainfo[8] = NominaEInfo.Total_Dias;
                    nominainfo[9] = EmpleadoInfo.Departamento;
                    nominainfo[10] = EmpleadoInfo.Clabe;
                    nominainfo[11] = EmpleadoInfo.Banco;
                    nominainfo[12] = EmpleadoInfo.FechaIngreso;
                    nominainfo[13] = antiguedad;
                    nominainfo[14] = EmpleadoInfo.Puesto;
                    nominainfo[15] = EmpleadoInfo.TipoContrato;
                    nominainfo[16] = EmpleadoInfo.TipoJornada;
                    nominainfo[17] = EmpleadoInfo.FormaPago;
                    nominainfo[18] = EmpleadoInfo.SueldoBase;
                    nominainfo[19] = EmpleadoInfo.RiesgoPuesto;
                    nominainfo[20] = EmpleadoInfo.SueldoDiario;
                    //Arreglo de objeto para Percepciones.
                    percepciones = new object[NominaEInfo.Percepciones.Count];
                    int r = 0;
                    foreach (NominaPercepcionInfo percep in NominaEInfo.Percepciones)
                    {
                        string[] percepcio = new string[5];
                        percepcio[0] = percep.Tipo.ToString().PadLeft(3, '0');
                        percepcio[1] = percep.ClaveInterna;
                        percepcio[2] = percep.Concepto;
                        percepcio[3] = percep.Gravado.ToString();
                        percepcio[4] = percep.Exento.ToString();
                        percepciones[r] = percepcio;
                        r++;
                    }
                    //Arreglo de objeto para deducciones.
                    deducciones = new object[NominaEInfo.Deducciones.Count];
                    int p = 0;
                    foreach (NominaDeduccionInfo deducc in NominaEInfo.Deducciones)
                    {
                        string[] deduccion = new string[5];
                        deduccion[0] = deducc.Tipo.ToString().PadLeft(3, '0');
                        deduccion[1] = deducc.ClaveInterna;
                        deduccion[2] = deducc.Concepto;
                        deduccion[3] = deducc.Gravado.ToString();
                        deduccion[4] = deducc.Exento.ToString();
                        deducciones[p] = deduccion;
                        p++;
                    }
                    //Arreglo de objeto para Incapacidades.
                    string strInc = string.Empty;
                    incapacidades = new object[NominaEInfo.Incapacidades.Count];
                    int h = 0;
                    foreach (NominaIncapacidadInfo incap in NominaEInfo.Incapacidades)
                    {
                        switch (incap.Tipo)
                        {
                            case "Riesgo de Trabajo":
                                strInc ="1";
                                break;
                            case "Enfermedad en General":
                                strInc ="2";
                                break;
                            case "Maternidad":
                                strInc = "3";
                                break;
                        }
                        // Each incapacity sends its days, the mapped type code and a single amount
                        // equal to taxed plus exempt.
                        string[] inca = new string[3];
                        inca[0] = incap.Dias.ToString();
                        inca[1] = strInc;
                        inca[2] = (incap.Gravado + incap.Exento).ToString();
                        incapacidades[h] = inca;
                        h++;
                    }
                    // Each overtime entry sends its days, its type text unchanged, the hours and
                    // the taxed plus exempt amount as one value.
                    horasExtras = new object[NominaEInfo.HorasExtra.Count];
                    int n = 0;
                    foreach (NominaHorasInfo hrs in NominaEInfo.HorasExtra)
                    {
                        string[] hrss = new string[4];
                        hrss[0] = hrs.Dias.ToString();
                        hrss[1] = hrs.Tipo;
                        hrss[2] = hrs.Horas.ToString();
                        hrss[3] = (hrs.Gravado + hrs.Exento).ToString();
                        horasExtras[n] = hrss;
                        n++;
                    }
                    // The certificate bytes from the configuration are passed as ArchivoKey in
                    // both XML generation calls. The private key used for signing is read
                    // separately from the settings further down.
                    ArchivoKey = ConfiInfo.CertificadoCer;
                    tipoRetorno = false;
                    //***** El siguiente metodo genera el XML. ******
                    RutaDestino = Application.StartupPath + "\\Nomina.xml";
                    Cursor.Current = Cursors.WaitCursor;
                    //Si el contenido trae datos entra en el if.
                    if (ListNominaEInfo.Count > 0)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        string RutaXml = Application.StartupPath + "\\Nomina.xml";
                        String RutaCadena = Application.StartupPath + "\\Cadena.txt";
                        string Archivoxslt = string.Empty;
                        Archivoxslt = Application.StartupPath + "\\cadenaoriginal_3_2.xslt";
                        // The XSLT that produces the original chain must sit in the application
                        // folder; without it no XML is generated.
                        if (File.Exists(Archivoxslt))
                        {
                            //Aqui esta haciendo referencia al metodo para generar el XML.
                            if (FuncionCFDi.GenerarXMLCFDI(comprobante, conceptos, regimenFiscal, DomSucursal, nominainfo, percepciones, deducciones,incapacidades,horasExtras,ArchivoKey, RutaDestino, tipoRetorno) == string.Empty)
                            {
                                string Cadena = string.Empty;
                                try
                                {
                                    // CadenaCFDI applies the XSLT to the temporary XML to get the
                                    // original chain that is signed below. The temporary XML and
                                    // chain file are deleted only after this succeeds.
                                    Cadena = FuncionCFDi.CadenaCFDI(RutaXml, RutaCadena, Archivoxslt);
                                }
                                catch
                                {
                                    Funcion.MensajeCronox("Ocurrio un error al formar la cadena original. Por favor genere el CFD desde el botón en la barra de título.", MensajeTipoCronox.Alerta);
                                    return false;
                                }
                                File.Delete(RutaXml);
                                File.Delete(RutaCadena);
                                // The stored password is copied character by character into a
                                // SecureString, which DecodeEncryptedPrivateKeyInfo needs to
                                // decrypt the private key bytes from the settings.
                                SecureString key = new SecureString();
                                if (Default.CertificadoKey != null)
                                {
                                    if (Default.Contrasena != string.Empty)
                                    {
                                        key.Clear();
                                        foreach (char c in Default.Contrasena.ToCharArray())
                                        {
                                            key.AppendChar(c);
                                        }
                                        string SelladoCFDI = string.Empty;
                                        try
                                        {
                                            byte[] privateKeyBytes = Default.CertificadoKey;
                                            // A wrong password, and any other failure in decoding
                                            // or signing, lands in the catch below, which reports
                                            // it as an incorrect password.
                                            RSACryptoServiceProvider rsa = Funcion.DecodeEncryptedPrivateKeyInfo(privateKeyBytes, key);
                                            SHA1 sha = new SHA1CryptoServiceProvider();
                                            // The UTF-8 bytes of the chain are hashed with SHA-1
                                            // and signed with RSA, and the signature is stored as
                                            // base64 text.
                                            byte[] firma = rsa.SignData(System.Text.ASCIIEncoding.UTF8.GetBytes(Cadena), sha);
                                            SelladoCFDI = Convert.ToBase64String(firma);
                                        }
                                        catch
                                        {
                                            Funcion.MensajeCronox("La contraseña de la llave privada(.key) almacenada no es correcta. Por favor verifique.", MensajeTipoCronox.Alerta);
                                            return false;
                                        }
                                        // Final path: root folder, year, month name upper-cased in
                                        // the current culture, and a file named company RFC,
                                        // underscore, series plus folio, underscore, employee RFC,
                                        // with the .xml extension.
                                        string rrutaCFD = Default.RutaXMl + "\\" + NominaEInfo.FechaPago.ToString("yyyy") + "\\" + NominaEInfo.FechaPago.ToString("MMMM").ToUpper() + "\\" + Default.RFC + "_" + NominaEInfo.Serie + NominaEInfo.Folio + "_" + NominaEInfo.RFC + ".xml";
                                        bool Sobreescribir = true;
                                        // When the file already exists, the user is asked whether
                                        // to overwrite it; answering anything but Yes ends the
                                        // method with false.
                                        if (File.Exists(rrutaCFD))
                                        {
                                            Sobreescribir = false;
                                            if (Funcion.MensajeCronox("Ya existe el CFDi. ¿Desea sobreescribirlo?", MensajeTipoCronox.Pregunta) == System.Windows.Forms.DialogResult.Yes)
                                            {
                                                Sobreescribir = true;
                                            }
                                        }
                                        if (Sobreescribir)
                                        {
                                            Cursor.Current = Cursors.WaitCursor;
                                            Cursor.Current = Cursors.WaitCursor;
                                            // The year and month folders are created when missing.
                                            // If creation fails, the user picks a new root, which
                                            // is saved as both UltimaRuta and RutaXMl so later
                                            // runs use it.
                                            if (!Directory.Exists(Default.RutaXMl + "\\" + NominaEInfo.FechaPago.ToString("yyyy") + "\\" + NominaEInfo.FechaPago.ToString("MMMM").ToUpper()))
                                            {
                                                try
                                                {
                                                    Cursor.Current = Cursors.WaitCursor;
                                                    Directory.CreateDirectory(Default.RutaXMl + "\\" + NominaEInfo.FechaPago.ToString("yyyy") + "\\" + NominaEInfo.FechaPago.ToString("MMMM").ToUpper());
                                                }
                                                catch
                                                {
                                                    Cursor.Current = Cursors.WaitCursor;
                                                    Funcion.MensajeCronox("El directorio no puede ser creado. Ingrese la ruta donde desea guardar el CFD", MensajeTipoCronox.Información);
                                                    FolderBrowserDialog Dialogo = new FolderBrowserDialog();
                                                    if (Directory.Exists(Default.UltimaRuta))
                                                    {
                                                        Dialogo.SelectedPath = Default.UltimaRuta;
                                                    }
                                                    if (Dialogo.ShowDialog() == DialogResult.OK)
                                                    {
                                                        Default.UltimaRuta = Dialogo.SelectedPath.ToString();
                                                        Default.RutaXMl = Dialogo.SelectedPath.ToString();
                                                        Default.Save();
                                                        // The path is rebuilt from the newly chosen root,
                                                        // and the year and month subfolders are created there.
                                                        rrutaCFD = Default.RutaXMl + "\\" + NominaEInfo.FechaPago.ToString("yyyy") + "\\" + NominaEInfo.FechaPago.ToString("MMMM").ToUpper() + "\\" + Default.RFC + "_" + NominaEInfo.Serie + NominaEInfo.Folio + "_" + NominaEInfo.RFC + ".xml";
                                                        // This creation is not inside its own try, so a
                                                        // failure here goes to the outer catch.
                                                        Directory.CreateDirectory(Default.RutaXMl + "\\" + NominaEInfo.FechaPago.ToString("yyyy") + "\\" + NominaEInfo.FechaPago.ToString("MMMM").ToUpper());
                                                    }
                                                    else
                                                    {
                                                        // Cancelling the folder dialog abandons the receipt.
                                                        return false;
                                                    }
                                                }
                                            }
                                            Cursor.Current = Cursors.WaitCursor;
                                            //Guardar la cadena original en la base de datos.
                                            NominaElectronicaInfo F = new NominaElectronicaInfo();
                                            F.ClaveNomina = NominaID;
                                            F.CadenaOriginal = Cadena;
                                            F.SelloDigitalCFDi = SelladoCFDI;
                                            F.NoCertificadoDigital = Default.strNoCertificado;
                                            new NominaElectronicaControl().GuardarCadena(F);
                                            //Aqui empieza el segundo llamado
                                            comprobante[2] = SelladoCFDI;
                                            //***********Aqui hace referencia a generar el XML*******
                                            RutaDestino = Default.RutaXMl + "\\" + NominaEInfo.FechaPago.ToString("yyyy") + "\\" + NominaEInfo.FechaPago.ToString("MMMM").ToUpper() + "\\" + Default.RFC + "_" + NominaEInfo.Serie + NominaEInfo.Folio + "_" + NominaEInfo.RFC + ".xml";
                                            // Second pass with the same arrays, now carrying the
                                            // seal, writing the final XML directly to the archive
                                            // path.
                                            if (FuncionCFDi.GenerarXMLCFDI(comprobante, conceptos, regimenFiscal, DomSucursal, nominainfo, percepciones, deducciones,incapacidades,horasExtras,ArchivoKey, RutaDestino, tipoRetorno) == string.Empty)
                                            {
                                                Cursor.Current = Cursors.WaitCursor;
                                                //Guardar el archivo xml en la base de datos
                                                F = new NominaElectronicaInfo();
                                                F.ClaveNomina = NominaID;
                                                // The file just written is read back from disk and
                                                // its bytes are stored with the payroll record.
                                                F.Xml = File.ReadAllBytes(rrutaCFD);
                                                new NominaElectronicaControl().GuardarXml(F);
                                                return true;
                                            }
                                            else
                                            {
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            return false;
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
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    Funcion.MensajeCronox("Para usar está opción es necesario manejar Facturación Electrónica.", MensajeTipoCronox.Alerta);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Funcion.MensajeCronox(ex.StackTrace, ex.Message, MensajeTipoCronox.Inesperado);
                return false;
            }
        }

        #endregion
        #region Metodos y Funciones
        private void CalcularFechas()
        {
        }
        #endregion
    }
}
