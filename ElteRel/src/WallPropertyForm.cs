using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing.Drawing2D;

using ScenseBase;
using ColorHelper;



namespace ElteRel
{
    public class WallPropertyForm : System.Windows.Forms.Form
    {
        Wall m_wall = null;
		Scene m_scene = null;
		systeminfo m_systeminfo = null;
		HouseStyle m_HouseStyle = null;
		WallStyle m_WallStyle = null;
		private Color m_wallcolor;                  //墙色
		private Color m_linecolor;                  //线色
		private float m_wallwidth;
		private float m_wallheight;
		private float m_walllength;
		private float m_linewidth;
		private int m_wallstyle=0;
		private PointH m_startPt;
		private PointH m_endPt;
        private bool m_flag = false;
        private bool m_colorflag = false;
		System.Windows.Forms.Button btnOK;
		System.Windows.Forms.Button btnCancel;
		System.Windows.Forms.GroupBox groupBox2;
		System.Windows.Forms.Panel panel2;
		System.Windows.Forms.Panel panel1;
		System.Windows.Forms.NumericUpDown numwallwidth;
		System.Windows.Forms.NumericUpDown numwalllinewidth;
		System.Windows.Forms.Label label6;
		System.Windows.Forms.Label label5;
		System.Windows.Forms.Label label4;
		System.Windows.Forms.Label label3;
		System.Windows.Forms.ComboBox comboBoxWallType;
		System.Windows.Forms.Label label2;
		System.Windows.Forms.TextBox textBoxwallname;

		System.Windows.Forms.Label label1;
		private ColorHelper.ColorSelector colorSelector1;
		private ColorHelper.ColorSelector colorSelector2;
		private System.Windows.Forms.CheckBox checkBoxwallincrease;
        private System.Windows.Forms.TextBox textBoxwalllength;
        private System.Windows.Forms.Label labelwalllength;
        private System.Windows.Forms.GroupBox groupBoxinwallmove;
        private System.Windows.Forms.RadioButton radioButtonright;
        private System.Windows.Forms.RadioButton radioButtonmiddle;
        private System.Windows.Forms.RadioButton radioButtonleft;
        private System.Windows.Forms.GroupBox groupBoxwalllength;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton radioButtonleftlength;
        private System.Windows.Forms.RadioButton radioButtonrightlength;
        private System.Windows.Forms.NumericUpDown numericUpDownwalllength;
		/// <summary>
		/// 必须的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        public WallPropertyForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
            InitializeComponent();
			
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            
            // The order matters: index 0 is exterior and index 1 is interior. Load, pop and the
            // selection handler all rely on this mapping.
            comboBoxWallType.Items.Add("外墙");
            comboBoxWallType.Items.Add("内墙");

		}

		/// <summary>
		/// This must be called before the form loads. OnWallLoad reads m_wall and m_scene without
		/// checking them.
		/// </summary>
		public void setwall(Wall wall,Scene s)
		{
			m_scene=s;	
			m_systeminfo =m_scene.getsysteminfo();  
			m_HouseStyle=m_systeminfo.getCurHousestyle();
			m_wall=wall;
		}
		/// <summary>
		/// Saves the selected type index and the wall's widths and colours, because the dialog
		/// edits the wall directly. pop() writes them back.
		/// </summary>
		public void push()
		{
			//由于protperty是对 Wall进行改变其本身进行改变，当退出，需要将Wall恢复
			m_wallstyle=comboBoxWallType.SelectedIndex;
			m_wallwidth=m_wall.wallwidth;
			m_wallheight=m_wall.wallheight;
			m_wallcolor=m_wall.wallcolor;
			m_linecolor=m_wall.linecolor;
			m_linewidth=m_wall.linewidth;
		}
		/// <summary>
		/// Index 0 restores exterior and any other index restores interior. The widths and colours
		/// are then set after the type, so they override the style defaults that SetWallType
		/// applies.
		/// </summary>
		public void pop()
		{
            if (m_wallstyle == 0)                          //根据所选值改变墙体类型属性
            {
                SetWallType("外墙");
            }
            else
            {
                SetWallType("内墙");
            }
            
			m_wall.wallwidth=m_wallwidth;
			m_wall.wallheight=m_wallheight;
			m_wall.wallcolor=m_wallcolor;
			m_wall.linecolor=m_linecolor;
			m_wall.linewidth=m_linewidth;
		}
		
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Both buttons hide the length arrow before closing so it does not stay drawn on the
			// plan.
			m_wall.arrowvisible=false;
			m_scene.draw();

		}
        /// <summary>
        /// 初始化加载墙属性对话框信息
        /// </summary>
		private void OnWallLoad(object sender, System.EventArgs e)
		{
			//加载控件信息
			textBoxwallname.Text=m_wall.getname();
			if(m_wall.getwallstyle().m_name=="外墙")
			{
				this.comboBoxWallType.SelectedIndex=0;
			}
			else
			{
				this.comboBoxWallType.SelectedIndex=1;
                //以下代码解决，当内墙刚创建时，内墙不能动，无法判断内墙点接触类型的问题
                //当墙DW值<=0 说明内墙是刚添加，判断内墙位置不能移动，获取相邻峡墙，将相邻墙DW值赋值给内墙，如果仍然为<=0 说明相邻内墙位置合法 也刚添加，进一步查找与之相邻的第三层内墙获取正确DW值
                if (m_wall.DW <= 0)
                {
                    //接收方法返回的共用点的墙
                    WallOperate wo = new WallOperate();
                    List<Wall> sharelist = new List<Wall>();
                    List<Wall> sharelist1 = new List<Wall>();

                    wo.FindShareWall(m_wall, m_scene.getcurhouse().getWallList(true), ref sharelist, ref sharelist1);
                    //上述步骤仍然找不到
                    if (m_wall.DW <= 0)
                    {
                        foreach (Wall wall in sharelist)
                        {
                            if (wall.getwallstyle().m_name == "内墙" && wall.DW > 0)
                            {
                                m_wall.DW = wall.DW;
                                break;
                            }
                        }
                    }

                    //找不到
                    if (m_wall.DW <= 0)
                    {

                        foreach (Wall wall in sharelist1)
                        {
                            if (wall.getwallstyle().m_name == "内墙" && wall.DW > 0)
                            {
                                m_wall.DW = wall.DW;
                                break;
                            }
                        }

                    }

                }
			}
			// The boxes show real-world widths; the wall keeps them in screen units, as the ValueChanged handlers store them.
			numwalllinewidth.Value=(decimal)(m_wall.linewidth/m_scene.FacttoScreen(1));

			numwallwidth.Value=(decimal)(m_wall.wallwidth/m_scene.FacttoScreen(1));
			//墙长
			m_walllength=CalTool.GetLineLength(m_wall.getStartpoint(),m_wall.getEndpoint());
			m_startPt=new PointH(m_wall.getStartpoint().X,m_wall.getStartpoint().Y);
			m_endPt=new PointH(m_wall.getEndpoint().X,m_wall.getEndpoint().Y);
			textBoxwalllength.Text=string.Format("{0:F0}",m_walllength);
			textBoxwalllength.Enabled=false;

			panel1.BackColor=m_wall.linecolor;										//wall的线颜色

			panel2.BackColor=m_wall.wallcolor;										//wall的墙颜色
			checkBoxwallincrease.Checked=false;
            //在load中要将选色器和见结合起来
			colorSelector1.paintControl=panel1;
            colorSelector1.MouseLeave += new EventHandler(colorSelector1_MouseLeave);
			colorSelector2.paintControl=panel2;
            colorSelector2.MouseLeave += new EventHandler(colorSelector2_MouseLeave);
			//初始化修墙长数据
			numericUpDownwalllength.Value = (decimal)m_walllength;
            m_flag = true;                 //表明界面控件绑定完成
            //加载内墙位置选项可选性
            loadRadio();
            // The snapshot is taken last, after DW may have been filled in from a neighbour, so
            // pop() restores the state as loaded rather than the raw state.
            push();
			
		}
        /// <summary>
        /// 失去焦点隐藏color选择控件
        /// </summary>
        void colorSelector2_MouseLeave(object sender, EventArgs e)
        {                       //单击选色器按钮时此事件也会触发，因此选色器会之间隐藏，此时需要识别第一次触发是由单击按钮触发还是真正移出，后者则隐藏控件
            // Clicking a colour panel shows the selector and also raises MouseLeave once. The flag
            // swallows that first leave; only a real leave hides the selector.
            if (!m_colorflag)
            {
                this.colorSelector2.Visible = false;
            }
            else
            {
                m_colorflag = false;
            }
            
        }

        void colorSelector1_MouseLeave(object sender, EventArgs e)
        {
            if (!m_colorflag)
            {
                this.colorSelector1.Visible = false;
            }
            else
            {
                m_colorflag = false;
            }
            
        }

        //当单击getBinsColor按钮时，展示选色器
        private void panel1_Click(object sender, EventArgs e)
        {
            this.colorSelector1.Visible = true;
            m_colorflag = true;
            
        }

        private void panel2_Click(object sender, EventArgs e)
        {
            this.colorSelector2.Visible = true;
            m_colorflag = true;
        }

        /// <summary>
        /// 将wall属性设置结果重新回传场景中墙对象并进行重绘
        /// </summary>
		public void setting()
		{
            WallOperate wo = new WallOperate();
    		// The house is refitted first because changing width or type moves shared wall edges,
    		// and the floors are computed from those edges.
    		wo.ReCalHouse(m_scene.getcurhouse());                                                        //涉及墙属性如内墙位置
            //更改对应的地坪属性
            //大的变化，地坪每间皆算
            groundrecal();
			m_scene.draw();
		}

		private void comboBoxWallType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            if (!m_flag)                        //界面控件未绑定完成时不处理
                return;
			if(this.comboBoxWallType.SelectedIndex==0)		//外墙
			{
                SetWallType("外墙");
                //将外墙index数据还原
                m_wall.DW = 0;

      
			}
			else											//内墙
			{
                SetWallType("内墙");
                if (m_wall.DW <= 0)
                {
                    //接收方法返回的共用点的墙
                    WallOperate wo = new WallOperate();
                    List<Wall> sharelist = new List<Wall>();
                    List<Wall> sharelist1 = new List<Wall>();
                    wo.FindShareWall(m_wall, m_scene.getcurhouse().getWallList(true), ref sharelist, ref sharelist1);
                    if (m_wall.DW <= 0)
                    {
                        foreach (Wall wall in sharelist)
                        {
                            if (wall.getwallstyle().m_name == "内墙" && wall.DW > 0)
                            {
                                m_wall.DW = wall.DW;
                                break;
                            }
                        }
                    }

                    if (m_wall.DW <= 0)
                    {

                        foreach (Wall wall in sharelist1)
                        {
                            if (wall.getwallstyle().m_name == "内墙" && wall.DW > 0)
                            {
                                m_wall.DW = wall.DW;
                                break;
                            }
                        }
                       
                    }
                }
              
                
			}
			this.setting();
		}
        /// <summary>
        /// 将墙属性设定为外墙/内墙时，原线型属性或改变,线宽、墙宽、线色、墙色或改变为规定样式
        /// </summary>
        private void  SetWallType(string strType)
        {
            // Only the two names added to the combo box are accepted. Any other string leaves the
            // wall unchanged.
            if (strType != "内墙" && strType != "外墙")
                return;
            //改变本墙属性
            m_WallStyle = m_wall.SetWallType(strType);
            this.numwalllinewidth.Value = (decimal)m_WallStyle.m_linewidth;
            this.numwallwidth.Value = (decimal)m_WallStyle.m_Wallwith;
            this.panel1.BackColor = m_WallStyle.m_linecolor;
            this.panel2.BackColor = m_WallStyle.m_wallcolor;
            //非最终设定：显示效果
            m_scene.draw();
        }
		private void panel1_BackColorChanged(object sender, System.EventArgs e)
		{
            // This guard keeps the colours assigned during load, and by SetWallType, from being
            // written to the wall before the form is ready.
            if (!m_flag)           //退出改变颜色
                return;
			m_wall.linecolor=this.panel1.BackColor;
			m_scene.draw();
		}

		private void panel2_BackColorChanged(object sender, System.EventArgs e)
		{
            if (!m_flag)
                return;
			m_wall.wallcolor=this.panel2.BackColor;
			m_scene.draw();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			m_wall.arrowvisible=false;
		}
        /// <summary>
        /// 由numericUP控件ValueChanged事件触发，墙体宽度改变，需重新绘制墙体并重新计算相关尺寸值
        /// </summary>
		private void numwallwidth_ValueChanged(object sender, System.EventArgs e)
		{
            if (!m_flag)
                return;
			// The spin box holds a real-world width. The wall stores it in screen units, so the
			// value is converted before the refit.
			m_wall.wallwidth=m_scene.FacttoScreen((float)this.numwallwidth.Value);
			this.setting();
		}

        /// <summary>
        /// 由numericUP控件ValueChanged事件触发，墙体线宽改变，需重新绘制墙体并重新计算相关尺寸值
        /// </summary>
		private void numwalllinewidth_ValueChanged(object sender, System.EventArgs e)
		{
            if (!m_flag)
                return;
			m_wall.linewidth=m_scene.FacttoScreen((float)this.numwalllinewidth.Value);
			this.setting();
		}
		//在墙体上添加长度箭头控制选项
		private void checkBoxwallincrease_CheckedChanged(object sender, System.EventArgs e)
		{
			if(checkBoxwallincrease.Checked)
			{
				m_wall.arrowvisible=true;
				numericUpDownwalllength.Enabled=true;
                this.radioButtonrightlength.Enabled = true;
                this.radioButtonleftlength.Enabled = true;
                // Turning length editing on always selects the arrow-direction option, so one of
                // the two length modes is active.
                this.radioButtonrightlength.Checked = true;
				m_scene.draw();
			}
			else
			{
				m_wall.arrowvisible=false;
                this.radioButtonrightlength.Enabled = false;
                this.radioButtonleftlength.Enabled = false;
				numericUpDownwalllength.Enabled=false;
				m_scene.draw();
			}
		}

        //加载相关控件修内墙位置模式是否可选
        private void radioButtonmiddle_CheckedChanged(object sender, EventArgs e)
        {
            //为修改外墙对象开辟了直接修改控件属性的方法，界面再没有全部建立的情况下，设置了属性，界面控件时会对数据进行调用，导致空指针
            if (radioButtonmiddle.Checked)
            {
                m_wall.DWType = 1;
                // Any earlier move is undone before the new DWType is applied, so the neighbours
                // are refitted from the unmoved position.
                m_wall.InwallMove(POINT_TYPE.POINT_NO);              //如果有移动过则还原
                calinwallmove();
            }
        }

        private void radioButtonleft_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonleft.Checked)
            {
                m_wall.DWType = 0;
                m_wall.InwallMove(POINT_TYPE.POINT_NO);
                calinwallmove();
            }
        }

        //根据墙的DWTpye加载单选按钮初始选项
        private void loadRadio()
        {
            // DWType 0 is left, 1 is middle and 2 is right. Any other value leaves every position
            // button unchecked.
            if (m_wall.DWType == 0)
            {
                radioButtonleft.Checked = true;
            }
            else if (m_wall.DWType == 1)
            {
                radioButtonmiddle.Checked = true; ;
            }
            else if (m_wall.DWType == 2)
            {
                radioButtonright.Checked = true;
            }
        }

        private void radioButtonright_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonright.Checked)
            {
                m_wall.DWType = 2;
                m_wall.InwallMove(POINT_TYPE.POINT_NO);
                calinwallmove();
            }
        }
        //内墙导致相邻墙变化参数模式发生变化，其他墙参数重新计算
        public void calinwallmove()
        {
            // sharelist gets the walls touching this wall's start point and sharelist1 those
            // touching its end point. Each list is refitted against its own point.
            List<Wall> sharelist = new List<Wall>();
            List<Wall> sharelist1 = new List<Wall>();
            foreach (DrawObject o in m_scene.getcurhouse().getWallList(true))
            {
                if (o == m_wall)
                    continue;
                Wall wall = (Wall)o;
                //第一个点共用
                if (sharelist.Contains(wall) == false && wall.getStartpoint() == m_wall.getStartpoint() || wall.getEndpoint() == m_wall.getStartpoint())
                {
                    sharelist.Add(wall);
                }
                if (sharelist1.Contains(wall) == false && wall.getStartpoint() == m_wall.getEndpoint() || wall.getEndpoint() == m_wall.getEndpoint())
                {
                    sharelist1.Add(wall);
                }
            }
            WallOperate wo = new WallOperate();
            wo.ReCalWallShare(m_wall, m_wall.getStartpoint(), sharelist);
            wo.ReCalWallShare(m_wall, m_wall.getEndpoint(), sharelist1);
            //当内墙位置变化时，墙体尺寸变化，地坪房间宽长度需要重新计算计算
            groundrecal();
            this.m_scene.draw();
        }
		
		public void setwalllength(PointH stardardPt,PointH movePt,float newlength)
		{
			// The old position is saved before movePt is overwritten, because calcal needs both
			// the old and the new point.
			PointH oldmovePoint = new PointH( movePt.X,movePt.Y);
			float oldlength=CalTool.GetLineLength(stardardPt, movePt);
            // Below 0.01 there is no usable direction, and dividing by oldlength would blow up.
            // Nothing changes and the length box keeps its old text.
            if (oldlength <= 0.01) //小于等于0.01
            {
                
            }
            else
            {
                // Moves movePt along the same direction from stardardPt so that its distance
                // becomes newlength. Example: stardardPt (0,0), movePt (300,400), old length 500,
                // new length 1000 gives (600,800).
                movePt.X = stardardPt.X + (movePt.X - stardardPt.X) * newlength / oldlength;
                movePt.Y = stardardPt.Y + (movePt.Y - stardardPt.Y) * newlength / oldlength;
                Wall wall = new Wall(m_scene, "temp");
                wall.calcal(oldmovePoint, movePt);
                //目的只是为了让此墙与相连墙做出正确变化实际上已经修改了属性，而非数据准备阶段，之后可以最后添加墙时也采用此种方式
                WallOperate cm = new WallOperate();
                // The whole house is refitted before the floors are recalculated and the plan is
                // drawn. Room floors depend on the refitted walls.
                cm.ReCalHouse(m_scene.getcurhouse());

                //更改对应的地坪属性
                groundrecal();
                m_scene.draw();
                
                //让新长度更改后的对应长度显示于对话框中
                double length = CalTool.GetLineLength(stardardPt, movePt);
                this.textBoxwalllength.Text = string.Format("{0:F0}", length);

            }
		}

		private void numericUpDownwalllength_ValueChanged(object sender, System.EventArgs e)
		{
            if (!m_flag)
                return;
			// "Arrow direction" keeps the start point fixed and moves the end. The other option
			// keeps the end fixed and moves the start. The new length is always measured from the
			// points saved at load.
			if(radioButtonrightlength.Checked) 
			{
				setwalllength(m_startPt,m_endPt,(float)numericUpDownwalllength.Value);
				refreshdim();
			}
            else if (radioButtonleftlength.Checked)
			{
				setwalllength(m_endPt,m_startPt,(float)numericUpDownwalllength.Value);
				refreshdim();
			}
			
		}
        //移动墙体后相关标注信息也随之发生变化
        public void refreshdim()
        {
            if (m_scene.getcurhouse().getTextLineList().Count == 0)
                return;
        }

        //已增的wall属性发生变化，ground面积也需要变化
        public void groundrecal()
        {
            // This Room is created only to query the rooms that use m_wall. It is not added to the
            // scene.
            Room room = new Room(m_scene, "fangjian");
            List<Room>roomList= room.getRoomsByWall(m_wall);
            foreach(Room ro in roomList)
            {
                Ground ground = ro.getground();
                ground.New_CalCenter();             
            }
         
        }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WallPropertyForm));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBoxwalllength = new System.Windows.Forms.GroupBox();
            this.numericUpDownwalllength = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.radioButtonleftlength = new System.Windows.Forms.RadioButton();
            this.radioButtonrightlength = new System.Windows.Forms.RadioButton();
            this.groupBoxinwallmove = new System.Windows.Forms.GroupBox();
            this.radioButtonright = new System.Windows.Forms.RadioButton();
            this.radioButtonmiddle = new System.Windows.Forms.RadioButton();
            this.radioButtonleft = new System.Windows.Forms.RadioButton();
            this.textBoxwalllength = new System.Windows.Forms.TextBox();
            this.labelwalllength = new System.Windows.Forms.Label();
            this.checkBoxwallincrease = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.numwallwidth = new System.Windows.Forms.NumericUpDown();
            this.numwalllinewidth = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxWallType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxwallname = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.colorSelector1 = new ColorHelper.ColorSelector();
            this.colorSelector2 = new ColorHelper.ColorSelector();
            this.groupBox2.SuspendLayout();
            this.groupBoxwalllength.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownwalllength)).BeginInit();
            this.groupBoxinwallmove.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numwallwidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numwalllinewidth)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(40, 340);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(60, 28);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确认";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(106, 340);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(60, 28);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox2.BackgroundImage")));
            this.groupBox2.Controls.Add(this.groupBoxwalllength);
            this.groupBox2.Controls.Add(this.groupBoxinwallmove);
            this.groupBox2.Controls.Add(this.textBoxwalllength);
            this.groupBox2.Controls.Add(this.labelwalllength);
            this.groupBox2.Controls.Add(this.checkBoxwallincrease);
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Controls.Add(this.numwallwidth);
            this.groupBox2.Controls.Add(this.numwalllinewidth);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.comboBoxWallType);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.textBoxwallname);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(184, 322);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "墙体属性";
            // 
            // groupBoxwalllength
            // 
            this.groupBoxwalllength.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxwalllength.BackgroundImage")));
            this.groupBoxwalllength.Controls.Add(this.numericUpDownwalllength);
            this.groupBoxwalllength.Controls.Add(this.label7);
            this.groupBoxwalllength.Controls.Add(this.radioButtonleftlength);
            this.groupBoxwalllength.Controls.Add(this.radioButtonrightlength);
            this.groupBoxwalllength.Location = new System.Drawing.Point(8, 206);
            this.groupBoxwalllength.Name = "groupBoxwalllength";
            this.groupBoxwalllength.Size = new System.Drawing.Size(166, 60);
            this.groupBoxwalllength.TabIndex = 27;
            this.groupBoxwalllength.TabStop = false;
            // 
            // numericUpDownwalllength
            // 
            this.numericUpDownwalllength.Location = new System.Drawing.Point(81, 31);
            this.numericUpDownwalllength.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownwalllength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownwalllength.Name = "numericUpDownwalllength";
            this.numericUpDownwalllength.Size = new System.Drawing.Size(83, 21);
            this.numericUpDownwalllength.TabIndex = 29;
            this.numericUpDownwalllength.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownwalllength.ValueChanged += new System.EventHandler(this.numericUpDownwalllength_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 34);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 28;
            this.label7.Text = "输入新长度";
            // 
            // radioButtonleftlength
            // 
            this.radioButtonleftlength.AutoSize = true;
            this.radioButtonleftlength.Location = new System.Drawing.Point(81, 9);
            this.radioButtonleftlength.Name = "radioButtonleftlength";
            this.radioButtonleftlength.Size = new System.Drawing.Size(83, 16);
            this.radioButtonleftlength.TabIndex = 27;
            this.radioButtonleftlength.TabStop = true;
            this.radioButtonleftlength.Text = "箭头反方向";
            this.radioButtonleftlength.UseVisualStyleBackColor = true;
            // 
            // radioButtonrightlength
            // 
            this.radioButtonrightlength.AutoSize = true;
            this.radioButtonrightlength.Location = new System.Drawing.Point(4, 9);
            this.radioButtonrightlength.Name = "radioButtonrightlength";
            this.radioButtonrightlength.Size = new System.Drawing.Size(71, 16);
            this.radioButtonrightlength.TabIndex = 26;
            this.radioButtonrightlength.TabStop = true;
            this.radioButtonrightlength.Text = "箭头方向";
            this.radioButtonrightlength.UseVisualStyleBackColor = true;
            // 
            // groupBoxinwallmove
            // 
            this.groupBoxinwallmove.Controls.Add(this.radioButtonright);
            this.groupBoxinwallmove.Controls.Add(this.radioButtonmiddle);
            this.groupBoxinwallmove.Controls.Add(this.radioButtonleft);
            this.groupBoxinwallmove.Location = new System.Drawing.Point(12, 272);
            this.groupBoxinwallmove.Name = "groupBoxinwallmove";
            this.groupBoxinwallmove.Size = new System.Drawing.Size(162, 44);
            this.groupBoxinwallmove.TabIndex = 25;
            this.groupBoxinwallmove.TabStop = false;
            this.groupBoxinwallmove.Text = "内墙位置";
            // 
            // radioButtonright
            // 
            this.radioButtonright.AutoSize = true;
            this.radioButtonright.Location = new System.Drawing.Point(105, 20);
            this.radioButtonright.Name = "radioButtonright";
            this.radioButtonright.Size = new System.Drawing.Size(47, 16);
            this.radioButtonright.TabIndex = 2;
            this.radioButtonright.TabStop = true;
            this.radioButtonright.Text = "右端";
            this.radioButtonright.UseVisualStyleBackColor = true;
            this.radioButtonright.CheckedChanged += new System.EventHandler(this.radioButtonright_CheckedChanged);
            // 
            // radioButtonmiddle
            // 
            this.radioButtonmiddle.AutoSize = true;
            this.radioButtonmiddle.Location = new System.Drawing.Point(55, 20);
            this.radioButtonmiddle.Name = "radioButtonmiddle";
            this.radioButtonmiddle.Size = new System.Drawing.Size(47, 16);
            this.radioButtonmiddle.TabIndex = 1;
            this.radioButtonmiddle.TabStop = true;
            this.radioButtonmiddle.Text = "居中";
            this.radioButtonmiddle.UseVisualStyleBackColor = true;
            this.radioButtonmiddle.CheckedChanged += new System.EventHandler(this.radioButtonmiddle_CheckedChanged);
            // 
            // radioButtonleft
            // 
            this.radioButtonleft.AutoSize = true;
            this.radioButtonleft.Location = new System.Drawing.Point(6, 20);
            this.radioButtonleft.Name = "radioButtonleft";
            this.radioButtonleft.Size = new System.Drawing.Size(47, 16);
            this.radioButtonleft.TabIndex = 0;
            this.radioButtonleft.TabStop = true;
            this.radioButtonleft.Text = "左端";
            this.radioButtonleft.UseVisualStyleBackColor = true;
            this.radioButtonleft.CheckedChanged += new System.EventHandler(this.radioButtonleft_CheckedChanged);
            // 
            // textBoxwalllength
            // 
            this.textBoxwalllength.Location = new System.Drawing.Point(65, 167);
            this.textBoxwalllength.Name = "textBoxwalllength";
            this.textBoxwalllength.Size = new System.Drawing.Size(99, 21);
            this.textBoxwalllength.TabIndex = 24;
            // 
            // labelwalllength
            // 
            this.labelwalllength.AutoSize = true;
            this.labelwalllength.Location = new System.Drawing.Point(7, 169);
            this.labelwalllength.Name = "labelwalllength";
            this.labelwalllength.Size = new System.Drawing.Size(29, 12);
            this.labelwalllength.TabIndex = 23;
            this.labelwalllength.Text = "墙长";
            // 
            // checkBoxwallincrease
            // 
            this.checkBoxwallincrease.AutoSize = true;
            this.checkBoxwallincrease.Location = new System.Drawing.Point(8, 191);
            this.checkBoxwallincrease.Name = "checkBoxwallincrease";
            this.checkBoxwallincrease.Size = new System.Drawing.Size(96, 16);
            this.checkBoxwallincrease.TabIndex = 18;
            this.checkBoxwallincrease.Text = "墙体长度修改";
            this.checkBoxwallincrease.UseVisualStyleBackColor = true;
            this.checkBoxwallincrease.CheckedChanged += new System.EventHandler(this.checkBoxwallincrease_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(65, 117);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(100, 21);
            this.panel2.TabIndex = 15;
            this.panel2.BackColorChanged += new System.EventHandler(this.panel2_BackColorChanged);
            this.panel2.Click += new System.EventHandler(this.panel2_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(65, 67);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(100, 21);
            this.panel1.TabIndex = 14;
            this.panel1.BackColorChanged += new System.EventHandler(this.panel1_BackColorChanged);
            this.panel1.Click += new System.EventHandler(this.panel1_Click);
            // 
            // numwallwidth
            // 
            this.numwallwidth.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numwallwidth.Location = new System.Drawing.Point(65, 142);
            this.numwallwidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numwallwidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numwallwidth.Name = "numwallwidth";
            this.numwallwidth.Size = new System.Drawing.Size(100, 21);
            this.numwallwidth.TabIndex = 10;
            this.numwallwidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numwallwidth.ValueChanged += new System.EventHandler(this.numwallwidth_ValueChanged);
            // 
            // numwalllinewidth
            // 
            this.numwalllinewidth.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numwalllinewidth.Location = new System.Drawing.Point(65, 92);
            this.numwalllinewidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numwalllinewidth.Name = "numwalllinewidth";
            this.numwalllinewidth.Size = new System.Drawing.Size(100, 21);
            this.numwalllinewidth.TabIndex = 9;
            this.numwalllinewidth.ValueChanged += new System.EventHandler(this.numwalllinewidth_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 121);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 7;
            this.label6.Text = "墙色彩";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 71);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "线色彩";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 146);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "墙宽";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "墙线宽";
            // 
            // comboBoxWallType
            // 
            this.comboBoxWallType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWallType.FormattingEnabled = true;
            this.comboBoxWallType.Location = new System.Drawing.Point(65, 43);
            this.comboBoxWallType.Name = "comboBoxWallType";
            this.comboBoxWallType.Size = new System.Drawing.Size(100, 20);
            this.comboBoxWallType.TabIndex = 3;
            this.comboBoxWallType.SelectedIndexChanged += new System.EventHandler(this.comboBoxWallType_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "类型";
            // 
            // textBoxwallname
            // 
            this.textBoxwallname.Location = new System.Drawing.Point(65, 18);
            this.textBoxwallname.Name = "textBoxwallname";
            this.textBoxwallname.Size = new System.Drawing.Size(100, 21);
            this.textBoxwallname.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "名字";
            // 
            // colorSelector1
            // 
            this.colorSelector1.BackColor = System.Drawing.SystemColors.Control;
            this.colorSelector1.DefaultColor = System.Drawing.Color.Empty;
            this.colorSelector1.Location = new System.Drawing.Point(249, 104);
            this.colorSelector1.Name = "colorSelector1";
            this.colorSelector1.SelectedColor = System.Drawing.SystemColors.ActiveBorder;
            this.colorSelector1.Size = new System.Drawing.Size(162, 220);
            this.colorSelector1.TabIndex = 10;
            this.colorSelector1.Visible = false;
            // 
            // colorSelector2
            // 
            this.colorSelector2.BackColor = System.Drawing.SystemColors.Control;
            this.colorSelector2.DefaultColor = System.Drawing.Color.Black;
            this.colorSelector2.Location = new System.Drawing.Point(286, 170);
            this.colorSelector2.Name = "colorSelector2";
            this.colorSelector2.SelectedColor = System.Drawing.SystemColors.ActiveBorder;
            this.colorSelector2.Size = new System.Drawing.Size(162, 220);
            this.colorSelector2.TabIndex = 11;
            this.colorSelector2.Visible = false;
            // 
            // WallPropertyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(511, 376);
            this.Controls.Add(this.colorSelector2);
            this.Controls.Add(this.colorSelector1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.MaximizeBox = false;
            this.Name = "WallPropertyForm";
            this.Text = "墙属性设置";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.OnWallLoad);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBoxwalllength.ResumeLayout(false);
            this.groupBoxwalllength.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownwalllength)).EndInit();
            this.groupBoxinwallmove.ResumeLayout(false);
            this.groupBoxinwallmove.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numwallwidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numwalllinewidth)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion
    }
}
