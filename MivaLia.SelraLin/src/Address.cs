/*
 * Holds one postal address as a plain mutable record: three strings for the street and its two
 * house numbers, an integer postal code, and City, Region and Town objects. An instance is either
 * filled by the seven-argument constructor or built empty and then set property by property. No
 * member checks or derives a value, and the class is marked serializable so its fields can be
 * copied as a whole.
 */
using System;

using MivaLia.SelraLin.Advertisements;


namespace MivaLia.SelraLin
{
    [Serializable()]
    public class Address
    {
        string mStreet = string.Empty;
        string mOrientationNumber = string.Empty;
        string mDescriptionNumber = string.Empty;
        /// <summary>
        /// Minus one marks a postal code that has not been set. Because the value is an int,
        /// leading zeros are not kept: a code written as 01234 is stored as 1234.
        /// </summary>
        int mPostalCode = -1;
        /// <summary>
        /// The parameterless constructor keeps these fresh objects, so City, Region and Town are
        /// not null unless a caller passes or sets null.
        /// </summary>
        City mCity = new City();
        Region mRegion = new Region();
        Town mTown = new Town();

        public Address(
            string aStreet,
            string aOrientationNumber,
            string aDescriptionNumber,
            int aPostalCode,
            City aCity,
            Region aRegion,
            Town aTown
            )
        {
            mStreet = aStreet;
            mOrientationNumber = aOrientationNumber;
            mDescriptionNumber = aDescriptionNumber;
            mPostalCode = aPostalCode;
            mCity = aCity;
            mRegion = aRegion;
            mTown = aTown;
        }

        public Address()
        {
            
        }

        public string Street
        {
            get
            {
                return mStreet;
            }
            set
            {
                mStreet = value;
            }
        }

        public string OrientationNumber
        {
            get
            {
                return mOrientationNumber;
            }
            set
            {
                mOrientationNumber = value;
            }
        }

        public string DescriptionNumber
        {
            get
            {
                return mDescriptionNumber;
            }
            set
            {
                mDescriptionNumber = value;
            }
        }

        public int PostalCode
        {
            get
            {
                return mPostalCode;
            }
            set
            {
                mPostalCode = value;
            }
        }

        public City City
        {
            get
            {
                return mCity;
            }
            set
            {
                mCity = value;
            }
        }

        public Region Region
        {
            get
            {
                return mRegion;
            }
            set
            {
                mRegion = value;
            }
        }

        public Town Town
        {
            get
            {
                return mTown;
            }
            set
            {
                mTown = value;
            }
        }
    }
}
