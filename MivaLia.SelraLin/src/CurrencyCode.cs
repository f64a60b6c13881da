/*
 * Numeric currency codes, with None (-1) for no value. No member is 0, so an unset field holds an
 * unnamed value.
 */
using System;

namespace MivaLia.SelraLin
{
    /// <summary>
    /// The known Currency codes.
    /// </summary>
    [Serializable]
    public enum CurrencyCode
	{
        None = -1,
		EUR = 1, 
        CZK = 2, 
        CAD = 3,
        GBP = 4,
        PLN = 5,
        RUB = 6,
        SKK = 7,
        UAH = 8,
        USD = 9
	}
}
