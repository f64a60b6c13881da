/*
 * Fetches one status record by number: IDSTATUS goes in, and CODE and NAME come back as output
 * parameters. Unlike the lookups beside it, it never sets dbReturnsMultipleRows, so it is built as
 * a single-record call.
 */
using System;
using System.Data;
using Alvilix.Data;

namespace Alvilix.ECDatabase
{
    internal sealed class DbGETSTATUS : DBECCommand
    {
        public DbGETSTATUS(DBDataConnectionParameters aConnectionParameters) : base(aConnectionParameters)
        {
        }

        public DbGETSTATUS(IDBDataSimpleCommandTransactionContext aTransactionContext) : base(aTransactionContext)
        {
        }

        protected override void InitializeParameters()
        {
            dbCommand.CommandText = "GETSTATUS";
            dbCommand.Parameters.Add("IDSTATUS", DBDataType.Int32, 0, ParameterDirection.Input);
            dbCommand.Parameters.Add("CODE", DBDataType.String, 50, ParameterDirection.Output);
            // The declared sizes limit the CODE parameter to 50 characters and the NAME parameter
            // to 100.
            dbCommand.Parameters.Add("NAME", DBDataType.String, 100, ParameterDirection.Output);
        }

        public int IDSTATUS
        {
            set { this["IDSTATUS"] = value; }
        }

        public string CODE
        {
            // For a null or DBNull value Convert.ToString returns an empty string, so an empty
            // CODE can mean that no value was set.
            get { return Convert.ToString(this["CODE"]); }
        }

        public string NAME
        {
            get { return Convert.ToString(this["NAME"]); }
        }
    }
}
