/*
 * Two small holders nested in Nominas, ElementoPercepcion and ElementoDeduccion, each pairing a
 * numeric ID with Nombre and ClaveInterna. Each is filled in one constructor call and converts to
 * text as its Nombre only.
 */
namespace PribeZa
{
	using System.Runtime.CompilerServices;
	using System.Security;
	using System.Windows.Forms;

	public partial class Nominas : FormularioNomina
	{
		internal class ElementoPercepcion
		{
			private int _PercepcionID;
			public int PercepcionID
			{
				get
				{
					return this._PercepcionID;
				}
				set
				{
					this._PercepcionID = value;
				}
			}
			public string Nombre
			{
				get
				{
					return this._Nombre;
				}
				set
				{
					this._Nombre = value;
				}
			}
			public string ClaveInterna
			{
				get
				{
					return this._ClaveInterna;
				}
				set
				{
					this._ClaveInterna = value;
				}
			}

			private string _Nombre = string.Empty;

			private string _ClaveInterna = string.Empty;

			/// <summary>
			/// The clave argument becomes PercepcionID. Nombre and ClaveInterna are stored as
			/// given, so null replaces the empty defaults.
			/// </summary>
			public ElementoPercepcion(int clave, string nombre, string claveInterna)
			{
				this._PercepcionID = clave;
				this._Nombre = nombre;
				this._ClaveInterna = claveInterna;
			}

			/// <summary>
			/// Returns only the name, so wherever the object is shown as text, such as a list item,
			/// the ID and internal key stay hidden but travel with it.
			/// </summary>
			public override string ToString()
			{
				string result;
				return result = this._Nombre;
			}
		}

		internal class ElementoDeduccion
		{
			private int _PercepcionID;
			/// <summary>
			/// Reads and writes the field _PercepcionID, which here holds the deduction's ID.
			/// </summary>
			public int DeduccionID
			{
				get
				{
					return this._PercepcionID;
				}
				set
				{
					this._PercepcionID = value;
				}
			}
			public string Nombre
			{
				get
				{
					return this._Nombre;
				}
				set
				{
					this._Nombre = value;
				}
			}
			public string ClaveInterna
			{
				get
				{
					return this._ClaveInterna;
				}
				set
				{
					this._ClaveInterna = value;
				}
			}

			private string _Nombre = string.Empty;

			private string _ClaveInterna = string.Empty;

			public ElementoDeduccion(int clave, string nombre, string claveInterna)
			{
				this._PercepcionID = clave;
				this._Nombre = nombre;
				this._ClaveInterna = claveInterna;
			}

			public override string ToString()
			{
				string result;
				return result = this._Nombre;
			}
		}
	}
}
