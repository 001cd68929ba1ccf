/*
 * Reads FLRCalTest rows from a LINQ to SQL table, giving either all rows or the latest passing
 * test for cube and objective pairs. The batch method runs the single-pair query once per pair.
 */
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps
{
    public class FlrCalTestsTableWrap
    {
        private Table<FLRCalTest> Table;

        public FlrCalTestsTableWrap(Table<FLRCalTest> aTable)
        {
            SnAssert.NotNull(aTable);

            this.Table = aTable;
        }

        public IEnumerable<FLRCalTest> GetAll()
        {
            // Returns a deferred query, so each enumeration goes back to the database.
            return this.Table.Select(val => val);
        }

        /// <summary>
        /// Tries every cube with every objective, so 2 cubes and 3 objectives give 6 queries. Pairs
        /// with no passing test are left out, and results come in cube-major order.
        /// </summary>
        public IEnumerable<FLRCalTest> GetMostRecent(IEnumerable<int> cubeIDs, IEnumerable<int> objectiveIDs)
        {
            List<FLRCalTest> calTests = new List<FLRCalTest>();

            foreach (int cubeID in cubeIDs)
            {
                foreach (int objectiveID in objectiveIDs)
                {
                    FLRCalTest calTest = this.GetMostRecent(cubeID, objectiveID);

                    if (calTest != null)
                    {
                        calTests.Add(calTest);
                    }
                }

            }

            return calTests;
        }

        public FLRCalTest GetMostRecent(int cubeID, int objectiveID)
        {
            // "Most recent" means the highest FlrCalTestID among rows with Result true for that
            // cube and objective; null when there is none.
            return this.Table.Where(val => val.Result == true).Where(val => val.CubeID == cubeID && val.ObjectiveID == objectiveID).OrderByDescending(val => val.FlrCalTestID).FirstOrDefault();
        }
    }
}
