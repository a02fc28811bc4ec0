/*
 * Represents one download from a URL to a local path, with start, progress and completion
 * callbacks and public status fields that callers can poll. Each constructor decides at once
 * whether to download. The first checks whether the file exists and honours a force flag, and the
 * second checks existence and an optional MD5 match. DownLoad runs DownloadFile on a background
 * delegate. When that returns, it refreshes HaveFile, sets DownFinish and reports success as the
 * inverse of HaveErr. DownloadFile streams into a _TempFile subfolder beside the target and
 * replaces the target only after the whole body is written, so a transfer that throws part-way
 * leaves the previous file in place.
 */
using System;
using System.Net;
using System.IO;
using System.Threading;

namespace NorvaLin
{
    /// <summary>
    /// 下载任务。下载网址，存放位置
    /// </summary>
    public class N_DownLoadFile
    {
        /// <summary>
        /// 下载网址
        /// </summary>
        public string DownFileURL = "";
        /// <summary>
        /// 存放位置
        /// </summary>
        public string LocalFilePath = "";
        /// <summary>
        /// 完成回调
        /// </summary>
        Action<bool> FinishAction = null;
        /// <summary>
        /// 进度回调
        /// </summary>
        Action<double> ProgressAction = null;
        /// <summary>
        /// 开始回调
        /// </summary>
        Action StartAction = null;
        /// <summary>
        /// 下载进度值
        /// </summary>
        public double ProgressValue = 0;
        /// <summary>
        /// 是否下载完成
        /// </summary>
        public bool DownFinish = false;
        /// <summary>
        /// 是否有文件
        /// </summary>
        public bool HaveFile = false;
        /// <summary>
        /// 是否有错误
        /// </summary>
        public bool HaveErr = false;
        /// <summary>
        /// 等待时间
        /// </summary>
        public int WaitTime = 0;

        /// <summary>
        /// 构建下载任务
        /// </summary>
        /// <param name="url">下载网址</param>
        /// <param name="localPath">存放位置</param>
        /// <param name="finish">下载完成回调，参数为是否成功</param>
        public N_DownLoadFile(string url, string localPath, Action<bool> finish, bool ReDownFile)
        {
            // The callbacks and paths are stored first because both branches below use them at
            // once: DownLoad reads them on its worker thread, and the else branch calls
            // FinishAction synchronously.
            FinishAction = finish;
            DownFileURL = url;
            LocalFilePath = localPath;
            // A download starts when the target file is missing or ReDownFile forces it; otherwise
            // the task counts as finished straight away.
            if (!TestHaveFile() || ReDownFile)
            {
                DownLoad();
            }
            else
            {
                // With the file already present, completion is reported on the caller's thread
                // before the constructor returns, so the callback runs before SmartDownload adds
                // the task to its list.
                DownFinish = true;
                if (FinishAction != null)
                    FinishAction(true);
            }
        }

        /// <summary>
        /// 构建下载任务（开始回调/结束回调/进度回调）
        /// </summary>
        /// <param name="url">下载网址</param>
        /// <param name="localPath">存放位置</param>
        /// <param name="start">开始回调</param>
        /// <param name="end">结束回调</param>
        /// <param name="prog">进度回调</param>
        /// <param name="Md5">MD5效验</param>
        public N_DownLoadFile(string url, string localPath, Action start, Action<bool> end, Action<double> prog, string Md5)
        {
            DownFileURL = url;
            LocalFilePath = localPath;

            StartAction = start;
            FinishAction = end;
            ProgressAction = prog;
            // A present file whose hash differs from a non-empty Md5 is deleted, so the check
            // below sees it as missing and downloads it again; an empty Md5 skips the hash test.
            if (TestHaveFile() && Md5 != "" && !TestMd5(Md5))
            {
                File.Delete(LocalFilePath);
            }
            // When the file is present and kept, no download starts and none of the callbacks
            // fire, so DownFinish stays false.
            if (!TestHaveFile())
            {
                DownLoad();
            }
        }

        /// <summary>
        /// Replaces all three callbacks, null included. A running download reads these fields each
        /// time it reports, so later progress and completion go to the new callbacks.
        /// </summary>
        public void UpTask(Action start, Action<bool> end, Action<double> prog)
        {
            StartAction = start;
            FinishAction = end;
            ProgressAction = prog;
        }
        /// <summary>
        /// 设置进度值
        /// </summary>
        /// <param name="val"></param>
        public void SetProgressValue(double val)
        {
            // The value is stored before the listener is notified, so a poller of ProgressValue
            // sees the same number; during a download this runs on the worker thread.
            ProgressValue = val;
            if (ProgressAction != null)
                ProgressAction(val);
        }
        /// <summary>
        /// 开始下载
        /// </summary>
        public void DownLoad()
        {
            // BeginInvoke runs DownloadFile on a thread-pool thread and returns at once. The
            // completion lambda runs on that worker after DownloadFile returns, so FinishAction is
            // raised off the caller's thread.
            new Action(() =>
            {
                DownloadFile(LocalFilePath, DownFileURL);
            }).BeginInvoke(ar =>
            {
                // Success is reported as !HaveErr, not from whether the file exists, so an empty
                // URL or a skipped transfer reports true whenever HaveErr is false.
                TestHaveFile();
                DownFinish = true;
                if (FinishAction != null)
                    FinishAction(!HaveErr);
            }, null);


        }
        /// <summary>
        /// 测试文件的MD5
        /// </summary>
        /// <param name="md5"></param>
        /// <returns></returns>
        public bool TestMd5(string md5)
        {
            // Returns false when the file is missing. Otherwise it compares the caller's string
            // with FileHelper.GetMD5HashFromFile using ordinal, case-sensitive equality, so both
            // must use the same text format.
            if (File.Exists(LocalFilePath))
            {
                var m = WPF3D.Helper.FileHelper.GetMD5HashFromFile(LocalFilePath);
                if (md5 == m)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// 测试文件是否存在
        /// </summary>
        /// <returns></returns>
        public bool TestHaveFile()
        {
            // Besides returning the answer, it updates the public HaveFile field, which the
            // constructors and the completion step rely on.
            if (File.Exists(LocalFilePath))
            {
                HaveFile = true;
                return true;
            }
            HaveFile = false;
            return false;
        }

        /// <summary>
        /// Treats the local file as current when its size equals the Content-Length the server
        /// reports for a GET on DownFileURL; the response is closed without reading the body. An
        /// unknown length (-1) never matches a file size, and any exception gives false.
        /// </summary>
        public bool TestSameFile()
        {
            try
            {
                if (File.Exists(LocalFilePath))
                {
                    HttpWebRequest Myrq = (HttpWebRequest)WebRequest.Create(DownFileURL);
                    HttpWebResponse myrp = (HttpWebResponse)Myrq.GetResponse();
                    long totalBytes = myrp.ContentLength;
                    if (myrp != null)
                    {
                        myrp.Close();
                    }
                    if (Myrq != null)
                    {
                        Myrq.Abort();
                    }
                    FileInfo f = new FileInfo(LocalFilePath);
                    if (totalBytes == f.Length)
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {

            }
            return false;
        }
        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="strLocalFilePath">下载保存路径</param>
        private void DownloadFile(string strLocalFilePath, string URL)
        {
            try
            {
                // An empty URL returns before StartAction and before HaveErr is reset, so the
                // completion callback sees whatever HaveErr an earlier run left.
                if (URL == "")
                {
                    return;
                }

                if (StartAction != null)
                    StartAction();

                //进度归零
                SetProgressValue(0);
                // HaveErr is cleared for each attempt, so a retry after a failure can report
                // success.
                HaveErr = false;
                SetProgressValue(0);
                // The target's folder and a _TempFile subfolder inside it are created on demand;
                // for example, a target of C:\data\a.bin is first written to
                // C:\data\_TempFile\a.bin.
                string newPath = Path.GetDirectoryName(strLocalFilePath);
                if (!Directory.Exists(newPath))
                {
                    Directory.CreateDirectory(newPath);
                }

                string tempPahtDir = newPath + "\\_TempFile";
                if (!Directory.Exists(tempPahtDir))
                {
                    Directory.CreateDirectory(tempPahtDir);
                }

                string tempPath = tempPahtDir + "\\" + Path.GetFileName(strLocalFilePath);
                // When the existing file already has the server's length, nothing is transferred,
                // no final 100 is sent and the method returns with HaveErr false.
                if (!TestSameFile())
                {
                    if (File.Exists(tempPath))
                    {
                        File.Delete(tempPath);
                    }
                    HttpWebRequest Myrq = (HttpWebRequest)WebRequest.Create(URL);
                    // Timeout is in milliseconds, so 3600000 allows the request up to one hour.
                    Myrq.Timeout = 3600000;
                    HttpWebResponse myrp = (HttpWebResponse)Myrq.GetResponse();
                    long totalBytes = myrp.ContentLength;

                    using (Stream st = myrp.GetResponseStream())
                    {
                        using (Stream so = new FileStream(tempPath, FileMode.Create))
                        {
                            long totalDownloadedByte = 0;
                            byte[] by = new byte[1024];
                            int osize = st.Read(by, 0, by.Length);
                            while (osize > 0)
                            {
                                // A WaitTime set by SmartDownload.WaitSomeTime pauses this loop
                                // once for that many milliseconds and is then reset, so each
                                // WaitSomeTime call delays a running download one time.
                                if (WaitTime > 0)
                                {
                                    Thread.Sleep(WaitTime);
                                    WaitTime = 0;
                                }
                                totalDownloadedByte = osize + totalDownloadedByte;
                                so.Write(by, 0, osize);
                                osize = st.Read(by, 0, by.Length);

                                // Progress is bytes written so far over Content-Length as a
                                // percentage, computed in float; for example, 262144 of 1048576
                                // bytes gives 25.
                                double value = (float)totalDownloadedByte / (float)totalBytes * 100;
                                SetProgressValue(value);
                            }
                        }
                    }

                    if (myrp != null)
                    {
                        myrp.Close();
                    }
                    if (Myrq != null)
                    {
                        Myrq.Abort();
                    }
                    // The old target is deleted only now, after the temp file is complete, and the
                    // temp file then takes its place; File.Delete does nothing when the target
                    // does not exist.
                    File.Delete(strLocalFilePath);
                    File.Move(tempPath, strLocalFilePath);
                    TestHaveFile();
                    // The final 100 goes straight to ProgressAction and bypasses SetProgressValue,
                    // so ProgressValue keeps the last computed percentage.
                    if (ProgressAction != null)
                        ProgressAction(100);
                    return;
                }
            }
            catch (Exception)
            {
                // Any failure here, whether network, file access or the move, is only recorded;
                // DownLoad's completion step turns it into FinishAction(false).
                HaveErr = true;
            }
        }
    }
}
