/*
 * Static XmlSerializer helpers that save and load single objects and lists. Each path is resolved
 * against the application base directory, and because Path.Combine keeps an absolute second
 * argument unchanged, absolute paths pass through as given. FromFile creates an empty file when
 * none exists and swallows deserialization errors, so a missing or unreadable file yields
 * default(T). ToFile writes to a .tmp file and then swaps it in with File.Replace.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace AutoCreateLabelImg
{
    public abstract class LocalCacheFactoy
    {
        #region 将集合保存到指定文件
        /// <summary>
        /// Unlike FromFile, this does not create a missing file, so File.OpenRead throws when the
        /// path does not exist.
        /// </summary>
        internal static List<T> ListFromFile<T>(string path)
        {
            var xf = new System.Xml.Serialization.XmlSerializerFactory();
            // The serializer is built for List<T>, with T passed as an extra known type.
            var xs = xf.CreateSerializer(typeof(List<T>), new[] { typeof(T) });
            using (var fs = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path)))
            {
                var result = xs.Deserialize(fs);
                return result == null ? new List<T>() : (List<T>)result;
            }
        }

        public static void ListToFile<T>(string path, List<T> obj)
        {
            var xf = new System.Xml.Serialization.XmlSerializerFactory();
            var xs = xf.CreateSerializer(typeof(List<T>), new[] { typeof(T) });
            // FileMode.Create truncates an existing file before the list is written.
            using (var fs = File.Open(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path), FileMode.Create))
            {
                xs.Serialize(fs, obj);
                fs.Flush();
            }
        }

        public static T FromFile<T>(string path)
        {
            if (!File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path)))
            {
                // The zero-length file created here makes Deserialize throw; the empty catch below
                // turns that into default(T), and the empty file stays on disk.
                File.Create(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path)).Close();
            }

            var xf = new System.Xml.Serialization.XmlSerializerFactory();
            var xs = xf.CreateSerializer(typeof(T));
            try
            {
                using (var fs = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path)))
                {
                    var result = xs.Deserialize(fs);
                    return result != null ? (T)result : default(T);
                }
            }
            catch (Exception)
            {
            }
            return default(T);
        }

        public static void ToFile<T>(string path, T obj)
        {
            // The target must exist before the write, because File.Replace below throws when the
            // file it replaces is missing.
            if (!File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path)))
            {
                File.Create(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path)).Close();
            }

            var xf = new System.Xml.Serialization.XmlSerializerFactory();
            var xs = xf.CreateSerializer(typeof(T));
            // Serialization errors are passed on to the caller, and the existing file is replaced
            // only after the new content has been written in full.
            var fullPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            var tempPath = fullPath + ".tmp";
            try
            {
                using (var fs = File.Open(tempPath, FileMode.Create))
                {
                    xs.Serialize(fs, obj);
                    fs.Flush();
                }
                // A null backup path means the previous content is discarded and no backup copy is
                // kept.
                File.Replace(tempPath, fullPath, null);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
