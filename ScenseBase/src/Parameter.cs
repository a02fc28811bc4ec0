using System;

namespace ScenseBase
{
    /// <summary>
    /// 二维参数, 改动时通知宿主界面
    /// </summary>
    public class Parameter
    {
        /// <summary>
        /// Arguments arrive as name, url, pid3d, type, the order SetDownFilePath passes them.
        /// </summary>
        public event Action<string, string, string, string> OnGetDownFilePath;
        public event Action<bool, int, int> Even_KuangXuanOpt;
        public event Action OnSetFileName;
        public event Action OnSetDrawTP;
        public event Action OnWallThickness;
        public event Action OnSetWallHeight;
        public event Action OnSetHouseArea;
        public event Action OnIsDrawWall;
        public event Action OnSetCatchWall;
        public event Action<bool> OnSetShowBackImg;

        private string m_FileName = "新建方案";
        private int m_DrawTP = 0;
        private float m_WallHeight = 3000f;
        private float m_WallThickness = 240f;
        private float m_HouseArea = 0;
        private bool m_IsDrawWall = false;
        private bool m_CatchWall = true;
        private bool m_showHouseImg = false;

        /// <summary>
        /// The plain fields below raise no event; the host sees their changes only by reading them.
        /// </summary>
        public string N_HouseName = "";
        public int N_AutoSaveTime = 5;
        public float N_SkbHeight = 100f;
        public bool N_AutoSave = false;
        public bool N_NewBrowseType = true;

        //文件名称
        public string N_FileName
        {
            get { return m_FileName; }
            // Each setter stores first and then raises its event, even when the value is
            // unchanged, so handlers read the new value and must tolerate repeats.
            set { m_FileName = value; OnSetFileName?.Invoke(); }
        }
        //0:中轴线 1:墙内沿
        public int N_DrawTP
        {
            get { return m_DrawTP; }
            set { m_DrawTP = value; OnSetDrawTP?.Invoke(); }
        }
        //墙高
        public float N_WallHeight
        {
            get { return m_WallHeight; }
            // The event carries no value; a handler reads the property back.
            set { m_WallHeight = value; OnSetWallHeight?.Invoke(); }
        }
        //墙厚
        public float N_WallThickness
        {
            get { return m_WallThickness; }
            set { m_WallThickness = value; OnWallThickness?.Invoke(); }
        }
        //户型面积
        public float N_HouseArea
        {
            get { return m_HouseArea; }
            set { m_HouseArea = value; OnSetHouseArea?.Invoke(); }
        }
        //是否在画墙
        public bool N_IsDrawWall
        {
            get { return m_IsDrawWall; }
            set { m_IsDrawWall = value; OnIsDrawWall?.Invoke(); }
        }
        //是否捕捉墙体
        public bool N_CatchWall
        {
            get { return m_CatchWall; }
            set { m_CatchWall = value; OnSetCatchWall?.Invoke(); }
        }
        //是否显示底图
        public bool N_showHouseImg
        {
            get { return m_showHouseImg; }
            // Only this event passes the new value along.
            set { m_showHouseImg = value; OnSetShowBackImg?.Invoke(value); }
        }

        /// <summary>
        /// 通知宿主下载文件
        /// </summary>
        public void SetDownFilePath(string name, string url, string pid3d, string type = "normal")
        {
            // With no subscriber nothing happens; type defaults to "normal" when omitted.
            OnGetDownFilePath?.Invoke(name, url, pid3d, type);
        }
        /// <summary>
        /// 框选操作提示
        /// </summary>
        public void Set_Even_KuangXuanOpt(bool show, int x, int y)
        {
            Even_KuangXuanOpt?.Invoke(show, x, y);
        }
    }
}
