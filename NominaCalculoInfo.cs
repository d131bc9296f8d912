/*
 * Gathers one employee's payroll calculation for a period into a flat bag of settable values:
 * identifying keys, three dates, two display strings, day counts, many double amounts and rates,
 * two boolean flags and incapacity figures. No member reads another, so derived values such as
 * totals are never recomputed here. Whoever fills the object must set related pairs together, for
 * example HorasExtraDobles with TotalHorasExtraDobles. Dates start at 1900-01-01 and every number
 * starts at 0 until assigned.
 */
using System;

namespace PribeZa
{
    public class NominaCalculoInfo : IDisposable
    {
        /// <summary>
        /// Declared with the int keyword while the other integer fields spell out System.Int32;
        /// both name the same type.
        /// </summary>
        private int _ClaveNomina;
        private int _ClaveEmpleado;
        /// <summary>
        /// Built with the DateTime constructor, so the 1900-01-01 default does not depend on
        /// culture settings, unlike DetalleHorarioInfo, which parses its default from text.
        /// </summary>
        private System.DateTime _FechaPago = new System.DateTime(1900, 1, 1);
        private System.DateTime _FechaInicio = new System.DateTime(1900, 1, 1);
        private System.DateTime _FechaFin = new System.DateTime(1900, 1, 1);

        /// <summary>
        /// NumeroEmpleado is a string rather than a number, so leading zeros or letters survive as
        /// given, and sorting compares text: "10" sorts before "9".
        /// </summary>
        private System.String _NombreEmpleado = String.Empty;
        private System.String _NumeroEmpleado = String.Empty;

        /// <summary>
        /// Dias is a double, while DiasDomingo and DiasVacaciones are Int32. Only this count can
        /// carry a fraction, such as 14.5, and assigning it to one of the integer counts needs an
        /// explicit cast that truncates.
        /// </summary>
        private System.Double _Dias;
        private System.Int32 _DiasDomingo;
        private System.Int32 _DiasVacaciones;
        /// <summary>
        /// PrimaDominicalE and PrimaVacacionalE are stored apart from PrimaDominical and
        /// PrimaVacacional. Setting one of a pair never changes the other.
        /// </summary>
        private System.Double _PrimaDominicalE;
        private System.Double _PrimaVacacionalE;
        private System.Double _Puntualidad;
        private System.Double _Asistencia;
        /// <summary>
        /// HorasExtraDobles and TotalHorasExtraDobles are unrelated fields, as are the triple-hour
        /// pair. Setting HorasExtraDobles to 4 leaves TotalHorasExtraDobles at 0 until it is
        /// assigned separately.
        /// </summary>
        private System.Double _HorasExtraDobles;
        private System.Double _HorasExtraTriples;
        private System.Double _MontoDomingo;
        private System.Double _PrimaDominical;
        private System.Double _MontoVacaciones;
        private System.Double _PrimaVacacional;
        private System.Double _Subsidio;
        /// <summary>
        /// All money and rate values are doubles, so sums of many amounts can drift by fractions of
        /// a cent. Any rounding must be applied by whoever computes them.
        /// </summary>
        private System.Double _ISR;
        private System.Double _IMSS;
        private System.Double _SBC;
        private System.Double _BGRV;
        private System.Double _ISR113;
        private System.Double _CAS;
        private System.Double _IRSRet;
        private System.Double _CASDev;
        private System.Double _PreIMSS;
        private System.Double _SueldoDiario;
        private System.Double _SueldoTotal;
        private System.Double _TotalHorasExtraDobles;
        private System.Double _TotalHorasExtraTriples;
        /// <summary>
        /// PuntualidadGravada and AsistenciaGravada default to false. An instance whose flags were
        /// never set reads the same as one explicitly marked false.
        /// </summary>
        private System.Boolean _PuntualidadGravada;
        private System.Boolean _AsistenciaGravada;
        /// <summary>
        /// CuotaFija, Porcentaje and LimiteInferior are stored side by side, but the class never
        /// applies them to any amount. Whether Porcentaje holds 10 or 0.10 for ten percent is not
        /// fixed here and must match the code that fills and reads it.
        /// </summary>
        private System.Double _CuotaFija;
        private System.Double _Porcentaje;
        private System.Double _LimiteInferior;
        private System.Double _TotalIMSS;
        /// <summary>
        /// Operacion, OperacionSBC, OperacionIMSS and OperacionIMSS2 are free double slots that no
        /// member of this class reads or writes except their own properties.
        /// </summary>
        private System.Double _Operacion;
        private System.Double _OperacionSBC;
        private System.Double _OperacionIMSS;
        private System.Double _OperacionIMSS2;
        /// <summary>
        /// TipoIncapacidad is an Int32 with no list of allowed values; any integer, including the
        /// default 0, is accepted. NominaIncapacidadInfo keeps its Tipo as a string, so moving a
        /// value between the two needs a conversion.
        /// </summary>
        private System.Int32 _TipoIncapacidad;
        private System.Double _MontoIncapacidadIMSS;
        private System.Double _MontoIncapacidadPatron;
        /// <summary>
        /// The day counts for incapacity are Int32, while the matching amounts
        /// MontoIncapacidadPatron and MontoIncapacidadIMSS are doubles, so a per-day rate derived
        /// from them mixes integer and floating-point arithmetic.
        /// </summary>
        private System.Int32 _DiasIncapacidadPatron;
        private System.Int32 _DiasIncapacidadIMMS;

        #region Propiedades

        /// <summary>
        /// Every property below only returns or replaces its backing field; none validates, rounds
        /// or raises a notification.
        /// </summary>
        public System.Int32 ClaveNomina
        {
            get
            {
                return _ClaveNomina;
            }
            set
            {
                _ClaveNomina = value;
            }
        }

        public System.Int32 ClaveEmpleado
        {
            get
            {
                return _ClaveEmpleado;
            }
            set
            {
                _ClaveEmpleado = value;
            }
        }

        public System.DateTime FechaPago
        {
            get
            {
                return _FechaPago;
            }
            set
            {
                _FechaPago = value;
            }
        }

        public System.DateTime FechaInicio
        {
            get
            {
                return _FechaInicio;
            }
            set
            {
                _FechaInicio = value;
            }
        }

        public System.DateTime FechaFin
        {
            get
            {
                return _FechaFin;
            }
            set
            {
                _FechaFin = value;
            }
        }

        public System.String NombreEmpleado
        {
            get
            {
                return _NombreEmpleado;
            }
            set
            {
                _NombreEmpleado = value;
            }
        }

        public System.String NumeroEmpleado
        {
            get
            {
                return _NumeroEmpleado;
            }
            set
            {
                _NumeroEmpleado = value;
            }
        }

        public System.Double Dias
        {
            get
            {
                return _Dias;
            }
            set
            {
                _Dias = value;
            }
        }

        public System.Int32 DiasDomingo
        {
            get
            {
                return _DiasDomingo;
            }
            set
            {
                _DiasDomingo = value;
            }
        }

        public System.Int32 DiasVacaciones
        {
            get
            {
                return _DiasVacaciones;
            }
            set
            {
                _DiasVacaciones = value;
            }
        }

        public System.Double PrimaDominicalE
        {
            get
            {
                return _PrimaDominicalE;
            }
            set
            {
                _PrimaDominicalE = value;
            }
        }

        public System.Double PrimaVacacionalE
        {
            get
            {
                return _PrimaVacacionalE;
            }
            set
            {
                _PrimaVacacionalE = value;
            }
        }

        public System.Double Puntualidad
        {
            get
            {
                return _Puntualidad;
            }
            set
            {
                _Puntualidad = value;
            }
        }

        public System.Double Asistencia
        {
            get
            {
                return _Asistencia;
            }
            set
            {
                _Asistencia = value;
            }
        }

        public System.Double HorasExtraDobles
        {
            get
            {
                return _HorasExtraDobles;
            }
            set
            {
                _HorasExtraDobles = value;
            }
        }

        public System.Double HorasExtraTriples
        {
            get
            {
                return _HorasExtraTriples;
            }
            set
            {
                _HorasExtraTriples = value;
            }
        }

        public System.Double MontoDomingo
        {
            get
            {
                return _MontoDomingo;
            }
            set
            {
                _MontoDomingo = value;
            }
        }

        public System.Double PrimaDominical
        {
            get
            {
                return _PrimaDominical;
            }
            set
            {
                _PrimaDominical = value;
            }
        }

        public System.Double MontoVacaciones
        {
            get
            {
                return _MontoVacaciones;
            }
            set
            {
                _MontoVacaciones = value;
            }
        }

        public System.Double PrimaVacacional
        {
            get
            {
                return _PrimaVacacional;
            }
            set
            {
                _PrimaVacacional = value;
            }
        }

        public System.Double Subsidio
        {
            get
            {
                return _Subsidio;
            }
            set
            {
                _Subsidio = value;
            }
        }

        public System.Double ISR
        {
            get
            {
                return _ISR;
            }
            set
            {
                _ISR = value;
            }
        }

        public System.Double IMSS
        {
            get
            {
                return _IMSS;
            }
            set
            {
                _IMSS = value;
            }
        }

        public System.Double SBC
        {
            get
            {
                return _SBC;
            }
            set
            {
                _SBC = value;
            }
        }

        public System.Double BGRV
        {
            get
            {
                return _BGRV;
            }
            set
            {
                _BGRV = value;
            }
        }

        public System.Double ISR113
        {
            get
            {
                return _ISR113;
            }
            set
            {
                _ISR113 = value;
            }
        }

        public System.Double CAS
        {
            get
            {
                return _CAS;
            }
            set
            {
                _CAS = value;
            }
        }

        public System.Double IRSRet
        {
            get
            {
                return _IRSRet;
            }
            set
            {
                _IRSRet = value;
            }
        }

        public System.Double CASDev
        {
            get
            {
                return _CASDev;
            }
            set
            {
                _CASDev = value;
            }
        }

        public System.Double PreIMSS
        {
            get
            {
                return _PreIMSS;
            }
            set
            {
                _PreIMSS = value;
            }
        }

        public System.Double SueldoDiario
        {
            get
            {
                return _SueldoDiario;
            }
            set
            {
                _SueldoDiario = value;
            }
        }

        public System.Double SueldoTotal
        {
            get
            {
                return _SueldoTotal;
            }
            set
            {
                _SueldoTotal = value;
            }
        }

        /// <summary>
        /// The total fields are never computed from the hour fields in this class, so a reader gets
        /// 0 unless a caller has assigned the total.
        /// </summary>
        public System.Double TotalHorasExtraDobles
        {
            get
            {
                return _TotalHorasExtraDobles;
            }
            set
            {
                _TotalHorasExtraDobles = value;
            }
        }

        public System.Double TotalHorasExtraTriples
        {
            get
            {
                return _TotalHorasExtraTriples;
            }
            set
            {
                _TotalHorasExtraTriples = value;
            }
        }

        public System.Double CuotaFija
        {
            get
            {
                return _CuotaFija;
            }
            set
            {
                _CuotaFija = value;
            }
        }

        public System.Double Porcentaje
        {
            get
            {
                return _Porcentaje;
            }
            set
            {
                _Porcentaje = value;
            }
        }

        /// <summary>
        /// LimiteInferior accepts any double, including a value larger than an amount it is later
        /// compared against; no ordering with other fields is enforced.
        /// </summary>
        public System.Double LimiteInferior
        {
            get
            {
                return _LimiteInferior;
            }
            set
            {
                _LimiteInferior = value;
            }
        }

        public System.Double TotalIMSS
        {
            get
            {
                return _TotalIMSS;
            }
            set
            {
                _TotalIMSS = value;
            }
        }

        public System.Double Operacion
        {
            get
            {
                return _Operacion;
            }
            set
            {
                _Operacion = value;
            }
        }

        public System.Double OperacionSBC
        {
            get
            {
                return _OperacionSBC;
            }
            set
            {
                _OperacionSBC = value;
            }
        }

        public System.Double OperacionIMSS
        {
            get
            {
                return _OperacionIMSS;
            }
            set
            {
                _OperacionIMSS = value;
            }
        }

        public System.Double OperacionIMSS2
        {
            get
            {
                return _OperacionIMSS2;
            }
            set
            {
                _OperacionIMSS2 = value;
            }
        }

        public System.Boolean PuntualidadGravada
        {
            get
            {
                return _PuntualidadGravada;
            }
            set
            {
                _PuntualidadGravada = value;
            }
        }

        public System.Boolean AsistenciaGravada
        {
            get
            {
                return _AsistenciaGravada;
            }
            set
            {
                _AsistenciaGravada = value;
            }
        }
        public System.Int32 TipoIncapacidad
        {
            get
            {
                return _TipoIncapacidad;
            }
            set
            {
                _TipoIncapacidad = value;
            }
        }
        public System.Int32 DiasIncapacidadPatron
        {
            get
            {
                return _DiasIncapacidadPatron;
            }
            set
            {
                _DiasIncapacidadPatron = value;
            }
        }
        /// <summary>
        /// Named DiasIncapacidadIMMS while the amount is MontoIncapacidadIMSS. Any binding or
        /// reflection by property name must use each spelling exactly as declared.
        /// </summary>
        public System.Int32 DiasIncapacidadIMMS
        {
            get
            {
                return _DiasIncapacidadIMMS;
            }
            set
            {
                _DiasIncapacidadIMMS = value;
            }
        }
        public System.Double MontoIncapacidadIMSS
        {
            get
            {
                return _MontoIncapacidadIMSS;
            }
            set
            {
                _MontoIncapacidadIMSS = value;
            }
        }
        public System.Double MontoIncapacidadPatron
        {
            get
            {
                return _MontoIncapacidadPatron;
            }
            set
            {
                _MontoIncapacidadPatron = value;
            }
        }
        #endregion

        /// <summary>
        /// Only calls GC.SuppressFinalize. With no finalizer and nothing owned, the object keeps
        /// all its values and can still be read after disposal.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
