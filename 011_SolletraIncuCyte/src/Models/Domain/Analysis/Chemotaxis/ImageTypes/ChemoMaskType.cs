/*
 * Generic abstract base for chemotaxis label masks over an analysis channel and its source scan
 * image. It reports both chemotaxis job types and registers itself in the manager's labeled config
 * list. It makes object names plane-specific by appending the subclass's TopOrBottom.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes
{
    public abstract class ChemoMaskType<TObject, TMetrics> : AlysJobMaskType<TObject, TMetrics>
    where TObject : IAlysObject
    where TMetrics : IChannelMetrics
    {
        protected ChemoMaskType(AlysChannelType act, ScanVesselImageType sourceImageType) : base(act, sourceImageType)
        {
        }

        /// <summary>
        /// Subclasses name the object table, for example "ChemoColor1TopObjects" for the color-1
        /// top mask.
        /// </summary>
        public abstract string JobjectTableName { get; }

        public abstract string TopOrBottom { get; }

        public override bool ContainsKeepoutMask => true;

        public override IEnumerable<JobType> JobTypes
        {
            get
            {
                yield return JobTypeCode.ChemotaxisTopBot.ToJobType();
                yield return JobTypeCode.ChemotaxisTop.ToJobType();
            }
        }

        /// <summary>
        /// If a prefix is added here, GetObjectNameFromContext() must also decipher it.
        /// </summary>
        public override string UserPrefPrefix => "Chemo " + FriendlyName;
        public override bool IsDualPlaneAcq => true;

        public override bool AddImageTypeIfAbsent(DvEngineChannelConfigManager manager, AcquisitionType at)
            => manager.LabledConfigList.AddIfAbsent(this);

        /// <summary>
        /// Sealed so every chemo mask names objects the same way. Example: a channel name "Cells"
        /// with TopOrBottom "Bottom" gives "Cells Bottom". A null or empty channel name gives ""
        /// with no plane appended.
        /// </summary>
        protected sealed override string GetObjectNameFromContext(IProcDefObjectNameContext context)
        {
            var name = AlysChannelType.GetObjectNameFromContext(context);
            return string.IsNullOrEmpty(name)
                ? ""
                : $"{name} {TopOrBottom}";
        }
    }
}
