using System;

namespace MivaLia.SelraLin.MotoStructures
{
	/// <summary>
	/// Foundation class Car and Truck
	/// </summary>
	[Serializable]
	public abstract class BaseCar : Vehicle
	{
		#region Konstruktory

		/// <summary>
		/// Protected, so it can only be created through a concrete subclass that sets Kind.
		/// </summary>
		protected BaseCar() : base()
		{
		}

		#endregion konstruktory
	}
}
