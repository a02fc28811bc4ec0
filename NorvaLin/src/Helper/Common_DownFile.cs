/*
 * Downloads one remote file to a local path, and skips the transfer when the local copy already
 * exists and, if an expected MD5 is set, matches it. StartDownFile streams the HTTP response into
 * a _TempFile folder beside the target and only then copies it over the target, so a transfer that
 * throws leaves an existing target as it was. The static helpers compute a lowercase hex MD5,
 * create directories and split paths. The download services also call them directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace NorvaLin.Helper
{
    public class Common_DownFile
    {
        public FileInfo _file;
        public string _webPath { get; set; }
        /// <summary>
        /// Expected hash as lowercase hex. When it is null there is no check, and any existing
        /// local file is accepted as already downloaded.
        /// </summary>
        public string _md5 { get; set; }

        public Common_DownFile(string webPath, string localPath, string md5 = null)
        {
            _webPath = webPath;
            _md5 = md5;
            _file = new FileInfo(localPath);
        }

        /// <summary>
        /// 测试文件md5来判断文件是否存在
        /// </summary>
        /// <returns></returns>
        public bool Test_Md5Same()
        {
            // Returns false when no hash is set. It is also false when the file is missing,
            // because Get_Md5FromFile then returns an empty string.
            bool canuse = false;
            if (_md5 != null)
            {
                var fileMd5 = Get_Md5FromFile(_file.FullName);
                // This is a plain case-sensitive string compare, so an expected hash written in
                // uppercase hex never matches the x2 output.
                canuse = _md5 == fileMd5;
            }

            return canuse;
        }
        /// <summary>
        /// 开始下载
        /// </summary>
        /// <returns></returns>
        public bool StartDownFile()
        {
            bool issuccee = false;
            // An existing file with no expected hash, or with a matching one, counts as done, and
            // no network request is made.
            if (_file.Exists)
            {
                if (_md5 == null || Test_Md5Same())
                {
                    return true;
                }

            }
            try
            {
                // The temp path sits beside the target. For example, a target of D:\cache\a.zip
                // downloads first to D:\cache\_TempFile\a.zip.
                var tempDir = Create_Directory(_file.DirectoryName);
                var tempFileWebDir = Create_Directory(Path.Combine(tempDir, "_TempFile"));
                var tempFileWebPath = Path.Combine(tempFileWebDir, _file.Name);
                HttpWebRequest wsRequest = (HttpWebRequest)WebRequest.Create(_webPath);
                // The timeout is in milliseconds: 1000 * 60 * 60 = 3,600,000, which is one hour.
                wsRequest.Timeout = 1000 * 60 * 60;
                using (HttpWebResponse myrp = (HttpWebResponse)wsRequest.GetResponse())
                {
                    using (var st = myrp.GetResponseStream())
                    {
                        // FileMode.Create truncates any temp file left behind by an earlier failed
                        // run.
                        using (System.IO.Stream so = new System.IO.FileStream(tempFileWebPath, System.IO.FileMode.Create))
                        {
                            long totalDownloadedByte = 0;
                            byte[] by = new byte[1024];
                            // Copies in 1024-byte chunks until Read returns 0, which marks the end
                            // of the response stream.
                            int osize = st.Read(by, 0, by.Length);
                            while (osize > 0)
                            {
                                totalDownloadedByte = osize + totalDownloadedByte;
                                so.Write(by, 0, osize);
                                osize = st.Read(by, 0, by.Length);
                            }
                        }
                    }
                    wsRequest.Abort();
                }
                //移动startFile
                File.Copy(tempFileWebPath, _file.FullName, true);
                File.Delete(tempFileWebPath);
                issuccee = true;
            }
            catch (Exception e)
            {
                issuccee = false;
            }

            return issuccee;
        }



        /// <summary>
        /// 获取文件MD5
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static string Get_Md5FromFile(string filePath)
        {
            // A missing file yields an empty string, not an exception.
            string result = "";
            if (File.Exists(filePath))
            {
                // FileShare.ReadWrite lets it hash a file that another handle holds open for
                // writing.
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    MD5 md5 = new MD5CryptoServiceProvider();
                    byte[] fileMd5 = md5.ComputeHash(fs);
                    fs.Close();
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < fileMd5.Length; i++)
                    {
                        // Each byte becomes two lowercase hex digits, so the 16-byte MD5 gives a
                        // 32-character string.
                        sb.Append(fileMd5[i].ToString("x2"));
                    }

                    result = sb.ToString();
                }
            }
            return result;
        }
        /// <summary>
        /// 创建路径
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static string Create_Directory(string filePath)
        {
            // Does not fail when the directory already exists. It returns its input, so calls can
            // nest as they do in StartDownFile.
            Directory.CreateDirectory(filePath);
            return filePath;
        }
        /// <summary>
        /// 获取文件名，不包括目录
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string Get_FileName(string path)
        {
            return Path.GetFileName(path);
        }
        /// <summary>
        /// 获取不包括后缀的文件路径
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string Get_DirectoryName_WithoutExtension(string path)
        {
            // Drops only the extension. For example, D:\web\p.zip gives D:\web\p, the folder
            // Down_Cloud_DZProduct unpacks archives into.
            var dir = Path.GetDirectoryName(path);
            var filewithoutexten = Path.GetFileNameWithoutExtension(path);
            return Path.Combine(dir, filewithoutexten);
        }
    }
}
