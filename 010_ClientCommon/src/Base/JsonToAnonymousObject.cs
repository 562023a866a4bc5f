using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace Client.Common.Base
{
    public static class JsonToAnonymousObject
    {
        /// <summary>
        /// A JSON object (or any object, through its JSON) as a dictionary by property name: an object
        /// value becomes a dictionary, an array of objects a List of dictionaries, any other value its
        /// plain value (string, long, double, bool).
        /// </summary>
        public static Dictionary<string, object> ToAnonymousDic(this object obj)
        {
            var json = obj as JObject ?? JObject.FromObject(obj);
            return json.Properties().ToDictionary(P => P.Name, P => ToValue(P.Value));
        }

        static object ToValue(JToken token)
        {
            if (token is JObject)
                return token.ToAnonymousDic();
            if (token is JArray array)
                return array.Select(T => T.ToAnonymousDic()).ToList();
            return ((JValue)token).Value;
        }
    }
}
