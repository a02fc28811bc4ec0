using System;
using System.Drawing;
using System.Windows.Forms;

namespace EditWidget
{
    /// <summary>
    /// 添加洞口的输入框：尺寸、宽度、深度、形状
    /// OutMessage 为 "控件名:值" 以逗号连接，如 TxtLen:100,TxtWid:10,TxtDep:5,CombTiao:正方形
    /// </summary>
    public partial class InputMB : Form
    {
        public delegate void ButSure(object sender, EventArgs e);
        public delegate void BtnCancle(object sender, EventArgs e);
        public event ButSure OnButSure;
        public event BtnCancle OnBtnCancle;
        /// <summary>
        /// 当前添加的洞口类型
        /// </summary>
        public CX_ImgType ImgType { get; set; }
        public string OutMessage
        {
            get
            {
                return TxtLen.Name + ":" + TxtLen.Text + "," + TxtWid.Name + ":" + TxtWid.Text + ","
                    + TxtDep.Name + ":" + TxtDep.Text + "," + CombTiao.Name + ":" + CombTiao.Text;
            }
        }
        public InputMB()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 按洞口类型显示输入项
        /// </summary>
        public void ShowThis(CX_ImgType imgType)
        {
            ImgType = imgType;
            bool round = imgType == CX_ImgType.RoundHole || imgType == CX_ImgType.HalfRoundHole;
            bool half = imgType == CX_ImgType.HalfRoundHole || imgType == CX_ImgType.HalfSquarHole;
            LblLen.Text = round ? "半径:" : "边长:";
            LblWid.Visible = TxtWid.Visible = half;
            LblDep.Visible = TxtDep.Visible = half;
            LblTiao.Visible = CombTiao.Visible = !round;
            Text = imgType == CX_ImgType.RoundHole ? "添加圆洞" : imgType == CX_ImgType.SquareHole ? "添加多边形洞"
                : imgType == CX_ImgType.HalfRoundHole ? "添加半开圆槽" : "添加半开多边形槽";
            Show();
        }
        public void HiddenThis()
        {
            Hide();
        }
        public void SetStyle_BackColor(int A, int R, int G, int B)
        {
            BackColor = Color.FromArgb(A, R, G, B);
        }
        public void SetStyle_FontColor(int A, int R, int G, int B)
        {
            ForeColor = Color.FromArgb(A, R, G, B);
        }
        public void SetStyle_TextBoxColor(int A, int R, int G, int B)
        {
            TxtLen.BackColor = TxtWid.BackColor = TxtDep.BackColor = CombTiao.BackColor = Color.FromArgb(A, R, G, B);
        }
        private void BtnSure_Click(object sender, EventArgs e)
        {
            OnButSure?.Invoke(sender, e);
        }
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            OnBtnCancle?.Invoke(sender, e);
        }
    }
}
