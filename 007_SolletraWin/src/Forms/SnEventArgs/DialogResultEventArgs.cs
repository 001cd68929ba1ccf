/*
 * Event arguments that carry a DialogResult set at construction and read-only afterwards.
 */
using System;
using System.Windows.Forms;

namespace Solletra.Win.Forms.SnEventArgs
{
	public class DialogResultEventArgs : EventArgs
	{
		public DialogResultEventArgs(DialogResult aResult)
		{
			Result = aResult;
		}

		public DialogResult Result { get; private set; }
	}
}
