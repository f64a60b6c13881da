/*
 * Wraps the "N_VEHICLE_EQUIPMENT" command, which links one equipment item to one vehicle. Two
 * integer input parameters are set through write-only properties, and there is no output to read
 * back.
 */
using Alvilix.Data;
using System.Data;

namespace Alvilix.ECDatabase
{
	#region DbN_VEHICLE_EQUIPMENT class
	sealed internal class DbN_VEHICLE_EQUIPMENT : DBECCommand
	{
		// generated constructors
		public DbN_VEHICLE_EQUIPMENT (DBDataConnectionParameters aConnectionParameters)
			: base (aConnectionParameters)
		{
		}
		public DbN_VEHICLE_EQUIPMENT(IDBDataSimpleCommandTransactionContext aTransactionContext)
			: base (aTransactionContext)
		{
		}
		// ancestor overrides

		protected override void InitializeParameters ()
		{
			//{{__AUTO_GENERATED_CODE__
			this.dbCommand.CommandText = "N_VEHICLE_EQUIPMENT";
			// Both identifiers are Input. Setting IDVEHICLE and IDEQUIPMENT before execution
			// supplies the two ends of the link.
			this.dbCommand.Parameters.Add ("IDVEHICLE", DBDataType.Int32, 0, ParameterDirection.Input);
			this.dbCommand.Parameters.Add ("IDEQUIPMENT", DBDataType.Int32, 0, ParameterDirection.Input);
			
		}
			// }}__AUTO_GENERATED_CODE__
		public int IDVEHICLE { set { this ["IDVEHICLE"] = value; } }
		public int IDEQUIPMENT { set { this ["IDEQUIPMENT"] = value; } }
	}
	#endregion
}
