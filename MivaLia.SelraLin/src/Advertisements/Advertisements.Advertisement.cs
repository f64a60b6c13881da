/*
 * Models one advertisement, which ties a company and a vehicle to its photos, videos, price,
 * status and a validity flag, plus a list type that holds such advertisements. The list accepts
 * only non-null entries and looks items up by ID with linear scans. IndexOf and Remove go through
 * the underlying list instead, so they match by object identity. Nothing in either type keeps IDs
 * unique or relates the fields to each other.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using MivaLia.SelraLin.MotoStructures;


namespace MivaLia.SelraLin.Advertisements
{
    // Advertisement
    [Serializable()]
    public class Advertisement
    {
        int mID = -1;
        /// <summary>
        /// Both dates take the local clock time at the moment the object is built; the
        /// seven-argument constructor then replaces them with the given values.
        /// </summary>
        DateTime mDate = DateTime.Now;
        DateTime mExportDate = DateTime.Now;
        /// <summary>
        /// Company and vehicle stay null after the parameterless constructor until a caller sets
        /// them.
        /// </summary>
        Company mCompany;
        MivaLia.SelraLin.MotoStructures.Vehicle mVehicle;
        PhotoCollection mPhotos = new PhotoCollection();
        VideoCollection mVideos = new VideoCollection();
        Price mPrice = new Price();
        /// <summary>
        /// Status, price and validity are not constructor parameters, so every new advertisement
        /// starts as Status.New with an empty Price and Valid false.
        /// </summary>
        Status mStatus = Status.New;
        bool mValid;

        public Advertisement(
            Int32 aID,
            DateTime aDate,
            DateTime aExportDate,
            Company aCompany,
            Vehicle aVehicle,
            PhotoCollection aPhotos,
            VideoCollection aVideos
            )
        {
            mID = aID;
            mDate = aDate;
            mExportDate = aExportDate;
            mCompany = aCompany;
            mVehicle = aVehicle;
            mPhotos = aPhotos;
            mVideos = aVideos;
        }

        public Advertisement()
        {
            
        }

        public Int32 ID
        {
            get
            {
                return mID;
            }
            set
            {
                mID = value;
            }
        }

        public DateTime ExportDate
        {
            get
            {
                return mExportDate;
            }
            set
            {
                mExportDate = value;
            }
        }

        public DateTime Date
        {
            get
            {
                return mDate;
            }
            set
            {
                mDate = value;
            }
        }

        public Company Company
        {
            get
            {
                return mCompany;
            }
            set
            {
                mCompany = value;
            }
        }

        public Vehicle Vehicle
        {
            get
            {
                return mVehicle;
            }
            set
            {
                mVehicle = value;
            }
        }

        public PhotoCollection Photos
        {
            get
            {
                return mPhotos;
            }
            set
            {
                mPhotos = value;
            }
        }

        public VideoCollection Videos
        {
            get
            {
                return mVideos;
            }
            set
            {
                mVideos = value;
            }
        }
        
        public Status Status
        {
            get
            {
                return mStatus;
            }
            set
            {
                mStatus = value;
            }
        }

        public Price Price
        {
            get
            {
                return mPrice;
            }
            set
            {
                mPrice = value;
            }
        }

        public bool Valid
        {
            get
            {
                return mValid;
            }
            set
            {
                mValid = value;
            }
        }
    }

    [Serializable()]
    public class AdvertisementCollection : CollectionBase
    {
        /// <summary>
        /// CollectionBase calls this before an item is added, inserted, set through the indexer or
        /// removed, so a null in any of those throws ArgumentNullException and the list never holds
        /// null.
        /// </summary>
        protected override void OnValidate(Object value)
        {
            if (value == null)
                throw new ArgumentNullException("value", "Value can not be null");
        }

        public Advertisement this[Int32 aIndex]
        {
            get
            {
                return (Advertisement)List[aIndex];
            }
            set
            {
                List[aIndex] = value;
            }
        }

        public Int32 Add(Advertisement aItem)
        {
            return List.Add(aItem);
        }

        public void AddRange(AdvertisementCollection aCollection)
        {
            // Items are copied one by one in source order, duplicates included. Passing this same
            // collection makes the enumeration see its own additions, which throws
            // InvalidOperationException.
            foreach (Advertisement lAdvertisement in aCollection)
            {
                List.Add(lAdvertisement);
            }
        }

        /// <summary>
        /// Matches on ID, not identity: a separate Advertisement with the same ID counts as
        /// contained, though IndexOf returns -1 for it and Remove throws ArgumentException. aItem
        /// must not be null because its ID is read.
        /// </summary>
        public Boolean Contains(Advertisement aItem)
        {
            foreach (Advertisement lAdvertisement in List)
            {
                if (lAdvertisement.ID == aItem.ID)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first advertisement with the given ID in list order, or null when none
        /// matches; later duplicates are never reached.
        /// </summary>
        public Advertisement FindAdvertisementID(Int32 aID)
        {
            foreach (Advertisement lAdvertisement in List)
            {
                if (lAdvertisement.ID == aID)
                    return lAdvertisement;
            }
            return null;
        }

        public Boolean HasAdvertisementID(Int32 aID)
        {
            foreach (Advertisement lAdvertisement in List)
            {
                if (lAdvertisement.ID == aID)
                    return true;
            }
            return false;
        }
        
        public void Insert(Int32 aIndex, Advertisement aItem)
        {
            List.Insert(aIndex, aItem);
        }

        public Int32 IndexOf(Advertisement aItem)
        {
            return List.IndexOf(aItem);
        }

        /// <summary>
        /// CollectionBase throws ArgumentException when this exact object is not in the list, and
        /// only its first occurrence is removed.
        /// </summary>
        public void Remove(Advertisement aItem)
        {
            List.Remove(aItem);
        }
    }
}
