using BririVik;
using JallaNex;
using JallaNex.Helper;
using quarovia.MainMenuInfo;
using quarovia.Popup;
using System;

namespace quarovia
{
    /// <summary>
    /// 一键更新：把三维导出的产品包上传到服务器，覆盖同编号的产品
    /// </summary>
    public class UploadWin
    {
        /// <summary>
        /// 三维选中对象的信息（含 PartsNumber）
        /// </summary>
        public string data;
        public MainWindow xo;
        /// <summary>
        /// tempDir.set 的内容
        /// </summary>
        public string str;
        /// <summary>
        /// 打包后的文件
        /// </summary>
        public string savePath;
        public WinProgressBar boxupload;

        /// <summary>
        /// This may run off the UI thread. All window work is marshalled through xo.Dispatcher.
        /// </summary>
        public void onUploadEvent()
        {
            string number = GetLineHelper.GetLineVar(data, "PartsNumber");
            string strResult = "";
            bool success;
            try
            {
                // On this branch any non-empty response counts as success.
                if (AppSettingUser.ClientName == "ZENRORO")
                {
                    strResult = UploadModelZenroroServices.CUpload(savePath, str, number);
                    success = !string.IsNullOrEmpty(strResult);
                }
                else
                {
                    success = UploadModelCynenorServices.New_UpModelFile(savePath, str, number, out strResult);
                }
            }
            catch (Exception ex)
            {
                success = false;
                // The exception text is shown to the user after "更新失败".
                strResult = ex.Message;
            }
            xo.Dispatcher.Invoke(new Action(() =>
            {
                // The progress box closes before the result message opens.
                boxupload.Close();
                CXMessageBox msg = new CXMessageBox(BoxType.Info, success ? "更新成功" : "更新失败   " + strResult);
                msg.ShowDialog();
            }));
        }
    }
}
