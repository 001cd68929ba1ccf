/*
 * Read-only report of one job scan-directory copy. StartStopError supplies the error and times,
 * and the constructor adds the job ID and a ScanDateTime built from the state's ScanDateTimeState.
 */
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting
{
// *************************************************************************
//♠ CopyJobScanDirTaskReport
public class CopyJobScanDirTaskReport : StartStopError
{
  //-----------------------------------------------------------------------
  //♦ CopyJobScanDirTaskReport
  public CopyJobScanDirTaskReport(ICopyJobScanDirTaskReportState value)
    : base(value)
  {
    // Runs after the base constructor, which already reads value, so a null value fails there
    // first.
    ScanDateTime = new ScanDateTime(value.ScanDateTime);
    JobID = value.JobID;
  }
  //-----------------------------------------------------------------------
  //♦ JobID
  public int JobID { get; private set; }
  //-----------------------------------------------------------------------
  //♦ ScanDateTime
  public ScanDateTime ScanDateTime{get; private set; } 
}
}
