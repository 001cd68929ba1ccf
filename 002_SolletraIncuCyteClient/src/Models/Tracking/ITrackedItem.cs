/*
 * Anything that supplies a description for progress tracking.
 */
namespace Solletra.IncuCyte.Client.Models.Tracking
{
    public interface ITrackedItem
    {
        string TrackedItemDescription { get; }
    }
}
