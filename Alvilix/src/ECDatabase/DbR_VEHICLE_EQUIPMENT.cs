/*
 * Wraps the "R_VEHICLE_EQUIPMENT" command, which is keyed by one vehicle identifier. The
 * write-only IDVEHICLE property fills the single input parameter before execution.
 */
using Alvilix.Data;
using System.Data;

namespace Alvilix.ECDatabase
{
	#region DbR_VEHICLE_EQUIPMENT class
	sealed internal class DbR_VEHICLE_EQUIPMENT : DBECCommand
	{
		// generated constructors
		public DbR_VEHICLE_EQUIPMENT (DBDataConnectionParameters aConnectionParameters)
			: base (aConnectionParameters)
		{
		}
		public DbR_VEHICLE_EQUIPMENT(IDBDataSimpleCommandTransactionContext aTransactionContext)
			: base (aTransactionContext)
		{
		}
		// ancestor overrides

		protected override void InitializeParameters ()
		{
			//{{__AUTO_GENERATED_CODE__
			this.dbCommand.CommandText = "R_VEHICLE_EQUIPMENT";
			// Only the vehicle side of the vehicle–equipment link is passed. No equipment
			// identifier is given to this command.
			this.dbCommand.Parameters.Add ("IDVEHICLE", DBDataType.Int32, 0, ParameterDirection.Input);
			
		}
			// }}__AUTO_GENERATED_CODE__
		public int IDVEHICLE { set { this ["IDVEHICLE"] = value; } }
	}
	#endregion
}
