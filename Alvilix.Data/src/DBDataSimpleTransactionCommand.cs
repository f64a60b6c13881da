namespace Alvilix.Data
{
  /// <summary>
  /// Use this command to execute transactional stored procedures.
  /// </summary>
  public sealed class DBDataSimpleTransactionCommand : DBDataSimpleCommand
  {
    public DBDataSimpleTransactionCommand(IDBDataConnectionParameters aConnectionParameters) :
      base(aConnectionParameters)
    {
      // This runs after the base constructor. Each execution then needs explicit TransactionBegin
      // and TransactionCommit, or ExecuteWithinTransaction.
      AutoTransaction = false;
    }

    /// <summary>
    /// This command declares no parameters of its own.
    /// </summary>
    protected override void InitializeParameters()
    {
    }
  }
}
