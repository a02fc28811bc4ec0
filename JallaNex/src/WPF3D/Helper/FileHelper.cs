/*
 * Collects static file and image utilities that are used independently of one another. They cover
 * whole-file reads, recursive directory copy and delete, MD5 hashing, file size in megabytes, and
 * WPF BitmapImage loading. The image loaders read the data fully into memory and freeze the
 * result, so the file is not held open and the image can be used from other threads. Another
 * method reads dimensions and density straight from JPEG marker segments. Several methods catch
 * exceptions and report failure as null, false, 0 or an empty string, while others such as
 * CopyFiles, LoadImage and getJpgSize let them reach the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace WPF3D.Helper
{
    public class FileHelper
    {
        /// <summary>
        /// 获取文件内容
        /// </summary>
        /// <param name="fileUrl"></param>
        /// <returns></returns>
        public static byte[] GetFileData(string fileUrl)
        {
            // The stream is opened before the try, so a missing or locked file throws to the
            // caller; only failures while reading come back as null.
            FileStream fs = new FileStream(fileUrl, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            try
            {
                byte[] buffur = new byte[fs.Length];
                fs.Read(buffur, 0, (int)fs.Length);

                return buffur;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                if (fs != null)
                {
                    //关闭资源
                    fs.Close();
                }
            }
        }
        /// <summary> 
        /// 复制文件夹及文件 
        /// </summary> 
        /// <param name="SourcePath">源文件夹目录</param> 
        /// <param name="DestinationPath">目标文件夹目录</param> 
        public static bool CopyDirectory(string SourcePath, string DestinationPath, bool overwriteexisting)
        {
            bool isSucess = true;
            try
            {
                // Both paths are normalized to end in a backslash so that file and subfolder names
                // can be appended by plain concatenation.
                SourcePath = SourcePath.EndsWith(@"\") ? SourcePath : SourcePath + @"\";
                DestinationPath = DestinationPath.EndsWith(@"\") ? DestinationPath : DestinationPath + @"\";

                // A missing source is not treated as an error: nothing is copied and true is
                // returned.
                if (Directory.Exists(SourcePath))
                {
                    if (!Directory.Exists(DestinationPath))
                    {
                        //目标目录不存在则创建 
                        Directory.CreateDirectory(DestinationPath);
                    }
                    //遍历文件夹里的所以文件 
                    foreach (string fileName in Directory.GetFiles(SourcePath))
                    {
                        // With overwriteexisting false, an existing target file makes CopyTo
                        // throw. The outer catch then skips the remaining files and subfolders of
                        // this level and returns false.
                        FileInfo fileInfo = new FileInfo(fileName);
                        //覆盖模式 
                        fileInfo.CopyTo(DestinationPath + fileInfo.Name, overwriteexisting);
                    }

                    //递归遍历所以子文件夹 
                    foreach (string drectoryName in Directory.GetDirectories(SourcePath))
                    {
                        DirectoryInfo drectoryInfo = new DirectoryInfo(drectoryName);
                        // Each subfolder recurses with its own try. A failure inside one subtree
                        // marks the result false, but the loop still goes on to the next sibling.
                        if (!CopyDirectory(drectoryName, DestinationPath + drectoryInfo.Name, overwriteexisting))
                        {
                            isSucess = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                isSucess = false;
            }
            return isSucess;
        }

        /// <summary>
        /// 复制文件夹
        /// </summary>
        /// <param name="SourcePath"></param>
        /// <param name="CopyPath"></param>
        public static void CopyFiles(string SourcePath, string CopyPath)
        {
            try
            {
                // CreateDirectory does nothing for an existing folder. Only top-level files are
                // copied, and existing targets are overwritten; subfolders are not copied.
                Directory.CreateDirectory(CopyPath); //文件夹不存在则创建
                DirectoryInfo info = new DirectoryInfo(SourcePath);
                foreach (FileInfo fsi in info.GetFiles())
                {
                    // Names are joined with a leading backslash, so both paths are taken without a
                    // trailing separator.
                    string ss = @"\" + fsi.Name;
                    System.IO.File.Copy(SourcePath + ss, CopyPath + ss, true); //复制文件
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static BitmapImage ByteArrayToBitmapImage(byte[] array)
        {
            // OnLoad caching makes EndInit decode the whole stream, so the image stays valid after
            // the MemoryStream is disposed, and Freeze lets it be used from other threads.
            using (var ms = new System.IO.MemoryStream(array))
            {
                var image = new BitmapImage();
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = ms;
                image.EndInit();
                image.Freeze();
                return image;
            }
        }

        /// <summary>
        /// 获取文件大小
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static double GetFileSize(string path)
        {
            try
            {
                FileInfo finfo = new FileInfo(path);
                // The byte count is divided by 1024 twice, so a 3,145,728-byte file gives 3.0. A
                // missing file makes Length throw FileNotFoundException, which returns 0 like any
                // other failure.
                return Convert.ToDouble(finfo.Length) / 1024 / 1024;
            }
            catch (Exception)
            {

                return 0;
            }

        }
        /// <summary>
        /// 删除文件夹
        /// </summary>
        /// <param name="file"></param>
        public static void DeleteDir(string file, bool IsDeleteDirectory)
        {
            try
            {
                //去除文件夹和子文件的只读属性
                //去除文件夹的只读属性
                DirectoryInfo fileInfo = new DirectoryInfo(@file);
                // Attributes are cleared on the folder before its contents are touched. A path
                // that does not exist throws here, and the catch ends the call silently.
                fileInfo.Attributes = 0;

                //去除文件的只读属性
                System.IO.File.SetAttributes(@file, System.IO.FileAttributes.Normal);

                //判断文件夹是否还存在
                if (Directory.Exists(@file))
                {
                    // Files are deleted directly, and folders recurse with the same flag, so
                    // IsDeleteDirectory false empties the whole tree but keeps every folder,
                    // nested ones included. The first failure stops the rest of the work at that
                    // level.
                    foreach (string f in Directory.GetFileSystemEntries(@file))
                    {
                        if (System.IO.File.Exists(f))
                        {
                            //如果有子文件删除文件
                            System.IO.File.Delete(f);


                            Console.WriteLine(f);
                        }
                        else
                        {
                            //循环递归删除子文件夹
                            DeleteDir(f, IsDeleteDirectory);
                        }
                    }
                    // Directory.Delete without recursion succeeds only because the loop has
                    // already emptied the folder.
                    if (IsDeleteDirectory)
                    {
                        //删除空文件夹
                        Directory.Delete(@file);
                    }
                }
            }
            catch (Exception ex) // 异常处理
            {
            }
        }

        /// <summary>
        /// 获取文件HASH值
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetMD5HashFromFile(string fileName)
        {
            try
            {
                // Read access shared with writers: the upload services hash the file they hold open.
                using (FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // The 16-byte digest is written as two lower-case hex digits per byte, giving
                    // a 32-character string; any error returns an empty string.
                    System.Security.Cryptography.MD5 md5 = new MD5CryptoServiceProvider();
                    byte[] retVal = md5.ComputeHash(file);
                    file.Close();
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    for (int i = 0; i < retVal.Length; i++)
                    {
                        sb.Append(retVal[i].ToString("x2"));
                    }
                    return sb.ToString();
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static BitmapImage LoadImageFreeze(string imagePath, bool orgImg = false)
        {
            BitmapImage image = null;
            if (System.IO.File.Exists(imagePath))
            {
                try
                {
                    // Reading the bytes first and decoding from a MemoryStream keeps the file
                    // unlocked. An empty file skips decoding, and a missing file skips everything;
                    // both return null.
                    byte[] barr = System.IO.File.ReadAllBytes(imagePath);
                    if (barr.Length > 0)
                    {
                        image = new BitmapImage();
                        image.BeginInit();
                        // Unless orgImg is true, decoding scales the image to 200 pixels wide with
                        // its height kept in proportion, which keeps thumbnails small in memory.
                        if (!orgImg)
                        {
                            image.DecodePixelWidth = 200; //固定解析图片
                        }
                        image.CacheOption = BitmapCacheOption.OnLoad;
                        image.StreamSource = new System.IO.MemoryStream(barr);
                        image.EndInit();
                        image.Freeze();

                        return image;
                    }
                }
                catch (Exception)
                {
                    image = null;
                }
            }
            return image;
        }

        //判断图片尺寸是否有效
        public static bool TestImageSize(string imagePath)
        {
            // The result starts true, so a missing file counts as valid. Only an image with either
            // side of 5 pixels or less gives false (5 by 100 fails, 6 by 6 passes), as does one
            // that fails to load.
            bool isSize = true;
            if (System.IO.File.Exists(imagePath))
            {
                try
                {
                    BitmapFrame frame = BitmapFrame.Create(new System.Uri(imagePath), BitmapCreateOptions.DelayCreation, BitmapCacheOption.OnLoad);
                    int width = frame.PixelWidth;
                    int height = frame.PixelHeight;
                    if (width <= 5 || height <= 5)
                    {
                         isSize = false;
                    }
                }
                catch (Exception)
                {
                     isSize = false;
                }
            }

            return isSize;
        }

        // 不锁定文件，能够实时更新
        public static BitmapImage LoadImage(string imagePath)
        {
            BitmapImage image = new BitmapImage();
            // ReadAllBytes throws for a missing file, and nothing here catches it.
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(imagePath)))
            {
                image = new BitmapImage();
                image.DecodePixelHeight = 100; //固定解析图片
                
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
                image.Freeze();
            }
            return image;
        }

        public static BitmapImage LoadImage_Catch(string imagePath)
        {
            BitmapImage image = new BitmapImage();
            image.DecodePixelWidth = 300; //固定解析图片
            image.BeginInit();
            // UriSource with OnLoad reads the file fully at EndInit, so the file is not kept open.
            // A relative or invalid path makes the Uri constructor throw.
            image.UriSource = new Uri(imagePath);
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.EndInit();
            image.Freeze();
            return image;
        }
    

        /// <summary>
        /// Returns a bit mask: 1 when a baseline SOF0 frame supplied JpgSize, 2 when a JFIF APP0
        /// segment supplied the density, and 3 for both. It returns 0 for a missing file, a file
        /// that is not a JPEG, or neither segment found. Wpx and Hpx hold the APP0 density; with
        /// unit 2 (dots per centimetre) they are multiplied by 2.54, so 118 becomes about 299.7.
        /// </summary>
        public static int getJpgSize(string FileName, out Size JpgSize, out float Wpx, out float Hpx)//得到JPG的尺寸 720 576
        {
            JpgSize = new Size(0, 0);
            Wpx = 0.0f;
            Hpx = 0.0f;
            int BackValue = 0;
            if(!System.IO.File.Exists(FileName))
            {
                return BackValue;
            }

            System.IO.FileStream photo = System.IO.File.OpenRead(FileName);
            int one_byte = photo.ReadByte();
            int two_byte = photo.ReadByte();
            // The file must begin with the JPEG start-of-image marker, otherwise 0 is returned
            // before any segment is read.
            if (one_byte != 0xFF || two_byte != 0xD8)  //byte 0,1
            {
                photo.Close();
                return BackValue;
            }

            long position = 0;
            while (true)
            {
                one_byte = photo.ReadByte();
                if (one_byte < 0)
                {
                    photo.Close();
                    return BackValue;
                }

                if (one_byte == 0xFF)
                {
                    // Repeated 0xFF bytes are fill before a marker, so they are skipped until the
                    // marker code itself is read.
                    do
                    {
                        two_byte = photo.ReadByte();

                    } while (two_byte == 0xFF);

                    position = photo.Position;

                    switch (two_byte)
                    {
                        case 0xC0://FFC0 段：640 * 480
                            position = photo.ReadByte() * 256;  //byte 18
                            // The segment length is big-endian and counts its own two bytes. If
                            // the length bytes 0x00 0x11 start at offset 100, the result is 101 +
                            // 0 + 17 - 2 = 116, the segment's last byte. The outer loop consumes
                            // that byte and then scans on to the next 0xFF.
                            position = photo.Position + position + photo.ReadByte() - 2; //byte 19
                            photo.ReadByte();                   //20-2=18
                            // After the precision byte come the height and then the width, both
                            // big-endian, so the bytes 0x01 0xE0 give 480. Only SOF0 is handled;
                            // other frame types take the default branch and leave the size at 0.
                            JpgSize.Height = photo.ReadByte() * 256;    //byte 21
                            JpgSize.Height += photo.ReadByte();         //byte 22
                            JpgSize.Width = photo.ReadByte() * 256;     //byte 23
                            JpgSize.Width += photo.ReadByte();          //byte 24

                            if (BackValue != 1 && BackValue < 3)
                            {
                                BackValue += 1;
                            }
                            break;
                        case 0xE0://FFE0 段：1：1
                            position = photo.ReadByte() * 256;
                            position = photo.Position + position + photo.ReadByte() - 2;
                            // These seeks skip the five-byte identifier and the two version bytes
                            // to reach the unit byte. The X and Y densities follow as big-endian
                            // pairs.
                            photo.Seek(5, SeekOrigin.Current);
                            photo.Seek(2, SeekOrigin.Current);
                            int Unit = photo.ReadByte();
                            Wpx = photo.ReadByte() * 256;
                            Wpx += photo.ReadByte();
                            if (Unit == 2)
                            {
                                Wpx = (float)(Wpx * 2.54);
                            }
                            Hpx = photo.ReadByte() * 256;
                            Hpx += photo.ReadByte();
                            if (Unit == 2)
                            {
                                Hpx = (float)(Hpx * 2.54);
                            }

                            if (BackValue != 2 && BackValue < 3)
                            {
                                BackValue += 2;
                            }
                            break;
                        // Stuffed bytes, 0xFF01 and the restart markers RST0 to RST7 carry no
                        // length. For them position stays just past the marker code and scanning
                        // resumes there.
                        case 0x00:   //FF00
                        case 0x01:   //FF01
                            break;
                        case 0xD0:
                        case 0xD1:
                        case 0xD2:
                        case 0xD3:
                        case 0xD4:
                        case 0xD5:
                        case 0xD6:
                        case 0xD7:
                            break;
                        default:
                            position = photo.ReadByte() * 256;
                            position = photo.Position + position + photo.ReadByte() - 2;
                            break;
                    }

                    // When the computed position reaches the end of the file, parsing stops and
                    // the flags gathered so far are returned.
                    if (position + 1 >= photo.Length)
                    {
                        photo.Close();
                        return BackValue;
                    }

                    photo.Position = position;

                    // The start-of-scan marker 0xDA ends parsing, because the frame and density
                    // headers come before the compressed image data.
                    if (two_byte == 0xDA)
                    {
                        break;
                    }
                }
            }

            photo.Close();

            return BackValue;
           
        }
    }
}
