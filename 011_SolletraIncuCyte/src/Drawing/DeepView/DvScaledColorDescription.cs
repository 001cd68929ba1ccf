/*
 * Holds a single source index for a scaled color.
 */
namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvScaledColorDescription
    {
        public uint SourceIndex;
    }
}
