/*
 * A List of SequenceItem that hides Add, Insert, Remove, RemoveAt, Clear and the indexer so each
 * of them updates ValueSum and raises a matching event. SequenceControl listens to these events to
 * animate and repaint and divides by ValueSum for layout. ValueSum changes only through the Invoke
 * methods, using each item's Value at the moment of the call.
 */
using System;
using System.Collections.Generic;

namespace Solletra.Win.Controls
{
    public class SequenceItemCollection : List<SequenceItem>
    {
        /// <summary>
        /// Sum of the Value properties of SequenceItem elements in the collection.
        /// </summary>
        public float ValueSum { get; private set; }

        /// <summary>
        /// Iterate from 0 to collection.Count-1, inclusive.
        /// </summary>
        /// <param name="length">Length to iterate to.</param>
        /// <returns>Iterable [0, (collection.Count-1)]</returns>
        public IEnumerable<int> SequentialRange(int length)
        {
            // Yields 0 through length − 1 without reading the collection; a length of zero or less
            // yields nothing.
            for(int i = 0; i < length; i++) yield return i;
        }

        public event ItemEventHandler ItemAdded;
        public event ItemEventHandler ItemRemoved;
        public event ItemsSwappedEventHandler ItemsSwapped;
        public event EventHandler CollectionCleared;

        public void InvokeCollectionCleared()
        {
            // Resetting to 0 here is what makes SequenceControl draw nothing after a Clear.
            this.ValueSum = 0;
            var handler = CollectionCleared;
            if(handler != null) handler(this, null);
        }

        public void InvokeItemAdded(SequenceItem item)
        {
            // The running total is updated before handlers run, so they see the new sum.
            this.ValueSum += item.Value;
            var handler = ItemAdded;
            if(handler != null) handler(this, item);
        }

        public void InvokeItemRemoved(SequenceItem item)
        {
            this.ValueSum -= item.Value;
            var handler = ItemRemoved;
            if(handler != null) handler(this, item);
        }

        /// <summary>
        /// Changes neither the order nor ValueSum; it only raises ItemsSwapped so listeners can
        /// animate the pair.
        /// </summary>
        public void InvokeItemsSwapped(SequenceItem front, SequenceItem back)
        {
            var handler = ItemsSwapped;
            if(handler != null) handler(this, front, back);
        }

        #region IList<SequenceItem> members. Implemented by overriding base members, no explicit interface needed here.

        public new void Add(SequenceItem item)
        {
            base.Add(item);
            InvokeItemAdded(item);
        }

        public new void Clear()
        {
            base.Clear();
            InvokeCollectionCleared();
        }

        public new void Insert(int i, SequenceItem item)
        {
            base.Insert(i, item);
            InvokeItemAdded(item);
        }

        public new bool Remove(SequenceItem item)
        {
            var result = base.Remove(item);
            // Only an item that was actually present is subtracted and reported; a failed Remove
            // leaves ValueSum alone.
            if(result) InvokeItemRemoved(item);
            return result;
        }

        public new SequenceItem this[int index]
        {
            get { return base[index]; }
            set
            {
                // Replacing an element is reported as a removal of the old item followed by an
                // addition of the new one, so the new item animates in like an added one.
                var old = base[index];
                base[index] = value;
                InvokeItemRemoved(old);
                InvokeItemAdded(value);
            }
        }

        public new void RemoveAt(int index)
        {
            var item = base[index];
            base.RemoveAt(index);
            InvokeItemRemoved(item);
        }

        #endregion
    }
}
