using System;
using System.Web.Services;
using System.Xml.Serialization;

namespace MivaLia.SelraLin.MotoStructures
{
    /// <summary>
	/// Třída výkonu motoru
	/// </summary>
    [Serializable]
	public class PowerEngine
	{
		/// <summary>
		/// Kilowatts and PS are stored independently, with no conversion between them, and either
		/// or both may be null.
		/// </summary>
		private uint? mValueKw = null;
        private uint? mValuePs = null;

        public PowerEngine(uint? aValueKw, uint? aValuePs)
        {
            ValueKw = aValueKw;
            ValuePs = aValuePs;
        }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor; it leaves both values null.
        /// </summary>
        public PowerEngine()
        {
        }

        /// <summary>
        /// Hodnota motoru v kW
        /// </summary>
        public uint? ValueKw
        {
            get { return mValueKw; }
            set { mValueKw = value; }
        }

        /// <summary>
        /// Hodnota motoru v PS
        /// </summary>
        public uint? ValuePs
        {
            get { return mValuePs; }
            set { mValuePs = value; }
        }

	}
}
