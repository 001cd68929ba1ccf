/*
 * Marks a failed creation-log task in an archive job as an ArchiveJobException subtype that can be
 * caught separately. It adds no members.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs
{
    public class CreateCreationLogTaskFailedException : ArchiveJobException
    {
        public CreateCreationLogTaskFailedException() { }

        public CreateCreationLogTaskFailedException(String messageFormat, params object[] args)
            : base(messageFormat, args) { }

        /// <summary>
        /// Every constructor forwards its arguments unchanged to the base.
        /// </summary>
        public CreateCreationLogTaskFailedException(Exception innerException)
            : base(innerException) { }

        public CreateCreationLogTaskFailedException(Exception innerException, String messageFormat, params object[] args)
            : base(innerException, messageFormat, args) { }

        protected CreateCreationLogTaskFailedException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
