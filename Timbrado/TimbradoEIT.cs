#pragma warning disable 1591

namespace PribeZa.Timbrado {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8662")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="TimbradoEITSoap", Namespace="http://pribeza.com:90/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(object[]))]
    public class TimbradoEIT : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback TimbradoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelarTimbradoOperationCompleted;
        
        private System.Threading.SendOrPostCallback TimbradoCFDIKoneshOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelarCFDIKoneshOperationCompleted;
        
        private System.Threading.SendOrPostCallback TimbradoCFDIKoneshTipoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelarCFDIKoneshTipoOperationCompleted;
        
        private System.Threading.SendOrPostCallback TimbradoCFDIFESOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelarCFDIFESOperationCompleted;
        
        private System.Threading.SendOrPostCallback TimbradoCFDIATEBOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelarCFDIATEBOperationCompleted;
        
        private System.Threading.SendOrPostCallback TimbradoCFDIATEBTipoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelarCFDIATEBTipoOperationCompleted;
        
        private System.Threading.SendOrPostCallback TimbradoRetencionesATEBOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelarCFDISATOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExisteClienteOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClienteActivoOperationCompleted;
        
        private System.Threading.SendOrPostCallback TimbresOperationCompleted;
        
        private System.Threading.SendOrPostCallback TimbresTipoOperationCompleted;
        
        private System.Threading.SendOrPostCallback TimbresWebOperationCompleted;
        
        private System.Threading.SendOrPostCallback TimbresTotalesOperationCompleted;
        
        private System.Threading.SendOrPostCallback CargarDatosCuentaOperationCompleted;
        
        private System.Threading.SendOrPostCallback CargarDatosCuentaUsuarioOperationCompleted;
        
        private System.Threading.SendOrPostCallback TimbradoCFDIKoneshPruebaOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelarCFDIKoneshPruebaOperationCompleted;
        
        private System.Threading.SendOrPostCallback TimbradoCFDIFESPruebaOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelarCFDIFESPruebaOperationCompleted;
        
        private System.Threading.SendOrPostCallback TimbradoCFDIATEBPruebaOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelarCFDIATEBPruebaOperationCompleted;
        
        private System.Threading.SendOrPostCallback TimbradoCFDIATEBTipoPruebaOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelarCFDIATEBTipoPruebaOperationCompleted;
        
        private System.Threading.SendOrPostCallback TimbradoRetencionesATEBPruebaOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExisteClientePruebaOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClienteActivoPruebaOperationCompleted;
        
        private System.Threading.SendOrPostCallback TimbresPruebaOperationCompleted;
        
        private System.Threading.SendOrPostCallback TimbresTipoPruebaOperationCompleted;
        
        private System.Threading.SendOrPostCallback TimbresWebPruebaOperationCompleted;
        
        private System.Threading.SendOrPostCallback TimbresTotalesPruebaOperationCompleted;
        
        private System.Threading.SendOrPostCallback CargarDatosCuentaPruebaOperationCompleted;
        
        private System.Threading.SendOrPostCallback CargarDatosCuentaUsuarioPruebaOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public TimbradoEIT() {
            this.Url = global::PribeZa.Properties.Settings.Default.CronoxAdministrador_Timbrado_TimbradoEIT;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event TimbradoCompletedEventHandler TimbradoCompleted;
        
        public event CancelarTimbradoCompletedEventHandler CancelarTimbradoCompleted;
        
        public event TimbradoCFDIKoneshCompletedEventHandler TimbradoCFDIKoneshCompleted;
        
        public event CancelarCFDIKoneshCompletedEventHandler CancelarCFDIKoneshCompleted;
        
        public event TimbradoCFDIKoneshTipoCompletedEventHandler TimbradoCFDIKoneshTipoCompleted;
        
        public event CancelarCFDIKoneshTipoCompletedEventHandler CancelarCFDIKoneshTipoCompleted;
        
        public event TimbradoCFDIFESCompletedEventHandler TimbradoCFDIFESCompleted;
        
        public event CancelarCFDIFESCompletedEventHandler CancelarCFDIFESCompleted;
        
        public event TimbradoCFDIATEBCompletedEventHandler TimbradoCFDIATEBCompleted;
        
        public event CancelarCFDIATEBCompletedEventHandler CancelarCFDIATEBCompleted;
        
        public event TimbradoCFDIATEBTipoCompletedEventHandler TimbradoCFDIATEBTipoCompleted;
        
        public event CancelarCFDIATEBTipoCompletedEventHandler CancelarCFDIATEBTipoCompleted;
        
        public event TimbradoRetencionesATEBCompletedEventHandler TimbradoRetencionesATEBCompleted;
        
        public event CancelarCFDISATCompletedEventHandler CancelarCFDISATCompleted;
        
        public event ExisteClienteCompletedEventHandler ExisteClienteCompleted;
        
        public event ClienteActivoCompletedEventHandler ClienteActivoCompleted;
        
        public event TimbresCompletedEventHandler TimbresCompleted;
        
        public event TimbresTipoCompletedEventHandler TimbresTipoCompleted;
        
        public event TimbresWebCompletedEventHandler TimbresWebCompleted;
        
        public event TimbresTotalesCompletedEventHandler TimbresTotalesCompleted;
        
        public event CargarDatosCuentaCompletedEventHandler CargarDatosCuentaCompleted;
        
        public event CargarDatosCuentaUsuarioCompletedEventHandler CargarDatosCuentaUsuarioCompleted;
        
        public event TimbradoCFDIKoneshPruebaCompletedEventHandler TimbradoCFDIKoneshPruebaCompleted;
        
        public event CancelarCFDIKoneshPruebaCompletedEventHandler CancelarCFDIKoneshPruebaCompleted;
        
        public event TimbradoCFDIFESPruebaCompletedEventHandler TimbradoCFDIFESPruebaCompleted;
        
        public event CancelarCFDIFESPruebaCompletedEventHandler CancelarCFDIFESPruebaCompleted;
        
        public event TimbradoCFDIATEBPruebaCompletedEventHandler TimbradoCFDIATEBPruebaCompleted;
        
        public event CancelarCFDIATEBPruebaCompletedEventHandler CancelarCFDIATEBPruebaCompleted;
        
        public event TimbradoCFDIATEBTipoPruebaCompletedEventHandler TimbradoCFDIATEBTipoPruebaCompleted;
        
        public event CancelarCFDIATEBTipoPruebaCompletedEventHandler CancelarCFDIATEBTipoPruebaCompleted;
        
        public event TimbradoRetencionesATEBPruebaCompletedEventHandler TimbradoRetencionesATEBPruebaCompleted;
        
        public event ExisteClientePruebaCompletedEventHandler ExisteClientePruebaCompleted;
        
        public event ClienteActivoPruebaCompletedEventHandler ClienteActivoPruebaCompleted;
        
        public event TimbresPruebaCompletedEventHandler TimbresPruebaCompleted;
        
        public event TimbresTipoPruebaCompletedEventHandler TimbresTipoPruebaCompleted;
        
        public event TimbresWebPruebaCompletedEventHandler TimbresWebPruebaCompleted;
        
        public event TimbresTotalesPruebaCompletedEventHandler TimbresTotalesPruebaCompleted;
        
        public event CargarDatosCuentaPruebaCompletedEventHandler CargarDatosCuentaPruebaCompleted;
        
        public event CargarDatosCuentaUsuarioPruebaCompletedEventHandler CargarDatosCuentaUsuarioPruebaCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/Timbrado", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Timbrado(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta) {
            object[] results = this.Invoke("Timbrado", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta});
            return ((string)(results[0]));
        }
        
        public void TimbradoAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta) {
            this.TimbradoAsync(usuario, contrasena, numeroCuenta, xml, folio, claveCuenta, null);
        }
        
        public void TimbradoAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, object userState) {
            if ((this.TimbradoOperationCompleted == null)) {
                this.TimbradoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTimbradoOperationCompleted);
            }
            this.InvokeAsync("Timbrado", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta}, this.TimbradoOperationCompleted, userState);
        }
        
        private void OnTimbradoOperationCompleted(object arg) {
            if ((this.TimbradoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TimbradoCompleted(this, new TimbradoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/CancelarTimbrado", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CancelarTimbrado(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta) {
            object[] results = this.Invoke("CancelarTimbrado", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta});
            return ((string)(results[0]));
        }
        
        public void CancelarTimbradoAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta) {
            this.CancelarTimbradoAsync(usuario, contrasena, numeroCuenta, xml, folio, claveCuenta, null);
        }
        
        public void CancelarTimbradoAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, object userState) {
            if ((this.CancelarTimbradoOperationCompleted == null)) {
                this.CancelarTimbradoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelarTimbradoOperationCompleted);
            }
            this.InvokeAsync("CancelarTimbrado", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta}, this.CancelarTimbradoOperationCompleted, userState);
        }
        
        private void OnCancelarTimbradoOperationCompleted(object arg) {
            if ((this.CancelarTimbradoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelarTimbradoCompleted(this, new CancelarTimbradoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/TimbradoCFDIKonesh", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TimbradoCFDIKonesh(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta) {
            object[] results = this.Invoke("TimbradoCFDIKonesh", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta});
            return ((string)(results[0]));
        }
        
        public void TimbradoCFDIKoneshAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta) {
            this.TimbradoCFDIKoneshAsync(usuario, contrasena, numeroCuenta, xml, folio, claveCuenta, null);
        }
        
        public void TimbradoCFDIKoneshAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, object userState) {
            if ((this.TimbradoCFDIKoneshOperationCompleted == null)) {
                this.TimbradoCFDIKoneshOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTimbradoCFDIKoneshOperationCompleted);
            }
            this.InvokeAsync("TimbradoCFDIKonesh", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta}, this.TimbradoCFDIKoneshOperationCompleted, userState);
        }
        
        private void OnTimbradoCFDIKoneshOperationCompleted(object arg) {
            if ((this.TimbradoCFDIKoneshCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TimbradoCFDIKoneshCompleted(this, new TimbradoCFDIKoneshCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/CancelarCFDIKonesh", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CancelarCFDIKonesh(string usuario, string contrasena, string numeroCuenta, string xml, string[] folios, int claveCuenta) {
            object[] results = this.Invoke("CancelarCFDIKonesh", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folios,
                        claveCuenta});
            return ((string)(results[0]));
        }
        
        public void CancelarCFDIKoneshAsync(string usuario, string contrasena, string numeroCuenta, string xml, string[] folios, int claveCuenta) {
            this.CancelarCFDIKoneshAsync(usuario, contrasena, numeroCuenta, xml, folios, claveCuenta, null);
        }
        
        public void CancelarCFDIKoneshAsync(string usuario, string contrasena, string numeroCuenta, string xml, string[] folios, int claveCuenta, object userState) {
            if ((this.CancelarCFDIKoneshOperationCompleted == null)) {
                this.CancelarCFDIKoneshOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelarCFDIKoneshOperationCompleted);
            }
            this.InvokeAsync("CancelarCFDIKonesh", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folios,
                        claveCuenta}, this.CancelarCFDIKoneshOperationCompleted, userState);
        }
        
        private void OnCancelarCFDIKoneshOperationCompleted(object arg) {
            if ((this.CancelarCFDIKoneshCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelarCFDIKoneshCompleted(this, new CancelarCFDIKoneshCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/TimbradoCFDIKoneshTipo", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TimbradoCFDIKoneshTipo(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, int tipo) {
            object[] results = this.Invoke("TimbradoCFDIKoneshTipo", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta,
                        tipo});
            return ((string)(results[0]));
        }
        
        public void TimbradoCFDIKoneshTipoAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, int tipo) {
            this.TimbradoCFDIKoneshTipoAsync(usuario, contrasena, numeroCuenta, xml, folio, claveCuenta, tipo, null);
        }
        
        public void TimbradoCFDIKoneshTipoAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, int tipo, object userState) {
            if ((this.TimbradoCFDIKoneshTipoOperationCompleted == null)) {
                this.TimbradoCFDIKoneshTipoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTimbradoCFDIKoneshTipoOperationCompleted);
            }
            this.InvokeAsync("TimbradoCFDIKoneshTipo", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta,
                        tipo}, this.TimbradoCFDIKoneshTipoOperationCompleted, userState);
        }
        
        private void OnTimbradoCFDIKoneshTipoOperationCompleted(object arg) {
            if ((this.TimbradoCFDIKoneshTipoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TimbradoCFDIKoneshTipoCompleted(this, new TimbradoCFDIKoneshTipoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/CancelarCFDIKoneshTipo", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CancelarCFDIKoneshTipo(string usuario, string contrasena, string numeroCuenta, string xml, string[] folios, int claveCuenta, int tipo) {
            object[] results = this.Invoke("CancelarCFDIKoneshTipo", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folios,
                        claveCuenta,
                        tipo});
            return ((string)(results[0]));
        }
        
        public void CancelarCFDIKoneshTipoAsync(string usuario, string contrasena, string numeroCuenta, string xml, string[] folios, int claveCuenta, int tipo) {
            this.CancelarCFDIKoneshTipoAsync(usuario, contrasena, numeroCuenta, xml, folios, claveCuenta, tipo, null);
        }
        
        public void CancelarCFDIKoneshTipoAsync(string usuario, string contrasena, string numeroCuenta, string xml, string[] folios, int claveCuenta, int tipo, object userState) {
            if ((this.CancelarCFDIKoneshTipoOperationCompleted == null)) {
                this.CancelarCFDIKoneshTipoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelarCFDIKoneshTipoOperationCompleted);
            }
            this.InvokeAsync("CancelarCFDIKoneshTipo", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folios,
                        claveCuenta,
                        tipo}, this.CancelarCFDIKoneshTipoOperationCompleted, userState);
        }
        
        private void OnCancelarCFDIKoneshTipoOperationCompleted(object arg) {
            if ((this.CancelarCFDIKoneshTipoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelarCFDIKoneshTipoCompleted(this, new CancelarCFDIKoneshTipoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/TimbradoCFDIFES", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TimbradoCFDIFES(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] certificado, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] llave, string contraseniakey) {
            object[] results = this.Invoke("TimbradoCFDIFES", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta,
                        certificado,
                        llave,
                        contraseniakey});
            return ((string)(results[0]));
        }
        
        public void TimbradoCFDIFESAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, byte[] certificado, byte[] llave, string contraseniakey) {
            this.TimbradoCFDIFESAsync(usuario, contrasena, numeroCuenta, xml, folio, claveCuenta, certificado, llave, contraseniakey, null);
        }
        
        public void TimbradoCFDIFESAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, byte[] certificado, byte[] llave, string contraseniakey, object userState) {
            if ((this.TimbradoCFDIFESOperationCompleted == null)) {
                this.TimbradoCFDIFESOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTimbradoCFDIFESOperationCompleted);
            }
            this.InvokeAsync("TimbradoCFDIFES", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta,
                        certificado,
                        llave,
                        contraseniakey}, this.TimbradoCFDIFESOperationCompleted, userState);
        }
        
        private void OnTimbradoCFDIFESOperationCompleted(object arg) {
            if ((this.TimbradoCFDIFESCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TimbradoCFDIFESCompleted(this, new TimbradoCFDIFESCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/CancelarCFDIFES", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CancelarCFDIFES(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] certificado, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] llave, string contraseniakey) {
            object[] results = this.Invoke("CancelarCFDIFES", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta,
                        certificado,
                        llave,
                        contraseniakey});
            return ((string)(results[0]));
        }
        
        public void CancelarCFDIFESAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, byte[] certificado, byte[] llave, string contraseniakey) {
            this.CancelarCFDIFESAsync(usuario, contrasena, numeroCuenta, xml, folio, claveCuenta, certificado, llave, contraseniakey, null);
        }
        
        public void CancelarCFDIFESAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, byte[] certificado, byte[] llave, string contraseniakey, object userState) {
            if ((this.CancelarCFDIFESOperationCompleted == null)) {
                this.CancelarCFDIFESOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelarCFDIFESOperationCompleted);
            }
            this.InvokeAsync("CancelarCFDIFES", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta,
                        certificado,
                        llave,
                        contraseniakey}, this.CancelarCFDIFESOperationCompleted, userState);
        }
        
        private void OnCancelarCFDIFESOperationCompleted(object arg) {
            if ((this.CancelarCFDIFESCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelarCFDIFESCompleted(this, new CancelarCFDIFESCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/TimbradoCFDIATEB", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TimbradoCFDIATEB(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta) {
            object[] results = this.Invoke("TimbradoCFDIATEB", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta});
            return ((string)(results[0]));
        }
        
        public void TimbradoCFDIATEBAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta) {
            this.TimbradoCFDIATEBAsync(usuario, contrasena, numeroCuenta, xml, folio, claveCuenta, null);
        }
        
        public void TimbradoCFDIATEBAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, object userState) {
            if ((this.TimbradoCFDIATEBOperationCompleted == null)) {
                this.TimbradoCFDIATEBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTimbradoCFDIATEBOperationCompleted);
            }
            this.InvokeAsync("TimbradoCFDIATEB", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta}, this.TimbradoCFDIATEBOperationCompleted, userState);
        }
        
        private void OnTimbradoCFDIATEBOperationCompleted(object arg) {
            if ((this.TimbradoCFDIATEBCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TimbradoCFDIATEBCompleted(this, new TimbradoCFDIATEBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/CancelarCFDIATEB", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public object[] CancelarCFDIATEB(string usuario, string contrasena, string numeroCuenta, string xml, int folios, int claveCuenta) {
            object[] results = this.Invoke("CancelarCFDIATEB", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folios,
                        claveCuenta});
            return ((object[])(results[0]));
        }
        
        public void CancelarCFDIATEBAsync(string usuario, string contrasena, string numeroCuenta, string xml, int folios, int claveCuenta) {
            this.CancelarCFDIATEBAsync(usuario, contrasena, numeroCuenta, xml, folios, claveCuenta, null);
        }
        
        public void CancelarCFDIATEBAsync(string usuario, string contrasena, string numeroCuenta, string xml, int folios, int claveCuenta, object userState) {
            if ((this.CancelarCFDIATEBOperationCompleted == null)) {
                this.CancelarCFDIATEBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelarCFDIATEBOperationCompleted);
            }
            this.InvokeAsync("CancelarCFDIATEB", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folios,
                        claveCuenta}, this.CancelarCFDIATEBOperationCompleted, userState);
        }
        
        private void OnCancelarCFDIATEBOperationCompleted(object arg) {
            if ((this.CancelarCFDIATEBCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelarCFDIATEBCompleted(this, new CancelarCFDIATEBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/TimbradoCFDIATEBTipo", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TimbradoCFDIATEBTipo(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, int tipo) {
            object[] results = this.Invoke("TimbradoCFDIATEBTipo", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta,
                        tipo});
            return ((string)(results[0]));
        }
        
        public void TimbradoCFDIATEBTipoAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, int tipo) {
            this.TimbradoCFDIATEBTipoAsync(usuario, contrasena, numeroCuenta, xml, folio, claveCuenta, tipo, null);
        }
        
        public void TimbradoCFDIATEBTipoAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, int tipo, object userState) {
            if ((this.TimbradoCFDIATEBTipoOperationCompleted == null)) {
                this.TimbradoCFDIATEBTipoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTimbradoCFDIATEBTipoOperationCompleted);
            }
            this.InvokeAsync("TimbradoCFDIATEBTipo", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta,
                        tipo}, this.TimbradoCFDIATEBTipoOperationCompleted, userState);
        }
        
        private void OnTimbradoCFDIATEBTipoOperationCompleted(object arg) {
            if ((this.TimbradoCFDIATEBTipoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TimbradoCFDIATEBTipoCompleted(this, new TimbradoCFDIATEBTipoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/CancelarCFDIATEBTipo", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public object[] CancelarCFDIATEBTipo(string usuario, string contrasena, string numeroCuenta, string xml, int folios, int claveCuenta, int tipo) {
            object[] results = this.Invoke("CancelarCFDIATEBTipo", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folios,
                        claveCuenta,
                        tipo});
            return ((object[])(results[0]));
        }
        
        public void CancelarCFDIATEBTipoAsync(string usuario, string contrasena, string numeroCuenta, string xml, int folios, int claveCuenta, int tipo) {
            this.CancelarCFDIATEBTipoAsync(usuario, contrasena, numeroCuenta, xml, folios, claveCuenta, tipo, null);
        }
        
        public void CancelarCFDIATEBTipoAsync(string usuario, string contrasena, string numeroCuenta, string xml, int folios, int claveCuenta, int tipo, object userState) {
            if ((this.CancelarCFDIATEBTipoOperationCompleted == null)) {
                this.CancelarCFDIATEBTipoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelarCFDIATEBTipoOperationCompleted);
            }
            this.InvokeAsync("CancelarCFDIATEBTipo", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folios,
                        claveCuenta,
                        tipo}, this.CancelarCFDIATEBTipoOperationCompleted, userState);
        }
        
        private void OnCancelarCFDIATEBTipoOperationCompleted(object arg) {
            if ((this.CancelarCFDIATEBTipoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelarCFDIATEBTipoCompleted(this, new CancelarCFDIATEBTipoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/TimbradoRetencionesATEB", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TimbradoRetencionesATEB(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, int tipo) {
            object[] results = this.Invoke("TimbradoRetencionesATEB", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta,
                        tipo});
            return ((string)(results[0]));
        }
        
        public void TimbradoRetencionesATEBAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, int tipo) {
            this.TimbradoRetencionesATEBAsync(usuario, contrasena, numeroCuenta, xml, folio, claveCuenta, tipo, null);
        }
        
        public void TimbradoRetencionesATEBAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, int tipo, object userState) {
            if ((this.TimbradoRetencionesATEBOperationCompleted == null)) {
                this.TimbradoRetencionesATEBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTimbradoRetencionesATEBOperationCompleted);
            }
            this.InvokeAsync("TimbradoRetencionesATEB", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta,
                        tipo}, this.TimbradoRetencionesATEBOperationCompleted, userState);
        }
        
        private void OnTimbradoRetencionesATEBOperationCompleted(object arg) {
            if ((this.TimbradoRetencionesATEBCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TimbradoRetencionesATEBCompleted(this, new TimbradoRetencionesATEBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/CancelarCFDISAT", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CancelarCFDISAT(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, string RFCEmisor, string UUID) {
            object[] results = this.Invoke("CancelarCFDISAT", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta,
                        RFCEmisor,
                        UUID});
            return ((string)(results[0]));
        }
        
        public void CancelarCFDISATAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, string RFCEmisor, string UUID) {
            this.CancelarCFDISATAsync(usuario, contrasena, numeroCuenta, xml, folio, claveCuenta, RFCEmisor, UUID, null);
        }
        
        public void CancelarCFDISATAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, string RFCEmisor, string UUID, object userState) {
            if ((this.CancelarCFDISATOperationCompleted == null)) {
                this.CancelarCFDISATOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelarCFDISATOperationCompleted);
            }
            this.InvokeAsync("CancelarCFDISAT", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta,
                        RFCEmisor,
                        UUID}, this.CancelarCFDISATOperationCompleted, userState);
        }
        
        private void OnCancelarCFDISATOperationCompleted(object arg) {
            if ((this.CancelarCFDISATCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelarCFDISATCompleted(this, new CancelarCFDISATCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/ExisteCliente", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ExisteCliente(string usuario, string contrasena, string numeroCuenta, int claveCuenta) {
            object[] results = this.Invoke("ExisteCliente", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        claveCuenta});
            return ((string)(results[0]));
        }
        
        public void ExisteClienteAsync(string usuario, string contrasena, string numeroCuenta, int claveCuenta) {
            this.ExisteClienteAsync(usuario, contrasena, numeroCuenta, claveCuenta, null);
        }
        
        public void ExisteClienteAsync(string usuario, string contrasena, string numeroCuenta, int claveCuenta, object userState) {
            if ((this.ExisteClienteOperationCompleted == null)) {
                this.ExisteClienteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExisteClienteOperationCompleted);
            }
            this.InvokeAsync("ExisteCliente", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        claveCuenta}, this.ExisteClienteOperationCompleted, userState);
        }
        
        private void OnExisteClienteOperationCompleted(object arg) {
            if ((this.ExisteClienteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExisteClienteCompleted(this, new ExisteClienteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/ClienteActivo", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ClienteActivo(int claveCuenta) {
            object[] results = this.Invoke("ClienteActivo", new object[] {
                        claveCuenta});
            return ((string)(results[0]));
        }
        
        public void ClienteActivoAsync(int claveCuenta) {
            this.ClienteActivoAsync(claveCuenta, null);
        }
        
        public void ClienteActivoAsync(int claveCuenta, object userState) {
            if ((this.ClienteActivoOperationCompleted == null)) {
                this.ClienteActivoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClienteActivoOperationCompleted);
            }
            this.InvokeAsync("ClienteActivo", new object[] {
                        claveCuenta}, this.ClienteActivoOperationCompleted, userState);
        }
        
        private void OnClienteActivoOperationCompleted(object arg) {
            if ((this.ClienteActivoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ClienteActivoCompleted(this, new ClienteActivoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/Timbres", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Timbres(int clavecuenta) {
            object[] results = this.Invoke("Timbres", new object[] {
                        clavecuenta});
            return ((string)(results[0]));
        }
        
        public void TimbresAsync(int clavecuenta) {
            this.TimbresAsync(clavecuenta, null);
        }
        
        public void TimbresAsync(int clavecuenta, object userState) {
            if ((this.TimbresOperationCompleted == null)) {
                this.TimbresOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTimbresOperationCompleted);
            }
            this.InvokeAsync("Timbres", new object[] {
                        clavecuenta}, this.TimbresOperationCompleted, userState);
        }
        
        private void OnTimbresOperationCompleted(object arg) {
            if ((this.TimbresCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TimbresCompleted(this, new TimbresCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/TimbresTipo", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TimbresTipo(int clavecuenta, int tipo) {
            object[] results = this.Invoke("TimbresTipo", new object[] {
                        clavecuenta,
                        tipo});
            return ((string)(results[0]));
        }
        
        public void TimbresTipoAsync(int clavecuenta, int tipo) {
            this.TimbresTipoAsync(clavecuenta, tipo, null);
        }
        
        public void TimbresTipoAsync(int clavecuenta, int tipo, object userState) {
            if ((this.TimbresTipoOperationCompleted == null)) {
                this.TimbresTipoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTimbresTipoOperationCompleted);
            }
            this.InvokeAsync("TimbresTipo", new object[] {
                        clavecuenta,
                        tipo}, this.TimbresTipoOperationCompleted, userState);
        }
        
        private void OnTimbresTipoOperationCompleted(object arg) {
            if ((this.TimbresTipoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TimbresTipoCompleted(this, new TimbresTipoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/TimbresWeb", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TimbresWeb(int claveempresa, string rfc, int tipo) {
            object[] results = this.Invoke("TimbresWeb", new object[] {
                        claveempresa,
                        rfc,
                        tipo});
            return ((string)(results[0]));
        }
        
        public void TimbresWebAsync(int claveempresa, string rfc, int tipo) {
            this.TimbresWebAsync(claveempresa, rfc, tipo, null);
        }
        
        public void TimbresWebAsync(int claveempresa, string rfc, int tipo, object userState) {
            if ((this.TimbresWebOperationCompleted == null)) {
                this.TimbresWebOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTimbresWebOperationCompleted);
            }
            this.InvokeAsync("TimbresWeb", new object[] {
                        claveempresa,
                        rfc,
                        tipo}, this.TimbresWebOperationCompleted, userState);
        }
        
        private void OnTimbresWebOperationCompleted(object arg) {
            if ((this.TimbresWebCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TimbresWebCompleted(this, new TimbresWebCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/TimbresTotales", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TimbresTotales(int clavecuenta, int tipo) {
            object[] results = this.Invoke("TimbresTotales", new object[] {
                        clavecuenta,
                        tipo});
            return ((string)(results[0]));
        }
        
        public void TimbresTotalesAsync(int clavecuenta, int tipo) {
            this.TimbresTotalesAsync(clavecuenta, tipo, null);
        }
        
        public void TimbresTotalesAsync(int clavecuenta, int tipo, object userState) {
            if ((this.TimbresTotalesOperationCompleted == null)) {
                this.TimbresTotalesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTimbresTotalesOperationCompleted);
            }
            this.InvokeAsync("TimbresTotales", new object[] {
                        clavecuenta,
                        tipo}, this.TimbresTotalesOperationCompleted, userState);
        }
        
        private void OnTimbresTotalesOperationCompleted(object arg) {
            if ((this.TimbresTotalesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TimbresTotalesCompleted(this, new TimbresTotalesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/CargarDatosCuenta", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CargarDatosCuenta(int claveempresa, string rfcemisor, int tipo) {
            object[] results = this.Invoke("CargarDatosCuenta", new object[] {
                        claveempresa,
                        rfcemisor,
                        tipo});
            return ((string)(results[0]));
        }
        
        public void CargarDatosCuentaAsync(int claveempresa, string rfcemisor, int tipo) {
            this.CargarDatosCuentaAsync(claveempresa, rfcemisor, tipo, null);
        }
        
        public void CargarDatosCuentaAsync(int claveempresa, string rfcemisor, int tipo, object userState) {
            if ((this.CargarDatosCuentaOperationCompleted == null)) {
                this.CargarDatosCuentaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCargarDatosCuentaOperationCompleted);
            }
            this.InvokeAsync("CargarDatosCuenta", new object[] {
                        claveempresa,
                        rfcemisor,
                        tipo}, this.CargarDatosCuentaOperationCompleted, userState);
        }
        
        private void OnCargarDatosCuentaOperationCompleted(object arg) {
            if ((this.CargarDatosCuentaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CargarDatosCuentaCompleted(this, new CargarDatosCuentaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/CargarDatosCuentaUsuario", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CargarDatosCuentaUsuario(string usuario, string contrasenia, string rfcemisor, int tipo) {
            object[] results = this.Invoke("CargarDatosCuentaUsuario", new object[] {
                        usuario,
                        contrasenia,
                        rfcemisor,
                        tipo});
            return ((string)(results[0]));
        }
        
        public void CargarDatosCuentaUsuarioAsync(string usuario, string contrasenia, string rfcemisor, int tipo) {
            this.CargarDatosCuentaUsuarioAsync(usuario, contrasenia, rfcemisor, tipo, null);
        }
        
        public void CargarDatosCuentaUsuarioAsync(string usuario, string contrasenia, string rfcemisor, int tipo, object userState) {
            if ((this.CargarDatosCuentaUsuarioOperationCompleted == null)) {
                this.CargarDatosCuentaUsuarioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCargarDatosCuentaUsuarioOperationCompleted);
            }
            this.InvokeAsync("CargarDatosCuentaUsuario", new object[] {
                        usuario,
                        contrasenia,
                        rfcemisor,
                        tipo}, this.CargarDatosCuentaUsuarioOperationCompleted, userState);
        }
        
        private void OnCargarDatosCuentaUsuarioOperationCompleted(object arg) {
            if ((this.CargarDatosCuentaUsuarioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CargarDatosCuentaUsuarioCompleted(this, new CargarDatosCuentaUsuarioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/TimbradoCFDIKoneshPrueba", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TimbradoCFDIKoneshPrueba(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta) {
            object[] results = this.Invoke("TimbradoCFDIKoneshPrueba", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta});
            return ((string)(results[0]));
        }
        
        public void TimbradoCFDIKoneshPruebaAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta) {
            this.TimbradoCFDIKoneshPruebaAsync(usuario, contrasena, numeroCuenta, xml, folio, claveCuenta, null);
        }
        
        public void TimbradoCFDIKoneshPruebaAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, object userState) {
            if ((this.TimbradoCFDIKoneshPruebaOperationCompleted == null)) {
                this.TimbradoCFDIKoneshPruebaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTimbradoCFDIKoneshPruebaOperationCompleted);
            }
            this.InvokeAsync("TimbradoCFDIKoneshPrueba", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta}, this.TimbradoCFDIKoneshPruebaOperationCompleted, userState);
        }
        
        private void OnTimbradoCFDIKoneshPruebaOperationCompleted(object arg) {
            if ((this.TimbradoCFDIKoneshPruebaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TimbradoCFDIKoneshPruebaCompleted(this, new TimbradoCFDIKoneshPruebaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/CancelarCFDIKoneshPrueba", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CancelarCFDIKoneshPrueba(string usuario, string contrasena, string numeroCuenta, string xml, string[] folios, int claveCuenta) {
            object[] results = this.Invoke("CancelarCFDIKoneshPrueba", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folios,
                        claveCuenta});
            return ((string)(results[0]));
        }
        
        public void CancelarCFDIKoneshPruebaAsync(string usuario, string contrasena, string numeroCuenta, string xml, string[] folios, int claveCuenta) {
            this.CancelarCFDIKoneshPruebaAsync(usuario, contrasena, numeroCuenta, xml, folios, claveCuenta, null);
        }
        
        public void CancelarCFDIKoneshPruebaAsync(string usuario, string contrasena, string numeroCuenta, string xml, string[] folios, int claveCuenta, object userState) {
            if ((this.CancelarCFDIKoneshPruebaOperationCompleted == null)) {
                this.CancelarCFDIKoneshPruebaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelarCFDIKoneshPruebaOperationCompleted);
            }
            this.InvokeAsync("CancelarCFDIKoneshPrueba", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folios,
                        claveCuenta}, this.CancelarCFDIKoneshPruebaOperationCompleted, userState);
        }
        
        private void OnCancelarCFDIKoneshPruebaOperationCompleted(object arg) {
            if ((this.CancelarCFDIKoneshPruebaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelarCFDIKoneshPruebaCompleted(this, new CancelarCFDIKoneshPruebaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/TimbradoCFDIFESPrueba", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TimbradoCFDIFESPrueba(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] certificado, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] llave, string contraseniakey) {
            object[] results = this.Invoke("TimbradoCFDIFESPrueba", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta,
                        certificado,
                        llave,
                        contraseniakey});
            return ((string)(results[0]));
        }
        
        public void TimbradoCFDIFESPruebaAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, byte[] certificado, byte[] llave, string contraseniakey) {
            this.TimbradoCFDIFESPruebaAsync(usuario, contrasena, numeroCuenta, xml, folio, claveCuenta, certificado, llave, contraseniakey, null);
        }
        
        public void TimbradoCFDIFESPruebaAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, byte[] certificado, byte[] llave, string contraseniakey, object userState) {
            if ((this.TimbradoCFDIFESPruebaOperationCompleted == null)) {
                this.TimbradoCFDIFESPruebaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTimbradoCFDIFESPruebaOperationCompleted);
            }
            this.InvokeAsync("TimbradoCFDIFESPrueba", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta,
                        certificado,
                        llave,
                        contraseniakey}, this.TimbradoCFDIFESPruebaOperationCompleted, userState);
        }
        
        private void OnTimbradoCFDIFESPruebaOperationCompleted(object arg) {
            if ((this.TimbradoCFDIFESPruebaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TimbradoCFDIFESPruebaCompleted(this, new TimbradoCFDIFESPruebaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/CancelarCFDIFESPrueba", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CancelarCFDIFESPrueba(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] certificado, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] llave, string contraseniakey) {
            object[] results = this.Invoke("CancelarCFDIFESPrueba", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta,
                        certificado,
                        llave,
                        contraseniakey});
            return ((string)(results[0]));
        }
        
        public void CancelarCFDIFESPruebaAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, byte[] certificado, byte[] llave, string contraseniakey) {
            this.CancelarCFDIFESPruebaAsync(usuario, contrasena, numeroCuenta, xml, folio, claveCuenta, certificado, llave, contraseniakey, null);
        }
        
        public void CancelarCFDIFESPruebaAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, byte[] certificado, byte[] llave, string contraseniakey, object userState) {
            if ((this.CancelarCFDIFESPruebaOperationCompleted == null)) {
                this.CancelarCFDIFESPruebaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelarCFDIFESPruebaOperationCompleted);
            }
            this.InvokeAsync("CancelarCFDIFESPrueba", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta,
                        certificado,
                        llave,
                        contraseniakey}, this.CancelarCFDIFESPruebaOperationCompleted, userState);
        }
        
        private void OnCancelarCFDIFESPruebaOperationCompleted(object arg) {
            if ((this.CancelarCFDIFESPruebaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelarCFDIFESPruebaCompleted(this, new CancelarCFDIFESPruebaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/TimbradoCFDIATEBPrueba", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TimbradoCFDIATEBPrueba(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta) {
            object[] results = this.Invoke("TimbradoCFDIATEBPrueba", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta});
            return ((string)(results[0]));
        }
        
        public void TimbradoCFDIATEBPruebaAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta) {
            this.TimbradoCFDIATEBPruebaAsync(usuario, contrasena, numeroCuenta, xml, folio, claveCuenta, null);
        }
        
        public void TimbradoCFDIATEBPruebaAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, object userState) {
            if ((this.TimbradoCFDIATEBPruebaOperationCompleted == null)) {
                this.TimbradoCFDIATEBPruebaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTimbradoCFDIATEBPruebaOperationCompleted);
            }
            this.InvokeAsync("TimbradoCFDIATEBPrueba", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta}, this.TimbradoCFDIATEBPruebaOperationCompleted, userState);
        }
        
        private void OnTimbradoCFDIATEBPruebaOperationCompleted(object arg) {
            if ((this.TimbradoCFDIATEBPruebaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TimbradoCFDIATEBPruebaCompleted(this, new TimbradoCFDIATEBPruebaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/CancelarCFDIATEBPrueba", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public object[] CancelarCFDIATEBPrueba(string usuario, string contrasena, string numeroCuenta, string xml, int folios, int claveCuenta) {
            object[] results = this.Invoke("CancelarCFDIATEBPrueba", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folios,
                        claveCuenta});
            return ((object[])(results[0]));
        }
        
        public void CancelarCFDIATEBPruebaAsync(string usuario, string contrasena, string numeroCuenta, string xml, int folios, int claveCuenta) {
            this.CancelarCFDIATEBPruebaAsync(usuario, contrasena, numeroCuenta, xml, folios, claveCuenta, null);
        }
        
        public void CancelarCFDIATEBPruebaAsync(string usuario, string contrasena, string numeroCuenta, string xml, int folios, int claveCuenta, object userState) {
            if ((this.CancelarCFDIATEBPruebaOperationCompleted == null)) {
                this.CancelarCFDIATEBPruebaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelarCFDIATEBPruebaOperationCompleted);
            }
            this.InvokeAsync("CancelarCFDIATEBPrueba", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folios,
                        claveCuenta}, this.CancelarCFDIATEBPruebaOperationCompleted, userState);
        }
        
        private void OnCancelarCFDIATEBPruebaOperationCompleted(object arg) {
            if ((this.CancelarCFDIATEBPruebaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelarCFDIATEBPruebaCompleted(this, new CancelarCFDIATEBPruebaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/TimbradoCFDIATEBTipoPrueba", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TimbradoCFDIATEBTipoPrueba(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, int tipo) {
            object[] results = this.Invoke("TimbradoCFDIATEBTipoPrueba", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta,
                        tipo});
            return ((string)(results[0]));
        }
        
        public void TimbradoCFDIATEBTipoPruebaAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, int tipo) {
            this.TimbradoCFDIATEBTipoPruebaAsync(usuario, contrasena, numeroCuenta, xml, folio, claveCuenta, tipo, null);
        }
        
        public void TimbradoCFDIATEBTipoPruebaAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, int tipo, object userState) {
            if ((this.TimbradoCFDIATEBTipoPruebaOperationCompleted == null)) {
                this.TimbradoCFDIATEBTipoPruebaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTimbradoCFDIATEBTipoPruebaOperationCompleted);
            }
            this.InvokeAsync("TimbradoCFDIATEBTipoPrueba", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta,
                        tipo}, this.TimbradoCFDIATEBTipoPruebaOperationCompleted, userState);
        }
        
        private void OnTimbradoCFDIATEBTipoPruebaOperationCompleted(object arg) {
            if ((this.TimbradoCFDIATEBTipoPruebaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TimbradoCFDIATEBTipoPruebaCompleted(this, new TimbradoCFDIATEBTipoPruebaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/CancelarCFDIATEBTipoPrueba", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public object[] CancelarCFDIATEBTipoPrueba(string usuario, string contrasena, string numeroCuenta, string xml, int folios, int claveCuenta, int tipo) {
            object[] results = this.Invoke("CancelarCFDIATEBTipoPrueba", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folios,
                        claveCuenta,
                        tipo});
            return ((object[])(results[0]));
        }
        
        public void CancelarCFDIATEBTipoPruebaAsync(string usuario, string contrasena, string numeroCuenta, string xml, int folios, int claveCuenta, int tipo) {
            this.CancelarCFDIATEBTipoPruebaAsync(usuario, contrasena, numeroCuenta, xml, folios, claveCuenta, tipo, null);
        }
        
        public void CancelarCFDIATEBTipoPruebaAsync(string usuario, string contrasena, string numeroCuenta, string xml, int folios, int claveCuenta, int tipo, object userState) {
            if ((this.CancelarCFDIATEBTipoPruebaOperationCompleted == null)) {
                this.CancelarCFDIATEBTipoPruebaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelarCFDIATEBTipoPruebaOperationCompleted);
            }
            this.InvokeAsync("CancelarCFDIATEBTipoPrueba", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folios,
                        claveCuenta,
                        tipo}, this.CancelarCFDIATEBTipoPruebaOperationCompleted, userState);
        }
        
        private void OnCancelarCFDIATEBTipoPruebaOperationCompleted(object arg) {
            if ((this.CancelarCFDIATEBTipoPruebaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelarCFDIATEBTipoPruebaCompleted(this, new CancelarCFDIATEBTipoPruebaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/TimbradoRetencionesATEBPrueba", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TimbradoRetencionesATEBPrueba(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, int tipo) {
            object[] results = this.Invoke("TimbradoRetencionesATEBPrueba", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta,
                        tipo});
            return ((string)(results[0]));
        }
        
        public void TimbradoRetencionesATEBPruebaAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, int tipo) {
            this.TimbradoRetencionesATEBPruebaAsync(usuario, contrasena, numeroCuenta, xml, folio, claveCuenta, tipo, null);
        }
        
        public void TimbradoRetencionesATEBPruebaAsync(string usuario, string contrasena, string numeroCuenta, string xml, string folio, int claveCuenta, int tipo, object userState) {
            if ((this.TimbradoRetencionesATEBPruebaOperationCompleted == null)) {
                this.TimbradoRetencionesATEBPruebaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTimbradoRetencionesATEBPruebaOperationCompleted);
            }
            this.InvokeAsync("TimbradoRetencionesATEBPrueba", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        xml,
                        folio,
                        claveCuenta,
                        tipo}, this.TimbradoRetencionesATEBPruebaOperationCompleted, userState);
        }
        
        private void OnTimbradoRetencionesATEBPruebaOperationCompleted(object arg) {
            if ((this.TimbradoRetencionesATEBPruebaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TimbradoRetencionesATEBPruebaCompleted(this, new TimbradoRetencionesATEBPruebaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/ExisteClientePrueba", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ExisteClientePrueba(string usuario, string contrasena, string numeroCuenta, int claveCuenta) {
            object[] results = this.Invoke("ExisteClientePrueba", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        claveCuenta});
            return ((string)(results[0]));
        }
        
        public void ExisteClientePruebaAsync(string usuario, string contrasena, string numeroCuenta, int claveCuenta) {
            this.ExisteClientePruebaAsync(usuario, contrasena, numeroCuenta, claveCuenta, null);
        }
        
        public void ExisteClientePruebaAsync(string usuario, string contrasena, string numeroCuenta, int claveCuenta, object userState) {
            if ((this.ExisteClientePruebaOperationCompleted == null)) {
                this.ExisteClientePruebaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExisteClientePruebaOperationCompleted);
            }
            this.InvokeAsync("ExisteClientePrueba", new object[] {
                        usuario,
                        contrasena,
                        numeroCuenta,
                        claveCuenta}, this.ExisteClientePruebaOperationCompleted, userState);
        }
        
        private void OnExisteClientePruebaOperationCompleted(object arg) {
            if ((this.ExisteClientePruebaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExisteClientePruebaCompleted(this, new ExisteClientePruebaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/ClienteActivoPrueba", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ClienteActivoPrueba(int claveCuenta) {
            object[] results = this.Invoke("ClienteActivoPrueba", new object[] {
                        claveCuenta});
            return ((string)(results[0]));
        }
        
        public void ClienteActivoPruebaAsync(int claveCuenta) {
            this.ClienteActivoPruebaAsync(claveCuenta, null);
        }
        
        public void ClienteActivoPruebaAsync(int claveCuenta, object userState) {
            if ((this.ClienteActivoPruebaOperationCompleted == null)) {
                this.ClienteActivoPruebaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClienteActivoPruebaOperationCompleted);
            }
            this.InvokeAsync("ClienteActivoPrueba", new object[] {
                        claveCuenta}, this.ClienteActivoPruebaOperationCompleted, userState);
        }
        
        private void OnClienteActivoPruebaOperationCompleted(object arg) {
            if ((this.ClienteActivoPruebaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ClienteActivoPruebaCompleted(this, new ClienteActivoPruebaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/TimbresPrueba", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TimbresPrueba(int clavecuenta) {
            object[] results = this.Invoke("TimbresPrueba", new object[] {
                        clavecuenta});
            return ((string)(results[0]));
        }
        
        public void TimbresPruebaAsync(int clavecuenta) {
            this.TimbresPruebaAsync(clavecuenta, null);
        }
        
        public void TimbresPruebaAsync(int clavecuenta, object userState) {
            if ((this.TimbresPruebaOperationCompleted == null)) {
                this.TimbresPruebaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTimbresPruebaOperationCompleted);
            }
            this.InvokeAsync("TimbresPrueba", new object[] {
                        clavecuenta}, this.TimbresPruebaOperationCompleted, userState);
        }
        
        private void OnTimbresPruebaOperationCompleted(object arg) {
            if ((this.TimbresPruebaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TimbresPruebaCompleted(this, new TimbresPruebaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/TimbresTipoPrueba", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TimbresTipoPrueba(int clavecuenta, int tipo) {
            object[] results = this.Invoke("TimbresTipoPrueba", new object[] {
                        clavecuenta,
                        tipo});
            return ((string)(results[0]));
        }
        
        public void TimbresTipoPruebaAsync(int clavecuenta, int tipo) {
            this.TimbresTipoPruebaAsync(clavecuenta, tipo, null);
        }
        
        public void TimbresTipoPruebaAsync(int clavecuenta, int tipo, object userState) {
            if ((this.TimbresTipoPruebaOperationCompleted == null)) {
                this.TimbresTipoPruebaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTimbresTipoPruebaOperationCompleted);
            }
            this.InvokeAsync("TimbresTipoPrueba", new object[] {
                        clavecuenta,
                        tipo}, this.TimbresTipoPruebaOperationCompleted, userState);
        }
        
        private void OnTimbresTipoPruebaOperationCompleted(object arg) {
            if ((this.TimbresTipoPruebaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TimbresTipoPruebaCompleted(this, new TimbresTipoPruebaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/TimbresWebPrueba", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TimbresWebPrueba(int claveempresa, string rfc, int tipo) {
            object[] results = this.Invoke("TimbresWebPrueba", new object[] {
                        claveempresa,
                        rfc,
                        tipo});
            return ((string)(results[0]));
        }
        
        public void TimbresWebPruebaAsync(int claveempresa, string rfc, int tipo) {
            this.TimbresWebPruebaAsync(claveempresa, rfc, tipo, null);
        }
        
        public void TimbresWebPruebaAsync(int claveempresa, string rfc, int tipo, object userState) {
            if ((this.TimbresWebPruebaOperationCompleted == null)) {
                this.TimbresWebPruebaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTimbresWebPruebaOperationCompleted);
            }
            this.InvokeAsync("TimbresWebPrueba", new object[] {
                        claveempresa,
                        rfc,
                        tipo}, this.TimbresWebPruebaOperationCompleted, userState);
        }
        
        private void OnTimbresWebPruebaOperationCompleted(object arg) {
            if ((this.TimbresWebPruebaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TimbresWebPruebaCompleted(this, new TimbresWebPruebaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/TimbresTotalesPrueba", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TimbresTotalesPrueba(int clavecuenta, int tipo) {
            object[] results = this.Invoke("TimbresTotalesPrueba", new object[] {
                        clavecuenta,
                        tipo});
            return ((string)(results[0]));
        }
        
        public void TimbresTotalesPruebaAsync(int clavecuenta, int tipo) {
            this.TimbresTotalesPruebaAsync(clavecuenta, tipo, null);
        }
        
        public void TimbresTotalesPruebaAsync(int clavecuenta, int tipo, object userState) {
            if ((this.TimbresTotalesPruebaOperationCompleted == null)) {
                this.TimbresTotalesPruebaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTimbresTotalesPruebaOperationCompleted);
            }
            this.InvokeAsync("TimbresTotalesPrueba", new object[] {
                        clavecuenta,
                        tipo}, this.TimbresTotalesPruebaOperationCompleted, userState);
        }
        
        private void OnTimbresTotalesPruebaOperationCompleted(object arg) {
            if ((this.TimbresTotalesPruebaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TimbresTotalesPruebaCompleted(this, new TimbresTotalesPruebaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/CargarDatosCuentaPrueba", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CargarDatosCuentaPrueba(int claveempresa, string rfcemisor, int tipo) {
            object[] results = this.Invoke("CargarDatosCuentaPrueba", new object[] {
                        claveempresa,
                        rfcemisor,
                        tipo});
            return ((string)(results[0]));
        }
        
        public void CargarDatosCuentaPruebaAsync(int claveempresa, string rfcemisor, int tipo) {
            this.CargarDatosCuentaPruebaAsync(claveempresa, rfcemisor, tipo, null);
        }
        
        public void CargarDatosCuentaPruebaAsync(int claveempresa, string rfcemisor, int tipo, object userState) {
            if ((this.CargarDatosCuentaPruebaOperationCompleted == null)) {
                this.CargarDatosCuentaPruebaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCargarDatosCuentaPruebaOperationCompleted);
            }
            this.InvokeAsync("CargarDatosCuentaPrueba", new object[] {
                        claveempresa,
                        rfcemisor,
                        tipo}, this.CargarDatosCuentaPruebaOperationCompleted, userState);
        }
        
        private void OnCargarDatosCuentaPruebaOperationCompleted(object arg) {
            if ((this.CargarDatosCuentaPruebaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CargarDatosCuentaPruebaCompleted(this, new CargarDatosCuentaPruebaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pribeza.com:90/CargarDatosCuentaUsuarioPrueba", RequestNamespace="http://pribeza.com:90/", ResponseNamespace="http://pribeza.com:90/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CargarDatosCuentaUsuarioPrueba(string usuario, string contrasenia, string rfcemisor, int tipo) {
            object[] results = this.Invoke("CargarDatosCuentaUsuarioPrueba", new object[] {
                        usuario,
                        contrasenia,
                        rfcemisor,
                        tipo});
            return ((string)(results[0]));
        }
        
        public void CargarDatosCuentaUsuarioPruebaAsync(string usuario, string contrasenia, string rfcemisor, int tipo) {
            this.CargarDatosCuentaUsuarioPruebaAsync(usuario, contrasenia, rfcemisor, tipo, null);
        }
        
        public void CargarDatosCuentaUsuarioPruebaAsync(string usuario, string contrasenia, string rfcemisor, int tipo, object userState) {
            if ((this.CargarDatosCuentaUsuarioPruebaOperationCompleted == null)) {
                this.CargarDatosCuentaUsuarioPruebaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCargarDatosCuentaUsuarioPruebaOperationCompleted);
            }
            this.InvokeAsync("CargarDatosCuentaUsuarioPrueba", new object[] {
                        usuario,
                        contrasenia,
                        rfcemisor,
                        tipo}, this.CargarDatosCuentaUsuarioPruebaOperationCompleted, userState);
        }
        
        private void OnCargarDatosCuentaUsuarioPruebaOperationCompleted(object arg) {
            if ((this.CargarDatosCuentaUsuarioPruebaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CargarDatosCuentaUsuarioPruebaCompleted(this, new CargarDatosCuentaUsuarioPruebaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

#pragma warning restore 1591
