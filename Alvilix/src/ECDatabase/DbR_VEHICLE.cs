/*
 * Wraps the "R_VEHICLE" command, which takes one vehicle identifier. The write-only ID property
 * fills the single input parameter before execution.
 */
using Alvilix.Data;
using System.Data;

namespace Alvilix.ECDatabase
{
	#region DbR_VEHICLE class
	sealed internal class DbR_VEHICLE : DBECCommand
	{
		// generated constructors
		public DbR_VEHICLE (DBDataConnectionParameters aConnectionParameters)
			: base (aConnectionParameters)
		{
		}
		public DbR_VEHICLE(IDBDataSimpleCommandTransactionContext aTransactionContext)
			: base (aTransactionContext)
		{
		}
		// ancestor overrides

		protected override void InitializeParameters ()
		{
			//{{__AUTO_GENERATED_CODE__
			this.dbCommand.CommandText = "R_VEHICLE";
			// ID is Input and non-nullable, so a caller has to supply a concrete vehicle
			// identifier.
			this.dbCommand.Parameters.Add ("ID", DBDataType.Int32, 0, ParameterDirection.Input);
			
		}
			// }}__AUTO_GENERATED_CODE__
		public int ID { set { this ["ID"] = value; } }
	}
	#endregion
}
