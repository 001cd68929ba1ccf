namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting
{
// *************************************************************************
//♠ CopySwimDirTaskReport
public class CopySwimDirTaskReport : JobIdTaskReport
{
  //-----------------------------------------------------------------------
  //♦ CopySwimDirTaskReport
  public CopySwimDirTaskReport(ICopySwimDirTaskReportState value)
    : base(value)
  {
  }
}
}
