namespace Solletra.IncuCyte.Models.Domain.Jobs {

    /// <summary>App Settings for a JobProcessor. </summary>
    public class JobProcessorAppSettings {

        /// <summary>"Normal" constructor. </summary>
        public JobProcessorAppSettings(int aTaskSeenCountLimit, int aSleepAfterImageLoadException_ms) {
            // Values are stored as given, with no range check; JobProcessorSettings checks the
            // seen-count limit only when it is passed to its constructor.
            TaskSeenCountLimit = aTaskSeenCountLimit;
            SleepAfterImageLoadException_ms = aSleepAfterImageLoadException_ms;
        }

        /// <summary>When seen count equals this amount then mark pending task as stop missing data. </summary>
        public int TaskSeenCountLimit { get; private set; }

        /// <summary>
        ///     Sleep after image load exception. Mitigates against image up-front failures for quickly following
        ///     Image load requests.
        ///     </summary>
        public int SleepAfterImageLoadException_ms { get; private set; }
    }
}
