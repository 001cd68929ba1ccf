/*
 * A scan image channel whose channel type is always the bright-field type. It is built from a
 * BrightFieldImageChannelState and a scan vessel; the protected constructor serves Json.NET
 * deserialization.
 */
using Newtonsoft.Json;
using VelveVo.Drawing;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Scans.Channels
{
    public class ScanBrightFieldImageChannel : ScanImageChannel, IBrightFieldImageChannel
    {
        #region Constructors

        /// <summary>
        /// Constructor for deserialization
        /// </summary>
        [JsonConstructor]
        protected ScanBrightFieldImageChannel() : base()
        {
        }

        /// <summary>
        /// The vessel has the same IPhaseImageChannelScanVessel type that ScanPhaseImageChannel
        /// takes; the channel type comes from ImageChannelTypeCode.BrightField, not from the
        /// caller.
        /// </summary>
        public ScanBrightFieldImageChannel(BrightFieldImageChannelState aState, IPhaseImageChannelScanVessel aVessel)
            : base(aState, aVessel, ImageChannelTypeCode.BrightField.ToImageChannelType())
        {
        }
        #endregion
    }
}
