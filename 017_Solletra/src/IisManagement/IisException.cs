using System;
using System.Runtime.Serialization;

namespace Solletra.IisManagement
{
    /// <summary>
    ///  IIS Websites managment error
    /// </summary>
    [Serializable]
    public class IisException : SolletraApplicationException
    {
        /// <summary>
        /// Passed to the base class by the parameterless constructor and the constructor taking
        /// only an inner exception, so those forms still supply a message. A call with one string,
        /// or an exception and one string, binds to the non-params overload, since C# prefers it
        /// over the params form.
        /// </summary>
        private const string DefaultMessage = "IIS Error";

        /// <summary>
        ///  Default constructor
        /// </summary>
        public IisException() : base(DefaultMessage)
        {
        }

        /// <summary>
        ///  Constructor with message
        /// </summary>
        public IisException(string message) : base(message)
        {
        }

        /// <summary>
        /// Constructor with formatted message
        /// </summary>
        public IisException(string messageFormat, params object[] args) : base(messageFormat, args)
        {
        }

        /// <summary>
        /// Constructor with inner exception and message
        /// </summary>
        public IisException(Exception innerException, string message) : base(innerException, message)
        {
        }
        /// <summary>
        /// Constructor with inner exception
        /// </summary>
        public IisException(Exception innerException) : base(innerException, DefaultMessage)
        {
        }

        /// <summary>
        /// Constructor with inner exception and formatted message
        /// </summary>
        public IisException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args)
        {
        }

        /// <summary>
        /// Constructor for serialization
        /// </summary>
        protected IisException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
