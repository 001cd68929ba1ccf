/*
 * Abstract base whose subclasses each report the ArchiveJobTypeCode they stand for.
 */
using Solletra.IncuCyte.Models;
using System;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs
{
    public abstract class ArchiveJobType
    {
        protected ArchiveJobType()
        {
        }

        public abstract ArchiveJobTypeCode TypeCode { get; }
    }
}
