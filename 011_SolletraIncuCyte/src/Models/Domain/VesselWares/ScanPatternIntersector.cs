/*
 * Filters lists against a scan pattern: swells by whether the pattern contains them, and image
 * sites by whether their index falls below the pattern's images per swell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
  public class ScanPatternIntersector
  {
    public List<Swell> Intersect(ScanPattern sp, List<Swell> areas)
    {
      var result = new List<Swell>();
      foreach (var area in areas)
      {
        // Only row and column are compared; the original area object is what gets returned, in
        // input order.
        var testArea = new Swell(area.RowZeroBased, area.ColumnZeroBased);
        if (sp.Swells.Contains(testArea))
        {
          result.Add(area);
        }
      }

      return result;
    }

    public List<SwellSite> Intersect(ScanPattern sp, List<SwellSite> sites)
    {
      var result = new List<SwellSite>();
      foreach (var site in sites)
      {
        // With 3 images per swell, sites 0, 1 and 2 are kept and site 3 is dropped.
        if (site.ValueZeroBased < sp.ImagesPerSwell)
        {
          result.Add(site);
        }
      }

      return result;
    }

  }
}
