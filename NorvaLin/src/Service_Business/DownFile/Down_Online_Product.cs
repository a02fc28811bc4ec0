/*
 * Makes a part's model files, identified by its part number (pno), available under
 * WebSetting.exePath\webbase\files, downloading the package only when the cache step fails. Each
 * Fast_Down method first tries a GetCacheFile variant. Only when that fails does it call
 * SmartDownFile.Fast_DownFile_Cxp, and on its success it retries the cache step. GetCacheFile
 * looks up the stored package through SmartDownFile.GetFileModel_Package and, by its extension,
 * unpacks a .cxp archive, copies a .jpg, or expands a .grp bundle of several archives. Unpacked
 * files are renamed to the part number and copied flat into files. IsInsideFolder rejects part
 * numbers that would resolve outside their folder before anything is written.
 */
using NorvaLin.Helper;
using LorroTor;
using BRIRIVIK.Helper;
using System;
using System.IO;
using System.Linq;
using JallaNex.Helper;
using GarraVia;
using WPF3D.Helper;


namespace NorvaLin.Service_Business.DownFile
{
    public class Down_Online_Product
    {
        /// <summary>
        /// 先下载到缓存，再复制过来
        /// </summary>
        /// <param name="pno"></param>
        /// <param name="webPath"></param>
        public static bool Fast_DownCXPFile(string pno, string webPath)
        {
            try
            {
                // When the cache already has the part, it returns without a network call. Any
                // exception from download or unpacking becomes false.
                bool flag = GetCacheFile(pno);
                if (flag == false)
                {
                    // The cache step is rerun only on reported success, so a package that
                    // downloads but fails to unpack still yields false.
                    if (SmartDownFile.Fast_DownFile_Cxp(pno, webPath, null, null, ""))
                    {
                        flag = GetCacheFile(pno);
                    }
                }

                return flag;
            }
            catch (Exception e)
            {
                return false;
            }

        }
        /// <summary>
        /// 异步下载
        /// </summary>
        /// <param name="pno"></param>
        /// <param name="webPath"></param>
        public static bool Fast_DownCXPFile_Async(string pno, string webPath)
        {
            // Same steps as Fast_DownCXPFile but without a catch, so exceptions reach the caller.
            // It runs on the caller's thread.
            bool flag = GetCacheFile(pno);
            if (flag == false)
            {
                if (SmartDownFile.Fast_DownFile_Cxp(pno, webPath, null, null, ""))
                {
                    flag = GetCacheFile(pno);
                }
            }

            return flag;
        }

        public static void Fast_DownCXP_By3DCommand(string PartsNumber, string UrlPath)
        {
            // The work goes through delegate BeginInvoke with no callback, so the caller returns
            // at once and receives no result.
            Action action = () =>
            {
                var result = Fast_DownCXPFile(PartsNumber, UrlPath);
                // The model path found after caching. It is an empty string when none of pno.c3d,
                // pno.x or pno.3ds exists, and then nothing is sent.
                var cxCPath = GetCxbFilePath(PartsNumber);
                if (result && cxCPath != "")
                {
                    const int _viewCommandId = 5393;
                    var copyString = "CommandId=" + _viewCommandId + "&CommandData=UrlPath=" + UrlPath +
                                     "!ModelFile=" + cxCPath;
                    // The target window handle is passed as its decimal Int64 text.
                    Panel_3D.SendCopyData(Panel_3D.HCxD3dWND.ToInt64().ToString(), copyString);
                }
            };
            action.BeginInvoke(null, null);
        }

        /// <summary>
        /// 先下载到缓存，再复制过来
        /// </summary>
        /// <param name="pno"></param>
        /// <param name="webPath"></param>
        public static bool Fast_DownCXPFile_Product(string pno, string webPath)
        {
            try
            {
                // Uses the product variant of the cache step, which only unpacks into webbase\pno
                // and copies nothing into files.
                bool flag = GetCacheFile_Product(pno);
                if (flag == false)
                {
                    if (SmartDownFile.Fast_DownFile_Cxp(pno, webPath, null, null, ""))
                    {
                        flag = GetCacheFile_Product(pno);
                    }
                }

                return flag;
            }
            catch (Exception e)
            {
                return false;
            }

        }

        public static bool GetCacheFile_Product(string pno)
        {
            bool flag = false;
            try
            {
                // Rejects a part number such as ..\x that would resolve outside webbase.
                if (!IsInsideFolder(WebSetting.exePath + "\\webbase\\", WebSetting.exePath + "\\webbase\\" + pno))
                {
                    return false;
                }
                // No package record means there is nothing to unpack, so flag stays false.
                var fileModel = LorroTor.SmartDownFile.GetFileModel_Package(pno);
                if (fileModel != null)
                {
                    var extent = Path.GetExtension(fileModel.PackAge_Url);
                    Directory.CreateDirectory(WebSetting.exePath + "webbase\\webproduct\\");
                    // Only packages whose URL extension contains .cxp count. Any other type
                    // returns false.
                    if (extent.Contains(".cxp"))
                    {
                        var cxpNamePath = WebSetting.exePath + "\\webbase\\" + pno + "\\";
                        // An existing folder is taken as already unpacked, whatever it holds.
                        if (!Directory.Exists(cxpNamePath))
                        {
                            if (UnrarHelper.UnZipFile(fileModel.Save_PackAge_Path, cxpNamePath, UnrarHelper.ArchivePassword))
                            {
                                flag = true;
                            }
                        }
                        else
                        {
                            flag = true;
                        }

                    }

                }
            }
            catch (Exception e)
            {
                flag = false;
            }

            return flag;
        }

        /// <summary>
        /// 从已下载的cxp中找cx3d
        /// </summary>
        /// <param name="pno"></param>
        /// <returns></returns>
        public static bool GetCacheFile(string pno)
        {
            bool flag = false;
            try
            {

                var fileModel = LorroTor.SmartDownFile.GetFileModel_Package(pno);
                if (fileModel != null)
                {
                    var extent = Path.GetExtension(fileModel.PackAge_Url);
                    var localFile = WebSetting.exePath + "webbase\\files\\";
                    // The part number must stay inside both webbase and webbase\files. Only then
                    // is the files folder created.
                    if (!IsInsideFolder(WebSetting.exePath + "\\webbase\\", WebSetting.exePath + "\\webbase\\" + pno)
                        || !IsInsideFolder(localFile, localFile + pno))
                    {
                        return false;
                    }
                    Directory.CreateDirectory(localFile);
                    // The branch is chosen by the package URL's extension. A type outside these
                    // three leaves flag false.
                    if (extent.Contains(".cxp"))
                    {
                        // Unpacking is skipped when files already holds pno.c3d, pno.x or pno.3ds.
                        if (!TestHaveFile_Cxp(pno))
                        {
                            var cxpNamePath = WebSetting.exePath + "\\webbase\\" + pno + "\\";
                            // The folder is cleared first, so files from an earlier unpack do not
                            // mix with the new ones.
                            FileHelper.DeleteDir(cxpNamePath, false);
                            if (UnrarHelper.UnZipFile(fileModel.Save_PackAge_Path, cxpNamePath, UnrarHelper.ArchivePassword))
                            {
                                // Renaming happens before the copy, so the flat files folder
                                // receives part-numbered names, for example model.c3d becomes
                                // pno.c3d.
                                UpdateFilesName(cxpNamePath, pno);
                                CopyFiles(cxpNamePath, localFile);
                                flag = true;
                                // A .grp file left in the unpacked folder, by now renamed to
                                // pno.grp, sets the result to false, even though the files were
                                // already copied.
                                var checkHaveError = Directory.GetFiles(cxpNamePath).Any(m => m.Contains(".grp"));
                                if (checkHaveError)
                                {
                                    flag = false;
                                }
                            }
                        }
                        else
                        {
                            flag = true;
                        }
                    }
                    else if (extent.Contains(".jpg"))
                    {
                        // Copies the image to files\pno.jpg only when it is absent. Either way the
                        // result is true.
                        if (!TestHaveFile_Img(pno))
                        {
                            string copyTo = localFile + pno + ".jpg";
                            File.Copy(fileModel.Save_PackAge_Path, copyTo, true);
                            flag = true;
                        }
                        else
                        {
                            flag = true;
                        }

                    }
                    else if (extent.Contains(".grp"))
                    {
                        // The bundle itself is also kept in files as pno.grp, and an existing copy
                        // is not replaced.
                        var cxbNamePath = WebSetting.exePath + "webbase\\files\\" + pno + ".grp";
                        if (!File.Exists(cxbNamePath))
                        {
                            File.Copy(fileModel.Save_PackAge_Path, cxbNamePath, true);
                        }

                        // TestGrpFile sets flag and returns the entries. Each Key serves as the
                        // part number for renaming, and each Value as the path of an archive to
                        // unpack.
                        var dicCxb = SmartDownFile.TestGrpFile(fileModel.Save_PackAge_Path, out flag);
                        if (flag)
                        {
                            foreach (var keyValue in dicCxb)
                            {
                                var cxpNamePath = WebSetting.exePath + "\\webbase\\";
                                var copyPath = cxpNamePath + Path.GetFileName(keyValue.Value);
                                // An archive already copied into webbase is skipped entirely, so
                                // its contents are not unpacked again.
                                if (!File.Exists(copyPath))
                                {
                                    var cxpNameDic = cxpNamePath + Path.GetFileNameWithoutExtension(keyValue.Value) +
                                                   "\\";
                                    File.Copy(keyValue.Value, copyPath, true);
                                    // The result of CopyCxbFile is ignored, so flag reflects only
                                    // TestGrpFile.
                                    CopyCxbFile(cxpNameDic, localFile, copyPath, keyValue.Key);
                                }
                            }

                        }
                    }
                }

            }
            catch (Exception e)
            {
                // IO errors from copying or renaming land here and give false.
                flag = false;
            }

            return flag;
        }
        /// <summary>
        /// 获取CXB路径
        /// </summary>
        /// <returns></returns>
        public static string GetCxbFilePath(string pno)
        {
            //cxp包解压到本地\webbase\files
            var localFile = WebSetting.exePath + "\\webbase\\files\\";
            string cxPath = "";
            string c3dPath = pno + ".c3d";
            string xPath = pno + ".x";
            string threeDsPath = pno + ".3ds";
            // Later matches overwrite earlier ones, so the preference is .3ds, then .x, then .c3d.
            // With both pno.c3d and pno.3ds present, the .3ds path is returned.
            haveFile(localFile + c3dPath, ref cxPath);
            haveFile(localFile + xPath, ref cxPath);
            haveFile(localFile + threeDsPath, ref cxPath);
            return cxPath;
        }

        /// <summary>
        /// cxp包解压到指定位置,测试是否存在C3D
        /// </summary>
        /// <param name="pno"></param>
        /// <returns></returns>
        public static bool TestHaveFile_Cxp(string pno)
        {
            //cxp包解压到本地\webbase\files
            var localFile = WebSetting.exePath + "\\webbase\\files\\";
            string cxPath = "";
            string c3dPath = pno + ".c3d";
            string xPath = pno + ".x";
            string threeDsPath = pno + ".3ds";
            // True when any one of the three model files exists. The overwrite order has no effect
            // here.
            haveFile(localFile + c3dPath, ref cxPath);
            haveFile(localFile + xPath, ref cxPath);
            haveFile(localFile + threeDsPath, ref cxPath);
            if (cxPath == "")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 单纯测试localfile下是否存在图片
        /// </summary>
        /// <param name="pno"></param>
        /// <returns></returns>
        public static bool TestHaveFile_Img(string pno)
        {
            //cxp包解压到本地\webbase\files
            var localFile = WebSetting.exePath + "\\webbase\\files\\";
            string imgPath = "";
            string jpgName = pno + ".jpg";
            // Checks only pno.jpg in the files folder.
            haveFile(localFile + jpgName, ref imgPath);
            if (imgPath == "")
                return false;

            return true;
        }

        public static void haveFile(string testpath, ref string filepath)
        {
            // Leaves filepath untouched when the file is missing. This is what lets successive
            // calls keep the last path found.
            if (File.Exists(testpath))
            {
                filepath = testpath;
            }
        }

        /// <summary>
        /// 新添cxbGrp包，需要解包到cxp里，然后拷贝里面的cxb，加上一层int遍历
        /// </summary>
        /// <param name="cxpNamePath"></param>
        /// <param name="savePath"></param>
        /// <param name="packPath"></param>
        /// <param name="pno"></param>
        /// <returns></returns>
        public static bool CopyCxbFile(string cxpNamePath, string savePath, string packPath, string pno)
        {
            bool flag = false;
            // Same steps as the .cxp branch of GetCacheFile, but for any archive path and part
            // number. The target folder is cleared before unpacking.
            FileHelper.DeleteDir(cxpNamePath, false);
            if (UnrarHelper.UnZipFile(packPath, cxpNamePath, UnrarHelper.ArchivePassword))
            {
                UpdateFilesName(cxpNamePath, pno);
                CopyFiles(cxpNamePath, savePath);
                flag = true;
                // Any .grp in the unpacked folder makes the result false, after the copy has
                // already happened.
                var checkHaveError = Directory.GetFiles(cxpNamePath).Any(m => m.Contains(".grp"));
                if (checkHaveError)
                {
                    flag = false;
                }
            }

            return flag;
        }

        /// <summary>
        /// 修改解包文件的文件名称，与文件的使用号一致
        /// </summary>
        /// <param name="path">cxp文件解压后的文件夹路径</param>
        /// <param name="number">品牌零件号</param>
        public static void UpdateFilesName(string path, string number)
        {
            DirectoryInfo folder = new DirectoryInfo(path);
            foreach (FileInfo item in folder.GetFiles())
            {
                // The match is Contains on the whole name, so a.png.bak also matches and is
                // renamed with its last extension, .bak. Files of other types keep their original
                // names.
                if (item.Name.Contains(".c3d") || item.Name.Contains(".sect")
                    || item.Name.Contains(".cxm") || item.Name.Contains(".png") || item.Name.Contains(".grp"))
                {
                    var extent = Path.GetExtension(item.Name);
                    var target = path + "\\" + number + extent;
                    // An existing target is kept and the source stays under its old name, so with
                    // two .png files only the first is renamed. For example, part.c3d with number
                    // P1 becomes P1.c3d. The inside check stops a number such as ..\x from moving
                    // files out of the folder.
                    if (IsInsideFolder(path, target) && !File.Exists(target))
                    {
                        item.MoveTo(target);
                    }
                }
            }
        }

        /// <summary>
        /// 复制文件夹及文件
        /// </summary>
        /// <param name="SourcePath">源文件夹路径</param>
        /// <param name="CopyPath">复制到的目标文件夹路径</param>
        public static void CopyFiles(string SourcePath, string CopyPath)
        {
            if (!Directory.Exists(CopyPath))
            {
                Directory.CreateDirectory(CopyPath);//不存在则创建
            }
            Directory.CreateDirectory(CopyPath);
            // Only top-level files are copied, overwriting files of the same name. Subfolders are
            // ignored.
            DirectoryInfo dir = new DirectoryInfo(SourcePath);
            FileInfo[] fileArr = dir.GetFiles();
            foreach (FileInfo file in fileArr)
                File.Copy(dir.FullName + @"\" + file.Name, CopyPath + @"\" + file.Name, true);
        }

        private static bool IsInsideFolder(string baseDir, string path)
        {
            // The base gets exactly one trailing separator, which makes this a folder-boundary
            // test: base\webbase does not contain base\webbase2\x. GetFullPath resolves .. first,
            // so base\webbase\..\x becomes base\x and fails. The comparison ignores case, as
            // Windows paths do.
            var root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
