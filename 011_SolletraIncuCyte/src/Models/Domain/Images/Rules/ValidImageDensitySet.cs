/*
 * Keeps ValidImageDensity entries in two orders. Unsorted is the caller's own list, so later
 * changes to that list show up there, while Sorted is a separate copy ordered by Density that does
 * not follow those changes. Every lookup searches Unsorted by exact density, so IndexOf returns a
 * position in the caller's order.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using Solletra.Drawing.Sizes;
using Solletra.IncuCyte.Models.Domain.Images.Adjustments;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Loading;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.DateTimeManagement;

namespace Solletra.IncuCyte.Models.Domain.Images.Rules
{
    public class ValidImageDensitySet
    {
        public ValidImageDensitySet(List<ValidImageDensity> unsorted)
        {
            Unsorted = unsorted;
            Sorted = new List<ValidImageDensity>(unsorted);
            // OrderBy is a stable sort, so entries with equal Density keep their original relative
            // order.
            Sorted = Sorted.OrderBy(x => x.Density).ToList();
        }

        public List<ValidImageDensity> Unsorted { get; private set; }
        public List<ValidImageDensity> Sorted { get; private set; }

        public bool Contains(int imageDensity)
        {
            return Unsorted.Where(u => u.Density == imageDensity).Any();
        }

        public int IndexOf(int imageDensity)
        {
            // Only the first entry with that density is found; any later duplicates are never
            // returned.
            var imgDensity = Unsorted.Where(u => u.Density == imageDensity).FirstOrDefault();
            if (imgDensity == null)
                return -1;

            return Unsorted.IndexOf(imgDensity);
        }


        public SnSize GetBoundingSize(int imageDensity)
        {
            // An unknown density gives a 0 by 0 size rather than throwing. After this check, the
            // First call below always finds an entry.
            if (!Contains(imageDensity))
                return new SnSize(0, 0);

            return Unsorted.Where(u => u.Density == imageDensity).Select(u => u.BoundingSize).First();
        }

    }


}
