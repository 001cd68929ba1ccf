/*
 * The job type whose TypeCode is always Auto.
 */
using Solletra.IncuCyte.Models;
using System;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs
{
    public class AutoArchiveJobType : ArchiveJobType
    {
        public override ArchiveJobTypeCode TypeCode { get { return ArchiveJobTypeCode.Auto; } }
    }
}
