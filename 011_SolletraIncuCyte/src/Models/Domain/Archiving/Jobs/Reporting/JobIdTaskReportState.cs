/*
 * Mutable state that adds a job ID to StartStopErrorState. The private parameterless constructors
 * of CopyJobDbTaskReportState and CopySwimDirTaskReportState chain implicitly to the protected one
 * here.
 */
namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting
{
// *************************************************************************
//♠ JobIdTaskReportState
public class JobIdTaskReportState
  : StartStopErrorState, IJobIdTaskReportState
{
  //-----------------------------------------------------------------------
  //♦ JobIdTaskReportState
  protected JobIdTaskReportState()
  {
  }
  //-----------------------------------------------------------------------
  //♦ JobIdTaskReportState
  public JobIdTaskReportState(
    DateTimeState aStartAt, DateTimeState aStopAt, string aError, int aJobID)
    : base(aStartAt, aStopAt, aError)
  {
    // Set after the base constructor has stored the start, stop and error values.
    JobID = aJobID;
  }
  //-----------------------------------------------------------------------
  //♦ JobID
  public int JobID { get; set; }

}
}
