/*
 * Persists objects and lists as XML files whose paths are resolved against the application's base
 * directory, using serializers built through XmlSerializerFactory. The list pair serializes
 * List<T> with T registered as an extra known type. The single-object pair first makes sure the
 * file exists and catches exceptions, so a failed read falls back to default(T). Each call builds
 * a fresh serializer and opens and closes its own stream, so no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace JallaNex.Helper
{
    public abstract class LocalCacheFactoy
    {
        /// <summary>
        /// Reads a List&lt;T&gt; from the XML file at path. There is no exception handling here, so
        /// a missing file or malformed XML raises an exception to the caller.
        /// </summary>
        public static List<T> ListFromFile<T>(string path)
        {
            var factory = new XmlSerializerFactory();
            var reader = factory.CreateSerializer(typeof(List<T>), new Type[] { typeof(T) });
            using (var stream = System.IO.File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path)))
            {
                var obj = reader.Deserialize(stream) as List<T>;
                // If the cast yields null, an empty list is returned, so a successful read never
                // hands back null.
                return obj == null ? new List<T>() : obj;
            }
        }

        public static void ListToFile<T>(string path, List<T> obj)
        {
            var factory = new XmlSerializerFactory();
            var writer = factory.CreateSerializer(typeof(List<T>), new Type[] { typeof(T) });
            // FileMode.Create truncates an existing file, so its previous contents are replaced
            // rather than appended to.
            using (var stream = System.IO.File.Open(
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path), FileMode.Create))
            {
                writer.Serialize(stream, obj);
                stream.Flush();
            }
        }

        /// <summary>
        /// A missing file is created empty before reading. Deserializing a zero-byte file throws,
        /// and the catch below turns that into default(T). So the first call on a new path returns
        /// default(T) and leaves an empty file behind.
        /// </summary>
        public static T FromFile<T>(string path)
        {
            if (!File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path)))
            {
                File.Create(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path)).Close();
            }

            var factory = new XmlSerializerFactory();
            var reader = factory.CreateSerializer(typeof(T));
            try
            {
                using (var stream = System.IO.File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path)))
                {
                    var obj = reader.Deserialize(stream);
                    // A null deserialization result also maps to default(T).
                    return obj == null ? default(T) : (T)obj;
                }
            }
            catch (Exception ex)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(ex.Message);
                sb.AppendLine();
                sb.AppendFormat("{0}", path);
                sb.AppendLine();
                sb.AppendFormat("{0}", AppDomain.CurrentDomain.BaseDirectory);
            }
            // Reached after any read or deserialization failure, so the caller cannot tell a
            // failure apart from a stored default value.
            return default(T);
        }

        public static void ToFile<T>(string path, T obj)
        {
            // The file is created if absent, but XmlWriter.Create below overwrites it in either
            // case.
            if (!File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path)))
            {
                File.Create(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path)).Close();
            }
            var factory = new XmlSerializerFactory();
            var writer = factory.CreateSerializer(typeof(T));
            try
            {
                // Output has no XML declaration and is written as UTF-8. Exceptions thrown while
                // writing are caught here and are not reported to the caller.
                var setting = new XmlWriterSettings
                {
                    OmitXmlDeclaration = true,
                    Encoding = Encoding.UTF8
                };
                using (var stream = XmlWriter.Create(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path), setting))
                {
                    writer.Serialize(stream, obj);
                }
            }
            catch (Exception ex)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(ex.Message);
                sb.AppendLine();
                sb.AppendFormat("{0}", path);
                sb.AppendLine();
                sb.AppendFormat("{0}", AppDomain.CurrentDomain.BaseDirectory);
            }
        }
    }
}
