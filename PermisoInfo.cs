/*
 * Describes one employee permission or incapacity: integer keys and counts, descriptive and audit
 * strings, and several DateTime values for the period, start time, limit, creation and update.
 * Every property simply stores or returns its field. Dates default to 1900-01-01, strings to
 * String.Empty and TipoPermiso to -1, so untouched values can be recognised. Nothing links the
 * dates to NumeroDias or Duracion, and the audit dates are never stamped automatically.
 */
using System;

namespace PribeZa
{
    public class PermisoInfo : IDisposable
    {

        private System.Int32 _ClavePermiso;
        private System.Int32 _ClaveEmpleado;
        /// <summary>
        /// An Int32, so only whole percentages can be stored; a value like 62.5 cannot be kept. No
        /// range is enforced, so 150 or -5 are accepted as given.
        /// </summary>
        private System.Int32 _PorcentajePagarIncapacidad;
        private System.Int32 _Duracion;
        private System.Int32 _NumeroDias;
        /// <summary>
        /// Int32 here, whereas BonificacionesInfo declares ConsultaNormal as Boolean. Code copying
        /// between them must map numbers to true or false itself.
        /// </summary>
        private System.Int32 _ConsultaNormal;
        private System.Int32 _TipoIncapacidad;

        /// <summary>
        /// These strings start as String.Empty, so reads return non-null text until a caller
        /// assigns null.
        /// </summary>
        private System.String _Nombre = String.Empty;
        private System.String _Motivo = String.Empty;
        private System.String _PersonaAutoriza = String.Empty;
        private System.String _NombreUsuarioCreo = String.Empty;
        private System.String _NombreUsuarioActualizo = String.Empty;

        /// <summary>
        /// FechaInicio and FechaFin are not validated against each other. An end date before the
        /// start date, or both left at 1900-01-01, is accepted.
        /// </summary>
        private System.DateTime _FechaInicio = new System.DateTime(1900, 1, 1);
        private System.DateTime _FechaFin = new System.DateTime(1900, 1, 1);
        /// <summary>
        /// Starts at -1 instead of 0, so a permission whose type was never set can be told apart
        /// from one explicitly given type 0.
        /// </summary>
        private System.Int32 _TipoPermiso = -1;
        /// <summary>
        /// HoraInicio is a full DateTime, so its default carries the date 1900-01-01 along with the
        /// 00:00 time, and comparisons include the date part unless callers take TimeOfDay.
        /// </summary>
        private System.DateTime _HoraInicio = new System.DateTime(1900, 1, 1);
        private System.DateTime _Limite = new System.DateTime(1900, 1, 1);

        /// <summary>
        /// FechaCreacion and FechaActualizacion are ordinary settable values. Nothing here fills
        /// them on creation or change, so they stay at 1900-01-01 until assigned.
        /// </summary>
        private System.DateTime _FechaCreacion = new System.DateTime(1900, 1, 1);
        private System.DateTime _FechaActualizacion = new System.DateTime(1900, 1, 1);




        #region Propiedades

        public int ClavePermiso
        {
            get
            {
                return _ClavePermiso;
            }
            set
            {
                _ClavePermiso = value;
            }
        }

        public int ClaveEmpleado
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

        public String Nombre
        {
            get
            {
                return _Nombre;
            }
            set
            {
                _Nombre = value;
            }
        }

        public String Motivo
        {
            get
            {
                return _Motivo;
            }
            set
            {
                _Motivo = value;
            }
        }

        public DateTime FechaInicio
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

        public DateTime FechaFin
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

        public int TipoPermiso
        {
            get
            {
                return _TipoPermiso;
            }
            set
            {
                _TipoPermiso = value;
            }
        }

        public int PorcentajePagarIncapacidad
        {
            get
            {
                return _PorcentajePagarIncapacidad;
            }
            set
            {
                _PorcentajePagarIncapacidad = value;
            }
        }

        public DateTime HoraInicio
        {
            get
            {
                return _HoraInicio;
            }
            set
            {
                _HoraInicio = value;
            }
        }

        /// <summary>
        /// Duracion is an integer with no unit fixed by this class and no link to HoraInicio or
        /// Limite.
        /// </summary>
        public int Duracion
        {
            get
            {
                return _Duracion;
            }
            set
            {
                _Duracion = value;
            }
        }

        public DateTime Limite
        {
            get
            {
                return _Limite;
            }
            set
            {
                _Limite = value;
            }
        }

        /// <summary>
        /// NumeroDias is not computed from FechaInicio and FechaFin. With start and end dates three
        /// days apart, NumeroDias remains 0 until set.
        /// </summary>
        public int NumeroDias
        {
            get
            {
                return _NumeroDias;
            }
            set
            {
                _NumeroDias = value;
            }

        }

        public String PersonaAutoriza
        {
            get
            {
                return _PersonaAutoriza;
            }
            set
            {
                _PersonaAutoriza = value;
            }
        }

        public String NombreUsuarioCreo
        {
            get
            {
                return _NombreUsuarioCreo;
            }
            set
            {
                _NombreUsuarioCreo = value;
            }
        }

        public String NombreUsuarioActualizo
        {
            get
            {
                return _NombreUsuarioActualizo;
            }
            set
            {
                _NombreUsuarioActualizo = value;
            }
        }

        public DateTime FechaCreacion
        {
            get
            {
                return _FechaCreacion;
            }
            set
            {
                _FechaCreacion = value;
            }
        }

        public DateTime FechaActualizacion
        {
            get
            {
                return _FechaActualizacion;
            }
            set
            {
                _FechaActualizacion = value;
            }
        }
        public Int32 ConsultaNormal
        {
            get
            {
                return _ConsultaNormal;
            }
            set
            {
                _ConsultaNormal = value;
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

        #endregion


        /// <summary>
        /// Only calls GC.SuppressFinalize. The class has no finalizer and nothing to release, so
        /// the object is unchanged after disposal.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
