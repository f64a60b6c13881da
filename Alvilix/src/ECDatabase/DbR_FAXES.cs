/*
 * Wraps the "R_FAXES" command, which is keyed by a single company identifier. The nullable
 * IDCOMPANY setter fills that one input parameter before execution.
 */
using Alvilix.Data;
using System.Data;

namespace Alvilix.ECDatabase
{
	#region DbR_FAXES class
	sealed internal class DbR_FAXES : DBECCommand
	{
		// generated constructors
		public DbR_FAXES (DBDataConnectionParameters aConnectionParameters)
			: base (aConnectionParameters)
		{
		}
		public DbR_FAXES(IDBDataSimpleCommandTransactionContext aTransactionContext)
			: base (aTransactionContext)
		{
		}
		// ancestor overrides

		protected override void InitializeParameters ()
		{
			//{{__AUTO_GENERATED_CODE__
			this.dbCommand.CommandText = "R_FAXES";
			// IDCOMPANY is the only parameter. Its setter takes a nullable int, so a null can be
			// stored.
			this.dbCommand.Parameters.Add ("IDCOMPANY", DBDataType.Int32, 0, ParameterDirection.Input);
			
		}
			// }}__AUTO_GENERATED_CODE__
		public int? IDCOMPANY { set { this ["IDCOMPANY"] = value; } }
	}
	#endregion
}
