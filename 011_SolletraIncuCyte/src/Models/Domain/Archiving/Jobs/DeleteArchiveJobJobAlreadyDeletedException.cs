/*
 * Marks a request to delete an archive job that has already been deleted as an ArchiveJobException
 * subtype that can be caught separately. It adds no members.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs
{
    public class DeleteArchiveJobJobAlreadyDeletedException : ArchiveJobException
    {
        public DeleteArchiveJobJobAlreadyDeletedException() { }

        public DeleteArchiveJobJobAlreadyDeletedException(String messageFormat, params object[] args)
            : base(messageFormat, args) { }

        /// <summary>
        /// Every constructor forwards its arguments unchanged to the base.
        /// </summary>
        public DeleteArchiveJobJobAlreadyDeletedException(Exception innerException)
            : base(innerException) { }

        public DeleteArchiveJobJobAlreadyDeletedException(Exception innerException, String messageFormat, params object[] args)
            : base(innerException, messageFormat, args) { }

        protected DeleteArchiveJobJobAlreadyDeletedException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
