namespace PribeZa
{
    #region Enumeraciones.
    /// <summary>
    /// Members carry implicit values from zero in declaration order, so inserting or reordering
    /// shifts every later value.
    /// </summary>
    public enum Formato
    {
        Arial24Negrita,
        Arial16Negrita,
        Arial14Negrita,
        Arial12Negrita,
        Arial12Normal,
        Arial11Negrita,
        Arial11Normal,
        Arial10Negrita,
        Arial10Normal,
        Arial9Negrita,
        Arial9Normal,
        /// <summary>
        /// The members from here on are not font styles.
        /// </summary>
        LineaNegra,
        Mixta,
        Imagen,
        TieneFilas,
        Arial8Negrita,
        Arial8Normal
    }

    public enum MensajeTipoCronox
    {
        Conexión,
        Inesperado,
        Pregunta,
        Alerta,
        Información
    }

    /// <summary>
    /// Stored or compared numeric values depend on this order.
    /// </summary>
    public enum PAC
    {
        Konesh,
        FES,
        ATEB
    }

    public enum TipoVentanaMensajeCronox
    {
        Error,
        Normal
    }

    public enum ValidacionTiposCronox
    {
        Numeros,
        Letras,
        Numeros_Letras,
        Decimales,
        Domicilio,
        RFC,
        EMail
    }

    public enum SiNoCronox
    {
        No = 0,
        Si = 1
    }

    /// <summary>
    /// Tipos de evento de los registros (Funciones.TextoEvento): 0 es la entrada.
    /// </summary>
    public enum TipoEventoAccesoCronox
    {
        Entrada = 0
    }

    /// <summary>
    /// Tipos de sanción que cuentan en los días de descanso: 3 no asistir a laborar, 4 venir en día de descanso.
    /// </summary>
    public enum SancionDescansoCronox
    {
        RegistroR = 3,
        Si = 4
    }

    /// <summary>
    /// Los mismos valores que ReporteBonificaciones compara como números.
    /// </summary>
    public static class Enumerador
    {
        public enum Evento
        {
            Entrada = 0,
            Salida = 5
        }

        public enum TipoSancion
        {
            TemporalFalta = 3,
            LaborDia = 4
        }
    }
    #endregion

}
