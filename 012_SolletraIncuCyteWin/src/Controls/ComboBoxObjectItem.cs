namespace Solletra.IncuCyte.Win.Controls
{
    /// <summary>
    /// A combo box entry that shows its description and carries a value of any type.
    /// </summary>
    public class ComboBoxObjectItem
    {
        public ComboBoxObjectItem(string description, object value)
        {
            Description = description;
            Value = value;
        }

        public string Description { get; }

        public object Value { get; set; }

        public override string ToString()
        {
            return Description;
        }
    }
}
