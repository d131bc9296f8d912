/*
 * Declares enums shared across the program: message window kinds, character sets for key
 * validation, message categories that Mensaje uses, and TipoLector values.
 */
namespace PribeZa
{
    public enum TipoVentanaMensaje
    {
        Error,
        Normal
    }
    public enum ValidacionTipos
    {
        Numeros,
        Letras,
        Numeros_Letras,
        Decimales,
        Domicilio,
        RFC,
        EMail
    }
    public enum MensajeTipo
    {
        Conexión,
        Inesperado,
        Pregunta,
        Alerta,
        Información
    }
    public enum TipoLector
    {
        BioMini,
        Biopod,
        DigitalPersona,
        CodigoBarras
    }
}
