/*
 * Records a photo for a vehicle through N_PHOTO: IDVEHICLE, FILENAME and COMMENT go in, and the ID
 * output is read afterwards. Its fields match those that GETPHOTOSBYVEHICLE returns, but here the
 * vehicle is declared Int32, while the lookup takes an Int64.
 */
using System;
using System.Data;
using Alvilix.Data;

namespace Alvilix.ECDatabase
{
    internal sealed class DbN_PHOTO : DBECCommand
    {
        public DbN_PHOTO(DBDataConnectionParameters aConnectionParameters) : base(aConnectionParameters)
        {
        }

        public DbN_PHOTO(IDBDataSimpleCommandTransactionContext aTransactionContext) : base(aTransactionContext)
        {
        }

        protected override void InitializeParameters()
        {
            dbCommand.CommandText = "N_PHOTO";
            dbCommand.Parameters.Add("IDVEHICLE", DBDataType.Int32, 0, ParameterDirection.Input);
            // FILENAME and COMMENT are declared with size 0 here, whereas GETPHOTOSBYVEHICLE gives
            // the same fields sizes of 100 and 255.
            dbCommand.Parameters.Add("FILENAME", DBDataType.String, 0, ParameterDirection.Input);
            dbCommand.Parameters.Add("COMMENT", DBDataType.String, 0, ParameterDirection.Input);
            dbCommand.Parameters.Add("ID", DBDataType.Int32, 0, ParameterDirection.Output);
        }

        public int IDVEHICLE
        {
            set { this["IDVEHICLE"] = value; }
        }

        public string FILENAME
        {
            set { this["FILENAME"] = value; }
        }

        public string COMMENT
        {
            set { this["COMMENT"] = value; }
        }

        public int ID
        {
            get { return Convert.ToInt32(this["ID"]); }
        }
    }
}
