/*
 * Bundles a deep copy of a vessel type's state with its valid swells, converted to SwellState, and
 * the scan pattern's swell states, which are kept as the same list that is passed in.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
  public class VesselStateScanPatternValidSwellsWrapper
  {
    private VesselTypeState _vesselType;

    public VesselStateScanPatternValidSwellsWrapper(VesselType vType, List<Swell> validSwells, List<SwellState> scanPattern)
    {
      _vesselType = vType.StateDeepCopy();
      ValidSwells = validSwells.Select(v => new SwellState(v)).ToList();
      ScanPattern = scanPattern;
    }

    public VesselTypeState VesselType
    {
      get { return _vesselType; }
      set { _vesselType = value; }
    }

    public List<SwellState> ValidSwells { get; set; }
    public List<SwellState> ScanPattern { get; set; }
    /// <summary>
    /// The constructor does not set this, so it stays 0 until assigned.
    /// </summary>
    public int ScanPatternImagesPerSwell { get; set; }
  }
}
