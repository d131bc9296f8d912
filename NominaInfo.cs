/*
 * Holds a name, four DateTime values and a text field in plain properties, with no logic. These
 * use the same names and starting values as the matching fields of AsistenciaNuevoInfo. The two
 * classes are not linked, so any values shared between them must be copied by the caller.
 */
using System;

namespace PribeZa
{
    public class NominaInfo : IDisposable
    { 
        #region "Declaracion de variables"
        private String _NombreEmpleado = String.Empty;
        /// <summary>
        /// Each DateTime starts at 1900-01-01 00:00:00, so a never-set value reads as that date,
        /// not as DateTime.MinValue.
        /// </summary>
        private DateTime _HoraInicio = new DateTime(1900, 01, 01, 00, 00, 00);
        private DateTime _HoraFin = new DateTime(1900, 01, 01, 00, 00, 00);
        private DateTime _InicioActividades = new DateTime(1900, 01, 01, 00, 00, 00);
        private String _MotivoExtra = String.Empty;
        private DateTime _FinActividades = new DateTime(1900, 01, 01, 00, 00, 00);
        #endregion
        
        #region "Constructor de clase"
        public NominaInfo()
        {
        }
        #endregion

        #region "Declaracion de propiedades"
        public String NombreEmpleado
        {
            get { return _NombreEmpleado; }
            set { _NombreEmpleado = value; }
        }

       public DateTime HoraInicio
        {
            get { return _HoraInicio; }
            set { _HoraInicio = value; }
        }

        public DateTime HoraFin
        {
            get { return _HoraFin; }
            set { _HoraFin = value; }
        }

        public DateTime InicioActividades
        {
            get { return _InicioActividades; }
            set { _InicioActividades = value; }
        }

        public String MotivoExtra
        {
            get { return _MotivoExtra; }
            set { _MotivoExtra = value; }
        }

        /// <summary>
        /// FinActividades is not checked against InicioActividades or HoraFin, so any ordering is
        /// stored as given.
        /// </summary>
        public DateTime FinActividades
        {
            get { return _FinActividades; }
            set { _FinActividades = value; }
        }        
        #endregion

        #region "IDisposable"

        /// <summary>
        /// The empty body releases nothing, so the object keeps its values after disposal.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
