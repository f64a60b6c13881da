namespace Alvilix.Data
{
    /// <summary>
    /// Database platform of a connection; configuration files name it by its text (e.g. "Firebird").
    /// </summary>
    public enum DBDataPlatform
    {
        Firebird,
        MSSQL,
        Oracle,
    }

    /// <summary>
    /// Platform-independent type of a command parameter.
    /// </summary>
    public enum DBDataType
    {
        Int16,
        Int32,
        Int64,
        String,
        Float,
        Double,
        Decimal,
        DateTime,
        Date,
        Time,
        Binary,
    }

    /// <summary>
    /// Why a database operation failed, as DBNativeExceptionTranslator recognises it.
    /// </summary>
    public enum DBErrorReason
    {
        Unknown,
        InvalidLogin,
        DatabaseNotExists,
        ConnectionError,
        ParameterValueTruncated,
    }

    /// <summary>
    /// The platform and connection string a connection is made from.
    /// </summary>
    public interface IDBDataConnectionParameters
    {
        DBDataPlatform Platform { get; }
        string ConnectionString { get; }
    }

    /// <summary>
    /// The connection and transaction of an outer command that nested commands run in.
    /// </summary>
    public interface IDBDataSimpleCommandTransactionContext
    {
        DBDataTransaction InternalTransaction { get; }
        DBDataConnection InternalConnection { get; }
    }

    /// <summary>
    /// Commands run by DBDataSimpleCommand.ExecuteWithinTransaction inside one transaction.
    /// </summary>
    public delegate void DBExecuteInsideTransactionMethod();
}

namespace Alvilix.Data.Serialization.DatabaseScriptsSchema
{
    /// <summary>
    /// What a DatabaseScriptsUser entry does with its user.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum operationType
    {
        create,
        alter,
        drop,
    }
}
