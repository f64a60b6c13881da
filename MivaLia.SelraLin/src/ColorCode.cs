/*
 * Numeric color codes, with None (-1) for no color.
 */
using System;

namespace MivaLia.SelraLin
{
    /// <summary>
    /// The known Color codes.
    /// </summary>
    [Serializable]
    public enum ColorCode
	{
        None = -1,

        /// <summary>
        /// Special is 0, so an unset ColorCode field defaults to Special rather than None; None
        /// must be assigned explicitly.
        /// </summary>
        Special = 0,
		White = 1,
		Black = 2,
		Red = 3,
		Purple = 4,
		Brown = 5,
		Blue = 6,
		Orange = 7,
		Pink = 8,
		Gray = 9,
		Wine = 10,
		Green = 11,
		Yellow = 12,
        LightRed = 13,
        LightBrown = 14,
        LightBlue = 15,
        LightGray = 16,
        LightGreen = 17,
        DarkRed = 18,
        DarkBrown = 19,
        DarkBlue = 20,
        DarkGray = 21,
        DarkGreen = 22,
        Gold = 23,
        Silver = 24
	}
}
