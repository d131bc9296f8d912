/*
 * Two nested item types each pair a numeric id with a display name and an internal key. Each is
 * filled once through its constructor and shows only its name as text, so a list holding them
 * shows names while the id and key stay on the selected object.
 */
using System.Windows.Forms;

namespace PribeZa
{
    public partial class PlantillasNomina : Form
    {
        /// <summary>
        /// Clase para manejar los elementos del combo de percepciones
        /// </summary>
        internal class ElementoPercepcion
        {
            /// <summary>
            /// The only constructor overwrites these defaults, so a null argument is stored as null
            /// instead of keeping the empty string.
            /// </summary>
            int _PercepcionID = 0;
            public int PercepcionID { get { return _PercepcionID; } set { _PercepcionID = value; } }
            public string Nombre { set { _Nombre = value; } get { return _Nombre; } }
            public string ClaveInterna { set { _ClaveInterna = value; } get { return _ClaveInterna; } }
            string _Nombre = string.Empty;
            string _ClaveInterna = string.Empty;

            //constructor
            public ElementoPercepcion(int clave, string nombre, string claveInterna)
            {
                this._PercepcionID = clave;
                this._Nombre = nombre;
                this._ClaveInterna = claveInterna;              
            }

            /// <summary>
            /// A ComboBox with no DisplayMember shows this value for each item.
            /// </summary>
            public override string ToString()
            {
                return this._Nombre;
            }
        }

        /// <summary>
        /// Clase para manejar los elementos de las deducciones
        /// </summary>
        internal class ElementoDeduccion
        {
            int _PercepcionID = 0;
            /// <summary>
            /// DeduccionID reads and writes _PercepcionID, this class's only id field.
            /// </summary>
            public int DeduccionID { get { return _PercepcionID; } set { _PercepcionID = value; } }
            public string Nombre { set { _Nombre = value; } get { return _Nombre; } }
            public string ClaveInterna { set { _ClaveInterna = value; } get { return _ClaveInterna; } }
            string _Nombre = string.Empty;
            string _ClaveInterna = string.Empty;

            //constructor
            public ElementoDeduccion(int clave, string nombre, string claveInterna)
            {
                this._PercepcionID = clave;
                this._Nombre = nombre;
                this._ClaveInterna = claveInterna;
            }

            /// <summary>
            /// As in ElementoPercepcion, the display text is the name alone, without id or internal
            /// key.
            /// </summary>
            public override string ToString()
            {
                return this._Nombre;
            }
        }
        
    }
}
