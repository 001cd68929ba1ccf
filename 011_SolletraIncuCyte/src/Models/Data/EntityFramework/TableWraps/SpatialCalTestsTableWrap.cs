/*
 * Reads SpatialCalTest rows, either all of them or the latest one whose Result flag is true for
 * each objective and position. The list overload loops over positions 1 to 3 for every objective
 * ID and calls the single-pair overload, which issues its own query each time.
 */
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps
{
    public class SpatialCalTestsTableWrap
    {
        private System.Data.Linq.Table<SpatialCalTest> Table;

        public SpatialCalTestsTableWrap(System.Data.Linq.Table<SpatialCalTest> aTable)
        {
            SnAssert.NotNull(aTable);
            this.Table = aTable;
        }

        public IEnumerable<SpatialCalTest> GetAll()
        {
            // Returns a deferred query over the whole table; nothing is read until the result is
            // enumerated.
            return this.Table.Select(val => val);
        }

        public IEnumerable<SpatialCalTest> GetMostRecent(IEnumerable<int> objectiveIDs)
        {
            // Only these three positions are searched, so rows at any other position are never
            // returned by this overload.
            var positions = new byte[]{1,2,3};
            
            var result = new List<SpatialCalTest>();
            // Example: objective IDs {4, 9} run six queries and return up to six tests, ordered by
            // objective as given and then by position. A duplicated ID adds its tests twice, and
            // an empty input returns an empty list.
            foreach (var objId in objectiveIDs)
            {
                foreach (var pos in positions)
                {
                    var affe10 = this.GetMostRecent(objId, pos);
                    if (affe10 != null)
                        result.Add(affe10);
                }
            }

            return result;
        }

        public SpatialCalTest GetMostRecent(int objectiveID, byte position1)
        {
            // Most recent means the highest SpatialCalTestID, not any date. Returns null when no
            // row for the pair has Result set to true.
            return this.Table
                .Where(val => val.Result)
                .Where(val => val.ObjectiveID == objectiveID && val.Position == position1)
                .OrderByDescending(val => val.SpatialCalTestID)
                .FirstOrDefault();
        }
    }
}
