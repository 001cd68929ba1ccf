/*
 * Declares the serializable exception types for image loading and processing, all built on
 * IncuCyteException. Two families form their own sub-hierarchies. IncuCyteImageException is the
 * parent of the not-yet-loaded, payload-load and improper-stack exceptions, and
 * ScanVesselImagePayloadLoadException is the parent of the info-load and bytes-load exceptions, so
 * catching either parent also catches its children. The calibration-test, colour-image and BackSub
 * exceptions derive straight from IncuCyteException and are caught by neither family's parent.
 * Each type passes its constructors unchanged to its base, taking a message format with arguments,
 * an inner exception, or both.
 */
using System;
using System.Runtime.Serialization;

using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Models.Domain.Images
{
    /// <summary>
    /// Parent type for image-level failures; a handler for it also catches the three exceptions
    /// that derive from it in this namespace.
    /// </summary>
    [Serializable]
    public class IncuCyteImageException : IncuCyteException
    {
        public IncuCyteImageException()
        {
        }

        /// <summary>
        /// Takes a format string and its arguments rather than a finished message, and passes both
        /// to the base unchanged.
        /// </summary>
        public IncuCyteImageException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }

        public IncuCyteImageException(Exception innerException)
            : base(innerException)
        {
        }

        public IncuCyteImageException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        /// <summary>
        /// Serialization constructor, used when a serialized instance is rebuilt. Each derived type
        /// repeats it because constructors are not inherited.
        /// </summary>
        protected IncuCyteImageException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Child of IncuCyteImageException with no members of its own, so only its type sets it apart
    /// from the parent.
    /// </summary>
    [Serializable]
    public class IncuCyteImageNotYetLoadedException : IncuCyteImageException
    {
        public IncuCyteImageNotYetLoadedException()
        {
        }

        public IncuCyteImageNotYetLoadedException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }

        public IncuCyteImageNotYetLoadedException(Exception innerException)
            : base(innerException)
        {
        }

        public IncuCyteImageNotYetLoadedException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        protected IncuCyteImageNotYetLoadedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Sibling of IncuCyteImageNotYetLoadedException under IncuCyteImageException. It is not
    /// related to ScanVesselImagePayloadLoadException, so a handler for one does not catch the
    /// other.
    /// </summary>
    [Serializable]
    public class ImagePayloadLoadException : IncuCyteImageException
    {
        public ImagePayloadLoadException()
        {
        }

        public ImagePayloadLoadException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }

        public ImagePayloadLoadException(Exception innerException)
            : base(innerException)
        {
        }

        public ImagePayloadLoadException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        protected ImagePayloadLoadException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Root of the scan-vessel payload family. It derives directly from IncuCyteException, so
    /// handlers of IncuCyteImageException don't see it or its children.
    /// </summary>
    [Serializable]
    public class ScanVesselImagePayloadLoadException : IncuCyteException
    {
        public ScanVesselImagePayloadLoadException()
        {
        }

        public ScanVesselImagePayloadLoadException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }

        public ScanVesselImagePayloadLoadException(Exception innerException)
            : base(innerException)
        {
        }

        public ScanVesselImagePayloadLoadException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        protected ScanVesselImagePayloadLoadException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Derives from ScanVesselImagePayloadLoadException, so a handler for that parent also catches
    /// this exception. Only its type distinguishes it from the bytes-load variant.
    /// </summary>
    [Serializable]
    public class ScanVesselImageInfoLoadException : ScanVesselImagePayloadLoadException
    {
        public ScanVesselImageInfoLoadException()
        {
        }

        public ScanVesselImageInfoLoadException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }

        public ScanVesselImageInfoLoadException(Exception innerException)
            : base(innerException)
        {
        }

        public ScanVesselImageInfoLoadException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        protected ScanVesselImageInfoLoadException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Has the same constructors as the info-load exception. Code that must treat bytes failures
    /// differently has to catch this type before the shared parent, because C# requires the more
    /// specific catch first.
    /// </summary>
    [Serializable]
    public class ScanVesselImageBytesLoadException : ScanVesselImagePayloadLoadException
    {
        public ScanVesselImageBytesLoadException()
        {
        }

        public ScanVesselImageBytesLoadException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }

        public ScanVesselImageBytesLoadException(Exception innerException)
            : base(innerException)
        {
        }

        public ScanVesselImageBytesLoadException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        protected ScanVesselImageBytesLoadException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Unlike the other types here, this one offers constructors that take a plain message, and it
    /// has no constructor that takes only an inner exception.
    /// </summary>
    [Serializable]
    public class CalTestImageInfoLoadException : IncuCyteException
    {
        public CalTestImageInfoLoadException()
        {
        }

        /// <summary>
        /// A call with a single string argument binds to this overload rather than to the params
        /// format overload, because C# prefers the form without expanded params.
        /// </summary>
        public CalTestImageInfoLoadException(string message)
            : base(message)
        {
        }

        public CalTestImageInfoLoadException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }

        /// <summary>
        /// The same preference applies here: an inner exception plus one string picks this overload
        /// over the format overload.
        /// </summary>
        public CalTestImageInfoLoadException(Exception innerException, string message)
            : base(innerException, message)
        {
        }

        public CalTestImageInfoLoadException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        protected CalTestImageInfoLoadException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Derives directly from IncuCyteException, so a handler for CalTestImageInfoLoadException or
    /// for either image family does not catch it.
    /// </summary>
    [Serializable]
    public class CalTestImageBytesLoadException : IncuCyteException
    {
        public CalTestImageBytesLoadException()
        {
        }

        public CalTestImageBytesLoadException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }

        public CalTestImageBytesLoadException(Exception innerException)
            : base(innerException)
        {
        }

        public CalTestImageBytesLoadException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        protected CalTestImageBytesLoadException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Sits directly under IncuCyteException with the usual four forwarding constructors plus the
    /// serialization constructor.
    /// </summary>
    [Serializable]
    public class ColorImageLoadException : IncuCyteException
    {
        public ColorImageLoadException()
        {
        }

        public ColorImageLoadException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }

        public ColorImageLoadException(Exception innerException)
            : base(innerException)
        {
        }

        public ColorImageLoadException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        protected ColorImageLoadException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Likewise sits directly under IncuCyteException, outside both image families.
    /// </summary>
    [Serializable]
    public class BackSubException : IncuCyteException
    {
        public BackSubException()
        {
        }

        public BackSubException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }

        public BackSubException(Exception innerException)
            : base(innerException)
        {
        }

        public BackSubException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        protected BackSubException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Third child of IncuCyteImageException, so image-level handlers catch it along with the
    /// not-yet-loaded and payload-load exceptions.
    /// </summary>
    [Serializable]
    public class ImproperImageStackException : IncuCyteImageException
    {
        public ImproperImageStackException()
        {
        }

        public ImproperImageStackException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }

        public ImproperImageStackException(Exception innerException)
            : base(innerException)
        {
        }

        public ImproperImageStackException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        protected ImproperImageStackException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
