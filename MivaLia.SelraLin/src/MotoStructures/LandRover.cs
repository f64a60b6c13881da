/*
 * Vehicle type derived from BaseCar whose constructors tag the instance with KindCode.LandRover.
 * The one-argument form also records a nullable door count.
 */
using MivaLia.SelraLin.Advertisements;

using System;
using System.Web.Services;
using System.Xml.Serialization;

namespace MivaLia.SelraLin.MotoStructures
{
    /// <summary>
	/// Třída objektu Terénní vůz
	/// </summary>
	[Serializable()]
    public class LandRover : BaseCar
    {
        //Atributy
        private uint? mCountOfDoors = null;

        public LandRover(uint? aCountOfDoors)
        {
            Kind = new Kind(KindCode.LandRover);
            // Uses the CountOfDoors setter instead of the field, so the value passes its check;
            // null skips the check.
            this.CountOfDoors = aCountOfDoors;
        }

        /// <summary>
        /// Leaves the door count null; only Kind is assigned.
        /// </summary>
        public LandRover()
        {
            Kind = new Kind(KindCode.LandRover);
        }

        public uint? CountOfDoors
        {
            get { return mCountOfDoors; }
            set
            {
                if ((value.HasValue) && (value < 0)) throw new MivaLiaLogicException("Počet dveří musí být celé kladné číslo!");
                mCountOfDoors = value; 
            }
        }
    }

}
