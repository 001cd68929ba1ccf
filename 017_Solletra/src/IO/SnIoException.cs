/*
 * An exception type for IO errors that adds no members of its own and hands each constructor's
 * arguments unchanged to SolletraApplicationException.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IO
{
    [Serializable]
    public class SnIoException : SolletraApplicationException
    {
        public SnIoException()
        { }

        public SnIoException(string messageFormat, params object[] args) : base(messageFormat, args)
        { }

        public SnIoException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args)
        { }

        public SnIoException(Exception innerException) : base(innerException)
        { }

        /// <summary>
        /// Used with [Serializable] so that the exception can be rebuilt from serialized data.
        /// </summary>
        protected SnIoException(SerializationInfo info, StreamingContext context) : base(info, context)
        { }
    }
}
