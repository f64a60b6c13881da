using System;
using System.Data.SqlClient;

namespace Alvilix.Data.Firebird
{
    /// <summary>
    /// Exception of the <see cref="FirebirdScriptReader"/>  component.
    /// </summary>
    [Serializable]
    public sealed class FirebirdScriptReaderException : ApplicationException
    {
		/// <summary>
		/// The default constructor
		/// </summary>
        public FirebirdScriptReaderException(string message) : base(message) {}

		/// <summary>
		/// The constructor with formatting params
		/// </summary>
        public FirebirdScriptReaderException(string message, params object[] args) 
			: base(string.Format(message, args)) {}

		/// <summary>
		/// The Ctor needed for remoting exceptions
		/// </summary>
		public FirebirdScriptReaderException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) :
			base(info, context) {}
    }
}
