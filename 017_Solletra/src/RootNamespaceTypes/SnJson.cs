/*
 * Sets serializer options for Web API responses so every object is written with its type name and
 * full assembly name, letting the reader rebuild the exact runtime types.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Formatting = Newtonsoft.Json.Formatting;

namespace Solletra.RootNamespaceTypes
{
    public class SnJson
    {
        public static void SetSerializerSettingsDefaultsForWebApiResponse(JsonSerializerSettings settings)
        {
            settings.TypeNameHandling = TypeNameHandling.All;
            settings.TypeNameAssemblyFormat = FormatterAssemblyStyle.Full;
        }
    }
}
