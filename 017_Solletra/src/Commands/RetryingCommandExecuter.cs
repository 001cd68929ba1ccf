using System;
using System.IO;
using System.Threading;
using Solletra.IO;

namespace Solletra.Commands
{
    /// <summary>
    /// Runs a command up to <see cref="IReadOnlyRetrySpec.MaxAttemptCount"/> times, waiting
    /// <see cref="IReadOnlyRetrySpec.RetryWaitDurationMillisec"/> between attempts; the last
    /// failure is thrown. Without a spec, <see cref="SolletraConstants.DefaultMaxAttemptCount"/>
    /// and <see cref="SolletraConstants.DefaultRetryWait_ms"/> apply.
    /// </summary>
    public class RetryingCommandExecuter : IExecutable
    {
        public RetryingCommandExecuter()
        {
        }

        public RetryingCommandExecuter(ISnCommand command, IReadOnlyRetrySpec retrySpec)
        {
            Command = command;
            RetrySpec = retrySpec;
        }

        public ISnCommand Command { get; set; }

        public IReadOnlyRetrySpec RetrySpec { get; set; }

        /// <summary>
        /// Attempts made by the last <see cref="Execute"/>.
        /// </summary>
        public int AttemptCount { get; private set; }

        public void Execute()
        {
            SnAssert.NotNull(Command);
            int maxAttemptCount = Math.Max(RetrySpec?.MaxAttemptCount ?? SolletraConstants.DefaultMaxAttemptCount, 1);
            int wait_ms = RetrySpec?.RetryWaitDurationMillisec ?? SolletraConstants.DefaultRetryWait_ms;
            for (AttemptCount = 1; ; AttemptCount++)
            {
                try
                {
                    Command.Execute();
                    return;
                }
                catch (Exception ex)
                {
                    if (AttemptCount >= maxAttemptCount || AbortRetries(ex))
                    {
                        throw;
                    }
                    SnTrace.WriteLine("{0} failed (attempt {1} of {2}), retrying: {3}", Command.DebugDescription, AttemptCount, maxAttemptCount, ex.Message);
                }
                if (wait_ms > 0)
                {
                    Thread.Sleep(wait_ms);
                }
            }
        }

        /// <summary>
        /// True when the failure cannot go away by trying again; the executer then throws at once.
        /// </summary>
        protected virtual bool AbortRetries(Exception ex)
        {
            return false;
        }
    }

    /// <summary>
    /// Retries commands on a URI, but not when the URI names nothing (file or page not found):
    /// that answer does not change on a retry.
    /// </summary>
    public class SmartUriCmdRetryExec : RetryingCommandExecuter
    {
        public SmartUriCmdRetryExec()
        {
        }

        public SmartUriCmdRetryExec(ISnCommand command, IReadOnlyRetrySpec retrySpec)
            : base(command, retrySpec)
        {
        }

        protected override bool AbortRetries(Exception ex)
        {
            return ex.IsItemNotFound() || ex.HasAnyExceptionType(new[] { typeof(FileNotFoundException), typeof(DirectoryNotFoundException) });
        }
    }
}
