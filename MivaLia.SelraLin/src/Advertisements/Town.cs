/*
 * Town mirrors City and Region: a serializable BaseCodeItem subtype whose constructors only
 * forward ID and name.
 */
using System;

namespace MivaLia.SelraLin.Advertisements
{
	[Serializable()]
	public class Town : BaseCodeItem
	{		
        public Town() : base() {}
	  	public Town(int aID) : base(aID) {}
	  	public Town(int aID, String aName) : base(aID, aName) {}
	}
}
