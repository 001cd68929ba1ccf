/*
 * Validation rule whose result comes only from the supplied delegate, called on every Validate;
 * the control and value are ignored.
 */
using DevExpress.XtraEditors.DXErrorProvider;

using System;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

namespace Solletra.Win.Validation
{
	[ExcludeFromCodeCoverage]
	public class EvaluationValidationRule : ValidationRule
	{
		readonly Func<bool> _evaluator;

		public EvaluationValidationRule( Func<bool> evaluator )
		{
			this._evaluator = evaluator;
		}

		public override bool Validate(Control control, object value)
		{
			return _evaluator();
		}
	}
}
