/*
 * Reads and writes objects and lists as XML files resolved against the application base directory,
 * using XmlSerializer. The list methods pass exceptions straight to the caller. FromFile creates a
 * missing file first and returns default(T) on any read failure. ToFile creates the file if it is
 * absent, overwrites it, and rethrows any error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace tordatra
{
    public abstract class LocalCacheFactoy
    {
        #region
        internal static List<T> ListFromFile<T>(string path)
        {
            var serFactory = new XmlSerializerFactory();
            // Registers T as an extra type alongside List<T> when building the serializer.
            var serializer = serFactory.CreateSerializer(typeof(List<T>), new[] { typeof(T) });
            using (var fileStream = File.OpenRead(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, path)))
            {
                var obj = serializer.Deserialize(fileStream);
                // A null deserialization result becomes an empty list rather than null.
                return obj == null ? new List<T>() : (List<T>)obj;
            }
        }

        public static void ListToFile<T>(string path, List<T> obj)
        {
            var serFactory = new XmlSerializerFactory();
            var serializer = serFactory.CreateSerializer(typeof(List<T>), new[] { typeof(T) });
            // FileMode.Create truncates an existing file, so the list replaces the previous
            // content entirely.
            using (var fileStream = File.Open(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, path), FileMode.Create))
            {
                serializer.Serialize(fileStream, obj);
                fileStream.Flush();
            }
        }

        public static T FromFile<T>(string path)
        {
            if (!File.Exists(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, path)))
            {
                // Creates an empty file and closes the handle at once; deserializing a zero-length
                // file then throws, which lands in the catch and returns default(T).
                File.Create(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, path)).Close();
            }
            var serFactory = new XmlSerializerFactory();
            var serializer = serFactory.CreateSerializer(typeof(T));
            try
            {
                using (var fileStream = File.OpenRead(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, path)))
                {
                    var obj = serializer.Deserialize(fileStream);
                    return obj == null ? default(T) : (T)obj;
                }
            }
            catch (Exception e)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(e.Message);
                sb.AppendLine();
                sb.AppendFormat("{0}", path);
                sb.AppendLine();
                sb.AppendFormat("{0}", System.AppDomain.CurrentDomain.BaseDirectory);
            }
            // Reached only when deserialization fails; callers must handle default(T), which is
            // null for reference types.
            return default(T);
        }





        public static void ToFile<T>(string path, T obj)
        {
            if (!File.Exists(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, path)))
            {
                // FileMode.Create below truncates any existing content, so the serialized object
                // fully replaces the file.
                File.Create(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, path)).Close();
            }
            var serFactory = new XmlSerializerFactory();
            var serializer = serFactory.CreateSerializer(typeof(T));
            try
            {
                using (var fileStream = File.Open(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, path), FileMode.Create))
                {
                    serializer.Serialize(fileStream, obj);
                    fileStream.Flush();
                }
            }
            catch (Exception e)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(e.Message);
                sb.AppendLine();
                sb.AppendFormat("{0}", path);
                sb.AppendLine();
                sb.AppendFormat("{0}", System.AppDomain.CurrentDomain.BaseDirectory);
                // Rethrows with the original stack, so callers see serialization or IO failures.
                throw;
            }
        }
        #endregion
    }
}
