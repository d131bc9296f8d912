using System;
using System.Xml.Serialization;

// The SAT's cancellation request (root Cancelacion in http://cancelacfd.sat.gob.mx: the issuer's
// RFC, the date and the UUIDs to cancel), as Nominas writes and signs it for each stamping service.
namespace cancelacioncfdi
{
    [XmlRoot(Namespace = "http://cancelacfd.sat.gob.mx", IsNullable = false)]
    public class Cancelacion
    {
        [XmlElement("Folios")]
        public Folios[] Folios;
        [XmlAttribute] public string RfcEmisor;
        [XmlAttribute] public DateTime Fecha;
    }

    [XmlType(AnonymousType = true, Namespace = "http://cancelacfd.sat.gob.mx")]
    public class Folios
    {
        public string UUID;
    }
}

namespace cancelacioncfdiATEB
{
    [XmlRoot(Namespace = "http://cancelacfd.sat.gob.mx", IsNullable = false)]
    public class Cancelacion
    {
        [XmlElement("Folios")]
        public Folios[] Folios;
        [XmlAttribute] public string RfcEmisor;
        [XmlAttribute] public DateTime Fecha;
    }

    [XmlType(AnonymousType = true, Namespace = "http://cancelacfd.sat.gob.mx")]
    public class Folios
    {
        public string UUID;
    }
}
