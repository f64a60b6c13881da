/*
 * Holds a manufacturer as an ID and a name with plain getters and setters; ID -1 and an empty name
 * mark a manufacturer built with no arguments, and nothing checks either value.
 */
using System;


namespace MivaLia.SelraLin.Advertisements
{
    [Serializable()]
    public class Manufacturer
    {
        private Int32 mID = -1;
        private String mName = String.Empty;

        public Manufacturer()
        {
        }
        public Manufacturer(Int32 aID, String aName)
        {
            mID = aID;
            mName = aName;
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

        public String Name
        {
            get
            {
                return mName;
            }
            set
            {
                mName = value;
            }
        }
    }
}
