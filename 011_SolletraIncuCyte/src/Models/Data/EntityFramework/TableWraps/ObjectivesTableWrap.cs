/*
 * Wraps the Objective table, giving one objective by ID or the whole table as a query.
 */
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps
{
    public class ObjectivesTableWrap
    {
        private Table<Objective> Table;

        public ObjectivesTableWrap(Table<Objective> aTable)
        {
            SnAssert.NotNull(aTable);

            this.Table = aTable;
        }

        public Objective GetObjective(int objectiveID)
        {
            // Null when no objective has this ID.
            return this.Table.Where(o => o.ObjectiveID == objectiveID).FirstOrDefault();
        }

        public IEnumerable<Objective> GetAllObjectives()
        {
            // Deferred query over every row; each enumeration runs it again.
            return this.Table.Select(o => o);
        }
    }
}
