/*
 * Exception type with no members of its own; its six constructors forward a message, format
 * arguments, an inner exception or serialization data to IncuCyteException.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Devices.Optics
{
    [Serializable]
    public class SetColorOpticsConfigRefusedForLackOfColorLicenseException : IncuCyteException
    {
        public SetColorOpticsConfigRefusedForLackOfColorLicenseException() { }
        /// <summary>
        /// A single string argument selects this overload over the params one, since C# prefers the
        /// non-expanded form, so the text is passed as a plain message.
        /// </summary>
        public SetColorOpticsConfigRefusedForLackOfColorLicenseException(string message) : base(message) { }
        public SetColorOpticsConfigRefusedForLackOfColorLicenseException(string messageFormat, params object[] args) : base(messageFormat, args) { }
        public SetColorOpticsConfigRefusedForLackOfColorLicenseException(Exception innerException, string message) : base(innerException, message) { }
        public SetColorOpticsConfigRefusedForLackOfColorLicenseException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }
        protected SetColorOpticsConfigRefusedForLackOfColorLicenseException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
