using System;
using System.Data;
using System.Timers;


namespace Alvilix.Data
{
  /// <summary>
  /// Provides utility methods for DB related jobs
  /// </summary>
  public static class DBUtils
  {
    /// <summary>
    /// Fill in DataTable with records obtained from IDataReader and close it afterwards
    /// </summary>
    /// <param name="aReader">Reader to obtain values from</param>
    /// <param name="aTable">Table to fill in</param>
    public static void FillDataTable(IDataReader aReader, DataTable aTable)
    {
      try
      {
        // Optimize filling data table
        aTable.BeginLoadData();
        try
        {
          // Existing rows, the key and the columns are wiped, so the table ends up with only the
          // reader's shape.
          aTable.Clear();
          // Check to see if there's a primary key, if so remove it
          aTable.PrimaryKey = null;
          aTable.Columns.Clear();
          // Set the columns up manually, so we don't blow up if columns
          // have the same name (number), or columns are auto generated
          // and we wind up with a bunch of columns with the same name.
          int vCount;
          for (vCount = 0; vCount < aReader.FieldCount; vCount++)
          {
            string vColumnName = aReader.GetName(vCount);
            // A repeated name gets an empty name, so the table assigns a default one.
            aTable.Columns.Add(aTable.Columns.Contains(vColumnName) ? string.Empty : vColumnName, aReader.GetFieldType(vCount));
          };
          // Populate
          object[] vValues = new object[aReader.FieldCount];
          while (aReader.Read())
          {
            // LoadDataRow copies the values into the row, so this array is reused for every read.
            aReader.GetValues(vValues);
            // With acceptChanges true, rows load as Unchanged, not Added.
            aTable.LoadDataRow(vValues, true);
          };
        }
        finally
        {
          aTable.EndLoadData();
        };
      }
      finally
      {
        // The reader is closed even when filling fails, so callers cannot use it afterwards.
        aReader.Close();
      };
    }

  }
}
