/*
 * Implements the phase channel. Each job family's metric and object requests go to that family's
 * phase-specific repository query, and Chemotaxis queries also pass this channel. Spheroid
 * requests throw, because a proc def that analyzes any bright-field variant does not count as
 * analyzing phase. Titles, descriptions and object names come from the proc def's or context's
 * phase fields. Phase never makes a mask, and it is its own top partner for Chemotaxis
 * normalization.
 */
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Repositories.Locals.Jobs.BasicAnalyzer;
using Solletra.IncuCyte.Repositories.Locals.Jobs.Chemotaxis;
using Solletra.IncuCyte.Repositories.Locals.Jobs.ScratchWound;
using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes {
    public class PhaseAlysChannelType : AlysChannelType {
        #region Lifecycle
        /// <summary>
        /// Public construction always binds the phase image channel; the protected constructor
        /// below lets subclasses reuse phase behavior with a different source channel.
        /// </summary>
        public PhaseAlysChannelType() : base(ImageChannelTypeCode.Phase.ToImageChannelType()) { }
        protected PhaseAlysChannelType(ImageChannelType ict) : base(ict) { }
        public override AlysChannelTypeCode Code { get { return AlysChannelTypeCode.Phase; } }
        public override string FriendlyName { get { return "Phase"; } }
        #endregion
        #region Metrics
        public override IEnumerable<MetricSetState> GetMetrics(BaJobRepository repo, int jobID, DateTime scanDateTime) {
            return repo.GetPhaseMetrics(jobID, scanDateTime);
        }
        public override ObjectTransport GetObjects(BaJobRepository repo, ImageStackIdentifierState id, bool includeBackground) {
            return repo.GetPhaseObjects(id, includeBackground);
        }
        #region Sph
        public override IEnumerable<MetricSetState> GetMetrics(Repositories.Locals.Jobs.Spheroid.BaseSphJobRepository repo, int jobID, DateTime scanDateTime) {
            // Spheroid phase requests throw instead of returning data; IsAnalyzed below reports
            // false whenever bright-field is analyzed.
            throw new IcNotExpectedFunctionalityException("This should be implemented by BrightField");
        }
        public override ObjectTransport GetObjects(Repositories.Locals.Jobs.Spheroid.BaseSphJobRepository repo, ImageStackIdentifierState id, bool includeBackground) {
            throw new IcNotExpectedFunctionalityException("This should be implemented by BrightField");
        }
        #endregion
        #region SubPop
        public override IEnumerable<MetricSetState> GetMetrics(Repositories.Locals.Jobs.SubPopulation.BaseSubPopJobRepository repo, int jobID, DateTime scanDateTime) {
            return repo.GetSubPopMetrics(jobID, scanDateTime);
        }
        public override IEnumerable<MetricSetState> GetMetrics(Repositories.Locals.Jobs.SubPopulation.SubPopGatingJobRepository repo, int jobID, DateTime scanDateTime) {
            return repo.GetGatingMetrics(jobID, scanDateTime);
        }
        public override ObjectTransport GetObjects(Repositories.Locals.Jobs.SubPopulation.BaseSubPopJobRepository repo, ImageStackIdentifierState id, bool includeBackground) {
            return repo.GetSubPopObjects(id, includeBackground);
        }
        #endregion
        #region Chemo

        public override IEnumerable<MetricSetState> GetMetrics(ChemoJobRepository repo, int jobID, DateTime scanDateTime) {
            // Chemotaxis passes this, unlike the other phase queries, so the repository can tell
            // which chemo channel is asking.
            return repo.GetPhaseMetrics(jobID, scanDateTime, this);
        }

        public override ObjectTransport GetObjects(ChemoJobRepository repo, ImageStackIdentifierState id, bool includeBackground) {
            return repo.GetPhaseObjects(id, includeBackground, this);
        }

        /// <summary>
        /// Virtual so that a subclass can return different chemo metrics; the base returns the top
        /// phase metrics.
        /// </summary>
        public virtual IPhaseMetricsEditable GetChemoMetrics(JobTasks tasks) {
            return tasks.ChemoPhaseTopMetrics;
        }

        public override String ChemoObjectsTableName { get { return "ChemoPhaseTopObjects"; } }
        /// <summary>
        /// Builds a new phase channel from its code. Because equality is by type, the result equals
        /// this instance when the runtime type is PhaseAlysChannelType.
        /// </summary>
        public override AlysChannelType ChemoTopPartnerForMetricNormalizationToTop { get { return AlysChannelTypeCode.Phase.ToAlysChannelType(); } }
        #endregion Chemo
        #region Sw
        public override IEnumerable<MetricSetState> GetMetrics(SwJobRepository repo, Int32 jobID, DateTime scanDateTime) {
            return repo.GetPhaseMetrics(jobID, scanDateTime);
        }
        public override ObjectTransport GetObjects(SwJobRepository repo, ImageStackIdentifierState id, Boolean includeBackground) {
            return repo.GetPhaseObjects(id, includeBackground);
        }
        #endregion
        #region ATP
        public override IEnumerable<MetricSetState> GetMetrics(Repositories.Locals.Jobs.AtpJobRepository.AtpJobRepository repo, int jobID, DateTime scanDateTime) {
            return repo.GetPhaseMetrics(jobID, scanDateTime);
        }
        public override ObjectTransport GetObjects(Repositories.Locals.Jobs.AtpJobRepository.AtpJobRepository repo, ImageStackIdentifierState id, bool includeBackground) {
            return repo.GetPhaseObjects(id, includeBackground);
        }
        #endregion ATP
        #endregion
        /// <summary>
        /// True only when phase is analyzed and none of the three bright-field modes is. For
        /// example, AnalyzesPhase true with AnalyzesWholeObjectBrightField true gives false.
        /// </summary>
        public override bool IsAnalyzed(ProcDef pd) { return pd.AnalyzesPhase && !pd.AnalyzesBrightField && !pd.AnalyzesWholeObjectBrightField && !pd.AnalyzesInvadingCellsBrightField; }
        public override Boolean MakesMask(ProcDef pd) { return false; }
        public override string GetTitle(ProcDef pd) { return pd.PhaseTitle; }
        public override string GetDescription(ProcDef pd) { return pd.PhaseDescription; }
        public override string GetObjectNameFromContext(IProcDefObjectNameContext context) { return context.PhaseObjectName; }
        /// <summary>
        /// Ignores the color set, since the phase name does not depend on optics, and returns
        /// "Phase".
        /// </summary>
        public override String GetObjectName(Devices.Optics.CubeColorSet colors) { return FriendlyName; }
        public override MetricChannel MetricChannel { get { return Graphing.MetricChannel.Phase; } }
        #region TaskResults
        public override Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.AlysChannelTaskResultState GetTaskResult(Repositories.Locals.Jobs.JobTypeRepository repo, JobTaskIdentifierState id, JobImageInfoState info, JobImageTypeCode jitc) {
            // Forwards the image type code jitc, which the color channels do not use.
            return repo.GetPhaseTaskResult(id, info, jitc);
        }
        #endregion
        /// <summary>
        /// The ordering value comes from the sort-order code and not from Code, so sorting can
        /// differ from enum order.
        /// </summary>
        public override Int32 SortOrder { get { return AlysChannelTypeSortOrderCode.Phase.ToValue(); } }
    }
}
