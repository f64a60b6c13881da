/*
 * Car trailer built on BaseCar: both constructors set Kind from KindCode.CarTrailer, and one also
 * stores an optional Tonnage and TotalWeight. Both are nullable, so null means not given; the rest
 * of the data comes from Vehicle.
 */
using System;

namespace MivaLia.SelraLin.MotoStructures
{
	/// <summary>
	/// Informace o privesu
	/// </summary>
	[Serializable]
	public class CarTrailer : BaseCar 
	{
		private uint? mTonnage = null;
		private uint? mTotalWeight = null;


		/// <summary>
		/// Tonnage comes first, then total weight; both are uint?, so swapped arguments still
		/// compile.
		/// </summary>
		public CarTrailer(uint? aTonnage, uint? aTotalWeight) : base()
		{
			Kind = new Advertisements.Kind(KindCode.CarTrailer);
			mTonnage = aTonnage;
			mTotalWeight = aTotalWeight;
		}

		public CarTrailer() : base()
		{
			Kind = new Advertisements.Kind(KindCode.CarTrailer);
		}

		public uint? Tonnage
		{
			get { return mTonnage; }
			set 
			{ 
				if (value < 0)
					throw new MivaLiaLogicException("Užitná hmotnost musí být celé kladné číslo!");

				mTonnage = value; 
			}
		}

		public uint? TotalWeight
		{
			get { return mTotalWeight; }
			set 
			{
				if (value < 0)
					throw new MivaLiaLogicException("Celková hmotnost musí být celé kladné číslo!");

				mTotalWeight = value; 
			}
		}


	}
}
