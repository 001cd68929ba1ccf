namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting
{
// *************************************************************************
//♠ CopyLicenseFilesTaskReport
public class CopyLicenseFilesTaskReport : StartStopError
{
  //-----------------------------------------------------------------------
  //♦ CopyLicenseFilesTaskReport
  public CopyLicenseFilesTaskReport(ICopyLicenseFilesTaskReportState value)
    : base(value)
  {
  }
}
}
