using System.IO;
using NorvaLin;
using Xunit;

namespace NorvaLin.Tests
{
    public class DownloadQueueTests
    {
        [Fact]
        public void DownloadQueue_SameLocalFileSharesOneTask()
        {
            // GetTempFileName creates both files, so each local file already exists.
            string local = Path.GetTempFileName();
            string other = Path.GetTempFileName();
            try
            {
                SmartDownload smart = new SmartDownload();
                N_DownLoadFile first = smart.AddFiles_TestMd5("http://127.0.0.1:8080/files/a.cxp", local, null, null, null, "");
                // The host and port differ but the local path is the same, so the existing task is
                // returned: tasks are matched by local file.
                N_DownLoadFile again = smart.AddFiles_TestMd5("http://127.0.0.1:8081/files/a.cxp", local, null, null, null, "");
                bool? done = null;
                // The callback has already run by the time AddFiles returns, since done is true
                // right after.
                N_DownLoadFile second = smart.AddFiles("http://127.0.0.1:8080/files/a.cxp", other, ok => done = ok);

                Assert.Same(first, again);
                Assert.NotSame(first, second);
                Assert.Equal(2, smart.AllFiles.Count);
                Assert.Same(second, smart.Find_Task(other));
                // the file is already there: finished at once, nothing fetched
                Assert.True(done);
            }
            finally
            {
                File.Delete(local);
                File.Delete(other);
            }
        }
    }
}
