// Stand-in for the ASP.NET SignalR 2 server (Microsoft.AspNet.SignalR.Core): finding hubs by name and
// running a client's hub call ({"H","M","A","I","S"} in, {"I","R"|"E","S"} out) and the connection events.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Web.Compilation;
using Microsoft.AspNet.SignalR.Hubs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Microsoft.AspNet.SignalR.Hosting
{
    /// <summary>The site's hub classes, by hub name (case does not matter).</summary>
    internal static class HubCatalog
    {
        private static readonly Lazy<Dictionary<string, Type>> _hubs = new Lazy<Dictionary<string, Type>>(Load);

        public static string NameOf(Type hubType)
        {
            var attribute = hubType.GetCustomAttribute<HubNameAttribute>();
            return attribute != null ? attribute.HubName : hubType.Name;
        }

        public static Type Find(string hubName)
        {
            Type hubType;
            return hubName != null && _hubs.Value.TryGetValue(hubName, out hubType) ? hubType : null;
        }

        private static Dictionary<string, Type> Load()
        {
            IEnumerable<Assembly> assemblies;
            try
            {
                assemblies = BuildManager.GetReferencedAssemblies().Cast<Assembly>().ToList();
            }
            catch (Exception)
            {
                // Not inside an ASP.NET application: whatever is loaded.
                assemblies = AppDomain.CurrentDomain.GetAssemblies();
            }
            var hubs = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
            foreach (var assembly in assemblies)
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null).ToArray();
                }
                foreach (var type in types.Where(t => t.IsPublic && !t.IsAbstract && typeof(IHub).IsAssignableFrom(t)))
                    hubs[NameOf(type)] = type;
            }
            return hubs;
        }
    }

    internal static class HubDispatcher
    {
        public static readonly JsonSerializer Json = new JsonSerializer();

        private static readonly HashSet<string> _notCallable = new HashSet<string>(typeof(IHub).GetMethods().Select(m => m.Name).Concat(new[] { "Dispose" }));

        /// <summary>Runs one hub call; a failure comes back in "E" rather than as an HTTP error.</summary>
        public static async Task<JObject> Invoke(Connection connection, NameValueCollection query, string data)
        {
            var request = JObject.Parse(data);
            var result = new JObject { ["I"] = request["I"] };
            var state = new CallerState(request["S"] as JObject);
            try
            {
                var hubName = (string)request["H"];
                var methodName = (string)request["M"];
                var args = request["A"] as JArray ?? new JArray();
                var hubType = HubCatalog.Find(hubName);
                if (hubType == null || !connection.Hubs.ContainsKey(HubCatalog.NameOf(hubType)))
                    throw new InvalidOperationException("'" + hubName + "' Hub could not be resolved.");
                var method = hubType.GetMethods(BindingFlags.Public | BindingFlags.Instance)
                    .FirstOrDefault(m => !m.IsSpecialName && m.DeclaringType != typeof(object) && m.DeclaringType != typeof(Hub)
                        && !_notCallable.Contains(m.Name) && string.Equals(m.Name, methodName, StringComparison.OrdinalIgnoreCase)
                        && m.GetParameters().Length == args.Count);
                if (method == null)
                    throw new InvalidOperationException("'" + methodName + "' method could not be resolved on hub '" + hubName + "' with " + args.Count + " argument(s).");
                var parameters = method.GetParameters().Select((p, i) => args[i].ToObject(p.ParameterType, Json)).ToArray();
                using (var hub = Create(hubType, connection, query, state))
                {
                    var value = method.Invoke(hub, parameters);
                    var task = value as Task;
                    if (task != null)
                    {
                        await task.ConfigureAwait(false);
                        value = method.ReturnType.IsGenericType ? method.ReturnType.GetProperty("Result").GetValue(task) : null;
                    }
                    if (method.ReturnType != typeof(void) && method.ReturnType != typeof(Task))
                        result["R"] = value == null ? JValue.CreateNull() : JToken.FromObject(value, Json);
                }
            }
            catch (Exception e)
            {
                var error = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                // The message of every failure goes back to the client in "E"; unless detailed
                // errors are enabled, the real server sends a generic error text instead, and it
                // always passes on a HubException's message and error data.
                result["E"] = error.Message;
            }
            var changes = state.Changes;
            if (changes != null)
                result["S"] = changes;
            return result;
        }

        /// <summary>Raises a connection event (connected, reconnected, disconnected) on each of its hubs.</summary>
        public static async Task Raise(Connection connection, Func<IHub, Task> raise)
        {
            foreach (var hubName in connection.Hubs.Keys)
            {
                using (var hub = Create(HubCatalog.Find(hubName), connection, connection.Query, new CallerState(null)))
                    await raise(hub).ConfigureAwait(false);
            }
        }

        private static IHub Create(Type hubType, Connection connection, NameValueCollection query, CallerState state)
        {
            var hubName = HubCatalog.NameOf(hubType);
            // Hubs are created with Activator.CreateInstance, so each needs a public parameterless
            // constructor; the real server asks the dependency resolver for the hub first and uses
            // this only as a fallback.
            var hub = (IHub)Activator.CreateInstance(hubType);
            hub.Context = new HubCallerContext(connection.Id, query);
            hub.Clients = new HubConnectionContext<object>(hubName, connection, state);
            hub.Groups = new GroupManager(hubName);
            return hub;
        }
    }
}
