/*
 * Read-only report for a task tied to one job. It adds JobID to the base error and times, and
 * CopyJobDbTaskReport and CopySwimDirTaskReport build on it.
 */
namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting
{
// *************************************************************************
//♠ JobIdTaskReport
public class JobIdTaskReport : StartStopError
{
  //-----------------------------------------------------------------------
  //♠ JobIdTaskReport
  public JobIdTaskReport(IJobIdTaskReportState value)
    : base(value)
  {
    JobID = value.JobID;
  }
  //-----------------------------------------------------------------------
  //♠ JobID
  public int JobID { get; private set; }
}
}
