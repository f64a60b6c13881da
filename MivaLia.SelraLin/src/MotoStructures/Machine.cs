/*
 * Derives from Vehicle rather than BaseCar. Its constructors set Kind to KindCode.Machine, and the
 * one-argument form also sets an optional door count.
 */
using MivaLia.SelraLin.Advertisements;

using System;
using System.Xml.Serialization;

namespace MivaLia.SelraLin.MotoStructures
{
    /// <summary>
	/// Třída objektu Stroj
	/// </summary>
	[Serializable()]
    public class Machine : Vehicle
    {
        //Atributy
        private uint? mCountOfDoors = null;

        public Machine(uint? aCountOfDoors)
        {
            Kind = new Kind(KindCode.Machine);
            // Goes through the property setter; null bypasses its check and is kept as null.
            this.CountOfDoors = aCountOfDoors;
        }

        /// <summary>
        /// Sets only Kind, so CountOfDoors stays null.
        /// </summary>
        public Machine()
        {
            Kind = new Kind(KindCode.Machine);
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
