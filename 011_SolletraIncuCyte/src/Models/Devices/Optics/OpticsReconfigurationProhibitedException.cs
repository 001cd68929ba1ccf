/*
 * Exception carrying a DeviceActivity value, which is set through its property after construction
 * because no constructor takes it; all constructors forward to IncuCyteException.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Devices.Optics
{
    [Serializable]
    public class OpticsReconfigurationProhibitedException : IncuCyteException
    {
        private const string DefaultMessage = "Optics Reconfiguration Prohibited Error";

        /// <summary>
        /// A lone string binds here, not to the params overload, so it is passed on as a plain
        /// message.
        /// </summary>
        public OpticsReconfigurationProhibitedException(string message) : base(message) { }
        public OpticsReconfigurationProhibitedException(string messageFormat, params object[] args) : base(messageFormat, args) { }
        public OpticsReconfigurationProhibitedException(Exception innerException, string message) : base(innerException, message) { }
        /// <summary>
        /// Only this constructor uses DefaultMessage; the others take their message from the
        /// caller.
        /// </summary>
        public OpticsReconfigurationProhibitedException(Exception innerException) : base(innerException, DefaultMessage) { }
        public OpticsReconfigurationProhibitedException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }
        protected OpticsReconfigurationProhibitedException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Device Activity, such as Acquiring, Focusing, being Uninitialized, etc.
        /// </summary>
        public DeviceActivityTypeCode DeviceActivity { get; set; }

    }
}
