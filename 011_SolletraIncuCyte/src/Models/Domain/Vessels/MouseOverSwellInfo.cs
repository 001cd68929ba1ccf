/*
 * Carries what lies under the pointer on a vessel image, such as swell, site, site bounds, point
 * in percent of the image, scanned flag and terminology. It also builds the image label text.
 */
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    public class MouseOverSwellInfo
    {
        /// <summary>
        /// Uses the same site for both Site and ActualSite.
        /// </summary>
        public MouseOverSwellInfo(Swell swell, SwellSite site, VesselTypeTerminology swellTerminology, PointF imgPercentPoint, bool scanned, RectangleF siteBounds)
            : this(swell, site, site, swellTerminology, imgPercentPoint, scanned, siteBounds)
        {
        }

        public MouseOverSwellInfo(Swell swell, SwellSite site, SwellSite actualSite, VesselTypeTerminology swellTerminology, PointF imgPercentPoint, bool scanned, RectangleF siteBounds)
        {
            Swell = swell;
            Site = site;
            ActualSite = actualSite;
            SwellTerminology = swellTerminology;
            Scanned = scanned;
            ImagePointInPercentOfImage = imgPercentPoint;
            ImageSiteBounds = siteBounds;
        }

        public Swell Swell { get; private set; }
        public SwellSite Site { get; private set; }
        public SwellSite ActualSite { get; private set; }
        public VesselTypeTerminology SwellTerminology { get; private set; }
        public bool Scanned { get; private set; }
        public PointF ImagePointInPercentOfImage { get; private set; }
        public RectangleF ImageSiteBounds { get; private set; }

        public string SwellSiteString
        {
            get
            {
                if (Swell == null) { return string.Empty; }
                // The label uses ActualSite, not Site: swell text S and actual site text T give
                // "Image: S-T", and a null ActualSite drops the suffix.
                string actualSiteString = ActualSite != null ? "-{0}".FormatSafe(ActualSite) : string.Empty;
                return "Image: {0}{1}".FormatSafe(Swell.ToString(), actualSiteString);
            }
        }
    }
}
