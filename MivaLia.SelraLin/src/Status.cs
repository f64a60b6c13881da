using System;

namespace MivaLia.SelraLin
{
    /// <summary>
    /// The known Status.
    /// </summary>
    [Serializable]
    public enum Status
	{
        /// <summary>
        /// Values start at 1, so an unset field (0) matches no status.
        /// </summary>
        SoldOut = 1,
        Deleted = 2,
        Exported = 3,
        New = 4,
        Edited = 5
	}
}
