/*
 * Vehicle type derived from BaseCar. Constructors set Kind to KindCode.Truck, and the one-argument
 * form also stores an optional tonnage.
 */
using MivaLia.SelraLin.Advertisements;

using System;
using System.Web.Services;
using System.Xml.Serialization;

namespace MivaLia.SelraLin.MotoStructures
{
    /// <summary>
	/// Třída objektu Kamión
	/// </summary>
	[Serializable()]
    public class Truck : BaseCar
    {
        //Atributy
        private uint? mTonnage = null;

        public Truck(uint? aTonnage)
        {
            Kind = new Kind(KindCode.Truck);
            // Assigns via the Tonnage setter, so its check runs; null is stored unchanged.
            this.Tonnage = aTonnage;
        }

        /// <summary>
        /// Leaves Tonnage null; only Kind is set.
        /// </summary>
        public Truck()
        {
            Kind = new Kind(KindCode.Truck);
        }

        public uint? Tonnage
        {
            get { return mTonnage; }
            set { 
                if((value.HasValue)&&(value < 0)) throw new MivaLiaLogicException("Nosnost musí být celé kladné číslo!");
                mTonnage = value; 
            }
        }

    }

}
