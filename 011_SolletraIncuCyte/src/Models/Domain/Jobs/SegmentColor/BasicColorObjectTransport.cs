/*
 * Carries one site's color objects, tagged with Row0, Column0 and Site0, and converts them into a
 * dictionary keyed by site.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor
{
  /// <summary>
  /// Transport object to avoid a parent class with inheritance issues in WCF serialization...
  /// </summary>
  public class BasicColorObjectTransport
  {
    public int Row0;
    public int Column0;
    public int Site0;
    public List<BasicColorObject> Objects;

    public static Dictionary<SwellSitePair, IEnumerable<IBasicColorObject>> ToBasicColorObjectDictionary(BasicColorObjectTransport value)
    {
      Dictionary<SwellSitePair, IEnumerable<IBasicColorObject>> dict = new Dictionary<SwellSitePair, IEnumerable<IBasicColorObject>>();
      // A null transport yields an empty dictionary, not null. Otherwise the dictionary has
      // exactly one entry, and Objects is stored as is, even when it is null.
      if (value != null)
      {
        SwellSitePair pair = new SwellSitePair(value.Row0, value.Column0, value.Site0);
        dict.Add(pair, value.Objects);
      }
      return dict;
    }
  }
}
