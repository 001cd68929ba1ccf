/*
 * Read-only report of copying one vessel's directory for one scan. It adds to the base error and
 * times a ScanDateTime built from the state and the vessel ID.
 */
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting
{
// *************************************************************************
//♠ CopyScanVesselDirTaskReport
public class CopyScanVesselDirTaskReport : StartStopError
{
  //-----------------------------------------------------------------------
  //♦ CopyScanVesselDirTaskReport
  public CopyScanVesselDirTaskReport(ICopyScanVesselDirTaskReportState value)
    : base(value)
  {
    // The base constructor runs first and reads value, so a null value fails before this line.
    ScanDateTime = new ScanDateTime(value.ScanDateTime);
    VesselID = value.VesselID;
  }
  //-----------------------------------------------------------------------
  //♦ ScanDateTime
  public ScanDateTime ScanDateTime { get; private set; }
  //-----------------------------------------------------------------------
  //♦ VesselID
  public int VesselID { get; private set; } 
}
}
