/*
 * Marks archive job failures in copying license files as a type of its own, so they can be caught
 * apart from other ArchiveJobException errors. It adds no members.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs
{
    public class ArchiveJobCopyLicenseFilesException : ArchiveJobException
    {
        public ArchiveJobCopyLicenseFilesException() { }

        public ArchiveJobCopyLicenseFilesException(String messageFormat, params object[] args)
            : base(messageFormat, args) { }

        public ArchiveJobCopyLicenseFilesException(Exception innerException)
            : base(innerException) { }

        public ArchiveJobCopyLicenseFilesException(Exception innerException, String messageFormat, params object[] args)
            : base(innerException, messageFormat, args) { }

        /// <summary>
        /// Every constructor forwards unchanged to the base, including this serialization one.
        /// </summary>
        protected ArchiveJobCopyLicenseFilesException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
