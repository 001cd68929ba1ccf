/*
 * Leaves row selection to IncuCyteDbAllArchivedTable and yields cleanup updates. Vessels outside
 * the vessel id predicates get DeletedAt set, and when exactly one vessel is archived, its first
 * and last scan times are reset from the archived scan times.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class Vessels : IncuCyteDbAllArchivedTable, IRequiresPostCopyCleanupTable
    {
        private static void TrackContainer()
        {
        }

        public IEnumerable<string> GetCleanUpCommandStrings(PredicateContainer predicates)
        {
            // SnStr.Delimit turns the vessel id SqlValues into the list text placed inside not in
            // (...).
            var deleted = SnStr.Delimit(
                predicates.VesselIdPredicates.Select(val => val.SqlValue)
            );
            // Only rows whose DeletedAt is null are touched, so vessels that were already marked
            // keep their original time.
            yield return "update " + nameof(Vessels) + " set " + nameof(Vessel.DeletedAt) +
                         "=getdate() where " +
                         nameof(Vessel.DeletedAt) + " is null and " + nameof(Vessel.VesselID) + " not in (" +
                         deleted + ");";
            // Take(2) stops after two items, so this tests for exactly one vessel without
            // enumerating the rest.
            if (predicates.VesselIdPredicates.Take(2).Count() == 1)
            {
                // DateTime.Parse reads each SqlValue using the current culture. If DateTimes is
                // empty, Min throws InvalidOperationException, and that only happens once
                // enumeration reaches this point, after the first update was yielded.
                var dt = predicates.DateTimes.Select(val => DateTime.Parse(val.SqlValue)).ToArray();
                var first = dt.Min();
                var last = dt.Max();
                var vesselId = int.Parse(predicates.VesselIdPredicates.First().SqlValue);
                // The invariant yyyy-MM-dd HH:mm:ss.fff format keeps milliseconds, so the earliest
                // and latest parsed times are written exactly to FirstScanDateTime and
                // LastScanDateTime.
                yield return
                    $"update Vessels set FirstScanDateTime = '{first.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture)}', LastScanDateTime = '{last.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture)}' where VesselID = {vesselId};";
            }
        }
    }
}
