/*
 * Pairs one confluence value, which may be null, with the text of the image site built from a
 * SwellState and a SwellSiteState. The private constructor lets Newtonsoft.Json create it and then
 * set both properties.
 */
using Solletra.IncuCyte.Models.Domain.Vessels;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Automations
{
    public class IcConfluenceData
    {
        public IcConfluenceData(SwellState swell, SwellSiteState swellSite, float? val)
        {
            var imageSite = new ImageSite(new ImageSiteState(swell, swellSite));
            Image = imageSite.ToString();
            Value = val;
        }

        [JsonConstructor]
        private IcConfluenceData()
        {
        }

        [JsonProperty]
        public string Image { get; set; }

        [JsonProperty]
        public float? Value { get; set; }
    }
}
