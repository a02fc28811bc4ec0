/*
 * Carries the properties of one element in public fields: its sizes, position and angle values,
 * ground settings, and the Skb, ZsLine and MenTao/MenKan groups. Assigning optype stores the new
 * type and also returns most fields to their initial values, which lets one instance be reused
 * from a clean state. Enum-based settings are held as enum name strings.
 */
using System.Drawing;
using System.Windows.Forms;
using PrisaRel;

namespace ScenseBase
{
    public class New_ClickRetMessage
    {
        public bool IsChengZu = false;
        /// <summary>
        /// Setting optype is the reset point: each field it touches goes back to the same value as
        /// its initializer, so assign optype first and fill in the other fields afterward, or they
        /// are wiped. ShowElement, MenTao, Y_N_Name, Y_N_Pid3D, Ground_IsRoomGround, N_Roomheight
        /// and N_WallType are not reset and keep their previous values.
        /// </summary>
        public string optype
        {
            set
            {
                SelectIsBody = true;
                IsChengZu = false;
                ShowElePt.X = 0; ShowElePt.Y = 0;
                Y_Wall_Skb_Exist1 = "0";
                Y_Wall_Skb_Height1 = 120.0f;
                Y_Wall_Skb_Exist2 = "0";
                Y_Wall_Skb_Height2 = 120.0f;
                N_PointType = PointHType.Line.ToString();
                Y_OptType = value; MenTao_Len = 0.0f; MenKan_Len = 0.0f; MenKan = 0; Rightlength = 0.0f; leftlength = 0.0f; Y_Length = 0.0f; 
                Y_Width = 0.0f; Y_Heigth = 0.0f; Y_Thickness = 0.0f;
                Y_Elev = 0.0f; HasZsline = 0; ZsLine_Sect = ""; HasZsline = 0; ZsLine_height = 0.0f; ZsLine_depth = 0.0f; 
                ZsLine_HasLight = 0; ZsLine_LightColor = ""; Y_OptName = ""; Y_MenTao_Sect = ""; Y_N_Radius = 0.0f; Ground_Type = "";
                Ground_ShowArea = true; Ground_Area = 0.0f; Ground_CalArea = true;
                Y_N_Kuan = 0.0f;
                Y_N_Sheng = 0.0f; Y_N_Gao = 0.0f; Y_N_X = 0.0f; Y_N_Y = 0.0f; Y_N_Z = 0.0f; Y_N_XAng = 0.0f; Y_N_YAng =
                0.0f; Y_N_ZAng = 0.0f;
                N_IsLock = false;
            }
            get
            {
                return Y_OptType;
            }
        }
        public bool SelectIsBody = true;
        public bool ShowElement = true;
        public Point ShowElePt = new Point();
        public float Y_Width = 0.0f;
        public float Y_Heigth = 0.0f;
        public float Y_Thickness = 0.0f;
        public float Y_Length = 0.0f;
        public float leftlength = 0.0f; public float Rightlength = 0.0f;
        public string Y_MenTao_Sect = "";
        public int MenTao = 0;
        public float MenTao_Len=0.0f;
        public int MenKan = 0;
        public float MenKan_Len = 0.0f;
        public float Y_Elev = 0.0f;
        public int HasZsline = 0;
        public float ZsLine_height = 0.0f;
        public float ZsLine_depth = 0.0f;
        public int ZsLine_HasLight = 0;
        public string ZsLine_LightColor = "";
        public string ZsLine_Sect = "";
        /// <summary>
        /// Backing field for optype, written only by the optype setter.
        /// </summary>
        private string Y_OptType = "";
        public string Y_OptName = "";
        public float Y_N_Kuan = 0.0f;
        public float Y_N_Sheng = 0.0f; public float Y_N_Gao = 0.0f;
        public float Y_N_X = 0.0f; public float Y_N_Y = 0.0f; public float Y_N_Z = 0.0f; public float Y_N_XAng = 0.0f;
        public float Y_N_YAng = 0.0f; public float Y_N_ZAng = 0.0f;
        public string Y_Wall_Skb_Exist1 = "0"; public float Y_Wall_Skb_Height1 = 120.0f;
        public string Y_Wall_Skb_Exist2 = "0"; public float Y_Wall_Skb_Height2 = 120.0f;
        public string Y_N_Name = "";
        public string Y_N_Pid3D = "";
        public string Ground_Type = "";
        public bool Ground_IsRoomGround = true;
        public bool Ground_ShowArea = true;
        public float Ground_Area = 0.0f;
        public bool Ground_CalArea = true;
        public float N_Roomheight = 3000.0f;
        /// <summary>
        /// Holds the enum name as text, such as the name of PointHType.Line, and not the enum
        /// value.
        /// </summary>
        public string N_PointType = PointHType.Line.ToString();
        public string N_WallType = PrisaRel.WallType.Normal_Wall.ToString();
        public float Y_N_Radius = 0.0f;
        public bool N_IsLock = false; 
    }
}
