namespace PribeZa
{
    /// <summary>
    /// Tipos de evento de los registros descargados, con los valores que guarda el reloj
    /// (Funciones.TextoEvento): Entrada 0, las salidas a comer entre ella y RegresoComer 4,
    /// Salida 5 (fin de actividades); FueraLimites queda fuera de ese rango.
    /// </summary>
    public enum EnumTipoEvento { Entrada, Desayuno, Comida, Cena, RegresoComer, Salida, FueraLimites }

    /// <summary>Motivo de un horario tomado de un permiso o de una sanción, como lo guarda el reloj.</summary>
    public enum EnumMotivo { Permiso = 1, Sancion = 2 }

    /// <summary>Estatus de un registro nuevo, el mismo que deja el reloj.</summary>
    public enum EnumTablet { Nuevo }

    /// <summary>Tipos de sanción, en el orden de la lista de Sanciones (el reloj salta el tipo 5).</summary>
    public enum EnumTipoSancion { Bloquear = 0, Limitar = 1, BloquearPermisos = 2, Suspension = 5 }

    /// <summary>Tipos de permiso de la lista de Permisos que impiden la lectura del reloj.</summary>
    public enum EnumTipoPermiso { InhabilitaLectura = 3, PermisoPorIncapacidad = 7 }

    /// <summary>Cada cuándo rota un horario, como lo lee el reloj.</summary>
    public enum EnumCuandoRotar { CadaSemana, Quincenal, Mensual }

    /// <summary>Manejador de la base de datos de eventos externa, en el orden de Dispositivos.</summary>
    public enum EnumManejadorBD { MsSql, MySql }

    /// <summary>Las funciones comunes que usa la descarga de registros.</summary>
    internal class FuncionesRegistros : Funciones { }
}
