using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace DataModel
{
    /// <summary>
    /// XmlSerializer 读写。相对路径按程序目录解析，绝对路径原样使用。
    /// </summary>
    public abstract class LocalCacheFactoy
    {
        /// <summary>
        /// Malformed XML or a root element not matching T is also swallowed, so a default result
        /// cannot be told apart from a missing file.
        /// </summary>
        public static T FromFile<T>(string path)
        {
            // 文件不存在或无法读取时返回 default(T)
            try
            {
                using (var fs = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path)))
                {
                    var result = new XmlSerializer(typeof(T)).Deserialize(fs);
                    return result != null ? (T)result : default(T);
                }
            }
            catch (Exception)
            {
            }
            return default(T);
        }

        /// <summary>
        /// 从 XML 文本反序列化
        /// </summary>
        public static T FromDocument<T>(string xml)
        {
            // Unlike FromFile, parse errors propagate here, and a null xml throws before any
            // parsing.
            using (var reader = new StringReader(xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }

        /// <summary>
        /// 保存为不带 XML 声明的 UTF-8 文件
        /// </summary>
        public static void ToFile2<T>(string path, T obj)
        {
            var setting = new XmlWriterSettings { OmitXmlDeclaration = true, Encoding = new UTF8Encoding(false), Indent = true };
            // The target folder must already exist; an existing file is overwritten.
            using (var writer = XmlWriter.Create(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path), setting))
            {
                new XmlSerializer(typeof(T)).Serialize(writer, obj);
            }
        }
    }
}
