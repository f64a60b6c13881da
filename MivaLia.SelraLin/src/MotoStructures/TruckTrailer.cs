/*
 * Trailer for trucks and buses, built on BaseCar: both constructors set Kind from
 * KindCode.TruckTrailer, and one also stores an optional Tonnage and TotalWeight, which otherwise
 * stay null. The remaining attributes come from Vehicle.
 */
using System;


namespace MivaLia.SelraLin.MotoStructures
{
	/// <summary>
	/// Popisuje privěs pro nákladní auta a autobusy
	/// </summary>
	[Serializable]
	public class TruckTrailer : BaseCar
	{
		private uint? mTonnage = null;
		private uint? mTotalWeight = null;

		/// <summary>
		/// Tonnage comes first, then total weight; both are uint?, so swapped arguments still
		/// compile.
		/// </summary>
		public TruckTrailer(uint? aTonnage, uint? aTotalWeight) : base()
		{
			Kind = new Advertisements.Kind(KindCode.TruckTrailer);
			mTonnage = aTonnage;
			mTotalWeight = aTotalWeight;
		}

		public TruckTrailer() : base()
		{
			Kind = new Advertisements.Kind(KindCode.TruckTrailer);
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
