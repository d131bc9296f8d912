using PribeZa;
using System;
namespace PribeZa
{
	/// <summary>
	/// Stateless; ToralRetardos disposes the caller's argument, not a data object.
	/// </summary>
	public class GenericoControl : IDisposable
	{
		#region CTOR && DTOR

		/// <summary>
		/// Constructor de la clase
		/// </summary>
		public GenericoControl()
		{
		}
		#endregion

		#region Implementation of IDisposable

		public short ToralRetardos(GenericoInfo valor)
		{
			try
			{
				// This GenericoDatos is never disposed.
				GenericoDatos datos = new GenericoDatos();
				return datos.ToralRetardos(valor);
			}
			catch(Exception ex)
			{
				System.Console.WriteLine("CargarDiaFeriado => DatabaseBinaryWriter err: {0}", ex.ToString());
				throw ex;
			}
			finally
			{
				// The caller's valor is disposed even on success, so it must not be used after
				// this call.
				valor.Dispose();
			}
		}

		/// <summary>
		/// Se usa para cerrar las conexiones utilizadas
		/// </summary>
		public void Dispose()
		{
		}
		#endregion
	}
}
