/*
 * Validation rule that passes only when the control is a checked DevExpress CheckEdit or WinForms
 * CheckBox. The value argument is ignored, and any other control fails.
 */
using DevExpress.XtraEditors.DXErrorProvider;

using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

namespace Solletra.Win.Validation
{
	[ExcludeFromCodeCoverage]
	public class AckValidationRule : ValidationRule
	{
		public override bool Validate(Control control, object value)
		{
			if ( control is DevExpress.XtraEditors.CheckEdit )
			{
				return ( ( DevExpress.XtraEditors.CheckEdit ) control ).Checked;
			}
			else if ( control is System.Windows.Forms.CheckBox )
			{
				return ( ( System.Windows.Forms.CheckBox ) control ).Checked;
			}
			else
			{
				return false;
			}
		}
	}
}
