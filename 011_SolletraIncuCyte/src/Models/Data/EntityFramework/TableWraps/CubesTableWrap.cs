/*
 * Wraps the LINQ to SQL Cube table and fetches one cube by ID, or null when none has that ID.
 */
using System.Data.Linq;
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps {
    public class CubesTableWrap {
        private Table<Cube> Table;

        public CubesTableWrap(Table<Cube> aTable) {
            SnAssert.NotNull(aTable);

            this.Table = aTable;
        }


        public Cube GetCube(int cubeID) {
            return this.Table.Where(c => c.CubeID == cubeID).FirstOrDefault();
        }
    }
}
