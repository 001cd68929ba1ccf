/*
 * Seeds two ScheduleGroups rows, (1,1,1) and (2,2,2). FormatSafe fills both {0} slots with the
 * same id, so each group points at ScheduleIDs 1 and 2, which Schedules seeds.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class ScheduleGroups : IncuCyteDbNotArchivedTable
    {
        public override List<string> DefaultData => new List<string>
        {
            "INSERT INTO ScheduleGroups (ScheduleGroupID, ScheduleID, LayoutID) VALUES ({0},{0},1)".FormatSafe(1),
            "INSERT INTO ScheduleGroups (ScheduleGroupID, ScheduleID, LayoutID) VALUES ({0},{0},2)".FormatSafe(2)
        };
    }
}
