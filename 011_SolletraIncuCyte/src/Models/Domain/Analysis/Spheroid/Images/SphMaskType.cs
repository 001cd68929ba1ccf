/*
 * Holds the settings shared by all spheroid mask image types. It ties them to the single Spheroid
 * job type, derives their user-preference prefix from the friendly name, and marks them as
 * single-plane, label-holding and carrying a keep-out mask.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using System.Collections;
using System.Collections.Generic;
using VelveVo.Processing;


namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Images
{
    public abstract class SphMaskType<TObject, TMetrics> : AlysJobMaskType<TObject, TMetrics>
     where TObject : IAlysObject
     where TMetrics : IChannelMetrics
    {
        public SphMaskType(AlysChannelType act, ScanVesselImageType sourceImageType) : base(act, sourceImageType) { }

        /// <summary>
        /// Yields exactly one job type, so these masks are offered only for spheroid jobs.
        /// </summary>
        public override IEnumerable<JobType> JobTypes { get { yield return JobTypeCode.Spheroid.ToJobType(); } }

        /// <summary>
        /// The prefix is built from the friendly name, so two mask types with the same friendly
        /// name would share preference keys.
        /// </summary>
        public override string UserPrefPrefix { get { return "Sph " + FriendlyName; } }

        public override bool IsSinglePlaneAcq { get { return true; } }

        /// <summary>
        /// These masks hold per-pixel object labels rather than plain intensity.
        /// </summary>
        public override bool HoldsLabels { get { return true; } }

        public override bool ContainsKeepoutMask { get { return true; } }
    }
}
