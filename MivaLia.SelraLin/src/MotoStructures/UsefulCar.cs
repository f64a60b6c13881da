/*
 * Vehicle type derived from BaseCar. Both constructors set Kind to KindCode.UsefulCar, and the
 * one-argument form also stores an optional door count.
 */
using MivaLia.SelraLin.Advertisements;

using System;
using System.Xml.Serialization;

namespace MivaLia.SelraLin.MotoStructures
{
    /// <summary>
	/// Třída objektu Užitkový automobil
	/// </summary>
	[Serializable()]
    public class UsefulCar : BaseCar
    {
        //Atributy
        private uint? mCountOfDoors = null;

        public UsefulCar(uint? aCountOfDoors)
        {
            Kind = new Kind(KindCode.UsefulCar);
            // Routes the value through the CountOfDoors setter; a null argument skips the check
            // and is stored.
            this.CountOfDoors = aCountOfDoors;
        }

        /// <summary>
        /// Only Kind is set, so CountOfDoors remains null.
        /// </summary>
        public UsefulCar()
        {
            Kind = new Kind(KindCode.UsefulCar);
        }

        public uint? CountOfDoors
        {
            get { return mCountOfDoors; }
            set {
                if ((value.HasValue) && (value < 0)) throw new MivaLiaLogicException("Počet dveří musí být celé kladné číslo!");
                mCountOfDoors = value; 
            }
        }
    }

}
