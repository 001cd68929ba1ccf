using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Solletra.IncuCyte.Client.WebServices
{
    /// <summary>
    /// Copies a web-service proxy object into the domain type of the same shape, or back: the
    /// proxies mirror the domain's field names, so a JSON round trip (enums by name) carries every
    /// value across.
    /// </summary>
    public static class WsConvert
    {
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            Converters = { new StringEnumConverter() },
            MissingMemberHandling = MissingMemberHandling.Ignore
        };

        public static T To<T>(object value)
        {
            if (value == null)
                return default(T);
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value, Settings), Settings);
        }
    }
}
