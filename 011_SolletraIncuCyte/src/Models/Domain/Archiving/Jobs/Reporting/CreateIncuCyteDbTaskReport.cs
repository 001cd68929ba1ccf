/*
 * Read-only report of the database creation task. It adds five nullable step values
 * (GetSchema_sec, ValidateTables_sec, CreateSdf_sec, CopyData_sec and ApplySchema_sec) to the base
 * error and times.
 */
namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting
{
// *************************************************************************
//♠ CreateIncuCyteDbTaskReport
public class CreateIncuCyteDbTaskReport : StartStopError
{
  //-----------------------------------------------------------------------
  //♠ CreateIncuCyteDbTaskReport
  public CreateIncuCyteDbTaskReport(ICreateIncuCyteDbTaskReportState value)
    : base(value)
  {
    // Each value is copied as is, so null stays null, and the private setters fix them after
    // construction.
    GetSchema_sec = value.GetSchema_sec;
    ValidateTables_sec = value.ValidateTables_sec;
    CreateSdf_sec = value.CreateSdf_sec;
    CopyData_sec = value.CopyData_sec;
    ApplySchema_sec = value.ApplySchema_sec;
  }
  //-----------------------------------------------------------------------
  //♠ GetSchema_sec
  public int? GetSchema_sec { get; private set; }
  //-----------------------------------------------------------------------
  //♠ ValidateTables_sec
  public int? ValidateTables_sec { get; private set; }
  //-----------------------------------------------------------------------
  //♠ CreateSdf_sec
  public int? CreateSdf_sec { get; private set; }
  //-----------------------------------------------------------------------
  //♠ CopyData_sec
  public int? CopyData_sec { get; private set; }
  //-----------------------------------------------------------------------
  //♠ ApplySchema_sec
  public int? ApplySchema_sec { get; private set; }
}
}
