/*
 * Long bit flags that select code lists. Each member from CodeList to Languages holds one bit, and
 * members can be OR-ed to request several lists.
 */
using System;

namespace MivaLia.SelraLin
{
	/// <summary>
	/// The flags for CodeList.
	/// </summary>
	[Serializable]
	[Flags]
	public enum CodeList : long
	{
		None = 0,
		CodeList = 0x00000000000000001,
		Activities = 0x00000000000000002,
		Bodies = 0x00000000000000004,
		Cities = 0x00000000000000008,
		Colors = 0x00000000000000010,
		Countries = 0x00000000000000020,
		Currencies = 0x00000000000000040,
		DistanceUnits = 0x00000000000000080,
		Equipments = 0x00000000000000100,
		FinancingPossibilities = 0x00000000000000200,
		Fuels = 0x00000000000000400,
		Kinds = 0x00000000000000800,
		Manufacturers = 0x00000000000001000,
		Months = 0x00000000000002000,
		EnginePowerUnits = 0x00000000000004000,
		Regions = 0x00000000000008000,
		States = 0x00000000000010000,
		Towns = 0x00000000000020000,
		Languages = 0x00000000000040000,
		/// <summary>
		/// All is 0x7ffff, which sets bits 0 to 18 and equals OR-ing every member from CodeList to
		/// Languages.
		/// </summary>
		All = 0x0000000000007ffff
	}
}
