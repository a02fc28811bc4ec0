using System;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksum;

namespace tordatra
{
    public partial class CutPanelSetting : Form
    {
        /// <summary>
        /// 复制文件夹（含子文件夹）
        /// </summary>
        private static void CopyFolder(string sourceDir, string destDir)
        {
            // A missing source folder is skipped silently rather than throwing.
            if (!Directory.Exists(sourceDir)) return;
            if (!Directory.Exists(destDir))
            {
                Directory.CreateDirectory(destDir);
            }
            foreach (string file in Directory.GetFiles(sourceDir))
            {
                // Existing files in the destination are overwritten.
                File.Copy(file, Path.Combine(destDir, Path.GetFileName(file)), true);
            }
            foreach (string dir in Directory.GetDirectories(sourceDir))
            {
                CopyFolder(dir, Path.Combine(destDir, Path.GetFileName(dir)));
            }
        }

        /// <summary>
        /// 递归压缩文件夹，条目名称从staticFile的上一级目录算起
        /// </summary>
        public static void zip(string strFile, ZipOutputStream outstream, string staticFile, string staticZipFile)
        {
            // Throws on an empty path, since the last character is read before any length check.
            if (strFile[strFile.Length - 1] != Path.DirectorySeparatorChar)
            {
                strFile += Path.DirectorySeparatorChar;
            }
            Crc32 crc = new Crc32();
            string[] filenames = Directory.GetFileSystemEntries(strFile);
            foreach (string file in filenames)
            {
                // Skips the archive being written so it never reads its own output. The match is
                // an exact string compare, so a different case or separator will not match.
                if (file == staticZipFile) continue;
                if (Directory.Exists(file))
                {
                    zip(file, outstream, staticFile, staticZipFile);
                }
                else
                {
                    byte[] buffer = File.ReadAllBytes(file);
                    // Entry names keep the top folder: staticFile "C:\a\b" and file "C:\a\b\c.txt"
                    // give "b\c.txt".
                    string tempfile = file.Substring(staticFile.LastIndexOf("\\") + 1);
                    ZipEntry entry = new ZipEntry(tempfile);
                    entry.DateTime = DateTime.Now;
                    entry.Size = buffer.Length;
                    crc.Reset();
                    crc.Update(buffer);
                    entry.Crc = crc.Value;
                    outstream.PutNextEntry(entry);
                    outstream.Write(buffer, 0, buffer.Length);
                }
            }
        }
    }
}
