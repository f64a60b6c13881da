using System;
using System.Data.Common;
using System.Data;

namespace Alvilix.Data
{
  /// <summary>
  /// Represents a DB data parameter
  /// </summary>
  public sealed class DBDataParameter : DbParameter
  {
    private string    parameterName;
    private object    paramValue;
    private byte      precision;
    private byte      scale;
    private int       size;
    private string    sourceColumn;
    private bool      sourceColumnNullMapping;
    /// <summary>
    /// These defaults, Int32, Input and nullable, match the documented defaults of DataType,
    /// Direction and IsNullable.
    /// </summary>
    private DBDataType  dataType = DBDataType.Int32;
    private ParameterDirection  direction  = ParameterDirection.Input;
    private bool        nullable = true;

    public DBDataParameter()
    {
    }

    public DBDataParameter(string aParameterName, DBDataType aDataType) :
      this()
    {
      dataType = aDataType;
      parameterName = aParameterName;
    }

    public DBDataParameter(string aParameterName, DBDataType aDataType, int aSize) :
      this(aParameterName, aDataType)
    {
      size = aSize;
    }

    public DBDataParameter(string aParameterName, DBDataType aDataType, int aSize, ParameterDirection aDirection)
      : this(aParameterName, aDataType, aSize)
    {
      direction = aDirection;
    }
    
    /// <summary>
    /// This overload takes no size, so Size stays 0.
    /// </summary>
    public DBDataParameter(string aParameterName, DBDataType aDataType, ParameterDirection aDirection, object aValue) :
      this(aParameterName, aDataType)
    {
      paramValue = aValue;
      direction = aDirection;
    }

    /// <summary>
    /// DbType is always derived from DataType. A DataType missing from this switch throws
    /// ArgumentException, which surfaces when the DbType getter is read.
    /// </summary>
    private DbType CalculateDbType()
    {
      switch (dataType)
      {
        case DBDataType.Int16:
          return DbType.Int16;
        case DBDataType.Int32:
          return DbType.Int32;
        case DBDataType.Int64:
          return DbType.Int64;
        case DBDataType.String:
          return DbType.String;
        // Float maps to DbType.Double, not Single, so Float and Double parameters give the same
        // DbType.
        case DBDataType.Float:
          return DbType.Double;
        case DBDataType.Double:
          return DbType.Double;
        case DBDataType.Decimal:
          return DbType.Decimal;
        case DBDataType.DateTime:
          return DbType.DateTime;
        case DBDataType.Date:
          return DbType.Date;
        case DBDataType.Time:
          return DbType.Time;
        default:
          throw new ArgumentException("Invalid DBDataType");
      }
    }

    #region DbParameter overrides

    /// <summary>
    /// Gets or sets the DBDataType of the parameter.
    /// </summary>
    /// <value>One of the DBDataType values. The default is DBDataType.Int32</value>
    public DBDataType DataType
    {
      get { return dataType; }
      set { dataType = value; }
    }

    /// <summary>
    /// Gets or sets the DbType of the parameter.
    /// </summary>
    /// <value>One of the DbType values. The default is Int32</value>
    public override DbType DbType
    {
      get { return CalculateDbType(); }
      // Assigning DbType always throws. Change the type through DataType instead; code that sets
      // DbType generically fails here.
      set { throw new NotImplementedException(); }
    }

    /// <summary>       
    /// Gets or sets a value that indicates whether the parameter is input-only, 
    /// output-only, bidirectional, or a stored procedure return value parameter. 
    /// </summary>       
    /// <value>One of the ParameterDirection values. The default is Input.</value>
    public override ParameterDirection Direction
    {
      get { return direction; }
      set { direction = value; }
    }

    /// <summary>       
    /// Gets or sets a value indicating whether the parameter accepts null values
    /// </summary>       
    /// <value>True if the parameter accepts null values, otherwise false.</value>
    public override bool IsNullable
    {
      get { return nullable; }
      set { nullable = value; }
    }

    /// <summary>       
    /// Gets or sets the name of the DbParameter
    /// </summary>       
    /// <value>The name of the DbParameter. The default is null</value>
    public override string ParameterName
    {
      get { return parameterName; }
      set { parameterName = value; }
    }

    /// <summary>       
    /// Gets or sets the maximum number of digits used to represent the value. 
    /// </summary>    
    /// <value>The maximum number of digits used to represent the value. 
    /// The default value is 0.</value>     
    public byte Precision
    {
      get { return precision; }
      set { precision = value; }
    }

    /// <summary>
    /// Sets the DbType to the default for the actual type of the DbParameter.
    /// </summary>
    public override void ResetDbType()
    {
      // There is no inference of the type from Value, so this reset always throws.
      throw new NotImplementedException("Parameter types must be explicitely specified");
    }

    /// <summary>
    /// Gets or sets the number of decimal places to which Value is resolved. 
    /// </summary>
    /// <value>The number of decimal places to which Value is resolved. The default is 0.</value>
    public byte Scale
    {
      get { return scale; }
      set { scale = value; }
    }

    /// <summary>
    /// Gets or sets the maximum size, in bytes, of the data within the column.
    /// </summary>
    /// <value>The maximum size, in bytes, of the data within the column. 
    /// The default value is 0.</value>
    public override int Size
    {
      get { return size; }
      set { size = value; }
    }

    /// <summary>
    /// Gets or sets the name of the source column mapped to the DataSet and used for loading or returning the Value
    /// </summary>
    /// <value>The name of the source column mapped to the DataSet. The default is null.</value>
    public override string SourceColumn
    {
      get { return sourceColumn; }
      set { sourceColumn = value; }
    }

    /// <summary>
    /// Sets or gets a value which indicates whether the source column is nullable.
    /// This allows DbCommandBuilder to correctly generate Update statements for nullable columns.
    /// </summary>
    /// <value>true if the source column is nullable; false if it is not.</value>
    public override bool SourceColumnNullMapping
    {
      get { return sourceColumnNullMapping; }
      set { sourceColumnNullMapping = value; }
    }

    /// <summary>
    /// Gets or sets the DataRowVersion to use when loading Value 
    /// </summary>
    /// <value>One of the DataRowVersion values. The default is Current.</value>
    public override DataRowVersion SourceVersion
    {
      // The source version is always Current, and assigning it throws NotSupportedException.
      get { return DataRowVersion.Current; }
      set { throw new NotSupportedException(); }
    }

    /// <summary>
    /// Returns a System.String that respresents the current object
    /// </summary>
    /// <returns>The result of this operation.</returns>
    public override string ToString()
    {
      // This returns the name, which is null for a parameter built with the parameterless
      // constructor until a name is set.
      return parameterName;
    }

    /// <summary>
    /// Gets or sets the value of the parameter. 
    /// </summary>
    /// <value>An <c>Object</c> that is the value of the parameter. 
    /// The default value is null.</value>
    public override object Value
    {
      get { return paramValue; }
      set { paramValue = value; }
    }

    #endregion
  }
}
