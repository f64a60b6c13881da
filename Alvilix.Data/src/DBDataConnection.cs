/*
 * Wraps a Firebird, SQL Server or Oracle native connection behind DbConnection, with the platform
 * fixed at construction. Members that IDbConnection has go through the shared Interface reference.
 * DataSource, ServerVersion and GetSchema are not on IDbConnection, so they switch on the platform
 * and use the typed field. Open, Close and BeginTransaction pass native errors through
 * DBNativeExceptionTranslator, and commands and transactions created here are bound to this
 * connection and reach its native connection through the context.
 */
namespace Alvilix.Data
{
    using FirebirdSql.Data.FirebirdClient;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using System.Data.OracleClient;
    using System.Data.SqlClient;

    [ToolboxItem(false)]
    public sealed class DBDataConnection : DbConnection
    {
        /// <summary>
        /// Fixed for the object's lifetime; DBDataCommand reads it to choose its native command
        /// type.
        /// </summary>
        private DBDataPlatform platform;
        /// <summary>
        /// A struct, so its fields are set in place here while the Context property and
        /// BeginTransaction hand out copies; the copies refer to the same native connection
        /// objects.
        /// </summary>
        private DBConnectionContext context;

        public DBDataConnection(DBDataPlatform aPlatform)
        {
            this.platform = aPlatform;
            this.CreateConnectionContext();
        }

        /// <summary>
        /// The context must exist before ConnectionString is assigned, since the setter forwards to
        /// the native connection.
        /// </summary>
        public DBDataConnection(IDBDataConnectionParameters aParameters)
        {
            this.platform = aParameters.Platform;
            this.CreateConnectionContext();
            this.ConnectionString = aParameters.ConnectionString;
        }

        /// <summary>
        /// Creates one native connection for a known platform and points Interface at it; an
        /// unknown platform leaves every field null.
        /// </summary>
        private void CreateConnectionContext()
        {
            switch (this.platform)
            {
                default:
                    return;

                case DBDataPlatform.Firebird:
                    this.context.Firebird = new FbConnection();
                    this.context.Interface = this.context.Firebird;
                    return;

                case DBDataPlatform.MSSQL:
                    this.context.MSSQL = new SqlConnection();
                    this.context.Interface = this.context.MSSQL;
                    return;

                case DBDataPlatform.Oracle:
                    this.context.Oracle = new OracleConnection();
                    this.context.Interface = this.context.Oracle;
                    return;
            }
        }

        /// <summary>
        /// Disposes the native connection this object created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.context.Interface.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lets DbConnection.BeginTransaction reach the typed overload.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return this.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new DBDataCommand(this);
        }

        public DBDataTransaction BeginTransaction()
        {
            try
            {
                return this.BeginTransaction(IsolationLevel.Unspecified);
            }
            catch (Exception exception)
            {
                throw DBNativeExceptionTranslator.Translate(this.platform, exception);
            }
        }

        /// <summary>
        /// DBDataTransaction receives this connection and a copy of its context, from which it can
        /// reach the native connection.
        /// </summary>
        public DBDataTransaction BeginTransaction(IsolationLevel aLevel)
        {
            try
            {
                return new DBDataTransaction(this, aLevel, this.context);
            }
            catch (Exception exception)
            {
                throw DBNativeExceptionTranslator.Translate(this.platform, exception);
            }
        }

        public override void ChangeDatabase(string databaseName)
        {
            this.context.Interface.ChangeDatabase(databaseName);
        }

        public DBDataCommand CreateCommand()
        {
            return new DBDataCommand(this);
        }

        public override void Close()
        {
            try
            {
                this.context.Interface.Close();
            }
            catch (Exception exception)
            {
                throw DBNativeExceptionTranslator.Translate(this.platform, exception);
            }
        }

        public override string ConnectionString
        {
            get
            {
                return this.context.Interface.ConnectionString;
            }
            set
            {
                this.context.Interface.ConnectionString = value;
            }
        }

        /// <summary>
        /// DataSource is not part of IDbConnection, hence the typed switch; an unknown platform
        /// yields null.
        /// </summary>
        public override string DataSource
        {
            get
            {
                switch (this.platform)
                {
                    case DBDataPlatform.Firebird:
                        return this.context.Firebird.DataSource;

                    case DBDataPlatform.MSSQL:
                        return this.context.MSSQL.DataSource;

                    case DBDataPlatform.Oracle:
                        return this.context.Oracle.DataSource;
                }
                return null;
            }
        }

        public override string Database
        {
            get
            {
                return this.context.Interface.Database;
            }
        }

        /// <summary>
        /// Returns a copy of the struct, so assigning fields on the result would not change this
        /// connection. DBDataCommand reads its typed fields to bind native commands.
        /// </summary>
        internal DBConnectionContext Context
        {
            get
            {
                return this.context;
            }
        }

        /// <summary>
        /// The GetSchema overloads are DbConnection members, so each platform's typed connection is
        /// called; otherwise the base implementation runs.
        /// </summary>
        public override DataTable GetSchema()
        {
            switch (this.platform)
            {
                case DBDataPlatform.Firebird:
                    return this.context.Firebird.GetSchema();

                case DBDataPlatform.MSSQL:
                    return this.context.MSSQL.GetSchema();

                case DBDataPlatform.Oracle:
                    return this.context.Oracle.GetSchema();
            }
            return base.GetSchema();
        }

        public override DataTable GetSchema(string collectionName)
        {
            switch (this.platform)
            {
                case DBDataPlatform.Firebird:
                    return this.context.Firebird.GetSchema(collectionName);

                case DBDataPlatform.MSSQL:
                    return this.context.MSSQL.GetSchema(collectionName);

                case DBDataPlatform.Oracle:
                    return this.context.Oracle.GetSchema(collectionName);
            }
            return base.GetSchema(collectionName);
        }

        public override DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            switch (this.platform)
            {
                case DBDataPlatform.Firebird:
                    return this.context.Firebird.GetSchema(collectionName, restrictionValues);

                case DBDataPlatform.MSSQL:
                    return this.context.MSSQL.GetSchema(collectionName, restrictionValues);

                case DBDataPlatform.Oracle:
                    return this.context.Oracle.GetSchema(collectionName, restrictionValues);
            }
            return base.GetSchema(collectionName, restrictionValues);
        }

        public override void Open()
        {
            try
            {
                this.context.Interface.Open();
            }
            catch (Exception exception)
            {
                throw DBNativeExceptionTranslator.Translate(this.platform, exception);
            }
        }

        public DBDataPlatform Platform
        {
            get
            {
                return this.platform;
            }
        }

        public override string ServerVersion
        {
            get
            {
                switch (this.platform)
                {
                    case DBDataPlatform.Firebird:
                        return this.context.Firebird.ServerVersion;

                    case DBDataPlatform.MSSQL:
                        return this.context.MSSQL.ServerVersion;

                    case DBDataPlatform.Oracle:
                        return this.context.Oracle.ServerVersion;
                }
                return null;
            }
        }

        /// <summary>
        /// Read straight from the native connection, so it reflects Open and Close done through
        /// this wrapper.
        /// </summary>
        public override ConnectionState State
        {
            get
            {
                return this.context.Interface.State;
            }
        }

        /// <summary>
        /// Only the field matching the platform and Interface are set, both to the same object.
        /// </summary>
        internal struct DBConnectionContext
        {
            public FbConnection Firebird;
            public SqlConnection MSSQL;
            public IDbConnection Interface;
            public OracleConnection Oracle;
        }
    }
}
