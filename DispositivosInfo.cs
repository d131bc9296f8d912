/*
 * Maps one device record to typed fields: an int key and a double Clave, name, Ip and type text,
 * access, status and operation codes, connection text, a database handler code, and employee,
 * position, date and deletion settings. Properties only store and return their fields.
 */
using System;

namespace PribeZa
{
  /// <summary>
  /// Clase de acceso a informacion de la tabla Dispositivos
    /// </summary> 
    public class DispositivosInfo:IDisposable
    {

        #region Variables
        private int _ClaveDispositivo;
        /// <summary>
        /// Clave is a double while ClaveDispositivo is an int; the two keys are independent and
        /// neither is derived from the other.
        /// </summary>
        private double _Clave;
        private string _Nombre = string.Empty;
        private string _Ip = string.Empty;
        private string _Tipo = string.Empty;
        private int _Acceso;
        private int _Status;
        private int _Operacion;
        private string _DatosConexion = string.Empty;
        private short _ManejadorBD;
        private int _NumeroEmpleado;
        private int _Posicion;
        /// <summary>
        /// Fecha defaults to the Unix epoch, unlike the fixed defaults used by the DateTime fields
        /// of the other Info classes.
        /// </summary>
        private DateTime _Fecha = new DateTime(1970,1,1);
        /// <summary>
        /// FechaEliminar is parsed from text with Convert.ToDateTime, which uses the current
        /// culture when the object is built; the text is in year-month-day order with a one o'clock
        /// time, so this default is not midnight.
        /// </summary>
        private DateTime _FechaEliminar = Convert.ToDateTime("1900-01-01 01:00:00");
        private bool _GenerarEmpleado;
        private int _SegundosRegistro;
        private int _EliminarRegistros;
        private string _NombreHorario=string.Empty;
        #endregion        
        #region Propiedades
        public int ClaveDispositivo { get { return _ClaveDispositivo; } set { _ClaveDispositivo = value; } }
        public double Clave { get { return _Clave; } set { _Clave = value; } }
        public string Nombre { get { return _Nombre; } set { _Nombre = value; } }
        public string Ip { get { return _Ip; } set { _Ip = value; } }
        public string Tipo { get { return _Tipo; } set { _Tipo = value; } }
        public int Acceso { get { return _Acceso; } set { _Acceso = value; } }
        public int Status { get { return _Status; } set { _Status = value; } }
        public int Operacion { get { return _Operacion; } set { _Operacion = value; } }
        public string DatosConexion { get { return _DatosConexion; } set { _DatosConexion = value; } }
        public short ManejadorBD { get { return _ManejadorBD; } set { _ManejadorBD = value; } }
        public int NumeroEmpleado { get { return _NumeroEmpleado; } set { _NumeroEmpleado = value; } }
        public int Posicion { get { return _Posicion; } set { _Posicion = value; } }
        public DateTime Fecha { get { return _Fecha; } set { _Fecha = value; } }
        public DateTime FechaEliminar { get { return _FechaEliminar; } set { _FechaEliminar = value; } }
        public bool GenerarEmpleado { get { return _GenerarEmpleado; } set { _GenerarEmpleado = value; } }
        public int SegundosRegistro { get { return _SegundosRegistro; } set { _SegundosRegistro = value; } }
        public int EliminarRegistros { get { return _EliminarRegistros; } set { _EliminarRegistros = value; } }

        #endregion
        /// <summary>
        /// No resources are held; Dispose only asks the runtime to skip finalization.
        /// </summary>
        public void Dispose()
        {
         GC.SuppressFinalize(this);
        }
    }
}
