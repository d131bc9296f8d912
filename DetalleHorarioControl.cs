using System;
using System.Collections.Generic;

namespace PribeZa
{
	/// <summary>
	/// Every method opens its own DetalleHorarioDatos; nothing is kept between calls.
	/// </summary>
	public class DetalleHorarioControl : IDisposable
	{
		#region CTOR && DTOR

		/// <summary>
		/// Constructor de la clase
		/// </summary>
		public DetalleHorarioControl()
		{
		}
		
		#endregion

		#region Métodos públicos

		/// <summary>
		/// Guarda los datos
		/// </summary>
		/// <param name="valor"></param>
		public void DetalleGuardar(DetalleHorarioInfo valor)
		{
			// The save runs on a fresh data object that is disposed in finally, even when the save
			// throws.
			DetalleHorarioDatos datos = new DetalleHorarioDatos();
			try
			{
				datos.DetalleGuardar(valor);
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

		

		/// <summary>
		/// Carga los datos
		/// </summary>
		/// <param name="valor"></param>

		public List<DetalleHorarioInfo> DetalleCargar(DetalleHorarioInfo valor)
		{
			// DetalleCargar, DetalleCargarDias and DetalleCargarFecha never dispose their data
			// object.
			DetalleHorarioDatos datos = new DetalleHorarioDatos();

			List<DetalleHorarioInfo> listado = datos.DetalleCargar(valor);
			return listado;
		}
		/// <summary>
		/// Carga los datos
		/// </summary>
		/// <param name="valor"></param>

		public List<DetalleHorarioInfo> DetalleCargarDias(DetalleHorarioInfo valor)
		{
			DetalleHorarioDatos datos = new DetalleHorarioDatos();

			// Returns the data layer's list as it comes, with no filtering.
			List<DetalleHorarioInfo> listado = datos.DetalleCargarDias(valor);
			return listado;
		}
		
		/// <summary>
		/// Actualiza los datos
		/// </summary>
		/// <param name="valor"></param>
		public void DetalleActualizar(DetalleHorarioInfo valor)
		{
			// The update disposes its data object in finally, like the save and the delete.
			DetalleHorarioDatos datos = new DetalleHorarioDatos();
			try
			{
				datos.DetalleActualizar(valor);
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

		/// <summary>
		/// Carga los datos
		/// </summary>
		/// <param name="valor"></param>

		public List<DetalleHorarioInfo> DetalleCargarFecha(DetalleHorarioInfo valor)
		{
			// Loads by date through the data layer; the data object is left undisposed.
			DetalleHorarioDatos datos = new DetalleHorarioDatos();

			List<DetalleHorarioInfo> listado = datos.DetalleCargarFecha(valor);
			return listado;
		}
		
		/// <summary>
		/// Eliminar los datos
		/// </summary>
		/// <param name="valor"></param>
		public void DetalleBorrar(DetalleHorarioInfo valor)
		{
			// Errors are rethrown with throw ex, which loses the original stack trace.
			DetalleHorarioDatos datos = new DetalleHorarioDatos();
			try
			{
				datos.DetalleBorrar(valor);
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
		#region Implementation of IDisposable

		/// <summary>
		/// Se usa para cerrar las conexiones utilizadas
		/// </summary>
		public void Dispose()
		{
		}
		#endregion
	}
}
