/*
 * Plain field classes that XmlSerializer turns into the implocal and nomina elements. Each
 * [XmlAttribute] field becomes an attribute. An array under [XmlElement] becomes repeated children
 * with no wrapper, and an array under [XmlArrayItem] becomes a wrapper element holding one child
 * per item. Value-type attributes are always written, so an unset int or decimal comes out as 0,
 * unless a matching ...Specified flag governs it. A null reference field or array writes nothing.
 */
using System;
using System.Xml.Serialization;

// The SAT's local taxes (implocal.xsd) and payroll 1.1 (nomina11.xsd) complements as
// XmlSerializer classes, with what CFDi.GenerarXMLCFDI writes; attributes in the order of the
// original string. NominaHorasExtraTipoHoras stands beside them.

[XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/implocal")]
public class ImpuestosLocales
{
    /// <summary>
    /// Each retention is written as its own RetencionesLocales child directly under
    /// ImpuestosLocales; a null or empty array adds no child.
    /// </summary>
    [XmlElement("RetencionesLocales")]
    public ImpuestosLocalesRetencionesLocales[] RetencionesLocales;
    [XmlElement("TrasladosLocales")]
    public ImpuestosLocalesTrasladosLocales[] TrasladosLocales;
    [XmlAttribute] public string version;
    /// <summary>
    /// Decimals keep their scale when written: 150m gives "150" and 150.00m gives "150.00", so the
    /// attribute text follows the scale of the value stored here.
    /// </summary>
    [XmlAttribute] public decimal TotaldeRetenciones;
    [XmlAttribute] public decimal TotaldeTraslados;
}

/// <summary>
/// One retained local tax: its name, its rate and the amount retained.
/// </summary>
[XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/implocal")]
public class ImpuestosLocalesRetencionesLocales
{
    [XmlAttribute] public string ImpLocRetenido;
    [XmlAttribute] public decimal TasadeRetencion;
    [XmlAttribute] public decimal Importe;
}

/// <summary>
/// One transferred local tax, with the same three parts as a retention.
/// </summary>
[XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/implocal")]
public class ImpuestosLocalesTrasladosLocales
{
    [XmlAttribute] public string ImpLocTrasladado;
    [XmlAttribute] public decimal TasadeTraslado;
    [XmlAttribute] public decimal Importe;
}

[XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/nomina")]
public class Nomina
{
    /// <summary>
    /// Fields without an attribute are written as child elements named after the field; a null
    /// Percepciones or Deducciones leaves that child out.
    /// </summary>
    public NominaPercepciones Percepciones;
    public NominaDeducciones Deducciones;
    /// <summary>
    /// The array is written inside an Incapacidades wrapper element, with each item as an
    /// Incapacidad element.
    /// </summary>
    [XmlArrayItem("Incapacidad", IsNullable = false)]
    public NominaIncapacidad[] Incapacidades;
    [XmlArrayItem("HorasExtra", IsNullable = false)]
    public NominaHorasExtra[] HorasExtras;
    [XmlAttribute] public string Version;
    [XmlAttribute] public string RegistroPatronal;
    [XmlAttribute] public string NumEmpleado;
    [XmlAttribute] public string CURP;
    /// <summary>
    /// Always written; if left unset it comes out as 0.
    /// </summary>
    [XmlAttribute] public int TipoRegimen;
    [XmlAttribute] public string NumSeguridadSocial;
    /// <summary>
    /// DataType date writes only the date part, in xs:date form, so any time of day is dropped.
    /// </summary>
    [XmlAttribute(DataType = "date")] public DateTime FechaPago;
    [XmlAttribute(DataType = "date")] public DateTime FechaInicialPago;
    [XmlAttribute(DataType = "date")] public DateTime FechaFinalPago;
    [XmlAttribute] public decimal NumDiasPagados;
    [XmlAttribute] public string Departamento;
    [XmlAttribute] public string CLABE;
    [XmlAttribute] public string Banco;
    /// <summary>
    /// XmlSerializer writes Banco only while BancoSpecified is true. The same pairing holds for
    /// every ...Specified field below, so setting a value without its flag leaves the attribute
    /// out, and a flag left false hides even a filled value.
    /// </summary>
    [XmlIgnore] public bool BancoSpecified;
    [XmlAttribute(DataType = "date")] public DateTime FechaInicioRelLaboral;
    [XmlIgnore] public bool FechaInicioRelLaboralSpecified;
    [XmlAttribute] public int Antiguedad;
    [XmlIgnore] public bool AntiguedadSpecified;
    [XmlAttribute] public string Puesto;
    [XmlAttribute] public string TipoContrato;
    [XmlAttribute] public string TipoJornada;
    [XmlAttribute] public string PeriodicidadPago;
    [XmlAttribute] public decimal SalarioBaseCotApor;
    [XmlIgnore] public bool SalarioBaseCotAporSpecified;
    [XmlAttribute] public int RiesgoPuesto;
    [XmlIgnore] public bool RiesgoPuestoSpecified;
    [XmlAttribute] public decimal SalarioDiarioIntegrado;
    [XmlIgnore] public bool SalarioDiarioIntegradoSpecified;
}

/// <summary>
/// Each Percepcion item becomes a repeated Percepcion child; the two totals are written as stored,
/// not summed here.
/// </summary>
[XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/nomina")]
public class NominaPercepciones
{
    [XmlElement("Percepcion")]
    public NominaPercepcionesPercepcion[] Percepcion;
    [XmlAttribute] public decimal TotalGravado;
    [XmlAttribute] public decimal TotalExento;
}

[XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/nomina")]
public class NominaPercepcionesPercepcion
{
    [XmlAttribute] public string TipoPercepcion;
    [XmlAttribute] public string Clave;
    [XmlAttribute] public string Concepto;
    [XmlAttribute] public decimal ImporteGravado;
    [XmlAttribute] public decimal ImporteExento;
}

[XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/nomina")]
public class NominaDeducciones
{
    [XmlElement("Deduccion")]
    public NominaDeduccionesDeduccion[] Deduccion;
    [XmlAttribute] public decimal TotalGravado;
    [XmlAttribute] public decimal TotalExento;
}

[XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/nomina")]
public class NominaDeduccionesDeduccion
{
    [XmlAttribute] public string TipoDeduccion;
    [XmlAttribute] public string Clave;
    [XmlAttribute] public string Concepto;
    [XmlAttribute] public decimal ImporteGravado;
    [XmlAttribute] public decimal ImporteExento;
}

/// <summary>
/// One disability period: days, type number and amount discounted.
/// </summary>
[XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/nomina")]
public class NominaIncapacidad
{
    [XmlAttribute] public decimal DiasIncapacidad;
    [XmlAttribute] public int TipoIncapacidad;
    [XmlAttribute] public decimal Descuento;
}

[XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/nomina")]
public class NominaHorasExtra
{
    [XmlAttribute] public int Dias;
    /// <summary>
    /// An enum attribute is written as the XML name of its value, not as its number.
    /// </summary>
    [XmlAttribute] public NominaHorasExtraTipoHoras TipoHoras;
    [XmlAttribute] public int HorasExtra;
    [XmlAttribute] public decimal ImportePagado;
}
