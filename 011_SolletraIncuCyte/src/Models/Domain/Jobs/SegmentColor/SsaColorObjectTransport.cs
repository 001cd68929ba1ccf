using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor
{
  /// <summary>
  /// Transport object to avoid a parent class with inheritance issues in WCF serialization...
  /// 
  /// The Objects field is a strict list (instead of IEnumerable)
  /// because we need specific fields of SSA objects.
  /// </summary>
  public class SsaColorObjectTransport
  {
    public int Row0;
    public int Column0;
    public int Site0;
    public List<SsaObject> Objects;

    /// <summary>
    /// A null transport gives an empty dictionary. Otherwise there is exactly one entry keyed by
    /// row, column and site, holding the same Objects list, which may be null.
    /// </summary>
    public static Dictionary<SwellSitePair, List<SsaObject>> ToSsaColorObjectDictionary(SsaColorObjectTransport value)
    {
      Dictionary<SwellSitePair, List<SsaObject>> dict = new Dictionary<SwellSitePair, List<SsaObject>>();
      if (value != null)
      {
        SwellSitePair pair = new SwellSitePair(value.Row0, value.Column0, value.Site0);
        dict.Add(pair, value.Objects);
      }
      return dict;
    }
  }
}
