/*
 * Numeric fuel codes, with None (-1) meaning no value. No member is 0, so an unset field holds an
 * unnamed value.
 */
using System;

namespace MivaLia.SelraLin
{
    /// <summary>
    /// The known Fuel codes.
    /// </summary>
    [Serializable]
    public enum FuelCode
	{
        None = -1,
        Benzine = 1,
        CNGAndBenzine = 2,
        Electro = 3,
        Ethanol = 4,
        Hybrid = 5,
        LPGAndBenzine = 6,
        Diesel = 7,
        Hydrogen = 8
	}
}
