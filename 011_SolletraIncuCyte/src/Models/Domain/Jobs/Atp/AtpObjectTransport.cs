using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Jobs.Atp
{
  /// <summary>
  /// Transport object to avoid a parent class with inheritance issues in WCF serialization...
  /// </summary>
  public class AtpObjectTransport
  {
    /// <summary>
    /// Flat fields with no shared base class, matching the other transport types.
    /// </summary>
    public int Row0;
    public int Column0;
    public int Site0;
    public List<ATPObject> Objects;
  }
}
