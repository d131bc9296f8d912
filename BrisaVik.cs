/*
 * Defines three enumerations with explicit integer values counting up from zero, for message
 * kinds, message window kinds and validation kinds.
 */
using System.Data.Odbc;
using System.Management;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Windows.Forms;

namespace PribeZa
{
    public enum MensajeTipo
    {
        /// <summary>
        /// Explicit numbers keep each member's integer value fixed even if members are reordered.
        /// </summary>
        Conexión = 0,
        Inesperado = 1,
        Pregunta = 2,
        Alerta = 3,
        Información = 4
    }

    public enum TipoVentanaMensaje
    {
        Error = 0,
        Normal = 1
    }

    public enum ValidacionTipos
    {
        Numeros = 0,
        Letras = 1,
        Numeros_Letras = 2,
        Decimales = 3,
        Domicilio = 4,
        RFC = 5,
        EMail = 6
    }
}
