/*
 * Tests whether every bit of item is also set in set.
 */
namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    public static class LabelsExtensions
    {
        public static bool Contains(this Labels set, Labels item)
        {
            return (set & item) == item;
        }
	}
}
