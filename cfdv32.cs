/*
 * Maps a CFDI 3.2 Comprobante onto .NET types so XmlSerializer can write it. Comprobante is the
 * root, its element fields nest the issuer, receiver, line items, taxes and complements, and
 * XmlAttribute fields become attributes on their element. Optional value-type attributes are
 * paired with an XmlIgnore bool ending in Specified, which the serializer checks before writing
 * that attribute, while string attributes left null are simply not written. Each type declared
 * here uses the cfd/3 namespace, so their elements share one namespace.
 */
using System;
using System.Xml.Serialization;

// The SAT's CFDI 3.2 schema (cfdv32.xsd) as XmlSerializer classes, with the elements and
// attributes that CFDi.GenerarXMLCFDI writes. Attributes are declared in the order of the
// original string (cadenaoriginal_3_2.xslt reads them in document order).
namespace cfdv32
{
    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/cfd/3")]
    [XmlRoot(Namespace = "http://www.sat.gob.mx/cfd/3", IsNullable = false)]
    public class Comprobante
    {
        /// <summary>
        /// Fields become child elements in declaration order, which here follows the Emisor,
        /// Receptor, Conceptos, Impuestos, Complemento sequence, so reordering these fields changes
        /// the output.
        /// </summary>
        public ComprobanteEmisor Emisor;
        public ComprobanteReceptor Receptor;
        /// <summary>
        /// Writes a Conceptos wrapper with one Concepto child per entry; IsNullable = false skips
        /// null entries instead of writing them as nil elements.
        /// </summary>
        [XmlArrayItem("Concepto", IsNullable = false)]
        public ComprobanteConcepto[] Conceptos;
        public ComprobanteImpuestos Impuestos;
        public ComprobanteComplemento Complemento;
        [XmlAttribute] public string version;
        [XmlAttribute] public string serie;
        [XmlAttribute] public string folio;
        /// <summary>
        /// XmlSerializer writes DateTime as xs:dateTime, and the text depends on the value's Kind:
        /// a Local value gets an offset suffix, an Unspecified one does not.
        /// </summary>
        [XmlAttribute] public DateTime fecha;
        [XmlAttribute] public string sello;
        /// <summary>
        /// Enums are written by member name, so this reads "ingreso" or "egreso"; as a value type
        /// with no Specified flag it is always written, and an unset value means ingreso.
        /// </summary>
        [XmlAttribute] public ComprobanteTipoDeComprobante tipoDeComprobante;
        [XmlAttribute] public string formaDePago;
        [XmlAttribute] public string noCertificado;
        [XmlAttribute] public string certificado;
        [XmlAttribute] public string condicionesDePago;
        /// <summary>
        /// subTotal and total have no Specified flag, so they are always emitted, as "0" when
        /// unset.
        /// </summary>
        [XmlAttribute] public decimal subTotal;
        [XmlAttribute] public decimal descuento;
        /// <summary>
        /// descuento is written only while this flag is true; setting descuento alone leaves the
        /// attribute out.
        /// </summary>
        [XmlIgnore] public bool descuentoSpecified;
        [XmlAttribute] public string motivoDescuento;
        /// <summary>
        /// Kept as a string, so it is written verbatim and omitted when null.
        /// </summary>
        [XmlAttribute] public string TipoCambio;
        [XmlAttribute] public string Moneda;
        [XmlAttribute] public decimal total;
        [XmlAttribute] public string metodoDePago;
        [XmlAttribute] public string LugarExpedicion;
        [XmlAttribute] public string NumCtaPago;
        [XmlAttribute] public string FolioFiscalOrig;
        [XmlAttribute] public string SerieFolioFiscalOrig;
        /// <summary>
        /// With these flags false, the default DateTime and 0 values in the paired fields never
        /// reach the XML.
        /// </summary>
        [XmlAttribute] public DateTime FechaFolioFiscalOrig;
        [XmlIgnore] public bool FechaFolioFiscalOrigSpecified;
        [XmlAttribute] public decimal MontoFolioFiscalOrig;
        [XmlIgnore] public bool MontoFolioFiscalOrigSpecified;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/cfd/3")]
    public enum ComprobanteTipoDeComprobante { ingreso, egreso }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/cfd/3")]
    public class ComprobanteEmisor
    {
        public t_UbicacionFiscal DomicilioFiscal;
        public t_Ubicacion ExpedidoEn;
        /// <summary>
        /// XmlElement on an array writes one RegimenFiscal element per entry directly under Emisor,
        /// with no wrapper, unlike Conceptos.
        /// </summary>
        [XmlElement("RegimenFiscal")]
        public ComprobanteEmisorRegimenFiscal[] RegimenFiscal;
        [XmlAttribute] public string rfc;
        [XmlAttribute] public string nombre;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/cfd/3")]
    public class ComprobanteEmisorRegimenFiscal
    {
        [XmlAttribute] public string Regimen;
    }

    /// <summary>
    /// Has the same attributes as t_Ubicacion but is kept as a distinct named XML type for
    /// DomicilioFiscal.
    /// </summary>
    [XmlType(Namespace = "http://www.sat.gob.mx/cfd/3")]
    public class t_UbicacionFiscal
    {
        [XmlAttribute] public string calle;
        [XmlAttribute] public string noExterior;
        [XmlAttribute] public string noInterior;
        [XmlAttribute] public string colonia;
        [XmlAttribute] public string localidad;
        [XmlAttribute] public string municipio;
        [XmlAttribute] public string estado;
        [XmlAttribute] public string pais;
        [XmlAttribute] public string codigoPostal;
    }

    [XmlType(Namespace = "http://www.sat.gob.mx/cfd/3")]
    public class t_Ubicacion
    {
        [XmlAttribute] public string calle;
        [XmlAttribute] public string noExterior;
        [XmlAttribute] public string noInterior;
        [XmlAttribute] public string colonia;
        [XmlAttribute] public string localidad;
        [XmlAttribute] public string municipio;
        [XmlAttribute] public string estado;
        [XmlAttribute] public string pais;
        [XmlAttribute] public string codigoPostal;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/cfd/3")]
    public class ComprobanteReceptor
    {
        public t_Ubicacion Domicilio;
        [XmlAttribute] public string rfc;
        [XmlAttribute] public string nombre;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/cfd/3")]
    public class ComprobanteConcepto
    {
        /// <summary>
        /// Only ComprobanteConceptoCuentaPredial items are mapped, each to a CuentaPredial element;
        /// an object of any other type in this array cannot be serialized.
        /// </summary>
        [XmlElement("CuentaPredial", typeof(ComprobanteConceptoCuentaPredial))]
        public object[] Items;
        [XmlAttribute] public decimal cantidad;
        [XmlAttribute] public string unidad;
        [XmlAttribute] public string descripcion;
        [XmlAttribute] public decimal valorUnitario;
        [XmlAttribute] public decimal importe;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/cfd/3")]
    public class ComprobanteConceptoCuentaPredial
    {
        [XmlAttribute] public string numero;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/cfd/3")]
    public class ComprobanteImpuestos
    {
        [XmlArrayItem("Retencion", IsNullable = false)]
        public ComprobanteImpuestosRetencion[] Retenciones;
        [XmlArrayItem("Traslado", IsNullable = false)]
        public ComprobanteImpuestosTraslado[] Traslados;
        /// <summary>
        /// Each total is written only when its Specified flag is true, so a document with only
        /// traslados can leave totalImpuestosRetenidos out.
        /// </summary>
        [XmlAttribute] public decimal totalImpuestosRetenidos;
        [XmlIgnore] public bool totalImpuestosRetenidosSpecified;
        [XmlAttribute] public decimal totalImpuestosTrasladados;
        [XmlIgnore] public bool totalImpuestosTrasladadosSpecified;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/cfd/3")]
    public class ComprobanteImpuestosRetencion
    {
        /// <summary>
        /// Written by member name, for example "ISR"; an unset value is ISR, the first member.
        /// </summary>
        [XmlAttribute] public ComprobanteImpuestosRetencionImpuesto impuesto;
        [XmlAttribute] public decimal importe;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/cfd/3")]
    public enum ComprobanteImpuestosRetencionImpuesto { ISR, IVA }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/cfd/3")]
    public class ComprobanteImpuestosTraslado
    {
        [XmlAttribute] public ComprobanteImpuestosTrasladoImpuesto impuesto;
        /// <summary>
        /// Decimals keep their scale in the text, so 16.00m is written as "16.00" and 16m as "16".
        /// </summary>
        [XmlAttribute] public decimal tasa;
        [XmlAttribute] public decimal importe;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/cfd/3")]
    public enum ComprobanteImpuestosTrasladoImpuesto { IVA, IEPS }

    /// <summary>
    /// The complements: each list is written as a cfdi element holding its items, which
    /// GenerarXMLCFDI then turns into the complement's own element.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/cfd/3")]
    public class ComprobanteComplemento
    {
        /// <summary>
        /// A null array writes no wrapper element at all, and IsNullable = false skips null entries
        /// inside a non-null one.
        /// </summary>
        [XmlArrayItem(IsNullable = false)]
        public ImpuestosLocales[] ImpuestosLocales;
        [XmlArrayItem(IsNullable = false)]
        public Nomina[] Nomina;
    }
}
