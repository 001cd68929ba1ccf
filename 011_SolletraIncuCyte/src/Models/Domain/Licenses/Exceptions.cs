/*
 * Defines six serializable exception types for license updates, each derived from
 * IncuCyteException. The classes add no fields or behavior. Each one repeats the same six
 * constructors: empty, message, format with arguments, and the last two again with an inner
 * exception first, plus the protected serialization constructor. Every constructor forwards its
 * arguments unchanged to the matching base constructor. So the only difference between them is the
 * type itself, which lets a catch clause tell one update failure apart from another.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain.Licenses
{
    /// <summary>
    /// Distinct type only, with no extra state, so callers can catch this case without catching the
    /// other license-update failures.
    /// </summary>
    [Serializable]
    public class UpdateLicensesObjectiveException : IncuCyteException
    {
        public UpdateLicensesObjectiveException()
        {
        }

        public UpdateLicensesObjectiveException(string message) : 
            base(message)
        {
        }

        /// <summary>
        /// The format string and the params array are handed to the base class untouched; the
        /// arguments are not formatted or checked here.
        /// </summary>
        public UpdateLicensesObjectiveException(string messageFormat, params object[] args) :
            base(messageFormat, args)
        {
        }

        /// <summary>
        /// The inner exception comes first, ahead of the message, so that the params overload below
        /// can still take a trailing argument list.
        /// </summary>
        public UpdateLicensesObjectiveException(Exception innerException, string message) : 
            base(innerException, message)
        {
        }

        public UpdateLicensesObjectiveException(Exception innerException, string messageFormat, params object[] args) :
            base(innerException, messageFormat, args)
        {
        }

        /// <summary>
        /// This is the standard constructor that runtime serialization calls to rebuild a
        /// [Serializable] exception. Because the type adds no fields, it only restores the base
        /// state.
        /// </summary>
        protected UpdateLicensesObjectiveException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    /// <summary>
    /// Another marker type carrying no data, matched by catch clauses as its own case; its
    /// constructors mirror the first class exactly.
    /// </summary>
    [Serializable]
    public class UpdateLicensesInvalidLicenseFileVersion : IncuCyteException
    {
        public UpdateLicensesInvalidLicenseFileVersion()
        {
        }

        public UpdateLicensesInvalidLicenseFileVersion(string message) : 
            base(message)
        {
        }

        public UpdateLicensesInvalidLicenseFileVersion(string messageFormat, params object[] args) :
            base(messageFormat, args)
        {
        }

        public UpdateLicensesInvalidLicenseFileVersion(Exception innerException, string message) : 
            base(innerException, message)
        {
        }

        public UpdateLicensesInvalidLicenseFileVersion(Exception innerException, string messageFormat, params object[] args) :
            base(innerException, messageFormat, args)
        {
        }

        protected UpdateLicensesInvalidLicenseFileVersion(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    /// <summary>
    /// Marker type with the same six forwarding constructors. It differs from its siblings only by
    /// type, so a handler distinguishes it purely through catch order or type checks.
    /// </summary>
    [Serializable]
    public class UpdateLicensesControllerStatusCheck : IncuCyteException
    {
        public UpdateLicensesControllerStatusCheck()
        {
        }

        public UpdateLicensesControllerStatusCheck(string message) : 
            base(message)
        {
        }

        public UpdateLicensesControllerStatusCheck(string messageFormat, params object[] args) :
            base(messageFormat, args)
        {
        }

        public UpdateLicensesControllerStatusCheck(Exception innerException, string message) : 
            base(innerException, message)
        {
        }

        public UpdateLicensesControllerStatusCheck(Exception innerException, string messageFormat, params object[] args) :
            base(innerException, messageFormat, args)
        {
        }

        protected UpdateLicensesControllerStatusCheck(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    /// <summary>
    /// Marker type for this failure, kept separate from the signature-file type below, so a handler
    /// can react to either one alone.
    /// </summary>
    [Serializable]
    public class UpdateLicensesLicenseFileSaveException : IncuCyteException
    {
        public UpdateLicensesLicenseFileSaveException()
        {
        }

        public UpdateLicensesLicenseFileSaveException(string message) : 
            base(message)
        {
        }

        public UpdateLicensesLicenseFileSaveException(string messageFormat, params object[] args) :
            base(messageFormat, args)
        {
        }

        public UpdateLicensesLicenseFileSaveException(Exception innerException, string message) : 
            base(innerException, message)
        {
        }

        public UpdateLicensesLicenseFileSaveException(Exception innerException, string messageFormat, params object[] args) :
            base(innerException, messageFormat, args)
        {
        }

        protected UpdateLicensesLicenseFileSaveException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    /// <summary>
    /// Marker type for this failure, kept separate from the license-file type above; it holds no
    /// path or other detail beyond the base message and inner exception.
    /// </summary>
    [Serializable]
    public class UpdateLicensesSignatureFileSaveException : IncuCyteException
    {
        public UpdateLicensesSignatureFileSaveException()
        {
        }

        public UpdateLicensesSignatureFileSaveException(string message) : 
            base(message)
        {
        }

        public UpdateLicensesSignatureFileSaveException(string messageFormat, params object[] args) :
            base(messageFormat, args)
        {
        }

        public UpdateLicensesSignatureFileSaveException(Exception innerException, string message) : 
            base(innerException, message)
        {
        }

        public UpdateLicensesSignatureFileSaveException(Exception innerException, string messageFormat, params object[] args) :
            base(innerException, messageFormat, args)
        {
        }

        protected UpdateLicensesSignatureFileSaveException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    /// <summary>
    /// The last marker type, with the same forwarding constructors; any added context has to travel
    /// in the message or the inner exception.
    /// </summary>
    [Serializable]
    public class UpdateLicensesDeviceTagAlignmentException : IncuCyteException
    {
        public UpdateLicensesDeviceTagAlignmentException()
        {
        }

        public UpdateLicensesDeviceTagAlignmentException(string message) : 
            base(message)
        {
        }

        public UpdateLicensesDeviceTagAlignmentException(string messageFormat, params object[] args) :
            base(messageFormat, args)
        {
        }

        public UpdateLicensesDeviceTagAlignmentException(Exception innerException, string message) : 
            base(innerException, message)
        {
        }

        public UpdateLicensesDeviceTagAlignmentException(Exception innerException, string messageFormat, params object[] args) :
            base(innerException, messageFormat, args)
        {
        }

        protected UpdateLicensesDeviceTagAlignmentException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
