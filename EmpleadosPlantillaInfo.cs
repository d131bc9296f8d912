/*
 * Groups one employee's entry in a template with the collections and calculation object that
 * belong to it. Every instance starts with four empty lists and its own NominaCalculoInfo, so
 * callers can add items without null checks until a setter replaces one. The getters return the
 * stored list itself, so adding to Percepciones changes this instance's data directly.
 */
using System;
using System.Collections.Generic;

namespace PribeZa
{
    public class EmpleadosPlantillaInfo : IDisposable
    {
        #region Variables

        int _ClaveEmpleadosPlantilla = 0;
        int _ClaveEmpleado = 0;
        int _ClavePlantilla = 0;
        int _Numero = 0;
        string _Nombre = string.Empty;

        double _Dias = 0;

        /// <summary>
        /// HorasExtra and Incapacidades are created by field initializers, while Percepciones and
        /// Deducciones are created in the constructor. Both run on every construction, so all four
        /// lists start non-null and empty.
        /// </summary>
        List<EmpleadoHorasInfo> _HorasExtra = new List<EmpleadoHorasInfo>();
        List<EmpleadoIncapacidadInfo> _Incapacidades = new List<EmpleadoIncapacidadInfo>();
          
        List<EmpleadoPercepcionInfo> _Percepciones = null;
        List<EmpleadoDeduccionInfo> _Deducciones = null;
        /// <summary>
        /// Each instance gets its own NominaCalculoInfo, so two entries never share calculation
        /// results unless a caller assigns the same object to both.
        /// </summary>
        NominaCalculoInfo _Calculos = new NominaCalculoInfo();
        
        #endregion

        #region Constructor
        public EmpleadosPlantillaInfo()
        {
            _Percepciones = new List<EmpleadoPercepcionInfo>();
            _Deducciones = new List<EmpleadoDeduccionInfo>();
        }
        #endregion

        #region Propiedades

        public int ClaveEmpleadosPlantilla
        {
            get { return _ClaveEmpleadosPlantilla; }
            set { _ClaveEmpleadosPlantilla = value; }
        }

        public int ClaveEmpleado
        {
            get { return _ClaveEmpleado; }
            set { _ClaveEmpleado = value; }
        }

        public int Numero
        {
            get { return _Numero; }
            set { _Numero = value; }
        }

        public string Nombre
        {
            get { return _Nombre; }
            set { _Nombre = value; }
        }

        public int ClavePlantilla
        {
            get { return _ClavePlantilla; }
            set { _ClavePlantilla = value; }
        }

        public double Dias
        {
            get { return _Dias; }
            set { _Dias = value; }
        }

        /// <summary>
        /// The setter stores whatever reference it receives, including null, without copying it.
        /// Later reads return that same list, or null.
        /// </summary>
        public List<EmpleadoPercepcionInfo> Percepciones
        {
            get { return _Percepciones; }
            set { _Percepciones = value; }
        }

        public List<EmpleadoDeduccionInfo> Deducciones
        {
            get { return _Deducciones; }
            set { _Deducciones = value; }
        }

        public List<EmpleadoHorasInfo> HorasExtra
        {
            get { return _HorasExtra; }
            set { _HorasExtra = value; }
        }

        public List<EmpleadoIncapacidadInfo> Incapacidades
        {
            get { return _Incapacidades; }
            set { _Incapacidades = value; }
        }

        public NominaCalculoInfo Calculos
        {
            get { return _Calculos; }
            set { _Calculos = value; }
        }
                
        #endregion

        #region Metodos Publicos
        /// <summary>
        /// Destructor de la clase.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
