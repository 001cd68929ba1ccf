/*
 * Marks a request to delete an archive job that has already completed as an ArchiveJobException
 * subtype that can be caught separately. It adds no members.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs
{
    public class DeleteArchiveJobJobAlreadyCompletedException : ArchiveJobException
    {
        public DeleteArchiveJobJobAlreadyCompletedException() { }

        public DeleteArchiveJobJobAlreadyCompletedException(String messageFormat, params object[] args)
            : base(messageFormat, args) { }

        /// <summary>
        /// Every constructor forwards its arguments unchanged to the base.
        /// </summary>
        public DeleteArchiveJobJobAlreadyCompletedException(Exception innerException)
            : base(innerException) { }

        public DeleteArchiveJobJobAlreadyCompletedException(Exception innerException, String messageFormat, params object[] args)
            : base(innerException, messageFormat, args) { }

        protected DeleteArchiveJobJobAlreadyCompletedException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
