/*
 * Adds a fax number to a company through N_FAX, writing COMPANY and FAX and reading the ID output
 * afterwards. The constructors pass either connection parameters or a transaction context to
 * DBECCommand.
 */
using System;
using System.Data;
using Alvilix.Data;

namespace Alvilix.ECDatabase
{
    internal sealed class DbN_FAX : DBECCommand
    {
        public DbN_FAX(DBDataConnectionParameters aConnectionParameters) : base(aConnectionParameters)
        {
        }

        public DbN_FAX(IDBDataSimpleCommandTransactionContext aTransactionContext) : base(aTransactionContext)
        {
        }

        protected override void InitializeParameters()
        {
            dbCommand.CommandText = "N_FAX";
            dbCommand.Parameters.Add("COMPANY", DBDataType.Int32, 0, ParameterDirection.Input);
            // FAX is text declared at 20 characters, so leading zeros and symbols such as + are
            // kept.
            dbCommand.Parameters.Add("FAX", DBDataType.String, 20, ParameterDirection.Input);
            dbCommand.Parameters.Add("ID", DBDataType.Int32, 0, ParameterDirection.Output);
        }

        public int? COMPANY
        {
            // Nullable like the other COMPANY setters; a missing value arrives at the indexer as
            // null.
            set { this["COMPANY"] = value; }
        }

        public string FAX
        {
            set { this["FAX"] = value; }
        }

        public int ID
        {
            get { return Convert.ToInt32(this["ID"]); }
        }
    }
}
