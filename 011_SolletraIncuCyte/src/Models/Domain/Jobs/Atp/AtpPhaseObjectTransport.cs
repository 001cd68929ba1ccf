using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Jobs.Atp
{
  /// <summary>
  /// Transport object to avoid a parent class with inheritance issues in WCF serialization...
  /// </summary>
  public class AtpPhaseObjectTransport
  {
    /// <summary>
    /// Same layout as AtpObjectTransport, but carrying phase objects instead.
    /// </summary>
    public int Row0;
    public int Column0;
    public int Site0;
    public List<PhaseObject> Objects;
  }
}
