/*
 * Holds two small item classes nested in the Empleados form, each pairing a numeric key with a
 * display name. Both override ToString to return only the name, so a WinForms list control that
 * shows items by ToString displays the name while the item still carries its key.
 */
using System.Windows.Forms;

namespace PribeZa
{
    public partial class Empleados : Form
    {
        internal class ElementoBono
        {
            private int _ClaveBonificacion = 0;
            private string _Nombre = "";

            /// <summary>
            /// Leaves the key at 0 and the name empty until the properties are set.
            /// </summary>
            public ElementoBono()
            {
            }

            public ElementoBono(int claveBonificacion, string nombre)
            {
                this.ClaveBonificacion = claveBonificacion;
                this.Nombre = nombre;
            }

            public override string ToString()
            {
                return this.Nombre;
            }

            public int ClaveBonificacion
            {
                get { return this._ClaveBonificacion; }
                set { this._ClaveBonificacion = value; }
            }

            public string Nombre
            {
                get { return this._Nombre; }
                set { this._Nombre = value; }
            }
        }

        /// <summary>
        /// Unlike ElementoBono, it has no parameterless constructor and also carries ClaveInterna,
        /// a string key that ToString leaves out.
        /// </summary>
        internal class ElementoPercepcion
        {
            private int _PercepcionID = 0;
            private string _Nombre = "";
            private string _ClaveInterna = "";

            public ElementoPercepcion(int clave, string nombre, string claveInterna)
            {
                _PercepcionID = clave;
                _Nombre = nombre;
                _ClaveInterna = claveInterna;
            }

            public int PercepcionID
            {
                get { return _PercepcionID; }
                set { _PercepcionID = value; }
            }

            public string Nombre
            {
                get { return _Nombre; }
                set { _Nombre = value; }
            }

            public string ClaveInterna
            {
                get { return _ClaveInterna; }
                set { _ClaveInterna = value; }
            }

            /// <summary>
            /// Returns the stored name as is, so neither key appears in the displayed text.
            /// </summary>
            public override string ToString()
            {
                return _Nombre;
            }
        }
    }
}
