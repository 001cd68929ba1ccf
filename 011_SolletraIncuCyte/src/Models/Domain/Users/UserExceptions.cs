/*
 * Two serializable exception types for a user that is not found and a name already in use. Both
 * derive from IncuCyteException and forward message, format-and-arguments, inner-exception-first
 * and serialization constructors to the base.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain.Users
{
    [Serializable]
    public class UserNotFoundException:IncuCyteException
    {
        /// <summary>
        /// Has no default text of its own; the parameterless base constructor decides the message.
        /// </summary>
        public UserNotFoundException()
        { }

        public UserNotFoundException(string message)
            : base(message)
        { }
        public UserNotFoundException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        { }

        public UserNotFoundException(Exception innerException, string message)
            : base(innerException, message)
        { }

        public UserNotFoundException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        { }

        protected UserNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// Mirrors UserNotFoundException constructor for constructor; neither type has an
    /// inner-exception-only constructor.
    /// </summary>
    [Serializable]
    public class UserNameInUseException : IncuCyteException
    {
        public UserNameInUseException()
        { }

        public UserNameInUseException(string message)
            : base(message)
        { }

        public UserNameInUseException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        { }

        public UserNameInUseException(Exception innerException, string message)
            : base(innerException, message)
        { }

        public UserNameInUseException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        { }

        /// <summary>
        /// Needed alongside [Serializable] so deserialization can rebuild the exception through the
        /// base.
        /// </summary>
        protected UserNameInUseException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

}
