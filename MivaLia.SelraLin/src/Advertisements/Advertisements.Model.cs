/*
 * Holds a model as an ID and a name, nothing more; the parameterless constructor leaves ID -1 and
 * an empty name, and the setters store any value unchecked.
 */
using System;


namespace MivaLia.SelraLin.Advertisements
{
    [Serializable()]
    public class Model
    {
        private Int32 mID = -1;
        private String mName = String.Empty;

        public Model()
        {
        }
        public Model(Int32 aID, String aName)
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
