/*
 * Plain data describing a vessel for the deep view. It holds channel counts by kind; key-value
 * mask, Bs color and scaled color descriptions; pyramid and sprite levels; scans; color partners;
 * histogram specs; and the optics config. There is no constructor, so each list stays null until
 * it is assigned.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvVesselDescription
    {
        public uint NPhaseChannels;
        public uint NColorChannels;
        public uint NLabeledChannels;
        public uint NMaskChannels;
        public List<DvKeyValueMaskDescription> KeyValueMaskDescriptions;
        public List<DvBsColorDescription> BsColorDescriptions;
        public List<DvScaledColorDescription> ScaledColorDescriptions;
        public List<DvPyramidLevelDescription> PryamidLevels;
        public DvPyramidLevelDescription BackgroundPyramidDecription;
        public List<DvSpriteDescription> SpriteLevels;
        public List<DvScanDescription> Scans;
        public List<DvColorChannelPartner> ColorChannelPartners;
        public List<DvColorHistogramSpec> ColorHistogramspecs;
        public OpticsConfig OpticsConfig;
    }
}
