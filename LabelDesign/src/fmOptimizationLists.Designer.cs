namespace LabelDesign
{
    partial class fmOptimizationLists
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
            this.dgv = new System.Windows.Forms.DataGridView();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.TabIndex = 0;
            // 
            // fmOptimizationLists
            // 
            this.ClientSize = new System.Drawing.Size(835, 482);
            this.Controls.Add(this.dgv);
            this.Name = "fmOptimizationLists";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "优化清单";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgv;
    }
}
