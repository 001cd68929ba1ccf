/*
 * Shared base for color analysis channels. The Spheroid and ScratchWound metric and object
 * queries, and the task-result query, go to the repository's color methods and pass this, so one
 * repository method serves every color channel. SubPop and Gating requests throw instead of
 * querying. Subclasses provide the per-family table names and the intensity accessors that read a
 * channel's values from SubPop, ATP and bright-field metric and object records.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Images;
using System;
using Solletra.IncuCyte.Repositories.Locals.Jobs.ScratchWound;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;

namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes {
    public abstract class ColorAlysChannelType : AlysChannelType {
        #region Generic Constructors
        /// <summary>
        /// Taking a ColorChannelType here is what makes the cast in GetSourceImageChannelType hold
        /// for the stored value.
        /// </summary>
        protected ColorAlysChannelType(ColorChannelType source) : base(source) {}
        #endregion Generic Constructors
        #region Members
        public abstract String BaObjectsTableName { get; }
        public abstract String SphObjectsTableName { get; }
        public static IEnumerable<ColorAlysChannelTypeCode> AllCodeColors { get { return TypeHelper.GetAllEnumValsExcept0<ColorAlysChannelTypeCode>(); } }
        public static IEnumerable<ColorAlysChannelType> AllColors { get { return AllCodeColors.Select(c => c.ToColorAlysChannelType()); } }
        /// <summary>
        /// Derived from the abstract Code each time it is read, so it follows whatever code the
        /// subclass reports.
        /// </summary>
        public ColorAlysChannelTypeCode CodeColor { get { return Code.ToColorAlysChannelTypeCode(); } }
        #endregion
        #region Metrics

        /// <summary>
        /// Returns null unless a subclass supplies a spheroid color mask type, so callers must
        /// handle null.
        /// </summary>
        public virtual SphColorMaskType GetSphColorMaskImageType() { return null; }

        #region SPH
        public override IEnumerable<MetricSetState> GetMetrics(Repositories.Locals.Jobs.Spheroid.BaseSphJobRepository repo, int jobID, DateTime scanDateTime) {
            // Passes this so the repository can tell which color channel's metrics to return.
            return repo.GetColorMetrics(jobID, scanDateTime, this);
        }
        public override ObjectTransport GetObjects(Repositories.Locals.Jobs.Spheroid.BaseSphJobRepository repo, ImageStackIdentifierState id, bool includeBackground) {
            return repo.GetColorObjects(id, includeBackground, this);
        }
        public abstract ISphColorMetricsEditable GetSphMetrics(JobTasks tasks);
        #endregion
        #region SubPop
        public override IEnumerable<MetricSetState> GetMetrics(Repositories.Locals.Jobs.SubPopulation.BaseSubPopJobRepository repo, int jobID, DateTime scanDateTime) {
            // Color channels have no SubPop or Gating query, so both metric overloads and the
            // object overload throw instead of returning an empty result.
            throw new IcNotExpectedFunctionalityException("SubPop doesn't support color metrics");
        }

        public override IEnumerable<MetricSetState> GetMetrics(Repositories.Locals.Jobs.SubPopulation.SubPopGatingJobRepository repo, int jobID, DateTime scanDateTime) {
            throw new IcNotExpectedFunctionalityException("Gating doesn't support color metrics");
        }
        public override ObjectTransport GetObjects(Repositories.Locals.Jobs.SubPopulation.BaseSubPopJobRepository repo, ImageStackIdentifierState id, bool includeBackground) {
            throw new IcNotExpectedFunctionalityException("SubPop doesn't support color objects");
        }
        #endregion
        #region Sw
        public override IEnumerable<MetricSetState> GetMetrics(SwJobRepository repo, int jobID, DateTime scanDateTime) {
            return repo.GetColorMetrics(jobID, scanDateTime, this);
        }
        public override ObjectTransport GetObjects(SwJobRepository repo, ImageStackIdentifierState id, bool includeBackground) {
            return repo.GetColorObjects(id, includeBackground, this);
        }
        public abstract ISwColorMetricsEditable GetSwMetrics(JobTasks tasks);
        #endregion
        #endregion
        #region Trackable Container Methods
        private void TrackContainer() {
        }
        #endregion Trackable Container Methods
        #region Accessors

        public abstract float GetBfColorMeanIntensity(ISphBfObject o);

        public abstract float GetBfColorIntegratedIntensity(ISphBfObject o);
        #region SUBPOP
        public abstract float GetSubPopMeanIntensity(ISubPopMetrics m);

        public abstract float GetSubPopMeanIntegratedIntensity(ISubPopMetrics m);

        public abstract float GetSubPopTotalIntegratedIntensity(ISubPopMetrics m);

        public abstract float GetSubPopMeanIntensity(ISubPopObject o);

        public abstract float GetSubPopIntegratedIntensity(ISubPopObject o);

        #endregion ENDSUBPOP
        #region ATP
        public abstract float GetAtpTotalIntegratedIntensity(IATPMetrics m);

        public abstract float GetAtpMeanIntegratedIntensity(IATPMetrics m);
        
        public abstract float GetAtpMeanIntensity(IATPMetrics m);

        public abstract float GetAtpIntegratedIntensity(IATPObject o);

        public abstract float GetAtpMeanIntensity(IATPObject o);
        #endregion ATP

        #region Sw
        public abstract String SwObjectsTableName { get; }
        #endregion Sw
        #endregion ENDACCESSORS
        /// <summary>
        /// Unlike the phase channel, the image type code jitc is not forwarded; the repository is
        /// given this color channel instead.
        /// </summary>
        public override Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.AlysChannelTaskResultState GetTaskResult(Repositories.Locals.Jobs.JobTypeRepository repo, JobTaskIdentifierState id, JobImageInfoState info, JobImageTypeCode jitc) {
            return repo.GetColorTaskResult(id, info, this);
        }
        #region Routines
        /// <summary>
        /// Hides the base method with new rather than overriding it, so a caller that holds an
        /// AlysChannelType reference gets the base return type. The base call is still virtual. The
        /// cast succeeds for the value stored by the constructor, but an override returning a
        /// non-color channel would make it throw.
        /// </summary>
        public new ColorChannelType GetSourceImageChannelType(IProcDef pd = null) { return (ColorChannelType)base.GetSourceImageChannelType(pd); }
        #endregion
    }
}
