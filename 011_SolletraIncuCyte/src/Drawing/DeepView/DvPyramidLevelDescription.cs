/*
 * Describes one pyramid level by its image size.
 */
using System.Drawing;

namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvPyramidLevelDescription
    {
        public Size ImageSize;
    }
}
