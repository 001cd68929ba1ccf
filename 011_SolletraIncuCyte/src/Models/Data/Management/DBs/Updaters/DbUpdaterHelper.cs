/*
 * Compares the update specs defined in code with the update names recorded in a database, and it
 * is the shared logic that DbUpdater uses to decide which specs to run, which to skip, and which
 * recorded names no spec explains. Name matching goes through IsUpdateAbsent, which ignores case
 * using ordinal comparison. GetSpecByName matches by invariant-culture case-insensitive comparison
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters
{
    public static class DbUpdaterHelper
    {
        /// <summary>
        /// Check to ensure all update parts have unique names
        /// </summary>
        public static void AssertUpdateNamesAreUnique(DbUpdateSpec[] specs)
        {
            // This check uses List.Contains, which is case-sensitive, so names differing only in
            // case both pass here even though IsUpdateAbsent treats them as the same applied
            // update.
            var names = new List<string>();
            foreach (var part in specs)
            {
                if (names.Contains(part.Name))
                {
                    throw new IncuCyteException("Update names must be unique. Update name " + part.Name + " has already been used.");
                }

                names.Add(part.Name);
            }
        }

        /// <summary>
        /// Some of the code updates may correspond to discovered updates--in that case we want to 
        /// specify that we want to skip them (instead of Perform them).
        /// </summary>
        public static UpdateDoSkipSet GetUpdateDoSkips(DbUpdateSpec[] parts, string[] discoveredUpdates)
        {
            var result = new UpdateDoSkipSet();
            foreach (var part in parts)
            {
                // For example, specs A, B, C with discovered ["a"] give Skip A, Do B, Do C,
                // because the match ignores case.
                if (!IsUpdateAbsent(discoveredUpdates, part.Name))
                {
                    result.Skip(part.Name);
                }
                else
                {
                    result.Do(part.Name);
                }
            }

            return result;
        }

        public static DbUpdateSpec[] GetSpecsNotInAppliedUpdates(DbUpdateSpec[] specs, string[] appliedUpdates)
        {
            var list = new List<DbUpdateSpec>();
            foreach (var part in specs)
            {
                if (IsUpdateAbsent(appliedUpdates, part.Name))
                {
                    list.Add(part);
                }
            }
            return list.ToArray();
        }

        public static string[] GetAppliedUpdatesNotInSpecs(DbUpdateSpec[] specs, string[] appliedUpdates)
        {
            var list = new List<string>();
            var updateNamesList = specs.Select(p => p.Name).ToArray();
            // Runs the reverse direction of the spec check. With specs A and B and applied updates
            // A and X, the result is [X].
            foreach (var update in appliedUpdates)
            {
                if (IsUpdateAbsent(updateNamesList, update))
                {
                    list.Add(update);
                }
            }
            return list.ToArray();
        }

        // added to clear Cannot update a version code file that is newer than the source
        public static string[] GetDbUpdatesWithoutPre17BVersions(string[] updates)
        {
            // Filters by prefix with culture-sensitive, case-sensitive StartsWith. "2015A_X" is
            // removed and "2017B_X" is kept.
            return updates.Where(v =>
                !v.StartsWith("2013B") &&
                !v.StartsWith("2014A") &&
                !v.StartsWith("2015A") &&
                !v.StartsWith("2016A") &&
                !v.StartsWith("2017A")).ToArray();
        }
        public static bool IsUpdateAbsent(string[] updates, string updateInQuestion)
        {
            // A null list is treated as having no applied updates, so every name counts as absent.
            if (updates == null) { return true; }
            return !updates.Contains(updateInQuestion, StringComparer.OrdinalIgnoreCase);
        }
    }


    public static class DbUpdateSpecExtensions
    {
        /// <summary>
        /// Returns the first spec whose name matches, or null when specs is null or nothing
        /// matches.
        /// </summary>
        public static DbUpdateSpec GetSpecByName(this IEnumerable<DbUpdateSpec> specs, string updateName)
        {
            return specs == null ? 
                null : 
                specs.Where(x => string.Equals(x.Name, updateName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
        }
    }
}
