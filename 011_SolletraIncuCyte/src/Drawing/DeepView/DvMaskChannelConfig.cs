/*
 * Display settings for a mask channel: visibility, color, outline mode and outline width.
 */
using System.Drawing;
using Solletra.Drawing;

namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvMaskChannelConfig
    {
        public bool On;
        public Color Color;
        public OutlineModeCode OutlineMode;
        public uint OutlineWidth;
    }
}
