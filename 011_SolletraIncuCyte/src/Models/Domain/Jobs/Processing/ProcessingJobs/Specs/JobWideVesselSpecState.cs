/*
 * Holds the raw values from which JobWideVesselSpec is built. Every member is a public field that
 * the JobWideVesselSpec constructor reads directly.
 */
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Devices.Optics;
using System.Diagnostics.CodeAnalysis;

namespace Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs
{
    [SuppressMessage("Microsoft.Reliability", "CA2235:MarkAllNonSerializableFields", Justification = "Reviewed.")]
    public class JobWideVesselSpecState
    {
        public JobWideVesselSpecState()
        {
            // Defaults ColorUnmixes to an empty array, so a state with no unmixes still converts
            // when JobWideVesselSpec calls Select on it.
            ColorUnmixes = new VesselUnmixPairState[0];
        }

		public AcquisitionTypeCode AcquisitionType;
		public ImageChannelOnStateSet Channels;
		public VesselUnmixPairState[] ColorUnmixes;
        public ImageSizePixelsState C1BackgroundImageSize;
        public ImageSizePixelsState C2BackgroundImageSize;
        public ScanOpticsConfigState OpticsConfig;
		public VesselTypeState VesselType;

		public ImageSizeState VesselImageSize;
	}
}
