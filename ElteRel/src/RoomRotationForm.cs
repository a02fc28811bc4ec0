/*
 * Dialog that asks for a rotation angle in whole degrees, from 0 to 360. Each change of the
 * numeric box is copied into m_angle, and the OK button closes the dialog with DialogResult.OK so
 * the caller can read m_angle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElteRel;

namespace ElteRel
{
    public class RoomRotationForm : Form
    {
        /// <summary>
        /// Stays 0 if the box is never changed.
        /// </summary>
        public int m_angle = 0;
        private System.Windows.Forms.Button btnok;
        private System.Windows.Forms.NumericUpDown angle;
        private System.ComponentModel.IContainer components = null;
        public RoomRotationForm()
        {
            InitializeComponent();
        }
        private void angle_ValueChanged(object sender, EventArgs e)
        {
            m_angle = (int)angle.Value;
        }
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
            this.btnok = new System.Windows.Forms.Button();
            this.angle = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.angle)).BeginInit();
            this.SuspendLayout();
            // 
            // btnok
            // 
            this.btnok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnok.Location = new System.Drawing.Point(34, 39);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(75, 23);
            this.btnok.TabIndex = 0;
            this.btnok.Text = "确定";
            this.btnok.UseVisualStyleBackColor = true;
            // 
            // angle
            // 
            this.angle.Location = new System.Drawing.Point(13, 12);
            this.angle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.angle.Name = "angle";
            this.angle.Size = new System.Drawing.Size(120, 21);
            this.angle.TabIndex = 1;
            this.angle.ValueChanged += new System.EventHandler(this.angle_ValueChanged);
            // 
            // RoomRotationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(145, 69);
            this.Controls.Add(this.angle);
            this.Controls.Add(this.btnok);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RoomRotationForm";
            this.Text = "设置角度";
            ((System.ComponentModel.ISupportInitialize)(this.angle)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
