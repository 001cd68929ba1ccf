/*
 * Holds a vessel's search-result data as one settable record: ids, type name, channel on-states,
 * color unmix pairs, first and last scan times, documentation, acquisition type, color names,
 * magnification, cube, image size and scan type text. Two constructors fill it, one from loose
 * values and one from another ISearchVessel. The derived properties read the channel colors and
 * the first scan time.
 */
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using System;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    public class SearchVessel : ISearchVessel
    {
        /// <summary>
        /// Leaves Channels null, so the IsColorNOn properties throw until Channels is set.
        /// </summary>
        public SearchVessel()
		{
		}

        /// <summary>
        /// Channels is wrapped in a new ImageChannelOnStateSet instead of keeping the caller's
        /// object. The ColorUnmixes array reference is stored as given, so this instance and the
        /// caller share that array.
        /// </summary>
        public SearchVessel(int aVesselID, int aVesselTypeId, string aVesselTypeName, ImageChannelOnStateSet channels, bool aWideMode, VesselUnmixPairState[] colorUnmixes, DateTime? aFirstScanDateTime, DateTime? aLastScanDateTime, VesselDocumentationState aVD, AcquisitionTypeCode aAcqTypeCode, string aColor1Name, string aColor2Name, string aColor3Name, string aMag, string aCube, ImageSize imageSize, string scanTypeDisplayText)
        {
            this.VesselID = aVesselID;
            this.VesselTypeID = aVesselTypeId;
            this.VesselTypeName = aVesselTypeName;
            this.WideMode = aWideMode;
            this.Channels = new ImageChannelOnStateSet(channels);
            this.ColorUnmixes = colorUnmixes;
            this.FirstScanDateTime = aFirstScanDateTime;
            this.LastScanDateTime = aLastScanDateTime;
            this.VesselDocumentation = aVD;
            this.AcquisitionType = aAcqTypeCode;
            this.Color1Name = aColor1Name;
            this.Color2Name = aColor2Name;
            this.Color3Name = aColor3Name;
            this.Magnification = aMag;
            this.Cube = aCube;
            this.ImageSize = imageSize;
            this.ScanTypeDisplayText = scanTypeDisplayText;
        }

        /// <summary>
        /// Copies every property of sv through the main constructor, so sv must not be null.
        /// </summary>
        public SearchVessel(ISearchVessel sv):this(sv.VesselID, sv.VesselTypeID, sv.VesselTypeName, sv.Channels, sv.WideMode, sv.ColorUnmixes, sv.FirstScanDateTime, sv.LastScanDateTime, sv.VesselDocumentation, sv.AcquisitionType, sv.Color1Name, sv.Color2Name, sv.Color3Name, sv.Magnification, sv.Cube, sv.ImageSize, sv.ScanTypeDisplayText)
        {
        }

        public int VesselID { get; set; }
        public int VesselTypeID { get; set; }
        public string VesselTypeName { get; set; }
        public bool WideMode { get; set; }
        public ImageSize ImageSize { get; set; }
        public ImageChannelOnStateSet Channels { get; set; }
        public VesselUnmixPairState[] ColorUnmixes { get; set; }

        /// <summary>
        /// Reads through Channels.Colors without null checks. A null Channels throws
        /// NullReferenceException.
        /// </summary>
        public bool IsColor1On
        {
            get { return this.Channels.Colors.Color1.On; }
        }

        public bool IsColor2On
        {
            get { return this.Channels.Colors.Color2.On; }
        }

        public bool IsColor3On
        {
            get { return this.Channels.Colors.Color3.On; }
        }

        public DateTime? FirstScanDateTime { get; set; }
        public DateTime? LastScanDateTime { get; set; }
        public VesselDocumentationState VesselDocumentation { get; set; }
        public AcquisitionTypeCode AcquisitionType { get; set; }
        public string Color1Name { get; set; }
        public string Color2Name { get; set; }
        public string Color3Name { get; set; }
        public string Magnification { get; set; }
        public string Cube { get; set; }

        public override string ToString()
        {
            // For example, vessel 12 gives v12 followed by the acquisition type and the type name
            // in single quotes.
            return StringExtensions.FormatSafe("v{0} {1} '{2}'", VesselID, AcquisitionType, VesselTypeName);
        }

        public bool HasBeenScanned
        {
            // Depends only on FirstScanDateTime. LastScanDateTime is not consulted.
            get { return FirstScanDateTime != null; }
        }

        public string ScanTypeDisplayText { get; set; }
    }
}
