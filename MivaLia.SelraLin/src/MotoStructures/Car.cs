/*
 * Passenger car built on BaseCar: both constructors set Kind from KindCode.Car, and one also takes
 * an optional door count that otherwise stays null. Everything else comes from Vehicle.
 */
using System;

namespace MivaLia.SelraLin.MotoStructures
{
	/// <summary>
	/// Informace o automobilu
	/// </summary>
	[Serializable]
	public class Car : BaseCar 
	{ 
		private uint? mCountOfDoors = null;


		public Car(uint? aCountOfDoors) : base()
		{
			Kind = new Advertisements.Kind(KindCode.Car);
			mCountOfDoors = aCountOfDoors;
		}

		public Car() : base()
		{
			Kind = new Advertisements.Kind(KindCode.Car);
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
