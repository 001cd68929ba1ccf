/*
 * Defines a serializable exception for data download failures. Each constructor forwards to the
 * base application exception. When no message is given, a fixed default message is used. Message
 * templates are formatted with their arguments before the result is passed up.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Solletra.SystemNamespaceExtensions;

namespace Solletra.IO
{
    [Serializable]
    public class DataDownloadException : SolletraApplicationException
    {
        #region Constants
        /// <summary>
        /// Used by the parameterless constructor and by the constructor that takes only an inner
        /// exception.
        /// </summary>
        private const string DefaultMessage = "Data Download error.";
        #endregion

        #region Constructors

        public DataDownloadException() : base(DefaultMessage) { }
        public DataDownloadException(string message) : base(message) { }
        /// <summary>
        /// The template is formatted here, so the base receives a finished string rather than the
        /// template and arguments.
        /// </summary>
        public DataDownloadException(string messageFormat, params object[] args) : base(StringHelper.One.FormatSafely(messageFormat, args)) { }
        public DataDownloadException(Exception innerException) : base(innerException, DefaultMessage) { } 
        public DataDownloadException(Exception innerException, string messageFormat, params object[] args) : base(innerException, StringExtensions.FormatSafe(messageFormat, args)) { }
        /// <summary>
        /// Rebuilds the exception from serialized data when it is deserialized.
        /// </summary>
        protected DataDownloadException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion
    }
}
