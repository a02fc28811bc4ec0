/*
 * Dialog that edits one balcony placed on a wall. setbalcony supplies the balcony and scene, and
 * the Load handler fills the text boxes and two distance spinners before setting m_flag to 1. Each
 * spinner holds the gap from the balcony edge to the wall start or the wall end. Only the spinner
 * whose radio button is checked moves the balcony: the insert point is recomputed along the wall,
 * the balcony is shifted, the wall is updated and the scene is redrawn. On OK, maxKK can first
 * refit the width, then each parsed text field is copied back.
 */
using System;
using ScenseBase;
using System.Windows.Forms;

namespace SelbeRio
{
    public partial class BalconyPropertyForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label labeldoorwidth;
        private System.Windows.Forms.TextBox textboxwidth;
        private System.Windows.Forms.GroupBox Groupdoordistance;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.NumericUpDown numericUpDownrightdim;
        private System.Windows.Forms.NumericUpDown numericUpDownleftdim;
        private System.Windows.Forms.RadioButton radioButtonrightdim;
        private System.Windows.Forms.RadioButton radioButtonleftdim;
        private System.Windows.Forms.TextBox textBoxthickness;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxKKheight;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxheight;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBoxmaxKK;

        /// <summary>
        /// Must be called before the form is shown, because the Load and spinner handlers
        /// dereference m_balcony, its wall and m_scence without null checks.
        /// </summary>
        public void setbalcony(BALCONY door, Scene scene)
        {
            m_balcony = door;
            m_scence = scene;
        }
        BALCONY m_balcony = null;
        ScenseBase.Scene m_scence = null;

        /// <summary>
        /// Stays 0 while the Load handler assigns spinner values, which raises ValueChanged; the
        /// value and click handlers return early until it is 1, so loading alone never moves the
        /// balcony.
        /// </summary>
        int m_flag = 0;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Centres the dialog and fixes its border so it cannot be resized.
        /// </summary>
        public BalconyPropertyForm()
        {
            InitializeComponent();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        }
        private void OnDoorLoad(object sender, EventArgs e)
        {
            // The upper bound of each spinner is the wall length minus the balcony width: for a
            // 5000 wall and a 1000 balcony, that is 4000.
            float width = (float)ScenseBase.CalTool.GetLineLength(m_balcony.getWall().getStartpoint(),
                                                                    m_balcony.getWall().getEndpoint()) -
                                                                    m_balcony.Balconywidth;
            numericUpDownleftdim.Maximum = (decimal)width;
            numericUpDownrightdim.Maximum = (decimal)width;
            textboxwidth.Text = m_balcony.Balconywidth.ToString();
            textBoxthickness.Text = m_balcony.BalconyThickness.ToString();
            textBoxheight.Text = m_balcony.BalconyHeight.ToString();
            textBoxKKheight.Text = m_balcony.BalconyKKheight.ToString();
            // Each gap is the distance from a wall end to the insert point, less half the width,
            // so the insert point is the balcony's middle; with it 2000 from the start of a 5000
            // wall and width 1000, left is 1500 and right is 2500.
            float left = (float)ScenseBase.CalTool.GetLineLength(m_balcony.getWall().getStartpoint(), 
                                                                    m_balcony.insertPt) - m_balcony.Balconywidth / 2;
            float right = (float)ScenseBase.CalTool.GetLineLength(m_balcony.getWall().getEndpoint(), 
                                                                    m_balcony.insertPt) - m_balcony.Balconywidth / 2;
            // NumericUpDown throws when Value is set outside Minimum..Maximum, so the bounds are
            // widened first to hold the measured gaps, such as a negative gap when the balcony
            // extends past a wall end.
            if ((decimal)left < numericUpDownleftdim.Minimum)
            {
                numericUpDownleftdim.Minimum = (decimal)left;
            }
   
            if ((decimal)left > numericUpDownleftdim.Maximum)
            {
                numericUpDownleftdim.Maximum = (decimal)left;
            }

            if ((decimal)right < numericUpDownrightdim.Minimum)
            {
                numericUpDownrightdim.Minimum =(decimal)right;
            }

            if ((decimal)right > numericUpDownrightdim.Maximum)
            {
                numericUpDownrightdim.Maximum = (decimal)right;
            }

            numericUpDownleftdim.Value = (decimal)left;
            numericUpDownrightdim.Value = (decimal)right;
            
            // Left starts as the active side; setting Checked in code does not raise the Click
            // handlers.
            this.radioButtonleftdim.Checked = true;
            numericUpDownrightdim.Enabled = false;

                      //最后一步
            m_flag = 1;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // maxKK rewrites insertPt and the width text before the fields are parsed, and init
            // runs before the parsed width is copied in below.
            if (this.checkBoxmaxKK.Checked)
            {
                maxKK();
                m_balcony.init();
            }
            // A field with empty or non-numeric text keeps its current value; the other fields are
            // still assigned.
            float value;
            if (float.TryParse(this.textboxwidth.Text, out value))
                m_balcony.Balconywidth = value;
            if (float.TryParse(this.textBoxthickness.Text, out value))
                m_balcony.BalconyThickness = value;
            if (float.TryParse(this.textBoxheight.Text, out value))
                m_balcony.BalconyHeight = value;
            if (float.TryParse(this.textBoxKKheight.Text, out value))
                m_balcony.BalconyKKheight = value;
        }

        private void numericUpDownleftdim_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_flag != 1)
                return;
            // Setting the right spinner below raises its ValueChanged as well, which returns
            // because its radio button is unchecked, so the two handlers do not recurse.
            if (!this.radioButtonleftdim.Checked)
                return;
            //先设定右侧距离
            float rightdim = (float)ScenseBase.CalTool.GetLineLength(m_balcony.getWall().getEndpoint(), m_balcony.insertPt) -
                                                                m_balcony.Balconywidth/2;
            // rightdim is measured from the insert point as it stands before this move, and the
            // bounds are widened before Value is assigned, as in the Load handler.
            if ((decimal)rightdim < numericUpDownrightdim.Minimum)
            {
                numericUpDownrightdim.Minimum = (decimal)rightdim;
            }

            if ((decimal)rightdim > numericUpDownrightdim.Maximum)
            {
                numericUpDownrightdim.Maximum = (decimal)rightdim;
            }
            numericUpDownrightdim.Value = (decimal)rightdim;


            // The new insert point lies on the ray from the wall start through the current insert
            // point, at spinner value plus half the width; the offset is scaled by that over
            // disWall, so disWall must be above zero. Example: start (0,0), insert (2000,0), width
            // 1000, left 1800 gives (2300,0).
            float disWall = (float)ScenseBase.CalTool.GetLineLength(this.m_balcony.insertPt,
                                                                m_balcony.getWall().getStartpoint());
            float offsetXWall = (m_balcony.insertPt.X - m_balcony.getWall().getStartpoint().X) *
                                ((float)(float)numericUpDownleftdim.Value + m_balcony.Balconywidth/2)/ disWall;
            float offsetYWall = (m_balcony.insertPt.Y - m_balcony.getWall().getStartpoint().Y) *
                                 ((float)(float)numericUpDownleftdim.Value + m_balcony.Balconywidth/2)/ disWall;
            ScenseBase.PointH insertPoint = new ScenseBase.PointH(m_balcony.getWall().getStartpoint().X + offsetXWall,
                                            m_balcony.getWall().getStartpoint().Y + offsetYWall);
            // The centre shifts by the same vector as the insert point, (300,0) in the example,
            // and Move receives the shifted centre.
            ScenseBase.PointH basePtTemp = new PointH(m_balcony.Center.X + (insertPoint.X - m_balcony.insertPt.X),
                                                        m_balcony.Center.Y + (insertPoint.Y - m_balcony.insertPt.Y));
            m_balcony.insertPt = insertPoint;
            m_balcony.Move(basePtTemp);
            m_balcony.lineToBalcony();
            m_balcony.getWall().DoorToPts();
            m_scence.draw();
        }

        private void numericUpDownrightdim_ValueChanged(object sender, EventArgs e)
        {
            // Mirror of the left handler, with the wall end as origin; rightdim here holds the gap
            // at the wall start and feeds the left spinner.
            if (this.m_flag != 1)
                return;
            if (!this.radioButtonrightdim.Checked)
                return;
            //先设定左侧距离

            float rightdim = (float)ScenseBase.CalTool.GetLineLength(m_balcony.getWall().getStartpoint(), m_balcony.insertPt)-
                                                                m_balcony.Balconywidth / 2;
            if ((decimal)rightdim < numericUpDownleftdim.Minimum)
            {
                numericUpDownleftdim.Minimum = (decimal)rightdim;
            }

            if ((decimal)rightdim > numericUpDownleftdim.Maximum)
            {
                numericUpDownleftdim.Maximum = (decimal)rightdim;
            }
            numericUpDownleftdim.Value = (decimal)rightdim;

            
            // The point is scaled out from the wall end toward the current insert point, to the
            // spinner value plus half the width; disWall must be above zero.
            float disWall = (float)ScenseBase.CalTool.GetLineLength(this.m_balcony.insertPt,
                                                                 m_balcony.getWall().getEndpoint());
            float offsetXWall = (m_balcony.insertPt.X - m_balcony.getWall().getEndpoint().X) *
                                ((float)(float)numericUpDownrightdim.Value + m_balcony.Balconywidth/2) / disWall;
            float offsetYWall = (m_balcony.insertPt.Y - m_balcony.getWall().getEndpoint().Y) *
                                ((float)(float)numericUpDownrightdim.Value + m_balcony.Balconywidth / 2) / disWall;
            ScenseBase.PointH insertPoint = new ScenseBase.PointH(m_balcony.getWall().getEndpoint().X + offsetXWall,
                                            m_balcony.getWall().getEndpoint().Y + offsetYWall);
            ScenseBase.PointH basePtTemp = new PointH(m_balcony.Center.X + (insertPoint.X - m_balcony.insertPt.X),
                                                        m_balcony.Center.Y + (insertPoint.Y - m_balcony.insertPt.Y));
            m_balcony.insertPt = insertPoint;
            m_balcony.Move(basePtTemp);
            m_balcony.lineToBalcony();
            m_balcony.getWall().DoorToPts();
            m_scence.draw();
        }

        /// <summary>
        /// Leaves only the left spinner enabled, so only its handler moves the balcony; clicks are
        /// ignored until loading sets m_flag.
        /// </summary>
        private void radioButtonleftdim_Click(object sender, EventArgs e)
        {
            if (this.m_flag != 1)
                return;
            this.radioButtonleftdim.Checked = true;
            numericUpDownleftdim.Enabled = true;
            this.radioButtonrightdim.Checked = false;
            numericUpDownrightdim.Enabled = false;
        }

        private void radioButtonrightdim_Click(object sender, EventArgs e)
        {
            if (this.m_flag != 1)
                return;
            this.radioButtonrightdim.Checked = true;
            numericUpDownrightdim.Enabled = true;
            this.radioButtonleftdim.Checked = false;
            numericUpDownleftdim.Enabled = false;
        }

        /// <summary>
        /// Derives the width and insert point from getstart1point, getstart2point, getend1point and
        /// getend2point instead of from the width text; the balcony itself is not moved here.
        /// </summary>
        private void maxKK() 
        {
            if(m_balcony.getWall()==null)
                return;

            PointH startPoint = new PointH();
            PointH startSidePoint = new PointH();
            // GetClosePt carries start2 and start1 onto the start–end line, and the result nearer
            // the wall end is kept.
            PointH tempPoint1 = ScenseBase.CalTool.GetClosePt(m_balcony.getWall().getStartpoint(),
                                            m_balcony.getWall().getEndpoint(),m_balcony.getWall().getstart2point(),true);
            PointH tempPoint2 = ScenseBase.CalTool.GetClosePt(m_balcony.getWall().getStartpoint(),
                                            m_balcony.getWall().getEndpoint(), m_balcony.getWall().getstart1point(), true);

            if (ScenseBase.CalTool.GetLineLength(tempPoint1, m_balcony.getWall().getEndpoint()) <
                ScenseBase.CalTool.GetLineLength(tempPoint2, m_balcony.getWall().getEndpoint()))
            {
                startSidePoint = tempPoint1;
            }
            else
            {
                startSidePoint = tempPoint2;
            }

            PointH endSidePoint = new PointH();
            // Likewise for end2 and end1, keeping the result nearer the wall start.
            PointH tempPoint3 = ScenseBase.CalTool.GetClosePt(m_balcony.getWall().getStartpoint(),
                                            m_balcony.getWall().getEndpoint(), m_balcony.getWall().getend2point(), true);
            PointH tempPoint4 = ScenseBase.CalTool.GetClosePt(m_balcony.getWall().getStartpoint(),
                                            m_balcony.getWall().getEndpoint(), m_balcony.getWall().getend1point(), true);
            if (ScenseBase.CalTool.GetLineLength(tempPoint3, m_balcony.getWall().getStartpoint()) <
                ScenseBase.CalTool.GetLineLength(tempPoint4, m_balcony.getWall().getStartpoint()))
            {
                endSidePoint = tempPoint3;
            }
            else
            {
                endSidePoint = tempPoint4;
            }

            //取两个点的中点
            startPoint = new PointH((startSidePoint.X + endSidePoint.X) / 2, (startSidePoint.Y + endSidePoint.Y) / 2);


            //取终点的
            PointH pt1= ScenseBase.CalTool.GetClosePt(m_balcony.getWall().getstart1point(),
                                            m_balcony.getWall().getend1point(), startPoint, true);
            // The midpoint of the two side points is carried onto the start1–end1 and start2–end2
            // lines, and the middle of pt1 and pt2 becomes the insert point.
            PointH pt2 = ScenseBase.CalTool.GetClosePt(m_balcony.getWall().getstart2point(),
                                            m_balcony.getWall().getend2point(), startPoint, true);
            PointH endPoint1 = new PointH((pt1.X + pt2.X) / 2, (pt1.Y + pt2.Y) / 2);

            m_balcony.insertPt = endPoint1.Clone();
            // The OK handler then parses this distance into Balconywidth.
            this.textboxwidth.Text = ScenseBase.CalTool.GetLineLength(startSidePoint, endSidePoint).ToString();
                                        
        }

        private void checkBoxmaxKK_CheckedChanged(object sender, EventArgs e)
        {
            // The width box is disabled while checked, because maxKK overwrites its text on OK.
            if (this.checkBoxmaxKK.Checked)
            {
                this.textboxwidth.Enabled = false;
            }
            else
            {
                this.textboxwidth.Enabled = true;
            }
        }
    }

}
