/*
 * Wraps the "U_NORMALCOLUMN" command, which saves one column's order, width and visibility. The
 * integer fields are stored unchanged, while the VISIBLE flag is converted from bool to a number
 * before it is stored.
 */
using System;

using Alvilix.Data;

namespace Alvilix.ECDatabase
{
	#region DbU_NORMALCOLUMN class
	sealed internal class DbU_NORMALCOLUMN : DBECCommand
	{
		// generated constructors
		public DbU_NORMALCOLUMN (DBDataConnectionParameters aConnectionParameters)
			: base (aConnectionParameters)
		{
		}
		// ancestor overrides

		protected override void InitializeParameters ()
		{
			//{{__AUTO_GENERATED_CODE__
			this.dbCommand.CommandText = "U_NORMALCOLUMN";
			// The parameter set and names mirror the export-column update, and only the command
			// text differs.
			this.dbCommand.Parameters.Add ("IDCOLUMN", DBDataType.Int32, 0);
			this.dbCommand.Parameters.Add ("ORD", DBDataType.Int32, 0);
			this.dbCommand.Parameters.Add ("WIDTH", DBDataType.Int32, 0);
			this.dbCommand.Parameters.Add ("VISIBLE", DBDataType.Int32, 0);
			
		}
			// }}__AUTO_GENERATED_CODE__
		public int IDCOLUMN { set { this ["IDCOLUMN"] = value; } }
		public int ORD { set { this ["ORD"] = value; } }
		public int WIDTH { set { this ["WIDTH"] = value; } }
		/// <summary>
		/// Convert.ToInt16 turns true into 1 and false into 0. That number is stored in the
		/// parameter declared Int32.
		/// </summary>
		public bool VISIBLE { set { this ["VISIBLE"] = Convert.ToInt16 (value); } }
	}
	#endregion
}
