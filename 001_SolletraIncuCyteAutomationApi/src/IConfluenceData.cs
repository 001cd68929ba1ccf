/*
 * Pairs an image string with an optional confluence value.
 */
namespace Solletra.IncuCyte.AutomationApi
{
    public interface IConfluenceData
    {
        string Image { get; }
        float? Value { get; }
    }
}
