/*
 * Wraps the "U_DBVERSION" command, which sends a single version string of declared size 10. It has
 * only the connection-parameters constructor, so it cannot join a caller's transaction context.
 */
using System;

using Alvilix.Data;

namespace Alvilix.ECDatabase
{
	#region DbU_DBVERSION class
	sealed internal class DbU_DBVERSION : DBECCommand
	{
		// generated constructors
		public DbU_DBVERSION (DBDataConnectionParameters aConnectionParameters)
			: base (aConnectionParameters)
		{
		}
		// ancestor overrides

		protected override void InitializeParameters ()
		{
			//{{__AUTO_GENERATED_CODE__
			this.dbCommand.CommandText = "U_DBVERSION";
			// Uses the three-argument Add overload, which passes no ParameterDirection, unlike the
			// commands that state Input explicitly.
			this.dbCommand.Parameters.Add ("VERSION", DBDataType.String, 10);
			
		}
			// }}__AUTO_GENERATED_CODE__
		public string VERSION { set { this ["VERSION"] = value; } }
	}
	#endregion
}
