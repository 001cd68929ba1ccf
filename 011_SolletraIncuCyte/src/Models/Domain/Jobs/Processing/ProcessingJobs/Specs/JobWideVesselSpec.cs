/*
 * Builds a domain object, read-only from outside, from the plain fields of a
 * JobWideVesselSpecState. The public constructor converts each state member through its type's
 * factory or conversion and chains to the private constructor. The private constructor asserts the
 * required parts and stores everything in properties with private setters.
 */
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Devices.Optics;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs
{
    public class JobWideVesselSpec
    {
        /// <summary>
        /// aState is dereferenced before any check, and a null ColorUnmixes makes Select throw.
        /// Select is lazy, so new VesselUnmixPair objects are built each time ColorUnmixes is
        /// enumerated, and they reflect the state array's contents at that time.
        /// </summary>
        public JobWideVesselSpec(JobWideVesselSpecState aState) : this(
            aState.Channels.ToImageChannelOnSet(),
            aState.ColorUnmixes.Select(unmix => new VesselUnmixPair(unmix)),
            ImageSizePixels.Create(aState.C1BackgroundImageSize),
            ImageSizePixels.Create(aState.C2BackgroundImageSize),
            aState.AcquisitionType.ToAcquisitionType(),
            VesselType.Create(aState.VesselType),
            new ScanOpticsConfig(aState.OpticsConfig),
            new ImageSize(aState.VesselImageSize))
        {
        }

        private JobWideVesselSpec(ImageChannelOnSet channels, IEnumerable<VesselUnmixPair> unmixes, ImageSizePixels aC1BackgroundImageSize, ImageSizePixels aC2BackgroundImageSize, AcquisitionType aAcquisitionType, VesselType aVesselType, ScanOpticsConfig aOpticsConfig, ImageSize imageSize)
        {
            // Only these three are asserted; channels, unmixes, both background sizes and
            // imageSize are stored as passed.
            SnAssert.NotNull(aAcquisitionType, aVesselType, aOpticsConfig);
            this.AcquisitionType = aAcquisitionType;
            this.Channels = channels;
            this.ColorUnmixes = unmixes;
            this.C1BackgroundImageSize = aC1BackgroundImageSize;
            this.C2BackgroundImageSize = aC2BackgroundImageSize;
            this.OpticsConfig = aOpticsConfig;
            this.VesselType = aVesselType;
            this.ImageSize = imageSize;
        }

        public AcquisitionType AcquisitionType { get; private set; }
        public ImageChannelOnSet Channels { get; private set; }
        public IEnumerable<VesselUnmixPair> ColorUnmixes { get; private set; }
        public ImageSizePixels C1BackgroundImageSize { get; private set; }
        public ImageSizePixels C2BackgroundImageSize { get; private set; }
        public ScanOpticsConfig OpticsConfig { get; private set; }
        public VesselType VesselType { get; private set; }

		public ImageSize ImageSize { get; private set; }
	}
}
