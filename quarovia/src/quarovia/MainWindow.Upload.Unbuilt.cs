// MainWindow methods of another program's window (3D viewport upload, cloud-render submit by scene message):
// they use types that exist nowhere in this repository (metViewport3D1, SettingHelper, ArraySerialize, Translation,
// ZipAndxml_Util, Connect3DAnd2D, EmotionalEventArgs, JsonHelper), so this file is left out of the build (README).
using System;
using System.Configuration;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using quarovia.ChildForm;
using quarovia.MainMenuInfo;
using quarovia.Popup;
using JallaNex;
using JallaNex.Helper;
using BririVik;
using LorriVo;
using NorvaLin;
using LorroTor;
using GarraVia;
using VelsaLix;

namespace quarovia
{
    public partial class MainWindow
    {
        /// <summary>
        ///     点击上传按钮执行方法
        /// </summary>
        /// <param name="notes"></param>
        private void UploadEvent_StartHandler(string notes)
        {
            var boxupload = new WinProgressBar
            {
                State = "上传中",
                ColorNumber = Color.FromRgb(75, 142, 190),
                stackPanelOpacity = 0.8
            };
            boxupload.ShowActivated = true;

            boxupload.Show();
            var data = metViewport3D1.exportSystem.stringsys.ToString();
            var savePath = SettingHelper.GetWinXmlValueForKey("WinXmlStyle");
            // A new GUID name keeps each upload from overwriting an earlier scene file.
            var str = savePath + @"quarovia\XML\Model\" + Guid.NewGuid() + ".xml";
            //将3D场景信息保存到xml                                                                                                    
            ArraySerialize.ArraySerializeHelper(data, str);



            Action action = () =>
            {
                // The part number is read from the scene text and passed to whichever server is
                // used.
                var b = GetLineHelper.GetLineVar(data, "PartsNumber");
                var strResult = "";
                var success = false;
                // This client uses a separate service where any non-empty result means success.
                // The return keeps the other upload from also running.
                if (AppSettingUser.ClientName == "ZENRORO")
                {
                    strResult = UploadModelZenroroServices.CUpload(savePath, str, b);
                    // The message box and closing the progress window must run on the UI thread.
                    Dispatcher.Invoke(() =>
                    {
                        CXMessageBox msg;
                        if (strResult != "")
                            msg = new CXMessageBox(BoxType.Info, "更新成功");
                        else
                            msg = new CXMessageBox(BoxType.Info, "更新失败");
                        msg.ShowDialog();
                        boxupload.Close();
                    });
                    return;
                }

                success = UploadModelCynenorServices.New_UpModelFile(savePath, str, b, ref strResult);

                Dispatcher.Invoke(() =>
                {
                    if (success)
                    {
                        StyleHelper.ShowMessageBox_Info("更新成功");
                    }
                    else
                    {
                        StyleHelper.ShowMessageBox_Info("更新失败   " + strResult);
                    }
                    boxupload.Close();
                });
            };
            // The upload runs on a thread pool thread so the window stays responsive.
            action.BeginInvoke(UploadEvent_Completed, null);
        }

        /// <summary>
        ///     具体执行操作方法
        /// </summary>
        /// <param name="notes"></param>
        private void UploadCloudRender(string notes)
        {
            var job = JsonHelper.JsonDeserializeObject<RenderServices.Job>(notes);

            // The doubled backslash still resolves on Windows, giving exePath followed by cloud.
            var dirPath = BRIRIVIK.Helper.WebSetting.exePath + "\\\\cloud";
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }

            var pngPath = dirPath + "\\\\result.png";
            job.FileName = dirPath + "\\\\image.xml";
            // RenderHours is converted to milliseconds, for example 0.5 hours gives 1,800,000. The
            // cast drops any fractional millisecond.
            job.FrameTimeOut = (int)(job.RenderHours * 60 * 60 * 1000);
            job.IsCallback = false;
            // CloudPort must be present in the app settings as an integer, otherwise int.Parse
            // throws before anything is sent.
            job.ServerPort = int.Parse(ConfigurationManager.AppSettings["CloudPort"]);
            job.FormatStyle = 113; //必须
            job.OutputFileName = pngPath;

            job.ImageWidth = 500;
            job.ImageHeight = 500;

            EmotionalEventArgs resultJson;

            // A return of 0 ends the submit here with the 3D app message; nothing is packaged or
            // uploaded.
            var ret = SendSceneMessage(resultJson = quarovia.Connect3DAnd2D.CloudRenderMessageBegin(job.FrameTimeOut));
            if (ret == 0)
            {
                Panel_3D_OnProgressBar_Load3D_End(100, Translation.Instance.CurrentCulture.UI["返回3DAPP"] + "(" + Translation.Instance.CurrentCulture.Language + ")");
                return;
            }


            var xmlPath = "";
            // This reads job.FileName as the XML path, so it has to run before FileName is
            // switched to the zip just below.
            ZipAndxml_Util.ZipAndXmlOperate(job.FileName, resultJson, out xmlPath, out string lastfilePath);

            job.FileName = dirPath + "\\\\cloud.zip";

            new Thread(p =>
            {
                var jobs = BririVik.RenderServices.GetCloudRenderIni();
                var zip = false;
                var result = "";
                // Each configured render server is tried in turn until the first upload succeeds.
                // An empty list leaves zip false, so the failure path runs with an empty result.
                foreach (var item in jobs)
                {
                    var upZip = dirPath + "\\\\cloud.zip";
                    zip = BririVik.RenderServices.N_UpLoadFiles_2(job, upZip, item.RenderServer, item.ServerName, ref result);
                    // Progress is reported at 70 after every attempt, whether it succeeded or
                    // failed.
                    Panel_3D_OnProgressBar_Load3D_Next(70, Translation.Instance.CurrentCulture.UI["上传渲染文件中"]);
                    if (zip)
                        break;
                }
                //判断是否成功
                if (zip)
                {
                    Dispatcher.Invoke(
                        new Action(() =>
                        {
                            if (settingCx != null)
                            {
                                //更新提交时间
                                if (job.ImageWidth > 3000)
                                    settingCx.CX_SubmitTime = DateTime.Now;
                                else if (job.ImageWidth >= 1900)
                                    settingCx.GQ_SubmitTime = DateTime.Now;
                                // Hashes the last packaged file so the next submit can be compared
                                // with this one.
                                settingCx.Last_Md5 = SmartCache.GetMD5HashFromFile(lastfilePath);
                            }
                            Panel_3D_OnProgressBar_Load3D_End(100, Translation.Instance.CurrentCulture.UI["完成"]);
                            YunXuanRanChaXun();
                        }));
                }
                else
                {
                    // This runs on the worker thread, so the message box is shown from that
                    // thread.
                    Panel_3D_OnProgressBar_Load3D_End(100, Translation.Instance.CurrentCulture.UI["上传失败"]);
                    System.Windows.Forms.MessageBox.Show(result);

                }
            }).Start();
        }
    }
}
