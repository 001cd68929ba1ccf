/*
 * Converts a WinForms DialogResult into a yes/no/cancel code or a bool, and throws
 * UnexpectedCaseException for results the chosen conversion does not accept.
 */
using System.Windows.Forms;
using Solletra.FlowControl;

namespace Solletra.Win.Forms.Extensions
{
	public static class DialogResultExtensions
	{
		/// <summary>
		/// Only Yes, No and Cancel map; OK, None, Abort, Retry and Ignore throw.
		/// </summary>
		public static YesNoCancelCode ToYesNoCancel(this DialogResult val)
		{
			switch (val)
			{
				case DialogResult.Yes:
					return YesNoCancelCode.Yes;

				case DialogResult.No:
					return YesNoCancelCode.No;

				case DialogResult.Cancel:
					return YesNoCancelCode.Cancel;

					default:	
						throw new UnexpectedCaseException(val);
			}
		}
		
		public static bool ToBool(this DialogResult val, bool strict = false)
		{
			// Strict mode accepts only the four answers a user gives: OK and Yes are true, Cancel
			// and No are false, and everything else throws.
			if (strict)
			{
				switch (val)
				{
					case DialogResult.OK:
					case DialogResult.Yes:
						return true;

					case DialogResult.Cancel:
					case DialogResult.No:
						return false;

					default:
						throw new UnexpectedCaseException(val);
				}
			}
			else
			{
				// Lenient mode treats every listed non-affirmative result as false. Only a value
				// outside this list, such as a cast integer, reaches the throw.
				switch (val)
				{
					case DialogResult.OK:
					case DialogResult.Yes:
						return true;

					case DialogResult.None:
					case DialogResult.Cancel:
					case DialogResult.Abort:
					case DialogResult.Retry:
					case DialogResult.Ignore:
					case DialogResult.No:
						return false;

					default:
						throw new UnexpectedCaseException(val);
				}
			}
		}
	}
}
