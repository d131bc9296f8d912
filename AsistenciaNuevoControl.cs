/*
 * Loads attendance records through AsistenciaNuevoDatos. Each method creates its own data object
 * and returns that object's list. On an exception it writes the error to the console and rethrows
 * it. It disposes both the data object and the caller's argument whether the load succeeds or
 * fails.
 */
using System;
using System.Collections.Generic;

namespace PribeZa
{
	public class AsistenciaNuevoControl : IDisposable
	{

		#region CTOR && DTOR

		/// <summary>
		/// Constructor de la clase
		/// </summary>
		public AsistenciaNuevoControl()
		{

		}
		#endregion

		#region Implementation of IDisposable

		public List<AsistenciaNuevoInfo> Cargar(AsistenciaNuevoInfo valor)
		{
			AsistenciaNuevoDatos datos = new AsistenciaNuevoDatos();
			try
			{
				return datos.Cargar(valor);
			}
			catch(Exception ex)
			{
				System.Console.WriteLine("CargarAsistencia => DatabaseBinaryWriter err: {0}", ex.ToString());
				throw ex;
			}
			finally
			{
				datos.Dispose();
				// The caller's valor is disposed here even after an error, so it must not be
				// reused once Cargar returns.
				valor.Dispose();
			}
		}

		public List<AsistenciaNuevoInfo> CargarPrenomina(AsistenciaNuevoInfo valor)
		{
			AsistenciaNuevoDatos datos = new AsistenciaNuevoDatos();
			try
			{
				return datos.CargarPrenomina(valor);
			}
			catch(Exception ex)
			{
				System.Console.WriteLine("CargarPrenomina => DatabaseBinaryWriter err: {0}", ex.ToString());
				throw ex;
			}
			finally
			{
				datos.Dispose();
				// As in Cargar, valor is disposed on both paths.
				valor.Dispose();
			}
		}
		#endregion

		/// <summary>
		/// Se usa para cerrar las conexiones utilizadas
		/// </summary>
		public void Dispose()
		{
		}
	}
}
