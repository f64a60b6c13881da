using System;
using System.Collections;

namespace Alvilix.MivaLiaClient
{
    /// <summary>
    /// Class of collection for upload operations
    /// </summary>
    [Serializable]
    public class UploadOperationCollection : CollectionBase
    {
        #region Overrides

        /// <summary>
        /// Validate document in collection
        /// </summary>
        protected override void OnValidate(Object value)
        {
            // Every add, insert, set and remove goes through List, so it passes through this
            // check. Only null is rejected; the element type is not checked, so the typed loops
            // below assume every entry is an UploadOperation.
            if (value == null)
            {
                throw new ArgumentNullException("value", @"Value can not be null");
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Add upload operationto collection
        /// </summary>
        public int Add(UploadOperation aItem)
        {
            return List.Add(aItem);
        }

        /// <summary>
        /// Add range of upload operations to collection
        /// </summary>
        public void AddRange(UploadOperationCollection aCollection)
        {
            // Passing this same collection throws, because adding while enumerating invalidates
            // the enumerator. Passing null also throws.
            foreach (UploadOperation item in aCollection)
            {
                List.Add(item);
            }
        }

        /// <summary>
        /// Check if collection contains upload operation
        /// </summary>
        public bool Contains(UploadOperation aItem)
        {
            // UploadOperation does not override Equals, so matching here and in IndexOf and Remove
            // is by reference.
            return List.Contains(aItem);
        }

        /// <summary>
        /// Method to find upload operation in collection by its ID
        /// </summary>
        public UploadOperation FindUploadOperationID(int aID)
        {
            // Returns the first match, or null if none matches. Several text-only operations can
            // share ID 0, so later ones are never returned.
            foreach (UploadOperation uploadOperation in List)
            {
                if (uploadOperation.ID == aID)
                {
                    return uploadOperation;
                }
            }

            return null;
        }

        /// <summary>
        /// Method to check if collection contains entry with required ID
        /// </summary>
        public bool HasUploadOperationID(int aID)
        {
            foreach (UploadOperation uploadOperation in List)
            {
                if (uploadOperation.ID == aID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Insert upload operation to collection
        /// </summary>
        public void Insert(int aIndex, UploadOperation aItem)
        {
            // aIndex must be between 0 and Count inclusive.
            List.Insert(aIndex, aItem);
        }

        /// <summary>
        /// Get upload operation index from collection
        /// </summary>
        public int IndexOf(UploadOperation aItem)
        {
            return List.IndexOf(aItem);
        }

        /// <summary>
        /// Remove upload operation from collection
        /// </summary>
        public void Remove(UploadOperation aItem)
        {
            // Throws when the item is not in the collection, rather than doing nothing.
            List.Remove(aItem);
        }

        /// <summary>
        /// Indexer - get upload operation from collection
        /// </summary>
        public UploadOperation this[int aIndex]
        {
            // An index outside 0 to Count-1 throws. The setter also rejects null through
            // OnValidate.
            get { return ((UploadOperation)(List[aIndex])); }
            set { List[aIndex] = value; }
        }

        #endregion
    }
}
