using System;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting
{
// *************************************************************************
//♠ CopyLicenseFilesTaskReportState
public class CopyLicenseFilesTaskReportState
  : StartStopErrorState, ICopyLicenseFilesTaskReportState
{
  //-----------------------------------------------------------------------
  //♦ CopyLicenseFilesTaskReportState
  private CopyLicenseFilesTaskReportState()
  {
  }
  //-----------------------------------------------------------------------
  //♦ CopyLicenseFilesTaskReportState
  public CopyLicenseFilesTaskReportState(
    DateTime? aStartAt, DateTime? aStopAt, string aError
  )
    : this(DateTimeState.Create(aStartAt), DateTimeState.Create(aStopAt), 
      aError)
  {
  }
  //-----------------------------------------------------------------------
  //♦ CopyLicenseFilesTaskReportState
  public CopyLicenseFilesTaskReportState(
      DateTimeState aStartAt, DateTimeState aStopAt, string aError
    )
    : base(aStartAt, aStopAt, aError)
  {
  }

}
}
