// Stand-in for WinRAR's rar.exe, the commands RarHelper runs:
//   a|m [-r] [-ep|-ep1] [-ap] [-o+] [-p<password>] <archive> <file|folder|folder\*.*> ...   pack (m: then delete the sources)
//   x <archive> <folder> [-y] [-p<password>]                                             unpack with paths
// Archives are ZIP files; with a password the entries use the classic ZIP encryption.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;

namespace WinRAR
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("rar <a|m|x> [switches] <archive> [files...]");
                return 1;
            }
            string command = args[0].ToLowerInvariant();
            List<string> switches = args.Skip(1).Where(a => a.StartsWith("-")).ToList();
            List<string> names = args.Skip(1).Where(a => !a.StartsWith("-")).ToList();
            string password = switches.Where(s => s.StartsWith("-p")).Select(s => s.Substring(2)).LastOrDefault();
            if (string.IsNullOrEmpty(password)) password = null;
            try
            {
                if (command == "x" && names.Count > 0)
                {
                    FastZip zip = new FastZip { Password = password };
                    zip.ExtractZip(names[0], names.Count > 1 ? names[1] : Directory.GetCurrentDirectory(), null);
                    return 0;
                }
                if ((command == "a" || command == "m") && names.Count > 1)
                {
                    Pack(names[0], names.Skip(1), password, switches.Contains("-r"), switches.Contains("-ep"), switches.Contains("-ep1"), command == "m");
                    return 0;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return 2;
            }
            Console.WriteLine("rar: unknown command " + command);
            return 1;
        }

        private static void Pack(string archive, IEnumerable<string> sources, string password, bool recurse, bool noPaths, bool noBaseFolder, bool move)
        {
            // (file on disk, name in the archive)
            List<Tuple<string, string>> files = new List<Tuple<string, string>>();
            foreach (string source in sources)
            {
                string src = source.Replace('\\', Path.DirectorySeparatorChar);
                string pattern = "*";
                if (Path.GetFileName(src).Contains("*"))
                {
                    pattern = Path.GetFileName(src) == "*.*" ? "*" : Path.GetFileName(src);
                    src = Path.GetDirectoryName(src);
                    noBaseFolder = true;
                }
                if (File.Exists(src))
                {
                    files.Add(Tuple.Create(src, Path.GetFileName(src)));
                }
                else if (Directory.Exists(src))
                {
                    string root = noBaseFolder ? src : Path.GetDirectoryName(Path.GetFullPath(src).TrimEnd(Path.DirectorySeparatorChar));
                    foreach (string f in Directory.GetFiles(src, pattern, recurse || !noBaseFolder ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
                    {
                        string rel = Path.GetFullPath(f).Substring(Path.GetFullPath(root).TrimEnd(Path.DirectorySeparatorChar).Length + 1);
                        files.Add(Tuple.Create(f, noPaths ? Path.GetFileName(f) : rel.Replace(Path.DirectorySeparatorChar, '/')));
                    }
                }
            }
            string path = archive.Replace('\\', Path.DirectorySeparatorChar);
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(path)))
            {
                zip.Password = password;
                zip.UseZip64 = UseZip64.Off;
                foreach (Tuple<string, string> f in files)
                {
                    ZipEntry entry = new ZipEntry(f.Item2) { DateTime = File.GetLastWriteTime(f.Item1) };
                    zip.PutNextEntry(entry);
                    using (FileStream fs = File.OpenRead(f.Item1))
                    {
                        fs.CopyTo(zip);
                    }
                    zip.CloseEntry();
                }
            }
            if (move)
            {
                foreach (Tuple<string, string> f in files)
                {
                    File.Delete(f.Item1);
                }
            }
        }
    }
}
