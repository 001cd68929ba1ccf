/*
 * Defines a tree of serializable job exceptions rooted at JobException, which derives from
 * IncuCyteException. Every constructor only forwards its arguments to the base class, so messages
 * and inner exceptions behave as the base type handles them. The intermediate types
 * JobDbNotFoundException and JobImageLoadException each have two subclasses, so catching one of
 * them also catches its subclasses.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain.Jobs {
    /// <summary>
    /// Root of the hierarchy; catching it catches every other exception declared here.
    /// </summary>
    [Serializable]
    public class JobException : IncuCyteException {
        public JobException() { }
        /// <summary>
        /// The format string and its arguments are passed unchanged to IncuCyteException.
        /// </summary>
        public JobException(string messageFormat, params object[] args) : base(messageFormat, args) { }
        public JobException(Exception innerEx) : base(innerEx) { }
        public JobException(Exception innerEx, string messageFormat, params object[] args) : base(innerEx, messageFormat, args) { }
        /// <summary>
        /// The protected serialization constructor lets a formatter rebuild the exception from
        /// SerializationInfo, as [Serializable] exceptions need; each subclass repeats it for the
        /// same reason.
        /// </summary>
        protected JobException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Unlike JobException, this type has no constructor that takes only an inner exception.
    /// </summary>
    [Serializable]
    public class JobVersionNotFoundException : JobException {
        public JobVersionNotFoundException() { }
        public JobVersionNotFoundException(string messageFormat, params object[] args) : base(messageFormat, args) { }
        public JobVersionNotFoundException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }
        protected JobVersionNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class JobContinuationException : JobException {
        public JobContinuationException() { }
        public JobContinuationException(string messageFormat, params object[] args) : base(messageFormat, args) { }
        public JobContinuationException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }
        protected JobContinuationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class JobNotFoundException : JobException {
        public JobNotFoundException() { }
        public JobNotFoundException(string messageFormat, params object[] args) : base(messageFormat, args) { }
        public JobNotFoundException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }
        protected JobNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Base for the two variants below, so a handler for this type also catches both of them.
    /// </summary>
    [Serializable]
    public class JobDbNotFoundException : JobException {
        public JobDbNotFoundException() { }
        public JobDbNotFoundException(string messageFormat, params object[] args) : base(messageFormat, args) { }
        public JobDbNotFoundException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }
        protected JobDbNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }


    /// <summary>
    /// Subclass of JobDbNotFoundException, distinguished only by its type.
    /// </summary>
    [Serializable]
    public class JobDbNotFoundJobDeletedException : JobDbNotFoundException {
        public JobDbNotFoundJobDeletedException() { }
        public JobDbNotFoundJobDeletedException(string messageFormat, params object[] args) : base(messageFormat, args) { }
        public JobDbNotFoundJobDeletedException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }
        protected JobDbNotFoundJobDeletedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }


    /// <summary>
    /// Sibling of the deleted variant above, also derived from JobDbNotFoundException.
    /// </summary>
    [Serializable]
    public class JobDbNotFoundJobNotDeletedException : JobDbNotFoundException {
        public JobDbNotFoundJobNotDeletedException() { }
        public JobDbNotFoundJobNotDeletedException(string messageFormat, params object[] args) : base(messageFormat, args) { }
        public JobDbNotFoundJobNotDeletedException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }
        protected JobDbNotFoundJobNotDeletedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Base for the payload and bytes load exceptions below.
    /// </summary>
    [Serializable]
    public class JobImageLoadException : JobException {
        public JobImageLoadException() { }
        public JobImageLoadException(string messageFormat, params object[] args) : base(messageFormat, args) { }
        /// <summary>
        /// One of three types here that accept an inner exception without a message.
        /// </summary>
        public JobImageLoadException(Exception innerException) : base(innerException) { }
        public JobImageLoadException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }
        protected JobImageLoadException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Derives from JobImageLoadException, so handlers for that type or JobException also catch it.
    /// </summary>
    [Serializable]
    public class JobImagePayloadLoadException : JobImageLoadException {
        public JobImagePayloadLoadException() { }
        public JobImagePayloadLoadException(string messageFormat, params object[] args) : base(messageFormat, args) { }
        public JobImagePayloadLoadException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }
        protected JobImagePayloadLoadException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Sibling of the payload variant, also under JobImageLoadException.
    /// </summary>
    [Serializable]
    public class JobImageBytesLoadException : JobImageLoadException {
        public JobImageBytesLoadException() { }
        public JobImageBytesLoadException(string messageFormat, params object[] args) : base(messageFormat, args) { }
        public JobImageBytesLoadException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }
        protected JobImageBytesLoadException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Derives directly from JobException with the same four constructors as most siblings.
    /// </summary>
    [Serializable]
    public class AlysJobImmutableStateChangedException : JobException {
        public AlysJobImmutableStateChangedException() { }
        public AlysJobImmutableStateChangedException(string messageFormat, params object[] args) : base(messageFormat, args) { }
        public AlysJobImmutableStateChangedException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }
        protected AlysJobImmutableStateChangedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class DeprecatedAlysJobProcessingModeException : JobException {
        public DeprecatedAlysJobProcessingModeException() { }
        public DeprecatedAlysJobProcessingModeException(string messageFormat, params object[] args) : base(messageFormat, args) { }
        /// <summary>
        /// Like JobException, it also accepts an inner exception alone.
        /// </summary>
        public DeprecatedAlysJobProcessingModeException(Exception innerEx) : base(innerEx) { }
        public DeprecatedAlysJobProcessingModeException(Exception innerEx, string messageFormat, params object[] args) : base(innerEx, messageFormat, args) { }
        protected DeprecatedAlysJobProcessingModeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
