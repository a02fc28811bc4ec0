/*
 * Shows a popup that takes a '!'-separated list of product records and lists each one as a
 * ListDecoration row beside a scene picture, then saves the visible rows into a plan. The
 * constructor parses the records into ProList, loads the picture, and builds one radio button for
 * each plan of the current serial code. Window_Loaded turns ProList into rows in panel.
 * btnDel_Click and CheckBox_Click only hide rows or toggle their checkboxes. btnUpdate_Click
 * rebuilds every visible row's string, rejects rows that fail a client-specific host check, and
 * joins the rest with '!'. It then either uploads the picture and creates a new plan, or writes
 * into the plan whose Id was stored in pid by RadioButton_Checked.
 */
using LorriVo;
using LorriVo.OnlineDecor;
using LorriVo.ToolModel;
using JallaNex;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using BririVik;
using JallaNex.Helper;
using quarovia.MainMenuInfo.Decoration;

namespace quarovia.Popup
{
    /// <summary>
    /// AutoCreate.xaml 的交互逻辑
    /// </summary>
    public partial class AutoCreate : Window
    {
        /// <summary>
        /// Set only in Button_MouseEnter, from Owner; Button_MouseLeave uses it and so depends on a
        /// preceding enter.
        /// </summary>
        public MainWindow mainWindow;
        public string StrResult { get; set; }
        /// <summary>
        /// Starts as temp\scenephoto.jpg under the application base directory, and btnFile_Click
        /// replaces it. btnUpdate_Click uploads whichever file it points at when a new plan is
        /// created, and the hover preview shows the same file.
        /// </summary>
        public string imgpath { get; set; }
        /// <summary>
        /// Vertical offset of select_mark, tracked by hand in ScrollViewer_PreviewMouseWheel in
        /// steps of 5.
        /// </summary>
        public int Scroll;
        public List<PartsProject> ProList = new List<PartsProject>();
        /// <summary>
        /// Id of the plan picked from the radio buttons; "" means none is picked, which blocks
        /// saving into an existing plan.
        /// </summary>
        string pid = "";
        /// <summary>
        /// showroomtp only decides whether obj_roomtype is shown; strResult holds the records to
        /// list.
        /// </summary>
        public AutoCreate(string strResult, bool showroomtp = false)
        {
            InitializeComponent();
            if (showroomtp)
            {
                this.obj_roomtype.Visibility = Visibility.Visible;
            }
            else
            {
                this.obj_roomtype.Visibility = Visibility.Collapsed;
            }
            StrResult = strResult;
            string appPath = AppDomain.CurrentDomain.BaseDirectory;
            try
            {
                imgpath = appPath + @"temp\scenephoto.jpg";
                BitmapImage screenshot = new BitmapImage();
                // The bytes are copied into memory and decoded with OnLoad, so the image is fully
                // read during EndInit and the stream can be disposed right after. The file on disk
                // is not kept open by the preview, and btnUpdate_Click can open it again for
                // upload.
                using (MemoryStream ms = new System.IO.MemoryStream(File.ReadAllBytes(imgpath)))
                {
                    screenshot = new BitmapImage();
                    screenshot.BeginInit();
                    screenshot.CacheOption = BitmapCacheOption.OnLoad;
                    screenshot.StreamSource = ms;
                    screenshot.EndInit();
                    // Freezing makes the finished bitmap read-only before it is assigned to img1.
                    screenshot.Freeze();
                }
                img1.Source = screenshot;
            }
            catch { }
            // Each '!'-separated piece is one record whose fields are read by key through
            // GetLineVar. An empty strResult still yields one record with empty fields, and a
            // trailing '!' adds an empty last record.
            string[] ListPro = strResult.Split('!');
            ProList = new List<PartsProject>();
            foreach (string str in ListPro)
            {
                PartsProject pro = new PartsProject();
                pro.Name = GetLineHelper.GetLineVar(str, "Name");
                pro.PlaceType = GetLineHelper.GetLineVar(str, "PlaceType");
                pro.PartsID = GetLineHelper.GetLineVar(str, "PartsID");
                pro.SubType = GetLineHelper.GetLineVar(str, "SubType");
                pro.PartsNumber = GetLineHelper.GetLineVar(str, "PartsNumber");
                pro.ComposeType = GetLineHelper.GetLineVar(str, "ComposeType");
                pro.GoodsType = GetLineHelper.GetLineVar(str, "GoodsType");
                pro.Zpos = GetLineHelper.GetLineVar(str, "Zpos");
                pro.Ypos = GetLineHelper.GetLineVar(str, "Ypos");
                pro.Xpos = GetLineHelper.GetLineVar(str, "Xpos");
                pro.Zrot = GetLineHelper.GetLineVar(str, "Zrot");
                pro.Yrot = GetLineHelper.GetLineVar(str, "Yrot");
                pro.Xrot = GetLineHelper.GetLineVar(str, "Xrot");
                pro.RoomType = GetLineHelper.GetLineVar(str, "RoomType");
                // The whole record text is kept so that Window_Loaded can hand it to
                // ListDecoration together with the parsed object.
                pro.Info = str;
                pro.UrlPath = GetLineHelper.GetLineVar(str, "UrlPath");
                ProList.Add(pro);
            }
            panelList.Children.Clear();
            List<PlanInfo> lplanInfo = DecorationServices.GetPlan(AppSettingUser.SerialCode);
            foreach (PlanInfo planinfo in lplanInfo)
            {
                RadioButton r = new RadioButton();
                r.Content = planinfo.Name;
                r.Width = 160;
                // Tag carries the PlanInfo so RadioButton_Checked can read its Id without a
                // lookup.
                r.Tag = planinfo;
                r.Padding = new Thickness(5, 0, 0, 0);
                r.Height = 30;
                r.HorizontalAlignment = HorizontalAlignment.Left;
                r.Style = this.FindResource("RanderLiButtonLebT") as Style;
                r.Checked += RadioButton_Checked;
                // Each button is followed by a border with only a 1-pixel bottom edge, which draws
                // a separator line under it.
                Border border = new Border();
                border.BorderThickness = new Thickness(0, 0, 0, 1);
                border.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#444851"));
                panelList.Children.Add(r);
                panelList.Children.Add(border);
            }
        }
        /// <summary>
        /// Picking an existing plan unchecks ckeckCreate, so btnUpdate_Click takes the branch that
        /// writes into plan pid instead of creating a new one.
        /// </summary>
        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            ckeckCreate.IsChecked = false;
            PlanInfo item = (sender as RadioButton).Tag as PlanInfo;
            pid = item.Id;
        }
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The rows are built here, after the window has loaded, from the ProList filled by the
        /// constructor. btnUpdate_Click, btnDel_Click and CheckBox_Click all walk panel.Children
        /// and act only on ListDecoration items.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ListDecoration ld;
            foreach (PartsProject pd in this.ProList)
            {
                ld = new ListDecoration(pd, pd.Info);
                panel.Children.Add(ld);
            }
        }
        private void btnUpdate_Click(object sender, RoutedEventArgs e)
        {
            string newPlan = "";
            string err = "";
            foreach (Object Current in panel.Children)
            {
                if (Current is ListDecoration)
                {
                    ListDecoration newPro = Current as ListDecoration;
                    // Rows hidden by btnDel_Click are left out of the plan, so hiding a row is how
                    // it gets removed from the save.
                    if (newPro.Visibility == Visibility.Visible)
                    {
                        // This is called before StrResult is read, so the string used below is
                        // whatever this call leaves in StrResult.
                        newPro.GetNew_StrResult();
                        // For this client name, a row is accepted only if its string contains one
                        // of two host markers. Any other row adds its displayed name to err and
                        // contributes nothing.
                        if (AppSettingUser.ClientName == "ZENRORO")
                        {
                            if (!newPro.StrResult.Contains("zenroro") && !newPro.StrResult.Contains("203.0.113.10") )
                            {
                                err += newPro.textName.Text + " ";
                                continue;
                            }
                            else
                            {
                                string PlaceType = GetLineHelper.GetLineVar(newPro.StrResult, "PlaceType");
                                // For the three surface place types (ceiling, wall, floor), the
                                // ComposeType= and GoodsType= segments are dropped. The kept
                                // segments are joined with '&' and the last '&' is trimmed on the
                                // final pass, so "Name=A&ComposeType=1&PlaceType=x" becomes
                                // "Name=A&PlaceType=x".
                                if (PlaceType == "顶面" || PlaceType == "墙面" || PlaceType == "地面")
                                {
                                    string str = "";
                                    string[] strs = newPro.StrResult.Split('&');
                                    for (int i = 0; i < strs.Length; i++)
                                    {
                                        if (!strs[i].Contains("ComposeType=") && !strs[i].Contains("GoodsType="))
                                        {
                                            str += strs[i] + "&";
                                        }
                                        if (strs.Length == i + 1)
                                        {
                                            str = str.Substring(0, str.Length - 1);
                                        }
                                    }
                                    // Every accepted record ends with '!', the same separator the
                                    // constructor splits on, so newPlan always ends with a
                                    // trailing '!'.
                                    newPlan += str + "!";
                                }
                                else
                                {
                                    newPlan += newPro.StrResult + "!";
                                }
                            }
                        }
                        else
                        {
                            // For other client names, a row is rejected when it contains either of
                            // two host markers, unless it contains a third marker, which exempts
                            // it from that check. The surface-type stripping below works the same
                            // way as in the branch above.
                            if(!newPro.StrResult.Contains("203.0.113.20"))
                            {
                                if(newPro.StrResult.Contains("online.zenroro.example") || newPro.StrResult.Contains("203.0.113.10") )
                                {
                                    err += newPro.textName.Text + " ";
                                    continue;
                                }
                            }  
                            string PlaceType = GetLineHelper.GetLineVar(newPro.StrResult, "PlaceType");
                            if (PlaceType == "顶面" || PlaceType == "墙面" || PlaceType == "地面")
                            {
                                string str = "";
                                string[] strs = newPro.StrResult.Split('&');
                                for (int i = 0; i < strs.Length; i++)
                                {
                                    if (!strs[i].Contains("ComposeType=") && !strs[i].Contains("GoodsType="))
                                    {
                                        str += strs[i] + "&";
                                    }
                                    if (strs.Length == i + 1)
                                    {
                                        str = str.Substring(0, str.Length - 1);
                                    }
                                }
                                newPlan += str + "!";
                            }
                            else
                            {
                                newPlan += newPro.StrResult + "!";
                            }
                        }
                    }
                }
            }
            // One rejected row stops the whole save before anything is sent; the message lists the
            // names of all rejected rows.
            if (err != "")
            {
                CXMessageBox tip = new CXMessageBox(BoxType.Error, err + "无法添加，不是当前饰品库的产品。");
                tip.ShowDialog();
                return;
            }
            // IsChecked is a nullable bool: true creates a new plan, false writes into the picked
            // plan, and null skips both branches and just closes the window.
            if (ckeckCreate.IsChecked == true)
            {
                string planname = select_name.Text.Trim();
                if (planname == "")
                {
                    CXMessageBox tip = new CXMessageBox(BoxType.Error, "方案名不能为空！");
                    tip.ShowDialog();
                    return;
                }
                string screenshots;
                // The file is checked again here because the constructor ignores a missing
                // screenshot and btnFile_Click may have pointed imgpath elsewhere.
                if (!File.Exists(imgpath))
                {
                    CXMessageBox tip = new CXMessageBox(BoxType.Error, "方案图片不存在，请先选择图片！");
                    tip.ShowDialog();
                    return;
                }
                // FileShare.ReadWrite allows the file to be opened even while another handle has
                // it open for writing.
                using (FileStream fs = new FileStream(imgpath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    byte[] bt = new byte[fs.Length];
                    //调用read读取方法
                    fs.Read(bt, 0, bt.Length);
                    // The client name picks which SOAP client uploads the bytes. The returned
                    // string is stored as the new plan's screenshot reference.
                    if (AppSettingUser.ClientName == "ZENRORO")
                    {
                        screenshots = new BririVik.ZenroroPartsProduct.PartsProductSoapClient().UpPlanImg("", bt);
                    }
                    else
                        screenshots = new BririVik.PartsProduct.PartsProductSoapClient().UpPlanImg("", bt);
                }
                // An empty id asks for a new plan; on success, result.ID is the new plan's id and
                // is used below to write the product list into it.
                ResultInfo result = DecorationServices.CreateOrEditPlan(AppSettingUser.SerialCode, "", planname, screenshots, 1, select_mark.Text);
                // A result other than "true" shows the service message and keeps the window open,
                // so the user can retry.
                if (result.Result != "true")
                {
                    CXMessageBox tip = new CXMessageBox(BoxType.Info, result.Msg);
                    tip.ShowDialog();
                    return;
                }
                else
                {

                    result = DecorationServices.EditPlanList(AppSettingUser.SerialCode, result.ID, newPlan);
                    // A message is shown for any non-null result, success or not, with a fixed
                    // fallback text when Msg is null.
                    if (result != null)
                    {
                        CXMessageBox tip = new CXMessageBox(BoxType.Info, result.Msg == null ? "添加失败" : result.Msg);
                        tip.ShowDialog();
                    }
                }
            }
            else if (ckeckCreate.IsChecked == false)
            {
                if (pid == "")
                {
                    CXMessageBox tip = new CXMessageBox(BoxType.Info, "请先选择现有方案");
                    tip.ShowDialog();
                    return;
                }
                // pid comes from PlanInfo.Id and is converted to the integer id that EditPlanList
                // takes.
                ResultInfo result = DecorationServices.EditPlanList(AppSettingUser.SerialCode, int.Parse(pid), newPlan);
                if (result != null)
                {
                    CXMessageBox tip = new CXMessageBox(BoxType.Info, result.Msg == null ? "添加失败" : result.Msg);
                    tip.ShowDialog();
                }
            }
            this.Close();
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            // Checked rows are collapsed, not removed, so they stay in panel, are skipped by
            // btnUpdate_Click, and are still toggled by CheckBox_Click.
            foreach (Object CurProduct in panel.Children)
            {
                if (CurProduct is ListDecoration)
                {
                    ListDecoration findListProduct = CurProduct as ListDecoration;
                    if (findListProduct.checkbox.IsChecked == true)
                    {
                        findListProduct.Visibility = Visibility.Collapsed;
                    }
                }
            }
        }

        private void btnFile_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Filter = "JPG Files (*.jpg)|*.jpg|PNG Files (*.png)|*.png|JPEG Files (*.jpeg)|*.jpeg";
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The picked file replaces both the preview and imgpath, so a later new-plan save
                // uploads this file instead of the scene screenshot.
                img1.Source = new BitmapImage(new Uri(openFileDialog.FileName));
                imgpath = openFileDialog.FileName;
            }

        }
        /// <summary>
        /// 图片悬浮显示方案图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_MouseEnter(object sender, MouseEventArgs e)
        {
            // The owner must be the MainWindow for this cast. It is stored so that
            // Button_MouseLeave can hide the same preview window.
            this.mainWindow = (MainWindow)this.Owner;
            this.mainWindow.win_ornamentpic.Show(true, imgpath, this.Left, this.Top, 1);
        }
        /// <summary>
        ///   图片悬浮显示方案图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_MouseLeave(object sender, MouseEventArgs e)
        {
            this.mainWindow.win_ornamentpic.Show(false, "", this.Left, this.Top, 0);
        }
        /// <summary>
        /// 设计名称上的按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // Every row, hidden ones included, is set to match Check_Name; a null state counts as
            // unchecked.
            foreach (Object obj in panel.Children)
            {
                if (obj is ListDecoration)
                {
                    ListDecoration item = obj as ListDecoration;
                    if (Check_Name.IsChecked == true)
                    {
                        item.checkbox.IsChecked = true;
                    }
                    else
                    {
                        item.checkbox.IsChecked = false;
                    }
                }
            }
        }
        private void select_mark_KeyUp(object sender, KeyEventArgs e)
        {
        }
        private void select_mark_Scroll(object sender, System.Windows.Controls.Primitives.ScrollEventArgs e)
        {
        }
        /// <summary>
        /// The box jumps to the end only when the caret is at the end of the text, so editing
        /// earlier text does not scroll the view away.
        /// </summary>
        private void select_mark_TextChanged(object sender, TextChangedEventArgs e)
        {
            int line = select_mark.SelectionStart;
            int index = select_mark.Text.Length;
            if (line == index)
                select_mark.ScrollToEnd();
        }

        /// <summary>
        /// Wheel-up (Delta &gt; 0) moves the offset up by 5 and clamps it at 0, so from 3 it goes
        /// to -2 and then 0. Wheel-down adds 5 and has no cap in this method.
        /// </summary>
        private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (e.Delta > 0)
            {
                this.Scroll = this.Scroll - 5;
                if (this.Scroll < 0)
                {
                    this.Scroll = 0;
                }
                select_mark.ScrollToVerticalOffset((double)this.Scroll);
            }
            else
            {
                this.Scroll = this.Scroll + 5;
                select_mark.ScrollToVerticalOffset((double)this.Scroll);
            }
        }
    }
}
