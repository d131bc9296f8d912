using System;
using System.Collections.Generic;

namespace PribeZa
{
	/// <summary>
	/// Stateless wrapper over PlantillaDatos; Dispose here releases nothing.
	/// </summary>
	public class PlantillaControl : IDisposable
	{
		#region CTOR && DTOR

		/// <summary>
		/// Constructor de la clase
		/// </summary>
		public PlantillaControl()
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
		public List<PlantillaInfo> Cargar(PlantillaInfo valor)
		{
			// Cargar does not dispose its PlantillaDatos, unlike Guardar and Borrar.
			PlantillaDatos datos = new PlantillaDatos();

			List<PlantillaInfo> listado = datos.Cargar(valor);
			return listado;
		}
		/// <summary>
		/// Guarda los datos
		/// </summary>
		/// <param name="valor"></param>
		public void Guardar(PlantillaInfo valor)
		{
			// Dispose in finally releases the data object on success and on failure.
			PlantillaDatos datos = new PlantillaDatos();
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
				datos.Dispose(); 
			}
		}
		
		/// <summary>
		/// Borrar los datos
		/// </summary>
		/// <param name="valor"></param>
		public void Borrar(PlantillaInfo valor)
		{
			PlantillaDatos datos = new PlantillaDatos();
			try
			{
				// An exception is rethrown from this class with its stack trace reset.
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
