/*
 * Collects a company name, contact name, phone, job, region and an SMS code, and submits them as a
 * trial request through BRIRIVIK.RightMenuServices. Loading the window fills the job and region
 * combo boxes from the service. The send-code handler requests a code for the phone and starts a
 * one-second timer. The tick handler then drives a countdown, and the two handlers share timer1
 * and iCountDown. The send button stays hidden until the countdown ends or the send fails.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using quarovia;
using Popup = quarovia.Popup;

namespace MainMenuInfo.Management
{
    /// <summary>
    /// FreeTrial.xaml 的交互逻辑
    /// </summary>
    public partial class FreeTrial : Window
    {
        /// <summary>
        /// Counts the seconds elapsed in the current countdown; it is reset to 0 on each successful
        /// send.
        /// </summary>
        private int iCountDown = 0;
        public FreeTrial()
        {
            InitializeComponent();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Only Data of each result is bound to its combo box; the result's Success flag is not
            // checked here.
            LorriVo.ResultClass<List<LorriVo.JobList>> Resultjobs = BRIRIVIK.RightMenuServices.JobList();
            comJobList.ItemsSource = Resultjobs.Data;//职位
            LorriVo.ResultClass<List<LorriVo.JobList>> Resultregion = BRIRIVIK.RightMenuServices.RegionList();
            comRegionList.ItemsSource = Resultregion.Data;//地区
        }
        /// <summary>
        /// 直接提交信息，申请Vip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Checks run in order: job, then region, then the four text fields. The first failure
            // shows a warning and returns, so the service is called only after every check passes.
            if (comJobList.SelectedIndex < 0)
            {
                Popup.CXMessageBox msgbox = new Popup.CXMessageBox(Popup.BoxType.Warrning, "请选择职位信息");
                msgbox.ShowDialog();
                return;
            }
            if (comRegionList.SelectedIndex < 0)
            {
                Popup.CXMessageBox msgbox = new Popup.CXMessageBox(Popup.BoxType.Warrning, "请选择地区信息");
                msgbox.ShowDialog();
                return;
            }
            // Because of Trim, a field that holds only spaces counts as empty.
            if (textCaptcha.Text.Trim() == "" || textComName.Text.Trim() == "" || textName.Text.Trim() == "" || textPhone.Text.Trim() == "")
            {
                Popup.CXMessageBox msgbox = new Popup.CXMessageBox(Popup.BoxType.Warrning, "请填写完整");
                msgbox.ShowDialog();
                return;
            }
            string Comname = textComName.Text.Trim();
            // The index checks above guarantee that a selection exists before SelectedValue is
            // read as text.
            string JobName = comJobList.SelectedValue.ToString();
            string RegionName = comRegionList.SelectedValue.ToString();
            string Phone = textPhone.Text.Trim();
            string PersonName = textName.Text.Trim();
            string code = textCaptcha.Text.Trim();

            // Note the argument order: the region is passed last, after the code.
            var result = BRIRIVIK.RightMenuServices.TrialRegister(Comname, JobName, Phone, PersonName, code, RegionName);
            if (result.Success)
            {
                Popup.CXMessageBox msgbox = new Popup.CXMessageBox(Popup.BoxType.Info, "申请成功！工作人员将在一个工作日内审核您的申请。");
                msgbox.ShowDialog();
            }
            else
            {
                Popup.CXMessageBox msgbox = new Popup.CXMessageBox(Popup.BoxType.Warrning, result.Msg);
                msgbox.ShowDialog();
                return;
            }
            // The dialog closes only after success; on failure it stays open with the entered data.
            Close();
        }
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// 发送验证码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            string Phone = textPhone.Text.Trim();
            // A phone that is not exactly 11 characters after trimming returns without a message;
            // the Length test alone already rejects the empty string.
            if (Phone == "" || Phone.Length != 11)
            {
                return;
            }
            // The button is hidden before the request so it can't be pressed again while waiting.
            // It is restored below on failure, otherwise by the tick handler.
            btnRegiSend.Visibility = Visibility.Hidden;

            var Result = BRIRIVIK.RightMenuServices.SendPhoneSerialNo(Phone);
            if (Result.Success)
            {
                timer1 = new System.Windows.Forms.Timer();
                timer1.Tick += new EventHandler(timer2_Tick);
                timer1.Enabled = true;
                // Tag hands the countdown TextBlock to the tick handler, which reads it back and
                // checks its name.
                timer1.Tag = textRegiCountDown;
                timer1.Interval = 1000;
                iCountDown = 0;
                timer1.Start();
            }
            else
            {
                btnRegiSend.Visibility = Visibility.Visible;
                Popup.CXMessageBox msgbox = new Popup.CXMessageBox(Popup.BoxType.Warrning, Result.Msg);
                msgbox.ShowDialog();
            }
        }

        #region 倒计时
        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        /// <summary>
        /// 倒计时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void timer2_Tick(object sender, EventArgs e)
        {
            TextBlock txtCountDown = timer1.Tag as TextBlock;
            // Ticks with iCountDown from 0 to 59 show 60s down to 1s. On the 61st tick iCountDown
            // is 60, so the timer stops and the button returns about 61 seconds after the send.
            if (iCountDown < 60)
            {
                gridRegiCount.Visibility = Visibility.Visible;
                txtCountDown.Text = "发送成功，" + (60 - iCountDown) + "s后重试";
                iCountDown++;
            }
            else
            {
                timer1.Stop();
                timer1.Enabled = false;
                // The grid and button are restored only when the tagged block is
                // textRegiCountDown, the one set by the send handler.
                if (txtCountDown.Name == "textRegiCountDown")
                {
                    gridRegiCount.Visibility = Visibility.Hidden;
                    btnRegiSend.Visibility = Visibility.Visible;
                }
            }
        }
        #endregion
    }
}
