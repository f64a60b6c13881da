/*
 * Inserts a company through the N_COMPANY routine. The inputs are names, login fields, address
 * parts, contact data, activities and registration details, and ID is the only output. Every
 * property except ID is write-only, so callers fill the inputs, run the command and only then read
 * ID. The sizes given in InitializeParameters set how long each string parameter is declared to
 * be.
 */
using System;
using System.Data;
using Alvilix.Data;

namespace Alvilix.ECDatabase
{
    internal sealed class DbN_COMPANY : DBECCommand
    {
        public DbN_COMPANY(DBDataConnectionParameters aConnectionParameters) : base(aConnectionParameters)
        {
        }

        public DbN_COMPANY(IDBDataSimpleCommandTransactionContext aTransactionContext) : base(aTransactionContext)
        {
        }

        protected override void InitializeParameters()
        {
            // Each property below addresses its parameter by this exact name, so renaming only one
            // side breaks the link.
            dbCommand.CommandText = "N_COMPANY";
            dbCommand.Parameters.Add("ZLORNAME", DBDataType.String, 100, ParameterDirection.Input);
            dbCommand.Parameters.Add("OWNNAME", DBDataType.String, 100, ParameterDirection.Input);
            // IC is declared Int64, so values beyond the Int32 range fit; the matching property
            // takes a long.
            dbCommand.Parameters.Add("IC", DBDataType.Int64, 0, ParameterDirection.Input);
            dbCommand.Parameters.Add("USERNAME", DBDataType.String, 15, ParameterDirection.Input);
            // PWD is passed on exactly as given, as a string declared at 64 characters; this class
            // applies no transformation to it.
            dbCommand.Parameters.Add("PWD", DBDataType.String, 64, ParameterDirection.Input);
            dbCommand.Parameters.Add("STREET", DBDataType.String, 100, ParameterDirection.Input);
            dbCommand.Parameters.Add("CP", DBDataType.String, 10, ParameterDirection.Input);
            dbCommand.Parameters.Add("CO", DBDataType.String, 10, ParameterDirection.Input);
            // REGION, CITY, TOWN and PSC are integers, so each travels as a number. A PSC typed as
            // 01234 therefore arrives as 1234.
            dbCommand.Parameters.Add("REGION", DBDataType.Int32, 0, ParameterDirection.Input);
            dbCommand.Parameters.Add("CITY", DBDataType.Int32, 0, ParameterDirection.Input);
            dbCommand.Parameters.Add("TOWN", DBDataType.Int32, 0, ParameterDirection.Input);
            dbCommand.Parameters.Add("PSC", DBDataType.Int32, 0, ParameterDirection.Input);
            dbCommand.Parameters.Add("WEB", DBDataType.String, 500, ParameterDirection.Input);
            dbCommand.Parameters.Add("CONTACTPERSON", DBDataType.String, 100, ParameterDirection.Input);
            dbCommand.Parameters.Add("CONTACTPERSONFUNC", DBDataType.String, 50, ParameterDirection.Input);
            dbCommand.Parameters.Add("OTHER", DBDataType.String, 500, ParameterDirection.Input);
            dbCommand.Parameters.Add("PERIODICALCONTACTS", DBDataType.String, 500, ParameterDirection.Input);
            // ACTIVITIES is a 64-bit integer like IC and is passed through unchanged.
            dbCommand.Parameters.Add("ACTIVITIES", DBDataType.Int64, 0, ParameterDirection.Input);
            // REGISTRATIONDATE and IDONSERVER are the only inputs whose properties take nullable
            // value types.
            dbCommand.Parameters.Add("REGISTRATIONDATE", DBDataType.DateTime, 0, ParameterDirection.Input);
            dbCommand.Parameters.Add("IDONSERVER", DBDataType.Int32, 0, ParameterDirection.Input);
            // The only output parameter, readable through the ID property once the command has
            // run.
            dbCommand.Parameters.Add("ID", DBDataType.Int32, 0, ParameterDirection.Output);
        }

        public string ZLORNAME
        {
            set { this["ZLORNAME"] = value; }
        }

        public string OWNNAME
        {
            set { this["OWNNAME"] = value; }
        }

        public long IC
        {
            set { this["IC"] = value; }
        }

        public string USERNAME
        {
            set { this["USERNAME"] = value; }
        }

        public string PWD
        {
            set { this["PWD"] = value; }
        }

        public string STREET
        {
            set { this["STREET"] = value; }
        }

        public string CP
        {
            set { this["CP"] = value; }
        }

        public string CO
        {
            set { this["CO"] = value; }
        }

        public int REGION
        {
            set { this["REGION"] = value; }
        }

        public int CITY
        {
            set { this["CITY"] = value; }
        }

        public int TOWN
        {
            set { this["TOWN"] = value; }
        }

        public int PSC
        {
            set { this["PSC"] = value; }
        }

        public string WEB
        {
            set { this["WEB"] = value; }
        }

        public string CONTACTPERSON
        {
            set { this["CONTACTPERSON"] = value; }
        }

        public string CONTACTPERSONFUNC
        {
            set { this["CONTACTPERSONFUNC"] = value; }
        }

        public string OTHER
        {
            set { this["OTHER"] = value; }
        }

        public string PERIODICALCONTACTS
        {
            set { this["PERIODICALCONTACTS"] = value; }
        }

        public long ACTIVITIES
        {
            set { this["ACTIVITIES"] = value; }
        }

        public DateTime? REGISTRATIONDATE
        {
            // A DateTime? without a value boxes to a null reference, so the indexer receives null
            // rather than a default date.
            set { this["REGISTRATIONDATE"] = value; }
        }

        public int? IDONSERVER
        {
            // As with REGISTRATIONDATE, null reaches the indexer as a null reference, whereas 0 is
            // sent as a real value.
            set { this["IDONSERVER"] = value; }
        }

        public int ID
        {
            // Convert.ToInt32 returns 0 for a null reference but throws InvalidCastException for
            // DBNull. Reading ID before it has been filled therefore yields 0 or fails, depending
            // on what the indexer holds.
            get { return Convert.ToInt32(this["ID"]); }
        }
    }
}
