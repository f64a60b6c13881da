/*
 * Holds four untyped objects set only by the four-argument constructor. The properties have no
 * setters, so the contents are fixed after construction and readers cast each value back to its
 * type.
 */
using System;

namespace MivaLia.SelraLin
{
    [Serializable]
    public class UploadBag
    {
        private object mObject1 = null;
        private object mObject2 = null;
        private object mObject3 = null;
        private object mObject4 = null;

        /// <summary>
        /// All four slots stay null.
        /// </summary>
        public UploadBag()
        { }

        /// <summary>
        /// Arguments are stored in order, with aObject1 going to Object1 and so on.
        /// </summary>
        public UploadBag(object aObject1, object aObject2, object aObject3, object aObject4)
        {
            mObject1 = aObject1;
            mObject2 = aObject2;
            mObject3 = aObject3;
            mObject4 = aObject4;
        }

        public object Object1
        {
            get { return mObject1; }
        }

        public object Object2
        {
            get { return mObject2; }
        }

        public object Object3
        {
            get { return mObject3; }
        }

        public object Object4
        {
            get { return mObject4; }
        }
    }
}
