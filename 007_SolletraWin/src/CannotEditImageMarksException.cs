/*
 * Exception type that adds no state or behaviour beyond being its own type, so callers can catch
 * it apart from other SolletraApplicationException types.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Solletra.Win
{
    /// <summary>
    /// Constructors only forward to SolletraApplicationException. The protected serialization
    /// constructor lets the [Serializable] exception be rebuilt when deserialized.
    /// </summary>
    [Serializable]
    public class CannotEditImageMarksException : SolletraApplicationException
    {
        public CannotEditImageMarksException() { }
        public CannotEditImageMarksException(string message) : base(message) { }
        /// <summary>
        /// The format string and args are passed on unformatted, so the base constructor decides
        /// how they are combined into the message.
        /// </summary>
        public CannotEditImageMarksException(string messageFormat, params object[] args) : base(messageFormat, args) { }
        public CannotEditImageMarksException(Exception innerException, string message) : base(innerException, message) { }
        public CannotEditImageMarksException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }
        protected CannotEditImageMarksException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
