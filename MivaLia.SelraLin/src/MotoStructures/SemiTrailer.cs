/*
 * Semitrailer built on BaseCar: both constructors set Kind from KindCode.SemiTrailer, and one also
 * stores an optional Tonnage and TotalWeight, which otherwise stay null. The remaining attributes
 * come from Vehicle.
 */
using System;

namespace MivaLia.SelraLin.MotoStructures
{
	/// <summary>
	/// Popisuje poloprivěs
	/// </summary>
	[Serializable]
	public class SemiTrailer : BaseCar
	{
		private uint? mTonnage = null;
		private uint? mTotalWeight = null;

		/// <summary>
		/// Tonnage comes first, then total weight; both are uint?, so swapped arguments still
		/// compile.
		/// </summary>
		public SemiTrailer(uint? aTonnage, uint? aTotalWeight) : base()
		{
			Kind = new Advertisements.Kind(KindCode.SemiTrailer);
			mTonnage = aTonnage;
			mTotalWeight = aTotalWeight;
		}

		public SemiTrailer() : base()
		{
			Kind = new Advertisements.Kind(KindCode.SemiTrailer);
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
