namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting
{
// *************************************************************************
//♠ CopyIncuCyteDbTaskReport
public class CopyIncuCyteDbTaskReport : StartStopError
{
  //-----------------------------------------------------------------------
  //♦ CopyIncuCyteDbTaskReport
  public CopyIncuCyteDbTaskReport(ICopyIncuCyteDbTaskReportState value)
    : base(value)
  {
  }
}
}
