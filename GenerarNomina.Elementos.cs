/*
 * Two small mutable holders nested in the payroll form, one for percepciones and one for
 * deducciones, each pairing a numeric ID with a name and an internal key set by the constructor;
 * ToString yields only the name, so string conversion shows the name alone.
 */
#region

using System.Data.SqlClient;
using System.Windows.Forms;
using System.Net.Mail;

#endregion
namespace PribeZa
{
	public partial class GenerarNomina : FormularioNomina
	{
		internal class ElementoPercepcion
		{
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

			private int _PercepcionID;
			/// <summary>
			/// The empty-string default only holds until the constructor assigns nombre, which may
			/// be null.
			/// </summary>
			private string _Nombre = string.Empty;
			private string _ClaveInterna = string.Empty;

			public ElementoPercepcion(int clave, string nombre, string claveInterna)
			{
				_PercepcionID = clave;
				_Nombre = nombre;
				_ClaveInterna = claveInterna;
			}

			public override string ToString()
			{
				return _Nombre;
			}
		}

		internal class ElementoDeduccion
		{
			public int DeduccionID
			{
				// Backed by _PercepcionID, which the constructor fills from clave.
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

			private int _PercepcionID;
			private string _Nombre = string.Empty;
			private string _ClaveInterna = string.Empty;

			public ElementoDeduccion(int clave, string nombre, string claveInterna)
			{
				_PercepcionID = clave;
				_Nombre = nombre;
				_ClaveInterna = claveInterna;
			}

			public override string ToString()
			{
				// Two deductions with equal names but different IDs convert to identical text.
				return _Nombre;
			}
		}
	}
}
