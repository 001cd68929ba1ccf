namespace Solletra
{
    /// <summary>
    /// Extension forms of small value helpers the domain code calls on its own values.
    /// </summary>
    public static class SnValueExtensions
    {
        /// <summary>
        /// True for a key the database has assigned: identity columns start at 1, so an unsaved
        /// row has no key or 0.
        /// </summary>
        public static bool HasValue_Identity1(this int? id)
        {
            return id.HasValue && id.Value >= 1;
        }
    }
}
