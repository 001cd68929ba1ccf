namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    // Class added only for WCF contracts ... ie this class is visible in externally visible contracts.        
    public class ImageSiteState
    {
        /// <summary>
        /// Plain fields, so the class can be carried in service contracts.
        /// </summary>
        public SwellState Swell;
        public SwellSiteState SwellSite;

        public ImageSiteState()
        {
        }

        public ImageSiteState(SwellState swell, SwellSiteState site)
        {
            Swell = swell;
            SwellSite = site;
        }
    }
}
