/*
 * Reads OpticsCalTest rows from a LINQ to SQL table, giving either all rows or the latest passing
 * test for cube and objective pairs. The batch method runs the single-pair query once per pair.
 */
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps
{
    public class OpticsCalTestsTableWrap
    {
        private Table<OpticsCalTest> Table;

        public OpticsCalTestsTableWrap(Table<OpticsCalTest> aTable)
        {
            SnAssert.NotNull(aTable);

            this.Table = aTable;
        }

        public IEnumerable<OpticsCalTest> GetAll()
        {
            // Returns a deferred query, so each enumeration goes back to the database.
            return this.Table.Select(val => val);
        }

        /// <summary>
        /// Tries every cube with every objective, so 2 cubes and 3 objectives give 6 queries. Pairs
        /// without a passing test are skipped, and results come in cube-major order.
        /// </summary>
        public IEnumerable<OpticsCalTest> GetMostRecent(IEnumerable<int> cubeIDs, IEnumerable<int> objectiveIDs)
        {
            List<OpticsCalTest> calTests = new List<OpticsCalTest>();

            foreach (int cubeID in cubeIDs)
            {
                foreach (int objectiveID in objectiveIDs)
                {
                    OpticsCalTest calTest = this.GetMostRecent(cubeID, objectiveID);

                    if (calTest != null)
                    {
                        calTests.Add(calTest);
                    }
                }
                
            }

            return calTests;
        }

        public OpticsCalTest GetMostRecent(int cubeID, int objectiveID)
        {
            // "Most recent" means the highest OpticsCalTestID among rows with Result true for that
            // cube and objective; null when there is none.
            return this.Table.Where(val => val.Result == true).Where(val => val.CubeID == cubeID && val.ObjectiveID == objectiveID).OrderByDescending(val => val.OpticsCalTestID).FirstOrDefault();
        }
    }
}
