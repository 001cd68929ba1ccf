/*
 * Watches a DevExpress SpinEdit and raises SlackValueChanged when an edit is committed, not on
 * every keystroke. An edit counts as committed on validation, mouse release, or the Up, Down or
 * Return key. Value holds the last reported number. HandleAction compares the editor against it,
 * clamps the editor to its Min/Max, reports old and new values, and then adopts the new one.
 * Mouse-wheel input is swallowed. When BindingMuteable is set, ValueChanged is also watched: while
 * muted, changes only move the baseline; while unmuted with fireOnValueChanged, each change is
 * reported.
 */
using System;
using System.Windows.Forms;
using Solletra.Eventing.EventArguments;
using DevExpress.XtraEditors;
using Solletra.FlowControl;

namespace Solletra.Win.Forms.SlackNotifiers
{
	public class SpinEditSlackNotifier : SlackNotifier
	{
		/// <summary>
		/// Baseline for change detection. It is seeded from the editor in the constructor.
		/// </summary>
		private decimal Value = 0;
		private bool _fireValueChanged;

		public SpinEditSlackNotifier(SpinEdit aNud, IReadOnlyMuteable aBindingMuteable = null, bool fireOnValueChanged = false) : base(aBindingMuteable)
		{
			Nud = aNud;
			_fireValueChanged = fireOnValueChanged;
			Value = Nud.Value;
			Nud.KeyUp += Nud_KeyUp;
			Nud.MouseUp += Nud_MouseUp;
			Nud.Validated += Nud_Validated;
			Nud.MouseWheel += Nud_MouseWheel;
			// ValueChanged is hooked only when a muteable was given, so without one, changes made
			// in code are never seen by this notifier.
			if (BindingMuteable != null)
				Nud.ValueChanged += Nud_ValueChanged;
		}
		public SpinEdit Nud { get; private set; }

		private void Nud_Validated(object sender, EventArgs e)
		{
			HandleAction();
		}
		private void Nud_MouseUp(object sender, MouseEventArgs e)
		{
			HandleAction();
		}
		private void Nud_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Return)
				HandleAction();
		}
		/// <summary>
		/// Marks the wheel event handled so the editor does not step its value on scroll.
		/// </summary>
		private void Nud_MouseWheel(object sender, MouseEventArgs e)
		{
			((HandledMouseEventArgs)e).Handled = true;
		}
		private void HandleAction()
		{
			// A repeated trigger for an edit that was already reported finds no difference and
			// raises nothing.
			if (Nud.Value == Value)
				return;

			// Clamping happens before the args are built, so the reported new value is the clamped
			// one. For example, with baseline 5, range 0–10 and typed 12, the editor becomes 10
			// and the args carry (5, 10).
			if (Nud.Value > Nud.Properties.MaxValue)
				Nud.Value = Nud.Properties.MaxValue;
			else if (Nud.Value < Nud.Properties.MinValue)
				Nud.Value = Nud.Properties.MinValue;

			ChangeArgs<decimal> args = new ChangeArgs<decimal>(Value, Nud.Value);
			Value = Nud.Value;

			OnSlackValueChanged(args);
		}

		public event EventHandler<ChangeArgs<decimal>> SlackValueChanged;

		protected virtual void OnSlackValueChanged(ChangeArgs<decimal> args)
		{
			// The handler is copied to a local first, so an unsubscribe between the null check and
			// the call cannot leave a null delegate to invoke.
			EventHandler<ChangeArgs<decimal>> ea = SlackValueChanged;
			if (ea != null)
				ea(this, args);
		}

		private void Nud_ValueChanged(object sender, EventArgs e)
		{
			if (null != BindingMuteable)
			{
				if (BindingMuteable.IsMuted)
					RefreshReferenceValue();
				else if (_fireValueChanged)
					HandleAction();
			}
		}

		/// <summary>
		/// Moves the baseline to the editor's current value without raising the event. A value set
		/// this way is not reported later as a change.
		/// </summary>
		public virtual void RefreshReferenceValue()
		{
			Value = Nud.Value;
		}

	}
}
