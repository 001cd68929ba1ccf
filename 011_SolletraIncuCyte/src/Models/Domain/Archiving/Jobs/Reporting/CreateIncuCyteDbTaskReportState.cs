/*
 * Mutable state behind CreateIncuCyteDbTaskReport. StartStopErrorState holds the start, stop and
 * error values, and this class adds five nullable step values with public setters. The constructor
 * that takes DateTime? wraps both times with DateTimeState.Create and chains to the DateTimeState
 * constructor, so both public constructors end in the same base call and the same five
 * assignments. The private parameterless constructor leaves everything at its default.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting
{
// *************************************************************************
//♠ CreateIncuCyteDbTaskReportState
public class CreateIncuCyteDbTaskReportState
  : StartStopErrorState, ICreateIncuCyteDbTaskReportState
{
  //-----------------------------------------------------------------------
  //♦ CreateIncuCyteDbTaskReportState
  private CreateIncuCyteDbTaskReportState()
  {
  }
  //-----------------------------------------------------------------------
  //♦ CreateIncuCyteDbTaskReportState
  public CreateIncuCyteDbTaskReportState(
    DateTime? aStartAt, DateTime? aStopAt, string aError,
    int? aGetSchema_sec, int? aValidateTables_sec, int? aCreateSdf_sec, 
    int? aCopyData_sec, int? aApplySchema_sec
  )
    : this(DateTimeState.Create(aStartAt), DateTimeState.Create(aStopAt), 
      aError, aGetSchema_sec, aValidateTables_sec, aCreateSdf_sec, aCopyData_sec, 
      aApplySchema_sec)
  {
  }
  //-----------------------------------------------------------------------
  //♦ CreateIncuCyteDbTaskReportState
  public CreateIncuCyteDbTaskReportState(
    DateTimeState aStartAt, DateTimeState aStopAt, 
    string aError, 
    int? aGetSchema_sec, int? aValidateTables_sec, int? aCreateSdf_sec, 
    int? aCopyData_sec, int? aApplySchema_sec
  )
    : base(aStartAt, aStopAt, aError)
  {
    // Nullable values pass through unchanged, so a step given as null stays null in the state and
    // in any report built from it.
    GetSchema_sec = aGetSchema_sec;
    ValidateTables_sec = aValidateTables_sec;
    CreateSdf_sec = aCreateSdf_sec;
    CopyData_sec = aCopyData_sec;
    ApplySchema_sec = aApplySchema_sec;
  }
  //-----------------------------------------------------------------------
  //♦ GetSchema_sec
  public int? GetSchema_sec { get; set; }
  //-----------------------------------------------------------------------
  //♦ ValidateTables_sec
  public int? ValidateTables_sec { get; set; }
  //-----------------------------------------------------------------------
  //♦ CreateSdf_sec
  public int? CreateSdf_sec { get; set; }
  //-----------------------------------------------------------------------
  //♦ CopyData_sec
  public int? CopyData_sec { get; set; }
  //-----------------------------------------------------------------------
  //♦ ApplySchema_sec
  public int? ApplySchema_sec { get; set; }

}
}
