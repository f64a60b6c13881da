/*
 * Region adds no members of its own; each constructor passes its arguments unchanged to
 * BaseCodeItem.
 */
using System;

namespace MivaLia.SelraLin.Advertisements
{
	[Serializable()]
	public class Region : BaseCodeItem
	{		
		public Region() : base() {}
	  	public Region(int aID) : base(aID) {}
	  	public Region(int aID, String aName) : base(aID, aName) {}
	}
}
