using BRIRIVIK.Helper;
using LorroTor;
using System;
using System.Runtime.Remoting.Messaging;

namespace quarovia
{
    public partial class MainWindow
    {
        /// <summary>
        /// 云渲染上传：把 cloud\cloud.zip 依次递交到配置的渲染服务器，直到成功
        /// </summary>
        private class CloudRenderUpload
        {
            public MainWindow window;
            /// <summary>
            /// 本次递交的场景副本，成功后记下其 MD5 供下次比较
            /// </summary>
            public string lastfilePath;
            public bool success;
            public string result = "";
            public BririVik.RenderServices.Job job;

            public void Upload(BririVik.RenderServices.Job job)
            {
                this.job = job;
                string upZip = WebSetting.exePath + "\\cloud\\cloud.zip";
                // Servers are tried in the order GetCloudRenderIni returns them. success and
                // result keep the values of the last attempt, so a total failure reports the last
                // server's message.
                foreach (var item in BririVik.RenderServices.GetCloudRenderIni())
                {
                    success = BririVik.RenderServices.N_UpLoadFiles_2(job, upZip, item.RenderServer, item.ServerName, ref result);
                    window.Panel_3D_OnProgressBar_Load3D_Next(70, "上传渲染文件中");
                    if (success)
                        break;
                }
            }
        }

        /// <summary>
        /// 云渲染上传结束
        /// </summary>
        private void CloudRenderUpload_Completed(IAsyncResult ar)
        {
            // Target must be the CloudRenderUpload whose Upload was begun; any other delegate type
            // or target here throws an InvalidCastException.
            CloudRenderUpload upload = (CloudRenderUpload)((Action<BririVik.RenderServices.Job>)((AsyncResult)ar).AsyncDelegate).Target;
            Dispatcher.Invoke(new Action(() =>
            {
                if (upload.success)
                {
                    if (settingCx != null)
                    {
                        //更新提交时间
                        if (upload.job.ImageWidth > 3000)
                            settingCx.CX_SubmitTime = DateTime.Now;
                        else if (upload.job.ImageWidth >= 1900)
                            settingCx.GQ_SubmitTime = DateTime.Now;
                        // Example: width 3840 updates CX_SubmitTime, 1920 updates GQ_SubmitTime
                        // and 1280 updates neither, while Last_Md5 is stored in every case.
                        settingCx.Last_Md5 = SmartCache.GetMD5HashFromFile(upload.lastfilePath);
                    }
                    Panel_3D_OnProgressBar_Load3D_End(100, "完成");
                    YunXuanRanChaXun();
                }
                else
                {
                    Panel_3D_OnProgressBar_Load3D_End(100, "上传失败");
                    ShowErrMessage(upload.result);
                }
            }));
        }
    }
}
