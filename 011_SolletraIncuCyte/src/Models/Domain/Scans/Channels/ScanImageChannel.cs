/*
 * Abstract base for scan image channels. It passes state, vessel and channel type to ImageChannel
 * and narrows Vessel to IImageChannelScanVessel.
 */
using Newtonsoft.Json;
using VelveVo.Drawing;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Graphing;

namespace Solletra.IncuCyte.Models.Domain.Scans.Channels
{
    /// <summary>
    /// Scan specialization of ImageChannel
    /// </summary>
    public abstract class ScanImageChannel : ImageChannel
    {
        #region Constructors

        /// <summary>
        /// Constructor for deserialization
        /// </summary>
        [JsonConstructor]
        protected ScanImageChannel() : base()
        {
        }

        /// <summary>
        /// Requiring an IImageChannelScanVessel here is what keeps the cast in Vessel valid for
        /// channels built this way.
        /// </summary>
        protected ScanImageChannel(ImageChannelState aState, IImageChannelScanVessel aVessel, ImageChannelType aImageChannelType)
            : base(aState, aVessel, aImageChannelType)
        {
        }

        #endregion

        /// <summary>
        /// The cast throws if base.Vessel holds a vessel that is not an IImageChannelScanVessel.
        /// </summary>
        public new IImageChannelScanVessel Vessel { get { return (IImageChannelScanVessel)base.Vessel; } }
    }
}
