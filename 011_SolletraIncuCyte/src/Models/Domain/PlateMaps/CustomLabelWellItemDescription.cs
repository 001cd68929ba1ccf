/*
 * Supplies a fixed, user-given label as a well item description: Value returns the non-null
 * constructor argument, and UseFewerCharacters always answers false, so the text is never
 * shortened; its Priority is 100.
 */
namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    public class CustomLabelWellItemDescription : WellItemDescription
    {
        private string CustomLabel { get; set; }

        public CustomLabelWellItemDescription(string aCustomLabel)
        {
            SnAssert.NotNull(aCustomLabel);
            CustomLabel = aCustomLabel;
        }

        public override int Priority
        {
            get { return 100; }
        }

        public override bool UseFewerCharacters()
        {
            return false;
        }

        public override string Value
        {
            get { return CustomLabel; }
        }
    }
}
