using System.Xml.Serialization;

namespace CronoxAdministrador.Clases.SAT.Nomina1_2
{
}//namespace CronoxAdministrador.Clases.SAT.Nomina1_2
