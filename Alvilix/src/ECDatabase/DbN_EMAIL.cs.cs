/*
 * Adds an e-mail address to a company through N_EMAIL: COMPANY and EMAIL are written before
 * execution and ID is read afterwards. It has the same shape as the fax and phone commands, but
 * the value is declared at 100 characters instead of 20.
 */
using System;
using System.Data;
using Alvilix.Data;

namespace Alvilix.ECDatabase
{
    internal sealed class DbN_EMAIL : DBECCommand
    {
        public DbN_EMAIL(DBDataConnectionParameters aConnectionParameters) : base(aConnectionParameters)
        {
        }

        public DbN_EMAIL(IDBDataSimpleCommandTransactionContext aTransactionContext) : base(aTransactionContext)
        {
        }

        protected override void InitializeParameters()
        {
            dbCommand.CommandText = "N_EMAIL";
            dbCommand.Parameters.Add("COMPANY", DBDataType.Int32, 0, ParameterDirection.Input);
            dbCommand.Parameters.Add("EMAIL", DBDataType.String, 100, ParameterDirection.Input);
            dbCommand.Parameters.Add("ID", DBDataType.Int32, 0, ParameterDirection.Output);
        }

        public int? COMPANY
        {
            // COMPANY is nullable; when it has no value, a null reference is what reaches the
            // indexer.
            set { this["COMPANY"] = value; }
        }

        public string EMAIL
        {
            set { this["EMAIL"] = value; }
        }

        public int ID
        {
            get { return Convert.ToInt32(this["ID"]); }
        }
    }
}
