/*
 * Holds one set of schedule times: keys linking it to a schedule, a day number with an enabled
 * switch, and start, end and meal values. The types are mixed: InicioDia and Entrada are DateTime,
 * while FinDia, Salida, SalidaComer, RegresoComer, Descanso and TiempoComida are ints. Callers
 * must convert between them, because the class does none of that itself.
 */
using System;

namespace PribeZa
{
    /// <summary>
    /// Tiempos Horario Info
    /// </summary>
    public class TiemposHorarioInfo:IDisposable
    {
        private int _ClaveTiemposHorario;
        private int _ClaveHorario;
        /// <summary>
        /// Dia, DiaHabilitado and NumeroHorario are unchecked ints; no range is enforced.
        /// </summary>
        private int _Dia;
        private int _DiaHabilitado;
        private int _NumeroHorario;
        private int _FinDia;
        private int _Salida;
        /// <summary>
        /// Comida is a bool, but the meal values beside it are stored whether it is true or false.
        /// </summary>
        private bool _Comida;
        private int _SalidaComer;
        private int _RegresoComer;
        private double _TotalHoras;
        private int _Descanso;
        private int _TiempoComida;
        private string _TipoHorario = string.Empty;
        private string _NombreHorario = string.Empty;
        /// <summary>
        /// InicioDia and Entrada default to midnight on a fixed day.
        /// </summary>
        private DateTime _InicioDia = new System.DateTime(1900, 1, 1);
        private DateTime _Entrada = new System.DateTime(1900, 1, 1);

        public int ClaveTiemposHorario { get { return _ClaveTiemposHorario; } set { _ClaveTiemposHorario = value; } }
        public int ClaveHorario { get { return _ClaveHorario; } set { _ClaveHorario = value; } }
        public string TipoHorario { get { return _TipoHorario; } set { _TipoHorario = value; } }
        public int Dia { get { return _Dia; } set { _Dia = value; } }
        public int DiaHabilitado { get { return _DiaHabilitado; } set { _DiaHabilitado = value; } }
        public int NumeroHorario { get { return _NumeroHorario; } set { _NumeroHorario = value; } }
        public string NombreHorario { get { return _NombreHorario; } set { _NombreHorario = value; } }
        public DateTime InicioDia { get { return _InicioDia; } set { _InicioDia = value; } }
        public int FinDia { get { return _FinDia; } set { _FinDia = value; } }
        public DateTime Entrada { get { return _Entrada; } set { _Entrada = value; } }
        public int Salida { get { return _Salida; } set { _Salida = value; } }
        public bool Comida { get { return _Comida; } set { _Comida = value; } }
        public int SalidaComer { get { return _SalidaComer; } set { _SalidaComer = value; } }
        public int RegresoComer { get { return _RegresoComer; } set { _RegresoComer = value; } }
        public double TotalHoras { get { return this._TotalHoras; } set { this._TotalHoras = value; } }
        public int Descanso { get { return _Descanso; } set { _Descanso = value; } }
        public int TiempoComida { get { return _TiempoComida; } set { _TiempoComida = value; } }

        /// <summary>
        /// Dispose holds no resources and only tells the runtime to skip finalization.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
