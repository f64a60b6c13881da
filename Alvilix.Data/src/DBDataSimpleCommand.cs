using System;
using System.Data;

namespace Alvilix.Data
{
  /// <summary>
  /// Abstract class to operate with stored procedures in simple way.
  /// Dispose to close database connection and transaction.
  /// </summary>
  public abstract class DBDataSimpleCommand : IDisposable, IDBDataSimpleCommandTransactionContext
  {
    /// <summary>
    /// Both constructors call this after the command exists, so descendants add their parameters
    /// here. It runs before the body of the derived constructor.
    /// </summary>
    protected abstract void InitializeParameters();

    /// <summary>
    /// Constructs new <strong>DBDataSimpleCommand</strong> and sets up all necessary stuff
    /// </summary>
    public DBDataSimpleCommand()
    {
      // Connection parameters or a transaction context are mandatory, so the parameterless
      // constructor always throws.
      throw new InvalidOperationException("Connection parameters not specified");
    }

    /// <summary>
    /// Constructs new <strong>DBDataSimpleCommand</strong> and sets up all necessary stuff using given connection params.
    /// </summary>
    /// <param name="aConnectionParameters"><strong>IDBDataConnectionParameters</strong> params to set up connection and related stuff</param>
    public DBDataSimpleCommand(IDBDataConnectionParameters aConnectionParameters)
    { 
      // The connection is created but not opened. Only TransactionBegin opens it.
      CreateDbConnection(aConnectionParameters);
      CreateDbCommand();
      //
      InitializeParameters();
    }

    /// <summary>
    /// Constructs new <strong>DBDataSimpleCommand</strong> and sets up all necessary stuff using given transaction context.
    /// </summary>
    /// <param name="aTransactionContext"><strong>IDBDataSimpleCommandTransactionContext</strong> params to set up connection and related stuff</param>
    public DBDataSimpleCommand(IDBDataSimpleCommandTransactionContext aTransactionContext)
    {
      // This command uses the context's connection and never closes or disposes it; Dispose leaves
      // that to the owner.
      transactionContext = aTransactionContext;
      // The context's InternalConnection throws if the context is itself nested, so contexts nest
      // only one level deep.
      dbConnection = transactionContext.InternalConnection;
      CreateDbCommand();
      //
      InitializeParameters();
    }

    private void CheckDBTransactionStarted()
    {
      if (dbCommand.Transaction == null)
        throw new InvalidOperationException("DB Transaction has not started");
    }

    private void CheckDBTransactionNotStarted()
    {
      if (dbCommand.Transaction != null)
        throw new InvalidOperationException("DB Transaction already started");
    }

    private void CheckOuterTransaction()
    {
      if (HasOuterTransaction())
        throw new InvalidOperationException("Operation not allowed within transaction context");
    }

    private void InternalCommandConnectionOpen()
    {
      dbConnection.Open();
    }

    private void InternalCommandTransactionBegin(IsolationLevel aIsolationLevel)
    {
      // With AutoTransaction off, execution uses whatever transaction is already on the command.
      // Nothing here opens the connection.
      if (!autoTransaction)
        return;
      //
      if (HasOuterTransaction())
      {
        // IsolationLevel specified, check that it is identical to what we were given
        if (aIsolationLevel != IsolationLevel.Unspecified)
          if (transactionContext.InternalTransaction.IsolationLevel != aIsolationLevel)
            throw new InvalidOperationException("Outer transaction IsolationLevel differs");
        // Tie up to outer transaction
        dbCommand.Transaction = transactionContext.InternalTransaction;
      }
      else
        TransactionBegin(aIsolationLevel);
    }

    /// <summary>
    /// Under an outer transaction, commit only detaches the command; the owning command commits.
    /// </summary>
    private void InternalCommandTransactionCommit()
    {
      if (!autoTransaction)
        return;
      //
      if (HasOuterTransaction())
        dbCommand.Transaction = null;
      else
        TransactionCommit();
    }

    /// <summary>
    /// Under an outer transaction, rollback only detaches. The outer transaction stays open for its
    /// owner, and the error still propagates.
    /// </summary>
    private void InternalCommandTransactionRollback()
    {
      if (!autoTransaction)
        return;
      //
      if (HasOuterTransaction())
        dbCommand.Transaction = null;
      else
        TransactionRollback();
    }

    /// <summary>
    /// Prepares internal DBDataCommand object for execution.
    /// Can be overridden by the descendant classes to achive custom setting.
    /// </summary>
    protected virtual void CreateDbCommand()
    {
      dbCommand = new DBDataCommand(dbConnection);
      // Execute stored procedure
      dbCommand.CommandType = CommandType.StoredProcedure;
      // 30 sec
      dbCommand.CommandTimeout = 30;
    }

    /// <summary>
    /// Prepares internal DBDataConnection object for execution.
    /// Can be overridden by the descendant classes to achive custom setting.
    /// </summary>
    /// <param name="aConnectionParameters">IDBDataConnectionParameters parameters to set up connection</param>
    protected virtual void CreateDbConnection(IDBDataConnectionParameters aConnectionParameters)
    {
      dbConnection = new DBDataConnection(aConnectionParameters);
    }

    /// <summary>
    /// Executes the current query and returns DataTable.
    /// </summary>
    public DataTable ExecuteDataTable()
    {
      return ExecuteDataTable(IsolationLevel.Unspecified);
    }

    /// <summary>
    /// Executes the current query  and returns DataTable with specified IsolationLevel
    /// </summary>
    public DataTable ExecuteDataTable(IsolationLevel aLevel)
    {
      // The transaction begins outside the try block, so a failed begin triggers no rollback.
      InternalCommandTransactionBegin(aLevel);
      try
      {
        DataTable vTable = new DataTable();
        // FillDataTable closes the reader, including on error, before commit or rollback runs.
        DBUtils.FillDataTable(dbCommand.ExecuteReader(), vTable);
        // Commit also closes the connection, so each auto-transaction call opens and closes it.
        InternalCommandTransactionCommit();
        return vTable;
      }
      catch
      {
        // If the rollback itself throws, that exception replaces the original one.
        InternalCommandTransactionRollback();
        throw;
      }
    }

    /// <summary>
    /// Executes the query and does not return a value.
    /// </summary>
    public void ExecuteNonQuery()
    {
      ExecuteNonQuery(IsolationLevel.Unspecified); 
    }

    /// <summary>
    /// Executes the query and does not return a value with specified IsolationLevel.
    /// </summary>
    public void ExecuteNonQuery(IsolationLevel aLevel)
    {
      InternalCommandTransactionBegin(aLevel);
      try
      {
        dbCommand.ExecuteNonQuery();
        InternalCommandTransactionCommit();
      }
      catch
      {
        InternalCommandTransactionRollback();
        throw;
      }
    }
    
    /// <summary>
    /// Set of commands to run within transaction context; executes default transaction (IsolationLevel.Unspecified)
    /// </summary>
    public void ExecuteWithinTransaction(DBExecuteInsideTransactionMethod aMethod)
    {
      if (aMethod == null)
        throw new ArgumentNullException("Method");
      //
      bool vAutoTransaction = AutoTransaction;
      //
      TransactionBegin();
      //
      AutoTransaction = false;
      //
      try
      {
        // Execute calls made inside aMethod run on the transaction opened above, because
        // AutoTransaction was turned off. Its previous value is restored after this method returns.
        aMethod.Invoke();
        TransactionCommit();
      }
      catch
      {
        TransactionRollback();
        throw;
      }
      finally
      {
        AutoTransaction = vAutoTransaction;
      }
    }

    /// <summary>
    /// Checks if the instance of DBDataSimpleCommand is executed within external transaction context
    /// </summary>
    /// <returns><strong>True</strong> command is within outter transaction context, <strong>False</strong> otherwise</returns>
    public bool HasOuterTransaction()
    {
      return transactionContext != null;
    }

    /// <summary>
    /// Initiates new DB transaction considering all the parameters have been set and options specified.
    /// </summary>
    public void TransactionBegin()
    {
      // The checks run before the connection opens, so a failed check leaves the connection state
      // untouched.
      CheckOuterTransaction();
      CheckDBTransactionNotStarted();
      InternalCommandConnectionOpen();
      dbCommand.Transaction = dbConnection.BeginTransaction();
    }

    /// <summary>
    /// Initiates new DB transaction with required isolation level.
    /// </summary>
    public void TransactionBegin(IsolationLevel aIsolationLevel)
    {
      // Unspecified is routed to the parameterless BeginTransaction instead of being passed on.
      if (aIsolationLevel == IsolationLevel.Unspecified)
        TransactionBegin();
      else
      {
        CheckOuterTransaction();
        CheckDBTransactionNotStarted();
        InternalCommandConnectionOpen();
        dbCommand.Transaction = dbConnection.BeginTransaction(aIsolationLevel);
      }
    }
    
    /// <summary>
    /// Commits all the changes made to the Database and resets options.
    /// </summary>
    public void TransactionCommit()
    {
      CheckOuterTransaction();
      //
      CheckDBTransactionStarted();
      // If Commit throws, Transaction stays set and the connection stays open, so a rollback can
      // still be attempted.
      dbCommand.Transaction.Commit();
      dbCommand.Transaction = null;
      //
      dbConnection.Close();
    }
    
    /// <summary>
    /// Cancels all changes made in the Database and resets options.
    /// </summary>
    public void TransactionRollback()
    {
      CheckOuterTransaction();
      //
      CheckDBTransactionStarted();
      // If Rollback throws, Transaction stays set and the connection stays open.
      dbCommand.Transaction.Rollback();
      dbCommand.Transaction = null;
      //
      dbConnection.Close();
    }


    /// <summary>
    /// Gets or sets value of specified parameter.
    /// </summary>
    public object this[string aParameterName]
    {
      get { return dbCommand.Parameters[aParameterName].Value; }
      set { dbCommand.Parameters[aParameterName].Value = value; }
    }

    /// <summary>
    /// If false, IDBDataSimpleCommand.ExecuteNonQuery and IDBDataSimpleCommand.ExecuteDataTable will not perform transactions.
    /// Useful for explicit transaction control.
    /// By default it is True.
    /// </summary>
    public bool AutoTransaction
    {
      get { return autoTransaction; }
      set
      {
        // The setter is ignored under an outer context. AutoTransaction stays true there, which
        // makes the Execute methods join the outer transaction.
        if (!HasOuterTransaction())
          autoTransaction = value;
      }
    }

    #region IDisposable methods & variables
    
    private bool disposed;

    /// <summary>
    /// Closes the connection if it has been opened.
    /// Disposes all the resources.
    /// </summary>
    /// <remarks>Can decently throw exceptions if called when transaction is still active</remarks>
    public void Dispose()
    {
      // A second call does nothing.
      if (disposed)
        return;

      //
      if (dbCommand != null)
      {
        // The transaction is detached, not committed or rolled back.
        dbCommand.Transaction = null;
        dbCommand.Dispose();
        dbCommand = null;
      }
      //
      if (dbConnection != null)
      {
        // A connection shared from an outer context is left open for its owner.
        if (!HasOuterTransaction())
        {
          if (dbConnection.State != ConnectionState.Closed)
            dbConnection.Close();
          dbConnection.Dispose();
        }
        dbConnection = null;
      }
      //
      disposed = true;
    }
    #endregion

    #region IDBDataSimpleCommandTransactionContext members

    public DBDataTransaction InternalTransaction
    {
      get
      {
        // These getters throw for a nested command, so only the outermost command can serve as a
        // context.
        CheckOuterTransaction();
        return dbCommand.Transaction;
      }
    }

    public DBDataConnection InternalConnection 
    {
      get
      {
        CheckOuterTransaction();
        return dbConnection;
      }
    }

    #endregion
    
    #region Internal variables & methods    
    //
    private bool                          autoTransaction = true;
    private IDBDataSimpleCommandTransactionContext    transactionContext;
    //
    protected DBDataConnection        dbConnection;
    protected DBDataCommand           dbCommand;
    protected bool                    dbReturnsMultipleRows;

    #endregion
  }
}
