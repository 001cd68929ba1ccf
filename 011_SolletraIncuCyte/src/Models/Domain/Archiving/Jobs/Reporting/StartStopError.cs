/*
 * Read-only base report that takes an error text and start and stop times from an
 * IStartStopErrorState. It converts both DateTimeState values to DateTime? through
 * DateTimeState.ToNullableDateTime.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting
{
// *************************************************************************
//♠ StartStopError
public class StartStopError
{
  //-----------------------------------------------------------------------
  //♠ StartStopError
  public StartStopError(IStartStopErrorState value)
  {
    Error = value.Error;
    // Derived report constructors run after this one, so their own reads of value happen only once
    // these three are set.
    StartAt = DateTimeState.ToNullableDateTime(value.StartAt);
    StopAt = DateTimeState.ToNullableDateTime(value.StopAt);
  }
  //-----------------------------------------------------------------------
  //♠ Error
  public string Error { get; private set; }
  //-----------------------------------------------------------------------
  //♠ StartAt
  public DateTime? StartAt { get; private set; }
  //-----------------------------------------------------------------------
  //♠ StopAt
  public DateTime? StopAt { get; private set; }
}
}
