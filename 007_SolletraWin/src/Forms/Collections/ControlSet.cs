/*
 * Keeps a list of controls in which each control appears at most once, exposed to callers only as
 * an enumeration.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Solletra.Win.Forms.Collections
{
	public class ControlSet
	{
		private List<Control> _Controls;

		public ControlSet()
		{
			_Controls = new List<Control>();
		}

		public void Add(Control c)
		{
			if (Controls == null) return;
			// List.Contains makes a second Add of the same control do nothing, and the order of
			// first insertion is kept.
			if (!_Controls.Contains(c)) _Controls.Add(c);
		}
		public IEnumerable<Control> Controls { get { return _Controls; } }
		public override string ToString()
		{
			// The text carries the number of stored controls.
			return "ControlSet[{0}]".FormatSafe(_Controls.Count);
		}
	}
}
