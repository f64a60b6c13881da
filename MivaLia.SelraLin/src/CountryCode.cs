/*
 * Numeric country codes. None (-1) means no value, while Other (0) is a real value and is also the
 * default of an unset field.
 */
using System;

namespace MivaLia.SelraLin
{
    /// <summary>
    /// The known Country codes.
    /// </summary>
    [Serializable]
    public enum CountryCode
	{
        None = -1,
        Other = 0,
        CZ = 1,
        SK = 2,
        FR = 3,
        IT = 4,
        DE = 5,
        AT = 6,
        CH = 7,
        NL = 8,
        LU = 9,
        RU = 10,
        US = 11,
        PL = 12,
        GB = 13,
        HU = 14,
        CA = 15,
        DK = 16,
        UA = 17,
        BE = 18,
        JP = 19,
        ES = 20,
        SE = 21
	}
}
