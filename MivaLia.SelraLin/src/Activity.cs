/*
 * Activity bit flags held in a long. Each named value is a separate bit, so values can be
 * combined: Autobazar | Servis gives 0x101 (257). None (0) means no bit is set.
 */
using System;

namespace MivaLia.SelraLin
{
    /// <summary>
	/// The flags for all Activities.
	/// </summary>
	[Serializable]
    [Flags]
	public enum Activity : long
	{
        None = 0,
        Autobazar = 0x0000000000000001,
        Autosalon = 0x0000000000000002,
        Autopujcovna = 0x0000000000000004,
        Motobazar = 0x0000000000000008,
        Motosalon = 0x0000000000000010,
        Agrobazar = 0x0000000000000020,
        Truckbazar = 0x0000000000000040,
        Trucksalon = 0x0000000000000080,
        Servis = 0x0000000000000100,
		LeasingCompany = 0x0000000000000200,
        Vrakoviste = 0x0000000000000400,
	}
}
