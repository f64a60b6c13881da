using System;

namespace MivaLia.SelraLin
{
    /// <summary>
    /// The known Category codes.
    /// </summary>
    [Serializable]
    public enum CategoryCode
	{
        /// <summary>
        /// No member has the value 0, so an unset field is neither None nor a category.
        /// </summary>
        None = -1,
		New = 1,
        SecondHand = 2,
        Veteran = 3
	}
}
