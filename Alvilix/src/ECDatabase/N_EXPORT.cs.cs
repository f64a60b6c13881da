/*
 * Runs the N_EXPORT routine with a single integer input, COUNTOFADVERTISEMENTS, and exposes no
 * outputs, so callers only set that count before execution. It needs no System import, because it
 * never calls Convert.
 */
using System.Data;
using Alvilix.Data;

namespace Alvilix.ECDatabase
{
    internal sealed class DbN_EXPORT : DBECCommand
    {
        public DbN_EXPORT(DBDataConnectionParameters aConnectionParameters) : base(aConnectionParameters)
        {
        }

        public DbN_EXPORT(IDBDataSimpleCommandTransactionContext aTransactionContext) : base(aTransactionContext)
        {
        }

        protected override void InitializeParameters()
        {
            dbCommand.CommandText = "N_EXPORT";
            dbCommand.Parameters.Add("COUNTOFADVERTISEMENTS", DBDataType.Int32, 0, ParameterDirection.Input);
        }

        public int COUNTOFADVERTISEMENTS
        {
            set { this["COUNTOFADVERTISEMENTS"] = value; }
        }
    }
}
