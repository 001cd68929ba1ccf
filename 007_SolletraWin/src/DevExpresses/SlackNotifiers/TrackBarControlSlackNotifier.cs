/*
 * Turns a TrackBarControl's changes into one SlackValueChanged event per finished key or mouse
 * action. On release, the current value is compared with a stored reference; if they differ, the
 * old and new values are raised and the reference moves forward. Mouse-wheel input is marked
 * handled. When BindingMuteable is set, value changes made while it is muted only update the
 * reference, so they are not reported later.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Solletra.Eventing.EventArguments;
using Solletra.FlowControl;
using System;
using System.Windows.Forms;

namespace Solletra.Win.DevExpresses.SlackNotifiers {
    public class TrackBarControlSlackNotifier : SlackNotifier {
        /// <summary>
        /// Reference value: the last value that was reported or accepted while muted, starting from
        /// the track bar's initial value.
        /// </summary>
        int Value;

        public TrackBarControlSlackNotifier(TrackBarControl aTrackBar, IReadOnlyMuteable aBindingMuteable = null)
            : base(aBindingMuteable) {
            TrackBar = aTrackBar;
            Value = TrackBar.Value;
            TrackBar.MouseUp += TrackBar_MouseUp;
            TrackBar.KeyUp += TrackBar_KeyUp;
            TrackBar.MouseWheel += TrackBar_MouseWheel;
            if (BindingMuteable != null)
                TrackBar.ValueChanged += TrackBar_ValueChanged;
        }

        public TrackBarControl TrackBar { get; private set; }

        void TrackBar_KeyUp(object sender, KeyEventArgs e) {
            HandleAction();
        }

        void TrackBar_MouseUp(object sender, MouseEventArgs e) {
            HandleAction();
        }

        void TrackBar_MouseWheel(object sender, MouseEventArgs e) {
            ((DXMouseEventArgs)e).Handled = true;
        }

        void HandleAction() {
            // For example, dragging from 3 to 7 and back to 3 before release reports nothing.
            if (TrackBar.Value == Value)
                return;
            ChangeArgs<int> arg = new ChangeArgs<int>(Value, TrackBar.Value);
            Value = TrackBar.Value;
            OnSlackValueChanged(arg);
        }

        public event EventHandler<ChangeArgs<int>> SlackValueChanged;
        protected virtual void OnSlackValueChanged(ChangeArgs<int> args) {
            var evt = SlackValueChanged;
            if (evt != null)
                evt(this, args);
        }

        void TrackBar_ValueChanged(object sender, EventArgs e) {
            if (BindingMuteable != null && BindingMuteable.IsMuted)
                RefreshReferenceValue();
        }

        public virtual void RefreshReferenceValue() {
            Value = TrackBar.Value;
        }
    }
}
