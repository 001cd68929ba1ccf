/*
 * Describes the brightfield analysis channel. It builds on the phase channel type, constructed
 * over the brightfield image channel type. It supplies the brightfield code, display name and
 * metric channel, and picks the brightfield ProcDef flag and object-name field. Spheroid metric
 * and object loads go to the repository's brightfield methods with SphJobImageTypeCode as the mask
 * selector. Subclasses override only that property, since the load methods are sealed. Task
 * results come through the repository cast to IBrightFieldJobRepository.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Repositories.Locals.Jobs;
using Solletra.IncuCyte.Repositories.Locals.Jobs.Spheroid;

namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes
{
    public class BrightFieldAlysChannelType : PhaseAlysChannelType
    {
        #region Constructor

        public BrightFieldAlysChannelType()
            : base(ImageChannelTypeCode.BrightField.ToImageChannelType())
        {
        }

        #endregion

        #region IAllImageAlysChannelType Members

        public override AlysChannelTypeCode Code
        {
            get { return AlysChannelTypeCode.Brightfield; }
        }

        public override string FriendlyName
        {
            get { return "Brightfield"; }
        }

        #endregion

        #region IPhaseAlysChannelType Members

        /// <summary>
        /// Uses only the brightfield flag on the ProcDef, not the phase flag the base type checks;
        /// the invading-cell and whole-object subclasses swap in their own flags again.
        /// </summary>
        public override bool IsAnalyzed(ProcDef pd)
        {
            return pd.AnalyzesBrightField;
        }

        #endregion

        #region Overrides of PhaseAlysChannelType

        public override string GetObjectNameFromContext(IProcDefObjectNameContext context)
        {
            return context.BrightFieldObjectName;
        }

        public override MetricChannel MetricChannel
        {
            get { return MetricChannel.Brightfield; }
        }

        #endregion

        #region Overrides of ImageAlysChannelType

        /// <summary>
        /// Virtual hook read by the two sealed spheroid lookups below; a subclass changes which
        /// mask image they query by overriding just this, e.g. the whole-object variant returns
        /// SphWholeObjectMask.
        /// </summary>
        public virtual JobImageTypeCode SphJobImageTypeCode
        {
            get { return JobImageTypeCode.SphBrightFieldMask; }
        }

        /// <summary>
        /// Sealed so every brightfield variant loads through GetBrightFieldMetrics; the variants
        /// differ only in the mask code passed as the third argument.
        /// </summary>
        public sealed override System.Collections.Generic.IEnumerable<MetricSetState> GetMetrics(BaseSphJobRepository repo, int jobID, System.DateTime scanDateTime)
        {
            return repo.GetBrightFieldMetrics(jobID, scanDateTime, SphJobImageTypeCode);
        }

        public sealed override ObjectTransport GetObjects(BaseSphJobRepository repo, ImageStackIdentifierState id, bool includeBackground)
        {
            return repo.GetBrightFieldObjects(id, includeBackground, SphJobImageTypeCode);
        }

        #endregion

        #region Overrides of AlysChannelType

        /// <summary>
        /// The jitc argument is ignored. A repository that does not implement
        /// IBrightFieldJobRepository makes the cast throw InvalidCastException. Passing this lets
        /// the repository see the concrete variant, such as a subclass.
        /// </summary>
        public sealed override Analysis.TaskResults.AlysChannelTaskResultState GetTaskResult(JobTypeRepository repo, JobTaskIdentifierState id, JobImageInfoState info, JobImageTypeCode jitc)
        {
            return ((IBrightFieldJobRepository)repo).GetBfTaskResult(id, info, this);
        }

        #endregion
    }
}
