using System;

namespace MivaLia.SelraLin
{
    /// <summary>
    /// The known DistanceUnit codes.
    /// </summary>
    [Serializable]
    public enum DistanceUnitCode
	{
        /// <summary>
        /// No member is 0, so an unset field is neither None nor a unit.
        /// </summary>
        None = -1,
        km = 1, 
        mil = 2,
        mth = 3
	}
}
