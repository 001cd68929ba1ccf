using Solletra.Collections;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Creation
{
// *************************************************************************
//♠ CreateIncuCyteDbTaskSpecificIDs
public class CreateIncuCyteDbTaskSpecificIDs
{
  //-----------------------------------------------------------------------
  //♦ VesselIDs
  public Set<int> VesselIDs = new Set<int>();
  //-----------------------------------------------------------------------
  //♦ LayoutIDs
  public Set<int> LayoutIDs = new Set<int>();
  //-----------------------------------------------------------------------
  //♦ VesselTypeIDs
  public Set<int> VesselTypeIDs = new Set<int>();
  //-----------------------------------------------------------------------
  //♦ VesselDocumentationIDs
  public Set<int> VesselDocumentationIDs = new Set<int>();
  //-----------------------------------------------------------------------
  //♦ PlateMapIDs
  public Set<int> PlateMapIDs = new Set<int>();
  //-----------------------------------------------------------------------
  //♦ CustomPlotGroupIDs
  public Set<int> CustomPlotGroupIDs = new Set<int>();
  //-----------------------------------------------------------------------
  //♦ MetricIDs
  public Set<int> MetricIDs = new Set<int>();
}
}
