/*
 * Defines a column setting and a typed, serializable list of such settings. Column pairs a
 * ColumnCode with a visibility flag, a name and a width. ColumnCollection stores Columns on top of
 * CollectionBase and rejects null items. Its lookups Contains, HasColumnID and FindColumn match by
 * Code, while IndexOf and Remove rely on the underlying list's object equality.
 */
using System;
using System.Collections;

namespace Alvilix.MivaLiaClient
{
    #region CLASSES: Column and its collection
    [Serializable]
    public class Column
    {
        private ColumnCode mCode;
        private int mWidth;
        /// <summary>
        /// Visible starts as true but the only constructor overwrites it; Width starts at 0 and
        /// Name empty until they are set.
        /// </summary>
        private bool mVisible = true;
        private string mName = String.Empty;

        public Column(ColumnCode aCode, bool aVisible)
        {
            mCode = aCode;
            mVisible = aVisible;
        }

        public ColumnCode Code
        {
            get { return mCode; }
        }

        public bool Visible
        {
            get { return mVisible; }
            set { mVisible = value; }
        }

        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        public int Width
        {
            get { return mWidth; }
            set { mWidth = value; }
        }
    }

    [Serializable]
    public class ColumnCollection : CollectionBase
    {
        public ColumnCollection()
        {
        }

        /// <summary>
        /// CollectionBase calls this before every add, insert, set and remove, so a null item
        /// raises ArgumentNullException, Remove(null) included.
        /// </summary>
        protected override void OnValidate(object value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value", "Value can not be null");
            }
        }

        /// <summary>
        /// Duplicates are not checked, so two Columns with the same Code can both be stored, and
        /// the lookups return the first one.
        /// </summary>
        public int Add(Column aItem)
        {
            return List.Add(aItem);
        }

        public void AddRange(ColumnCollection aCollection)
        {
            foreach (Column item in aCollection)
            {
                List.Add(item);
            }
        }

        public bool Contains(Column aItem)
        {
            foreach (Column item in List)
            {
                if (item.Code == aItem.Code) { return true; }
            }
            return false;
        }

        public Column FindColumn(Column aColumn)
        {
            foreach (Column item in List)
            {
                if (item.Code == aColumn.Code) { return item; }
            }
            return null;
        }

        /// <summary>
        /// Linear search over the list; returns null when no Column has the code.
        /// </summary>
        public Column FindColumn(ColumnCode aCode)
        {
            foreach (Column item in List)
            {
                if (item.Code == aCode) { return item; }
            }
            return null;
        }

        public bool HasColumnID(Column aColumn)
        {
            foreach (Column item in List)
            {
                if (item.Code == aColumn.Code) { return true; }
            }
            return false;
        }

        public void Insert(int aIndex, Column aItem)
        {
            List.Insert(aIndex, aItem);
        }

        /// <summary>
        /// IndexOf and Remove compare by reference, since Column does not override Equals, so a
        /// different Column with an equal Code is not found.
        /// </summary>
        public int IndexOf(Column aItem)
        {
            return List.IndexOf(aItem);
        }

        public void Remove(Column aItem)
        {
            List.Remove(aItem);
        }

        public Column this[int aIndex]
        {
            get { return (Column)List[aIndex]; }
            set { List[aIndex] = value; }
        }
    }
    #endregion
}
