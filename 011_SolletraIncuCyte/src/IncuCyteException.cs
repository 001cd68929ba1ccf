/*
 * Defines the application's exception hierarchy: IncuCyteException derives from
 * SolletraApplicationException, and most types here derive from it directly, with
 * IncuCyteArchiveSessionCreateException and OpenSavedGraphVersionException sitting under
 * IncuCyteSessionCreateException. Nearly every class repeats one constructor pattern, forwarding a
 * message format with arguments, an inner exception, or both, plus the protected constructor the
 * runtime uses when deserializing. RequiredImagesMissingException adds factory methods that build
 * a message from an image type's friendly name and carries a type code. An extension method
 * recognises SqlCeException sharing-violation errors by type and message text.
 */
using System;
using System.Runtime.Serialization;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte {
    
    
    /// <summary>
    /// Root type for this file; a catch of IncuCyteException also catches each class below that
    /// names it as its base, directly or through IncuCyteSessionCreateException.
    /// </summary>
    [Serializable]
    public class IncuCyteException : SolletraApplicationException {
        
        /// <summary>
        /// Passes nothing to the base, so no message or inner exception is given here.
        /// </summary>
        public IncuCyteException() {
        }
        
        /// <summary>
        /// The format and its arguments go unchanged to SolletraApplicationException;
        /// RequiredImagesMissingException's single-string constructor also lands here, with an
        /// empty argument array.
        /// </summary>
        public IncuCyteException(String messageFormat, params Object[] args)
                : base(messageFormat, args) {
        }
        
        /// <summary>
        /// Wraps a caught exception without supplying a message of its own.
        /// </summary>
        public IncuCyteException(Exception innerException)
                : base(innerException) {
        }
        
        /// <summary>
        /// RequiredImagesMissingException's (Exception, String) constructor reaches this overload
        /// with an empty argument array.
        /// </summary>
        public IncuCyteException(Exception innerException, String messageFormat,
                                 params Object[] args)
                : base(innerException, messageFormat, args) {
        }
        
        /// <summary>
        /// Called by the runtime serializer when an instance is deserialized; together with
        /// [Serializable] it lets the exception cross serialization boundaries, and subclasses
        /// chain to it from their own protected constructors.
        /// </summary>
        protected IncuCyteException(SerializationInfo info, StreamingContext context)
                : base(info, context) {
        }
    }
    
    
    /// <summary>
    /// Same constructor set as IncuCyteException, each forwarding its arguments unchanged; it adds
    /// no state, so a handler can tell it apart only by its type.
    /// </summary>
    [Serializable]
    public class InvalidIncuCyteOperationException : IncuCyteException {
        
        public InvalidIncuCyteOperationException() {
        }
        
        public InvalidIncuCyteOperationException(String messageFormat, params Object[] args)
                : base(messageFormat, args) {
        }
        
        public InvalidIncuCyteOperationException(Exception innerException)
                : base(innerException) {
        }
        
        public InvalidIncuCyteOperationException(Exception innerException,
                                                 String messageFormat, params Object[] args)
                : base(innerException, messageFormat, args) {
        }
        
        protected InvalidIncuCyteOperationException(SerializationInfo info,
                                                    StreamingContext context)
                : base(info, context) {
        }
    }
    
    
    
    /// <summary>
    /// Direct IncuCyteException subclass with the full five-constructor pattern and no added state;
    /// its catch clause must come before one for IncuCyteException, since C# rejects a catch that
    /// follows one for its base type.
    /// </summary>
    [Serializable]
    public class IcValidationException : IncuCyteException {
        
        public IcValidationException() {
        }
        
        public IcValidationException(String messageFormat, params Object[] args)
                : base(messageFormat, args) {
        }
        
        public IcValidationException(Exception innerException)
                : base(innerException) {
        }
        
        public IcValidationException(Exception innerException, String messageFormat,
                                     params Object[] args)
                : base(innerException, messageFormat, args) {
        }
        
        protected IcValidationException(SerializationInfo info, StreamingContext context)
                : base(info, context) {
        }
    }
    
    
    /// <summary>
    /// Adds no members; every constructor passes straight through, so the message text and any
    /// inner exception are the only details it carries.
    /// </summary>
    [Serializable]
    public class IncuCyteDbArchiveSdfException : IncuCyteException {
        
        public IncuCyteDbArchiveSdfException() {
        }
        
        public IncuCyteDbArchiveSdfException(String messageFormat, params Object[] args)
                : base(messageFormat, args) {
        }
        
        public IncuCyteDbArchiveSdfException(Exception innerException)
                : base(innerException) {
        }
        
        public IncuCyteDbArchiveSdfException(Exception innerException,
                                             String messageFormat, params Object[] args)
                : base(innerException, messageFormat, args) {
        }
        
        protected IncuCyteDbArchiveSdfException(SerializationInfo info,
                                                StreamingContext context)
                : base(info, context) {
        }
    }
    
    
    /// <summary>
    /// Sibling of IncuCyteDbArchiveSdfException with no shared intermediate base, so a handler
    /// wanting both must catch each type or fall back to IncuCyteException.
    /// </summary>
    [Serializable]
    public class IncuCyteDbArchiveEstimateException : IncuCyteException {
        
        public IncuCyteDbArchiveEstimateException() {
        }
        
        public IncuCyteDbArchiveEstimateException(String messageFormat, params Object[] args)
                : base(messageFormat, args) {
        }
        
        public IncuCyteDbArchiveEstimateException(Exception innerException)
                : base(innerException) {
        }
        
        public IncuCyteDbArchiveEstimateException(Exception innerException,
                                                  String messageFormat, params Object[] args)
                : base(innerException, messageFormat, args) {
        }
        
        protected IncuCyteDbArchiveEstimateException(SerializationInfo info,
                                                     StreamingContext context)
                : base(info, context) {
        }
    }
    
    
    /// <summary>
    /// Holds no image identifier of its own; any detail about the missing image has to travel in
    /// the formatted message or the inner exception.
    /// </summary>
    [Serializable]
    public class CalTestImageNotFoundException : IncuCyteException {
        
        public CalTestImageNotFoundException() {
        }
        
        public CalTestImageNotFoundException(String messageFormat, params Object[] args)
                : base(messageFormat, args) {
        }
        
        public CalTestImageNotFoundException(Exception innerException)
                : base(innerException) {
        }
        
        public CalTestImageNotFoundException(Exception innerException,
                                             String messageFormat, params Object[] args)
                : base(innerException, messageFormat, args) {
        }
        
        protected CalTestImageNotFoundException(SerializationInfo info,
                                                StreamingContext context)
                : base(info, context) {
        }
    }
    
    
    /// <summary>
    /// Unrelated by inheritance to OpenSavedGraphVersionException, which sits under
    /// IncuCyteSessionCreateException, so catching this type does not catch that one.
    /// </summary>
    [Serializable]
    public class GraphLoadException : IncuCyteException {
        
        public GraphLoadException() {
        }
        
        public GraphLoadException(String messageFormat, params Object[] args)
                : base(messageFormat, args) {
        }
        
        public GraphLoadException(Exception innerException)
                : base(innerException) {
        }
        
        public GraphLoadException(Exception innerException, String messageFormat,
                                  params Object[] args)
                : base(innerException, messageFormat, args) {
        }
        
        protected GraphLoadException(SerializationInfo info, StreamingContext context)
                : base(info, context) {
        }
    }
    
    
    /// <summary>
    /// Intermediate base: IncuCyteArchiveSessionCreateException and OpenSavedGraphVersionException
    /// derive from it, so catching this type also catches both of them.
    /// </summary>
    [Serializable]
    public class IncuCyteSessionCreateException : IncuCyteException {
        
        public IncuCyteSessionCreateException() {
        }
        
        public IncuCyteSessionCreateException(String messageFormat, params Object[] args)
                : base(messageFormat, args) {
        }
        
        public IncuCyteSessionCreateException(Exception innerException)
                : base(innerException) {
        }
        
        public IncuCyteSessionCreateException(Exception innerException,
                                              String messageFormat, params Object[] args)
                : base(innerException, messageFormat, args) {
        }
        
        protected IncuCyteSessionCreateException(SerializationInfo info,
                                                 StreamingContext context)
                : base(info, context) {
        }
    }
    
    
    /// <summary>
    /// Each constructor forwards to IncuCyteSessionCreateException, which forwards again to
    /// IncuCyteException, so arguments pass through two levels unchanged.
    /// </summary>
    [Serializable]
    public class IncuCyteArchiveSessionCreateException : IncuCyteSessionCreateException {
        
        public IncuCyteArchiveSessionCreateException() {
        }
        
        public IncuCyteArchiveSessionCreateException(String messageFormat,
                                                     params Object[] args)
                : base(messageFormat, args) {
        }
        
        public IncuCyteArchiveSessionCreateException(Exception innerException)
                : base(innerException) {
        }
        
        public IncuCyteArchiveSessionCreateException(Exception innerException,
                                                     String messageFormat,
                                                     params Object[] args)
                : base(innerException, messageFormat, args) {
        }
        
        protected IncuCyteArchiveSessionCreateException(SerializationInfo info,
                                                        StreamingContext context)
                : base(info, context) {
        }
    }
    
    
    /// <summary>
    /// Second subclass of IncuCyteSessionCreateException; its catch clause has to precede any for
    /// IncuCyteSessionCreateException or IncuCyteException, or the compiler rejects it.
    /// </summary>
    [Serializable]
    public class OpenSavedGraphVersionException : IncuCyteSessionCreateException {
        
        public OpenSavedGraphVersionException() {
        }
        
        public OpenSavedGraphVersionException(String messageFormat, params Object[] args)
                : base(messageFormat, args) {
        }
        
        public OpenSavedGraphVersionException(Exception innerException)
                : base(innerException) {
        }
        
        public OpenSavedGraphVersionException(Exception innerException,
                                              String messageFormat, params Object[] args)
                : base(innerException, messageFormat, args) {
        }
        
        protected OpenSavedGraphVersionException(SerializationInfo info,
                                                 StreamingContext context)
                : base(info, context) {
        }
    }
    
    
    /// <summary>
    /// Plain pass-through subclass; it records no location or other detail, leaving the formatted
    /// message as the only description.
    /// </summary>
    [Serializable]
    public class CannotCreateChipHereException : IncuCyteException {
        
        public CannotCreateChipHereException() {
        }
        
        public CannotCreateChipHereException(String messageFormat, params Object[] args)
                : base(messageFormat, args) {
        }
        
        public CannotCreateChipHereException(Exception innerException)
                : base(innerException) {
        }
        
        public CannotCreateChipHereException(Exception innerException,
                                             String messageFormat, params Object[] args)
                : base(innerException, messageFormat, args) {
        }
        
        protected CannotCreateChipHereException(SerializationInfo info,
                                                StreamingContext context)
                : base(info, context) {
        }
    }
    
    
    /// <summary>
    /// Pass-through subclass with the standard constructors and no fields of its own.
    /// </summary>
    [Serializable]
    public class PhaseTrainingImageStackSetNotInTheListException : IncuCyteException {
        
        public PhaseTrainingImageStackSetNotInTheListException() {
        }
        
        public PhaseTrainingImageStackSetNotInTheListException(String messageFormat,
                                                               params Object[] args)
                : base(messageFormat, args) {
        }
        
        public PhaseTrainingImageStackSetNotInTheListException(Exception innerException)
                : base(innerException) {
        }
        
        public PhaseTrainingImageStackSetNotInTheListException(Exception innerException,
                                                               String messageFormat,
                                                               params Object[] args)
                : base(innerException, messageFormat, args) {
        }
        
        protected PhaseTrainingImageStackSetNotInTheListException(SerializationInfo info,
                                                                  StreamingContext context)
                : base(info, context) {
        }
    }
    
    
    /// <summary>
    /// Differs from its siblings: it accepts a plain message string, offers factory methods that
    /// build the text, and adds a settable FailureTypeCode.
    /// </summary>
    [Serializable]
    public class RequiredImagesMissingException : IncuCyteException {
        
        public RequiredImagesMissingException()
                : base() {
        }

        /// <summary>
        /// Converts the type code to its image type and inserts that type's FriendlyName before
        /// construction, so the single-string constructor is chosen; FailureTypeCode is not set and
        /// keeps its default value.
        /// </summary>
        public static RequiredImagesMissingException AddToImageStackSetFailedException(Models.Domain.Images.ScanVesselImageTypeCode tc) {
            return new RequiredImagesMissingException("Could not add '{0}' image to the image collection because it was not found.".FormatSafe(tc.ToScanVesselImageType().FriendlyName));
        }

        /// <summary>
        /// Same as AddToImageStackSetFailedException but worded for creating the collection rather
        /// than adding to it; a caller wanting FailureTypeCode must assign it on the returned
        /// instance.
        /// </summary>
        public static RequiredImagesMissingException CreateImageStackSetFailedException(Models.Domain.Images.ScanVesselImageTypeCode tc) {
            return new RequiredImagesMissingException("Could not create image collection because the '{0}' image was not found.".FormatSafe(tc.ToScanVesselImageType().FriendlyName));
        }
        
        /// <summary>
        /// With one string argument C# prefers this overload to the params one; it reaches
        /// IncuCyteException's format overload with an empty argument array.
        /// </summary>
        public RequiredImagesMissingException(String message)
                : base(message) {
        }
        
        public RequiredImagesMissingException(String messageFormat, params Object[] args)
                : base(messageFormat, args) {
        }

        /// <summary>
        /// Routes to IncuCyteException's (Exception, String, params Object[]) constructor with no
        /// format arguments.
        /// </summary>
        public RequiredImagesMissingException(Exception innerException, String message)
                : base(innerException, message) {
        }
        
        public RequiredImagesMissingException(Exception innerException, String messageFormat,
                                              params Object[] args)
                : base(innerException, messageFormat, args) {
        }
        
        protected RequiredImagesMissingException(SerializationInfo info,
                                                 StreamingContext context)
                : base(info, context) {
        }

        /// <summary>
        /// The public setter lets code record which image type was missing after construction; no
        /// constructor in this class assigns it.
        /// </summary>
        public Models.Domain.Images.ScanVesselImageTypeCode FailureTypeCode { get; set; }
    }
    
    
    
    /// <summary>
    /// Adds nothing to IncuCyteException; its role is a distinct type that a catch clause can
    /// select.
    /// </summary>
    public class DrawSwellLegendDrawStringException : IncuCyteException {
        
        public DrawSwellLegendDrawStringException() {
        }
        
        public DrawSwellLegendDrawStringException(String messageFormat,
                                                  params Object[] args)
                : base(messageFormat, args) {
        }
        
        public DrawSwellLegendDrawStringException(Exception innerException)
                : base(innerException) {
        }
        
        public DrawSwellLegendDrawStringException(Exception innerException,
                                                  String messageFormat, params Object[] args)
                : base(innerException, messageFormat, args) {
        }
        
        protected DrawSwellLegendDrawStringException(SerializationInfo info,
                                                     StreamingContext context)
                : base(info, context) {
        }
    }
    
    
    
    /// <summary>
    /// Distinct catchable type with the standard four public constructors and the protected
    /// deserialization constructor, and no added members.
    /// </summary>
    public class DeepViewFetchNPassingException : IncuCyteException {
        
        public DeepViewFetchNPassingException() {
        }
        
        public DeepViewFetchNPassingException(String messageFormat, params Object[] args)
                : base(messageFormat, args) {
        }
        
        public DeepViewFetchNPassingException(Exception innerException)
                : base(innerException) {
        }
        
        public DeepViewFetchNPassingException(Exception innerException,
                                              String messageFormat, params Object[] args)
                : base(innerException, messageFormat, args) {
        }
        
        protected DeepViewFetchNPassingException(SerializationInfo info,
                                                 StreamingContext context)
                : base(info, context) {
        }
    }
    
    
    
    /// <summary>
    /// Declared on IncuCyteException, so a handler selects it by this exact type or by
    /// IncuCyteException; it holds no state of its own.
    /// </summary>
    public class DeepViewNotImplementedException : IncuCyteException
    {
        public DeepViewNotImplementedException()
        {
        }

        public DeepViewNotImplementedException(String messageFormat, params Object[] args)
                : base(messageFormat, args) {
        }

        public DeepViewNotImplementedException(Exception innerException)
                : base(innerException) {
        }

        public DeepViewNotImplementedException(Exception innerException,
                                               String messageFormat, params Object[] args)
                : base(innerException, messageFormat, args) {
        }

        protected DeepViewNotImplementedException(SerializationInfo info,
                                                  StreamingContext context)
                : base(info, context) {
        }
    }
    
    
    
    /// <summary>
    /// Same constructor set as the other not-implemented types, declared in a different order;
    /// order has no effect on which overload a call binds to.
    /// </summary>
    public class SnaS4AlysNotYetImplementedException : IncuCyteException
    {
        public SnaS4AlysNotYetImplementedException()
            : base() {
        }

        public SnaS4AlysNotYetImplementedException(Exception innerException)
                : base(innerException) {
        }

        public SnaS4AlysNotYetImplementedException(String messageFormat, params Object[] args)
                : base(messageFormat, args) {
        }


        public SnaS4AlysNotYetImplementedException(Exception innerException,
                                               String messageFormat, params Object[] args)
                : base(innerException, messageFormat, args) {
        }

        protected SnaS4AlysNotYetImplementedException(SerializationInfo info,
                                                  StreamingContext context)
                : base(info, context) {
        }
    }
    
    
    
    /// <summary>
    /// The not-implemented types in this file share only IncuCyteException as a base, so no single
    /// type catches just that group.
    /// </summary>
    public class AtpNotImplementedException : IncuCyteException
    {
        public AtpNotImplementedException()
            : base() {
        }

        public AtpNotImplementedException(Exception innerException)
                : base(innerException) {
        }

        public AtpNotImplementedException(String messageFormat, params Object[] args)
                : base(messageFormat, args) {
        }


        public AtpNotImplementedException(Exception innerException,
                                               String messageFormat, params Object[] args)
                : base(innerException, messageFormat, args) {
        }

        protected AtpNotImplementedException(SerializationInfo info,
                                                  StreamingContext context)
                : base(info, context) {
        }
    }
    
    
    
    /// <summary>
    /// No added state; any message comes entirely from the format string and arguments supplied by
    /// the thrower.
    /// </summary>
    public class SphInvNotImplementedException : IncuCyteException {
        
        public SphInvNotImplementedException() {
        }
        
        public SphInvNotImplementedException(Exception innerException)
                : base(innerException) {
        }
        
        public SphInvNotImplementedException(String messageFormat, params Object[] args)
                : base(messageFormat, args) {
        }
        
        public SphInvNotImplementedException(Exception innerException,
                                             String messageFormat, params Object[] args)
                : base(innerException, messageFormat, args) {
        }
        
        protected SphInvNotImplementedException(SerializationInfo info,
                                                StreamingContext context)
                : base(info, context) {
        }
    }
    
    
    
    /// <summary>
    /// Standard pass-through subclass: four public constructors forwarding to IncuCyteException and
    /// the protected deserialization constructor.
    /// </summary>
    public class SubPopGatingNotImplementedException : IncuCyteException
    {
        public SubPopGatingNotImplementedException() {
        }
        
        public SubPopGatingNotImplementedException(Exception innerException)
                : base(innerException) {
        }
        
        public SubPopGatingNotImplementedException(String messageFormat, params Object[] args)
                : base(messageFormat, args) {
        }
        
        public SubPopGatingNotImplementedException(Exception innerException,
                                             String messageFormat, params Object[] args)
                : base(innerException, messageFormat, args) {
        }
        
        protected SubPopGatingNotImplementedException(SerializationInfo info,
                                                StreamingContext context)
                : base(info, context) {
        }
    }
    
    
    
    /// <summary>
    /// Standard pass-through subclass; catching it requires this exact type or IncuCyteException.
    /// </summary>
    public class ChemoNotImplementedException : IncuCyteException
    {
        public ChemoNotImplementedException() {
        }
        
        public ChemoNotImplementedException(Exception innerException)
                : base(innerException) {
        }
        
        public ChemoNotImplementedException(String messageFormat, params Object[] args)
                : base(messageFormat, args) {
        }
        
        public ChemoNotImplementedException(Exception innerException,
                                             String messageFormat, params Object[] args)
                : base(innerException, messageFormat, args) {
        }
        
        protected ChemoNotImplementedException(SerializationInfo info,
                                                StreamingContext context)
                : base(info, context) {
        }
    }
    
    
    
    /// <summary>
    /// Standard pass-through subclass with no fields; the inner-exception overloads keep the
    /// original failure attached.
    /// </summary>
    public class SwNotImplementedException : IncuCyteException {
        
        public SwNotImplementedException() {
        }
        
        public SwNotImplementedException(Exception innerException)
                : base(innerException) {
        }
        
        public SwNotImplementedException(String messageFormat, params Object[] args)
                : base(messageFormat, args) {
        }
        
        public SwNotImplementedException(Exception innerException,
                                         String messageFormat, params Object[] args)
                : base(innerException, messageFormat, args) {
        }
        
        protected SwNotImplementedException(SerializationInfo info, StreamingContext context)
                : base(info, context) {
        }
    }
    
    
    
    /// <summary>
    /// Only a parameterless and a format-string constructor exist, so it cannot wrap an inner
    /// exception and declares no deserialization constructor.
    /// </summary>
    public  class OqcNotImplementedException : IncuCyteException
    {
        public OqcNotImplementedException()
            : base() {
        }

        public OqcNotImplementedException(String messageFormat, params Object[] args)
                : base(messageFormat, args) {
        }
    }
    
    
    
    /// <summary>
    /// Derives from IncuCyteException, not from any HTTP library type, so a handler must catch it
    /// by this name or by IncuCyteException.
    /// </summary>
    public class HttpNotFoundException : IncuCyteException {
        
        public HttpNotFoundException() {
        }
        
        public HttpNotFoundException(String messageFormat, params Object[] args)
                : base(messageFormat, args) {
        }
        
        public HttpNotFoundException(Exception innerException)
                : base(innerException) {
        }
        
        public HttpNotFoundException(Exception innerException,
                                     String messageFormat, params Object[] args)
                : base(innerException, messageFormat, args) {
        }
        
        protected HttpNotFoundException(SerializationInfo info, StreamingContext context)
                : base(info, context) {
        }
    }
    
    
    
    /// <summary>
    /// Standard pass-through subclass with the full constructor set and no added members.
    /// </summary>
    public class ImageNotRequiredFunctionalityException : IncuCyteException
    {
        public ImageNotRequiredFunctionalityException() {
        }

        public ImageNotRequiredFunctionalityException(Exception innerException)
                : base(innerException) {
        }
        
        public ImageNotRequiredFunctionalityException(String messageFormat, params Object[] args)
                : base(messageFormat, args) {
        }
        
        public ImageNotRequiredFunctionalityException(Exception innerException,
                                         String messageFormat, params Object[] args)
                : base(innerException, messageFormat, args) {
        }
        
        protected ImageNotRequiredFunctionalityException(SerializationInfo info, StreamingContext context)
                : base(info, context) {
        }
    }
    
    
    
    /// <summary>
    /// Has a single constructor, so every instance must be built with a message format; there is no
    /// parameterless or inner-exception form.
    /// </summary>
    public class UnableToDeleteBlockedAlysJobException : IncuCyteException
    {
        public UnableToDeleteBlockedAlysJobException(String messageFormat, params Object[] args)
                : base(messageFormat, args) {
        }
    }
    
    
    
    /// <summary>
    /// Declares no constructors, so only the compiler's implicit parameterless one exists and no
    /// message or inner exception can be given; it derives from IcNotExpectedFunctionalityException
    /// rather than IncuCyteException.
    /// </summary>
    public class AttemptedToRetrieveOldTimeplotMetricsException : IcNotExpectedFunctionalityException
    {
    }

    /// <summary>
    /// Based on IcExpectedButNotYetImplementedFunctionalityException; its one-string constructor
    /// hands the format to that base with no arguments to fill it.
    /// </summary>
    public class Color3ExpectedButNotYetImplementedException : IcExpectedButNotYetImplementedFunctionalityException
    {
        public Color3ExpectedButNotYetImplementedException() { }
        public Color3ExpectedButNotYetImplementedException(string messageFormat) : base(messageFormat) { }
    }

    public static class IcExceptionExtensions
    {
        /// <summary>
        /// Matches only when the exception itself is a SqlCeException whose message contains the
        /// exact lowercase phrase; inner exceptions are not examined, and a null ex returns false
        /// because the type test fails first.
        /// </summary>
        public static bool IsSqlCeSharingViolation(this Exception ex)
        {
            return (ex is System.Data.SqlServerCe.SqlCeException) && ex.Message.Contains("sharing violation");
        }
    }
}
