/*
 * Month codes whose values 1 to 12 match calendar month numbers, so an int month casts straight to
 * its name. None is -1.
 */
using System;

namespace MivaLia.SelraLin
{
    /// <summary>
    /// The known Month codes.
    /// </summary>
    [Serializable]
    public enum MonthCode
	{
        None = -1,
        January = 1,   
        February = 2,
        March = 3,
        April = 4,
        May = 5,
        June = 6,
        July = 7,
        August = 8,
        September = 9,
        October = 10,
        November = 11,
        December = 12
	}
}
