/*
 * Wraps the Layout table and fetches one layout by ID, or null when none has that ID.
 */
using System.Data.Linq;
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps {
    public class LayoutsTableWrap {
        private Table<Layout> Table;

        public LayoutsTableWrap(Table<Layout> aTable) {
            SnAssert.NotNull(aTable);

            this.Table = aTable;
        }

        public Layout GetLayout(int layoutID) {
            return this.Table.Where(l => l.LayoutID == layoutID).FirstOrDefault();
        }
    }
}
