using System;
using System.Windows.Forms;

namespace ScenseBase
{
    public class FormBackMap : System.Windows.Forms.Form
    {
        private TextBox textBoxFactLength;
        private TextBox textBoxBackPath;
        private TextBox textBoxScale;
        private Label label2;
        private Button buttonAES;
        private Button buttonDESC;
        private Button buttonRigth;
        private Button buttonLeft;
        private Label label3;
        private TextBox textBoxAngle;
        private Scene m_sence = null;

        public FormBackMap()
        {
            InitializeComponent();
        }

        public void setScene(Scene sc)
        {
            m_sence = sc;
        }

        private void buttonTestLength_Click(object sender, EventArgs e)
        {
            m_sence.bTestbackMapLength = true;
        }

        private void buttonChoseBackMap_Click(object sender, EventArgs e)
        {
            if (openFileDialogMap.ShowDialog() == DialogResult.OK)
            {
                string path = openFileDialogMap.FileName;
                textBoxBackPath.Text = path;
                if (textBoxBackPath.Text == "")
                {
                    return;
                }
                else
                {
                    if (!System.IO.File.Exists(textBoxBackPath.Text))
                    {
                        return;
                    }
                }

                m_sence.backMapScale = 1;
                m_sence.loadbackmap(textBoxBackPath.Text);
                m_sence.isShowBackMap = true;
                m_sence.draw();
            }
        }

        private void textBoxFactLength_TextChanged(object sender, EventArgs e)
        {
            if (!cal.isfloat(textBoxFactLength.Text))
            {
                return;
            }
            m_sence.m_testbackmapLength = float.Parse(textBoxFactLength.Text);
        }

        private void FormBackMap_Load(object sender, EventArgs e)
        {
            textBoxBackPath.Text = m_sence.backMapPath;
            textBoxFactLength.Text = m_sence.m_testbackmapLength.ToString();
            textBoxScale.Text = m_sence.backMapScale.ToString();
            textBoxAngle.Text = m_sence.backMapAngle.ToString();
        }

        private void textBoxBackPath_TextChanged(object sender, EventArgs e)
        {
        }

        private void buttonDESC_Click(object sender, EventArgs e)
        {
            if (!cal.isfloat(textBoxScale.Text))
            {
                return;
            }

            float fScale = float.Parse(textBoxScale.Text);

            fScale -= 0.1f;
            if (fScale <= 0)
            {
                return;
            }

            textBoxScale.Text = fScale.ToString();


        }

        private void buttonAES_Click(object sender, EventArgs e)
        {
            if (!cal.isfloat(textBoxScale.Text))
            {
                return;
            }

            float fScale = float.Parse(textBoxScale.Text);
            fScale += 0.1f;

            textBoxScale.Text = fScale.ToString();
        }

        private void buttonRigth_Click(object sender, EventArgs e)
        {
            if (!cal.isfloat(textBoxAngle.Text))
            {
                return;
            }

            float fScale = float.Parse(textBoxAngle.Text);
            fScale -= 10;

            textBoxAngle.Text = fScale.ToString();
        }

        private void buttonLeft_Click(object sender, EventArgs e)
        {
            if (!cal.isfloat(textBoxAngle.Text))
            {
                return;
            }

            float fScale = float.Parse(textBoxAngle.Text);
            fScale += 10;

            textBoxAngle.Text = fScale.ToString();
        }

        private void textBoxScale_TextChanged(object sender, EventArgs e)
        {
            if (!cal.isfloat(textBoxScale.Text))
            {
                return;
            }

            m_sence.backMapScale = float.Parse(textBoxScale.Text);
            m_sence.draw();
        }

        private void textBoxAngle_TextChanged(object sender, EventArgs e)
        {
            if (!cal.isfloat(textBoxAngle.Text))
            {
                return;
            }

            m_sence.backMapAngle = float.Parse(textBoxAngle.Text);
            m_sence.draw();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBackMap));
            this.buttonTestLength = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxFactLength = new System.Windows.Forms.TextBox();
            this.textBoxBackPath = new System.Windows.Forms.TextBox();
            this.buttonChoseBackMap = new System.Windows.Forms.Button();
            this.openFileDialogMap = new System.Windows.Forms.OpenFileDialog();
            this.CtropenFileDialogDesign = new System.Windows.Forms.OpenFileDialog();
            this.CtrsaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.textBoxScale = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonAES = new System.Windows.Forms.Button();
            this.buttonDESC = new System.Windows.Forms.Button();
            this.buttonRigth = new System.Windows.Forms.Button();
            this.buttonLeft = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxAngle = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // buttonTestLength
            // 
            this.buttonTestLength.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonTestLength.BackgroundImage")));
            this.buttonTestLength.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonTestLength.Location = new System.Drawing.Point(53, 93);
            this.buttonTestLength.Name = "buttonTestLength";
            this.buttonTestLength.Size = new System.Drawing.Size(203, 23);
            this.buttonTestLength.TabIndex = 0;
            this.buttonTestLength.Text = "点击取场景中对应两点测试长度";
            this.buttonTestLength.UseVisualStyleBackColor = true;
            this.buttonTestLength.Click += new System.EventHandler(this.buttonTestLength_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "背景图线段概念尺寸（mm）";
            // 
            // textBoxFactLength
            // 
            this.textBoxFactLength.Location = new System.Drawing.Point(167, 58);
            this.textBoxFactLength.Name = "textBoxFactLength";
            this.textBoxFactLength.Size = new System.Drawing.Size(105, 21);
            this.textBoxFactLength.TabIndex = 2;
            this.textBoxFactLength.Text = "2000";
            this.textBoxFactLength.TextChanged += new System.EventHandler(this.textBoxFactLength_TextChanged);
            // 
            // textBoxBackPath
            // 
            this.textBoxBackPath.Location = new System.Drawing.Point(93, 28);
            this.textBoxBackPath.Name = "textBoxBackPath";
            this.textBoxBackPath.Size = new System.Drawing.Size(179, 21);
            this.textBoxBackPath.TabIndex = 3;
            this.textBoxBackPath.TextChanged += new System.EventHandler(this.textBoxBackPath_TextChanged);
            // 
            // buttonChoseBackMap
            // 
            this.buttonChoseBackMap.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonChoseBackMap.BackgroundImage")));
            this.buttonChoseBackMap.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonChoseBackMap.Location = new System.Drawing.Point(12, 26);
            this.buttonChoseBackMap.Name = "buttonChoseBackMap";
            this.buttonChoseBackMap.Size = new System.Drawing.Size(75, 23);
            this.buttonChoseBackMap.TabIndex = 4;
            this.buttonChoseBackMap.Text = "选择背景图文件";
            this.buttonChoseBackMap.UseVisualStyleBackColor = true;
            this.buttonChoseBackMap.Click += new System.EventHandler(this.buttonChoseBackMap_Click);
            // 
            // openFileDialogMap
            // 
            this.openFileDialogMap.DefaultExt = "jpg";
            this.openFileDialogMap.Filter = "图形 jpg|*.jpg|png|*.png|All files (*.*)|*.*";
            // 
            // CtropenFileDialogDesign
            // 
            this.CtropenFileDialogDesign.DefaultExt = "cxf";
            this.CtropenFileDialogDesign.Filter = "户型设计 文件|*.cxf";
            this.CtropenFileDialogDesign.Title = "打开文件";
            // 
            // CtrsaveFileDialog
            // 
            this.CtrsaveFileDialog.DefaultExt = "cxf";
            this.CtrsaveFileDialog.Filter = "户型设计 文件|*.cxf";
            this.CtrsaveFileDialog.Title = "保存户型文件";
            // 
            // textBoxScale
            // 
            this.textBoxScale.Location = new System.Drawing.Point(109, 125);
            this.textBoxScale.Name = "textBoxScale";
            this.textBoxScale.Size = new System.Drawing.Size(66, 21);
            this.textBoxScale.TabIndex = 5;
            this.textBoxScale.TextChanged += new System.EventHandler(this.textBoxScale_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 131);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "比例缩放";
            // 
            // buttonAES
            // 
            this.buttonAES.Location = new System.Drawing.Point(70, 126);
            this.buttonAES.Name = "buttonAES";
            this.buttonAES.Size = new System.Drawing.Size(33, 23);
            this.buttonAES.TabIndex = 7;
            this.buttonAES.Text = "↑";
            this.buttonAES.UseVisualStyleBackColor = true;
            this.buttonAES.Click += new System.EventHandler(this.buttonAES_Click);
            // 
            // buttonDESC
            // 
            this.buttonDESC.Location = new System.Drawing.Point(181, 126);
            this.buttonDESC.Name = "buttonDESC";
            this.buttonDESC.Size = new System.Drawing.Size(33, 23);
            this.buttonDESC.TabIndex = 8;
            this.buttonDESC.Text = "↓";
            this.buttonDESC.UseVisualStyleBackColor = true;
            this.buttonDESC.Click += new System.EventHandler(this.buttonDESC_Click);
            // 
            // buttonRigth
            // 
            this.buttonRigth.Location = new System.Drawing.Point(181, 164);
            this.buttonRigth.Name = "buttonRigth";
            this.buttonRigth.Size = new System.Drawing.Size(33, 23);
            this.buttonRigth.TabIndex = 12;
            this.buttonRigth.Text = "↓";
            this.buttonRigth.UseVisualStyleBackColor = true;
            this.buttonRigth.Click += new System.EventHandler(this.buttonRigth_Click);
            // 
            // buttonLeft
            // 
            this.buttonLeft.Location = new System.Drawing.Point(70, 164);
            this.buttonLeft.Name = "buttonLeft";
            this.buttonLeft.Size = new System.Drawing.Size(33, 23);
            this.buttonLeft.TabIndex = 11;
            this.buttonLeft.Text = "↑";
            this.buttonLeft.UseVisualStyleBackColor = true;
            this.buttonLeft.Click += new System.EventHandler(this.buttonLeft_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 169);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "旋转";
            // 
            // textBoxAngle
            // 
            this.textBoxAngle.Location = new System.Drawing.Point(109, 163);
            this.textBoxAngle.Name = "textBoxAngle";
            this.textBoxAngle.Size = new System.Drawing.Size(66, 21);
            this.textBoxAngle.TabIndex = 9;
            this.textBoxAngle.TextChanged += new System.EventHandler(this.textBoxAngle_TextChanged);
            // 
            // FormBackMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(284, 212);
            this.Controls.Add(this.buttonRigth);
            this.Controls.Add(this.buttonLeft);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxAngle);
            this.Controls.Add(this.buttonDESC);
            this.Controls.Add(this.buttonAES);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxScale);
            this.Controls.Add(this.buttonChoseBackMap);
            this.Controls.Add(this.textBoxBackPath);
            this.Controls.Add(this.textBoxFactLength);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonTestLength);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormBackMap";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置背景图片";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormBackMap_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Button buttonTestLength;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonChoseBackMap;
        private System.Windows.Forms.OpenFileDialog openFileDialogMap;
        private System.Windows.Forms.OpenFileDialog CtropenFileDialogDesign;
        private System.Windows.Forms.SaveFileDialog CtrsaveFileDialog;
        private System.ComponentModel.IContainer components = null;

    }
}
