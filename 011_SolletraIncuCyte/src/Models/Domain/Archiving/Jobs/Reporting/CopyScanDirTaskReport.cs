/*
 * Read-only report of one scan-directory copy. It adds to the base error and times a ScanDateTime
 * built from the state's ScanDateTimeState.
 */
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting
{
// *************************************************************************
//♠ CopyScanDirTaskReport
public class CopyScanDirTaskReport : StartStopError
{
  //-----------------------------------------------------------------------
  //♦ CopyScanDirTaskReport
  public CopyScanDirTaskReport(ICopyScanDirTaskReportState value)
    : base(value)
  {
    // Runs after the base constructor has copied the error and times.
    ScanDateTime = new ScanDateTime(value.ScanDateTime);
  }
  //-----------------------------------------------------------------------
  //♦ ScanDateTime
  public ScanDateTime ScanDateTime { get; private set; }
}
}
