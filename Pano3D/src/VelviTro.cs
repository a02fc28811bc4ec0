using Newtonsoft.Json;

namespace Pano3D
{
    /// <summary>
    /// JSON 序列化
    /// </summary>
    public static class VelviTro
    {
        public static string SerializeObject(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static T DeserializeObject<T>(string value)
        {
            // A null string throws ArgumentNullException; malformed JSON throws
            // JsonReaderException.
            return JsonConvert.DeserializeObject<T>(value);
        }
    }
}
