/*
 * Wraps the "U_EXPORTCOLUMN" command, which saves one column's order, width and visibility. The
 * three integer fields are stored unchanged, while the VISIBLE flag is converted from bool to a
 * number before it is stored.
 */
using System;

using Alvilix.Data;

namespace Alvilix.ECDatabase
{
	#region DbU_EXPORTCOLUMN class
	sealed internal class DbU_EXPORTCOLUMN : DBECCommand
	{
		// generated constructors
		public DbU_EXPORTCOLUMN (DBDataConnectionParameters aConnectionParameters)
			: base (aConnectionParameters)
		{
		}
		// ancestor overrides

		protected override void InitializeParameters ()
		{
			//{{__AUTO_GENERATED_CODE__
			this.dbCommand.CommandText = "U_EXPORTCOLUMN";
			// All four parameters are added without an explicit direction, through the same
			// overload used by the version update.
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
		public bool VISIBLE { set { this ["VISIBLE"] =Convert.ToInt16 (value); } }
	}
	#endregion
}
