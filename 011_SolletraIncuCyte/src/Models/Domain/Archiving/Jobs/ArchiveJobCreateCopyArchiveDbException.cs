/*
 * Marks archive job failures in creating or copying the archive database as a type of its own that
 * can be caught separately. It adds no members.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs
{
    public class ArchiveJobCreateCopyArchiveDbException : ArchiveJobException
    {
        public ArchiveJobCreateCopyArchiveDbException() { }

        /// <summary>
        /// messageFormat and args are passed on as they are to ArchiveJobException, which formats
        /// them.
        /// </summary>
        public ArchiveJobCreateCopyArchiveDbException(String messageFormat, params object[] args)
            : base(messageFormat, args) { }

        public ArchiveJobCreateCopyArchiveDbException(Exception innerException)
            : base(innerException) { }

        public ArchiveJobCreateCopyArchiveDbException(Exception innerException, String messageFormat, params object[] args)
            : base(innerException, messageFormat, args) { }

        protected ArchiveJobCreateCopyArchiveDbException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
