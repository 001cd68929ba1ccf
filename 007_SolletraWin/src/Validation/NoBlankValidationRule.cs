/*
 * Validation rule that fails on a null value or one whose ToString is empty or whitespace: "  "
 * fails, "0" passes.
 */
using DevExpress.XtraEditors.DXErrorProvider;

using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

namespace Solletra.Win.Validation
{
	[ExcludeFromCodeCoverage]
	public class NoBlankValidationRule : ValidationRule
	{
		public override bool Validate(Control control, object value)
		{
			if ( null == value )
			{
				return false;
			}
			else
			{
				return !string.IsNullOrWhiteSpace ( value.ToString ( ) );
			}
		}
	}
}
