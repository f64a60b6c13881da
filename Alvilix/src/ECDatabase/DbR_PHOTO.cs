/*
 * Wraps the "R_PHOTO" command, which takes one photo identifier. The write-only ID property fills
 * the single input parameter before execution.
 */
using Alvilix.Data;
using System.Data;

namespace Alvilix.ECDatabase
{
	#region DbR_PHOTO class
	sealed internal class DbR_PHOTO : DBECCommand
	{
		// generated constructors
		public DbR_PHOTO (DBDataConnectionParameters aConnectionParameters)
			: base (aConnectionParameters)
		{
		}
		public DbR_PHOTO(IDBDataSimpleCommandTransactionContext aTransactionContext)
			: base (aTransactionContext)
		{
		}
		// ancestor overrides

		protected override void InitializeParameters ()
		{
			//{{__AUTO_GENERATED_CODE__
			this.dbCommand.CommandText = "R_PHOTO";
			// ID here is an Input parameter. This differs from the insert commands, where ID is an
			// Output that returns a new identifier.
			this.dbCommand.Parameters.Add ("ID", DBDataType.Int32, 0, ParameterDirection.Input);
        }
			// }}__AUTO_GENERATED_CODE__
		public int ID { set { this ["ID"] = value; } }
	}
	#endregion
}
