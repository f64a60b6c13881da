/*
 * Provides a DbCommand that forwards to a Firebird, SQL Server or Oracle native command, chosen
 * from the Platform of its DBDataConnection. The native command is built lazily on first use of
 * the private Context and discarded whenever Connection is replaced. Connection must therefore be
 * set before CommandText, CommandTimeout, CommandType or UpdatedRowSource, and setting it again
 * loses those values. Each execution first binds the native command to the native connection and
 * transaction of the wrappers, then rebuilds the native parameters from Parameters in order;
 * ExecuteNonQuery afterwards copies output values back by position. Failures of Cancel, Prepare,
 * ExecuteNonQuery and ExecuteScalar are passed through DBNativeExceptionTranslator.
 */
namespace Alvilix.Data
{
    using FirebirdSql.Data.FirebirdClient;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using System.Data.OracleClient;
    using System.Data.SqlClient;

    /// <summary>
    /// ToolboxItem(false) keeps the type out of the designer toolbox, and DesignTimeVisible is only
    /// stored here, never forwarded to the native command.
    /// </summary>
    [ToolboxItem(false)]
    public sealed class DBDataCommand : DbCommand
    {
        /// <summary>
        /// The parameter name prefix of each platform, as FormatParameterName puts it before a name.
        /// </summary>
        private const string cFirebirdParameterNamePrefix = "@";
        private const string cMSSQLParameterNamePrefix = "@";
        private const string cOracleParameterNamePrefix = "";
        /// <summary>
        /// Set only through Connection; its Platform decides which native command type
        /// CreateCommandContext builds.
        /// </summary>
        private DBDataConnection connection;
        /// <summary>
        /// Null until Context is first read, and reset to null, with the native command disposed,
        /// when Connection changes to another object.
        /// </summary>
        private DBDataCommand.DBCommandContext context;
        private bool designTimeVisible;
        /// <summary>
        /// Required for every execution, because BeforeCommandExecute reads it through
        /// ValidTransaction, which throws when it is null.
        /// </summary>
        private DBDataTransaction transaction;
        /// <summary>
        /// Created with the command and never replaced; its order defines the positions that
        /// PrepareInputParameters and ReadOutputValues pair up.
        /// </summary>
        private DBDataParameterCollection parameters = new DBDataParameterCollection();

        public DBDataCommand()
        {
        }

        /// <summary>
        /// Goes through the Connection setter; no context exists yet, so nothing is disposed.
        /// </summary>
        public DBDataCommand(DBDataConnection aConnection)
        {
            this.Connection = aConnection;
        }

        private void AfterCommandExecute()
        {
        }

        /// <summary>
        /// Called at the start of each Execute method. Rebinding on every call means a Transaction
        /// replaced between executions is picked up; ValidConnection and ValidTransaction throw
        /// DBDataException if either is missing.
        /// </summary>
        private void BeforeCommandExecute()
        {
            switch (this.ValidConnection.Platform)
            {
                case DBDataPlatform.Firebird:
                    this.Context.Firebird.Connection = this.ValidConnection.Context.Firebird;
                    this.Context.Firebird.Transaction = this.ValidTransaction.Context.Firebird;
                    break;

                case DBDataPlatform.MSSQL:
                    this.Context.MSSQL.Connection = this.ValidConnection.Context.MSSQL;
                    this.Context.MSSQL.Transaction = this.ValidTransaction.Context.MSSQL;
                    break;

                case DBDataPlatform.Oracle:
                    this.Context.Oracle.Connection = this.ValidConnection.Context.Oracle;
                    this.Context.Oracle.Transaction = this.ValidTransaction.Context.Oracle;
                    break;
            }
            // Parameters are rebuilt after binding, so every run sends the current contents of
            // Parameters.
            this.PrepareInputParameters();
        }

        /// <summary>
        /// Reading builds the native command for the connection's platform, so it throws
        /// DBDataException when no Connection is set. Assigning disposes the native command held so
        /// far; assigning null is how Connection discards it.
        /// </summary>
        private DBCommandContext Context
        {
            get
            {
                if (this.context == null)
                {
                    this.CreateCommandContext();
                }
                return this.context;
            }
            set
            {
                if (this.context != null)
                {
                    this.context.Interface.Dispose();
                }
                this.context = value;
            }
        }

        /// <summary>
        /// Fills the typed field for the platform and points Interface at the same object, so typed
        /// and interface access reach one native command. For a platform outside the three cases,
        /// the context keeps every field null.
        /// </summary>
        private void CreateCommandContext()
        {
            this.context = new DBCommandContext();
            switch (this.ValidConnection.Platform)
            {
                default:
                    return;

                case DBDataPlatform.Firebird:
                    this.context.Firebird = new FbCommand();
                    // this.context is already assigned, so reading Context here returns it and
                    // does not recurse.
                    this.context.Interface = this.Context.Firebird;
                    return;

                case DBDataPlatform.MSSQL:
                    this.context.MSSQL = new SqlCommand();
                    this.context.Interface = this.Context.MSSQL;
                    return;

                case DBDataPlatform.Oracle:
                    this.context.Oracle = new OracleCommand();
                    this.context.Interface = this.Context.Oracle;
                    return;
            }
        }

        /// <summary>
        /// Maps DBDataType to FbDbType and copies the other settings of the wrapper parameter
        /// unchanged, with the name formatted. Firebird is the only mapping here with Double and
        /// Binary; an unmapped type throws ArgumentException. For example Int64 becomes BigInt and
        /// DateTime becomes TimeStamp.
        /// </summary>
        private FbParameter CreateParameterFirebird(DBDataParameter aParameter)
        {
            // The initial value only satisfies definite assignment; every case overwrites it or
            // UnsupportedDataType throws.
            FbDbType aDbType = FbDbType.Integer;
            switch (aParameter.DataType)
            {
                case DBDataType.Int16:
                    aDbType = FbDbType.SmallInt;
                    break;

                case DBDataType.Int32:
                    aDbType = FbDbType.Integer;
                    break;

                case DBDataType.Int64:
                    aDbType = FbDbType.BigInt;
                    break;

                case DBDataType.String:
                    aDbType = FbDbType.VarChar;
                    break;

                case DBDataType.Float:
                    aDbType = FbDbType.Float;
                    break;

                case DBDataType.Double:
                    aDbType = FbDbType.Double;
                    break;

                case DBDataType.Decimal:
                    aDbType = FbDbType.Decimal;
                    break;

                case DBDataType.DateTime:
                    aDbType = FbDbType.TimeStamp;
                    break;

                case DBDataType.Date:
                    aDbType = FbDbType.Date;
                    break;

                case DBDataType.Time:
                    aDbType = FbDbType.Time;
                    break;

                case DBDataType.Binary:
                    aDbType = FbDbType.Binary;
                    break;

                default:
                    this.UnsupportedDataType();
                    break;
            }
            FbParameter parameter = new FbParameter(this.FormatParameterName(aParameter.ParameterName), aDbType, aParameter.Size, aParameter.Direction, aParameter.IsNullable, aParameter.Precision, aParameter.Scale, aParameter.SourceColumn, aParameter.SourceVersion, aParameter.Value);
            return parameter;
        }

        /// <summary>
        /// Same scheme for SQL Server. Date, Time and DateTime all become SqlDbType.DateTime, and
        /// String maps to VarChar. Double and Binary have no case, so they throw ArgumentException.
        /// </summary>
        private SqlParameter CreateParameterMSSQL(DBDataParameter aParameter)
        {
            SqlDbType aDbType = SqlDbType.Int;
            switch (aParameter.DataType)
            {
                case DBDataType.Int16:
                    aDbType = SqlDbType.SmallInt;
                    break;

                case DBDataType.Int32:
                    aDbType = SqlDbType.Int;
                    break;

                case DBDataType.Int64:
                    aDbType = SqlDbType.BigInt;
                    break;

                case DBDataType.String:
                    aDbType = SqlDbType.VarChar;
                    break;

                case DBDataType.Float:
                    aDbType = SqlDbType.Float;
                    break;

                case DBDataType.Decimal:
                    aDbType = SqlDbType.Decimal;
                    break;

                case DBDataType.DateTime:
                    aDbType = SqlDbType.DateTime;
                    break;

                case DBDataType.Date:
                    aDbType = SqlDbType.DateTime;
                    break;

                case DBDataType.Time:
                    aDbType = SqlDbType.DateTime;
                    break;

                default:
                    this.UnsupportedDataType();
                    break;
            }
            SqlParameter parameter = new SqlParameter(this.FormatParameterName(aParameter.ParameterName), aDbType, aParameter.Size, aParameter.Direction, aParameter.IsNullable, aParameter.Precision, aParameter.Scale, aParameter.SourceColumn, aParameter.SourceVersion, aParameter.Value);
            return parameter;
        }

        /// <summary>
        /// Same scheme for Oracle, except that precision and scale may be overridden. Int64 becomes
        /// Number with precision 20 and scale 0 whatever the caller gave; 20 digits cover any
        /// Int64, whose largest value has 19. Decimal becomes Number with the caller's precision
        /// and scale.
        /// </summary>
        private OracleParameter CreateParameterOracle(DBDataParameter aParameter)
        {
            OracleType aDbType = OracleType.Int32;
            byte aPrecision = aParameter.Precision;
            byte aScale = aParameter.Scale;
            switch (aParameter.DataType)
            {
                case DBDataType.Int16:
                    aDbType = OracleType.Int16;
                    break;

                case DBDataType.Int32:
                    aDbType = OracleType.Int32;
                    break;

                case DBDataType.Int64:
                    aDbType = OracleType.Number;
                    aScale = 0;
                    aPrecision = 20;
                    break;

                case DBDataType.String:
                    aDbType = OracleType.VarChar;
                    break;

                case DBDataType.Float:
                    aDbType = OracleType.Float;
                    break;

                case DBDataType.Decimal:
                    aDbType = OracleType.Number;
                    break;

                case DBDataType.DateTime:
                    aDbType = OracleType.DateTime;
                    break;

                case DBDataType.Date:
                    aDbType = OracleType.DateTime;
                    break;

                case DBDataType.Time:
                    aDbType = OracleType.DateTime;
                    break;

                default:
                    this.UnsupportedDataType();
                    break;
            }
            OracleParameter parameter = new OracleParameter(this.FormatParameterName(aParameter.ParameterName), aDbType, aParameter.Size, aParameter.Direction, aParameter.IsNullable, aPrecision, aScale, aParameter.SourceColumn, aParameter.SourceVersion, aParameter.Value);
            return parameter;
        }

        private string FormatParameterName(string aParameterName)
        {
            switch (this.ValidConnection.Platform)
            {
                case DBDataPlatform.Firebird:
                    return (cFirebirdParameterNamePrefix + aParameterName);

                case DBDataPlatform.MSSQL:
                    return (cMSSQLParameterNamePrefix + aParameterName);

                case DBDataPlatform.Oracle:
                    return (cOracleParameterNamePrefix + aParameterName);
            }
            return aParameterName;
        }

        /// <summary>
        /// Clearing first matters because this runs before every execution; without it, native
        /// parameters from earlier runs would accumulate. They are added in the order of
        /// Parameters, which ReadOutputValues relies on to match them by index.
        /// </summary>
        private void PrepareInputParameters()
        {
            this.Context.Interface.Parameters.Clear();
            foreach (DBDataParameter parameter in this.Parameters)
            {
                switch (this.ValidConnection.Platform)
                {
                    case DBDataPlatform.Firebird:
                        this.Context.Firebird.Parameters.Add(this.CreateParameterFirebird(parameter));
                        break;

                    case DBDataPlatform.MSSQL:
                        this.Context.MSSQL.Parameters.Add(this.CreateParameterMSSQL(parameter));
                        break;

                    case DBDataPlatform.Oracle:
                        this.Context.Oracle.Parameters.Add(this.CreateParameterOracle(parameter));
                        break;
                }
            }
        }

        /// <summary>
        /// Copies the values of Output, InputOutput and ReturnValue parameters from the native
        /// parameter at the same index, and leaves Input parameters alone. Only ExecuteNonQuery
        /// calls this, so ExecuteScalar and readers leave the values in Parameters unchanged.
        /// </summary>
        private void ReadOutputValues()
        {
            for (int i = 0; i < this.Parameters.Count; i++)
            {
                DbParameter parameter = this.Parameters[i];
                switch (parameter.Direction)
                {
                    case ParameterDirection.Output:
                    case ParameterDirection.InputOutput:
                    case ParameterDirection.ReturnValue:
                        // The cast reaches the integer indexer of IList, pairing wrapper parameter
                        // i with native parameter i.
                        parameter.Value = ((IDataParameter) ((IList) this.Context.Interface.Parameters)[i]).Value;
                        break;
                }
            }
        }

        /// <summary>
        /// Raised from the default case of each mapping, so the message does not say which type or
        /// platform failed.
        /// </summary>
        private void UnsupportedDataType()
        {
            throw new ArgumentException("Unsupported DBDataType");
        }

        /// <summary>
        /// Turns a missing Connection into a DBDataException before any member that needs the
        /// platform goes further.
        /// </summary>
        private DBDataConnection ValidConnection
        {
            get
            {
                if (this.connection == null)
                {
                    throw new DBDataException("Connection must be specified");
                }
                return this.connection;
            }
        }

        /// <summary>
        /// Same guard for Transaction, which BeforeCommandExecute requires even for a plain read.
        /// </summary>
        private DBDataTransaction ValidTransaction
        {
            get
            {
                if (this.transaction == null)
                {
                    throw new DBDataException("Transaction must be specified");
                }
                return this.transaction;
            }
        }

        /// <summary>
        /// Disposes only the native command; Connection, Transaction and Parameters are left to
        /// their owners. Testing the field instead of Context avoids building a native command just
        /// to dispose it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.context != null))
            {
                this.Context.Interface.Dispose();
                this.context = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The new parameter is added to Parameters before it is returned, so callers of
        /// CreateParameter get one that already belongs to this command.
        /// </summary>
        protected override DbParameter CreateDbParameter()
        {
            DbParameter item = new DBDataParameter();
            this.Parameters.Add(item);
            return item;
        }

        /// <summary>
        /// Bridges the DbCommand API to Connection; a connection that is not a DBDataConnection
        /// throws InvalidCastException, and a different one discards the native command.
        /// </summary>
        protected override DbConnection DbConnection
        {
            get
            {
                return this.Connection;
            }
            set
            {
                this.Connection = (DBDataConnection) value;
            }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get
            {
                return this.Parameters;
            }
        }

        /// <summary>
        /// Same bridge for Transaction; the cast rejects other DbTransaction types.
        /// </summary>
        protected override DbTransaction DbTransaction
        {
            get
            {
                return this.Transaction;
            }
            set
            {
                this.Transaction = (DBDataTransaction) value;
            }
        }

        /// <summary>
        /// Reached through DbCommand.ExecuteReader. AfterCommandExecute runs in finally whether or
        /// not the native call throws, and errors from this path are not passed through
        /// DBNativeExceptionTranslator.
        /// </summary>
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            this.BeforeCommandExecute();
            try
            {
                switch (this.ValidConnection.Platform)
                {
                    case DBDataPlatform.Firebird:
                        return this.Context.Firebird.ExecuteReader(behavior);

                    case DBDataPlatform.MSSQL:
                        return this.Context.MSSQL.ExecuteReader(behavior);

                    case DBDataPlatform.Oracle:
                        return this.Context.Oracle.ExecuteReader(behavior);
                }
                return null;
            }
            finally
            {
                this.AfterCommandExecute();
            }
        }

        /// <summary>
        /// Reading Context builds a native command first if none exists, which needs Connection.
        /// </summary>
        public override void Cancel()
        {
            try
            {
                this.Context.Interface.Cancel();
            }
            catch (Exception exception)
            {
                throw DBNativeExceptionTranslator.Translate(this.connection.Platform, exception);
            }
        }

        public override string CommandText
        {
            get
            {
                return this.Context.Interface.CommandText;
            }
            set
            {
                this.Context.Interface.CommandText = value;
            }
        }

        public override int CommandTimeout
        {
            get
            {
                return this.Context.Interface.CommandTimeout;
            }
            set
            {
                this.Context.Interface.CommandTimeout = value;
            }
        }

        public override CommandType CommandType
        {
            get
            {
                return this.Context.Interface.CommandType;
            }
            set
            {
                this.Context.Interface.CommandType = value;
            }
        }

        /// <summary>
        /// Assigning a different object disposes the current native command, so CommandText,
        /// CommandTimeout, CommandType and UpdatedRowSource set earlier fall back to the new native
        /// command's defaults. Assigning the same object keeps them.
        /// </summary>
        public DBDataConnection Connection
        {
            get
            {
                return this.connection;
            }
            set
            {
                if (this.connection != value)
                {
                    this.Context = null;
                }
                this.connection = value;
            }
        }

        public override bool DesignTimeVisible
        {
            get
            {
                return this.designTimeVisible;
            }
            set
            {
                this.designTimeVisible = value;
            }
        }

        /// <summary>
        /// The outer try also covers BeforeCommandExecute, so a missing Transaction surfaces
        /// through DBNativeExceptionTranslator as well. Output values are read only when the native
        /// call succeeds, before finally runs.
        /// </summary>
        public override int ExecuteNonQuery()
        {
            try
            {
                this.BeforeCommandExecute();
                try
                {
                    int num = this.Context.Interface.ExecuteNonQuery();
                    this.ReadOutputValues();
                    return num;
                }
                finally
                {
                    this.AfterCommandExecute();
                }
            }
            catch (Exception exception)
            {
                throw DBNativeExceptionTranslator.Translate(this.connection.Platform, exception);
            }
        }

        /// <summary>
        /// Follows ExecuteNonQuery, but output parameter values are not copied back.
        /// </summary>
        public override object ExecuteScalar()
        {
            try
            {
                this.BeforeCommandExecute();
                try
                {
                    return this.Context.Interface.ExecuteScalar();
                }
                finally
                {
                    this.AfterCommandExecute();
                }
            }
            catch (Exception exception)
            {
                throw DBNativeExceptionTranslator.Translate(this.connection.Platform, exception);
            }
        }

        /// <summary>
        /// Maps a CLR type to the closest DBDataType. Both double and float give Float, and
        /// anything unlisted, null included, falls back to String: typeof(bool) yields String. It
        /// never returns Double, Date, Time or Binary.
        /// </summary>
        public static DBDataType InferDBType(Type aNativeType)
        {
            if (aNativeType == typeof(short))
            {
                return DBDataType.Int16;
            }
            if (aNativeType == typeof(int))
            {
                return DBDataType.Int32;
            }
            if (aNativeType == typeof(long))
            {
                return DBDataType.Int64;
            }
            if (aNativeType == typeof(string))
            {
                return DBDataType.String;
            }
            if ((aNativeType == typeof(double)) || (aNativeType == typeof(float)))
            {
                return DBDataType.Float;
            }
            if (aNativeType == typeof(decimal))
            {
                return DBDataType.Decimal;
            }
            if (aNativeType == typeof(DateTime))
            {
                return DBDataType.DateTime;
            }
            return DBDataType.String;
        }

        public DBDataParameterCollection Parameters
        {
            get
            {
                return this.parameters;
            }
        }

        public override void Prepare()
        {
            try
            {
                this.Context.Interface.Prepare();
            }
            catch (Exception exception)
            {
                throw DBNativeExceptionTranslator.Translate(this.connection.Platform, exception);
            }
        }

        /// <summary>
        /// Only stored; BeforeCommandExecute reads it at each execution and binds its native
        /// transaction.
        /// </summary>
        public DBDataTransaction Transaction
        {
            get
            {
                return this.transaction;
            }
            set
            {
                this.transaction = value;
            }
        }

        public override UpdateRowSource UpdatedRowSource
        {
            get
            {
                return this.Context.Interface.UpdatedRowSource;
            }
            set
            {
                this.Context.Interface.UpdatedRowSource = value;
            }
        }

        /// <summary>
        /// Holds the native command in the typed field for the connection's platform, with
        /// Interface pointing at the same object, while the other typed fields stay null. Typed
        /// fields serve calls that need the native types, such as adding typed parameters;
        /// Interface serves the rest.
        /// </summary>
        internal class DBCommandContext
        {
            public FbCommand Firebird;
            public SqlCommand MSSQL;
            public IDbCommand Interface;
            public OracleCommand Oracle;
        }
    }
}
