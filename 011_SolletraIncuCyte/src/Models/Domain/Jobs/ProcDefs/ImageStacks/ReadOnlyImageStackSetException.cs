/*
 * Exception with no data of its own. Every constructor forwards to IncuCyteException, taking a
 * format string with arguments, an inner exception, both, or nothing.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks
{
    [Serializable]
    public class ReadOnlyImageStackSetException : IncuCyteException
    {
        public ReadOnlyImageStackSetException()
        {
        }

        public ReadOnlyImageStackSetException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }

        public ReadOnlyImageStackSetException(Exception innerException)
            : base(innerException)
        {
        }

        public ReadOnlyImageStackSetException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        /// <summary>
        /// This constructor lets the exception be rebuilt through .NET serialization.
        /// </summary>
        protected ReadOnlyImageStackSetException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
