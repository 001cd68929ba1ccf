using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    /// <summary>
    /// Job-wide spec of the analysis job types that segment colour images: each type builds its
    /// task processor config from the colour channel configs of the job's vessel.
    /// </summary>
    public class StandardAlysJobWideSpec : JobWideSpec
    {
        public StandardAlysJobWideSpec(StandardAlysJobWideSpecState aState, IScanVesselImageFactory aFactory)
            : base(aState, aFactory)
        {
        }

        /// <summary>
        /// The colour channel config for one image type: the site mosaic of this job's vessel type
        /// and acquisition type under the given objective (never in wide mode).
        /// </summary>
        protected ColorSegmentChannelConfig GetColorConfig(Objective o, ScanVesselImageTypeCode itc)
        {
            var vt = new ImageSiteVesselTypeDerived(Vessel.VesselType);
            using (var ise = new ImageSiteEngine(o, vt, Vessel.AcquisitionType.TypeCode, false))
            {
                return new ColorSegmentChannelConfig(ise.GetMosiacConfig(itc));
            }
        }
    }

    /// <summary>
    /// Stored form of a StandardAlysJobWideSpec; each analysis job type's state makes its own spec.
    /// </summary>
    public class StandardAlysJobWideSpecState : JobWideSpecState
    {
        public override JobWideSpec ToJobWideSpec(IScanVesselImageFactory factory)
        {
            return new StandardAlysJobWideSpec(this, factory);
        }
    }
}
