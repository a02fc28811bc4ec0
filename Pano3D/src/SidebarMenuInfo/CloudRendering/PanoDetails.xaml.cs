using System;
using System.Collections.Generic;
using System.Windows;
using Pano3D.DAL;
using Pano3D.Helper;
using Pano3D.models;

namespace Pano3D.SidebarMenuInfo.CloudRendering
{
    /// <summary>
    /// PanoDetails.xaml 的交互逻辑：全景图详情，可改名、删除（删除后 DialogResult 为 true）
    /// </summary>
    public partial class PanoDetails : Window
    {
        /// <summary>
        /// 修改后的名称，未修改为空
        /// </summary>
        public static string productNames = "";

        private readonly string jobId;

        /// <summary>
        /// Clearing productNames here means a caller reading it after ShowDialog sees either a
        /// rename made in this window or an empty string.
        /// </summary>
        public PanoDetails(string jobId)
        {
            InitializeComponent();
            this.jobId = jobId;
            productNames = "";
            try
            {
                // The list is filtered again by exact jobid. If no row matches, the fields keep
                // their XAML defaults. Any error is logged and the window still opens.
                List<tb_Jobs> jobs = new SqlService().GetJobList(jobId);
                tb_Jobs job = jobs.Find(x => x.jobid == jobId);
                if (job != null)
                {
                    JobName.Text = job.jobName;
                    JobStatus.Text = GetStatusName(job.RenderStatus);
                    UploadTime.Text = job.UploadTime;
                    StartTime.Text = job.StartTime;
                    EndTime.Text = job.endtime;
                    ImageSize.Text = job.ImageWidth + " x " + job.ImageHeight;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PanoDetails), "获取全景图详情错误：" + ex);
            }
        }

        /// <summary>
        /// 状态名称
        /// </summary>
        public static string GetStatusName(int status)
        {
            // Status numbers with no matching enum member are shown as the bare number, e.g. 42
            // becomes "42".
            switch ((EnumJob_Status)status)
            {
                case EnumJob_Status.WaitingRendering_OrNot: return "等待渲染";
                case EnumJob_Status.Rendering: return "渲染中";
                case EnumJob_Status.UpLoad_Error: return "上传出错";
                case EnumJob_Status.SavingImage: return "保存图片中";
                case EnumJob_Status.RenderComplete: return "渲染完成";
                case EnumJob_Status.RenderFailed: return "渲染失败";
                case EnumJob_Status.RenderSold: return "余额不足";
                default: return status.ToString();
            }
        }

        //修改名称
        private void Click_UpdName(object sender, RoutedEventArgs e)
        {
            // Trim makes a whitespace-only name count as empty.
            string name = JobName.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("名称不能为空");
                return;
            }
            if (new SqlService().updJobName(jobId, name) > 0)
            {
                productNames = name;
                MessageBox.Show("修改成功");
            }
            else
            {
                MessageBox.Show("修改失败");
            }
        }

        //删除
        private void Click_Delete(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result = MessageBox.Show("确定要删除全景图？", "提示", MessageBoxButton.OKCancel,
                MessageBoxImage.Question);
            if (result == MessageBoxResult.OK)
            {
                if (new SqlService().N_DelJob(jobId) > 0)
                {
                    MessageBox.Show("删除成功");
                    // Setting DialogResult closes the window, and the CRQuery caller hides its
                    // card when the result is true.
                    this.DialogResult = true;
                }
                else
                {
                    MessageBox.Show("删除失败");
                }
            }
        }
    }
}
