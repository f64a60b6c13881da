using System;
using System.Collections;

namespace MivaLia.SelraLin
{
	/// <summary>
	/// Kolekce popisujici kolekci serveru s autobazarama se kterymi chce databanka komunikovat - protokol MivaLia
	/// </summary>
	[Serializable]
	public class CarServerCollection : CollectionBase
	{
		/// <summary>
		/// Rejects null on every insert or set, so the lookups below can dereference items without
		/// a null check.
		/// </summary>
		protected override void OnValidate(object value)
		{
			if(value == null)
				throw new ArgumentNullException("value", "Value can not be null");
		}

		/// <summary>
		/// Přidá prvek do kolekce.
		/// </summary>
		public int Add(CarServer aItem)
		{
			return List.Add(aItem);
		}

		/// <summary>
		/// Items are added one by one, so each still passes OnValidate. A null collection throws
		/// when enumerated.
		/// </summary>
		public void AddRange(CarServerCollection aCollection)
		{
			foreach (CarServer xItem in aCollection)
			{
				List.Add(xItem);
			}
		}

		#region interface Collection Accessors
		/// <summary>
		/// Vrací hodnotu, true pokud se zadaný prvek nachází v seznamu.
		/// </summary>
		public bool Contains(CarServer aItem)
		{
			// Matches by ID, not by reference. Two servers whose IDs are both null count as equal.
			foreach (CarServer xItem in List)
			{
				if (xItem.ID == aItem.ID)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the first server with a matching ID, or null if there is none. Servers with a
		/// null ID never match.
		/// </summary>
		public CarServer FindCarServerID(int aID)
		{
			foreach (CarServer xItem in List)
			{
				if (xItem.ID == aID)
					return xItem;
			}
			return null;
		}

		/// <summary>
		/// Vrací hodnotu, true pokud existuje server s id
		/// </summary>
		public bool HasCarServerID(int aID)
		{
			foreach (CarServer xItem in List)
			{
				if (xItem.ID == aID)
					return true;
			}
			return false;
		}


		/// <summary>
		/// Vkládá prvek na zvolenou pozici.
		/// </summary>
		public void Insert(int aIndex, CarServer aItem)
		{
			// IndexOf and Remove below use List equality, not the ID rule used by Contains.
			List.Insert(aIndex, aItem);
		}

		/// <summary>
		/// Vrací index prvku v seznamu.
		/// </summary>
		public int IndexOf(CarServer aItem)
		{
			return List.IndexOf(aItem);
		}

		/// <summary>
		/// Odebere prvek seznamu.
		/// </summary>
		public void Remove(CarServer aItem)
		{
			List.Remove(aItem);
		}

		/// <summary>
		/// Vrací nebo nastavuje prvek s daným indexem.
		/// </summary>
		/// <param name="aIndex">Index prvku.</param>
		/// <returns>Vrací prvek s daným indexem.</returns>
		[System.Runtime.CompilerServices.IndexerName("CarServerItem")]
		public CarServer this[int aIndex] 
		{
			get { return (CarServer) List[aIndex]; }
			set { List[aIndex] = value; }
		}
		#endregion
	}
}
