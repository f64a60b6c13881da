/*
 * Defines a serializable City type that only forwards its constructors to BaseCodeItem.
 */
using System;

namespace MivaLia.SelraLin.Advertisements
{
	[Serializable()]
	public class City : BaseCodeItem
	{		
		public City() : base() {}
	  	public City(int aID) : base(aID) {}
	  	public City(int aID, String aName) : base(aID, aName) {}
	}
}
