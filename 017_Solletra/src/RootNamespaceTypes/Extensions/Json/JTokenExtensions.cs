/*
 * Treats both a missing token and an explicit JSON null token as absent.
 */
using Newtonsoft.Json.Linq;

namespace Solletra.RootNamespaceTypes.Extensions.Json
{
    public static class JTokenExtensions
    {
        public static bool IsNotNull(this JToken token)
        {
            return token != null && !(token.Type == JTokenType.Null);
        }
    }
}
