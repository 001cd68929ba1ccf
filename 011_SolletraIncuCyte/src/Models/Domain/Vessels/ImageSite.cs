/*
 * Identifies one imaging site as a swell plus a site within it. It provides value equality, a
 * "swell-site" text form that Parse and TryParse read back, and JSON serialization through a
 * private constructor and private setters.
 */
using System;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    [JsonObject]
    public class ImageSite
    {
        public static bool TryParse(string s, out ImageSite val)
        {
            try
            {
                // Any failure in Parse, including a null string, a missing dash or a non-numeric
                // site, is logged and reported as false with a null result.
                val = Parse(s);
                return true;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                val = null;
                return false;
            }
        }

        public static ImageSite Parse(string val)
        {
            // Only the first two dash-separated parts are read; the second is parsed as an integer
            // and passed to SwellSite.Create1.
            string[] arr = val.Split('-');
            return new ImageSite(Swell.Parse(arr[0]), SwellSite.Create1(int.Parse(arr[1])));
        }

        #region Private - Initialization

        [JsonConstructor]
        private ImageSite()
        {
        }

        public ImageSite(Swell swell, SwellSite site)
        {
            SnAssert.NotNull(swell, site);
            Swell = swell;
            SwellSite = site;
        }

        public ImageSite(ImageSiteState state)
            : this(new Swell(state.Swell), new SwellSite(state.SwellSite))
        {
        }

        public ImageSite(int row0, int col0, int swellSite0)
            : this(new Swell(row0, col0), new SwellSite(swellSite0))
        {
        }

        #endregion Private - Initialization

        #region Comparison

        public override bool Equals(Object obj)
        {
            ImageSite other = obj as ImageSite;
            if (other == null)
            {
                return false;
            }
            return other.Swell.Equals(Swell) && other.SwellSite.Equals(SwellSite);
        }

        public override int GetHashCode()
        {
            // XOR of the two part hashes, consistent with Equals comparing both parts.
            return SwellSite.GetHashCode() ^ Swell.GetHashCode();
        }

        [JsonProperty]
        public Swell Swell { get; private set; }

        [JsonProperty]
        public SwellSite SwellSite { get; private set; }

        public override string ToString()
        {
            return "{0}-{1}".FormatSafe(Swell, SwellSite);
        }

        #endregion Comparison
    }
}
