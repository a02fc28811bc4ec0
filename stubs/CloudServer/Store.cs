// Storage of the local server stand-in: files under the data folder, plus named in-memory tables.
using System;
using System.Collections.Concurrent;
using System.IO;

namespace CloudServer
{
    public class Store
    {
        public string DataFolder { get; private set; }

        /// <summary>In-memory records a service keeps for the life of the server (key: table name).</summary>
        public readonly ConcurrentDictionary<string, ConcurrentDictionary<string, object>> Tables =
            new ConcurrentDictionary<string, ConcurrentDictionary<string, object>>();

        public Store(string dataFolder)
        {
            DataFolder = Path.GetFullPath(dataFolder);
            Directory.CreateDirectory(DataFolder);
        }

        public ConcurrentDictionary<string, object> Table(string name)
        {
            return Tables.GetOrAdd(name, n => new ConcurrentDictionary<string, object>());
        }

        /// <summary>Full path of a stored file; relative parts only, ".." is refused.</summary>
        public string FilePath(params string[] parts)
        {
            foreach (var p in parts)
            {
                if (string.IsNullOrEmpty(p) || p.Contains("..") || Path.IsPathRooted(p))
                    throw new ArgumentException("bad path part: " + p);
            }
            string path = Path.Combine(DataFolder, Path.Combine(parts));
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            return path;
        }
    }
}
