/*
 * Carries the settings for one blend: a mask blend weight and blend mode, plus channel config
 * lists for phase, color, Bs color, scaled color, labeled, mask and key-value mask channels. The
 * constructor stores the list references as given, and the fields stay public and writable.
 * Callers that share a list therefore see each other's changes.
 */
using System.Collections.Generic;
using Solletra.Drawing;

namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvBlendConfig
    {
        public float MasksBlendWeight;
        public BlendModeCode MaskBlendMode;
        public List<DvPhaseChannelConfig> PhaseConfigs;
        public List<DvColorChannelConfig> ColorConfigs;
        public List<DvColorChannelConfig> BsColorConfigs;
        public List<DvColorChannelConfig> ScaledColorConfigs;
        public List<DvMaskChannelConfig> LabeledConfigs;
        public List<DvMaskChannelConfig> MaskConfigs;
        public List<DvMaskChannelConfig> KeyValueMaskConfigs;

        /// <summary>
        /// Stores each argument in order without checks, so a null list stays null.
        /// </summary>
        public DvBlendConfig(float masksBlendWeight, BlendModeCode maskBlendMode,
            List<DvPhaseChannelConfig> phaseConfigs,
            List<DvColorChannelConfig> colorConfigs, List<DvColorChannelConfig> bsColorConfigs,
            List<DvColorChannelConfig> scaledColorConfigs, List<DvMaskChannelConfig> labeledConfigs,
            List<DvMaskChannelConfig> maskConfigs, List<DvMaskChannelConfig> keyValueMaskConfigs)
        {
            MasksBlendWeight = masksBlendWeight;
            MaskBlendMode = maskBlendMode;
            PhaseConfigs = phaseConfigs;
            ColorConfigs = colorConfigs;
            BsColorConfigs = bsColorConfigs;
            ScaledColorConfigs = scaledColorConfigs;
            LabeledConfigs = labeledConfigs;
            MaskConfigs = maskConfigs;
            KeyValueMaskConfigs = keyValueMaskConfigs;
        }
    }
}
