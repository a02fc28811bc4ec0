/*
 * Extracts every entry of a zip archive into a target folder and rebuilds each entry's subfolders,
 * returning true or false. UnZipFile reads entries in turn from a SharpZipLib stream. It checks
 * each entry path with IsInsideFolder, then copies the entry's bytes into a new file.
 */
using System;
using System.IO;
using System.Windows;
using ICSharpCode.SharpZipLib.Zip;

namespace JallaNex.Helper
{ 
    public class UnZipFloClass
    {
        public static bool UnZipFile(string TargetFile, string fileDir, string pass)
        {
            try
            {
                ZipInputStream r = new ZipInputStream(File.OpenRead(TargetFile.Trim()));
                // An empty pass leaves the stream without a password.
                if (pass != "")
                {
                    r.Password = pass;
                }
                ZipEntry f;
                string i = fileDir;
                if (!Directory.Exists(i))
                        Directory.CreateDirectory(i); 
                string fsa = "";
                while ((f = r.GetNextEntry()) != null)
                {
                    // Entries whose names climb out of fileDir with .. segments are skipped rather
                    // than extracted.
                    if (!IsInsideFolder(fileDir, fileDir + "\\" + f.Name))
                    {
                        continue;
                    }
                    fsa = Path.GetDirectoryName(f.Name);
                    // For an entry such as a\b\c.txt, fsa becomes a\ while directoryName stays
                    // a\b. The later match test then fails, so the full subfolder path is used.
                    if (fsa.IndexOf("\\") >= 0)
                    {
                        fsa = fsa.Substring(0, fsa.IndexOf("\\") + 1);
                    }
                    string directoryName = Path.GetDirectoryName(f.Name); //穿件文件夹路径
                    string fileName = Path.GetFileName(f.Name);
                    if (directoryName != "") //代表有文件夹
                    {
                        i = fileDir + "\\" + directoryName;
                        if (!Directory.Exists(i))
                        {
                            Directory.CreateDirectory(i);
                        }

                    }
                    else if (directoryName == "" && fileName != "") //代表没有文件夹 但是有文件
                    {
                        i = fileDir;
                    }
                    if (directoryName == fsa)
                    {
                        i = fileDir + "\\" + fsa;
                    }
                    if (fileName != string.Empty) //判断是否有文件
                    {
                        // File.Create overwrites any file of the same name already in that folder.
                        FileStream fileStream = File.Create(i + "\\" + fileName);

                        int iSize = 2048;
                        byte[] data = new byte[iSize];
                        while (true)
                        {
                            // Read returns 0 at the end of the current entry, which ends the
                            // 2048-byte chunked copy.
                            iSize = r.Read(data, 0, data.Length);
                            if (iSize > 0)
                            {
                                fileStream.Write(data, 0, iSize);
                            }
                            else
                            {
                                break;
                            }

                        }
                        fileStream.Close();
                    }
                }
                r.Close();
                return true;
            }
            catch (Exception e)
            {
                // Any exception, such as a missing archive, yields false. Files already written
                // stay on disk.
                return false;
            }


        }

        private static bool IsInsideFolder(string baseDir, string path)
        {
            // The trailing backslash stops a sibling such as C:\out2 from passing as inside
            // C:\out. GetFullPath resolves .. segments before the prefix test.
            string root = Path.GetFullPath(baseDir + "\\");
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
