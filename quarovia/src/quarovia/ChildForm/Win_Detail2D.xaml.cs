/*
 * Edits one DetailsModel in a WPF window owned by MainWindow. On first render it fills the
 * room-type combo from the owner's server list. It also builds three clickable picture galleries
 * from .jpg files under APP_Path's sects folder and its wdframe and foot subfolders. SetValues
 * keeps the model in _details, collapses every option panel, then shows only the panels picked by
 * substrings of Y_OptType. Key-up and click handlers write edits straight into _details; Return in
 * a size or position box raises ShiShiXiuGai, and the submit button raises DetailUpData and hides
 * the window.
 */
using LorriVo._2DModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;

namespace quarovia.ChildForm
{
    /// <summary>
    /// Win_Detail2D.xaml 的交互逻辑
    /// </summary>
    public partial class Win_Detail2D : Window
    {
        /// <summary>
        /// The model under edit. Every handler below dereferences it directly, so SetValues or
        /// ShowThis must have assigned it before the window is rendered or any control fires.
        /// </summary>
        public DetailsModel _details;
        /// <summary>
        /// Base folder for the gallery images and their .xml section files. Bind_JiaoXian,
        /// Bind_MenTao and Bind_TiiaoXian read it at first render. Each .jpg path goes through new
        /// Uri(path), so this must be an absolute folder for those images to load.
        /// </summary>
        public String APP_Path = "";
        public Win_Detail2D()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Casts Owner to MainWindow, so the window must be shown with a MainWindow owner.
        /// Bind_RoomType also reads _details, so a model must already be set when the content first
        /// renders.
        /// </summary>
        private void Window_ContentRendered(object sender, EventArgs e)
        {
            _main = (MainWindow)Owner;
            List<String> types = _main._server_2D.GetAllRoomType();
            Bind_RoomType(types);
            Bind_JiaoXian();
            Bind_MenTao();
            Bind_TiiaoXian();
        }
        /// <summary>
        /// Clears the combo and adds one TextBlock per room-type name.
        /// obj_dimianleixin_SelectionChanged casts the selected item back to TextBlock, so items
        /// must stay TextBlocks.
        /// </summary>
        private void Bind_RoomType(List<String> tps) 
        {
            ItemCollection ctItems = obj_dimianleixin.Items;
            ctItems.Clear();
            obj_roomname.Text = _details.Ground_Type;
            for (int p = 0; p < tps.Count; p++)
            {
                TextBlock block2 = new TextBlock
                {
                    Text = tps[p]
                };
                ctItems.Add(block2);
            }
        }

        /// <summary>
        /// Raised by Up_Props with the edited model when the user submits.
        /// </summary>
        public event upvalue DetailUpData;
        /// <summary>
        /// Raised by XiuGai when Return is pressed in a size or position box whose text parsed.
        /// </summary>
        public event upvalue ShiShiXiuGai;

        /// <summary>
        /// Assigned from Owner in Window_ContentRendered; null before that.
        /// </summary>
        public MainWindow _main { set; get; }
        /// <summary>
        /// Only hides, so the window, its model reference and the galleries built at first render
        /// stay alive for the next ShowThis.
        /// </summary>
        private void Button_Close(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }
        /// <summary>
        /// Shows the window only when isshow is true and details is non-null. Any other combination
        /// drops the model reference and hides the window.
        /// </summary>
        public void ShowThis(bool isshow,DetailsModel details)
        {
            if(details!=null && isshow)
            {
                this.SetValues(details);
                this.Show();
            }
            else
            {
                _details = null;
                this.HiddenThis();
            }
        }
        public void HiddenThis()
        {
            this.Hide();
        }
        /// <summary>
        /// Restores the labels to "宽度"/"深度" first, so labels swapped by an earlier wall edit do not
        /// carry over. A blank type returns with every panel collapsed. The Contains checks run in
        /// order and the first match wins: "windowoperate" contains "window" and lands in
        /// SetValue_Two, and a type containing both "wall" and "door" takes the wall branch.
        /// </summary>
        public void SetValues(DetailsModel details)
        {
            this.HiddenAllOpt();           
            this._details = details;
            String tp = details.Y_OptType;
            obj_text_kuan.Text = "宽度";
            obj_text_sheng.Text = "深度";
            if (String.IsNullOrWhiteSpace(tp))
            {
                return;
            }
            // The skb panel is shown only here because HiddenAllOpt collapsed it. Its flags are
            // stored as strings, and any value other than "1" leaves the box unchecked.
            if (tp.Contains("wall"))
            {
                this.SetValue_One();
                obj_skb.Visibility = Visibility.Visible;
                haveskb_1.IsChecked = _details.Y_Wall_Skb_Exist1 == "1";
                haveskb_2.IsChecked = _details.Y_Wall_Skb_Exist2 == "1";
                skb_height_1.Text = _details.Y_Wall_Skb_Height1.ToString();
                skb_height_2.Text = _details.Y_Wall_Skb_Height2.ToString();
                obj_text_kuan.Text = "厚度";
                obj_text_sheng.Text = "长度";
            }else if (tp.Contains("balcony"))
            {
                this.SetValue_One();
            }else if (tp.Contains("door") || tp.Contains("window"))
            {
                this.SetValue_Two();
            }else if (tp.Contains("suspendedceiling") || tp.Contains("ceilinghole") || tp.Contains("decorativerib") || tp.Contains("platform"))
            {
                this.SetValue_Three();
            }else if (tp.Contains("floor"))
            {
                this.SetValue_Four();
            }else if (tp.Contains("furniture"))
            {
                this.SetValue_Five();
            }
        }

        /// <summary>
        /// Shows the size and position panel and copies every Y_N_* value into its box. The name
        /// row appears only when Y_N_Name differs from "". The read-only pattern for the boxes is
        /// then chosen from the same type string.
        /// </summary>
        public void SetNewChangKuanGao()
        {
            this.opt_xin_changkuangao.Visibility = Visibility.Visible;
            if (this._details.Y_N_Name != "")
            {
                this.opt_xin_mincheng.Visibility = Visibility.Visible;
                this.obj_n_name.Text = _details.Y_N_Name;
                this.obj_n_pid3d.Text = _details.Y_N_Pid3D;
            }
            else
            {
                this.opt_xin_mincheng.Visibility = Visibility.Collapsed;
            }
            this.obj_n_gao.Text = _details.Y_N_Gao.ToString();
            this.obj_n_kuan.Text = _details.Y_N_Kuan.ToString();
            this.obj_n_shen.Text = _details.Y_N_Sheng.ToString();
            this.obj_n_x.Text = _details.Y_N_X.ToString();
            this.obj_n_xang.Text = _details.Y_N_XAng.ToString();
            this.obj_n_y.Text = _details.Y_N_Y.ToString();
            this.obj_n_yang.Text = _details.Y_N_YAng.ToString();
            this.obj_n_z.Text = _details.Y_N_Z.ToString();
            this.obj_n_zang.Text = _details.Y_N_ZAng.ToString();
            this.SetNewChangKuanGaoAllOpt(_details.Y_OptType);
        }
        /// <summary>
        /// Sets which size and position boxes are editable. All four branches lock the three angle
        /// boxes and leave z and height editable. For a wall, width and height are open and depth
        /// is locked. Furniture also unlocks x and y. Any unmatched type, such as "floor", leaves
        /// only z and height editable. Because the first branch is tested first, "windowoperate",
        /// "door" and "balcony" win over "wall".
        /// </summary>
        public void SetNewChangKuanGaoAllOpt(String objname)
        {
            if (objname.Contains("windowoperate") || objname.Contains("door") || objname.Contains("balcony"))
            {
                this.obj_n_x.IsReadOnly = true;
                this.obj_n_y.IsReadOnly = true;
                this.obj_n_z.IsReadOnly = false;

                this.obj_n_xang.IsReadOnly = true;
                this.obj_n_yang.IsReadOnly = true;
                this.obj_n_zang.IsReadOnly = true;

                this.obj_n_kuan.IsReadOnly = false;
                this.obj_n_shen.IsReadOnly = false;
                this.obj_n_gao.IsReadOnly = false;
            }else if (objname.Contains("wall"))
            {
                this.obj_n_x.IsReadOnly = true;
                this.obj_n_y.IsReadOnly = true;
                this.obj_n_z.IsReadOnly = false;

                this.obj_n_xang.IsReadOnly = true;
                this.obj_n_yang.IsReadOnly = true;
                this.obj_n_zang.IsReadOnly = true;

                this.obj_n_kuan.IsReadOnly = false;
                this.obj_n_shen.IsReadOnly = true;
                this.obj_n_gao.IsReadOnly = false;
            }else if (objname.Contains("furniture"))
            {
                this.obj_n_x.IsReadOnly = false;
                this.obj_n_y.IsReadOnly = false;
                this.obj_n_z.IsReadOnly = false;

                this.obj_n_xang.IsReadOnly = true;
                this.obj_n_yang.IsReadOnly = true;
                this.obj_n_zang.IsReadOnly = true;

                this.obj_n_kuan.IsReadOnly = false;
                this.obj_n_shen.IsReadOnly = false;
                this.obj_n_gao.IsReadOnly = false;
            }
            else
            {
                this.obj_n_x.IsReadOnly = true;
                this.obj_n_y.IsReadOnly = true;
                this.obj_n_z.IsReadOnly = false;

                this.obj_n_xang.IsReadOnly = true;
                this.obj_n_yang.IsReadOnly = true;
                this.obj_n_zang.IsReadOnly = true;

                this.obj_n_kuan.IsReadOnly = true;
                this.obj_n_shen.IsReadOnly = true;
                this.obj_n_gao.IsReadOnly = false;
            }
        }

        public void SetValue_One()
        {
            this.SetNewChangKuanGao();
        }
        /// <summary>
        /// Door and window types get the size panel plus the sill and frame panel.
        /// </summary>
        public void SetValue_Two()
        {
            this.SetNewChangKuanGao();
            this.SetMenKanValue();
        }
        /// <summary>
        /// Blanks the three boxes first, then fills only the parts whose flag is non-zero, so an
        /// object without a frame shows an empty width. The flag test treats any non-zero value as
        /// on. obj_mentaogaodu is not touched here.
        /// </summary>
        private void SetMenKanValue()
        {
            this.opt_menkan.Visibility = Visibility.Visible;
            obj_mentao_kuan.Text = "";
            obj_mentaoWeiZhi.Text = "";
            obj_menkan_len.Text = "";
            if(_details.MenTao == 0)
            {
                obj_mentao.IsChecked = false;
            }
            else
            {
                obj_mentao.IsChecked = true;
                obj_mentao_kuan.Text = _details.MenTao_Kuan.ToString();
                obj_mentaoWeiZhi.Text = _details.Y_MenTao_Sect;
            }
            if (_details.MenKan == 0)
            {
                obj_menkan.IsChecked = false;
            }
            else
            {
                obj_menkan.IsChecked = true;
                obj_menkan_len.Text = _details.MenKan_Len.ToString();
            }
        }
        /// <summary>
        /// Ceiling, rib and platform types get the size panel plus the decoration-line panel.
        /// </summary>
        public void SetValue_Three()
        {
            this.HiddenAllOpt();
            this.SetNewChangKuanGao();
            this.SetZsLineValue();
        }

        /// <summary>
        /// Shows the floor panel. The area checkbox is the inverse of Ground_CalArea: checked means
        /// CalArea is false. obj_dimianmianji_KeyUp and obj_jisuanmianji_Click keep the same
        /// inversion.
        /// </summary>
        public void SetValue_Four()
        {
            this.HiddenAllOpt();
            this.opt_dimian.Visibility = Visibility.Visible;
            obj_roomname.Text = _details.Ground_Type;
            obj_jisuanmianji.IsChecked = !_details.Ground_CalArea;
            obj_xianshimianji.IsChecked = _details.Ground_ShowArea;
            obj_dimianmianji.Text = _details.Ground_Area.ToString();
            obj_roomheight.Text = _details.N_Roomheight.ToString();
        }
        /// <summary>
        /// Only when Y_Name is exactly "圆柱" or "方柱" does the window grow to a height of 400 and the
        /// decoration-line panel appear. This is the only place in this code that sets the window
        /// Height.
        /// </summary>
        public void SetValue_Five()
        {
            this.HiddenAllOpt();
            this.SetNewChangKuanGao();
            if(this._details.Y_Name == "圆柱" || this._details.Y_Name == "方柱")
            {
                this.Height = 400;
                this.SetZsLineValue();
            }
        }
        /// <summary>
        /// Collapses all six option panels; each SetValue_* re-shows only the panels it needs.
        /// </summary>
        private void HiddenAllOpt()
        {
            this.opt_xin_mincheng.Visibility = Visibility.Collapsed;
            this.opt_xin_changkuangao.Visibility = Visibility.Collapsed;
            this.opt_menkan.Visibility = Visibility.Collapsed;
            this.opt_zhuangshixian.Visibility = Visibility.Collapsed;
            this.opt_dimian.Visibility = Visibility.Collapsed;
            this.obj_skb.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Removes the highlight from both the decoration gallery and the foot gallery. It then
        /// shows the foot gallery when Y_Name is "地台" or contains "柱", and the decoration and
        /// light-strip rows otherwise. Both galleries write the same ZsLine_* fields. The
        /// checkboxes and boxes are reset, then filled only when HasZsline is non-zero.
        /// </summary>
        private void SetZsLineValue()
        {
            this.opt_zhuangshixian.Visibility = Visibility.Visible;
            ClearZhuangShiXian();
            Clear_TiJiaoXianXian();
            this.xs_tijiaoxian.Visibility = Visibility.Collapsed;
            this.xs_jiaoxian.Visibility = Visibility.Collapsed;
            this.xs_dengdai.Visibility = Visibility.Collapsed;
            if(_details.Y_Name == "地台" || _details.Y_Name.Contains("柱"))
            {
                this.xs_tijiaoxian.Visibility = Visibility.Visible;
            }
            else
            {
                this.xs_jiaoxian.Visibility = Visibility.Visible;
                this.xs_dengdai.Visibility = Visibility.Visible;
            }
            obj_shifoushoubian.IsChecked = false;
            obj_dendai.IsChecked = false;
            obj_shoubianyangshi.Text = "";
            obj_shoubiangaodu.Text = "";
            obj_shoubiankuandu.Text = "";
            if (_details.HasZsline != 0) {
                obj_shifoushoubian.IsChecked = true;
                if(_details.ZsLine_HasLight == 0)
                {
                    obj_dendai.IsChecked = false;
                }
                else
                {
                    obj_dendai.IsChecked = true;
                }
                obj_shoubianyangshi.Text = _details.ZsLine_Sect;
                obj_shoubiangaodu.Text = _details.ZsLine_height.ToString();
                obj_shoubiankuandu.Text = _details.ZsLine_depth.ToString();
            }
        }
        /// <summary>
        /// Copies the room-name box into Ground_Type before raising DetailUpData. No key handler
        /// writes that box, so this is the only point where it reaches the model.
        /// </summary>
        private void Up_Props(object sender, RoutedEventArgs e)
        {
            _details.Ground_Type = obj_roomname.Text;
            DetailUpData?.Invoke(_details);
            this.HiddenThis();
        }
        /// <summary>
        /// Sends the current model for a live update without closing the window.
        /// </summary>
        private void XiuGai()
        {
            ShiShiXiuGai?.Invoke(_details);
        }

        /// <summary>
        /// Parses on every key-up. On a parse failure the old MenKan_Len stays and the box text is
        /// left as typed, unlike GetTxtBoxValue, which trims the box.
        /// </summary>
        private void obj_menkan_len_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                _details.MenKan_Len = float.Parse(obj_menkan_len.Text);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Same pattern as the sill length, writing MenTao_Kuan from the frame-width box.
        /// </summary>
        private void obj_mentao_len_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                _details.MenTao_Kuan = float.Parse(obj_mentao_kuan.Text);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// By the time Click fires the checkbox has already toggled, so the IsChecked assignments
        /// restate its new state. Unchecking blanks the box but keeps MenKan_Len, so checking again
        /// redisplays the earlier length.
        /// </summary>
        private void obj_menkan_Click(object sender, RoutedEventArgs e)
        {
            if(obj_menkan.IsChecked == false)
            {
                obj_menkan_len.Text = "";
                obj_menkan.IsChecked = false;
                _details.MenKan = 0;
            }
            else
            {
                obj_menkan_len.Text = _details.MenKan_Len.ToString();
                obj_menkan.IsChecked = true;
                _details.MenKan = 1;
            }
        }

        /// <summary>
        /// Same toggle pattern for the frame. MenTao_Kuan survives an uncheck and is shown again on
        /// recheck.
        /// </summary>
        private void obj_mentao_Click(object sender, RoutedEventArgs e)
        {
            if (obj_mentao.IsChecked == false)
            {
                this.obj_mentao_kuan.Text = "";
                obj_mentao.IsChecked = false;
                _details.MenTao = 0;
            }
            else
            {
                obj_mentao_kuan.Text = _details.MenTao_Kuan.ToString();
                obj_mentao.IsChecked = true;
                _details.MenTao = 1;
            }
        }

        /// <summary>
        /// DragMove moves the window with the mouse while the left button is held. WPF throws if
        /// the left button is not down when it is called.
        /// </summary>
        private void Grid_MouseMove(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        /// <summary>
        /// Handles a pick in the decoration gallery. Children[1] is the label because the gallery
        /// builders add the image first and the text second. The label names
        /// sects\&lt;label&gt;.xml. Its root cxshapes element supplies height and width, and a
        /// missing attribute comes back as an empty string. Example: height="" and width="8" give a
        /// box showing "100", ZsLine_height 100 and ZsLine_depth 8.
        /// </summary>
        private void ZhuangShiXian_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ClearZhuangShiXian();
            StackPanel tzsp = sender as StackPanel;
            Border tpar = tzsp.Parent as Border;
            tpar.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
            TextBlock tsce = tzsp.Children[1] as TextBlock;
            this.obj_shoubianyangshi.Text = tsce.Text;
            _details.ZsLine_Sect = obj_shoubianyangshi.Text;
            String xmlpath = this.APP_Path + "\\sects\\" + obj_shoubianyangshi.Text + ".xml";
            XmlDocument xdoc = new XmlDocument();
            // With no resolver, external references inside the section file are not fetched while
            // loading.
            xdoc.XmlResolver = null;
            xdoc.Load(xmlpath);
            XmlElement xroot = (XmlElement)xdoc.SelectSingleNode("cxshapes");
            this.obj_shoubiangaodu.Text = xroot.GetAttribute("height");
            this.obj_shoubiankuandu.Text = xroot.GetAttribute("width");
            this.obj_shifoushoubian.IsChecked = true;
            _details.HasZsline = 1;
            if (!String.IsNullOrWhiteSpace(obj_shoubiangaodu.Text))
            {
                _details.ZsLine_height = float.Parse(obj_shoubiangaodu.Text);
            }
            else
            {
                obj_shoubiangaodu.Text = "100";
                _details.ZsLine_height = 100;
            }
            if (!String.IsNullOrWhiteSpace(obj_shoubiankuandu.Text))
            {
                _details.ZsLine_depth = float.Parse(obj_shoubiankuandu.Text);
            }
            else
            {
                obj_shoubiankuandu.Text = "10";
                _details.ZsLine_depth = 10;
            }
        }
        /// <summary>
        /// Resets every Border that is a direct visual child of the decoration gallery to a fully
        /// transparent brush, so only the next pick shows white.
        /// </summary>
        private void ClearZhuangShiXian()
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(this.opt_showjiaoxianleixin); i++)
            {
                DependencyObject wrap = VisualTreeHelper.GetChild(this.opt_showjiaoxianleixin, i);
                if (wrap.GetType() == typeof(Border))
                {
                    (wrap as Border).BorderBrush = new SolidColorBrush(Color.FromArgb(0, 0, 0, 0));
                }
            }
        }

        /// <summary>
        /// Toggles only the flag. The chosen section and sizes stay in the model, so rechecking
        /// restores the earlier decoration line.
        /// </summary>
        private void obj_shifoushoubian_Click(object sender, RoutedEventArgs e)
        {
            if(this.obj_shifoushoubian.IsChecked == true)
            {
                _details.HasZsline = 1;
            }
            else{
                _details.HasZsline = 0;
            }
        }

        /// <summary>
        /// Stores the light-strip checkbox as 1 or 0; SetZsLineValue reads any non-zero value as
        /// checked.
        /// </summary>
        private void obj_dendai_Click(object sender, RoutedEventArgs e)
        {
            if (this.obj_dendai.IsChecked == true)
            {
                _details.ZsLine_HasLight = 1;
            }
            else
            {
                _details.ZsLine_HasLight = 0;
            }
        }

        /// <summary>
        /// Writes the box into ZsLine_depth through GetTxtBoxValue, which trims a character that
        /// does not parse.
        /// </summary>
        private void obj_shoubiankuandu_KeyUp(object sender, KeyEventArgs e)
        {
            GetTxtBoxValue<float>(sender, ref _details.ZsLine_depth);
        }

        /// <summary>
        /// Writes the box into ZsLine_height the same way.
        /// </summary>
        private void obj_shoubiangaodu_KeyUp(object sender, KeyEventArgs e)
        {
            GetTxtBoxValue<float>(sender, ref _details.ZsLine_height);
        }

        /// <summary>
        /// For each file whose path contains ".jpg", builds a Border holding a StackPanel of image
        /// and label. Directory.GetFiles here is not recursive, so images in wdframe and foot do
        /// not appear in this gallery. The label is the file name up to its first dot: "abc.v2.jpg"
        /// becomes "abc", and a pick then loads "abc.xml".
        /// </summary>
        private void Bind_JiaoXian()
        {
            String[] values = Directory.GetFiles(APP_Path+"//sects");
            foreach(String path in values)
            {
                if (path.Contains(".jpg"))
                {
                    Border bor = new Border();
                    bor.BorderThickness = new Thickness(2, 2, 2, 2);
                    bor.Margin = new Thickness(3, 3, 3, 5);
                    StackPanel stp = new StackPanel();
                    stp.MouseLeftButtonDown += ZhuangShiXian_MouseLeftButtonDown;
                    Image img = new Image();
                    // new Uri(path) needs an absolute path, so a relative APP_Path makes this
                    // throw.
                    BitmapImage bi = new BitmapImage(new Uri(path));
                    img.Source = bi;
                    img.Width = 90;
                    TextBlock textBlock = new TextBlock();
                    textBlock.TextAlignment = TextAlignment.Center;
                    String[] nameParts = path.Substring(path.LastIndexOf("\\") + 1).Split(new char[] { '.' });
                    String sect = nameParts[0];
                    textBlock.Text = sect;

                    bor.Child = stp;
                    stp.Children.Add(img);
                    stp.Children.Add(textBlock);
                    this.opt_showjiaoxianleixin.Children.Add(bor);
                }
            }
        }

        /// <summary>
        /// Builds the door-frame gallery from sects\wdframe the same way, wiring each tile to
        /// MenTao_MouseLeftButtonDown.
        /// </summary>
        private void Bind_MenTao()
        {
            String[] values = Directory.GetFiles(APP_Path + "//sects//wdframe");
            foreach (String path in values)
            {
                if (path.Contains(".jpg"))
                {
                    Border bor = new Border();
                    bor.BorderThickness = new Thickness(2, 2, 2, 2);
                    bor.Margin = new Thickness(3, 3, 3, 5);
                    StackPanel stp = new StackPanel();
                    stp.MouseLeftButtonDown += MenTao_MouseLeftButtonDown;
                    Image img = new Image();
                    BitmapImage bi = new BitmapImage(new Uri(path));
                    img.Source = bi;
                    img.Width = 90;
                    TextBlock textBlock = new TextBlock();
                    textBlock.TextAlignment = TextAlignment.Center;
                    String[] nameParts = path.Substring(path.LastIndexOf("\\") + 1).Split(new char[] { '.' });
                    String sect = nameParts[0];
                    textBlock.Text = sect;

                    bor.Child = stp;
                    stp.Children.Add(img);
                    stp.Children.Add(textBlock);
                    this.opt_showmemtaoleixin.Children.Add(bor);
                }
            }
        }

        /// <summary>
        /// Builds the foot gallery from sects\foot the same way, wiring each tile to
        /// TiJiaoXian_MouseLeftButtonDown.
        /// </summary>
        private void Bind_TiiaoXian()
        {
            String[] values = Directory.GetFiles(APP_Path + "//sects//foot");
            foreach (String path in values)
            {
                if (path.Contains(".jpg"))
                {
                    Border bor = new Border() {
                        BorderThickness = new Thickness(2, 2, 2, 2),
                        Margin = new Thickness(3, 3, 3, 5)
                    };
                    StackPanel stp = new StackPanel();
                    stp.MouseLeftButtonDown += TiJiaoXian_MouseLeftButtonDown;
                    Image img = new Image() {
                        Source = new BitmapImage(new Uri(path)),
                        Width = 90
                    };
                    TextBlock textBlock = new TextBlock();
                    textBlock.TextAlignment = TextAlignment.Center;
                    if (!String.IsNullOrWhiteSpace(path))
                    {
                        String[] nameParts = path.Substring(path.LastIndexOf("\\") + 1).Split(new char[] { '.' });
                        String sect = nameParts[0];
                        textBlock.Text = sect;

                        bor.Child = stp;
                        stp.Children.Add(img);
                        stp.Children.Add(textBlock);
                        this.opt_showtijiaoxianleixin.Children.Add(bor);
                    }
                    
                }
            }
        }

        /// <summary>
        /// Handles a pick in the frame gallery. It highlights the tile and stores its label in
        /// Y_MenTao_Sect. It then reads sects\wdframe\&lt;label&gt;.xml for the frame height and
        /// width. The height goes only to obj_mentaogaodu; no model field receives it here.
        /// </summary>
        private void MenTao_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ClearMenTao();
            StackPanel tzsp = sender as StackPanel;
            Border tpar = tzsp.Parent as Border;
            tpar.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
            TextBlock tsce = tzsp.Children[1] as TextBlock;
            this.obj_mentaoWeiZhi.Text = tsce.Text;
            _details.Y_MenTao_Sect = obj_mentaoWeiZhi.Text;
            String xmlpath = this.APP_Path + "\\sects\\wdframe\\" + obj_mentaoWeiZhi.Text + ".xml";
            XmlDocument xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            xdoc.Load(xmlpath);
            XmlElement xroot = (XmlElement)xdoc.SelectSingleNode("cxshapes");
            this.obj_mentaogaodu.Text = xroot.GetAttribute("height");
            this.obj_mentao_kuan.Text = xroot.GetAttribute("width");
            this.obj_mentao.IsChecked = true;
            // A frame pick writes the frame width and sets the frame flag.
            _details.MenTao = 1;
            // A missing height shows "100" in the box only; the width below also falls back to 10
            // in the model.
            if (String.IsNullOrWhiteSpace(obj_mentaogaodu.Text))
            {
                obj_mentaogaodu.Text = "100";
            }
            if (!String.IsNullOrWhiteSpace(obj_mentao_kuan.Text))
            {
                _details.MenTao_Kuan = float.Parse(obj_mentao_kuan.Text);
            }
            else
            {
                obj_mentao_kuan.Text = "10";
                _details.MenTao_Kuan = 10;
            }
        }
        /// <summary>
        /// Clears the highlight on every tile in the frame gallery.
        /// </summary>
        private void ClearMenTao()
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(this.opt_showmemtaoleixin); i++)
            {
                DependencyObject wrap = VisualTreeHelper.GetChild(this.opt_showmemtaoleixin, i);
                if(wrap.GetType() == typeof(Border))
                {
                    (wrap as Border).BorderBrush = new SolidColorBrush(Color.FromArgb(0, 0, 0, 0));
                }
            }
        }

        /// <summary>
        /// Handles a pick in the foot gallery. It writes the same ZsLine_Sect, ZsLine_height,
        /// ZsLine_depth and HasZsline fields as a decoration pick, so whichever gallery was clicked
        /// last wins. Sizes come from sects\foot\&lt;label&gt;.xml, with the same fallbacks of 100
        /// and 10.
        /// </summary>
        private void TiJiaoXian_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Clear_TiJiaoXianXian();
            StackPanel tzsp = sender as StackPanel;
            Border tpar = tzsp.Parent as Border;
            tpar.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
            TextBlock tsce = tzsp.Children[1] as TextBlock;
            this.obj_shoubianyangshi.Text = tsce.Text;
            _details.ZsLine_Sect = obj_shoubianyangshi.Text;
            String xmlpath = this.APP_Path + "\\sects\\foot\\" + obj_shoubianyangshi.Text + ".xml";
            XmlDocument xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            xdoc.Load(xmlpath);
            XmlElement xroot = (XmlElement)xdoc.SelectSingleNode("cxshapes");
            this.obj_shoubiangaodu.Text = xroot.GetAttribute("height");
            this.obj_shoubiankuandu.Text = xroot.GetAttribute("width");
            this.obj_shifoushoubian.IsChecked = true;
            _details.HasZsline = 1;
            if (!String.IsNullOrWhiteSpace(obj_shoubiangaodu.Text))
            {
                _details.ZsLine_height = float.Parse(obj_shoubiangaodu.Text);
            }
            else
            {
                obj_shoubiangaodu.Text = "100";
                _details.ZsLine_height = 100;
            }
            if (!String.IsNullOrWhiteSpace(obj_shoubiankuandu.Text))
            {
                _details.ZsLine_depth = float.Parse(obj_shoubiankuandu.Text);
            }
            else
            {
                obj_shoubiankuandu.Text = "10";
                _details.ZsLine_depth = 10;
            }
        }
        /// <summary>
        /// Clears the highlight on every tile in the foot gallery.
        /// </summary>
        private void Clear_TiJiaoXianXian()
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(this.opt_showtijiaoxianleixin); i++)
            {
                DependencyObject wrap = VisualTreeHelper.GetChild(this.opt_showtijiaoxianleixin, i);
                if (wrap.GetType() == typeof(Border))
                {
                    (wrap as Border).BorderBrush = new SolidColorBrush(Color.FromArgb(0, 0, 0, 0));
                }
            }
        }

        /// <summary>
        /// Converts the box text with Convert.ChangeType in the current culture. On success it
        /// writes the target through ref and returns true. On failure the target keeps its old
        /// value, one trailing character is cut from the box, and false is returned. Example: "12a"
        /// fails, the box becomes "12", and the next key-up parses 12. An empty box also fails and
        /// leaves the model unchanged.
        /// </summary>
        public Boolean GetTxtBoxValue<T>(object sender,ref T obj)
        {
            TextBox tb = sender as TextBox;
            String tStr = tb.Text;
            try
            {
                obj = (T) Convert.ChangeType(tStr,typeof(T));
                return true;
            }
            catch (Exception ex)
            {
                if (tStr.Length > 0)
                {
                    tb.Text = tStr.Remove(tStr.Length - 1);
                    tb.CaretIndex = tStr.Length;
                }
                return false;
            }
        }

        /// <summary>
        /// Every key-up updates the model, but only Return with a valid number triggers the live
        /// update. This same pattern covers width, depth, height and x, y, z.
        /// </summary>
        private void obj_n_kuan_KeyUp(object sender, KeyEventArgs e)
        {
            Boolean issu = GetTxtBoxValue<float>(sender, ref _details.Y_N_Kuan);
            if(e.Key == Key.Return && issu)
            {
                this.XiuGai();
            }
        }

        private void obj_n_shen_KeyUp(object sender, KeyEventArgs e)
        {
            Boolean issu = GetTxtBoxValue<float>(sender, ref _details.Y_N_Sheng);
            if (e.Key == Key.Return && issu)
            {
                this.XiuGai();
            }
        }

        private void obj_n_gao_KeyUp(object sender, KeyEventArgs e)
        {
            Boolean issu = GetTxtBoxValue<float>(sender, ref _details.Y_N_Gao);
            if (e.Key == Key.Return && issu)
            {
                this.XiuGai();
            }
        }

        private void obj_n_x_KeyUp(object sender, KeyEventArgs e)
        {
            Boolean issu = GetTxtBoxValue<float>(sender, ref _details.Y_N_X);
            if (e.Key == Key.Return && issu)
            {
                this.XiuGai();
            }
        }

        private void obj_n_y_KeyUp(object sender, KeyEventArgs e)
        {
            Boolean issu = GetTxtBoxValue<float>(sender, ref _details.Y_N_Y);
            if (e.Key == Key.Return && issu)
            {
                this.XiuGai();
            }
        }

        private void obj_n_z_KeyUp(object sender, KeyEventArgs e)
        {
            Boolean issu = GetTxtBoxValue<float>(sender, ref _details.Y_N_Z);
            if (e.Key == Key.Return && issu)
            {
                this.XiuGai();
            }
        }

        /// <summary>
        /// The angle handlers update the model without ever raising ShiShiXiuGai.
        /// </summary>
        private void obj_n_xang_KeyUp(object sender, KeyEventArgs e)
        {
            Boolean issu = GetTxtBoxValue<float>(sender, ref _details.Y_N_XAng);
        }

        private void obj_n_yang_KeyUp(object sender, KeyEventArgs e)
        {
            Boolean issu = GetTxtBoxValue<float>(sender, ref _details.Y_N_YAng);
        }

        private void obj_n_zang_KeyUp(object sender, KeyEventArgs e)
        {
            Boolean issu = GetTxtBoxValue<float>(sender, ref _details.Y_N_ZAng);
        }

        /// <summary>
        /// Writes the room height from the floor panel; no live update is raised.
        /// </summary>
        private void obj_roomheight_KeyUp(object sender, KeyEventArgs e)
        {
            Boolean issu = GetTxtBoxValue<float>(sender, ref _details.N_Roomheight);
        }

        /// <summary>
        /// Locates the TextBox as visual child 1 of the button's grandparent, so it depends on that
        /// layout, and the cast throws otherwise. It then steps the value by one and shows it.
        /// Example: data 2.5 with isadd false gives 1.5.
        /// </summary>
        public void Zeng_Jian(Button btn,ref float data,bool isadd)
        {
            DependencyObject buttonPanel = VisualTreeHelper.GetParent(btn);
            DependencyObject rowPanel = VisualTreeHelper.GetParent(buttonPanel);
            TextBox  txt = (TextBox)VisualTreeHelper.GetChild(rowPanel, 1);
            if (isadd)
            {
                data = data + 1;
            }
            else
            {
                data = data - 1;
            }
            txt.Text = data.ToString();
        }

        private void down_zeng(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Copies the chosen room type into the name box only. Ground_Type is written when Up_Props
        /// runs.
        /// </summary>
        private void obj_dimianleixin_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            object tsc = (sender as ComboBox).SelectedItem;
            if (tsc != null)
            {
                TextBlock tsc_item = tsc as TextBlock;
                this.obj_roomname.Text = tsc_item.Text;
            }
        }

        /// <summary>
        /// Checks the area box before parsing. A successful parse stores the area and clears
        /// Ground_CalArea, keeping the inverted mapping. Example: "12.5" gives Ground_Area 12.5 and
        /// Ground_CalArea false. A failed parse trims the last character but leaves the box
        /// checked.
        /// </summary>
        private void obj_dimianmianji_KeyUp(object sender, KeyEventArgs e)
        {
            String tstr = this.obj_dimianmianji.Text;
            try
            {
                this.obj_jisuanmianji.IsChecked = true;
                this._details.Ground_Area = float.Parse(tstr);
                this._details.Ground_CalArea = false;
            }
            catch (Exception ex)
            {
                if (tstr.Length > 0)
                {
                    this.obj_dimianmianji.Text = tstr.Remove(tstr.Length - 1);
                    this.obj_dimianmianji.CaretIndex = tstr.Length;
                }
            }
        }

        /// <summary>
        /// Inverted mapping: checked sets Ground_CalArea to false, unchecked sets it to true.
        /// </summary>
        private void obj_jisuanmianji_Click(object sender, RoutedEventArgs e)
        {
            if(this.obj_jisuanmianji.IsChecked == true)
            {
                this._details.Ground_CalArea = false;
            }
            else
            {
                this._details.Ground_CalArea = true;
            }
        }

        /// <summary>
        /// Direct mapping of the checkbox to Ground_ShowArea.
        /// </summary>
        private void obj_xianshimianji_Click(object sender, RoutedEventArgs e)
        {
            if (this.obj_xianshimianji.IsChecked == true)
            {
                this._details.Ground_ShowArea = true;
            }
            else
            {
                this._details.Ground_ShowArea = false;
            }
        }

        /// <summary>
        /// Stores "1" or "0" as strings, matching the == "1" test in SetValues.
        /// </summary>
        private void haveskb_1_Click(object sender, RoutedEventArgs e) {
            if (haveskb_1.IsChecked == true)
            {
                this._details.Y_Wall_Skb_Exist1 = "1";
            }
            else
            {
                this._details.Y_Wall_Skb_Exist1 = "0";
            }
        }

        /// <summary>
        /// Same string flag for the second skb entry.
        /// </summary>
        private void haveskb_2_Click(object sender, RoutedEventArgs e)
        {
            if (haveskb_2.IsChecked == true)
            {
                this._details.Y_Wall_Skb_Exist2 = "1";
            }
            else
            {
                this._details.Y_Wall_Skb_Exist2 = "0";
            }
        }

        /// <summary>
        /// Writes the first skb height through GetTxtBoxValue.
        /// </summary>
        private void skb_height_1_KeyUp(object sender, KeyEventArgs e)
        {
            GetTxtBoxValue<float>(sender, ref _details.Y_Wall_Skb_Height1);
        }

        /// <summary>
        /// Writes the second skb height through GetTxtBoxValue.
        /// </summary>
        private void skb_height_2_KeyUp(object sender, KeyEventArgs e)
        {
            GetTxtBoxValue<float>(sender, ref _details.Y_Wall_Skb_Height2);
        }

        /// <summary>
        /// Signature shared by both events; handlers receive the model being edited.
        /// </summary>
        public delegate void upvalue(DetailsModel model);
    }
}
