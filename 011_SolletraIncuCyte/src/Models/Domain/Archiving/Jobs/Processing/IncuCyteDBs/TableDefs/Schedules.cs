/*
 * Seeds Schedules rows 1 and 2, each with ScheduleTypeID equal to its ScheduleID,
 * ScheduleOpticsConfigID 3 and UserID 2, matching the ScheduleOpticsConfigs seed. CreatedAt is
 * DateTime.Now, read each time DefaultData is built.
 */
using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class Schedules : IncuCyteDbNotArchivedTable
    {
        public override List<string> DefaultData => new List<string>
        {
            ("INSERT INTO Schedules (ScheduleID, ScheduleTypeID, ScheduleOpticsConfigID, UserID, CreatedAt) VALUES (" +
            "{0},{0},3,2, '{1}')").FormatSafe(1, DateTime.Now),
            ("INSERT INTO Schedules (ScheduleID, ScheduleTypeID, ScheduleOpticsConfigID, UserID, CreatedAt) VALUES (" +
            "{0},{0},3,2, '{1}')").FormatSafe(2, DateTime.Now)
        };
    }
}
