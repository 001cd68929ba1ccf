using System.Diagnostics;
using Solletra.SystemNamespaceExtensions;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
    /// <summary>
    /// A scan time paired with the state of the scan pattern used at that time.
    /// </summary>
    public class DateTimeScanPatternPair
    {
        /// <summary>
        /// The scan time.
        /// </summary>
        public System.DateTime Time;
        /// <summary>
        /// The scan pattern state.
        /// </summary>
        public ScanPatternState State;

        /// <summary>
        /// Standard .net constructor
        /// </summary>
        public DateTimeScanPatternPair()
        {
            // empty
        }

        /// <summary>
        /// initializes a DateTimeScanPattern
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="state"></param>
        public DateTimeScanPatternPair(System.DateTime dt, ScanPatternState state)
        {
            this.Time = dt;
            this.State = state;
        }

        ///<summary>
        ///Debug message for the pair.
        ///<para/>Emits:  "'{DateTime of pair}' sp['{ScanPattern state name}' ips={# of images per swell} swellCount={swells.Count}]"
        ///</summary>
#if DEBUG && !MONO_MOBILE
        [DebuggerStepThrough]
#endif
        public override string ToString()
        {
            return StringExtensions.FormatSafe(@"'{0}' sp['{1}' ips={2} swellCount={3}]",
                    Time
                    , State.Name
                    , State.ImagesPerSwell
                    , State.Swells.Count
                    );
        }
    }
}
