/*
 * Wraps the "U_PASSWORD" command, which sets a new password string for one company identifier.
 * Both inputs are filled through write-only properties before execution, and nothing is read back.
 */
using System;

using Alvilix.Data;
using System.Data;

namespace Alvilix.ECDatabase
{
	#region DbU_PASSWORD class
	sealed internal class DbU_PASSWORD : DBECCommand
	{
		// generated constructors
		public DbU_PASSWORD (DBDataConnectionParameters aConnectionParameters)
			: base (aConnectionParameters)
		{
		}
		public DbU_PASSWORD(IDBDataSimpleCommandTransactionContext aTransactionContext)
			: base (aTransactionContext)
		{
		}
		// ancestor overrides

		protected override void InitializeParameters ()
		{
			//{{__AUTO_GENERATED_CODE__
			this.dbCommand.CommandText = "U_PASSWORD";
			this.dbCommand.Parameters.Add ("IDCOMPANY", DBDataType.Int32, 0, ParameterDirection.Input);
			// NEWPASSWORD is declared as a string of size 64. Whatever string the setter receives
			// is passed on unchanged.
			this.dbCommand.Parameters.Add ("NEWPASSWORD", DBDataType.String, 64, ParameterDirection.Input);
			
		}
			// }}__AUTO_GENERATED_CODE__
		public int? IDCOMPANY { set { this ["IDCOMPANY"] = value; } }
		/// <summary>
		/// Stores the given string as-is. Any processing of the value before this point is up to
		/// the caller.
		/// </summary>
		public string NEWPASSWORD { set { this ["NEWPASSWORD"] = value; } }
	}
	#endregion
}
