/*
 * Picks a ScheduleOpticsConfig row, split into detected rows (DetectedChange true) and expected
 * rows (false), preferring the newest detected one.
 */
using System.Data.Linq;
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps {
    public class ScheduleOpticsConfigsTableWrap {
        private Table<ScheduleOpticsConfig> Table;

        public ScheduleOpticsConfigsTableWrap(Table<ScheduleOpticsConfig> aTable) {
            SnAssert.NotNull(aTable);

            this.Table = aTable;
        }

        /// <summary>
        /// Return detected, or if not available, expected
        /// </summary>
        public ScheduleOpticsConfig GetDetectedOrExpected() {
            ScheduleOpticsConfig soc = GetDetected();

            if (soc == null) {
                // If no detected, use expected
                soc = GetExpected();
            }

            return soc;
        }

        public ScheduleOpticsConfig GetDetected() {
            return GetDetectedOrExpected(true);
        }
        public ScheduleOpticsConfig GetExpected() {
            return GetDetectedOrExpected(false);
        }

        /// <summary>
        /// True selects detected rows, false selects expected ones, and the highest
        /// ScheduleOpticsConfigID in that group counts as newest.
        /// </summary>
        public ScheduleOpticsConfig GetDetectedOrExpected(bool detectedVsExpected) {
            return this.Table.Where(s => s.DetectedChange == detectedVsExpected).OrderByDescending(s => s.ScheduleOpticsConfigID).FirstOrDefault();
        }

        /// <summary>
        /// Null when no row has this ID.
        /// </summary>
        public ScheduleOpticsConfig Get(int id) {
            return this.Table.Where(s => s.ScheduleOpticsConfigID == id).FirstOrDefault();
        }
    }
}
