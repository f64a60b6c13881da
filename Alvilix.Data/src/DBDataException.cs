using System;
using System.Data;
using System.Runtime.Serialization;
using Alvilix.Common;

namespace Alvilix.Data
{
  /// <summary>
  /// Base exception class for data exceptions (see <see cref="DataException"/>)
  /// </summary>
  [Serializable]
  [SoapExceptionCreateDetails]
  public class DBDataException : DataException
  {
    /// <summary>
    /// Exception reason indicator
    /// </summary>
    public readonly DBErrorReason Reason;

    public DBDataException(string message) :
      base(message)
    {
      // A message-only exception carries Unknown, the same reason the translator uses when it
      // recognizes no error code.
      Reason = DBErrorReason.Unknown;
    }

    public DBDataException(string message, Exception innerException, DBErrorReason aReason) :
      base(message, innerException)
    {
      Reason = aReason;
    }

    // constructor used for deserialization
    public DBDataException(SerializationInfo info, StreamingContext context) : 
      base(info, context)
    {
      // The "Reason" key must match the one written in GetObjectData. Renaming it on one side
      // breaks deserialization.
      Reason = (DBErrorReason)info.GetValue("Reason", typeof(DBErrorReason));
    }

    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      base.GetObjectData(info, context);
      // Add the selected field.
      info.AddValue("Reason", Reason);
    }
  }
}
