/*
 * Adds a phone number to a company through N_PHONE, writing COMPANY and PHONE and reading ID once
 * the command has run. Apart from the routine name and the value name, it is identical to the fax
 * command, including the 20-character limit.
 */
using System;
using System.Data;
using Alvilix.Data;

namespace Alvilix.ECDatabase
{
    internal sealed class DbN_PHONE : DBECCommand
    {
        public DbN_PHONE(DBDataConnectionParameters aConnectionParameters) : base(aConnectionParameters)
        {
        }

        public DbN_PHONE(IDBDataSimpleCommandTransactionContext aTransactionContext) : base(aTransactionContext)
        {
        }

        protected override void InitializeParameters()
        {
            dbCommand.CommandText = "N_PHONE";
            dbCommand.Parameters.Add("COMPANY", DBDataType.Int32, 0, ParameterDirection.Input);
            // Kept as text rather than a number, so a value such as 0042 keeps its leading zeros.
            dbCommand.Parameters.Add("PHONE", DBDataType.String, 20, ParameterDirection.Input);
            dbCommand.Parameters.Add("ID", DBDataType.Int32, 0, ParameterDirection.Output);
        }

        public int? COMPANY
        {
            set { this["COMPANY"] = value; }
        }

        public string PHONE
        {
            set { this["PHONE"] = value; }
        }

        public int ID
        {
            // Convert.ToInt32 yields 0 for a null reference, so a 0 here can mean that the output
            // was never filled.
            get { return Convert.ToInt32(this["ID"]); }
        }
    }
}
