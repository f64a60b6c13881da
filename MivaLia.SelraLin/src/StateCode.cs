/*
 * Numeric condition codes, with None (-1) for no value. Members run from 1 to 15 without gaps, and
 * no member is 0, so an unset field holds an unnamed value.
 */
using System;

namespace MivaLia.SelraLin
{
    /// <summary>
    /// The known State codes.
    /// </summary>
    [Serializable]
    public enum StateCode
	{
        None = -1,
        New = 1,
        ExtraOriginal = 2,
        Veteran = 3,
        Crashed = 4,
        Presentation = 5,
        PneuAndSpareParts = 6,
        OneYearOld = 7,
        Excellent = 8,
        VeryGood = 9,
        Good = 10,
        Normal = 11,
        Competent = 12,
        VeryGoodOriginal = 13,
        Accepted = 14,
        Finded = 15
	}
}
