/*
 * Turns a sequence of images into arrays, once, along with the results of the AllPhases, AllColors
 * and AllAlysImages extensions over it.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;

namespace Solletra.IncuCyte.Models.Domain.Images
{
    public class IcImageLoadSet
    {
        public IcImageLoadSet(IEnumerable<IIncuCyteImage> aImages) {
            // A null input is treated as an empty array, so the set is built empty rather than
            // failing.
            if (aImages == null) {
                aImages = new IIncuCyteImage[0];
            }
            // ToArray runs each sequence once, so later reads don't rerun a lazy source or the
            // extension filters.
            Images = aImages.ToArray();
            Phases = aImages.AllPhases().ToArray();
            Colors = aImages.AllColors().ToArray();
            AlysJobImages = aImages.AllAlysImages().ToArray();
        }
        public IEnumerable<IIncuCyteImage> Images { get; private set; }
        public IEnumerable<IPhaseContrastImage> Phases { get; private set; }
        public IEnumerable<IColorImage> Colors { get; private set; }
        public IEnumerable<AlysJobImage> AlysJobImages { get; private set; }
    }


}
