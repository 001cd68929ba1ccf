/*
 * Holds optional thread counts for three engines, where null means not set. UpdateNull fills only
 * the missing counts and leaves set ones untouched; HasNone and MissingSome report how many are
 * set.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs {
    public class JobEngineThreadCounts {
        /// <summary>
        /// Copy factory that maps null to null instead of throwing in the copy constructor.
        /// </summary>
        public static JobEngineThreadCounts CreateThreadCounts(JobEngineThreadCounts val) {
            if (val == null)
                return null;

            return new JobEngineThreadCounts(val);
        }

        public JobEngineThreadCounts() { }
        public JobEngineThreadCounts(JobEngineThreadCounts val) : this(val.IppThreadCounts, val.MklThreadCounts, val.OmpThreadCounts) { }

        public JobEngineThreadCounts(int?
            aIppThreadCounts
            , int?
            aMklThreadCounts
            , int?
            aOmpThreadCounts
        ) {
            this.IppThreadCounts = aIppThreadCounts;
            this.MklThreadCounts = aMklThreadCounts;
            this.OmpThreadCounts = aOmpThreadCounts;
        }

        public int?
            IppThreadCounts
        { get; private set; }

        public int?
            MklThreadCounts
        { get; private set; }

        public int?
            OmpThreadCounts
        { get; private set; }

        /// <summary>
        /// Fills every missing count with one value: with Ipp=4 and the others null, UpdateNull(2)
        /// leaves 4, 2, 2.
        /// </summary>
        public void UpdateNull(int val) {
            this.UpdateNull(val, val, val);
        }

        public void UpdateNull(int ipp, int mkl, int omp) {
            if (!this.IppThreadCounts.HasValue) this.IppThreadCounts = ipp;
            if (!this.MklThreadCounts.HasValue) this.MklThreadCounts = mkl;
            if (!this.OmpThreadCounts.HasValue) this.OmpThreadCounts = omp;
        }

        /// <summary>
        /// True only when all three are null.
        /// </summary>
        public bool HasNone {
            get {
                return
                    !this.IppThreadCounts.HasValue
                    && !this.MklThreadCounts.HasValue
                    && !this.OmpThreadCounts.HasValue;
            }
        }

        /// <summary>
        /// True when at least one count is null, so a fresh instance is both HasNone and
        /// MissingSome.
        /// </summary>
        public bool MissingSome {
            get {
                return
                    !(
                    this.IppThreadCounts.HasValue
                    && this.MklThreadCounts.HasValue
                    && this.OmpThreadCounts.HasValue
                    );
            }
        }
    }
}
