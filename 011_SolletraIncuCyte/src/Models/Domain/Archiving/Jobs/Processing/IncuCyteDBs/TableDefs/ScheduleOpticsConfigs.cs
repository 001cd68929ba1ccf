using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    /// <summary>
    /// No rows are copied. DefaultData seeds three optics configs with ObjectiveIDs 1 to 3, all
    /// using CubeID 1 and the System user (UserID 2), whom the schedules seeded with them name too.
    /// </summary>
    public class ScheduleOpticsConfigs : IncuCyteDbNotArchivedTable
    {
        public override List<string> DefaultData => new List<string>
        {
            "INSERT INTO ScheduleOpticsConfigs (ScheduleOpticsConfigID, ObjectiveID, CubeID, UserID, CreatedAt, DetectedChange) VALUES (1,1,1,2,getdate(),0)",
            "INSERT INTO ScheduleOpticsConfigs (ScheduleOpticsConfigID, ObjectiveID, CubeID, UserID, CreatedAt, DetectedChange) VALUES (2,2,1,2,getdate(),0)",
            "INSERT INTO ScheduleOpticsConfigs (ScheduleOpticsConfigID, ObjectiveID, CubeID, UserID, CreatedAt, DetectedChange) VALUES (3,3,1,2,getdate(),0)"
        };
    }
}
