namespace Solletra.IncuCyte.Client.Models.Common
{
    /// <summary>
    /// A heading of a wizard's summary; its ID lets a click on the heading go back to its step.
    /// </summary>
    public class WizardSummaryCategory
    {
        public WizardSummaryCategory(int id, string name)
        {
            ID = id;
            Name = name;
        }

        public int ID { get; private set; }

        public string Name { get; private set; }
    }

    /// <summary>
    /// One line of a wizard's summary, "Name = Value" under its category.
    /// </summary>
    public class WizardSummaryItem
    {
        public WizardSummaryItem(WizardSummaryCategory category, string name, object value)
        {
            SnAssert.NotNull(category);
            Category = category;
            CategoryID = category.ID;
            CategoryName = category.Name;
            Name = name;
            Value = value;
        }

        public WizardSummaryCategory Category { get; private set; }

        public int CategoryID { get; private set; }

        public string CategoryName { get; private set; }

        public string Name { get; private set; }

        public object Value { get; private set; }
    }
}
