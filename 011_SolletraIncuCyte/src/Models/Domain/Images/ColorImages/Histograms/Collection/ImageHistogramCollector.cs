/*
 * Root of the histogram collection tree. Collect files each histogram under an
 * IhcHistogramImageType found by its file-name component. That type then groups by swell, and each
 * swell groups by site.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Solletra.IncuCyte.Models.Domain.Vessels;
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.Histograms.Collection
{
    public class ImageHistogramCollector
    {

        private List<IhcHistogramImageType> _ImageTypes;

        public ImageHistogramCollector()
        {
            _ImageTypes = new List<IhcHistogramImageType>();
        }

        public IEnumerable<IhcHistogramImageType> ImageTypes
        {
            get
            {
                return _ImageTypes;
            }
        }

        public void Collect(string fileNameImageTypeComponent, ImageSite val, FileInfo fullFilename, List<uint> histogram)
        {
            // Compared with ignoreCase true, so "Red" and "red" share one entry, stored under the
            // first spelling seen.
            var img = ImageTypes.Where(x => string.Compare(x.FileNameImageTypeComponent, fileNameImageTypeComponent, true) == 0).FirstOrDefault();
            if (img != null)
            {
                img.Add(val, fullFilename, histogram);
                return;
            }
            var nsw = new IhcHistogramImageType(fileNameImageTypeComponent);
            nsw.Add(val, fullFilename, histogram);
            _ImageTypes.Add(nsw);
        }

    }

}
