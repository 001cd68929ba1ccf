/*
 * Mutable base state holding an error text and start and stop times as DateTimeState, all with
 * public setters. The private parameterless constructors of the task state classes, and
 * JobIdTaskReportState's protected one, chain implicitly to the protected constructor here.
 */
namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting
{
// *************************************************************************
//♠ StartStopErrorState
public class StartStopErrorState : IStartStopErrorState
{
  //-----------------------------------------------------------------------
  //♠ StartStopErrorState
  protected StartStopErrorState()
  {
  }
  //-----------------------------------------------------------------------
  //♠ StartStopErrorState
  public StartStopErrorState(
    DateTimeState aStartAt, DateTimeState aStopAt, string aError)
  {
    // Stored without checks, so null times or errors remain null.
    StartAt = aStartAt;
    StopAt = aStopAt;
    Error = aError;
  }
  //-----------------------------------------------------------------------
  //♠ Error
  public string Error { get; set; }
  //-----------------------------------------------------------------------
  //♠ StartAt
  public DateTimeState StartAt { get; set; }
  //-----------------------------------------------------------------------
  //♠ StopAt
  public DateTimeState StopAt { get; set; }

}
}
