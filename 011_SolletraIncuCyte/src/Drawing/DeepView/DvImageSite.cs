/*
 * Locates an image by swell and site index; equality compares swell row, column and site by value.
 */
namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvImageSite
    {
        public DvSwell Swell;
        public uint SwellSite;

        public DvImageSite(DvSwell swell, uint swellSite)
        {
            Swell = swell;
            SwellSite = swellSite;
        }

        public bool IsEqualImageSite(DvImageSite other)
        {
            return Swell.IsEqualSwell(other.Swell) && SwellSite == other.SwellSite;
        }
    }
}
