/*
 * Holds one electronic payroll document: its dates, series and folio, the UUID and other text
 * values for stamping, employee data, integer status codes, two byte-array payloads and a total
 * amount. It also carries five child lists: deductions, perceptions, hours, incapacities and
 * calculation rows. The constructor creates these lists empty, so callers can add items straight
 * away. Every property hands back or replaces the same reference it stores, so changes made
 * through a returned list or array are seen by every holder of this object.
 */
using System;
using System.Collections.Generic;

namespace PribeZa
{
    public class NominaElectronicaInfo : IDisposable
    {
        /// <summary>
        /// The four dates start at 1900-01-01, so a FechaTimbrado still at that value reads the
        /// same as one explicitly set to it.
        /// </summary>
        private System.DateTime _FechaPago = new System.DateTime(1900, 1, 1);
        private System.DateTime _FechaInicio = new System.DateTime(1900, 1, 1);
        private System.DateTime _FechaFin = new System.DateTime(1900, 1, 1);
        private System.String _Serie = String.Empty;
        private System.String _Folio = String.Empty;
        private System.String _Descripcion = String.Empty;
        /// <summary>
        /// The UUID is kept as free text with no format check, so an empty string, the default, can
        /// stand for a document that has none assigned.
        /// </summary>
        private System.String _UUID = String.Empty;
        private System.String _MensajeTimbrado = String.Empty;
        private System.String _NoCertificadoDigital = String.Empty;
        private System.String _NoCertificadoDigitalSAT = String.Empty;
        private System.String _CadenaOriginal = String.Empty;
        private System.String _SelloDigitalCFDi = String.Empty;
        private System.String _SelloDigitalSAT = String.Empty;
        private System.DateTime _FechaTimbrado = new System.DateTime(1900, 1, 1);
        private System.String _CadenaOriginalTFD = String.Empty;
        private System.String _NombreEmpleado = String.Empty;
        private System.String _RFC = String.Empty;
        private System.String _NumeroEmpleado = String.Empty;
        private System.String _Estatus = String.Empty;
        private System.String _NumeroCuenta = String.Empty;
        private System.Int32 _ClaveNomina;
        private System.Int32 _ClaveUsuario;
        private System.Int32 _ClaveEmpleado;
        /// <summary>
        /// Total_Dias is a double and can carry fractional days, unlike the integer day counts in
        /// PermisoInfo.
        /// </summary>
        private System.Double _Total_Dias;
        /// <summary>
        /// EstadoActual and EstatusCancelacionPAC are plain integers with no defined set of values
        /// here, while Estatus is a separate string, so nothing keeps the three consistent.
        /// </summary>
        private System.Int32 _EstadoActual;
        /// <summary>
        /// Xml and CodigoBarras are not initialized and stay null until assigned. Callers must
        /// check for null before reading their Length.
        /// </summary>
        private System.Byte[] _Xml;
        private System.Byte[] _CodigoBarras;
        private System.Int32 _EstatusCancelacionPAC;
        private System.Double _MontoNomina;
        /// <summary>
        /// The list field names differ from their property names: Deducciones wraps
        /// _NominaDeducciones and HorasExtra wraps _NominaHoras. Searches by name must follow both.
        /// </summary>
        private List<NominaDeduccionInfo> _NominaDeducciones;
        private List<NominaPercepcionInfo> _NominaPercepciones;
        private List<NominaHorasInfo> _NominaHoras;
        private List<NominaIncapacidadInfo> _NominaIncapacidades;
        private List<NominaCalculoInfo> _NominaCalculo;

        /// <summary>
        /// Creating the five lists here guarantees that a new instance never returns null from its
        /// collection properties. A setter can still replace a list with null afterwards.
        /// </summary>
        public NominaElectronicaInfo()
        {
            _NominaDeducciones = new List<NominaDeduccionInfo>();
            _NominaPercepciones = new List<NominaPercepcionInfo>();
            _NominaHoras = new List<NominaHorasInfo>();
            _NominaIncapacidades = new List<NominaIncapacidadInfo>();
            _NominaCalculo = new List<NominaCalculoInfo>();
        }

        #region Propiedades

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

        public System.Int32 ClaveUsuario
        {
            get
            {
                return _ClaveUsuario;
            }
            set
            {
                _ClaveUsuario = value;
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

        public System.Int32 EstadoActual
        {
            get
            {
                return _EstadoActual;
            }
            set
            {
                _EstadoActual = value;
            }
        }

        public System.Int32 EstatusCancelacionPAC
        {
            get
            {
                return _EstatusCancelacionPAC;
            }
            set
            {
                _EstatusCancelacionPAC = value;
            }
        }

        public System.Double Total_Dias
        {
            get
            {
                return _Total_Dias;
            }
            set
            {
                _Total_Dias = value;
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

        public System.DateTime FechaTimbrado
        {
            get
            {
                return _FechaTimbrado;
            }
            set
            {
                _FechaTimbrado = value;
            }
        }

        public System.String Serie
        {
            get
            {
                return _Serie;
            }
            set
            {
                _Serie = value;
            }
        }

        public System.String Folio
        {
            get
            {
                return _Folio;
            }
            set
            {
                _Folio = value;
            }
        }

        public System.String Descripcion
        {
            get
            {
                return _Descripcion;
            }
            set
            {
                _Descripcion = value;
            }
        }

        public System.String UUID
        {
            get
            {
                return _UUID;
            }
            set
            {
                _UUID = value;
            }
        }

        public System.String MensajeTimbrado
        {
            get
            {
                return _MensajeTimbrado;
            }
            set
            {
                _MensajeTimbrado = value;
            }
        }

        public System.String NoCertificadoDigital
        {
            get
            {
                return _NoCertificadoDigital;
            }
            set
            {
                _NoCertificadoDigital = value;
            }
        }

        public System.String NoCertificadoDigitalSAT
        {
            get
            {
                return _NoCertificadoDigitalSAT;
            }
            set
            {
                _NoCertificadoDigitalSAT = value;
            }
        }

        public System.String CadenaOriginal
        {
            get
            {
                return _CadenaOriginal;
            }
            set
            {
                _CadenaOriginal = value;
            }
        }

        public System.String SelloDigitalCFDi
        {
            get
            {
                return _SelloDigitalCFDi;
            }
            set
            {
                _SelloDigitalCFDi = value;
            }
        }

        public System.String SelloDigitalSAT
        {
            get
            {
                return _SelloDigitalSAT;
            }
            set
            {
                _SelloDigitalSAT = value;
            }
        }

        public System.String CadenaOriginalTFD
        {
            get
            {
                return _CadenaOriginalTFD;
            }
            set
            {
                _CadenaOriginalTFD = value;
            }
        }

        public System.String NumeroCuenta
        {
            get
            {
                return _NumeroCuenta;
            }
            set
            {
                _NumeroCuenta = value;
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

        public System.String RFC
        {
            get
            {
                return _RFC;
            }
            set
            {
                _RFC = value;
            }
        }

        public System.String Estatus
        {
            get
            {
                return _Estatus;
            }
            set
            {
                _Estatus = value;
            }
        }

        /// <summary>
        /// Returns the stored array itself, not a copy, so writing into the returned bytes changes
        /// the document held by this object.
        /// </summary>
        public System.Byte[] Xml
        {
            get
            {
                return _Xml;
            }
            set
            {
                _Xml = value;
            }
        }

        public System.Byte[] CodigoBarras
        {
            get
            {
                return _CodigoBarras;
            }
            set
            {
                _CodigoBarras = value;
            }
        }

        /// <summary>
        /// MontoNomina is stored on its own and is not computed from the deduction or perception
        /// lists.
        /// </summary>
        public System.Double MontoNomina
        {
            get
            {
                return _MontoNomina;
            }
            set
            {
                _MontoNomina = value;
            }
        }

        /// <summary>
        /// The setter stores the caller's list reference directly. Later changes the caller makes
        /// to that list appear here too, and assigning null replaces the list that the constructor
        /// created.
        /// </summary>
        public List<NominaDeduccionInfo> Deducciones
        {
            get
            {
                return _NominaDeducciones;
            }
            set
            {
                _NominaDeducciones = value;
            }
        }

        public List<NominaPercepcionInfo> Percepciones
        {
            get
            {
                return _NominaPercepciones;
            }
            set
            {
                _NominaPercepciones = value;
            }
        }

        public List<NominaHorasInfo> HorasExtra
        {
            get
            {
                return _NominaHoras;
            }
            set
            {
                _NominaHoras = value;
            }
        }

        public List<NominaIncapacidadInfo> Incapacidades
        {
            get
            {
                return _NominaIncapacidades;
            }
            set
            {
                _NominaIncapacidades = value;
            }
        }

        /// <summary>
        /// Holds NominaCalculoInfo rows, so one document can carry several calculation snapshots.
        /// Nothing limits the list to a single row or matches ClaveEmpleado between parent and
        /// rows.
        /// </summary>
        public List<NominaCalculoInfo> NominaCalculo
        {
            get
            {
                return _NominaCalculo;
            }
            set
            {
                _NominaCalculo = value;
            }
        }

        #endregion

        /// <summary>
        /// Only calls GC.SuppressFinalize. The child lists and byte arrays are neither cleared nor
        /// disposed, so they remain reachable through the properties afterwards.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
