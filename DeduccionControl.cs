using System;
using System.Collections.Generic;

namespace PribeZa
{
	/// <summary>
	/// Each call makes its own DeduccionDatos, so no state is shared between calls and Dispose here
	/// has nothing to release.
	/// </summary>
	public class DeduccionControl : IDisposable
	{
		#region CTOR && DTOR

		/// <summary>
		/// Constructor de la clase
		/// </summary>
		public DeduccionControl()
		{
		}

		#endregion

		#region Implementation of IDisposable

		/// <summary>
		/// Se usa para cerrar las conexiones utilizadas
		/// </summary>
		public void Dispose()
		{
		}
		#endregion

		#region Métodos públicos

		//Carga los datos 
		public List<DeduccionInfo> Cargar(DeduccionInfo valor)
		{
			// Here the data object is never disposed, unlike in Guardar and Borrar.
			DeduccionDatos datos = new DeduccionDatos();

			List<DeduccionInfo> listado = datos.Cargar(valor);
			return listado;
		}		
		/// <summary>
		/// Guarda los datos
		/// </summary>
		/// <param name="valor"></param>
		public void Guardar(DeduccionInfo valor)
		{
			DeduccionDatos datos = new DeduccionDatos();
			try
			{
				datos.Guardar(valor);
			}
			catch(Exception ex)
			{
				// Rethrowing with throw ex resets the stack trace to this line; the finally block
				// still disposes the data object first.
				throw ex;
			}
			finally
			{ 
				datos.Dispose(); 
			}
		}
		
		/// <summary>
		/// Borrar los datos
		/// </summary>
		/// <param name="valor"></param>
		public void Borrar(DeduccionInfo valor)
		{
			// A new data object per delete, always disposed in finally, even when the delete
			// fails.
			DeduccionDatos datos = new DeduccionDatos();
			try
			{
				datos.Borrar(valor);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{ 
				datos.Dispose(); 
			}
		}
		#endregion
	}
}
