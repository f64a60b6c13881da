using System;
using System.Data.Common;
using FirebirdSql.Data.FirebirdClient;
using System.Data.SqlClient;
using System.Data;
using System.Data.OracleClient;

namespace Alvilix.Data
{
  /// <summary>
  /// Represents an DBData transaction.
  /// </summary>
  public sealed class DBDataTransaction : DbTransaction
  {
    /// <summary>
    /// The native transaction starts in the constructor, on the native connection passed in
    /// aContext.
    /// </summary>
    internal DBDataTransaction(DBDataConnection aConnection, IsolationLevel aLevel, DBDataConnection.DBConnectionContext aContext)
    {
      connection = aConnection;
      CreateTransactionContext(aLevel, aContext);
    }

    private void CreateTransactionContext(IsolationLevel aLevel, DBDataConnection.DBConnectionContext aContext)
    {
      // One platform field is set, and Interface points at the same object. For any other platform
      // nothing is started and Interface stays null.
      switch (connection.Platform)
      {
        case DBDataPlatform.Firebird:
          context.Firebird = aContext.Firebird.BeginTransaction(aLevel);
          context.Interface = context.Firebird;
          break;
        case DBDataPlatform.MSSQL:
          context.MSSQL = aContext.MSSQL.BeginTransaction(aLevel);
          context.Interface = context.MSSQL;
          break;
        case DBDataPlatform.Oracle:
          context.Oracle = aContext.Oracle.BeginTransaction(aLevel);
          context.Interface = context.Oracle;
          break;  
        default:
          break;
      };
    }

    #region DbTransaction Implementation

    /// <summary>
    /// Release resource used by the implementation.
    /// </summary>   
    /// <param name="disposing">true if this method is called from Dispose, otherwise false.</param>
    /// <remarks>Although we might try, it is rather harmfull to do any DB access here</remarks>
    protected override void Dispose(bool disposing)
    {
      // Only the native transaction is disposed; the connection stays with its owner.
      if (disposing)
        if (context.Interface != null)
          context.Interface.Dispose();
      base.Dispose(disposing);
    }


    /// <summary>
    /// Gets the connection on which the transaction was performed.
    /// </summary>
    protected override DbConnection DbConnection
    {
      get { return Connection; }
    }


    /// <summary>
    /// Commit the transaction
    /// </summary>
    public override void Commit()
    {
      try
      {
        // Native errors surface as DBDataException, with the native exception kept as
        // InnerException, where its stack trace survives.
        context.Interface.Commit();
      }
      catch (Exception vException)
      {
        throw DBNativeExceptionTranslator.Translate(connection.Platform, vException);
      };
    }

    /// <summary>
    /// Rollback the transaction
    /// </summary>
    public override void Rollback()
    {
      try
      {
        context.Interface.Rollback();
      }
      catch (Exception vException)
      {
        throw DBNativeExceptionTranslator.Translate(connection.Platform, vException);
      };
    }
    #endregion  // DbTransaction Implementation

    #region Properties
    /// <summary>
    /// Gets the DBDataConnection object associated with the transaction
    /// </summary>
    /// <value>The DBDataConnection object associated with the transaction</value>
    public new DBDataConnection Connection
    {
      get { return connection; }
    }
    /// <summary>
    /// Specifies the IsolationLevel for this transaction
    /// </summary>
    public override System.Data.IsolationLevel IsolationLevel
    {
      // The isolation level is read from the native transaction, not stored in this object.
      get { return context.Interface.IsolationLevel; }
    }
    #endregion

    /// <summary>
    /// Internal context is required to operate with
    /// underlying TDP -specific connection and transaction
    /// </summary>
    internal DBTransactionContext Context { get { return context; } }

    /// <summary>
    /// This is a struct, so Context returns a copy. Changing fields of the returned value does not
    /// affect this transaction.
    /// </summary>
    internal struct DBTransactionContext
    {
      public FbTransaction Firebird;
      public SqlTransaction MSSQL;
      public OracleTransaction Oracle;
      public IDbTransaction Interface;
    }

    #region Local (private) variables
    private DBTransactionContext context;
    private DBDataConnection connection;
    #endregion
  }
}
