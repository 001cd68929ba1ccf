namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting
{
// *************************************************************************
//♠ CopyJobDbTaskReportState
public class CopyJobDbTaskReportState
  : JobIdTaskReportState, ICopyJobDbTaskReportState
{
  //-----------------------------------------------------------------------
  //♦ CopyJobDbTaskReportState
  private CopyJobDbTaskReportState()
  {
  }
  //-----------------------------------------------------------------------
  //♦ CopyJobDbTaskReportState
  public CopyJobDbTaskReportState(
    DateTimeState aStartAt, DateTimeState aStopAt, string aError, 
    int aJobID)
    : base(aStartAt, aStopAt, aError, aJobID)
  {
  }

}
}
