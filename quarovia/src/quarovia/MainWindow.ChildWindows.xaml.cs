/*
 * Declares MainWindow's child windows and toolbars as static fields, so each exists once and every
 * MainWindow shares it. Also defines a struct that passes a string to unmanaged code, a completion
 * callback for uploads, and a second way to start the rendering view.
 */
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
    /// <summary>
    ///     MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window, System.Windows.Markup.IComponentConnector
    {

        private static readonly string AppPtah = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

        #region 窗口声明

        /// <summary>
        /// Static initializers run when the MainWindow type is first used, before any instance
        /// constructor. WPF objects belong to the thread that creates them, so all of these windows
        /// are tied to whichever thread first touches MainWindow.
        /// </summary>
        public static MainStyleHelper_Model _main_Style = new MainStyleHelper_Model();
        public static Win_SmallMap windows_smallmap = new Win_SmallMap();
        public static Win_Cut2DAnd3D win_cut2dAnd3d = new Win_Cut2DAnd3D();
        public static Win_RightMenu_Right win_rightmenuRight = new Win_RightMenu_Right();
        public static Win_Draw2D win_draw2d = new Win_Draw2D();
        public static Win_Title win_title = new Win_Title();
        public static Win_ShowBackimgBar win_showbackimgbar = new Win_ShowBackimgBar();
        public static Win_InsertImg win_insertimg = new Win_InsertImg();
        /// <summary>
        /// Model loading and 3D loading each get their own Win_ProgressBar, so each can show and
        /// finish its progress on its own.
        /// </summary>
        public static Win_ProgressBar win_progress_LoadModel = new Win_ProgressBar();
        public static Win_ProgressBar win_progress_Load3D = new Win_ProgressBar();
        public static Win_ShowSaveFile win_showsavefile = new Win_ShowSaveFile();
        public static Win_ShowSaveDetails win_3DObjectDetails = new Win_ShowSaveDetails();
        public static GarviMex.Operation3D.Uc_Toolbar3dwin uc_Toolbar = new GarviMex.Operation3D.Uc_Toolbar3dwin();
        public static Detailxaml details = new Detailxaml();
        public static Win_KeFuOline win_kefuonline = new Win_KeFuOline();
        public static Win_SelectPoint2D win_selectpoint2D = new Win_SelectPoint2D();
        public static Win_KuangXuanToolBar win_kuangxuantoolbar = new Win_KuangXuanToolBar();
        public static Win_ToolBar2D win_toolbar2d = new Win_ToolBar2D();
        public static Win_Detail2D win_detail2d = new Win_Detail2D();

        #endregion

        #region Model3D Group Create

        /// <summary>
        /// lpData is marshaled as a pointer to a null-terminated ANSI copy of the managed string,
        /// so the receiver gets a C string rather than a managed reference.
        /// </summary>
        public struct COPYDATASTRUCT
        {
            public int dwData;

            public int cbData;

            //  这里的CopyDataStruct不可为空（IntPtr.Zero），若是为空在SPY++中获取得到的lpData这里会返回空字符串，正常应显示正确的字符串值
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }

        #endregion

        #region 左侧窗口弹出命令

        #region 上传或下载模型文件


        /// <summary>
        /// The signature matches AsyncCallback. The result is never read, so every completion ends
        /// the Load3D progress at 100 with the message "upload failed".
        /// </summary>
        private void UploadEvent_Completed(IAsyncResult result)
        {
            Panel_3D_OnProgressBar_Load3D_End(100, "上传失败");
        }

        #endregion

        #region 云渲染相关

        #region 上传至云平台WS服务器进行渲染


        #endregion

        /// <summary>
        /// Adds nothing of its own and simply runs ShowXuanRan again.
        /// </summary>
        private void ShowXuanRanAgain()
        {
            ShowXuanRan();
        }

        #endregion

        #endregion
    }
}
