/*
 * Checks that CompoundIncrementalProcess, given two steps that finish synchronously inside their
 * own Start, completes its StartAsync task with true. The stub step sets its status and raises its
 * update and finished events during Start, so the compound sees each finish before Start returns.
 */
using System;
using System.Threading.Tasks;
using Solletra.FlowControl;
using Xunit;

namespace Solletra.Tests
{
    public class CompoundProcessTests
    {
        // A step that is done as soon as it starts (it raises ProcessFinished inside Start).
        private class InstantStep : IIncrementalProcess
        {
            public ProcessStatus Status { get; private set; }
            public bool CanAbort => false;
            public bool CanCancel => false;
            public event ProcessUpdateHandler ProcessUpdate;
            public event ProcessFinishedHandler ProcessFinished;
            public event ProcessAbortedHandler ProcessAborted;

            public void Start()
            {
                // Status is set before the events fire, so a handler reading it already sees
                // Finished.
                Status = ProcessStatus.Finished;
                ProcessUpdate?.Invoke(this, new Solletra.SystemNamespaceExtensions.FloatPercentage(100f), "Done.");
                ProcessFinished?.Invoke(this);
            }

            public Task<bool> StartAsync() => Task.FromResult(true);
            public void Abort() => ProcessAborted?.Invoke(this, ProcessAbortedInitiator.User, "Aborted.");
        }

        // Steps that finish inside Start are run one after another to the end.
        [Fact]
        public void StepsThatFinishAtOnceRunToTheEnd()
        {
            var process = new CompoundIncrementalProcess(false, new IIncrementalProcess[] { new InstantStep(), new InstantStep() }, 2);
            Task<bool> run = process.StartAsync();
            // Wait returns false on timeout, so a run that never completes fails here instead of
            // blocking the test.
            Assert.True(run.Wait(TimeSpan.FromSeconds(10)));
            Assert.True(run.Result);
        }
    }
}
