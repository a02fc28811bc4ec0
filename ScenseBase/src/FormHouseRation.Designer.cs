using System;
using System.Windows.Forms;

namespace ScenseBase
{
    public class FormHouseRation : System.Windows.Forms.Form
    {
        private Button buttonRigth;
        private Button buttonLeft;
        private Label label3;
        private TextBox textBoxAngle;
        private Scene m_sence = null;
        private Button buttonAngle;
        private Button buttonX;
        private Button buttonY;
        private System.ComponentModel.IContainer components = null;

        public FormHouseRation(Scene sc)
        {
            InitializeComponent();
            m_sence = sc;
        }

        private void buttonLeft_Click(object sender, EventArgs e)
        {
            m_sence.HouseRate(90);
        }

        private void buttonRigth_Click(object sender, EventArgs e)
        {
            m_sence.HouseRate(-90);
        }

        private void textBoxAngle_TextChanged(object sender, EventArgs e)
        {

        }

        private void FormHouseRation_Load(object sender, EventArgs e)
        {
            textBoxAngle.Text = "0";
        }

        private void buttonAngle_Click(object sender, EventArgs e)
        {
            if (!cal.isfloat(textBoxAngle.Text))
            {
                return;
            }

            float fText = float.Parse(textBoxAngle.Text);
            if (fText == 0)
            {
                return;
            }

            m_sence.HouseRate(fText);
        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void buttonX_Click(object sender, EventArgs e)
        {
            m_sence.HouseMierror(Mirror_Type.Mirror_X);
        }

        private void buttonY_Click(object sender, EventArgs e)
        {
            m_sence.HouseMierror(Mirror_Type.Mirror_Y);
        }


        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 用于设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHouseRation));
            this.buttonRigth = new System.Windows.Forms.Button();
            this.buttonLeft = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxAngle = new System.Windows.Forms.TextBox();
            this.buttonAngle = new System.Windows.Forms.Button();
            this.buttonX = new System.Windows.Forms.Button();
            this.buttonY = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonRigth
            // 
            this.buttonRigth.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRigth.BackgroundImage")));
            this.buttonRigth.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonRigth.Location = new System.Drawing.Point(197, 14);
            this.buttonRigth.Margin = new System.Windows.Forms.Padding(4);
            this.buttonRigth.Name = "buttonRigth";
            this.buttonRigth.Size = new System.Drawing.Size(44, 29);
            this.buttonRigth.TabIndex = 16;
            this.buttonRigth.Text = "↓";
            this.buttonRigth.UseVisualStyleBackColor = true;
            this.buttonRigth.Click += new System.EventHandler(this.buttonRigth_Click);
            // 
            // buttonLeft
            // 
            this.buttonLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonLeft.BackgroundImage")));
            this.buttonLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonLeft.Location = new System.Drawing.Point(132, 14);
            this.buttonLeft.Margin = new System.Windows.Forms.Padding(4);
            this.buttonLeft.Name = "buttonLeft";
            this.buttonLeft.Size = new System.Drawing.Size(44, 29);
            this.buttonLeft.TabIndex = 15;
            this.buttonLeft.Text = "↑";
            this.buttonLeft.UseVisualStyleBackColor = true;
            this.buttonLeft.Click += new System.EventHandler(this.buttonLeft_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(47, 20);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 15);
            this.label3.TabIndex = 14;
            this.label3.Text = "旋转90";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // textBoxAngle
            // 
            this.textBoxAngle.Location = new System.Drawing.Point(153, 58);
            this.textBoxAngle.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxAngle.Name = "textBoxAngle";
            this.textBoxAngle.Size = new System.Drawing.Size(87, 25);
            this.textBoxAngle.TabIndex = 13;
            this.textBoxAngle.TextChanged += new System.EventHandler(this.textBoxAngle_TextChanged);
            // 
            // buttonAngle
            // 
            this.buttonAngle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAngle.BackgroundImage")));
            this.buttonAngle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonAngle.Location = new System.Drawing.Point(37, 58);
            this.buttonAngle.Margin = new System.Windows.Forms.Padding(4);
            this.buttonAngle.Name = "buttonAngle";
            this.buttonAngle.Size = new System.Drawing.Size(100, 29);
            this.buttonAngle.TabIndex = 17;
            this.buttonAngle.Text = "旋转角度";
            this.buttonAngle.UseVisualStyleBackColor = true;
            this.buttonAngle.Click += new System.EventHandler(this.buttonAngle_Click);
            // 
            // buttonX
            // 
            this.buttonX.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonX.BackgroundImage")));
            this.buttonX.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonX.Location = new System.Drawing.Point(37, 122);
            this.buttonX.Margin = new System.Windows.Forms.Padding(4);
            this.buttonX.Name = "buttonX";
            this.buttonX.Size = new System.Drawing.Size(100, 29);
            this.buttonX.TabIndex = 18;
            this.buttonX.Text = "镜象";
            this.buttonX.UseVisualStyleBackColor = true;
            this.buttonX.Click += new System.EventHandler(this.buttonX_Click);
            // 
            // buttonY
            // 
            this.buttonY.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonY.BackgroundImage")));
            this.buttonY.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonY.Location = new System.Drawing.Point(145, 122);
            this.buttonY.Margin = new System.Windows.Forms.Padding(4);
            this.buttonY.Name = "buttonY";
            this.buttonY.Size = new System.Drawing.Size(100, 29);
            this.buttonY.TabIndex = 19;
            this.buttonY.Text = "Y镜象";
            this.buttonY.UseVisualStyleBackColor = true;
            this.buttonY.Click += new System.EventHandler(this.buttonY_Click);
            // 
            // FormHouseRation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(275, 178);
            this.Controls.Add(this.buttonY);
            this.Controls.Add(this.buttonX);
            this.Controls.Add(this.buttonAngle);
            this.Controls.Add(this.buttonRigth);
            this.Controls.Add(this.buttonLeft);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxAngle);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormHouseRation";
            this.Text = "户型旋转";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormHouseRation_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
