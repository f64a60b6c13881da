/*
 * Caravan built on BaseCar: both constructors set Kind from KindCode.Caravan, and one also stores
 * an optional door count that otherwise stays null; the remaining attributes come from Vehicle.
 */
using System;

namespace MivaLia.SelraLin.MotoStructures
{
	/// <summary>
	/// Popisuje karavan
	/// </summary>
	[Serializable]
	public class Caravan : BaseCar 
	{
		private uint? mCountOfDoors = null;


		public Caravan(uint? aCountOfDoors) : base()
		{
			Kind = new Advertisements.Kind(KindCode.Caravan);
			mCountOfDoors = aCountOfDoors;
		}

		public Caravan() : base()
		{
			Kind = new Advertisements.Kind(KindCode.Caravan);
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
