namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting
{
// *************************************************************************
//♠ CopyJobDbTaskReport
public class CopyJobDbTaskReport : JobIdTaskReport
{
  //-----------------------------------------------------------------------
  //♦ CopyJobDbTaskReport
  public CopyJobDbTaskReport(ICopyJobDbTaskReportState value)
    : base(value)
  {
  }
}
}
