/*
 * Chemotaxis task result, which holds per-channel, per-plane results in a
 * ChemoAlysChannelTaskResultSet together with the job type they belong to. It converts itself into
 * a ChemoTaskResultState and into a preview metric grid source built from those results.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks
{
   using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Metrics;
   using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Previews;
   using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
   using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
   using Solletra.IncuCyte.Models.Domain.Images;
   using Solletra.IncuCyte.Models.Domain.Jobs;

   public class ChemoTaskResult : JobTaskResult<Sets.ChemoAlysChannelTaskResultSet>
   {
      private ChemoJobType JobType;
      /// <summary>
      /// The job type must not be null; the preview grid source needs it.
      /// </summary>
      public ChemoTaskResult(ChemoJobType aJobType)
      {
         SnAssert.NotNull(aJobType);
         JobType = aJobType;
      }

      public override JobTaskResultState ToTaskResultState()
      {
         return new ChemoTaskResultState(this);
      }

      public override AnalysisPreviewMetricGridDataSource CreatePreviewJobGridDataSource(PreviewResult result, IProcDefObjectNameContext context)
      {
         // Each channel's metrics are read with ?., so a null channel result becomes a null entry
         // in ChemoMetrics instead of throwing. ChannelTaskResults itself must not be null.
         return new ChemoPreviewMetricGridDataSource(new ChemoMetrics(this.ChannelTaskResults.PhaseTop?.Metrics, this.ChannelTaskResults.PhaseBottom?.Metrics, this.ChannelTaskResults.Color1Top?.Metrics, this.ChannelTaskResults.Color1Bottom?.Metrics, this.ChannelTaskResults.Color2Top?.Metrics, this.ChannelTaskResults.Color2Bottom?.Metrics, this.ChannelTaskResults.Color3Top?.Metrics, this.ChannelTaskResults.Color3Bottom?.Metrics), result.Stack, JobType, context);
      }
   }
}
