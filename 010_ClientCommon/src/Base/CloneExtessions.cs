using Newtonsoft.Json;

namespace Client.Common.Base
{
    public static class CloneExtessions
    {
        /// <summary>A deep copy, made through JSON.</summary>
        public static T Clone<T>(this T source)
        {
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(source));
        }
    }
}
