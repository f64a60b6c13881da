/*
 * Wraps the "U_COMPANY" command, which updates one company record. InitializeParameters registers
 * the record identifier and every company field as input parameters. The write-only properties
 * store the caller's values under the same names through the inherited indexer, with no
 * conversion. There are no output parameters, so nothing is read back after execution.
 */
using System;

using Alvilix.Data;
using System.Data;

namespace Alvilix.ECDatabase
{
	#region DbU_COMPANY class
	sealed internal class DbU_COMPANY : DBECCommand
	{
		// generated constructors
		public DbU_COMPANY (DBDataConnectionParameters aConnectionParameters)
			: base (aConnectionParameters)
		{
		}
		public DbU_COMPANY(IDBDataSimpleCommandTransactionContext aTransactionContext)
			: base (aTransactionContext)
		{
		}
		// ancestor overrides

		protected override void InitializeParameters ()
		{
			//{{__AUTO_GENERATED_CODE__
			this.dbCommand.CommandText = "U_COMPANY";
			// ID identifies the company being updated. Its setter accepts a nullable int.
			this.dbCommand.Parameters.Add ("ID", DBDataType.Int32, 0, ParameterDirection.Input);
			this.dbCommand.Parameters.Add ("ZLORNAME", DBDataType.String, 100, ParameterDirection.Input);
			this.dbCommand.Parameters.Add ("OWNNAME", DBDataType.String, 100, ParameterDirection.Input);
			// IC and ACTIVITIES are the Int64 parameters, and their setters take long. All other
			// numeric fields are Int32.
			this.dbCommand.Parameters.Add ("IC", DBDataType.Int64, 0, ParameterDirection.Input);
			this.dbCommand.Parameters.Add ("STREET", DBDataType.String, 100, ParameterDirection.Input);
			// CP and CO are declared as strings of size 10, not as numbers, so values keep any
			// leading zeros or letters as entered.
			this.dbCommand.Parameters.Add ("CP", DBDataType.String, 10, ParameterDirection.Input);
			this.dbCommand.Parameters.Add ("CO", DBDataType.String, 10, ParameterDirection.Input);
			this.dbCommand.Parameters.Add ("REGION", DBDataType.Int32, 0, ParameterDirection.Input);
			this.dbCommand.Parameters.Add ("CITY", DBDataType.Int32, 0, ParameterDirection.Input);
			this.dbCommand.Parameters.Add ("TOWN", DBDataType.Int32, 0, ParameterDirection.Input);
			// REGION, CITY, TOWN and PSC are Int32 parameters. Their setters take plain int, so
			// none of them can be given a null.
			this.dbCommand.Parameters.Add ("PSC", DBDataType.Int32, 0, ParameterDirection.Input);
			// WEB, OTHER and PERIODICALCONTACTS share the largest declared string size, 500.
			this.dbCommand.Parameters.Add ("WEB", DBDataType.String, 500, ParameterDirection.Input);
			this.dbCommand.Parameters.Add ("CONTACTPERSON", DBDataType.String, 100, ParameterDirection.Input);
			this.dbCommand.Parameters.Add ("CONTACTPERSONFUNC", DBDataType.String, 50, ParameterDirection.Input);
			this.dbCommand.Parameters.Add ("OTHER", DBDataType.String, 500, ParameterDirection.Input);
			this.dbCommand.Parameters.Add ("PERIODICALCONTACTS", DBDataType.String, 500, ParameterDirection.Input);
			this.dbCommand.Parameters.Add ("ACTIVITIES", DBDataType.Int64, 0, ParameterDirection.Input);
			// REGISTRATIONDATE is declared DateTime. Its nullable setter allows a null to be
			// stored.
			this.dbCommand.Parameters.Add ("REGISTRATIONDATE", DBDataType.DateTime, 0, ParameterDirection.Input);
			// IDONSERVER is the last parameter. It is a separate identifier from ID and is also
			// set through a nullable int.
			this.dbCommand.Parameters.Add ("IDONSERVER", DBDataType.Int32, 0, ParameterDirection.Input);
			
		}
			// }}__AUTO_GENERATED_CODE__
		public int? ID { set { this ["ID"] = value; } }
		public string ZLORNAME { set { this ["ZLORNAME"] = value; } }
		public string OWNNAME { set { this ["OWNNAME"] = value; } }
		public long IC { set { this ["IC"] = value; } }
		public string STREET { set { this ["STREET"] = value; } }
		public string CP { set { this ["CP"] = value; } }
		public string CO { set { this ["CO"] = value; } }
		public int REGION { set { this ["REGION"] = value; } }
		public int CITY { set { this ["CITY"] = value; } }
		public int TOWN { set { this ["TOWN"] = value; } }
		public int PSC { set { this ["PSC"] = value; } }
		public string WEB { set { this ["WEB"] = value; } }
		public string CONTACTPERSON { set { this ["CONTACTPERSON"] = value; } }
		public string CONTACTPERSONFUNC { set { this ["CONTACTPERSONFUNC"] = value; } }
		public string OTHER { set { this ["OTHER"] = value; } }
		public string PERIODICALCONTACTS { set { this ["PERIODICALCONTACTS"] = value; } }
		public long ACTIVITIES { set { this ["ACTIVITIES"] = value; } }
		/// <summary>
		/// Stores the nullable DateTime unchanged, so a null stays null when it is handed to the
		/// indexer.
		/// </summary>
		public DateTime? REGISTRATIONDATE { set { this ["REGISTRATIONDATE"] = value; } }
		public int? IDONSERVER { set { this ["IDONSERVER"] = value; } }
	}
	#endregion
}
