using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace JallaNex.Helper
{
    /// <summary>
    /// Zip压缩
    /// </summary>
    public class ZipHelper
    {
        /// <summary>
        /// 压缩单个文件
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="zipPath">压缩包路径</param>
        public static bool ZipFile(string filePath, string zipPath)
        {
            try
            {
                // An existing file at zipPath is overwritten; if adding fails, a partial zip stays
                // on disk.
                using (ZipOutputStream zip = new ZipOutputStream(File.Create(zipPath)))
                {
                    AddFile(zip, filePath, Path.GetFileName(filePath));
                }
                return true;
            }
            catch (Exception ex)
            {
                loge.WriteLogs("ZipFile", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 压缩文件夹（包内为文件夹下的内容）
        /// </summary>
        /// <param name="dirPath">文件夹路径</param>
        /// <param name="zipPath">压缩包路径</param>
        /// <param name="level">压缩级别 0-9</param>
        /// <param name="password">密码，空为不加密</param>
        /// <param name="comment">注释</param>
        public static bool ZipFiles(string dirPath, string zipPath, int level = 6, string password = "", string comment = "")
        {
            try
            {
                // Trailing separators are trimmed so that Substring(root.Length + 1) drops the
                // root and one separator; root "C:\a" and file "C:\a\b\c.txt" give "b\c.txt".
                string root = Path.GetFullPath(dirPath).TrimEnd('\\', '/');
                using (ZipOutputStream zip = new ZipOutputStream(File.Create(zipPath)))
                {
                    zip.SetLevel(level);
                    if (!string.IsNullOrEmpty(password))
                    {
                        zip.Password = password;
                    }
                    if (!string.IsNullOrEmpty(comment))
                    {
                        zip.SetComment(comment);
                    }
                    // Only files are added, so empty subfolders are not kept.
                    foreach (string file in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
                    {
                        AddFile(zip, file, file.Substring(root.Length + 1));
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                loge.WriteLogs("ZipFiles", ex.Message);
                return false;
            }
        }

        private static void AddFile(ZipOutputStream zip, string filePath, string entryName)
        {
            // CleanName turns backslashes into forward slashes and drops any drive or leading
            // slash.
            ZipEntry entry = new ZipEntry(ZipEntry.CleanName(entryName));
            entry.DateTime = File.GetLastWriteTime(filePath);
            zip.PutNextEntry(entry);
            using (FileStream fs = File.OpenRead(filePath))
            {
                fs.CopyTo(zip);
            }
            zip.CloseEntry();
        }
    }
}
