/*
 * Bus built directly on Vehicle: both constructors replace the default Kind with one made from
 * KindCode.Bus, and one also stores an optional door count, which otherwise stays null.
 */
using System;


namespace MivaLia.SelraLin.MotoStructures
{
	/// <summary>
	/// Autobus
	/// </summary>
	[Serializable]
	public class Bus : Vehicle
	{
		private uint? mCountOfDoors = null;


		public Bus(uint? aCountOfDoors) : base()
		{
			Kind = new Advertisements.Kind(KindCode.Bus);
			mCountOfDoors = aCountOfDoors;
		}

		public Bus () : base()
		{
			Kind = new Advertisements.Kind(KindCode.Bus);
		}

		public uint? CountOfDoors
		{
			get { return mCountOfDoors; }
			set 
			{
				if (value < 0)
					throw new MivaLiaLogicException("Počet dveří musí být celé kladné číslo!");

				mCountOfDoors = value; 
			}
		}
	}
}
