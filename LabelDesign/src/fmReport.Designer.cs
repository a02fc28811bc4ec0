namespace LabelDesign
{
    partial class fmReport
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmReport));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsb_Print = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_Design = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_UpImage = new System.Windows.Forms.ToolStripButton();
            this.tsb_Path = new System.Windows.Forms.ToolStripTextBox();
            this.tsb_SourcePath = new System.Windows.Forms.ToolStripButton();
            this.previewControl1 = new FastReport.Preview.PreviewControl();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsb_Print,
            this.toolStripSeparator1,
            this.tsb_Design,
            this.toolStripSeparator2,
            this.tsb_UpImage,
            this.tsb_Path,
            this.tsb_SourcePath});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1034, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsb_Print
            // 
            this.tsb_Print.Image = global::LabelDesign.Properties.Resources.print;
            this.tsb_Print.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_Print.Name = "tsb_Print";
            this.tsb_Print.Size = new System.Drawing.Size(93, 24);
            this.tsb_Print.Text = "标签打印";
            this.tsb_Print.Click += new System.EventHandler(this.tsb_Print_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // tsb_Design
            // 
            this.tsb_Design.Image = global::LabelDesign.Properties.Resources.graphic_designer;
            this.tsb_Design.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_Design.Name = "tsb_Design";
            this.tsb_Design.Size = new System.Drawing.Size(93, 24);
            this.tsb_Design.Text = "标签设计";
            this.tsb_Design.Click += new System.EventHandler(this.tsb_Design_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // tsb_UpImage
            // 
            this.tsb_UpImage.Image = global::LabelDesign.Properties.Resources._1111;
            this.tsb_UpImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_UpImage.Name = "tsb_UpImage";
            this.tsb_UpImage.Size = new System.Drawing.Size(93, 24);
            this.tsb_UpImage.Text = "上传图片";
            this.tsb_UpImage.Click += new System.EventHandler(this.tsb_UpImage_Click);
            // 
            // tsb_Path
            // 
            this.tsb_Path.Name = "tsb_Path";
            this.tsb_Path.Size = new System.Drawing.Size(350, 27);
            // 
            // tsb_SourcePath
            // 
            this.tsb_SourcePath.Image = global::LabelDesign.Properties.Resources.import;
            this.tsb_SourcePath.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_SourcePath.Name = "tsb_SourcePath";
            this.tsb_SourcePath.Size = new System.Drawing.Size(93, 24);
            this.tsb_SourcePath.Text = "资源路径";
            this.tsb_SourcePath.Click += new System.EventHandler(this.tsb_SourcePath_Click);
            // 
            // previewControl1
            // 
            this.previewControl1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.previewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewControl1.Font = new System.Drawing.Font("宋体", 9F);
            this.previewControl1.Location = new System.Drawing.Point(0, 27);
            this.previewControl1.Name = "previewControl1";
            this.previewControl1.PageOffset = new System.Drawing.Point(10, 10);
            this.previewControl1.Size = new System.Drawing.Size(1034, 460);
            this.previewControl1.TabIndex = 1;
            this.previewControl1.UIStyle = FastReport.Utils.UIStyle.VistaGlass;
            this.previewControl1.RightToLeftChanged += new System.EventHandler(this.previewControl1_RightToLeftChanged);
            this.previewControl1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.previewControl1_PreviewKeyDown);
            // 
            // fmReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1034, 487);
            this.Controls.Add(this.previewControl1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("宋体", 12F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "fmReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "标签预览";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fmReport_FormClosed);
            this.Load += new System.EventHandler(this.fmReport_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
