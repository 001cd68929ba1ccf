/*
 * Checks the validation rules against sample values. It covers the blank rule on null, empty,
 * whitespace and real text, which child's error text and type the composite rule exposes, and the
 * acknowledgement rule's need for a checked CheckBox.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using Solletra.Win.Validation;
using Xunit;

namespace Solletra.Win.Tests
{
    public class ValidationRuleTests
    {
        [Theory]
        [InlineData(null, false)]
        [InlineData("", false)]
        [InlineData("  \t", false)]
        [InlineData("x", true)]
        public void NoBlankRuleRefusesMissingOrWhiteText(string value, bool valid)
        {
            // The control argument is null here, so the result rests on the value alone, and a
            // string of only spaces and tabs counts as blank.
            Assert.Equal(valid, new NoBlankValidationRule().Validate(null, value));
        }

        [Fact]
        public void CompositeRuleReportsTheFirstFailingRule()
        {
            var rule = new CompositeValidationRule(new ValidationRule[]
            {
                new EvaluationValidationRule(() => true) { ErrorText = "first" },
                new NoBlankValidationRule { ErrorText = "blank", ErrorType = ErrorType.Warning },
                new EvaluationValidationRule(() => false) { ErrorText = "last" },
            });

            // A single space passes the first child but fails the blank rule, and the composite is
            // expected to report that child's "blank" text and Warning type, not the later "last"
            // rule.
            Assert.False(rule.Validate(null, " "));
            Assert.Equal("blank", rule.ErrorText);
            Assert.Equal(ErrorType.Warning, rule.ErrorType);
            // An empty rule list is expected to count as valid.
            Assert.True(new CompositeValidationRule(new ValidationRule[0]).Validate(null, null));
        }

        [Fact]
        public void AckRuleNeedsACheckedBox()
        {
            var rule = new AckValidationRule();

            Assert.False(rule.Validate(new CheckBox { Checked = false }, null));
            Assert.True(rule.Validate(new CheckBox { Checked = true }, null));
            // A control that isn't a CheckBox fails even when it is given a value.
            Assert.False(rule.Validate(new TextBox { Text = "yes" }, "yes"));
        }
    }
}
