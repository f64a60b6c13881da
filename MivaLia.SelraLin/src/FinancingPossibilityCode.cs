using System;

namespace MivaLia.SelraLin
{
    /// <summary>
    /// The known FinancingPossibility codes.
    /// </summary>
    [Serializable]
    [Flags]
    public enum FinancingPossibilityCode
	{
        /// <summary>
        /// None is -1, which has all bits set, so it is not the empty set. Leasing |
        /// OvertakingLeasing is 3.
        /// </summary>
        None = -1,
        Leasing = 1, 
        OvertakingLeasing = 2
	}
}
