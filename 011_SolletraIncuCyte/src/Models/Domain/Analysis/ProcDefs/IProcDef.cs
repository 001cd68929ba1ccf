/*
 * Describes a processing definition by the channel types it analyses and its job type, on top of
 * its object-name context.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs
{
    public interface IProcDef : IProcDefObjectNameContext
    {
        IEnumerable<AlysChannelType> AnalyzedChannels { get; }

        JobType JobType { get; }
    }
}
