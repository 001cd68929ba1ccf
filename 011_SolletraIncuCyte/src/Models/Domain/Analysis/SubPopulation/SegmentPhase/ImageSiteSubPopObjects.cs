/*
 * Pairs one image site with the sub-population objects found on it, in a form Newtonsoft.Json can
 * write out and read back.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase
{
    [JsonObject]
    public class ImageSiteSubPopObjects
    {
        /// <summary>
        /// Lets the serializer create an empty instance and then fill the private setters through
        /// their JsonProperty attributes.
        /// </summary>
        [JsonConstructor]
        private ImageSiteSubPopObjects() { }

        public ImageSiteSubPopObjects(ImageSite site, List<SubPopObject> objects)
        {
            ImageSite = site;
            Objects = objects;
        }

        [JsonProperty]
        public ImageSite ImageSite { get; private set; }

        [JsonProperty]
        public List<SubPopObject> Objects { get; private set; }
    }
}
