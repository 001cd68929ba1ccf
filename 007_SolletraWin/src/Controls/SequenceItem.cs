/*
 * Holds one segment's data for SequenceControl: its proportional size, label texts, fill color,
 * pending flag, schedule IDs and a free Tag. Every property setter except Tag raises
 * SequenceItemChanged, which a SequenceControl subscribes to while the item is in its collection
 * so it repaints on any change.
 */
using System;
using System.Drawing;

namespace Solletra.Win.Controls
{
    public class SequenceItem
    {
        public event SequenceItemChangedEventHandler SequenceItemChanged;

        private float _value;
        private string _text;
        private string _shortText;
        private Color _color;
        private bool _isPendingUpdate = false;
        private int _scheduleItemID;
        private int _scheduleGroupID;

        public object Tag { get; set; }

        public float Value
        {
            get { return _value; }
            set
            {
                // Negative values are rejected before storing or notifying, so widths computed
                // from Value never go below zero.
                if(value < 0) throw new ArgumentOutOfRangeException("Value must be 0 or greater.");
                _value = value;
                Notify();
            }
        }

        public string Text
        {
            get { return _text; }
            set
            {
                // Assigning the same value again still notifies and causes a repaint.
                _text = value;
                Notify();
            }
        }

        public string ShortText
        {
            get { return _shortText; }
            set { _shortText = value; Notify(); }
        }

        public Color Color
        {
            get { return _color; }
            set { _color = value; Notify(); }
        }

        public bool IsPendingUpdate
        {
            get { return _isPendingUpdate; }
            set { _isPendingUpdate = value; Notify(); }
        }

        /// <summary>
        /// ID of the vessel schedule item associated with this visualization.
        /// </summary>
        public int ScheduleItemID
        {
            get { return _scheduleItemID; }
            set { _scheduleItemID = value; Notify(); }
        }

        public int ScheduleGroupID
        {
            get { return _scheduleGroupID; }
            set { _scheduleGroupID = value; Notify(); }
        }

        /// <summary>
        /// Copies the delegate before the null check so a handler removed between the check and the
        /// call cannot cause a null invocation.
        /// </summary>
        private void Notify()
        {
            var handler = SequenceItemChanged;
            if(handler != null) handler(this);
        }
    }
}
