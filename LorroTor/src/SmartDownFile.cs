/*
 * Keeps a local file cache of downloadable resources (a package file and an image per Pno) under a
 * _Cache folder next to the application, and tracks each one as a row in a cache table reached
 * through SmartCache.GetCacheOption, with string flags DownFinish and HaveErr. The registration
 * methods check what is already on disk, then insert or update the row and register a one-shot
 * completion callback for that Pno in a shared static dictionary. A background task started by
 * StartEnd_Task keeps selecting up to three pending rows and runs DownLoadData on each until none
 * are left; Fast_DownFile_Cxp downloads at once on the caller's thread instead. Every download
 * streams into a _TempFile folder before replacing its target, and a package whose extension
 * contains ".grp" is parsed as an XML group whose listed part files are fetched into the same
 * Package folder. Registration, the loop and ClearNotDown do nothing unless Use_Cache is true.
 */
using LorroTor;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace LorroTor
{
    /// <summary>
    /// Every member is static, so the cache root, the callback table and the background task are
    /// shared by the whole process.
    /// </summary>
    public class SmartDownFile
    {
        /// <summary>
        /// Root of the on-disk cache; every method appends Package\ or Image\ to it by plain string
        /// concatenation, so it must keep its trailing backslash.
        /// </summary>
        public static string Cache_Path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "_Cache\\";
        /// <summary>
        /// One completion callback per Pno: AddAction replaces an earlier one for the same Pno, and
        /// InvokeAction removes it after running it.
        /// </summary>
        private static Dictionary<string, Action<Cache_FileModel>> _actions = new Dictionary<string, Action<Cache_FileModel>>();
        /// <summary>
        /// False by default, so AddDTToDB, AddImageOrPackFile, StartEnd_Task, StartSmartDown and
        /// ClearNotDown do nothing until it is set.
        /// </summary>
        public static bool Use_Cache = false;
        /// <summary>
        /// Throttle for DownloadFile in kilobytes per second; 500 gives 500 * 1024 = 512000 bytes
        /// per second. DownloadFile_Fast does not read it.
        /// </summary>
        public static int Down_Speed = 500;
        /// <summary>
        /// 添加资源类到数据库
        /// </summary>
        /// <param name="cacheFile"></param>
        public static void AddDTToDB(Cache_FileModel cacheFile)
        {
            // Registers a package and image pair: if both files are already valid on disk the row
            // is written as finished, otherwise it is written as pending so the background loop
            // downloads it.
            if (Use_Cache)
            {
                OptionCatch opt = SmartCache.GetCacheOption();
                if (opt != null)
                {
                    // The existing row is read before Init_FileModel resets the incoming object,
                    // because that row decides between insert, update and leaving things alone.
                    Cache_FileModel fileModel = GetFileModel(cacheFile.Pno);
                    // Resets DownFinish and HaveErr to "false", UseCount to "0" and the save paths
                    // to empty, so an inserted row is pending until proven otherwise.
                    Init_FileModel(ref cacheFile);

                    // The package is stored under the Pno plus the URL's extension, e.g. Pno "A1"
                    // with a URL ending in "x.grp" gives _Cache\Package\A1.grp; the image keeps
                    // its own file name from the URL.
                    string extension = Path.GetExtension(cacheFile.PackAge_Url);
                    string fileName_Package = cacheFile.Pno + extension;
                    string savePath_package = Cache_Path + @"Package\" + fileName_Package;

                    string fileName_Image = Path.GetFileName(cacheFile.ImgPath_Url);
                    string savePath_image = Cache_Path + @"Image\" + fileName_Image;

                    //是否需要重新下载资源
                    bool needReDown = true;
                    // Files are reused only when both exist; with an MD5 given the package hash
                    // must match it, and with no MD5 existence is enough.
                    if (File.Exists(savePath_package) && File.Exists(savePath_image))
                    {
                        if (!string.IsNullOrWhiteSpace(cacheFile.Md5))
                        {
                            string md5 = SmartCache.GetMD5HashFromFile(savePath_package);
                            if (md5 == cacheFile.Md5)
                            {
                                needReDown = false;
                            }
                        }
                        else
                        {
                            needReDown = false;
                        }
                        //如果需要验证Grp文件
                        if ((!needReDown) && extension.Contains(".grp"))
                        {
                            if (!TestGrpFile(savePath_package))
                            {
                                needReDown = true;
                            }
                        }
                    }
                    if (!needReDown)
                    {
                        bool updata = false;
                        // No existing row means the completed state is inserted as a new row.
                        if (fileModel == null)
                        {
                            updata = false;
                        }
                        else
                        {
                            // An existing row marked as errored is overwritten with the completed
                            // state under its own Id; any other existing row is left unchanged and
                            // the method returns.
                            if (fileModel.HaveErr == "true")
                            {
                                updata = true;
                                cacheFile.Id = fileModel.Id;
                            }
                            else
                            {
                                return;
                            }
                        }
                        cacheFile.Save_Image_Path = savePath_image;
                        cacheFile.Save_PackAge_Path = savePath_package;
                        cacheFile.DownFinish = "true";
                        cacheFile.HaveErr = "false";
                        if (updata)
                        {
                            opt.Base_UpData_To_Catch<Cache_FileModel>(cacheFile);
                        }
                        else
                        {
                            opt.Base_Insert_To_Catch<Cache_FileModel>(cacheFile);
                        }
                    }
                    else
                    {
                        // Files must be fetched: a new row is inserted as pending, or an existing
                        // row is reset to pending under its Id.
                        if (fileModel == null)
                        {
                            opt.Base_Insert_To_Catch<Cache_FileModel>(cacheFile);
                        }
                        else
                        {
                            // A row that is already pending (DownFinish "false" and HaveErr
                            // "false") is left as is; e.g. a finished row ("true", "false") or an
                            // errored one ("true", "true") is reset.
                            if (fileModel.DownFinish != "false" || fileModel.HaveErr != "false")
                            {
                                cacheFile.Id = fileModel.Id;
                                opt.Base_UpData_To_Catch<Cache_FileModel>(cacheFile);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Registers only a package: the image URL is cleared so only the package path is checked.
        /// Any exception is swallowed, so the caller gets no signal and the callback may never run.
        /// </summary>
        public static void AddDTToDB_PackOrImage(Cache_FileModel cacheFile, Action<Cache_FileModel> action)
        {
            try
            {
                cacheFile.ImgPath_Url = "";
                AddImageOrPackFile(cacheFile, action);
            }
            catch (Exception ee)
            {
            }
        }
        /// <summary>
        /// Registers only an image; the Pno is the URL's file name without extension, e.g.
        /// ".../p7.png" gives "p7", and the empty package URL skips every package step.
        /// </summary>
        public static void AddDTToDB_Image(string url, Action<Cache_FileModel> action)
        {
            try
            {
                AddImageOrPackFile(new Cache_FileModel { Pno = Path.GetFileNameWithoutExtension(url), ImgPath_Url = url, PackAge_Url = "" }, action);
            }
            catch (Exception ee)
            {
            }
        }
        /// <summary>
        /// 快速下载模型
        /// </summary>
        /// <param name="pno"></param>
        /// <param name="url"></param>
        /// <param name="jindu"></param>
        /// <param name="finish"></param>
        /// <returns></returns>
        public static bool Fast_DownFile_Cxp(string pno, string url, Action<double> jindu = null, Action<Cache_FileModel> finish = null, string md5 = "")
        {
            // Downloads at once on the caller's thread, without Use_Cache or the pending queue;
            // the finish callback is registered so that DownLoadCxb_Fast calls it after writing
            // the row.
            Cache_FileModel fm = new Cache_FileModel();
            Init_FileModel(ref fm);
            fm.Pno = pno;
            fm.Md5 = md5;
            fm.PackAge_Url = url;
            if (finish != null)
            {
                AddAction(pno, finish);
            }
            return DownLoadCxb_Fast(fm, jindu);
        }
        /// <summary>
        /// 添加图片资源 或者包资源到数据库
        /// </summary>
        /// <param name="cacheFile"></param>
        /// <param name="action"></param>
        private static void AddImageOrPackFile(Cache_FileModel cacheFile, Action<Cache_FileModel> action)
        {
            // Like AddDTToDB but treats the package and the image separately, so either URL may be
            // empty, and it also registers the completion callback.
            if (Use_Cache)
            {
                OptionCatch opt = SmartCache.GetCacheOption();
                if (opt != null)
                {
                    Cache_FileModel fileModel = GetFileModel(cacheFile.Pno);
                    Init_FileModel(ref cacheFile);
                    bool forcRedown = false;
                    #region 包资源
                    string savePath_package = "";
                    if (!string.IsNullOrEmpty(cacheFile.PackAge_Url))
                    {
                        string extension = Path.GetExtension(cacheFile.PackAge_Url);
                        string fileName_Package = cacheFile.Pno + extension;

                        savePath_package = Cache_Path + @"Package\" + fileName_Package;
                        // TestMd5 returns false when no MD5 is given, so here a package without an
                        // MD5 is fetched again even if the file exists.
                        if (!TestMd5(savePath_package, cacheFile.Md5))
                        {
                            forcRedown = true;
                        }
                    }
                    #endregion
                    #region 图片资源
                    var savePath_image = "";
                    if (!string.IsNullOrEmpty(cacheFile.ImgPath_Url))
                    {
                        string fileName_Image = Path.GetFileName(cacheFile.ImgPath_Url);
                        savePath_image = Cache_Path + @"Image\" + fileName_Image;
                        bool have_image = TestHaveFile(savePath_image);
                        // A missing image also forces a download; the check only matters when the
                        // package did not already force one.
                        if ((!forcRedown) && (have_image == false))
                        {
                            forcRedown = true;
                        }
                    }
                    #endregion
                    // When everything is already on disk, a row is written only if none exists,
                    // and the callback is invoked at once with the cached paths, as a finished
                    // download would.
                    if (!forcRedown)
                    {
                        cacheFile.Save_Image_Path = savePath_image;
                        cacheFile.Save_PackAge_Path = savePath_package;
                        cacheFile.DownFinish = "true";
                        cacheFile.HaveErr = "false";
                        // An existing row is not rewritten here even if it was marked as errored.
                        if (fileModel == null)
                        {
                            opt.Base_Insert_To_Catch<Cache_FileModel>(cacheFile);
                        }
                        // Registering and then invoking runs the callback at once on this thread
                        // and removes it from the table.
                        SmartDownFile.AddAction(cacheFile.Pno, action);
                        SmartDownFile.InvokeAction(cacheFile.Pno, cacheFile);
                    }
                    else
                    {
                        if (fileModel == null)
                        {
                            opt.Base_Insert_To_Catch<Cache_FileModel>(cacheFile);
                            // A queued download's callback fires later from DownLoadData on the
                            // background loop.
                            SmartDownFile.AddAction(cacheFile.Pno, action);
                        }
                        else
                        {
                            // For a row that is already pending, neither an update nor this call's
                            // callback is registered; a callback registered earlier for the same
                            // Pno stays in place.
                            if (fileModel.DownFinish != "false" || fileModel.HaveErr != "false")
                            {
                                cacheFile.Id = fileModel.Id;
                                opt.Base_UpData_To_Catch<Cache_FileModel>(cacheFile);
                                SmartDownFile.AddAction(cacheFile.Pno, action);
                            }
                        }
                    }
                }
            }
        }
        #region 自动下载
        /// <summary>
        /// 添加资源下载完成的回调
        /// </summary>
        /// <param name="id"></param>
        /// <param name="action"></param>
        public static void AddAction(string id, Action<Cache_FileModel> action)
        {
            // An empty id or a null action is ignored; an id that is already present has its
            // callback replaced rather than added twice.
            if (!string.IsNullOrEmpty(id) && action != null)
            {
                if (_actions.TryGetValue(id, out var value))
                {
                    _actions[id] = action;
                }
                else
                {
                    _actions.Add(id, action);
                }
            }
        }
        /// <summary>
        /// 移除回调
        /// </summary>
        /// <param name="id"></param>
        public static void RemoveAction(string id)
        {
            if (_actions.TryGetValue(id, out var value))
            {
                _actions.Remove(id);
            }
        }
        /// <summary>
        /// 执行回调
        /// </summary>
        /// <param name="id"></param>
        /// <param name="cache_File"></param>
        public static void InvokeAction(string id, Cache_FileModel cache_File)
        {
            // Callbacks are one-shot: after running, the entry is removed. If the callback throws,
            // RemoveAction is skipped and the exception reaches the caller.
            if (_actions.TryGetValue(id, out var value))
            {
                if (value != null)
                {
                    value(cache_File);
                }
                RemoveAction(id);
            }
        }
        /// <summary>
        /// 判断文件是否存在
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static bool TestHaveFile(string filePath)
        {
            // False for a null, empty or whitespace path as well as for a file that does not
            // exist.
            bool r = false;
            if ((!string.IsNullOrWhiteSpace(filePath)) && File.Exists(filePath))
            {
                r = true;
            }
            return r;
        }
        /// <summary>
        /// 判断文件是否存在且MD5一致
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static bool TestMd5(string filePath, string md5)
        {
            // False when the MD5 is null or whitespace or the file is missing; otherwise the hash
            // from GetMD5HashFromFile must equal it with ordinal string equality, so the letter
            // case must match.
            bool r = false;
            if ((!string.IsNullOrWhiteSpace(md5)) && TestHaveFile(filePath))
            {
                string md5_ = SmartCache.GetMD5HashFromFile(filePath);
                if (md5_ == md5)
                {
                    r = true;
                }
            }
            return r;
        }
        /// <summary>
        /// 判断路径是否位于指定文件夹内
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="folder"></param>
        /// <returns></returns>
        private static bool IsInFolder(string filePath, string folder)
        {
            // Both paths are resolved to full paths and compared case-insensitively; e.g. base
            // "C:\app\_Cache\Package\" accepts "C:\app\_Cache\Package\A1.grp". The trailing
            // separator keeps a sibling such as "PackageOld\x" from matching, and any path error
            // gives false, so the download counts as failed.
            try
            {
                string fullPath = Path.GetFullPath(filePath);
                string basePath = Path.GetFullPath(folder);
                if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    basePath += Path.DirectorySeparatorChar;
                }
                return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Holds the source for the current loop so that StartEnd_Task(false) can cancel and
        /// dispose it.
        /// </summary>
        private static CancellationTokenSource tokenSource = null;
        /// <summary>
        /// Set when the loop is started, and cleared on stop or when the loop runs out of pending
        /// rows.
        /// </summary>
        public static bool NoeIsStart = false;
        /// <summary>
        /// The last loop task; StartSmartDown starts a new one only when this is null or has
        /// finished, been canceled or faulted.
        /// </summary>
        public static Task task = null;
        /// <summary>
        /// 启动&结束 任务
        /// </summary>
        public static void StartEnd_Task(bool isstart)
        {
            // Starts the background loop if it is not flagged as running, or cancels the stored
            // token source when asked to stop.
            if (Use_Cache)
            {
                if (isstart)
                {
                    if (!NoeIsStart)
                    {
                        //需要启动
                        CancellationTokenSource tokenSource = new CancellationTokenSource();
                        // The new source is passed to StartSmartDown first and stored in the field
                        // afterwards.
                        StartSmartDown(tokenSource);
                        NoeIsStart = true;
                        SmartDownFile.tokenSource = tokenSource;
                    }
                }
                else
                {
                    if (NoeIsStart)
                    {
                        if (tokenSource != null)
                        {
                            // The token is only given to Task.Factory.StartNew and the loop body
                            // does not read it, so cancelling stops a task that has not begun but
                            // not a pass already running.
                            tokenSource.Cancel();
                            tokenSource.Dispose();
                            NoeIsStart = false;
                        }
                    }
                }
            }
        }
        public static void StartSmartDown(CancellationTokenSource tokenSource)
        {
            if (Use_Cache)
            {
                // While an earlier loop task is still running or waiting, no new one is started,
                // though StartEnd_Task still sets NoeIsStart.
                if ((task == null) || task.Status == TaskStatus.RanToCompletion || task.Status == TaskStatus.Canceled || task.Status == TaskStatus.Faulted)
                {
                    CancellationToken token = tokenSource.Token;
                    task = Task.Factory.StartNew(delegate
                    {
                        OptionCatch opt = SmartCache.GetCacheOption();
                        if (opt != null)
                        {
                            bool goFor = true;
                            try
                            {
                                while (goFor)
                                {
                                    // Each pass takes the three oldest pending rows by id; e.g.
                                    // with 7 pending rows the passes handle 3, 3 and 1, and an
                                    // empty result ends the loop. Errored rows never match, so
                                    // they are not retried here.
                                    var sql = $@" and DownFinish='false' and HaveErr='false' order by id asc  Limit 3 Offset 0 ";
                                    var pList = opt.Base_Select_Catch<Cache_FileModel>(sql).OrderBy(x => x.Id).ToList();
                                    if (pList.Count > 0)
                                    {
                                        List<Task> tasks = new List<Task>();
                                        foreach (var dtM in pList)
                                        {
                                            // Rows are downloaded one after another on this
                                            // background thread; each DownLoadData call writes its
                                            // row back with DownFinish "true".
                                            DownLoadData(dtM);
                                        }
                                        Task.WaitAll(tasks.ToArray());
                                    }
                                    else
                                    {
                                        goFor = false;
                                    }
                                }
                            }
                            catch (Exception ee)
                            {
                            }
                        }
                        // Reached both when the table is drained and after an exception ends the
                        // loop, so a later StartEnd_Task(true) can start again.
                        NoeIsStart = false;
                    }, token);
                }
            }
        }
        /// <summary>
        /// 删除未下载的模型 
        /// </summary>
        public static void ClearNotDown()
        {
            // Stops the loop first, then deletes every row with DownFinish "false", pending or
            // errored; files already on disk are not touched.
            if (Use_Cache)
            {
                StartEnd_Task(false);
                var opt = SmartCache.GetCacheOption();
                if (opt != null)
                {
                    opt.Base_Delete_To_Catch<Cache_FileModel>(" and DownFinish='false' ");
                }
            }
        }
        #endregion

        #region 下载文件+解析
        /// <summary>
        /// 快速下载模型
        /// </summary>
        /// <param name="down"></param>
        /// <param name="jindu"></param>
        /// <returns></returns>
        public static bool DownLoadCxb_Fast(Cache_FileModel down, Action<Double> jindu)
        {
            // Both flags start true, so a model with an empty package or image URL counts that
            // part as successful.
            bool okPackage = true;
            bool okImg = true;
            #region 下载包文件
            //包文件下载路径
            var fileSavePath_Package = "";
            if (!string.IsNullOrEmpty(down.PackAge_Url))
            {
                var extension = Path.GetExtension(down.PackAge_Url);
                var fileName_Package = down.Pno + extension;
                //包文件的下载路径
                fileSavePath_Package = SmartDownFile.Cache_Path + @"Package\" + fileName_Package;
                //下载包文件
                okPackage = IsInFolder(fileSavePath_Package, SmartDownFile.Cache_Path + @"Package\") && DownloadFile_Fast(fileSavePath_Package, down.PackAge_Url, down.Md5, jindu);
                //如果是新文件的格式 就下载新文件的资源
                if (extension.Contains(".grp"))
                {
                    // The parts of a group are fetched only after the group file itself has
                    // downloaded or matched its MD5.
                    if (okPackage)
                    {
                        okPackage = SaveGrpFile(fileSavePath_Package);
                    }
                }
            }
            #endregion
            #region 下载图片文件
            //图片下载路径
            var fileSavePath_Image = "";
            //下载图片
            if (!string.IsNullOrEmpty(down.ImgPath_Url))
            {
                var fileName_Image = Path.GetFileName(down.ImgPath_Url);
                fileSavePath_Image = SmartDownFile.Cache_Path + @"Image\" + fileName_Image;
                okImg = IsInFolder(fileSavePath_Image, SmartDownFile.Cache_Path + @"Image\") && DownloadFile_Fast(fileSavePath_Image, down.ImgPath_Url);
            }
            #endregion
            #region 数据库入库
            // DownFinish is set to "true" whatever the outcome; HaveErr carries success or
            // failure, and the save paths are filled only on success.
            down.DownFinish = "true";

            bool r = false;
            if (okPackage && okImg)
            {
                r = true;
                down.HaveErr = "false";
                down.Save_Image_Path = fileSavePath_Image;
                down.Save_PackAge_Path = fileSavePath_Package;
            }
            else
            {
                r = false;
                down.HaveErr = "true";
            }
            var opt = SmartCache.GetCacheOption();
            if (opt != null)
            {
                // The row is found by Pno and its Id is copied so that the update overwrites it
                // instead of adding another.
                Cache_FileModel fileModel = SmartDownFile.GetFileModel(down.Pno);
                if (fileModel != null)
                {
                    //有资源 直接覆盖更新
                    down.Id = fileModel.Id;
                    opt.Base_UpData_To_Catch<Cache_FileModel>(down);
                }
                else
                {
                    //没资源 直接新建吧
                    opt.Base_Insert_To_Catch<Cache_FileModel>(down);
                }
                // The callback runs after the row is written, on the caller's thread, with the
                // model carrying the paths or the error flag.
                SmartDownFile.InvokeAction(down.Pno, down);
            }
            #endregion
            return r;
        }
        /// <summary>
        /// 下载数据
        /// </summary>
        /// <param name="down"></param>
        public static bool DownLoadData(Cache_FileModel down)
        {
            // Same steps as DownLoadCxb_Fast but with the throttled DownloadFile; the background
            // loop calls it with a model read from the table, so its Id is already set.
            bool okPackage = true;
            bool okImg = true;
            #region 下载包文件
            //包文件下载路径
            var fileSavePath_Package = "";
            if (!string.IsNullOrEmpty(down.PackAge_Url))
            {
                var extension = Path.GetExtension(down.PackAge_Url);
                var fileName_Package = down.Pno + extension;
                //包文件的下载路径
                fileSavePath_Package = SmartDownFile.Cache_Path + @"Package\" + fileName_Package;
                //下载包文件
                okPackage = IsInFolder(fileSavePath_Package, SmartDownFile.Cache_Path + @"Package\") && DownloadFile(fileSavePath_Package, down.PackAge_Url, down.Md5);
                //如果是新文件的格式 就下载新文件的资源
                if (extension.Contains(".grp"))
                {
                    if (okPackage)
                    {
                        okPackage = SaveGrpFile(fileSavePath_Package);
                    }
                }
            }
            #endregion
            #region 下载图片文件
            //图片下载路径
            var fileSavePath_Image = "";
            //下载图片
            if (!string.IsNullOrEmpty(down.ImgPath_Url))
            {
                var fileName_Image = Path.GetFileName(down.ImgPath_Url);
                fileSavePath_Image = SmartDownFile.Cache_Path + @"Image\" + fileName_Image;
                okImg = IsInFolder(fileSavePath_Image, SmartDownFile.Cache_Path + @"Image\") && DownloadFile(fileSavePath_Image, down.ImgPath_Url);
            }
            #endregion
            #region 数据库入库
            down.DownFinish = "true";

            bool r = false;
            if (okPackage && okImg)
            {
                r = true;
                down.HaveErr = "false";
                down.Save_Image_Path = fileSavePath_Image;
                down.Save_PackAge_Path = fileSavePath_Package;
            }
            else
            {
                r = false;
                down.HaveErr = "true";
            }
            var opt = SmartCache.GetCacheOption();
            if (opt != null)
            {
                Cache_FileModel fileModel = SmartDownFile.GetFileModel(down.Pno);
                if (fileModel != null)
                {
                    //有资源 直接覆盖更新
                    opt.Base_UpData_To_Catch<Cache_FileModel>(down);
                }
                else
                {
                    //没资源 直接新建吧
                    opt.Base_Insert_To_Catch<Cache_FileModel>(down);
                }
                // Runs and removes the callback that the registration methods stored for this Pno.
                SmartDownFile.InvokeAction(down.Pno, down);
            }
            #endregion
            return r;
        }
        /// <summary>
        /// Parses the group file and fetches each listed part into the Package folder, named after
        /// its URL's file name; parts already present are skipped with no MD5 check. It stops at
        /// the first failed part, and a group with no missing parts gives true.
        /// </summary>
        public static bool SaveGrpFile(string grpPath)
        {
            bool r = true;
            // A group file that fails to parse is reported as a failure.
            var g = XMLConvertFromFile<group>(grpPath);
            if (g == null)
            {
                return false;
            }
            List<GropAttri> gList = g.objectList;
            foreach (GropAttri part in gList)
            {
                //组成零件的文件路径
                var url = part.urlpath;
                //组成零件的文件的文件名
                var fileName_g = Path.GetFileName(url);
                //组成零件的文件在本地的路径
                var savePath_g = SmartDownFile.Cache_Path + @"Package\" + fileName_g;
                // Parts are stored flat by file name, so two parts whose URLs end in the same file
                // name share one local file.
                if (!File.Exists(savePath_g))
                {
                    r = IsInFolder(savePath_g, SmartDownFile.Cache_Path + @"Package\") && SmartDownFile.DownloadFile(savePath_g, url);
                    if (!r)
                    {
                        //下载失败就会退出 不再继续尝试下载
                        break;
                    }
                }
            }
            return r;
        }
        /// <summary>
        /// Returns the first row whose Pno matches, or null when there is none or no cache option.
        /// Single quotes are doubled for the SQL literal, e.g. "a'b" becomes "a''b", and a null Pno
        /// is searched as an empty string.
        /// </summary>
        public static Cache_FileModel GetFileModel(string pno)
        {
            Cache_FileModel cacheFile = null;
            var opt = SmartCache.GetCacheOption();
            if (opt != null)
            {
                string sql = string.Format(" and Pno='{0}' ", (pno ?? "").Replace("'", "''"));
                cacheFile = opt.Base_Select_Catch<Cache_FileModel>(sql).FirstOrDefault();
            }
            return cacheFile;
        }
        /// <summary>
        /// 检索图片是否已经缓存
        /// </summary>
        /// <param name="pno"></param>
        /// <returns></returns>
        public static string GetFileModel_ImagePath(string pno)
        {
            // Returns the image path only when the row finished without error and the file still
            // exists on disk; otherwise null.
            string imgPath = null;
            var mod = SmartDownFile.GetFileModel(pno);
            if (mod != null)
            {
                if (mod.DownFinish == "true" && mod.HaveErr == "false" && (!string.IsNullOrEmpty(mod.Save_Image_Path)) && File.Exists(mod.Save_Image_Path))
                {
                    imgPath = mod.Save_Image_Path;
                }
            }
            return imgPath;
        }
        /// <summary>
        /// 检索包资源是否已经缓存
        /// </summary>
        /// <param name="pno"></param>
        /// <returns></returns>
        public static Cache_FileModel GetFileModel_Package(string pno)
        {
            // Returns the whole row when its package finished without error and still exists, and
            // increments its UseCount in the table on each such lookup, e.g. "4" becomes "5". A
            // UseCount that does not parse is left unwritten but the row is still returned.
            Cache_FileModel imgPath = null;
            var mod = SmartDownFile.GetFileModel(pno);
            if (mod != null)
            {
                if (mod.DownFinish == "true" && mod.HaveErr == "false")
                {
                    var filePath = mod.Save_PackAge_Path;
                    if ((!string.IsNullOrWhiteSpace(filePath)) && File.Exists(filePath))
                    {
                        var opt = SmartCache.GetCacheOption();
                        int useCount = 0;
                        if (int.TryParse(mod.UseCount, out useCount))
                        {
                            useCount++;
                            mod.UseCount = useCount.ToString();
                            opt.Base_UpData_To_Catch<Cache_FileModel>(mod);
                        }
                        imgPath = mod;
                    }
                }
            }
            return imgPath;
        }

        /// <summary>
        /// True only when the group file exists, parses, and every listed part is present in the
        /// Package folder; an empty part list gives true. Any exception, including the null result
        /// of a failed parse, gives false.
        /// </summary>
        public static bool TestGrpFile(string path)
        {
            bool r = false;
            try
            {
                if (File.Exists(path))
                {
                    var g = XMLConvertFromFile<group>(path);
                    List<GropAttri> gList = g.objectList;
                    r = true;
                    foreach (GropAttri part in gList)
                    {
                        var url = part.urlpath;
                        var fileName_g = Path.GetFileName(url);
                        var savePath_g = Cache_Path + @"Package\" + fileName_g;
                        if (!File.Exists(savePath_g))
                        {
                            r = false;
                            if (!r)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ee)
            {

            }
            return r;
        }
        //key=零件名称 (MonoMaterial)无后缀 -- Value=零件路径
        /// <summary>
        /// 验证value中的文件是否下载好
        /// </summary>
        /// <param name="path"></param>
        public static Dictionary<string, string> TestGrpFile(string path, out bool haveAllFile)
        {
            // Maps each part's model file name without extension to its local path, e.g. modelfile
            // "Seat.fbx" with a URL ending in "seat_01.fbx" gives "Seat" to
            // _Cache\Package\seat_01.fbx. The first part wins for a repeated name. At the first
            // missing file, haveAllFile becomes false and the map keeps only the parts before it.
            // Exceptions are not caught here.
            haveAllFile = false;
            Dictionary<string, string> qqkeyValueDic = new Dictionary<string, string>();
            if (File.Exists(path))
            {
                var g = XMLConvertFromFile<group>(path);
                List<GropAttri> gList = g.objectList;
                haveAllFile = true;
                foreach (GropAttri part in gList)
                {
                    var modelfile = Path.GetFileNameWithoutExtension(part.modelfile);//(MonoMaterial)无后缀
                    if (!qqkeyValueDic.ContainsKey(modelfile))
                    {
                        var url = part.urlpath;
                        var fileName_g = Path.GetFileName(url);
                        var savePath_g = Cache_Path + @"Package\" + fileName_g;
                        if (!File.Exists(savePath_g))
                        {
                            haveAllFile = false;
                            if (!haveAllFile)
                            {
                                break;
                            }
                        }
                        qqkeyValueDic.Add(modelfile, savePath_g);
                    }
                }
            }
            return qqkeyValueDic;
        }
        #region 下载文件
        /// <summary>
        /// Returns true at once when an MD5 is given and the existing file matches it; otherwise it
        /// downloads into a temp file, throttled to Down_Speed, and moves that file into place.
        /// </summary>
        public static bool DownloadFile(string SavePath, string WebUrl, string md5 = "")
        {
            var ok = false;
            if ((!string.IsNullOrEmpty(md5)) && File.Exists(SavePath))
            {
                string _md5 = SmartCache.GetMD5HashFromFile(SavePath);
                if (_md5 == md5)
                {
                    ok = true;
                    return ok;
                }
            }
            //创建缓存文件夹
            string fileSaveFolder = Path.GetDirectoryName(SavePath);
            if (!Directory.Exists(fileSaveFolder))
            {
                Directory.CreateDirectory(fileSaveFolder);
            }
            //创建下载缓存路径
            string _tempPhase = fileSaveFolder + "\\" + "_TempFile";
            if (!Directory.Exists(_tempPhase))
            {
                Directory.CreateDirectory(_tempPhase);
            }
            string ___TempFilePath = _tempPhase + "\\" + Path.GetFileName(SavePath);
            try
            {
                //下载文件
                var request = (HttpWebRequest)WebRequest.Create(WebUrl);
                // 3600000 milliseconds, that is one hour.
                request.Timeout = 3600000;
                var response = (HttpWebResponse)request.GetResponse();
                using (var httpStream = response.GetResponseStream())
                {
                    // FileMode.Create truncates any leftover temp file before writing.
                    using (Stream stream = new FileStream(___TempFilePath, FileMode.Create))
                    {
                        long downByteLength = 0;
                        byte[] buffer = new byte[1024];
                        int bytesRead = httpStream.Read(buffer, 0, buffer.Length);
                        DateTime startTime = System.DateTime.Now;
                        TimeSpan usedtime = new TimeSpan();
                        int dataLength = Down_Speed * 1024;//限速 千字节
                        while (bytesRead > 0)
                        {
                            downByteLength = bytesRead + downByteLength;
                            stream.Write(buffer, 0, bytesRead);
                            bytesRead = httpStream.Read(buffer, 0, buffer.Length);
                            //限速代码
                            usedtime = System.DateTime.Now.Subtract(startTime);
                            // Allowed bytes grow with elapsed time; e.g. at 512000 B/s after 2 s
                            // the limit is 1024000. If 3072000 bytes are done, the target time is
                            // 3072000 / 512000 = 6 s (long division, so truncated to whole
                            // seconds), and the remaining 4 s is slept. Gaps of one second or less
                            // are not slept.
                            var allowedBytes = usedtime.TotalSeconds * dataLength;
                            if (downByteLength > allowedBytes)//大于已经限速的时候执行限速等待
                            {
                                var ddtime = TimeSpan.FromSeconds(downByteLength / dataLength);
                                //还需要睡不少于1s 就睡
                                var soleTime = ddtime.Subtract(usedtime);
                                if (soleTime.TotalSeconds > (1))
                                {
                                    Thread.Sleep(soleTime);
                                }
                            }
                        }
                    }
                }
                response.Close();
                request.Abort();

                // File.Move does not overwrite, so the old target is deleted first; File.Delete
                // does not throw when that file is absent.
                File.Delete(SavePath);
                File.Move(___TempFilePath, SavePath);
                ok = true;
            }
            catch (Exception ee)
            {
                // On a failure the partial temp file is removed and false is returned.
                File.Delete(___TempFilePath);
                ok = false;
            }
            return ok;
        }
        /// <summary>
        /// Same download and temp-file handling as DownloadFile but without throttling; JinDu, when
        /// given, is called after each 1024-byte chunk.
        /// </summary>
        public static bool DownloadFile_Fast(string SavePath, string WebUrl, string md5 = "", Action<Double> JinDu = null)
        {
            var ok = false;
            if ((!string.IsNullOrEmpty(md5)) && File.Exists(SavePath))
            {
                string _md5 = SmartCache.GetMD5HashFromFile(SavePath);
                if (_md5 == md5)
                {
                    ok = true;
                    return ok;
                }
            }
            //创建缓存文件夹
            string fileSaveFolder = Path.GetDirectoryName(SavePath);
            if (!Directory.Exists(fileSaveFolder))
            {
                Directory.CreateDirectory(fileSaveFolder);
            }
            //创建下载缓存路径
            string _tempPhase = fileSaveFolder + "\\" + "_TempFile";
            if (!Directory.Exists(_tempPhase))
            {
                Directory.CreateDirectory(_tempPhase);
            }
            string ___TempFilePath = _tempPhase + "\\" + Path.GetFileName(SavePath);
            try
            {
                //下载文件
                var request = (HttpWebRequest)WebRequest.Create(WebUrl);
                request.Timeout = 3600000;
                var response = (HttpWebResponse)request.GetResponse();
                using (var httpStream = response.GetResponseStream())
                {
                    using (Stream stream = new FileStream(___TempFilePath, FileMode.Create))
                    {
                        byte[] buffer = new byte[1024];
                        int bytesRead = httpStream.Read(buffer, 0, buffer.Length);
                        long byteArrayLength = response.ContentLength;
                        long byteLength = 0;
                        while (bytesRead > 0)
                        {
                            byteLength = bytesRead + byteLength;
                            stream.Write(buffer, 0, bytesRead);
                            bytesRead = httpStream.Read(buffer, 0, buffer.Length);
                            double schedule = 0;
                            if (byteLength <= 0) { }
                            else
                            {
                                schedule = (((double)byteLength) / byteArrayLength);
                            }
                            ;
                            if (JinDu != null)
                            {
                                JinDu(0);
                            }
                        }
                    }
                }
                response.Close();
                request.Abort();

                File.Delete(SavePath);
                File.Move(___TempFilePath, SavePath);
                ok = true;
            }
            catch (Exception ee)
            {
                File.Delete(___TempFilePath);
                ok = false;
            }
            return ok;
        }
        #endregion
        /// <summary>
        /// 初始化默认值
        /// </summary>
        /// <param name="cachefile"></param>
        public static void Init_FileModel(ref Cache_FileModel cachefile)
        {
            // Flags are the strings "true" and "false" because the queue's SQL filters compare
            // them as text; CreateTime uses the current culture's date format.
            cachefile.CreateTime = System.DateTime.Now.ToString();
            cachefile.DownFinish = "false";
            cachefile.HaveErr = "false";
            cachefile.UseCount = "0";
            cachefile.Save_Image_Path = "";
            cachefile.Save_PackAge_Path = "";
        }
        #endregion
        #region 解析Grp文件
        /// <summary>
        /// 从XML文件反序列化到对象
        /// </summary>
        /// <param name="path">XML文件路径</param>
        /// <returns></returns>
        private static T XMLConvertFromFile<T>(string path)
        {
            // Any read or parse failure returns default(T), which is null for group, so callers
            // treat null as a bad file.
            XmlSerializerFactory factory = new XmlSerializerFactory();
            XmlSerializer serializer = factory.CreateSerializer(typeof(T));
            try
            {
                using (FileStream fs = File.OpenRead(path))
                {
                    object objResult = serializer.Deserialize(fs);
                    return objResult != null ? (T)objResult : default(T);
                }
            }
            catch (Exception xe)
            {
                StringBuilder strMsg = new StringBuilder();
                strMsg.AppendLine(xe.Message);
                strMsg.AppendLine();
                strMsg.AppendFormat("{0}", path);
                strMsg.AppendLine();
                strMsg.AppendFormat("{0}", AppDomain.CurrentDomain.BaseDirectory);
            }
            return default(T);
        }
        #endregion
    }

    /// <summary>
    /// 组类型模型
    /// </summary>
    public class group
    {
        /// <summary>
        /// Maps the root element of a group file, which XmlSerializer names after the class,
        /// "group"; every simple value is read as a string attribute.
        /// </summary>
        [XmlAttribute]
        public string groupname { get; set; }

        [XmlAttribute]
        public string mainobj { get; set; }

        [XmlAttribute]
        public string objcount { get; set; }

        [XmlAttribute]
        public string info { get; set; }

        [XmlAttribute]
        public string position { get; set; }

        /// <summary>
        /// With no wrapper element, each repeated &lt;object&gt; child directly under the root
        /// becomes one GropAttri.
        /// </summary>
        [XmlElement("object")]
        public List<GropAttri> objectList { get; set; }
    }

    /// <summary>
    /// 组成零件的属性 不包含组装零件的属性
    /// </summary>
    public class GropAttri
    {
        /// <summary>
        /// Describes one part of a group; this file reads only modelfile and urlpath, and the other
        /// attributes are only deserialized.
        /// </summary>
        [XmlAttribute]
        public string id { get; set; }

        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string pid3D { get; set; }

        /// <summary>
        /// Its file name without extension is the key in the map built by the second TestGrpFile
        /// overload.
        /// </summary>
        [XmlAttribute]
        public string modelfile { get; set; }

        [XmlAttribute]
        public string width { get; set; }

        [XmlAttribute]
        public string length { get; set; }

        [XmlAttribute]
        public string height { get; set; }

        [XmlAttribute]
        public string position { get; set; }

        [XmlAttribute]
        public string rotation { get; set; }

        /// <summary>
        /// The part's download URL; its file name alone decides the local path under Package\.
        /// </summary>
        [XmlAttribute]
        public string urlpath { get; set; }

        [XmlAttribute]
        public string info { get; set; }

        [XmlAttribute]
        public string matdata { get; set; }
    }
}
