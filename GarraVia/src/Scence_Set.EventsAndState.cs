using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows;
using System.Collections.Generic;
using ScenseBase;

namespace GarraVia
{
    public partial class Scence_Set
    {
        /// <summary>
        /// Public fields, null until something assigns them.
        /// </summary>
        public string Clode_SaveString;
        public string SCDD_SaveString;

        /// <summary>
        /// 当前是否为2D
        /// </summary>
        public bool OptIs2D = true;

        /// <summary>
        /// 保存
        /// </summary>
        public delegate void BaoCun();//委托
        /// <summary>
        /// 保存事件
        /// </summary>
        public event BaoCun OnCtrlSaveFile;//定义保存事件
        /// <summary>
        /// 普通事件
        /// </summary> 
        public delegate void KeyCtrlDown(string key1);
        /// <summary>
        /// Like every event here, this is null until a handler subscribes, so raise it with
        /// ?.Invoke or a null check.
        /// </summary>
        public event KeyCtrlDown OnKeyCtrlDown;

        /// <summary>
        /// 进度条，第一次初始化进度条用
        /// </summary>
        public delegate void ProgressBar_First(int count, string BiaoTi);
        /// <summary>
        /// The model-load and 3D-load start events share one signature, a count plus a title, so
        /// one handler method can serve both.
        /// </summary>
        public event ProgressBar_First OnProgressBar_LoadModelFirst;

        /// <summary>
        /// 进度条，第一次初始化进度条用
        /// </summary>
        public event ProgressBar_First OnProgressBar_Load3DFirst;

        /// <summary>
        /// 进度条_进度增加
        /// </summary>
        public delegate void ProgressBar_Next(int count);
        public event ProgressBar_Next OnProgressBarLoadModel_Next;

        /// <summary>
        /// 按XML下载模型完成回调
        /// </summary>
        public delegate void DownloadModelByXMLFile_CallBack();
        public event DownloadModelByXMLFile_CallBack OnDownloadModelByXMLFile_CallBack;

        bool IsDownLoadDates = false;
        /// <summary>
        /// 当前下载数量
        /// </summary>
        private int CurrentCount;
        /// <summary>
        /// 总下载数量
        /// </summary>
        private int SumDownCount;
        /// <summary>
        /// 全局组件数据列表
        /// </summary>
        List<DownLoadData> loadDatas = new List<DownLoadData>();

    }
}
