/*
 * Holds a Plantilla record with an int key, an int Diferente value, name and description text, a
 * FechaPago date and a list of EmpleadosPlantillaInfo entries.
 */
using System;
using System.Collections.Generic;

namespace PribeZa
{
    /// <summary>
    /// Plantilla Info
    /// </summary>
    public class PlantillaInfo:IDisposable
    {
        private int _ClavePlantilla;
        private int _Diferente;
        private string _Nombre = string.Empty;
        private string _Descripcion = string.Empty;
        private List<EmpleadosPlantillaInfo> _EmpleadosPlantillas;
        /// <summary>
        /// FechaPago defaults to midnight on a fixed day, like the other DateTime defaults.
        /// </summary>
        private DateTime _FechaPago = new System.DateTime(1900, 1, 1, 0, 0, 0);

        public int ClavePlantilla { get { return _ClavePlantilla; } set { _ClavePlantilla = value; } }
        public int Diferente { get { return _Diferente; } set { _Diferente = value; } }
        public string Nombre { get { return _Nombre; } set { _Nombre = value; } }
        public string Descripcion { get { return _Descripcion; } set { _Descripcion = value; } }
        public List<EmpleadosPlantillaInfo> EmpleadosPlantillas { get { return _EmpleadosPlantillas; } set { this._EmpleadosPlantillas = value; } }
        public DateTime FechaPago { get { return this._FechaPago; } set { this._FechaPago = value; } }

        /// <summary>
        /// Plantilla Info
        /// </summary>
        public PlantillaInfo()
        {
            // The constructor creates an empty list, so EmpleadosPlantillas starts non-null; the
            // setter stores whatever list reference it is given.
            this._EmpleadosPlantillas = new List<EmpleadosPlantillaInfo>();
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
