/*
 * Pairs an optional reading with its distance unit. The two-argument constructor sets both, and
 * the parameterless one leaves the defaults.
 */
using System;
using System.Web.Services;
using System.Xml.Serialization;

using MivaLia.SelraLin.Advertisements;

namespace MivaLia.SelraLin.MotoStructures
{
    /// <summary>
	/// Třída tachometru
	/// </summary>
    [Serializable]
	public class Tachometer
	{
        /// <summary>
        /// Null means no reading is given.
        /// </summary>
        private uint? mValue = null;
		/// <summary>
		/// Starts as a new DistanceUnit so Unit is non-null after the parameterless constructor;
		/// the other constructor and the setter can still store null.
		/// </summary>
		private DistanceUnit mUnit = new DistanceUnit();

        public Tachometer(uint? aValue, DistanceUnit aUnit)
        {
            Value = aValue;
            Unit = aUnit;
        }

        public Tachometer()
        {
        }

        /// <summary>
		/// Hodnota tachometru
		/// </summary>
        public uint? Value
        {
            get { return mValue; }
            set { mValue = value; }
        }

        /// <summary>
		/// Jednotky tachometru
		/// </summary>
        public DistanceUnit Unit
        {
            get { return mUnit; }
            set { mUnit = value; }
        }

	}
}
