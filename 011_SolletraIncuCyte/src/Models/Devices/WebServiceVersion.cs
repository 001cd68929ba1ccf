/*
 * Wraps IncuCyteVersion so web service versions get their own type; Json.NET builds it through the
 * Version constructor marked JsonConstructor.
 */
namespace Solletra.IncuCyte.Models.Devices
{
    using System;
    using Solletra.IncuCyte.Models.Domain;
    using Newtonsoft.Json;

    public class WebServiceVersion : IncuCyteVersion
    {
        public WebServiceVersion(string version)
            : base(version)
        {
            // no-op
        }

        [JsonConstructor]
        public WebServiceVersion(Version v)
            : base(v)
        {
            // no-op
        }
    }
}
