namespace Alvilix.Common
{
    using System;

    /// <summary>
    /// Class for filling combo box
    /// </summary>
    public class ComboBoxItem
    {
        /// <summary>
        /// Value is the key that selection helpers match on.
        /// </summary>
        private int mValue = 0;//value of item
        private String mText = String.Empty;//text of item

        /// <summary>
        /// Initializes a new instance of the <see cref="ComboBoxItem"/> class.
        /// </summary>
        /// <param name="aValue">value.</param>
        /// <param name="aText">text.</param>
        public ComboBoxItem(int aValue, String aText)
        {
            mValue = aValue;
            mText = aText;
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>The value.</value>
        public int Value
        {
            get
            {
                return mValue;
            }
        }

        /// <summary>
        /// Gets the text.
        /// </summary>
        /// <value>The text.</value>
        public string Text
        {
            get
            {
                return mText;
            }
            set
            {
                mText = value;
            }
        }

        /// <summary>
        /// Gets or sets data kept with the item.
        /// </summary>
        public object Tag { get; set; }
 
        /// <summary>
        /// Returns text that represents an item.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The combo box shows this text.
            return mText;
        }

        /// <summary>
        /// Returns equitable.
        /// </summary>
        /// <param name="obj">object</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Equality stays by reference, so selecting by value needs the helpers in ASUtils.
            return base.Equals(obj);
        }

        /// <summary>
        /// Returns hash code of object.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
