/*
 * Exposes 2D floor-plan operations by forwarding each call to the Scence_Set given in Initialize,
 * mostly to its panel_2D and m_sence members. Initialize also subscribes to three events on those
 * objects. Each is re-raised through this class's own events with the same arguments, so listeners
 * attach here rather than to the scene objects. Initialize must run before any other member,
 * because every method dereferences the stored Scence_Set.
 */
using JallaNex.EnumClass;
using GarraVia;
using LorriVo._2DModel;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace NorvaLin
{
    public class Server_2D
    {
        private Scence_Set Scence_Set;
        /// <summary>
        /// Each call adds the three handlers again, so calling it twice with the same Scence_Set
        /// delivers every event to this class's listeners twice.
        /// </summary>
        public void Initialize(Scence_Set scence_set)
        {
            this.Scence_Set = scence_set;
            Scence_Set.panel_2D.OnShowUpPoint += Panel_2D_OnShowUpPoint;
            Scence_Set.m_sence.N_Paramets.Even_KuangXuanOpt += N_Paramets_Even_KuangXuanOpt;
            scence_set.panel_2D.OnShow2DToolBarOpt += Panel_2D_OnShow2DToolBarOpt;
        }

        public delegate void ShowUpPoint(bool show, PointDetails_Model model);
        public event ShowUpPoint OnShowUpPoint;

        public delegate void ShowToolBarOpt(bool show, int x, int y);
        public event ShowToolBarOpt OnShowKuangXuanOpt;

        public delegate void Show2DToolBarOpt(bool show, int x, int y, List<ToolBar2DOpt_Enum> opts,string optname);
        public event Show2DToolBarOpt OnShow2DToolBarOpt;


        /// <summary>
        /// These three handlers re-raise only when this class has a subscriber; with none, the
        /// scene's event is dropped.
        /// </summary>
        void Panel_2D_OnShowUpPoint(bool show, PointDetails_Model model)
        {
            if (OnShowUpPoint != null)
                OnShowUpPoint(show, model);
        }

        void N_Paramets_Even_KuangXuanOpt(bool show, int x, int y)
        {
            if (OnShowKuangXuanOpt != null)
            {
                OnShowKuangXuanOpt(show, x, y);
            }
        }

        void Panel_2D_OnShow2DToolBarOpt(bool show, int x, int y, List<ToolBar2DOpt_Enum> opts,string optname)
        {
            if (OnShow2DToolBarOpt != null)
            {
                OnShow2DToolBarOpt(show, x, y, opts, optname);
            }
        }

        /// <summary>
        /// 显示所有物体
        /// </summary>
        public void Show_HiddenAllObject()
        {
            Scence_Set.Show_HiddenObject("", true);
        }


        /// <summary>
        /// 显示隐藏物体
        /// </summary>
        /// <param name="showclass"></param>
        /// <param name="isshow"></param>
        public void Show_HiddenObject(Class_Map_2D showclass, bool isshow)
        {
            // The enum member's name from ToString is passed as the class key, so renaming a
            // Class_Map_2D member changes which objects are affected.
            Scence_Set.New_ShowHiddenAllObject(showclass.ToString(), isshow);
        }

        /// <summary>
        /// 创建房间
        /// </summary>
        public void CreateRoom(CreateRoomModel model)
        {
            Scence_Set.panel_2D.CreateRoom(model);
        }

        public void Set_Parameters(LorriVo._2DModel.ParametersModel model)
        {
            Scence_Set.Set_Parameters(model);
        }

        public void Set_Parameters_WallHeightAndWallHou(float wallHeight, float WallThick)
        {
            // Both values must be positive, or neither is stored and no update runs; for example,
            // (2800, 0) is ignored entirely. Both are written to N_Paramets before
            // Set_Parameters(false, true), so that call sees the two new values together.
            if (wallHeight > 0 && WallThick > 0)
            {
                Scence_Set.m_sence.N_Paramets.N_WallThickness = WallThick;
                Scence_Set.m_sence.N_Paramets.N_WallHeight = wallHeight;
                Scence_Set.m_sence.Set_Parameters(false,true);
            }
        }


        public ParametersModel Get_Parameters()
        {
            return Scence_Set.Get_Parameters();
        }

        public void Send_2D_Command(Command2D command2d)
        {
            Scence_Set.Send_2D_Command(command2d);
        }   

        public string GetSaveFilePath()
        {
            // Returns the scene's New_OpenFilePath as stored, without checking the disk.
            return Scence_Set.m_sence.New_OpenFilePath;
        }

        public List<string> GetPointType()
        {
            return Scence_Set.panel_2D.GetPointType();
        }

        public void UpPointType(PointDetails_Model model)
        {
            Scence_Set.panel_2D.UpPointType(model);
        }

        /// <summary>
        /// 框选操作
        /// </summary>
        public void KuanXuanOpt(KuangXuanOpt opt)
        {
            // Only the delete and hide options act; any other KuangXuanOpt value is ignored.
            switch (opt)
            {
                case KuangXuanOpt.Delete_KuangXuan:
                    Scence_Set.m_sence.New_DeleteKuangXuan();
                    break;
                case KuangXuanOpt.Hidden_KuangXuan:
                    Scence_Set.m_sence.New_HiddenSelect();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 2D工具栏选项
        /// </summary>
        public void ToolBar2DOpt(ToolBar2DOpt_Enum opt)
        {
            Scence_Set.panel_2D.UpToolBar2DOpt(opt);
        }

        /// <summary>
        /// 获取细节面板显示内容
        /// </summary>
        /// <returns></returns>
        public DetailsModel GetDetailsData()
        {
            return Scence_Set.panel_2D.GetDetailsData();
        }


        /// <summary>
        /// 更新细节面板显示内容
        /// </summary>
        /// <returns></returns>
        public void UpDetailsData(DetailsModel model)
        {
            Scence_Set.panel_2D.UpDetailsData(model);
        }

        /// <summary>
        /// 获取户型支持的房间类型
        /// </summary>
        /// <returns></returns>
        public List<string> GetAllRoomType()
        {
            // Room types are the keys of the current house style's color-style dictionary, copied
            // into a new list so callers cannot change the dictionary through it; the order
            // follows the dictionary's enumeration.
            Dictionary<string, ScenseBase.ColorStyle> _cols = Scence_Set.m_sence.getcurHouseStyle().getColorStyles();
            var lis = new List<string>();
            foreach (var vk in _cols.Keys)
            {
                lis.Add(vk);
            }
            return lis;
        }

        /// <summary>
        /// 获取2D厚度
        /// </summary>
        /// <returns></returns>
        public float Get_Draw2d_Wall_Thickness()
        {
            return Scence_Set.m_sence.N_Paramets.N_WallThickness;
        }

        /// <summary>
        /// 获取2D高度
        /// </summary>
        /// <returns></returns>
        public float Get_Draw2d_Wall_Height()
        {
            return Scence_Set.m_sence.N_Paramets.N_WallHeight;
        }

        /// <summary>
        /// 设置框选
        /// </summary>
        /// <param name="iskuang"></param>
        public void Set_KuangXuan(bool iskuang)
        {
            Scence_Set.m_sence.N_SetKuangXuan(iskuang);
        }

        #region 户型图管理
        /// <summary>
        /// 获取户型管理信息
        /// </summary>
        /// <returns></returns>
        public HouseMessage Get_HouseImageManage()
        {
            //获取当前房间面积
            var t = Scence_Set.m_sence.N_Paramets.N_HouseArea;
            // The house name is N_FileName without folder or extension; for example,
            // C:\plans\flat1.cxf gives flat1.
            var name = Path.GetFileNameWithoutExtension(Scence_Set.m_sence.N_Paramets.N_FileName);
            var m = new HouseMessage();
            m.HouseAreaType = "使用面积";
            m.HouseArea = t;
            m.HouseName = name;
            // The preview uses a fixed 794 by 1123 size and no extra list. Its caption is the area
            // type, a colon and the area; for example, an area of 85.5 gives 使用面积:85.5.
            Bitmap image = Scence_Set.m_sence.CreateHouseImage(794, 1123, null, name, m.HouseAreaType + ":" + t.ToString());
            m.HouseImage = image;
            return m;
        }

        public Bitmap Set_HouseImageManage(int width, int height, HouseMessage house, List<string> exTP)
        {
            // Builds the same caption as Get_HouseImageManage but from the caller's HouseMessage,
            // so edits to HouseName, HouseAreaType or HouseArea appear in the image; exTP is
            // passed where Get_HouseImageManage passes null.
            return Scence_Set.m_sence.CreateHouseImage(width, height, exTP, house.HouseName, house.HouseAreaType + ":" + house.HouseArea.ToString());
        }

        public void MouseDrop_TieTuAndMoXin(string type, string Info)
        {
            Scence_Set.panel_2D.MouseDown_Drop_TieTuAndMoXin(type, Info);
        }

        /// <summary>
        /// 软重置贴图模型
        /// </summary>
        /// <param name="pid3d"></param>
        public void MouseDrop_MoXinReLoadImage(string pid3d)
        { 
            Scence_Set.m_sence.New_ReLoadA_Model_Img(pid3d);
        }
        #endregion

        public string GetHouseGUID()
        {
            return Scence_Set.m_sence.N_GetHouseGUID();
        }

    }
}
