namespace LabelDesign
{
    partial class fmReportList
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
            this.lbReports = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbReports
            // 
            this.lbReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbReports.Name = "lbReports";
            this.lbReports.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnPreview);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Size = new System.Drawing.Size(400, 40);
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(200, 8);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Text = "预览";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(290, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // fmReportList
            // 
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.lbReports);
            this.Controls.Add(this.panel1);
            this.Name = "fmReportList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置标签模板";
            this.Load += new System.EventHandler(this.fmReportList_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox lbReports;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnOK;
    }
}
