/*
 * Samples total processor usage across all cores once a second on a timer thread and stores it as
 * a fraction, for example 37.5 % becomes 0.375. CurrentUsage stays 0 until Start is called and the
 * first tick has run. The first NextValue call of a performance counter also returns 0.
 */
using System.Diagnostics;
using System.Timers;
using Timer = System.Timers.Timer;

namespace Solletra.IncuCyte.Client.DeepView.BlendedImages
{
    /// <summary>
    /// Provides usage of the CPU
    /// </summary>
    public static class CpuUsageProvider
    {
        static CpuUsageProvider()
        {
            _timer = new Timer(1000);
            _timer.Elapsed += Tick;
            _totalProcessorTimeCounter = new PerformanceCounter("Processor", "% Processor Time", "_Total");
        }

        public static double CurrentUsage
        {
            get { return _currentUsage; }
        }

        public static void Start()
        {
            _timer.Start();
        }

        public static void Stop()
        {
            _timer.Stop();
        }

        private static readonly Timer _timer;

        private static readonly PerformanceCounter _totalProcessorTimeCounter;

        private static double _currentUsage;

        private static void Tick(object sender, ElapsedEventArgs elapsedEventArgs)
        {
            _currentUsage = _totalProcessorTimeCounter.NextValue() / 100d;
        }
    }
}
