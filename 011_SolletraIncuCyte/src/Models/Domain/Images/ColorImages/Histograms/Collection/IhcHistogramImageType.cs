/*
 * Groups the histograms of one image-type file-name component by swell. Add finds the IhcSwell
 * whose Swell equals the site's swell, or creates and appends one, and hands it the site, file and
 * histogram. Swells keep insertion order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Solletra.IncuCyte.Models.Domain.Vessels;
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.Histograms.Collection
{

    public class IhcHistogramImageType
    {

        private List<IhcSwell> _Swells;

        public IhcHistogramImageType(string aFileNameImageTypeComponent)
        {
            FileNameImageTypeComponent = aFileNameImageTypeComponent;
            _Swells = new List<IhcSwell>();
        }

        public string FileNameImageTypeComponent { get; private set; }

        public IEnumerable<IhcSwell> Swells
        {
            get
            {
                // Returns the internal list itself, so holders of this sequence see later
                // additions.
                return _Swells;
            }
        }

        public void Add(ImageSite val, FileInfo fullFileName, List<uint> histogram)
        {
            var swell = val.Swell;
            var swellSite = val.SwellSite;
            // Matching uses Swell.Equals, so there is one IhcSwell per distinct swell.
            var swl = _Swells.Where((x) => val.Swell.Equals(x.Swell)).FirstOrDefault();
            if (swl != null)
            {
                swl.Add(val, fullFileName, histogram);
                return;
            }
            var nsw = new IhcSwell(val.Swell);
            nsw.Add(val, fullFileName, histogram);
            _Swells.Add(nsw);
        }

        public override string ToString()
        {
            // The format is the component, then the swell count, then the suffix from s().
            return "{0} {1} swell{2}".FormatSafe(FileNameImageTypeComponent, Swells.Count(), Swells.Count().s());
        }

    }

}
