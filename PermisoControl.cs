/*
 * Forwards permission records to PermisoDatos, creating a new data object for every call and
 * keeping no shared state. Guardar and Borrar dispose that object in a finally block and let any
 * exception propagate. Cargar, Comparar and CargarDias return the data object's list directly. The
 * argument valor is handed through and is not disposed here.
 */
using System;
using System.Collections.Generic;

namespace PribeZa
{
	public class PermisoControl : IDisposable
	{
		#region CTOR && DTOR

		/// <summary>
		/// Constructor de la clase
		/// </summary>
		public PermisoControl()
		{
		}
		
		#endregion

		#region Métodos públicos

		//Guarda los datos 
		public void Guardar(PermisoInfo valor)
		{
			PermisoDatos datos = new PermisoDatos();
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
		//Carga los datos 
		public List<PermisoInfo> Cargar(PermisoInfo valor)
		{
			PermisoDatos datos = new PermisoDatos();

			List<PermisoInfo> listado = datos.Cargar(valor);
			return listado;
		}
		
		public void Borrar(PermisoInfo valor)
		{
			PermisoDatos datos = new PermisoDatos();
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
				// Released on both success and failure of the delete.
				datos.Dispose(); 
			}
		}
		
		public List<PermisoInfo> Comparar(PermisoInfo valor)
		{
			PermisoDatos datos = new PermisoDatos();

			List<PermisoInfo> listado = datos.Comparar(valor);
			return listado;
		}
		
		//Carga los datos 
		public List<PermisoInfo> CargarDias(PermisoInfo valor)
		{
			PermisoDatos datos = new PermisoDatos();

			List<PermisoInfo> listado = datos.CargarDias(valor);
			return listado;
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
