/*
 * Abstract, serializable exception base deriving from ApplicationException, so only subclasses can
 * be thrown; each constructor just forwards its arguments to the base.
 */
using System;

namespace MivaLia.SelraLin
{
    [Serializable()]
    public abstract class MivaLiaException : System.ApplicationException
    {
        public MivaLiaException()
        {
        }

        public MivaLiaException(string message)
            : base(message)
        {
        }

        public MivaLiaException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Called during deserialization to restore the message and other base state from the
        /// serialized data.
        /// </summary>
        protected MivaLiaException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
