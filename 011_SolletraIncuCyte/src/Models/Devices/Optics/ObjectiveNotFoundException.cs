/*
 * Exception type with no members of its own; each constructor forwards to IncuCyteException, and
 * the protected one rebuilds it during serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Devices.Optics
{
    [Serializable]
    public class ObjectiveNotFoundException : IncuCyteException
    {
        public ObjectiveNotFoundException() { }
        public ObjectiveNotFoundException(string messageFormat, params object[] args) : base(messageFormat, args) { }
        /// <summary>
        /// A call with an exception and one string binds here rather than to the params overload,
        /// since C# prefers the non-expanded form.
        /// </summary>
        public ObjectiveNotFoundException(Exception innerException, string message) : base(innerException, message) { }
        public ObjectiveNotFoundException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }
        protected ObjectiveNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
