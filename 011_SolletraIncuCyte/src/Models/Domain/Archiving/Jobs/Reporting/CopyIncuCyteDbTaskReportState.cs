using System;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting
{
// *************************************************************************
//♠ CopyIncuCyteDbTaskReportState
public class CopyIncuCyteDbTaskReportState
  : StartStopErrorState, ICopyIncuCyteDbTaskReportState
{
  //-----------------------------------------------------------------------
  //♦ CopyIncuCyteDbTaskReportState
  private CopyIncuCyteDbTaskReportState()
  {
  }
  //-----------------------------------------------------------------------
  //♦ CopyIncuCyteDbTaskReportState
  public CopyIncuCyteDbTaskReportState(
    DateTime? aStartAt, DateTime? aStopAt, string aError
  )
    : this(DateTimeState.Create(aStartAt), DateTimeState.Create(aStopAt), 
      aError)
  {
  }
  //-----------------------------------------------------------------------
  //♦ CopyIncuCyteDbTaskReportState
  public CopyIncuCyteDbTaskReportState(
    DateTimeState aStartAt, DateTimeState aStopAt, string aError
  )
    : base(aStartAt, aStopAt, aError)
  {
  }

}
}
