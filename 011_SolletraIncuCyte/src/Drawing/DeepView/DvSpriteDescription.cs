/*
 * Holds a decimation level together with its image size and sprite size, as plain public fields.
 */
using System;
using System.Drawing;


namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvSpriteDescription
    {
        public UInt32 DecimationLevel;
        public Size ImageSize;
        public Size SpriteSize;
    }
}
