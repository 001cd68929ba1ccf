/*
 * Wraps a list of SequenceItem as an ICollection and raises an event after each change: adding,
 * inserting, removing, swapping or clearing. Each mutator changes the inner list first and raises
 * its event after, so handlers see the updated contents. Clear raises a single CollectionCleared
 * event rather than one ItemRemoved per item.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.ComponentModel;


namespace Solletra.Win.Controls
{
	public class SequenceItemCollection : ICollection<SequenceItem>
	{
		List<SequenceItem> _items = new List<SequenceItem>();
		
		
		public event ItemEventHandler ItemAdded;
		public event ItemEventHandler ItemRemoved;
		public event ItemsSwappedEventHandler ItemsSwapped;
		public event EventHandler CollectionCleared;


		[Browsable(false)]
		public float ValueSum
		{
			get
			{
				// Null entries are skipped, and an empty collection sums to 0.
				float result = 0;
				foreach (SequenceItem item in _items)
				{
					if (item != null)
						result += item.Value;
				}
				return result;
			}
		}


		public int IndexOf(SequenceItem item)
		{
			return _items.IndexOf(item);
		}


		public SequenceItem this[int index]
		{
			get
			{
				return _items[index];
			}
		}


		/// <summary>
		/// Both indices are checked against Count first, and they must differ by exactly one in
		/// either order, so (3, 2) is as valid as (2, 3).
		/// </summary>
		public void SwapAdjacent(int front, int back)
		{
			if (front < 0 || front >= _items.Count)
				throw new ArgumentOutOfRangeException("front");

			if (back < 0 || back >= _items.Count)
				throw new ArgumentOutOfRangeException("back");

            if (Math.Abs(front - back) != 1)
            {
                throw new InvalidOperationException("Indices passed to SwapAdjacent must be adjacent.");
            }
                

			SequenceItem itemFront = _items[front];
			SequenceItem itemBack = _items[back];

			_items[front] = itemBack;
			_items[back] = itemFront;

            // Handlers receive the items as they stood before the swap, so itemFront now sits at
            // index back.
            if (ItemsSwapped != null)
                ItemsSwapped(this, itemFront, itemBack);
		}


		public void Add(SequenceItem item)
		{
			_items.Add(item);
            if (ItemAdded != null)
                ItemAdded(this, item);
		}


        /// <summary>
        /// An out-of-range index throws from List.Insert before any event is raised, and handlers
        /// get the same ItemAdded event as for Add.
        /// </summary>
        public void Insert (int index, SequenceItem item)
        {
            _items.Insert(index, item);
			if (ItemAdded != null)
				ItemAdded(this, item);
        }


		public void Clear()
		{
			_items.Clear();
			if (CollectionCleared != null)
				CollectionCleared(this, EventArgs.Empty);
		}


		public bool Contains(SequenceItem item)
		{
			return _items.Contains(item);
		}


		public void CopyTo(SequenceItem[] array, int arrayIndex)
		{
			_items.CopyTo(array, arrayIndex);
		}


		public int Count
		{
			get
			{
                return _items.Count;
			}
		}


		public bool IsReadOnly
		{
			get
			{
				return false;
			}
		}


		public bool Remove(SequenceItem item)
		{
			bool result = _items.Remove(item);
			// ItemRemoved fires only when the item was actually found and removed.
			if (result && ItemRemoved != null)
				ItemRemoved(this, item);

			return result;
		}


		public IEnumerator<SequenceItem> GetEnumerator()
		{
            return _items.GetEnumerator();
		}


		IEnumerator IEnumerable.GetEnumerator()
		{
            return _items.GetEnumerator();
		}
	}
}
