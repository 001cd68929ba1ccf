/*
 * Validation rule that applies its rules in order and stops at the first failure, copying that
 * rule's ErrorText and ErrorType onto itself. An empty collection passes. The enumerable is kept
 * as given and enumerated again on each Validate.
 */
using DevExpress.XtraEditors.DXErrorProvider;

using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Solletra;

namespace Solletra.Win.Validation
{
	[ExcludeFromCodeCoverage]
	public class CompositeValidationRule : ValidationRule
	{
		readonly IEnumerable<ValidationRule>_validationRules;

		public CompositeValidationRule ( IEnumerable<ValidationRule>validationRules )
		{
			SnAssert.NotNull ( validationRules );
			_validationRules = validationRules;
		}

		public override bool Validate( Control control, object value )
		{
			foreach ( ValidationRule vr in _validationRules )
			{
				if ( !vr.Validate ( control, value ) )
				{
					this.ErrorText = vr.ErrorText;
					this.ErrorType = vr.ErrorType;
					return false;
				}
			}
			return true;
		}
	}
}
