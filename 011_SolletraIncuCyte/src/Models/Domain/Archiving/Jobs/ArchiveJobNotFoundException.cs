/*
 * Marks a failure to find the requested archive job as an ArchiveJobException subtype that can be
 * caught separately. It adds no members.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs
{
    public class ArchiveJobNotFoundException : ArchiveJobException
    {
        public ArchiveJobNotFoundException() { }

        public ArchiveJobNotFoundException(String messageFormat, params object[] args)
            : base(messageFormat, args) { }

        /// <summary>
        /// Every constructor forwards its arguments unchanged to the base.
        /// </summary>
        public ArchiveJobNotFoundException(Exception innerException)
            : base(innerException) { }

        public ArchiveJobNotFoundException(Exception innerException, String messageFormat, params object[] args)
            : base(innerException, messageFormat, args) { }

        protected ArchiveJobNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
