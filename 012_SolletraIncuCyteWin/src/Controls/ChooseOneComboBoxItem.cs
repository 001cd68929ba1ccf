namespace Solletra.IncuCyte.Win.Controls
{
    /// <summary>
    /// The first entry of a combo box whose user must pick a value before anything is chosen.
    /// </summary>
    public class ChooseOneComboBoxItem
    {
        public override string ToString()
        {
            return "Choose one...";
        }
    }
}
