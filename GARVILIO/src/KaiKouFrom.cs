/*
 * A fixed-size dialog that edits one door set in a wall: its width, its height, and its gap from
 * either wall end. setKK must be called before the form is shown, because Load reads the door and
 * its wall to set the spinner ranges and values, and only then sets m_flag to 1, which unlocks the
 * handlers. One spinner is enabled at a time. Changing it slides the door along the wall,
 * refreshes the other spinner, rebuilds door and wall geometry, and redraws the scene at once.
 * Width and height are written back only on OK, after maxKK if maximum width is checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ScenseBase;

namespace GARVILIO
{
    /// <summary>
    /// 编辑门窗的参数
    /// </summary>
    public class KaiKouFrom : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox Groupdoordistance;//组合框
        private System.Windows.Forms.RadioButton radioButtonrightdim;//右单选框
        private System.Windows.Forms.RadioButton radioButtonleftdim;//左单选框
        private System.Windows.Forms.NumericUpDown numericUpDownrightdim;//右数字区间
        private System.Windows.Forms.NumericUpDown numericUpDownleftdim;//左数字区间
        private System.Windows.Forms.TextBox textboxheight;//高度
        private System.Windows.Forms.TextBox textboxwidth;//宽度
        private System.Windows.Forms.Label labeldoorheight;//高度
        private System.Windows.Forms.Label labeldoorwidth;//宽度
        private System.Windows.Forms.Button btnOK;//确认按钮
        /// <summary>
        /// When checked, OK runs maxKK before reading the width text, and the width box is
        /// disabled.
        /// </summary>
        private CheckBox checkBoxmaxKK;
        /// <summary>
        /// Load and both spinner handlers use m_door, its wall and m_scence without null checks, so
        /// this must be called before the form loads.
        /// </summary>
        public void setKK(DOOR door,Scene scene)
        {
            m_door = door;
            m_scence = scene;
        }
        private DOOR m_door = null;
        private Scene m_scence = null;
        /// <summary>
        /// Stays 0 until Load finishes, so ValueChanged events raised while Load assigns ranges and
        /// values do not move the door.
        /// </summary>
        int m_flag = 0;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public KaiKouFrom()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }
        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件对象信息</param>
        private void KaiKouFrom_Load(object sender, EventArgs e)
        {
            #region 初始化信息
            // The largest gap is the wall length minus the door width, which is the gap left on
            // one side when the door touches the other end; for example, a 5000 wall with a 900
            // door gives 4100.
            float a = (float)CalTool.GetLineLength(m_door.getWall().getStartpoint(), m_door.getWall().getEndpoint());
            a = a - m_door.Doorwidth;
            numericUpDownleftdim.Maximum = (decimal)a;
            numericUpDownrightdim.Maximum = (decimal)a;
            textboxwidth.Text = m_door.Doorwidth.ToString();
            textboxheight.Text = m_door.DoorHeight.ToString();
            // Each gap is the distance from a wall end to insertPt minus half the width, which
            // treats insertPt as the door's midpoint; for example, insertPt 2000 from the start
            // with width 900 gives 1550.
            float doorleftdim = (float)CalTool.GetLineLength(m_door.getWall().getStartpoint(), m_door.insertPt);
            doorleftdim -= m_door.Doorwidth / 2;
            float doorrightdim = (float)CalTool.GetLineLength(m_door.getWall().getEndpoint(), m_door.insertPt);
            doorrightdim -= m_door.Doorwidth / 2;
            // Ranges are widened to include the current gaps so the Value assignments below stay
            // in range, for example when a gap is negative.
            if ((decimal)doorleftdim < numericUpDownleftdim.Minimum) 
            {
                numericUpDownleftdim.Minimum = (decimal)doorleftdim;
            }
            if ((decimal)doorleftdim > numericUpDownleftdim.Maximum)
            {
                numericUpDownleftdim.Maximum = (decimal)doorleftdim;
            }
            if ((decimal)doorrightdim < numericUpDownrightdim.Minimum)
            {
                numericUpDownrightdim.Minimum = (decimal)doorrightdim;
            }
            if ((decimal)doorrightdim > numericUpDownrightdim.Maximum)
            {
                numericUpDownrightdim.Maximum = (decimal)doorrightdim;
            }
            numericUpDownleftdim.Value = (decimal)doorleftdim;
            numericUpDownrightdim.Value = (decimal)doorrightdim;
            // Left is the default driving side; the right spinner is disabled so that only one
            // spinner moves the door.
            radioButtonleftdim.Checked = true;
            this.numericUpDownrightdim.Enabled = false;
            // Set last so the Value assignments above do not trigger movement.
            this.m_flag = 1;
            #endregion
        }
        /// <summary>
        /// 确认按钮
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件对象信息</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (checkBoxmaxKK.Checked == true)
            {
                maxKK();
            }
            // Runs after maxKK so its width is picked up; a field with empty or non-numeric text
            // keeps its current value.
            float value;
            if (float.TryParse(textboxwidth.Text, out value))
                m_door.Doorwidth = value;//宽度
            if (float.TryParse(textboxheight.Text, out value))
                m_door.DoorHeight = value;//高度
        }
        private void numericUpDownleftdim_ValueChanged(object sender, EventArgs e)
        {
            // Returns before Load completes or when left is not the selected side; this also
            // ignores the update the right handler makes to this spinner.
            if (this.m_flag != 1) return;
            if (this.radioButtonleftdim.Checked != true) return;
            // The start-to-insertPt vector is scaled to length gap plus half width, putting the
            // new insertPt on the ray from the wall start through the old one; for example, start
            // (0,0), insert (2000,0), gap 1000, width 900 gives factor 1450/2000 and point
            // (1450,0).
            float tempx = (float)CalTool.GetLineLength(m_door.getWall().getStartpoint(), m_door.insertPt);
            float tempy = (m_door.insertPt.X - m_door.getWall().getStartpoint().X) * ((float)this.numericUpDownleftdim.Value + m_door.Doorwidth / 2) / tempx;
            float tempz = (m_door.insertPt.Y - m_door.getWall().getStartpoint().Y) * ((float)this.numericUpDownleftdim.Value + m_door.Doorwidth / 2) / tempx;
            PointH point1 = new PointH(m_door.getWall().getStartpoint().X + tempy, m_door.getWall().getStartpoint().Y + tempz);
            // ptoffset is the door's Center shifted by the same displacement as insertPt, and it
            // is passed to Move after insertPt is reassigned.
            PointH ptoffset = new PointH(m_door.Center.X + (point1.X - m_door.insertPt.X), m_door.Center.Y + (point1.Y - m_door.insertPt.Y));
            m_door.insertPt = point1;
            m_door.Move(ptoffset);
            // The right spinner is refreshed from the door's position after the move, and because
            // radioButtonrightdim is unchecked its own handler returns at once, so the two
            // handlers do not call each other.
            float doorrightdim = (float)CalTool.GetLineLength(m_door.getWall().getEndpoint(), m_door.insertPt) - m_door.Doorwidth / 2;
            if ((decimal)doorrightdim < numericUpDownrightdim.Minimum)
            {
                numericUpDownrightdim.Minimum = (decimal)doorrightdim;
            }
            if ((decimal)doorrightdim > numericUpDownrightdim.Maximum)
            {
                numericUpDownrightdim.Maximum = (decimal)doorrightdim;
            }
            numericUpDownrightdim.Value = (decimal)doorrightdim;
            // lineToDoor and then the wall's DoorToPts run before draw, so the redraw uses the
            // moved door.
            m_door.lineToDoor();
            m_door.getWall().DoorToPts();
            m_scence.draw();
        }

        private void numericUpDownrightdim_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_flag != 1) return;
            if (this.radioButtonrightdim.Checked != true) return;
            // Mirrors the left handler from the wall end: the end-to-insertPt vector is rescaled
            // to gap plus half width.
            float tempx = (float)CalTool.GetLineLength(m_door.insertPt, m_door.getWall().getEndpoint());
            float tempy = (m_door.insertPt.X - m_door.getWall().getEndpoint().X) * ((float)this.numericUpDownrightdim.Value + m_door.Doorwidth / 2) / tempx;
            float tempz = (m_door.insertPt.Y - m_door.getWall().getEndpoint().Y) * ((float)this.numericUpDownrightdim.Value + m_door.Doorwidth / 2) / tempx;
            PointH point1 = new PointH(m_door.getWall().getEndpoint().X + tempy, m_door.getWall().getEndpoint().Y + tempz);
            PointH ptoffset = new PointH(m_door.Center.X + (point1.X - m_door.insertPt.X), m_door.Center.Y + (point1.Y - m_door.insertPt.Y));
            m_door.insertPt = point1;
            m_door.Move(ptoffset);
            // Updating the left spinner here does not move the door again, because the left radio
            // is unchecked and its handler returns.
            float doorleftdim = (float)CalTool.GetLineLength(m_door.getWall().getStartpoint(), m_door.insertPt) - m_door.Doorwidth / 2;
            if ((decimal)doorleftdim < numericUpDownleftdim.Minimum)
            {
                numericUpDownleftdim.Minimum = (decimal)doorleftdim;
            }
            if ((decimal)doorleftdim > numericUpDownleftdim.Maximum)
            {
                numericUpDownleftdim.Maximum = (decimal)doorleftdim;
            }
            numericUpDownleftdim.Value = (decimal)doorleftdim;
            m_door.lineToDoor();
            m_door.getWall().DoorToPts();
            m_scence.draw();
        }

        /// <summary>
        /// Both radios and both Enabled flags are set explicitly, so the enabled spinner always
        /// matches the checked side.
        /// </summary>
        private void radioButtonleftdim_Click(object sender, EventArgs e)
        {
            if (this.m_flag != 1) return;
            this.radioButtonleftdim.Checked = true;
            this.numericUpDownleftdim.Enabled = true;
            this.radioButtonrightdim.Checked = false ;
            this.numericUpDownrightdim.Enabled = false;
        }

        private void radioButtonrightdim_Click(object sender, EventArgs e)
        {
            if (this.m_flag != 1) return;
            this.radioButtonrightdim.Checked = true;
            this.numericUpDownrightdim.Enabled = true;
            this.radioButtonleftdim.Checked = false;
            this.numericUpDownleftdim.Enabled = false;
        }

        /// <summary>
        /// Moves insertPt and writes a width into the text box without touching Doorwidth; btnOK
        /// parses that text afterwards.
        /// </summary>
        private void maxKK()
        {

            if (m_door.getWall() == null) return;
            //求出门洞的插入点
            PointH point1 = new PointH();
            PointH point2 = new PointH();
            // Of the GetClosePt results for the two start-side points against the start–end line,
            // the one nearer the wall end is kept as point2.
            PointH miniPt0 = CalTool.GetClosePt(m_door.getWall().getStartpoint(), m_door.getWall().getEndpoint(), m_door.getWall().getstart2point(), true);
            PointH miniPt1 = CalTool.GetClosePt(m_door.getWall().getStartpoint(), m_door.getWall().getEndpoint(), m_door.getWall().getstart1point(), true);
            if (CalTool.GetLineLength(miniPt0, m_door.getWall().getEndpoint()) < CalTool.GetLineLength(miniPt1, m_door.getWall().getEndpoint()))
            {
                point2 = miniPt0;
            } 
            else
            {
                point2 = miniPt1;
            }

            PointH point3 = new PointH();
            // Likewise, of the end-side results the one nearer the wall start becomes point3, so
            // the span point2–point3 is the narrower choice.
            PointH miniPt2 = CalTool.GetClosePt(m_door.getWall().getStartpoint(), m_door.getWall().getEndpoint(), m_door.getWall().getend2point(), true);
            PointH miniPt3 = CalTool.GetClosePt(m_door.getWall().getStartpoint(), m_door.getWall().getEndpoint(), m_door.getWall().getend1point(), true);
            if (CalTool.GetLineLength(miniPt2, m_door.getWall().getStartpoint()) < CalTool.GetLineLength(miniPt3, m_door.getWall().getStartpoint()))
            {
                point3 = miniPt2;
            }
            else
            {
                point3 = miniPt3;
            }

            // The midpoint of the span is refined into the average of its GetClosePt results on
            // the two side lines, start1–end1 and start2–end2.
            point1 = new PointH((point2.X + point3.X) / 2, (point2.Y + point3.Y) / 2);
            PointH tempPt1 = CalTool.GetClosePt(m_door.getWall().getstart1point(), m_door.getWall().getend1point(), point1, true);
            PointH tempPt2 = CalTool.GetClosePt(m_door.getWall().getstart2point(), m_door.getWall().getend2point(), point1, true);
            point1 = new PointH((tempPt1.X + tempPt2.X) / 2, (tempPt1.Y + tempPt2.Y) / 2);

            m_door.insertPt = point1.Clone();

            // The width is the length of the span between point2 and point3, written as text.
            textboxwidth.Text = CalTool.GetLineLength(point2, point3).ToString();
        }

        /// <summary>
        /// Manual width entry is disabled while maximum width is checked, since maxKK overwrites
        /// that text on OK.
        /// </summary>
        private void checkBoxmaxKK_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxmaxKK.Checked == true)
            {
                textboxwidth.Enabled = false;
            }
            else
            {
                textboxwidth.Enabled = true;
            }
        }
        /// <summary>
        /// 释放资源选中的对象资源
        /// </summary>
        /// <param name="disposing">释放标记</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose; base.Dispose then
            // releases the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 初始化信息
        /// </summary>
        private void InitializeComponent()
        {
            this.Groupdoordistance = new System.Windows.Forms.GroupBox();
            this.radioButtonrightdim = new System.Windows.Forms.RadioButton();
            this.radioButtonleftdim = new System.Windows.Forms.RadioButton();
            this.numericUpDownrightdim = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownleftdim = new System.Windows.Forms.NumericUpDown();
            this.textboxheight = new System.Windows.Forms.TextBox();
            this.textboxwidth = new System.Windows.Forms.TextBox();
            this.labeldoorheight = new System.Windows.Forms.Label();
            this.labeldoorwidth = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.checkBoxmaxKK = new System.Windows.Forms.CheckBox();
            this.Groupdoordistance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownrightdim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownleftdim)).BeginInit();
            this.SuspendLayout();
            // 
            // Groupdoordistance
            // 
            this.Groupdoordistance.Controls.Add(this.radioButtonrightdim);
            this.Groupdoordistance.Controls.Add(this.radioButtonleftdim);
            this.Groupdoordistance.Controls.Add(this.numericUpDownrightdim);
            this.Groupdoordistance.Controls.Add(this.numericUpDownleftdim);
            this.Groupdoordistance.Location = new System.Drawing.Point(16, 55);
            this.Groupdoordistance.Name = "Groupdoordistance";
            this.Groupdoordistance.Size = new System.Drawing.Size(138, 76);
            this.Groupdoordistance.TabIndex = 13;
            this.Groupdoordistance.TabStop = false;
            this.Groupdoordistance.Text = "离墙端距离";
            // 
            // radioButtonrightdim
            // 
            this.radioButtonrightdim.AutoSize = true;
            this.radioButtonrightdim.Location = new System.Drawing.Point(8, 47);
            this.radioButtonrightdim.Name = "radioButtonrightdim";
            this.radioButtonrightdim.Size = new System.Drawing.Size(47, 16);
            this.radioButtonrightdim.TabIndex = 12;
            this.radioButtonrightdim.TabStop = true;
            this.radioButtonrightdim.Text = "右端";
            this.radioButtonrightdim.UseVisualStyleBackColor = true;
            this.radioButtonrightdim.Click += new System.EventHandler(this.radioButtonrightdim_Click);
            // 
            // radioButtonleftdim
            // 
            this.radioButtonleftdim.AutoSize = true;
            this.radioButtonleftdim.Location = new System.Drawing.Point(7, 20);
            this.radioButtonleftdim.Name = "radioButtonleftdim";
            this.radioButtonleftdim.Size = new System.Drawing.Size(47, 16);
            this.radioButtonleftdim.TabIndex = 11;
            this.radioButtonleftdim.TabStop = true;
            this.radioButtonleftdim.Text = "左端";
            this.radioButtonleftdim.UseVisualStyleBackColor = true;
            this.radioButtonleftdim.Click += new System.EventHandler(this.radioButtonleftdim_Click);
            // 
            // numericUpDownrightdim
            // 
            this.numericUpDownrightdim.Location = new System.Drawing.Point(56, 45);
            this.numericUpDownrightdim.Name = "numericUpDownrightdim";
            this.numericUpDownrightdim.Size = new System.Drawing.Size(71, 21);
            this.numericUpDownrightdim.TabIndex = 10;
            this.numericUpDownrightdim.ValueChanged += new System.EventHandler(this.numericUpDownrightdim_ValueChanged);
            // 
            // numericUpDownleftdim
            // 
            this.numericUpDownleftdim.Location = new System.Drawing.Point(56, 18);
            this.numericUpDownleftdim.Name = "newLenght";
            this.numericUpDownleftdim.Size = new System.Drawing.Size(71, 21);
            this.numericUpDownleftdim.TabIndex = 9;
            this.numericUpDownleftdim.ValueChanged += new System.EventHandler(this.numericUpDownleftdim_ValueChanged);
            // 
            // textboxheight
            // 
            this.textboxheight.Location = new System.Drawing.Point(42, 28);
            this.textboxheight.Name = "textboxheight";
            this.textboxheight.Size = new System.Drawing.Size(40, 21);
            this.textboxheight.TabIndex = 11;
            // 
            // textboxwidth
            // 
            this.textboxwidth.Location = new System.Drawing.Point(42, 6);
            this.textboxwidth.Name = "textboxwidth";
            this.textboxwidth.Size = new System.Drawing.Size(40, 21);
            this.textboxwidth.TabIndex = 10;
            // 
            // labeldoorheight
            // 
            this.labeldoorheight.AutoSize = true;
            this.labeldoorheight.Location = new System.Drawing.Point(12, 31);
            this.labeldoorheight.Name = "labeldoorheight";
            this.labeldoorheight.Size = new System.Drawing.Size(29, 12);
            this.labeldoorheight.TabIndex = 8;
            this.labeldoorheight.Text = "高度";
            // 
            // labeldoorwidth
            // 
            this.labeldoorwidth.AutoSize = true;
            this.labeldoorwidth.Location = new System.Drawing.Point(12, 9);
            this.labeldoorwidth.Name = "labeldoorwidth";
            this.labeldoorwidth.Size = new System.Drawing.Size(29, 12);
            this.labeldoorwidth.TabIndex = 7;
            this.labeldoorwidth.Text = "宽度";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(46, 133);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(70, 28);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "确认";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // checkBoxmaxKK
            // 
            this.checkBoxmaxKK.AutoSize = true;
            this.checkBoxmaxKK.Location = new System.Drawing.Point(88, 8);
            this.checkBoxmaxKK.Name = "checkBoxmaxKK";
            this.checkBoxmaxKK.Size = new System.Drawing.Size(72, 16);
            this.checkBoxmaxKK.TabIndex = 15;
            this.checkBoxmaxKK.Text = "最大宽度";
            this.checkBoxmaxKK.UseVisualStyleBackColor = true;
            this.checkBoxmaxKK.CheckedChanged += new System.EventHandler(this.checkBoxmaxKK_CheckedChanged);
            // 
            // KaiKouFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(168, 173);
            this.Controls.Add(this.checkBoxmaxKK);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.Groupdoordistance);
            this.Controls.Add(this.textboxheight);
            this.Controls.Add(this.textboxwidth);
            this.Controls.Add(this.labeldoorheight);
            this.Controls.Add(this.labeldoorwidth);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KaiKouFrom";
            this.Text = "开口参数";
            this.Load += new System.EventHandler(this.KaiKouFrom_Load);
            this.Groupdoordistance.ResumeLayout(false);
            this.Groupdoordistance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownrightdim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownleftdim)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
