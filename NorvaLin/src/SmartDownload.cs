/*
 * Keeps a list of download tasks keyed by local path, so repeated requests for one target share a
 * single N_DownLoadFile instead of starting another download. WaitSomeTime throttles the
 * unfinished tasks through their WaitTime field.
 */
using System.Collections.Generic;

namespace NorvaLin
{
    public class SmartDownload
    {
        public List<N_DownLoadFile> AllFiles = new List<N_DownLoadFile>();
        public N_DownLoadFile Find_Task(string localPath)
        {
            // Matches by exact string equality, so two spellings of one path count as different
            // tasks.
            return AllFiles.Find(x => x.LocalFilePath == localPath);
        }
        public void WaitSomeTime(int time = 10)
        {
            // Only unfinished tasks get the pause; each sleeps once, for time milliseconds (10 by
            // default), at its next chunk.
            var lis = AllFiles.FindAll(x => !x.DownFinish);
            foreach (var i in lis)
            {
                i.WaitTime = time;
            }
        }
        /// <summary>
        /// 添加下载档案
        /// </summary>
        /// <param name="url">下载网址</param>
        /// <param name="localPath">存放本地路径</param>
        /// <param name="action">下载回调</param>
        /// <param name="ReDownFile">是否重新下载，默认不重新下载</param>
        public N_DownLoadFile AddFiles(string url, string localPath, System.Action<bool> action = null, bool ReDownFile = false)
        {
            // For an existing task, the new url, action and ReDownFile are ignored, unlike
            // AddFiles_TestMd5, which rebinds the callbacks.
            var t = Find_Task(localPath);
            if (t == null)
            {
                t = new N_DownLoadFile(url, localPath, action, ReDownFile);
                AllFiles.Add(t);
            }
            return t;
        }
        /// <summary>
        /// 添加下载档案(开始回调/结束回调/进度回调）
        /// </summary>
        /// <param name="url">下载网址</param>
        /// <param name="localPath">存放本地路径</param>
        /// <param name="start">开始回调</param>
        /// <param name="end">结束回调</param>
        /// <param name="prog">进度回调</param>
        public N_DownLoadFile AddFiles_TestMd5(string url, string localPath, System.Action start, System.Action<bool> end, System.Action<double> prog, string Md5 = "")
        {
            var t = Find_Task(localPath);
            if (t == null)
            {
                // The constructor may already be downloading, or have skipped the download, before
                // the task is added to the list.
                t = new N_DownLoadFile(url, localPath, start, end, prog, Md5);
                AllFiles.Add(t);
            }
            else
            {
                // An existing task keeps its URL and state but reports to the new callbacks from
                // now on.
                t.UpTask(start, end, prog);
            }
            return t;
        }
    }
}
