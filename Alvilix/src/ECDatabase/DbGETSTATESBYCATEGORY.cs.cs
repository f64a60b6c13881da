/*
 * Looks up the states of one category. The CATEGORY input is set before execution, and ID and NAME
 * are read back afterwards from output parameters of the same names. The constructors only forward
 * to DBECCommand, either with connection parameters or with a transaction context.
 */
using System;
using System.Data;
using Alvilix.Data;

namespace Alvilix.ECDatabase
{
    internal sealed class DbGETSTATESBYCATEGORY : DBECCommand
    {
        public DbGETSTATESBYCATEGORY(DBDataConnectionParameters aConnectionParameters) : base(aConnectionParameters)
        {
        }

        public DbGETSTATESBYCATEGORY(IDBDataSimpleCommandTransactionContext aTransactionContext) : base(aTransactionContext)
        {
        }

        protected override void InitializeParameters()
        {
            dbCommand.CommandText = "GETSTATESBYCATEGORY";
            dbCommand.Parameters.Add("CATEGORY", DBDataType.Int32, 0, ParameterDirection.Input);
            dbCommand.Parameters.Add("ID", DBDataType.Int32, 0, ParameterDirection.Output);
            dbCommand.Parameters.Add("NAME", DBDataType.String, 100, ParameterDirection.Output);
            // Marks GETSTATESBYCATEGORY as a call that yields more than one row.
            dbReturnsMultipleRows = true;
        }

        public int CATEGORY
        {
            set { this["CATEGORY"] = value; }
        }

        public int ID
        {
            // Convert.ToInt32 returns 0 for a null reference, so an unset value reads as 0 there
            // instead of throwing.
            get { return Convert.ToInt32(this["ID"]); }
        }

        public string NAME
        {
            get { return Convert.ToString(this["NAME"]); }
        }
    }
}
