using Newtonsoft.Json;
using System.Collections.Generic;

namespace Client.Common.Base
{
    /// <summary>JSON text to objects and back, over Newtonsoft.Json.</summary>
    public static class JsonHelper
    {
        public static string SerializeObject(this object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static T DeserializeJsonToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static List<T> DeserializeJsonToList<T>(this string json)
        {
            return JsonConvert.DeserializeObject<List<T>>(json);
        }

        /// <summary>Reads the JSON into an object shaped like the anonymous define.</summary>
        public static T DeserializeAnonymousType<T>(this string json, T define)
        {
            return JsonConvert.DeserializeAnonymousType(json, define);
        }
    }
}
