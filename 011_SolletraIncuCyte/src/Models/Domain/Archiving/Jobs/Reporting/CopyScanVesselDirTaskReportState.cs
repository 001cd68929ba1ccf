/*
 * Mutable state behind CopyScanVesselDirTaskReport. StartStopErrorState holds the start, stop and
 * error values, and this class adds the scan time as a ScanDateTimeState and the vessel ID, both
 * with public setters. The private parameterless constructor chains implicitly to the protected
 * base one.
 */
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting
{
// *************************************************************************
//♠ CopyScanVesselDirTaskReportState
public class CopyScanVesselDirTaskReportState
  : StartStopErrorState, ICopyScanVesselDirTaskReportState
{
  //-----------------------------------------------------------------------
  //♦ CopyScanVesselDirTaskReportState
  private CopyScanVesselDirTaskReportState()
  {
  }
  //-----------------------------------------------------------------------
  //♦ CopyScanVesselDirTaskReportState
  public CopyScanVesselDirTaskReportState(
    DateTimeState aStartAt, DateTimeState aStopAt, string aError, 
    ScanDateTimeState aScanDateTime, int aVesselID
    )
    : base(aStartAt, aStopAt, aError)
  {
    // Both are stored as given; the report class converts the scan time later.
    ScanDateTime = aScanDateTime;
    VesselID = aVesselID;
  }
  //-----------------------------------------------------------------------
  //♦ ScanDateTime
  public ScanDateTimeState ScanDateTime { get; set; }
  //-----------------------------------------------------------------------
  //♦ VesselID
  public int VesselID { get; set; }

}
}
