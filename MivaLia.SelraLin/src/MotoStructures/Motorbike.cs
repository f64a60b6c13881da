/*
 * Derives from Vehicle and adds no members; its constructor only sets Kind to KindCode.Motorbike.
 */
using MivaLia.SelraLin.Advertisements;

using System;
using System.Xml.Serialization;
using System.Web.Services;

namespace MivaLia.SelraLin.MotoStructures
{
    /// <summary>
	/// Třída objektu Motorbike
	/// </summary>
	[Serializable()]
    public class Motorbike : Vehicle
    {
        public Motorbike()
        {
            Kind = new Kind(KindCode.Motorbike);
        }
    }
}
