/*
 * Settable implementation of IConfluenceData: an image string and nullable value.
 */
namespace Solletra.IncuCyte.AutomationApi.Implementation
{
    public class ConfluenceData : IConfluenceData
    {
        public string Image { get; set; }

        public float? Value { get; set; }
    }
}
