using Solletra.PelreVia.Models.Domain.Analysis.Angiogenesis.Previews;
using Solletra.PelreVia.Models.Domain.Analysis.Angiogenesis.Sets;
using Solletra.PelreVia.Models.Domain.Analysis.Previews;
using Solletra.PelreVia.Models.Domain.Analysis.TaskResults;
using Solletra.PelreVia.Models.Domain.Images;
using Solletra.PelreVia.Models.Domain.Jobs;
using System.Collections.Generic;

namespace Solletra.PelreVia.Models.Domain.Analysis.Angiogenesis.Tasks
{
    public class AngTaskResult : JobTaskResult<AngAlysChannelTaskResultSet>
    {
        public override JobTaskResultState ToTaskResultState()
        {
            return new AngTaskResultState(this);
        }

        public override AnalysisPreviewMetricGridDataSource CreatePreviewJobGridDataSource(PreviewResult result, IProcDefObjectNameContext context)
        {
            // Null-conditional access, because the tube or nucleus channel may be missing, for
            // example when the task did not complete.
            return new AngPreviewMetricGridDataSource(ChannelTaskResults.Tube?.Metrics, ChannelTaskResults.Nucleus?.Metrics, result.Stack);
        }
    }
}
