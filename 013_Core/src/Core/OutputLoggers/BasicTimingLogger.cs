/*
 * Times one span at a time with a single shared stopwatch and logs under the Timing tag.
 */
using System.Diagnostics;

namespace Core.OutputLoggers
{
    public static class BasicTimingLogger
    {
        private static Stopwatch _sw;

        public static void Start(string description)
        {
            _sw = _sw ?? new Stopwatch();
            _sw.Reset();
            Android.Util.Log.Info("Timing", "START " + description);
            _sw.Start();
        }

        public static void Stop(string description)
        {
            _sw.Stop();
            // Minutes, Seconds and Milliseconds are components of Elapsed, so hours are dropped:
            // 1h 2m 3.004s logs as "2m 3s 4ms".
            Android.Util.Log.Info("Timing", string.Format("STOP {0}: {1}m {2}s {3}ms", description, _sw.Elapsed.Minutes, _sw.Elapsed.Seconds, _sw.Elapsed.Milliseconds));
        }
    }
}
