using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Drawing.DeepView
{
    /// <summary>
    /// This is the exact data from the mouse over request that will 
    /// be used to match corresponding DvObjectToolTipInfo to this request.
    /// 
    /// Basically we're mirroring a mini jasonRPC, where the server is 
    /// Solletra and the client is a web browser.
    /// </summary>
    public class DvToolTipRequestInfo
    {
        public DvToolTipRequestInfo(ImageSite site, PointF percentPixel)
        {
            ImageSite = site;
            PercentPixel = percentPixel;
        }

        public ImageSite ImageSite { get; private set; }
		public PointF PercentPixel { get; private set; }

        /// <summary>
        /// PercentPixel is compared with exact float equality, so a point recomputed with any
        /// rounding difference will not match.
        /// </summary>
        public bool HasEqualValues(DvToolTipRequestInfo info)
        {
            // Throws NullReferenceException when info is null.
            return this.ImageSite.Equals(info.ImageSite) && 
                   this.PercentPixel == info.PercentPixel;
        }
    }
}
