namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    /// <summary>
    /// The text a well item contributes to its well's label. Where space is short, the items of
    /// lowest priority are shortened (UseFewerCharacters) or left out first.
    /// </summary>
    public abstract class WellItemDescription
    {
        public abstract string Value { get; }

        public abstract int Priority { get; }

        /// <summary>
        /// Switches to a shorter form; false when there is none.
        /// </summary>
        public virtual bool UseFewerCharacters()
        {
            return false;
        }
    }
}
