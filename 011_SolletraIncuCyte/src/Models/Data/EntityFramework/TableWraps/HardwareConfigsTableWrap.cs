/*
 * Wraps the HardwareConfig table and returns the active configuration.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps {
    using System.Data.Linq;
    using System.Linq;

    public class HardwareConfigsTableWrap {
        private Table<HardwareConfig> Table;

        public HardwareConfigsTableWrap(Table<HardwareConfig> aTable) {
            SnAssert.NotNull(aTable);

            this.Table = aTable;
        }

        public HardwareConfig GetCurrentHardwareConfig()
        {
            // Takes the first row with Active set, with no ordering, so if several are active
            // which one is returned is unspecified; null when none is active.
            return  this.Table.Where(hc => hc.Active).FirstOrDefault();
        }
    }
}
