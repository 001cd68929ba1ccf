/*
 * Checks RetrySpec's wait schedule and the two executers built on it. RetryingCommandExecuter
 * reruns a throwing command until it succeeds or the attempts run out, then lets the last
 * exception through. SmartUriCmdRetryExec stops after one attempt when the file is missing.
 */
using System;
using System.IO;
using Solletra.Commands;
using Solletra.IO;
using Xunit;

namespace Solletra.Tests
{
    public class RetryTests
    {
        [Fact]
        public void RetrySpecSetThroughItsPropertiesGivesOneWaitBetweenAttempts()
        {
            var countFirst = new RetrySpec { MaxAttemptCount = 4, RetryWaitDurationMillisec = 20 };
            var waitFirst = new RetrySpec { RetryWaitDurationMillisec = 20, MaxAttemptCount = 4 };
            // Four attempts leave three waits between them, each 20 ms, whichever property is set
            // first.
            Assert.Equal(new[] { 20, 20, 20 }, countFirst.RetryWaitDurations_ms);
            Assert.Equal(countFirst.RetryWaitDurations_ms, waitFirst.RetryWaitDurations_ms);
            // An attempt count of 0 is raised to 1.
            Assert.Equal(1, new RetrySpec(0, 50).MaxAttemptCount);
        }

        [Fact]
        public void ACommandIsRetriedUntilItSucceedsOrTheAttemptsRunOut()
        {
            int calls = 0;
            // Calls 1 and 2 throw and call 3 succeeds, so three attempts are exactly enough.
            var flaky = new ActionCommand(() => { if (++calls < 3) throw new IOException("busy"); });
            var executer = new RetryingCommandExecuter(flaky, new RetrySpec(3, 1));
            executer.Execute();
            Assert.Equal(3, calls);

            calls = 0;
            var failing = new ActionCommand(() => { calls++; throw new IOException("locked"); });
            // Both of the two attempts fail, so the IOException from the last one reaches the
            // caller.
            Assert.Throws<IOException>(() => new RetryingCommandExecuter(failing, new RetrySpec(2, 1)).Execute());
            Assert.Equal(2, calls);
        }

        // A missing file does not appear by trying again, so the URI executer gives up at once.
        [Fact]
        public void TheUriExecuterDoesNotRetryAMissingFile()
        {
            int calls = 0;
            var missing = new ActionCommand(() => { calls++; File.ReadAllBytes("/nonexistent/" + Guid.NewGuid()); });
            Assert.ThrowsAny<IOException>(() => new SmartUriCmdRetryExec(missing, new RetrySpec(5, 1)).Execute());
            Assert.Equal(1, calls);
        }
    }
}
