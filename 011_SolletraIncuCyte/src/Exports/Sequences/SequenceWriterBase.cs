/*
 * Shared base for sequence writers. Subclasses implement Add, Finish and Abort, and report the
 * outcome through three events raised by protected On methods that derived classes may override.
 */
using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Exports.Sequences
{
    public abstract class SequenceWriterBase : ISequenceWriter, ISequenceEventer
    {
        public abstract void Add(ISequenceItem item, string filenameWithoutExtension);
        public abstract void Finish();
        public abstract void Abort();
        public event EventHandler SequenceCompleted;
        protected virtual void OnSequenceCompleted(EventArgs args)
        {
            // Copying the delegate first avoids a null call if the last handler unsubscribes
            // between the check and the invocation.
            EventHandler handler = SequenceCompleted;
            if (handler != null)
                handler(this, args);
        }
        public event EventHandler SequenceCanceled;
        protected virtual void OnSequenceCanceled(EventArgs args)
        {
            EventHandler handler = SequenceCanceled;
            if (handler != null)
                handler(this, args);
        }
        public event EventHandler SequenceErrored;
        protected virtual void OnSequenceErrored(EventArgs args)
        {
            EventHandler handler = SequenceErrored;
            if (handler != null)
                handler(this, args);
        }

        /// <summary>
        /// Null unless a subclass overrides it.
        /// </summary>
        public virtual IEnumerable<string> WrittenFilenames => null;
    }
}
