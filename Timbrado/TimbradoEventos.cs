using System.CodeDom.Compiler;

namespace PribeZa.Timbrado
{
    #region Delegados.
    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void CancelarCFDIATEBCompletedEventHandler(object sender, CancelarCFDIATEBCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void CancelarCFDIATEBPruebaCompletedEventHandler(object sender, CancelarCFDIATEBPruebaCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void CancelarCFDIATEBTipoCompletedEventHandler(object sender, CancelarCFDIATEBTipoCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void CancelarCFDIATEBTipoPruebaCompletedEventHandler(object sender, CancelarCFDIATEBTipoPruebaCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void CancelarCFDIFESCompletedEventHandler(object sender, CancelarCFDIFESCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void CancelarCFDIFESPruebaCompletedEventHandler(object sender, CancelarCFDIFESPruebaCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void CancelarCFDIKoneshCompletedEventHandler(object sender, CancelarCFDIKoneshCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void CancelarCFDIKoneshPruebaCompletedEventHandler(object sender, CancelarCFDIKoneshPruebaCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void CancelarCFDIKoneshTipoCompletedEventHandler(object sender, CancelarCFDIKoneshTipoCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void CancelarCFDISATCompletedEventHandler(object sender, CancelarCFDISATCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void CancelarTimbradoCompletedEventHandler(object sender, CancelarTimbradoCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void CargarDatosCuentaCompletedEventHandler(object sender, CargarDatosCuentaCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void CargarDatosCuentaPruebaCompletedEventHandler(object sender, CargarDatosCuentaPruebaCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void CargarDatosCuentaUsuarioCompletedEventHandler(object sender, CargarDatosCuentaUsuarioCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void CargarDatosCuentaUsuarioPruebaCompletedEventHandler(object sender, CargarDatosCuentaUsuarioPruebaCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void ClienteActivoCompletedEventHandler(object sender, ClienteActivoCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void ClienteActivoPruebaCompletedEventHandler(object sender, ClienteActivoPruebaCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void ExisteClienteCompletedEventHandler(object sender, ExisteClienteCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void ExisteClientePruebaCompletedEventHandler(object sender, ExisteClientePruebaCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void TimbradoCFDIATEBCompletedEventHandler(object sender, TimbradoCFDIATEBCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void TimbradoCFDIATEBPruebaCompletedEventHandler(object sender, TimbradoCFDIATEBPruebaCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void TimbradoCFDIATEBTipoCompletedEventHandler(object sender, TimbradoCFDIATEBTipoCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void TimbradoCFDIATEBTipoPruebaCompletedEventHandler(object sender, TimbradoCFDIATEBTipoPruebaCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void TimbradoCFDIFESCompletedEventHandler(object sender, TimbradoCFDIFESCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void TimbradoCFDIFESPruebaCompletedEventHandler(object sender, TimbradoCFDIFESPruebaCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void TimbradoCFDIKoneshCompletedEventHandler(object sender, TimbradoCFDIKoneshCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void TimbradoCFDIKoneshPruebaCompletedEventHandler(object sender, TimbradoCFDIKoneshPruebaCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void TimbradoCFDIKoneshTipoCompletedEventHandler(object sender, TimbradoCFDIKoneshTipoCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void TimbradoCompletedEventHandler(object sender, TimbradoCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void TimbradoRetencionesATEBCompletedEventHandler(object sender, TimbradoRetencionesATEBCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void TimbradoRetencionesATEBPruebaCompletedEventHandler(object sender, TimbradoRetencionesATEBPruebaCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void TimbresCompletedEventHandler(object sender, TimbresCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void TimbresPruebaCompletedEventHandler(object sender, TimbresPruebaCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void TimbresTipoCompletedEventHandler(object sender, TimbresTipoCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void TimbresTipoPruebaCompletedEventHandler(object sender, TimbresTipoPruebaCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void TimbresTotalesCompletedEventHandler(object sender, TimbresTotalesCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void TimbresTotalesPruebaCompletedEventHandler(object sender, TimbresTotalesPruebaCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void TimbresWebCompletedEventHandler(object sender, TimbresWebCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.8662")]
    public delegate void TimbresWebPruebaCompletedEventHandler(object sender, TimbresWebPruebaCompletedEventArgs e);
    #endregion
}
