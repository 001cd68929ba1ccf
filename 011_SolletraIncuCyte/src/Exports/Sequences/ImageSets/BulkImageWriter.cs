/*
 * Writes each sequence item's raw bytes unchanged to its own file, retrying each write. It enters
 * a stopped state on the first failed write, so later Add calls are ignored. Finish and Abort only
 * raise the completion or cancel events.
 */
using Solletra.Commands;
using Solletra.IO;

namespace Solletra.IncuCyte.Exports.Sequences.ImageSets
{
    public class BulkImageWriter : SequenceWriterBase
    {
        /// <summary>
        /// Set by a failed write or by Abort; derived writers read and set the same flag.
        /// </summary>
        protected bool _stopped = false;

        public override void Add(ISequenceItem item, string filenameWithoutExtension)
        {
            if (_stopped) return; // We are stopped!

            SnAssert.NotNull(item, filenameWithoutExtension);
            SnAssert.IsTrue(item.HasBytes);

            string filename = filenameWithoutExtension + "." + item.DotlessExtension;
            try
            {
                var writeFileCommand = new WriteFileCommand(filename, item.Bytes);
                // Up to five attempts with a 100 ms wait between them before the exception reaches
                // the catch block.
                var retry = new RetrySpec { MaxAttemptCount = 5, RetryWaitDurationMillisec = 100 };
                var retryingCommandExecuter = new RetryingCommandExecuter(writeFileCommand, retry);
                retryingCommandExecuter.Execute();
            }
            catch (System.Exception ex)
            {
                SnTrace.WriteLine(ex);
                _stopped = true;
                OnSequenceErrored(new System.EventArgs());
            }
        }

        /// <summary>
        /// Raises SequenceCompleted even if an earlier write failed; files already written are
        /// kept.
        /// </summary>
        public override void Finish()
        {
            OnSequenceCompleted(new System.EventArgs());
        }

        public override void Abort()
        {
            _stopped = true;
            OnSequenceCanceled(new System.EventArgs());
        }
    }
}
