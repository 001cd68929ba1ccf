/*
 * A scan image channel for one color channel. When built from a ColorImageChannelState it copies
 * acquisition time, color name, stare time and frame count from that state. The private fields
 * carry these values through Json.NET, and the protected parameterless constructor serves
 * deserialization. The values are read back through getter methods and ColorName, and ChannelType
 * is narrowed to ColorChannelType.
 */
using Newtonsoft.Json;
using VelveVo.Drawing;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Scans.Channels
{
    public class ScanColorImageChannel : ScanImageChannel, IColorImageChannel
    {

        /// <summary>
        /// These fields are serialized because of [JsonProperty] even though they are private, so
        /// renaming one changes its JSON key and older saved data would no longer fill it.
        /// </summary>
        [JsonProperty]
        private int _AcquisitionTime;

        [JsonProperty]
        private string _ColorName;

        [JsonProperty]
        private int _StareTime;

        [JsonProperty]
        private int _FrameCount;

        #region Constructors

        /// <summary>
        /// Constructor for deserialization
        /// </summary>
        [JsonConstructor]
        protected ScanColorImageChannel() : base()
        {
        }

        /// <summary>
        /// The four values are copied once here, so later changes to aState do not reach this
        /// channel.
        /// </summary>
        public ScanColorImageChannel(ColorImageChannelState aState, IColorImageChannelScanVessel aVessel, ColorChannelType aColorChannelType)
            : base(aState,aVessel, aColorChannelType)
        {
            this._AcquisitionTime = aState.AcquisitionTime;
            this._ColorName = aState.ColorName;
            this._StareTime = aState.StareTime;
            this._FrameCount = aState.FrameCount;
        }
        #endregion

        /// <summary>
        /// Hides the base property with a cast that throws if the stored channel type is not a
        /// ColorChannelType; through this constructor it is always the aColorChannelType passed in.
        /// </summary>
        public new ColorChannelType ChannelType
        {
            get
            {
                return (ColorChannelType)base.ChannelType;
            }
        }

        public int GetAcquisitionTime()
        {
            return this._AcquisitionTime;
        }

        public string ColorName
        {
			get 
			{
                return _ColorName;
			}
		}

        public int GetStareTime()
        {
            return this._StareTime;
        }

        public int GetFrameCount()
        {
            return this._FrameCount;
        }
    }
}
