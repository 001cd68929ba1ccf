using System;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Images.DeepView
{
    /// <summary>
    /// Defines the request to obtain the median values required to determine vessel alignment.
    /// </summary>
    public class DvMedianRequestSpec
    {
        /// <summary>
        /// The scan vessel ID.
        /// </summary>
        public int VesselID;

        /// <summary>
        /// The scan vessel image stack identifier
        /// </summary>
        public ImageStackIdentifier Identifier;

        /// <summary>
        /// The scan vessel date and time.
        /// </summary>
        public ScanDateTime ScanDateTime;

        /// <summary>
        /// The image type code.
        /// </summary>
        public ScanVesselColorImageTypeCode ImageTypeCode;

        /// <summary>
        /// The specific channel to calculate the median value for.
        /// </summary>
        public int ChannelID;

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public DvMedianRequestSpec() { }

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        /// <param name="channelID"></param>
        /// <param name="identifier"></param>
        /// <param name="sv"></param>
        /// <param name="imageType"></param>
        public DvMedianRequestSpec(uint channelID, ImageStackIdentifier identifier, ScanVessel sv,
            IDvColorImageImageType imageType)
        {
            // Convert.ToInt32 throws OverflowException for a channel ID above int.MaxValue instead
            // of wrapping to a negative number.
            ChannelID = Convert.ToInt32(channelID);
            // The scan vessel must not be null, because its ID and scan time are read straight
            // away.
            VesselID = sv.ID();
            ScanDateTime = sv.ScanTime();
            ImageTypeCode = imageType.ColorTypeCode;
            Identifier = identifier;
        }
    }
}
