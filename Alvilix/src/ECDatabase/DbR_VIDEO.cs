/*
 * Wraps the "R_VIDEO" command, which takes one video identifier. The write-only ID property fills
 * the single input parameter before execution.
 */
using Alvilix.Data;
using System.Data;

namespace Alvilix.ECDatabase
{
	#region DbR_VIDEO class
	sealed internal class DbR_VIDEO : DBECCommand
	{
		// generated constructors
		public DbR_VIDEO (DBDataConnectionParameters aConnectionParameters)
			: base (aConnectionParameters)
		{
		}
		public DbR_VIDEO(IDBDataSimpleCommandTransactionContext aTransactionContext)
			: base (aTransactionContext)
		{
		}
		// ancestor overrides

		protected override void InitializeParameters ()
		{
			//{{__AUTO_GENERATED_CODE__
			this.dbCommand.CommandText = "R_VIDEO";
			// ID is Input here, which is the counterpart of the ID output returned by the N_VIDEO
			// command.
			this.dbCommand.Parameters.Add ("ID", DBDataType.Int32, 0, ParameterDirection.Input);
			
		}
			// }}__AUTO_GENERATED_CODE__
		public int ID { set { this ["ID"] = value; } }
	}
	#endregion
}
