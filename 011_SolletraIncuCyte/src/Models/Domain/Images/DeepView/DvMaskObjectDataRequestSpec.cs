using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Images.DeepView {
    /// <summary>
    /// Special request spec for obtaining the CSV file of objects.
    /// </summary>
    [JsonObject]
    public class DvMaskObjectDataRequestSpec {
        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="jobImageTypes"></param>
        [JsonConstructor]
        public DvMaskObjectDataRequestSpec(ImageStackIdentifierState identifier,
                                           List<JobImageTypeCode> jobImageTypes,
                                           JobTypeCode jobType) 
        {
            // The parameter names must match the property names so the JsonConstructor can bind
            // them; the list is stored as given, not copied.
            this.Identifier = identifier;
            this.JobImageTypes = jobImageTypes;
            this.JobType = jobType;
        }

        /// <summary>
        /// Gets the Scan vessel identifier
        /// </summary>
        [JsonProperty]
        public ImageStackIdentifierState Identifier { get;  private set; }

        /// <summary>
        /// Ggets the job image types required.
        /// </summary>
        [JsonProperty]
        public List<JobImageTypeCode> JobImageTypes { get; private set; }

        /// <summary>
        /// Ggets the job type required.
        /// </summary>
        [JsonProperty]
        public JobTypeCode JobType { get; private set; }
    }
}
