/*
 * Gives display text for an image site: the swell alone when the site was marked all-well,
 * otherwise the full swell-site text from ImageSite.
 */
namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    public class ImageSiteDescription
    {
        private bool _allWell;

        public ImageSiteDescription(ImageSite site, bool allWell)
        {
            SnAssert.NotNull(site);
            ImageSite = site;
            _allWell = allWell;
        }

        public ImageSite ImageSite { get; private set; }

        public string Description
        {
            get
            {
                if (_allWell)
                {
                    return ImageSite.Swell.ToString();
                }

                return ImageSite.ToString();
            }
        }

        public override string ToString()
        {
            return Description;
        }
    }
}
