/*
 * Display settings for the phase channel: visibility, weight, mode, contrast, brightness, scale
 * and gamma.
 */
using Solletra.Drawing;

namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvPhaseChannelConfig
    {
        public bool On;
        public float Weight;
        public PhaseDisplayMode Mode;
        public float Contrast;
        public float Brightness;
        public float Scale;
        public float Gamma;
    }
}
