/*
 * Wraps the "N_VIDEO" command, which adds a video entry to a vehicle. The caller sets the vehicle
 * identifier, file name and comment, runs the command, then reads the new record's identifier from
 * the ID output parameter.
 */
using System;

using Alvilix.Data;
using System.Data;

namespace Alvilix.ECDatabase
{
    #region DbN_VIDEO class
    sealed internal class DbN_VIDEO : DBECCommand
    {
        // generated constructors
        public DbN_VIDEO(DBDataConnectionParameters aConnectionParameters)
            : base(aConnectionParameters)
        {
        }
        public DbN_VIDEO(IDBDataSimpleCommandTransactionContext aTransactionContext)
            : base(aTransactionContext)
        {
        }
        // ancestor overrides

        protected override void InitializeParameters()
        {
            //{{__AUTO_GENERATED_CODE__
            this.dbCommand.CommandText = "N_VIDEO";
            this.dbCommand.Parameters.Add("IDVEHICLE", DBDataType.Int32, 0, ParameterDirection.Input);
            // FILENAME and COMMENT are strings declared with size 0, unlike the sized string
            // parameters in the vehicle insert.
            this.dbCommand.Parameters.Add("FILENAME", DBDataType.String, 0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("COMMENT", DBDataType.String, 0, ParameterDirection.Input);
            // The single Output parameter. It holds the new video record's identifier once the
            // command has run.
            this.dbCommand.Parameters.Add("ID", DBDataType.Int32, 0, ParameterDirection.Output);

        }
        // }}__AUTO_GENERATED_CODE__

        public int IDVEHICLE { set { this ["IDVEHICLE"] = value; } }
        public string FILENAME { set { this ["FILENAME"] = value; } }
        public string COMMENT { set { this ["COMMENT"] = value; } }
        /// <summary>
        /// Converts the ID output with Convert.ToInt32. If the value is DBNull, for example when it
        /// is read before execution, it throws InvalidCastException.
        /// </summary>
        public int ID { get { return Convert.ToInt32(this["ID"]); } }
    }
    #endregion
}
