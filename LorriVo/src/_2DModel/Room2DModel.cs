using System.Collections.Generic;
using System.Windows;



namespace LorriVo._2DModel
{
    /// <summary>
    /// 创建户型参数
    /// </summary>
    public class CreateRoomModel
    {
        /// <summary>
        /// 户型长
        /// </summary>
        public float LenA = 0;
        /// <summary>
        /// 户型宽
        /// </summary>
        public float LenB = 0;
        /// <summary>
        /// 进深
        /// </summary>
        public float LenC = 0;
        /// <summary>
        /// 开间
        /// </summary>
        public float LenD = 0;
        /// <summary>
        /// 去顶点角度
        /// </summary>
        public string Angle;
        /// <summary>
        /// RoomTP starts as an empty string. Angle above has no initialiser and stays null until
        /// set.
        /// </summary>
        public string RoomTP = "";
        /// <summary>
        /// 户型类型
        /// </summary>
        public float DrawType = 0;

       
    }
    /// <summary>
    /// 户型细节参数
    /// </summary>
    public class DetailsModel
    {
        /// <summary>
        /// These are public fields, not properties, so WPF data binding will not see them. Strings
        /// default to empty rather than null.
        /// </summary>
        public string APP_Path = "";
        /// <summary>
        /// 橱柜名称
        /// </summary>
        public string Y_Name = "";
        public string Y_OptType = "";
        /// <summary>
        /// 烟机柜长
        /// </summary>
        public float Y_Chang;
        /// <summary>
        /// 烟机柜宽
        /// </summary>
        public float Y_Kuan;
        /// <summary>
        /// 烟机柜高
        /// </summary>
        public float Y_Gao;
        /// <summary>
        /// 烟机柜厚
        /// </summary>
        public float Y_Hou;
        /// <summary>
        /// 烟机柜离地
        /// </summary>
        public float Y_BiaoGao;
        /// <summary>
        /// 左边距
        /// </summary>
        public float leftlength;
        /// <summary>
        /// 右边距
        /// </summary>
        public float Rightlength;
        /// <summary>
        /// 门套
        /// </summary>
        public int MenTao = 0;
        /// <summary>
        /// 门套款
        /// </summary>
        public float MenTao_Kuan;
        /// <summary>
        /// MenTao, MenKan, HasZsline and ZsLine_HasLight are int flags starting at 0, not bool.
        /// </summary>
        public string Y_MenTao_Sect = "";
        /// <summary>
        /// 门槛
        /// </summary>
        public int MenKan = 0;
        /// <summary>
        /// 门槛长
        /// </summary>
        public float MenKan_Len;
        /// <summary>
        /// 有装饰缉线
        /// </summary>
        public int HasZsline = 0;
        /// <summary>
        /// 缉线高
        /// </summary>
        public float ZsLine_height;
        /// <summary>
        /// 缉线厚
        /// </summary>
        public float ZsLine_depth;
        /// <summary>
        /// 带铝框
        /// </summary>
        public int ZsLine_HasLight = 0;
        public string ZsLine_LightColor = "";
        public string ZsLine_Sect = "";

        /// <summary>
        /// Ground area starts at 0, and the three Ground flags start true.
        /// </summary>
        public float Ground_Area = 0;
        public string Ground_Type = "";
       
        public bool Ground_ShowArea = true;
        public bool Ground_CalArea = true;
        public bool Ground_IsRoomGround = true;

      
        /// <summary>
        /// Room height defaults to 3000. The Huan_ fields match Suspended3D_Model by name and type.
        /// They start off here, with thickness 200, width 650 and spacing 2000, whereas
        /// Suspended3D_Model has no initialisers and starts at false and 0.
        /// </summary>
        public float N_Roomheight = 3000f;//默认房高度
        public bool Huan_ShengCheng = false;
        public bool Huan_DengCao = false;
        public bool Huan_TongDeng = false;
        public bool Huan_DingJiaoXian = false;
        public float Huan_HouDu = 200f;
        public float Huan_KuanDu = 650f;
        public float Huan_JianJu = 2000f;

        public string Y_N_Name = "";
        public string Y_N_Pid3D = "";
        /// <summary>
        /// 柜子长
        /// </summary>
        public float Y_N_Kuan;
        /// <summary>
        /// 柜子宽
        /// </summary>
        public float Y_N_Sheng;
        /// <summary>
        /// 柜子高
        /// </summary>
        public float Y_N_Gao;
        /// <summary>
        /// Position and rotation all start at zero.
        /// </summary>
        public float Y_N_X = 0;
        public float Y_N_Y = 0;
        public float Y_N_Z = 0;
        public float Y_N_XAng = 0;
        public float Y_N_YAng = 0;
        public float Y_N_ZAng = 0;


        /// <summary>
        /// The Exist flags are text defaulting to "0", not bool. Each pairs with a height that
        /// defaults to 120.
        /// </summary>
        public string Y_Wall_Skb_Exist1 = "0";
        public float Y_Wall_Skb_Height1 = 120f;
        public string Y_Wall_Skb_Exist2 = "0";
        public float Y_Wall_Skb_Height2 = 120f;

    }
    /// <summary>
    /// 户型参数
    /// </summary>
    public class ParametersModel
    {
        /// <summary>
        /// N_WallHeight and N_WallThickness have no initialiser and start at 0. N_AutoSaveTime
        /// starts at 5 and N_SkbHeight at 100.
        /// </summary>
        public string N_HouseName ="";
        /// <summary>
        /// 默认墙体
        /// </summary>
        public int N_DrawTP=0;
        /// <summary>
        /// 默认墙高
        /// </summary>
        public float N_WallHeight;
        /// <summary>
        /// 默认墙厚
        /// </summary>
        public float N_WallThickness;
        /// <summary>
        /// 自动保存
        /// </summary>
        public bool N_AutoSave;
        /// <summary>
        /// 自动保存时间
        /// </summary>
        public int N_AutoSaveTime = 5;

        /// <summary>
        /// 生成踢脚线高度
        /// </summary>
        public float N_SkbHeight = 100f;


    }
    /// <summary>
    /// 新2D参数
    /// </summary>
    class Draw2DParameterModel
    {

    }
    /// <summary>
    /// 顶角线点
    /// </summary>
    public  class PointDetails_Model
    {
        /// <summary>
        /// 位置
        /// </summary>
        public double XLoc { get; set; }

        /// <summary>
        /// 位置
        /// </summary>
        public double YLoc { get; set; }

        /// <summary>
        /// 边距
        /// </summary>
        public float Redius { get; set; }

        /// <summary>
        /// 点击类型
        /// </summary>
        public string PointType { get; set; }

        /// <summary>
        /// 点的类型名
        /// </summary>
        private List<string> TypeName = new List<string>();
    }
    /// <summary>
    /// 2D柜子操作按钮定义
    /// </summary>
    public class ToolBar2DOptModel
    {

    }
}
