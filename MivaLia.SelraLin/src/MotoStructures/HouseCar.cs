/*
 * Vehicle type derived from BaseCar. Both constructors set Kind to KindCode.HouseCar, and the
 * one-argument constructor also stores an optional door count.
 */
using MivaLia.SelraLin.Advertisements;

using System;
using System.Web.Services;
using System.Xml.Serialization;

namespace MivaLia.SelraLin.MotoStructures
{
    /// <summary>
	/// Třída objektu Obytný vůz
	/// </summary>
	[Serializable()]
    public class HouseCar : BaseCar
    {
        //Atributy
        private uint? mCountOfDoors = null;

        public HouseCar(uint? aCountOfDoors)
        {
            Kind = new Kind(KindCode.HouseCar);
            // Assigns through the property so the setter's check runs; a null argument is stored
            // as null.
            this.CountOfDoors = aCountOfDoors;
        }

        /// <summary>
        /// Sets only Kind and leaves CountOfDoors null, meaning no count is given.
        /// </summary>
        public HouseCar()
        {
            Kind = new Kind(KindCode.HouseCar);
        }

        public uint? CountOfDoors
        {
            get { return mCountOfDoors; }
            set { 
                if((value.HasValue)&&(value < 0)) throw new MivaLiaLogicException("Počet dveří musí být celé kladné číslo!");
                mCountOfDoors = value; 
            }
        }
    }
}
