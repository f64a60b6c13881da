using System;
using System.Collections;
using System.Collections.Generic;

namespace MivaLia.SelraLin.MotoStructures
{
	/// <summary>
	/// Equipment represents a single equipment item.
	/// </summary>

	[Serializable()]
    public class Equipment
    {
        /// <summary>
        /// -1 marks an item whose ID has not been set; the parameterless constructor keeps it.
        /// </summary>
        private int mID = -1;
        private String mName = String.Empty;

		/// <summary>
		/// Constructor.
		/// </summary>
		public Equipment() : base()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="aID">ID výbavy.</param>
		/// <param name="aName">Jméno výbavy.</param>
		public Equipment(int aID, String aName)
		{
			mID = aID;
			mName = aName;
		}

        /// <summary>
		/// ID výbavy.
		/// </summary>
		public int ID
        {
            get { return mID; }
            set { mID = value; }
        }

        /// <summary>
		/// Jméno výbavy.
		/// </summary>
		public String Name
        {
            get { return mName; }
            set { mName = value; }
        }
	}

	/// <summary>
	/// EquipmentCollection is a strongly-typed collection of 
	/// <see cref="Equipment"/> objects.
	/// </summary>
	[Serializable()]
	public class EquipmentCollection : CollectionBase
	{
        /// <summary>
        /// Constructor.
        /// </summary>
        public EquipmentCollection() : base()
        { 
        }

        /// <summary>
        /// CollectionBase calls this before every insert and set, so Add, AddRange, Insert and the
        /// indexer all throw on a null item.
        /// </summary>
        protected override void OnValidate(Object value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value", "Value can not be null");
			}
		}

		/// <summary>
		/// Add.
		/// </summary>
		public int Add(Equipment aItem)
		{
			return List.Add(aItem);
		}

		/// <summary>
		/// AddRange.
		/// </summary>
		public void AddRange(EquipmentCollection aCollection)
		{
			foreach(Equipment vItem in aCollection)
				List.Add(vItem);
		}

		/// <summary>
		/// Contains.
		/// </summary>
		public bool Contains(Equipment aItem)
		{
			// Matches by ID rather than by reference, so another instance with the same ID counts
			// as contained. aItem must not be null.
			foreach (Equipment vItem in List)
			{
				if (vItem.ID == aItem.ID)
				{
					return true;
				}
			}
			return false;
		}

        /// <summary>
		/// FindEquipmentID.
		/// </summary>
		public Equipment FindEquipmentID(int aID)
        {
			// Duplicate IDs are not rejected on add, so this returns the first match, or null when
			// nothing matches.
			foreach (Equipment vItem in List)
			{
				if (vItem.ID == aID)
				{
					return vItem;
				}
			}
			return null;
		}

        /// <summary>
		/// HasEquipmentID.
		/// </summary>
		public bool HasEquipmentID(int aID)
        {
			foreach (Equipment vItem in List)
			{
				if (vItem.ID == aID)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Insert.
		/// </summary>
		public void Insert(int aIndex, Equipment aItem)
		{
			List.Insert(aIndex, aItem);
		}

        /// <summary>
		/// IndexOf,
		/// </summary>
		public int IndexOf(Equipment aItem)
        {
			// Unlike Contains, IndexOf and Remove go by Equals, which Equipment does not override,
			// so only the same instance is found.
			return List.IndexOf(aItem);
		}

		/// <summary>
		/// Remove,
		/// </summary>
		public void Remove(Equipment aItem)
		{
			List.Remove(aItem);
		}

		/// <summary>
		/// This property represents the collection of items.
		/// </summary>
		public Equipment this[int aIndex]
		{
			get { return (Equipment) List[aIndex]; }
			set { List[aIndex] = value; }
		}
	}
}
