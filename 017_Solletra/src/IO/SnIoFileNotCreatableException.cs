/*
 * Declares a serializable exception raised when a file cannot be created. Its constructors pass
 * templates, arguments, inner exceptions and serialization data straight to the base I/O exception
 * and add no state.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IO
{
    [Serializable]
    public class SnIoFileNotCreatableException:SnIoException
    {
        #region Constructors

        /// <summary>
        /// Supplies no message, so the base parameterless constructor decides it.
        /// </summary>
        public SnIoFileNotCreatableException()
        { }
        public SnIoFileNotCreatableException(string messageFormat, params Object[] args) : base(messageFormat, args)
        {
        }
        public SnIoFileNotCreatableException(Exception innerException, string messageFormat, params Object[] args) : base(innerException, messageFormat, args)
	    {
	    }
        public SnIoFileNotCreatableException(Exception innerException):
            base(innerException)
        {  }
        /// <summary>
        /// Deserialization constructor that rebuilds the exception from stored data.
        /// </summary>
        protected SnIoFileNotCreatableException(SerializationInfo info, StreamingContext context) : base(info, context)
	    {
	    }
        #endregion Constructors
    }
}
