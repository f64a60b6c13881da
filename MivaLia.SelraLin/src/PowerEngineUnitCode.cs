using System;

namespace MivaLia.SelraLin
{
    /// <summary>
    /// The known PowerEngineUnitCodes codes.
    /// </summary>
    [Serializable]
    public enum PowerEngineUnitCode
	{
        /// <summary>
        /// An unset field holds 0, which is neither None nor a unit.
        /// </summary>
        None = -1,
        kW = 1,
		PS = 2
	}
}
