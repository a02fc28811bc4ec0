using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace EditWidget
{
    /// <summary>
    /// 深度克隆（对象须标记 Serializable）
    /// </summary>
    public static class Clong
    {
        public static T DepthClone<T>(T obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ms, obj);
                // The stream is rewound so Deserialize reads from the start, not from the end of
                // the written data.
                ms.Position = 0;
                return (T)bf.Deserialize(ms);
            }
        }
    }
}
