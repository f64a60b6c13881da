/*
 * Wraps the "R_PHONES" command, which is keyed by a single company identifier. The nullable
 * IDCOMPANY setter fills that one input parameter before execution.
 */
using Alvilix.Data;
using System.Data;

namespace Alvilix.ECDatabase
{
	#region DbR_PHONES class
	sealed internal class DbR_PHONES : DBECCommand
	{
		// generated constructors
		public DbR_PHONES (DBDataConnectionParameters aConnectionParameters)
			: base (aConnectionParameters)
		{
		}
		public DbR_PHONES(IDBDataSimpleCommandTransactionContext aTransactionContext)
			: base (aTransactionContext)
		{
		}
		// ancestor overrides

		protected override void InitializeParameters ()
		{
			//{{__AUTO_GENERATED_CODE__
			this.dbCommand.CommandText = "R_PHONES";
			// IDCOMPANY is the only parameter. Its setter takes a nullable int, so a null can be
			// stored.
			this.dbCommand.Parameters.Add ("IDCOMPANY", DBDataType.Int32, 0, ParameterDirection.Input);
			
		}
			// }}__AUTO_GENERATED_CODE__
		public int? IDCOMPANY { set { this ["IDCOMPANY"] = value; } }
	}
	#endregion
}
