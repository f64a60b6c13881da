/*
 * Numeric vehicle kind codes. The enum is not flags, so All (8) is a plain value rather than a
 * combination, and no member is 0 or None.
 */
using System;

namespace MivaLia.SelraLin
{
    /// <summary>
    /// The known Kind codes.
    /// </summary>
    [Serializable]
    public enum KindCode
	{
        Car = 1,
        LandRover = 2,
        Motorbike = 3,
        UsefulCar = 4,
        Truck = 5,
        Bus = 6,
        Caravan = 7,
        All = 8,

HouseCar = 9,
Machine = 10,
        CarTrailer = 11,
        TruckTrailer = 12,
        SemiTrailer = 13
	}
}
