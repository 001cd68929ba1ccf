/*
 * A scan image channel whose channel type is always the phase type. It exposes the wide-mode flag
 * of its vessel; the protected parameterless constructor serves Json.NET deserialization.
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
    /// <summary>
    /// Specialization of ImageChannel for scan Phase images used in ScanVessl
    /// </summary>
    public class ScanPhaseImageChannel : ScanImageChannel, IPhaseImageChannel
    {
        #region Constructors

        /// <summary>
        /// Constructor for deserialization
        /// </summary>
        [JsonConstructor]
        protected ScanPhaseImageChannel() : base()
        {
        }

        public ScanPhaseImageChannel(PhaseImageChannelState aState, IPhaseImageChannelScanVessel aVessel)
            : base(aState, aVessel, ImageChannelTypeCode.Phase.ToImageChannelType())
        {
        }
        #endregion

        /// <summary>
        /// Hides the public base Vessel with a protected, narrower one; the cast throws if the
        /// vessel is not an IPhaseImageChannelScanVessel.
        /// </summary>
        protected new IPhaseImageChannelScanVessel Vessel { get { return (IPhaseImageChannelScanVessel)base.Vessel; } }

        /// <summary>
        /// Asks the vessel each time it is called; the value is not stored here.
        /// </summary>
        public bool GetWideMode()
        {
            return Vessel.WideMode();
        }
    }
}
