/*
 * Wraps the GETPHOTOSBYVEHICLE routine as a command. Callers set VEHICLE and TOEXPORT, and after
 * execution they read ID, FILENAME, COMMENT and EXPORTED back. Every property reaches its value
 * through the base indexer, keyed by the parameter name registered in InitializeParameters, so
 * both strings must match exactly. The two constructors only forward to DBECCommand, either with
 * connection parameters or with a transaction context.
 */
using System;
using System.Data;
using Alvilix.Data;

namespace Alvilix.ECDatabase
{
    internal sealed class DbGETPHOTOSBYVEHICLE : DBECCommand
    {
        public DbGETPHOTOSBYVEHICLE(DBDataConnectionParameters aConnectionParameters) : base(aConnectionParameters)
        {
        }

        public DbGETPHOTOSBYVEHICLE(IDBDataSimpleCommandTransactionContext aTransactionContext) : base(aTransactionContext)
        {
        }

        protected override void InitializeParameters()
        {
            dbCommand.CommandText = "GETPHOTOSBYVEHICLE";
            dbCommand.Parameters.Add("VEHICLE", DBDataType.Int64, 0, ParameterDirection.Input);
            dbCommand.Parameters.Add("TOEXPORT", DBDataType.Int32, 0, ParameterDirection.Input);
            dbCommand.Parameters.Add("ID", DBDataType.Int32, 0, ParameterDirection.Output);
            dbCommand.Parameters.Add("FILENAME", DBDataType.String, 100, ParameterDirection.Output);
            dbCommand.Parameters.Add("COMMENT", DBDataType.String, 255, ParameterDirection.Output);
            dbCommand.Parameters.Add("EXPORTED", DBDataType.Int32, 0, ParameterDirection.Output);
            // Set only after all parameters exist. This flags a multi-row result, as the other
            // list lookups here do, while GETSTATUS and the N_ inserts leave it unset.
            dbReturnsMultipleRows = true;
        }

        public long VEHICLE
        {
            set { this["VEHICLE"] = value; }
        }

        public bool TOEXPORT
        {
            // Sent as an integer: Convert.ToInt32 turns true into 1 and false into 0.
            set { this["TOEXPORT"] = Convert.ToInt32(value); }
        }

        public int ID
        {
            get { return Convert.ToInt32(this["ID"]); }
        }

        public string FILENAME
        {
            get { return Convert.ToString(this["FILENAME"]); }
        }

        public string COMMENT
        {
            get { return Convert.ToString(this["COMMENT"]); }
        }

        public bool EXPORTED
        {
            // Convert.ToBoolean maps any nonzero integer to true, so a stored 2 reads as true just
            // as 1 does.
            get { return Convert.ToBoolean(this["EXPORTED"]); }
        }
    }
}
