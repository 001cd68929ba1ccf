/*
 * The common base type for the archive job exceptions here. It derives from IncuCyteException, so
 * a single catch can take any of them.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs
{
    public class ArchiveJobException : IncuCyteException
    {
        public ArchiveJobException() { }

        /// <summary>
        /// Every constructor forwards unchanged to IncuCyteException.
        /// </summary>
        public ArchiveJobException(String messageFormat, params object[] args)
            : base(messageFormat, args) { }

        public ArchiveJobException(Exception innerException)
            : base(innerException) { }

        public ArchiveJobException(Exception innerException, String messageFormat, params object[] args)
            : base(innerException, messageFormat, args) { }

        protected ArchiveJobException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
