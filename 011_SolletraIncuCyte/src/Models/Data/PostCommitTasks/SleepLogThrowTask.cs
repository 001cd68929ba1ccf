/*
 * Test task that, in order, optionally sleeps, optionally writes a client log entry and optionally
 * throws, so a caller can exercise delays, logging and failures in post-commit processing.
 */
using System;
using System.Threading;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Repositories.Locals;

namespace Solletra.IncuCyte.Models.Data.PostCommitTasks
{
    /// <summary>
    /// This task is for testing only
    /// </summary>
    public class SleepLogThrowTask : IPostDbContextCommitTask
    {
        private TimeSpan SleepMeOptional;
        private string LogEntryOptional;
        private Exception ThrowMeOptional;

        /// <summary>
        /// This is for testing only
        /// </summary>
        public SleepLogThrowTask(TimeSpan aSleepMeOptional, string aLogEntryOptional, Exception aThrowMeOptional)
        {
            SleepMeOptional = aSleepMeOptional;
            LogEntryOptional = aLogEntryOptional;
            ThrowMeOptional = aThrowMeOptional;
        }

        public void Do(SpecialIO io)
        {
            // Passing TimeSpan.Zero turns the sleep step off.
            if (SleepMeOptional != TimeSpan.Zero)
            {
                Thread.Sleep(SleepMeOptional);
            }

            if (!String.IsNullOrWhiteSpace(LogEntryOptional))
            {
                // A logging failure is traced and swallowed so the throw step below still runs.
                try
                {
                    using (var repo = new DeviceRepositorySet())
                    {
                        repo.Logs.AddClientEntry(LogEntryOptional);
                        repo.Commit();
                    }
                }
                catch (Exception e)
                {
                    SnTrace.WriteLine(e);
                }
            }

            if (ThrowMeOptional != null)
            {
                // Throwing the stored instance resets its stack trace to this point.
                throw ThrowMeOptional;
            }
        }
    }
}
