/*
 * Carries one schedule detail row made of integer fields plus a start date and an end date. Each
 * value is exposed through a property that reads or writes its private field without validation.
 * Nothing ties FechaInicio to FechaFin, so an end date earlier than the start date is accepted as
 * given.
 */
using System;

namespace PribeZa
{
	public class DetalleHorarioInfo : IDisposable
	{
		private System.Int32 _ClaveHorario;
		private System.Int32 _DiaDescanso;
		private System.Int32 _NumeroHorario;
		private System.Int32 _Tipo;
		/// <summary>
		/// Both dates begin at 1900-01-01 midnight rather than DateTime.MinValue. The value is
		/// parsed from text by Convert.ToDateTime under the current culture each time an instance
		/// is built.
		/// </summary>
		private System.DateTime _FechaInicio = Convert.ToDateTime("1900-01-01 00:00:00");
		private System.DateTime _FechaFin = Convert.ToDateTime("1900-01-01 00:00:00");

		#region Propedades

		public System.Int32 ClaveHorario
		{
			get
			{
				return _ClaveHorario;
			}
			set
			{
				this._ClaveHorario = value;
			}
		}

		public System.Int32 Tipo
		{
			get
			{
				return _Tipo;
			}
			set
			{
				this._Tipo = value;
			}
		}

		public System.Int32 DiaDescanso
		{
			get
			{
				return _DiaDescanso;
			}
			set
			{
				this._DiaDescanso = value;
			}
		}

		public System.Int32 NumeroHorario
		{
			get
			{
				return _NumeroHorario;
			}
			set
			{
				this._NumeroHorario = value;
			}
		}

		public System.DateTime FechaInicio
		{
			get
			{
				return _FechaInicio;
			}
			set
			{
				_FechaInicio = value;
			}
		}

		public System.DateTime FechaFin
		{
			get
			{
				return _FechaFin;
			}
			set
			{
				_FechaFin = value;
			}
		}

		#endregion

		public void Dispose()
		{
            GC.SuppressFinalize(this);
		}
	}
}
