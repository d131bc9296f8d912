using System;
using System.Xml.Serialization; 

#region Formulario Nomina.
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42"), 
System.SerializableAttribute(), 
System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.sat.gob.mx/nomina")]
public enum NominaHorasExtraTipoHoras
{
    Dobles,

    Triples,
}


#endregion Formulario Nomina.
