/*
 * Mutable state behind CopyScanDirTaskReport. StartStopErrorState holds the start, stop and error
 * values, and this class adds the scan time as a ScanDateTimeState. The private parameterless
 * constructor leaves every member at its default.
 */
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting
{
// *************************************************************************
//♠ CopyScanDirTaskReportState
public class CopyScanDirTaskReportState
  : StartStopErrorState, ICopyScanDirTaskReportState
{
  //-----------------------------------------------------------------------
  //♦ CopyScanDirTaskReportState
  private CopyScanDirTaskReportState()
  {
  }
  //-----------------------------------------------------------------------
  //♦ CopyScanDirTaskReportState
  public CopyScanDirTaskReportState(
    DateTimeState aStartAt, DateTimeState aStopAt, 
    string aError, ScanDateTimeState aScanDateTime
  )
    : base(aStartAt, aStopAt, aError)
  {
    // Stored unconverted; the report class turns it into a ScanDateTime.
    ScanDateTime = aScanDateTime;
  }
  //-----------------------------------------------------------------------
  //♦ ScanDateTime
  public ScanDateTimeState ScanDateTime { get; set; }
}
}
