/*
 * Describes photo files attached to an advertisement, plus a list that holds them. A Photo stores
 * a file name, an export folder fixed at construction, a comment and an ordering number, and
 * derives its full path and a small-image name from the file name. The list rejects nulls, finds
 * photos by ID with linear scans and keeps insertion order regardless of Ord.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace MivaLia.SelraLin.Advertisements
{
    [Serializable()]
    public class Photo
    {
        int mID = -1;
        int mOrd;
        String mFileName = String.Empty;
        String mSmallFileName = String.Empty;
        String mComment = String.Empty;
        /// <summary>
        /// Set only by the five-argument constructor and read-only afterwards; a parameterless
        /// Photo keeps the empty string, so FullFileName is just the file name.
        /// </summary>
        String mExportPhotosPath = String.Empty;

        public Photo(
            Int32 aID,
            String aFileName,
            String aComment,
            Int32 aOrd,
            String aExportPhotosPath
            )
        {
            mID = aID;
            mFileName = aFileName;
            mComment = aComment;
            mOrd = aOrd;
            mExportPhotosPath = aExportPhotosPath;
        }

        public Photo()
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

        public String FileName
        {
            get
            {
                return mFileName;
            }
            set
            {
                mFileName = value;
            }
        }

        public String SmallFileName
        {
            get
            {
                // The replacement is case-sensitive and hits every occurrence: car.jpg gives
                // car_small.jpg, car.JPG is returned unchanged, and a null FileName throws
                // NullReferenceException.
                return FileName.Replace(".jpg", "_small.jpg");
            }
        }

        /// <summary>
        /// Joins the path and name with the system's separator. For example path "C:\exp" and
        /// name "1.jpg" give "C:\exp\1.jpg".
        /// </summary>
        public String FullFileName
        {
            get
            {
                // When FileName is itself a rooted path, Path.Combine returns it alone and the
                // export folder is dropped.
                return System.IO.Path.Combine(mExportPhotosPath, FileName);
            }
        }

        public String ExportPhotosPath
        {
            get
            {
                return mExportPhotosPath;
            }
        }

        public String SmallFullFileName
        {
            get
            {
                // Works on the whole combined path, so a folder whose name contains .jpg is
                // changed too: C:\a.jpg\1.jpg becomes C:\a_small.jpg\1_small.jpg.
                return FullFileName.Replace(".jpg", "_small.jpg");
            }
        }

        public String Comment
        {
            get
            {
                return mComment;
            }
            set
            {
                mComment = value;
            }
        }

        public Int32 Ord
        {
            get
            {
                return mOrd;
            }
            set
            {
                mOrd = value;
            }
        }
    }

    [Serializable()]
    public class PhotoCollection : CollectionBase
    {
        protected override void OnValidate(Object value)
        {
            if (value == null)
                throw new ArgumentNullException("value", "Value can not be null");
        }

        public Photo this[Int32 aIndex]
        {
            get
            {
                return (Photo)List[aIndex];
            }
            set
            {
                List[aIndex] = value;
            }
        }

        public Int32 Add(Photo aItem)
        {
            return List.Add(aItem);
        }

        public void AddRange(PhotoCollection aCollection)
        {
            foreach (Photo lPhoto in aCollection)
            {
                List.Add(lPhoto);
            }
        }

        /// <summary>
        /// Compares IDs, so a different Photo object with the same ID counts as present, even
        /// though IndexOf and Remove, which use object identity, would not find it.
        /// </summary>
        public Boolean Contains(Photo aItem)
        {
            foreach (Photo lPhoto in List)
            {
                if (lPhoto.ID == aItem.ID)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first photo in list order whose ID matches, or null.
        /// </summary>
        public Photo FindPhotoID(Int32 aID)
        {
            foreach (Photo lPhoto in List)
            {
                if (lPhoto.ID == aID)
                    return lPhoto;
            }
            return null;
        }

        public Boolean HasPhotoID(Int32 aID)
        {
            foreach (Photo lPhoto in List)
            {
                if (lPhoto.ID == aID)
                    return true;
            }
            return false;
        }
        
        public void Insert(Int32 aIndex, Photo aItem)
        {
            List.Insert(aIndex, aItem);
        }

        public Int32 IndexOf(Photo aItem)
        {
            return List.IndexOf(aItem);
        }

        public void Remove(Photo aItem)
        {
            List.Remove(aItem);
        }
    }
}
