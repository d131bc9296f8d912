/*
 * Passes tax records between callers and ImpuestosDatos, creating a new data object for every
 * call. Guardar and Borrar forward the argument and dispose that object in a finally block,
 * letting any exception propagate. Cargar and Comparar return the data object's list directly. No
 * state is kept between calls, and Dispose does nothing.
 */
using System;
using System.Collections.Generic;

namespace PribeZa
{
	public class ImpuestosControl : IDisposable
	{
		#region CTOR && DTOR

		/// <summary>
		/// Constructor de la clase
		/// </summary>
		public ImpuestosControl()
		{
		}
		#endregion

		#region Implementation of IDisposable

		public void Guardar(ImpuestosInfo valor)
		{
			ImpuestosDatos datos = new ImpuestosDatos();
			try
			{
				datos.Guardar(valor);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{ 
				// Runs whether or not the save throws, so the data object is released on both
				// paths.
				datos.Dispose(); 
			}
		}
		//Carga los datos 
		public List<ImpuestosInfo> Cargar(ImpuestosInfo valor)
		{
			ImpuestosDatos datos = new ImpuestosDatos();

			List<ImpuestosInfo> listado = datos.Cargar(valor);
			return listado;
		}
		
		public void Borrar(ImpuestosInfo valor)
		{
			ImpuestosDatos datos = new ImpuestosDatos();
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
		
		public List<ImpuestosInfo> Comparar(ImpuestosInfo valor)
		{
			ImpuestosDatos datos = new ImpuestosDatos();

			List<ImpuestosInfo> listado = datos.Comparar(valor);
			return listado;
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
