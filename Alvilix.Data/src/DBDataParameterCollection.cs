using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Alvilix.Data
{
  /// <summary>
  /// Represents a set of DB data parameters (class <see cref="DBDataParameter"/>
  /// </summary>
  public sealed class DBDataParameterCollection : DbParameterCollection
  {
    #region Internals

    /// <summary>
    /// Checks to see if the passed in index is a valid index
    /// </summary>
    private int CheckListRange(int aIndex)
    {
      // Valid indexes are 0..Count-1. On an empty collection every index throws.
      if (aIndex < 0 || aIndex >= list.Count)
        throw new ArgumentOutOfRangeException("Index", "Invalid parameter index");
      return aIndex;
    }

    /// <summary>
    /// Checks to a parameter name with the specified name exists
    /// </summary>
    /// <param name="aParameterName"></param>
    /// <returns></returns>
    int CheckParameterName(string aParameterName)
    {
      // Names are matched exactly and are case-sensitive. A missing name throws ArgumentException
      // instead of returning null.
      int vIndex = IndexOf(aParameterName);
      if (vIndex < 0)
        throw new ArgumentException(
          string.Format("Invalid parameter name: {0}", aParameterName));
      return vIndex;
    }

    /// <summary>
    /// Validates that the parameter type is DBDataParameter and non null
    /// </summary>
    private DBDataParameter ValidateParameter(DBDataParameter aParameter)
    {
      // Name lookups are the only way to find a parameter by name, so null parameters and
      // parameters without a name are rejected.
      if (aParameter == null)
        throw new ArgumentNullException("DBDataParameter");
      if (string.IsNullOrEmpty(aParameter.ParameterName))
        throw new ArgumentException("Invalid ParameterName");
      return aParameter;
    }

    #endregion

    #region DbParameterCollection overrides

    /// <summary>
    /// Gets the specified DbParameter.
    /// </summary>
    protected override DbParameter GetParameter(string parameterName)
    {
      return list[CheckParameterName(parameterName)];
    }

    /// <summary>
    /// Gets the specified DbParameter.
    /// </summary>
    protected override DbParameter GetParameter(int index)
    {
      return list[CheckListRange(index)];
    }

    /// <summary>
    /// Sets the specified DbParameter
    /// </summary>
    /// <param name="parameterName">The parameter name</param>
    /// <param name="value">The value</param>
    protected override void SetParameter(string parameterName, DbParameter value)
    {
      // A DbParameter that is not a DBDataParameter throws InvalidCastException before validation
      // runs.
      list[CheckParameterName(parameterName)] = ValidateParameter((DBDataParameter)value);
    }

    /// <summary>
    /// Sets the specified DbParameter.
    /// </summary>
    /// <param name="index">the index</param>
    /// <param name="value">the value</param>
    protected override void SetParameter(int index, DbParameter value)
    {
      // The index is checked before the cast and validation, so a bad index reports
      // ArgumentOutOfRangeException even when the value is also invalid.
      CheckListRange(index);
      list[index] = ValidateParameter((DBDataParameter)value);
    }
    #endregion

    #region "Proxy" methods in addition to DbParameterCollection overrides
    /// <summary>
    /// Adds a specified DBDataParameter to the DBDataParameterCollection.
    /// </summary>
    public DBDataParameter Add(string aParameterName, DBDataType aDataType)
    {
      DBDataParameter vParameter = new DBDataParameter(aParameterName, aDataType);
      Add(vParameter);
      return vParameter;
    }

    /// <summary>
    /// Adds a specified DBDataParameter to the DBDataParameterCollection.
    /// </summary>
    public DBDataParameter Add(string aParameterName, DBDataType aDataType, int aSize)
    {
      DBDataParameter vParameter = new DBDataParameter(aParameterName, aDataType, aSize);
      Add(vParameter);
      return vParameter;
    }

    /// <summary>
    /// Adds a specified DBDataParameter to the DBDataParameterCollection.
    /// </summary>
    public DBDataParameter Add(string aParameterName, DBDataType aDataType, int aSize, ParameterDirection aDirection)
    {
      DBDataParameter vParameter = new DBDataParameter(aParameterName, aDataType, aSize, aDirection);
      Add(vParameter);
      return vParameter;
    }

    /// <summary>
    /// Adds a specified DBDataParameter to the DBDataParameterCollection.
    /// </summary>
    public DBDataParameter Add(string aParameterName, DBDataType aDataType, int aSize, ParameterDirection aDirection, byte aPrecision, byte aScale)
    {
      // Precision and Scale may be set before Add because validation looks only at the name.
      DBDataParameter vParameter = new DBDataParameter(aParameterName, aDataType, aSize, aDirection);
      vParameter.Precision = aPrecision;
      vParameter.Scale = aScale;
      Add(vParameter);
      return vParameter;
    }

    /// <summary>
    /// Adds the specified object to the DBDataParameterCollection.
    /// </summary>
    /// <param name="value">DBDataParameter to add to the collection</param>
    /// <returns>The index of the new DBDataParameter object</returns>
    public override int Add(object value)
    {
      // Duplicate names are not rejected. A second parameter with the same name is appended, but
      // name lookups only ever find the first.
      list.Add(ValidateParameter((DBDataParameter)value));
      // The returned index is read after the add, e.g. 3 for the fourth parameter.
      return Count - 1;
    }

    /// <summary>
    /// Copies the elements of the specified DBDataParameterCollection to the end
    /// of the DBDataParameterCollection instance.
    /// </summary>
    /// <param name="values">Parameter collection to copy to this collection</param>
    public override void AddRange(Array values)
    {
      // Each element goes through Add. An invalid element throws midway, and the elements before
      // it stay added.
      foreach (DBDataParameter vParameter in values)
        Add(vParameter);
    }

    /// <summary>
    /// Adds a parameter with value to the collection.
    /// </summary>
    public DBDataParameter AddWithValue(string aParameterName, DBDataType aDataType,
       ParameterDirection aDirection, object aValue)
    {
      DBDataParameter vParameter = new DBDataParameter(aParameterName, aDataType, aDirection, aValue);
      Add(vParameter);
      return vParameter;
    }

    /// <summary>
    /// Adds a parameter with value to the collection.
    /// </summary>
    public DBDataParameter AddWithValue(string aParameterName, DBDataType aDataType,
      ParameterDirection aDirection, byte aPrecision, byte aScale, object aValue)
    {
      DBDataParameter vParameter = new DBDataParameter(aParameterName, aDataType, aDirection, aValue);
      vParameter.Precision = aPrecision;
      vParameter.Scale = aScale;
      Add(vParameter);
      return vParameter;
    }
    #endregion
    #region Required DbParameterCollection Overrides

    /// <summary>
    /// Removes all parameters from the collection.
    /// </summary>
    public override void Clear()
    {
      list.Clear();
    }

    /// <summary>
    /// Determines whether the DBDataParameterCollection contains a specific value.
    /// </summary>
    public override bool Contains(string value)
    {
      return (IndexOf(value) != -1);
    }

    /// <summary>
    /// Determines whether the DBDataParameterCollection contains a specific value.
    /// </summary>
    public override bool Contains(object value)
    {
      // DBDataParameter defines no Equals, so this compares references. A different parameter with
      // the same name gives false.
      return (list.Contains((DBDataParameter)value));
    }

    /// <summary>
    /// Copies the elements of the DBDataParameterCollection to a specified one-dimensional
    /// array, starting at a specific array index.
    /// </summary>
    public override void CopyTo(Array array, int index)
    {
      // The target must be a DBDataParameter[]. Any other array type, even DbParameter[], throws
      // InvalidCastException.
      list.CopyTo((DBDataParameter[])array, index);
    }

    /// <summary>
    /// Gets the number of DBDataParameter objects in the DBDataParameterCollection.
    /// </summary>
    public override int Count
    {
      get { return list.Count; }
    }

    /// <summary>
    /// Returns an enumerator that iterates through the DBDataParameterCollection.
    /// </summary>
    public override System.Collections.IEnumerator GetEnumerator()
    {
      return list.GetEnumerator();
    }

    /// <summary>
    /// Gets the location of a System.Data.DBDataParameter in the DBDataParameterCollection.
    /// </summary>
    public override int IndexOf(string parameterName)
    {
      // The comparison is ordinal, so "@Id" and "@ID" are different names.
      return list.FindIndex(
        delegate(DBDataParameter param)
        {
          return
            string.CompareOrdinal(param.ParameterName, parameterName) == 0;
        });
    }

    /// <summary>
    /// Gets the location of a DBDataParameter in the DBDataParameterCollection.
    /// </summary>
    public override int IndexOf(object value)
    {
      return list.IndexOf((DBDataParameter)value);
    }

    /// <summary>
    /// Inserts a System.Data.DbParameter object into the collection at the specified index.
    /// </summary>
    public override void Insert(int index, object value)
    {
      list.Insert(index, (DBDataParameter)value);
    }

    /// <summary>
    /// Gets a value indicating whether the System.Data.DbParameterCollection has a fixed size.
    /// </summary>
    public override bool IsFixedSize
    {
      // These three properties come from List<T> and are always false.
      get { return ((System.Collections.IList)list).IsFixedSize; }
    }

    /// <summary>
    /// Gets a value indicating whether the System.Data.DbParameterCollection is read-only.
    /// </summary>
    public override bool IsReadOnly
    {
      get { return ((System.Collections.IList)list).IsReadOnly; }
    }

    /// <summary>
    /// Gets a value indicating whether access to the System.Data.DbParameterCollection
    /// is synchronized (thread-safe).
    /// </summary>
    public override bool IsSynchronized
    {
      get { return ((System.Collections.ICollection)list).IsSynchronized; }
    }

    /// <summary>
    /// Removes the specified System.Data.DbParameter from the DbParameterCollection.
    /// </summary>
    /// <param name="value">The DbParameter to remove from the collection</param>
    public override void Remove(object value)
    {
      // Removing a parameter that is not in the collection does nothing.
      list.Remove((DBDataParameter)value);
    }

    /// <summary>
    /// Removes the specified System.Data.DbParameter from the DbParameterCollection.
    /// </summary>
    /// <param name="parameterName">The name of the DbParameter to remove from the collection</param>
    public override void RemoveAt(string parameterName)
    {
      // An unknown name throws ArgumentException before anything is removed.
      list.RemoveAt(CheckParameterName(parameterName));
    }

    /// <summary>
    /// Removes the specified System.Data.DbParameter from the DbParameterCollection.
    /// </summary>
    /// <param name="index">The index of the parameter to remove from the collection</param>
    public override void RemoveAt(int index)
    {
      list.RemoveAt(index);
    }

    /// <summary>
    /// Gets an object that can be used to synchronize access to the DbParameterCollection.
    /// </summary>
    public override object SyncRoot
    {
      get { return ((System.Collections.ICollection)list).SyncRoot; }
    }
    #endregion

    #region Internal variables

    /// <summary>
    /// Every member works on this list. Indexes are positions in insertion order and shift after
    /// Insert and RemoveAt.
    /// </summary>
    List<DBDataParameter> list = new List<DBDataParameter>();

    #endregion
  }
}
