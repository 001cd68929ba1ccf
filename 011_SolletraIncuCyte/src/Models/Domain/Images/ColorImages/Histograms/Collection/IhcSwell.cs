/*
 * Holds the image sites of one swell, each with its file and histogram. Add throws an
 * ArgumentException for a site that belongs to another swell. It keeps only the first entry per
 * SwellSite, and a later add for the same site is dropped without error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Solletra.IncuCyte.Models.Domain.Vessels;
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.Histograms.Collection
{
    public class IhcSwell
    {

        private List<IhcSwellSite> _FullFileNames;

        public IhcSwell(Swell sw)
        {
            // The swell must be non-null because Add compares every incoming site against it.
            SnAssert.NotNull(new object[] { sw, });
            Swell = sw;
            _FullFileNames = new List<IhcSwellSite>();
        }

        public Swell Swell { get; private set; }

        public IEnumerable<IhcSwellSite> SwellSites
        {
            get
            {
                return _FullFileNames;
            }
        }

        public void Add(ImageSite val, FileInfo fullFileName, List<uint> histogram)
        {
            SnAssert.NotNull(new object[] { val });
            SnAssert.NotNull(new object[] { fullFileName });
            // This guard keeps every stored site on this instance's swell, even when the instance
            // is reached directly rather than through IhcHistogramImageType.
            if (!Swell.Equals(val.Swell))
            {
                throw SnExFactory.NewArgumentException("This instance for swell {0} rejects the addition of ImageSite for swell {1}.", new object[] {
                    Swell,
                    val.Swell
                });
            }
            // Sites are compared by SwellSite equality, and a new IhcSwellSite is appended only
            // when none matches.
            var swellSite = SwellSites.Where((x) => (x.ImageSite.SwellSite.Equals(val.SwellSite))).FirstOrDefault();
            if (swellSite == null)
            {
                _FullFileNames.Add(new IhcSwellSite(val, fullFileName, histogram));
            }
        }

        public override string ToString()
        {
            return "{0} {1} swellSite{2}".FormatSafe(Swell, SwellSites.Count(), SwellSites.Count().s());
        }

    }

}
