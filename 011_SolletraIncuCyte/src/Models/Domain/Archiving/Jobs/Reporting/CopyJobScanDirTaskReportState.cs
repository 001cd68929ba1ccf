/*
 * Mutable state behind CopyJobScanDirTaskReport. StartStopErrorState holds the start, stop and
 * error values, and this class adds the scan time as a ScanDateTimeState and the job ID, both with
 * public setters. The private parameterless constructor chains implicitly to the protected base
 * constructor and leaves every member at its default.
 */
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting
{
// *************************************************************************
//♠ CopyJobScanDirTaskReportState
public class CopyJobScanDirTaskReportState
  : StartStopErrorState, ICopyJobScanDirTaskReportState
{
  //-----------------------------------------------------------------------
  //♦ CopyJobScanDirTaskReportState
  private CopyJobScanDirTaskReportState()
  {
  }
  //-----------------------------------------------------------------------
  //♦ CopyJobScanDirTaskReportState
  public CopyJobScanDirTaskReportState(
    DateTimeState aStartAt, DateTimeState aStopAt, string aError, 
    ScanDateTimeState aScanDateTime, int aJobID
    )
    : base(aStartAt, aStopAt, aError)
  {
    // Stored as given; the conversion to ScanDateTime happens only when a report is built from
    // this state.
    ScanDateTime = aScanDateTime;
    JobID = aJobID;
  }
  //-----------------------------------------------------------------------
  //♦ JobID
  public int JobID { get; set; }
  //-----------------------------------------------------------------------
  //♦ ScanDateTime
  public ScanDateTimeState ScanDateTime { get; set; }

}
}
