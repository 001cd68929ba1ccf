namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting
{
// *************************************************************************
//♠ CopySwimDirTaskReportState
public class CopySwimDirTaskReportState
  : JobIdTaskReportState, ICopySwimDirTaskReportState
{
  //-----------------------------------------------------------------------
  //♦ CopySwimDirTaskReportState
  private CopySwimDirTaskReportState()
  {
  }
  //-----------------------------------------------------------------------
  //♦ CopySwimDirTaskReportState
  public CopySwimDirTaskReportState(
    DateTimeState aStartAt, DateTimeState aStopAt, string aError, 
    int aJobID)
    : base(aStartAt, aStopAt, aError, aJobID)
  {
  }

}
}
