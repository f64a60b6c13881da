/*
 * Describes video files attached to an advertisement, plus a list that holds them. A Video stores
 * a file name, an export folder fixed at construction, a comment and an ordering number. The list
 * rejects nulls, finds videos by ID with linear scans and keeps insertion order regardless of Ord.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace MivaLia.SelraLin.Advertisements
{
    [Serializable()]
    public class Video
    {
        int mID = -1;
        int mOrd;
        String mFileName = String.Empty;
        String mComment = String.Empty;
        /// <summary>
        /// Has no setter, so it changes only through the five-argument constructor; a parameterless
        /// Video keeps the empty string.
        /// </summary>
        String mExportVideosPath = String.Empty;

        public Video(
            Int32 aID,
            String aFileName,
            String aComment,
            Int32 aOrd,
            String aExportVideosPath
            )
        {
            mID = aID;
            mFileName = aFileName;
            mComment = aComment;
            mOrd = aOrd;
            mExportVideosPath = aExportVideosPath;
        }

        public Video()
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

        public String FullFileName
        {
            get
            {
                // Joins with a literal backslash rather than Path.Combine, whatever the platform:
                // D:\exp and a.mp4 give D:\exp\a.mp4, an empty folder gives \a.mp4, and a folder
                // ending in a backslash gives two in a row.
                return String.Format("{0}\\{1}", mExportVideosPath, FileName);
            }
        }

        public String ExportVideosPath
        {
            get
            {
                return mExportVideosPath;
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
    public class VideoCollection : CollectionBase
    {
        protected override void OnValidate(Object value)
        {
            if (value == null)
                throw new ArgumentNullException("value", "Value can not be null");
        }

        public Video this[Int32 aIndex]
        {
            get
            {
                return (Video)List[aIndex];
            }
            set
            {
                List[aIndex] = value;
            }
        }
        
        public Int32 Add(Video aItem)
        {
            return List.Add(aItem);
        }

        /// <summary>
        /// Copies items in source order, duplicates included; passing the same collection throws
        /// InvalidOperationException because it grows while being enumerated.
        /// </summary>
        public void AddRange(VideoCollection aCollection)
        {
            foreach (Video lVideo in aCollection)
            {
                List.Add(lVideo);
            }
        }

        /// <summary>
        /// Matches on ID, so a different Video object with the same ID is reported as present
        /// although IndexOf gives -1 for it; aItem must not be null.
        /// </summary>
        public Boolean Contains(Video aItem)
        {
            foreach (Video lVideo in List)
            {
                if (lVideo.ID == aItem.ID)
                    return true;
            }
            return false;
        }

        public Video FindVideoID(Int32 aID)
        {
            foreach (Video lVideo in List)
            {
                if (lVideo.ID == aID)
                    return lVideo;
            }
            return null;
        }

        public Boolean HasVideoID(Int32 aID)
        {
            foreach (Video lVideo in List)
            {
                if (lVideo.ID == aID)
                    return true;
            }
            return false;
        }
        
        public void Insert(Int32 aIndex, Video aItem)
        {
            List.Insert(aIndex, aItem);
        }

        public Int32 IndexOf(Video aItem)
        {
            return List.IndexOf(aItem);
        }

        /// <summary>
        /// CollectionBase validates first, so null throws ArgumentNullException, and an object not
        /// in the list throws ArgumentException.
        /// </summary>
        public void Remove(Video aItem)
        {
            List.Remove(aItem);
        }
    }
}
