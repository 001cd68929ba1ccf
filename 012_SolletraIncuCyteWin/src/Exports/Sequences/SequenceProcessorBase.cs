/*
 * Forms the base for sequence processors. It holds the required SequenceSpec and passes on the
 * three outcome events of whatever ISequenceWriter is assigned to Writer as its own events.
 * Subclasses set Writer, and then completion, cancellation or an error from that writer reaches
 * subscribers of this processor with the processor as sender.
 */
using Solletra;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;

namespace Solletra.IncuCyte.Win.Exports.Sequences
{
    public abstract class SequenceProcessorBase
    {
        public virtual object CarryOverData { get; set; }

        public SequenceSpec Spec { get { return _spec; } }

        public SequenceProcessorBase(SequenceSpec spec)
        {
            // The spec is checked with SnAssert.NotNull before it is stored, and it cannot be
            // changed afterwards.
            SnAssert.NotNull(spec);

            _spec = spec;
        }

        public event System.EventHandler SequenceCompleted;
        public event System.EventHandler SequenceCanceled;
        public event System.EventHandler SequenceErrored;

        protected ISequenceWriter Writer
        {
            get { return _writer; }
            // The old writer is detached before the new one is attached. Switching writers
            // therefore leaves no stale handlers, and assigning the same writer again does not
            // double its events. Assigning null just detaches.
            set
            {
                if (_writer != null)
                {
                    _writer.SequenceErrored -= writerError;
                    _writer.SequenceCanceled -= writerCancel;
                    _writer.SequenceCompleted -= writerComplete;
                    _writer = null;
                }
                if (value != null)
                {
                    _writer = value;
                    _writer.SequenceErrored += writerError;
                    _writer.SequenceCanceled += writerCancel;
                    _writer.SequenceCompleted += writerComplete;
                }
            }
        }

        protected void writerError(object sender, System.EventArgs e)
        {
            Fire(SequenceErrored);
        }

        protected void writerCancel(object sender, System.EventArgs e)
        {
            Fire(SequenceCanceled);
        }

        protected void writerComplete(object sender, System.EventArgs e)
        {
            Fire(SequenceCompleted);
        }

        private void Fire(System.EventHandler ev)
        {
            if (ev != null)
            {
                // The sender is this processor, not the writer, so subscribers see the processor
                // that raised the event.
                ev(this, new System.EventArgs());
            }
        }

        private readonly SequenceSpec _spec;
        private ISequenceWriter _writer;
    }
}
