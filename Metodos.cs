using System;
using System.Collections;

namespace PribeZa
{
	/// <summary>
	/// Clase: Métodos de la clase control
	/// </summary>

	public class Metodos : ICollection
	{
		/// <summary>
		/// The list is public, so callers may add items of any type; the indexer's cast then throws
		/// InvalidCastException on them.
		/// </summary>
		public ArrayList arrMetodo = new ArrayList();

		public string CollectionName;
		
		public MetodoPagoControl this[int index]
		{
			get
			{
				// No index checking: let ArrayList do it for you
				return (MetodoPagoControl) arrMetodo[index];
			}
		}

		// Implement the collection task methods of ICollection

		public void CopyTo(Array a, int index)
		{
			arrMetodo.CopyTo(a, index);
		}

		public int Count
		{
			get
			{
				return arrMetodo.Count;
			}
		}

		/// <summary>
		/// Locking on this instance, not the list, so outside code locking on the list does not
		/// share this lock.
		/// </summary>
		public object SyncRoot
		{
			get
			{
				return this;
			}
		}

		public bool IsSynchronized
		{
			get
			{
				return false;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return arrMetodo.GetEnumerator();
		}

		/// <summary>
		/// Duplicates and null are accepted; Remove drops only the first equal entry.
		/// </summary>
		public void Add(MetodoPagoControl objMetodo)
		{
			arrMetodo.Add(objMetodo);
		}

		public void Remove(MetodoPagoControl objMetodo)
		{
			arrMetodo.Remove(objMetodo);
		}
	}
}
