/*
 * Converts a Json.NET token into plain .NET values for dynamic use: objects become ExpandoObjects,
 * arrays become lists, primitive values are unwrapped, a null token gives null, and any other
 * token kind throws.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;

namespace BraleVel.Utils
{
    public static class JsonExtensions
    {
        public static object ToDynamic(this JToken token)
        {
            if (token == null)
                return null;

            if (token is JObject)
                return token.ToObject<ExpandoObject>();

            // Each element is deserialized as an ExpandoObject, then the list is re-typed to
            // dynamic.
            if (token is JArray)
                return token.ToObject<List<ExpandoObject>>().Cast<dynamic>().ToList();

            if (token is JValue)
                return (token as JValue).Value;

            throw new JsonSerializationException(string.Format("Token type not implemented: {0}", token));
        }
    }
}
