/*
 * The job type whose TypeCode is always ViaDevice. ToArchiveJobType hands out a shared instance.
 */
using Solletra.IncuCyte.Models;
using System;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs
{
    public class ViaDeviceArchiveJobType : ArchiveJobType
    {
        public override ArchiveJobTypeCode TypeCode { get { return ArchiveJobTypeCode.ViaDevice; } }
    }
}
