/*
 * Lists the towns that belong to one city. The CITY number is the only input, and ID and NAME are
 * read back through outputs of the same names. It mirrors the states-by-category lookup, including
 * the multi-row flag, and differs only in the routine name and the input name.
 */
using System;
using System.Data;
using Alvilix.Data;

namespace Alvilix.ECDatabase
{
    internal sealed class DbGETTOWNSBYCITY : DBECCommand
    {
        public DbGETTOWNSBYCITY(DBDataConnectionParameters aConnectionParameters) : base(aConnectionParameters)
        {
        }

        public DbGETTOWNSBYCITY(IDBDataSimpleCommandTransactionContext aTransactionContext) : base(aTransactionContext)
        {
        }

        protected override void InitializeParameters()
        {
            dbCommand.CommandText = "GETTOWNSBYCITY";
            dbCommand.Parameters.Add("CITY", DBDataType.Int32, 0, ParameterDirection.Input);
            dbCommand.Parameters.Add("ID", DBDataType.Int32, 0, ParameterDirection.Output);
            dbCommand.Parameters.Add("NAME", DBDataType.String, 100, ParameterDirection.Output);
            // Set last, after every parameter exists, which marks this as a multi-row call like
            // the other list lookups.
            dbReturnsMultipleRows = true;
        }

        public int CITY
        {
            set { this["CITY"] = value; }
        }

        public int ID
        {
            get { return Convert.ToInt32(this["ID"]); }
        }

        public string NAME
        {
            get { return Convert.ToString(this["NAME"]); }
        }
    }
}
