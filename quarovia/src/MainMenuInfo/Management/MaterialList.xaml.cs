/*
 * Reads a scene bill of materials from the file path given to the window and flattens it into
 * ObjectTable rows. It shows those rows in read-only table tabs, one tab per CrmType. SplitOrder
 * walks compose groups, single groups and their objects, turns parts lists and linked items into
 * rows, and merges hardware rows that share a key. As a side effect it fills the CrmType lists and
 * singleGroupList, so Window_Loaded has to call it before it builds any tab. Single groups whose
 * type contains 开门, 移门, 组件 or 装饰配件 are kept whole and shown in a second set of tabs. A separate
 * button passes the same file path to Import_Patch.
 */
using BRIRIVIK.Helper;
using JallaNex;
using JallaNex.Helper;
using LorriVo.LocalModel;
using Newtonsoft.Json;
using ReportDataModel.DataModel;
using ReportDataModel.DocumentStructModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MainMenuInfo.Management
{
    /// <summary>
    /// MaterialList.xaml 的交互逻辑
    /// </summary>
    public partial class MaterialList : Window
    {
        public string exePath = WebSetting.exePath;
        /// <summary>
        /// Path of the scene file. SplitOrder reads it and Button_Click_1 passes it on, so the
        /// constructor must set it before the Loaded event fires.
        /// </summary>
        public string XmlFile = "";
        /// <summary>
        /// Every CrmType met among the gathered rows, in first-seen order, with duplicates removed
        /// at the end of SplitOrder. Window_Loaded makes one row tab per entry that passes its
        /// filter. The list can hold null or "" entries.
        /// </summary>
        public List<string> CrmTypeList = new List<string>();
        /// <summary>
        /// CrmTypes of single groups that matched one of the four door or component keywords in
        /// SplitOrder. Each distinct entry becomes one group tab in Window_Loaded.
        /// </summary>
        public List<string> CrmTypeSingList = new List<string>();
        /// <summary>
        /// The matching single groups themselves, kept whole. Window_Loaded filters them by exact
        /// CrmType to fill the group tabs. Unlike CrmTypeSingList, this list is never
        /// de-duplicated.
        /// </summary>
        List<SingleGroup> singleGroupList = new List<SingleGroup>();

        /// <summary>
        /// The path is only stored here. Nothing is read from disk until the Loaded event runs
        /// SplitOrder.
        /// </summary>
        public MaterialList(string xmlfile)
        {
            this.InitializeComponent();
            this.XmlFile = xmlfile;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Closes the window. The tables are built from the file on load and hold nothing that
            // needs writing back.
            this.Close();
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove works only while the left button is down and throws otherwise. This check
            // keeps right or middle clicks on the window from raising an exception.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // SplitOrder must run first. Besides returning the merged rows, it fills CrmTypeList,
            // CrmTypeSingList and singleGroupList, which both loops below read.
            List<ObjectTable> objTablelist = SplitOrder();
            // Counts only the tabs actually added, so the first tab that survives the filter is
            // selected, not the first entry in the list.
            int tabid = 0;
            foreach (var crmType in CrmTypeList)
            {
                // Null types and types holding one of the four group keywords get no row tab,
                // because those groups are shown whole in the loop over CrmTypeSingList. Rows
                // whose own CrmType contains one of these keywords therefore appear in no tab at
                // all.
                if (crmType == null ||
                    crmType.Contains("开门") ||
                    crmType.Contains("移门") ||
                    crmType.Contains("组件") ||
                    crmType.Contains("装饰配件"))
                {
                    continue;
                }

                TabItem item = new TabItem();
                // Only "" can reach this test, since null was skipped above. The tab is labelled
                // 未命名 and lists the rows whose CrmType is exactly "".
                item.Header = (crmType == "" || crmType == null) ? "未命名" : crmType;
                item.Height = 30;
                item.Padding = new Thickness(0);
                // FindResource throws when the key is not found in the window's or application's
                // resources, so TabItemStyle and TextBlockTest must be defined there. `as Style`
                // gives null if the resource exists but is not a Style.
                item.Style = this.FindResource("TabItemStyle") as Style;

                if (tabid == 0)
                {
                    item.IsSelected = true;
                }
                tabid++;

                // Types containing 五金 get a 12-column table of name, model code, spec, dimensions,
                // colour, count, unit, brand, memo and flow. Every other type gets the 17-column
                // layout below, with material, edge, CNC codes, cutting sizes and hole errors.
                if (crmType.Contains("五金"))
                {
                    ScrollViewer scro = new ScrollViewer();
                    scro.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                    // A fixed height with both scrollbars on Auto makes long lists scroll
                    // vertically and wide rows scroll sideways inside the tab.
                    scro.Height = 530;
                    scro.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
                    item.Content = scro;
                    StackPanel mainstackpanel = new StackPanel();
                    scro.Content = mainstackpanel;

                    //table top

                    Border border = new Border();
                    // Only the top edge is drawn, so stacked rows are separated by single lines.
                    // The header takes both its fill and its line from the brush of the bg_top
                    // element in the XAML.
                    border.BorderThickness = new Thickness(0, 1, 0, 0);
                    border.Background = bg_top.Background;
                    border.BorderBrush = bg_top.Background;
                    mainstackpanel.Children.Add(border);

                    StackPanel panel1 = new StackPanel();
                    panel1.Orientation = Orientation.Horizontal;
                    border.Child = panel1;
                    // Header cells match the per-row cells below in order and width: the first two
                    // columns are 90 wide, the rest 80. A column added or moved here must be
                    // mirrored in the row loop, or values will sit under the wrong heading.
                    TextBlock textobjname = new TextBlock { Text = "产品名称", Width = 90, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textobjcode = new TextBlock { Text = "型号", Width = 90, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textobjspe = new TextBlock { Text = "规格", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textobjlen = new TextBlock { Text = "长", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textobjwid = new TextBlock { Text = "宽", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textobjheight = new TextBlock { Text = "高", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textobjcolor = new TextBlock { Text = "颜色", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textobjcount = new TextBlock { Text = "数量", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textobjunit = new TextBlock { Text = "单位", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textobjbrand = new TextBlock { Text = "品牌", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textobjmemo = new TextBlock { Text = "备注", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textobjcrmflow = new TextBlock { Text = "生产分类", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    panel1.Children.Add(textobjname);
                    panel1.Children.Add(textobjcode);
                    panel1.Children.Add(textobjspe);
                    panel1.Children.Add(textobjlen);
                    panel1.Children.Add(textobjwid);
                    panel1.Children.Add(textobjheight);
                    panel1.Children.Add(textobjcolor);
                    panel1.Children.Add(textobjcount);
                    panel1.Children.Add(textobjunit);
                    panel1.Children.Add(textobjbrand);
                    panel1.Children.Add(textobjmemo);
                    panel1.Children.Add(textobjcrmflow);
                    //table top end


                    //table left


                    StackPanel AllPanel = new StackPanel {  HorizontalAlignment= HorizontalAlignment.Left };
                    // The header and the rows live in one vertical StackPanel inside the
                    // ScrollViewer, so the header scrolls away with the rows.
                    mainstackpanel.Children.Add(AllPanel);
                    // Rows are matched on exact CrmType equality with the tab's type. For example,
                    // types 五金 and 五金配件 get separate tabs, although both use this layout.
                    foreach (var m in objTablelist.Where(m => m.CrmType == crmType).ToList())
                    {
                        Border border1 = new Border();
                        border1.BorderThickness = new Thickness(0, 1, 0, 0);
                        border1.BorderBrush = bg_top.Background;
                        AllPanel.Children.Add(border1);

                        StackPanel AllPanel1 = new StackPanel();
                        AllPanel1.Orientation = Orientation.Horizontal;
                        border1.Child = AllPanel1;
                        // Each ToolTip repeats its cell text, so values clipped by the fixed
                        // widths can be read on hover.
                        TextBlock textname = new TextBlock { ToolTip = m.Name, Text = m.Name, Width = 90, Style = this.FindResource("TextBlockTest") as Style };
                        TextBlock textcode = new TextBlock { ToolTip = m.Code, Text = m.Code, Width = 90, Style = this.FindResource("TextBlockTest") as Style };
                        TextBlock textspeacs = new TextBlock { ToolTip = m.Speacs, Text = m.Speacs, Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                        // Length, Width and Thickness are floats. A row whose object had no such
                        // var, or a row that came from a part or a link, shows the default value
                        // here.
                        TextBlock textlength = new TextBlock { ToolTip = m.Length.ToString(), Text = m.Length.ToString(), Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                        TextBlock textwidth = new TextBlock { ToolTip = m.Width.ToString(), Text = m.Width.ToString(), Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                        TextBlock texttime = new TextBlock { ToolTip = m.Thickness.ToString(), Text = m.Thickness.ToString(), Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                        TextBlock textcolor = new TextBlock { ToolTip = m.ColorName, Text = m.ColorName, Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                        // Count is the merged total for hardware rows. Equal-key rows were summed
                        // in SplitOrder, so one line here can stand for several source entries.
                        TextBlock textcount = new TextBlock { ToolTip = m.Count, Text = m.Count.ToString(), Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                        TextBlock textunitname = new TextBlock { ToolTip = m.UnitName, Text = m.UnitName, Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                        TextBlock textbrand = new TextBlock { ToolTip = m.Brand, Text = m.Brand, Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                        TextBlock textmemo = new TextBlock { ToolTip = m.Memo, Text = m.Memo, Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                        TextBlock bulk = new TextBlock { ToolTip = m.CrmFlow, Text = m.CrmFlow, Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                        AllPanel1.Children.Add(textname);
                        AllPanel1.Children.Add(textcode);
                        AllPanel1.Children.Add(textspeacs);
                        AllPanel1.Children.Add(textlength);
                        AllPanel1.Children.Add(textwidth);
                        AllPanel1.Children.Add(texttime);
                        AllPanel1.Children.Add(textcolor);
                        AllPanel1.Children.Add(textcount);
                        AllPanel1.Children.Add(textunitname);
                        AllPanel1.Children.Add(textbrand);
                        AllPanel1.Children.Add(textmemo);
                        AllPanel1.Children.Add(bulk);
                    }
                    // The tab is added to mainTabC only after all of its rows are built.
                    mainTabC.Items.Add(item);
                    //table left end
                }
                else
                {
                    ScrollViewer scro = new ScrollViewer();
                    scro.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                    scro.Height = 530;
                    scro.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
                    item.Content = scro;
                    StackPanel mainstackpanel = new StackPanel();
                    scro.Content = mainstackpanel;

                    //table top

                    Border border = new Border();
                    border.BorderThickness = new Thickness(0, 1, 0, 0);
                    border.Background = bg_top.Background;
                    border.BorderBrush = bg_top.Background;
                    mainstackpanel.Children.Add(border);

                    StackPanel panel1 = new StackPanel();
                    panel1.Orientation = Orientation.Horizontal;
                    border.Child = panel1;
                    // In this layout all 17 columns are 80 wide, and the rows below use the same
                    // widths in the same order.
                    TextBlock textobjname = new TextBlock { Text = "产品名称", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textobjcode = new TextBlock { Text = "花色", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textobjspe = new TextBlock { Text = "基材", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textobjlen = new TextBlock { Text = "尺寸", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textobjwid = new TextBlock { Text = "封边信息", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textobjheight = new TextBlock { Text = "生产分类", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textobjcolor = new TextBlock { Text = "部件编码", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textobjcount = new TextBlock { Text = "正面码", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textobjunit = new TextBlock { Text = "反面码", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textobjbrand = new TextBlock { Text = "用量", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textobjmemo = new TextBlock { Text = "单位", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textobjcrmflow = new TextBlock { Text = "规格", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textobjcrmType = new TextBlock { Text = "类型", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textobjcMemo = new TextBlock { Text = "备注", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock klength = new TextBlock { Text = "开料长", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock kwidth = new TextBlock { Text = "开料宽", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textobjholee = new TextBlock { Text = "孔位错误", Width = 80, Style = this.FindResource("TextBlockTest") as Style };

                    panel1.Children.Add(textobjname);
                    panel1.Children.Add(textobjcode);
                    panel1.Children.Add(textobjspe);
                    panel1.Children.Add(textobjlen);
                    panel1.Children.Add(textobjwid);
                    panel1.Children.Add(textobjheight);
                    panel1.Children.Add(textobjcolor);
                    panel1.Children.Add(textobjcount);
                    panel1.Children.Add(textobjunit);
                    panel1.Children.Add(textobjbrand);
                    panel1.Children.Add(textobjmemo);
                    panel1.Children.Add(textobjcrmflow);
                    panel1.Children.Add(textobjcrmType);
                    panel1.Children.Add(textobjcMemo);
                    panel1.Children.Add(klength);
                    panel1.Children.Add(kwidth);
                    panel1.Children.Add(textobjholee);

                    //table top end


                    //table left


                    StackPanel AllPanel = new StackPanel { HorizontalAlignment = HorizontalAlignment.Left };
                    mainstackpanel.Children.Add(AllPanel);
                    // Uses the same exact-type match as the hardware branch; here every row is its
                    // own object or part, with no merging.
                    foreach (var m in objTablelist.Where(m => m.CrmType == crmType).ToList())
                    {
                        Border border1 = new Border();
                        border1.BorderThickness = new Thickness(0, 1, 0, 0);
                        border1.BorderBrush = bg_top.Background;
                        AllPanel.Children.Add(border1);

                        StackPanel AllPanel1 = new StackPanel();
                        AllPanel1.Orientation = Orientation.Horizontal;
                        border1.Child = AllPanel1;
                        TextBlock textname = new TextBlock { ToolTip = m.Name, Text = m.Name, Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                        TextBlock textcode = new TextBlock { ToolTip = m.ColorName, Text = m.ColorName, Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                        TextBlock speacs = new TextBlock { ToolTip = m.BaseName, Text = m.BaseName, Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                        // The size cell joins the three dimensions with "*". For example, Length
                        // 600, Width 400 and Thickness 18 give "600*400*18".
                        TextBlock textlength = new TextBlock { ToolTip = m.Length.ToString()+ "*"+ m.Width.ToString()+ "*"+ m.Thickness.ToString(), Text=m.Length.ToString() + "*" + m.Width.ToString() + "*" + m.Thickness.ToString(), Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                        TextBlock textwidth = new TextBlock { ToolTip = m.EdgeSet, Text = m.EdgeSet, Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                        TextBlock texttime = new TextBlock { ToolTip = m.CrmFlow, Text = m.CrmFlow, Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                        // Code holds the CNC code when the object had a CncCode, and its LinkCode
                        // otherwise; for parts and links it is their Number.
                        TextBlock textcolor = new TextBlock { ToolTip = m.Code, Text = m.Code, Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                        // CncCode1 and CncCode2 are set only for objects that carry a CncCode.
                        // Other rows show whatever ObjectTable defaults them to.
                        TextBlock textcount = new TextBlock { ToolTip = m.CncCode1, Text = m.CncCode1, Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                        TextBlock textunitname = new TextBlock { ToolTip = m.CncCode2, Text = m.CncCode2, Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                        TextBlock textbrand = new TextBlock { ToolTip = m.Count, Text = m.Count.ToString(), Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                        TextBlock textmemo = new TextBlock { ToolTip = m.UnitName, Text = m.UnitName, Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                        TextBlock bulk = new TextBlock { ToolTip = m.Speacs, Text = m.Speacs, Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                        TextBlock textcrmType = new TextBlock { ToolTip = m.PartType, Text = m.PartType, Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                        TextBlock textcmemo = new TextBlock { ToolTip = m.Memo, Text = m.Memo, Width =80, Style = this.FindResource("TextBlockTest") as Style };
                        // KLength and KWidth come from the kLength and kWidth vars. They are 0
                        // when the var was empty or null.
                        TextBlock klengthN = new TextBlock { ToolTip = m.KLength, Text = m.KLength.ToString(), Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                        TextBlock kwidthM = new TextBlock { ToolTip = m.KWidth, Text = m.KWidth.ToString(), Width =80, Style = this.FindResource("TextBlockTest") as Style };

                        // HoleError is the object's own value, or "" when it was null.
                        TextBlock textholeerr = new TextBlock { ToolTip = m.HoleError, Text = m.HoleError, Width = 80, Style = this.FindResource("TextBlockTest") as Style };

                        AllPanel1.Children.Add(textname);
                        AllPanel1.Children.Add(textcode);
                        AllPanel1.Children.Add(speacs);
                        AllPanel1.Children.Add(textlength);
                        AllPanel1.Children.Add(textwidth);
                        AllPanel1.Children.Add(texttime);
                        AllPanel1.Children.Add(textcolor);
                        AllPanel1.Children.Add(textcount);
                        AllPanel1.Children.Add(textunitname);
                        AllPanel1.Children.Add(textbrand);
                        AllPanel1.Children.Add(textmemo);
                        AllPanel1.Children.Add(bulk);
                        AllPanel1.Children.Add(textcrmType);
                        AllPanel1.Children.Add(textcmemo);
                        AllPanel1.Children.Add(klengthN);
                        AllPanel1.Children.Add(kwidthM);
                        AllPanel1.Children.Add(textholeerr);
                    }
                    mainTabC.Items.Add(item);
                }

            }

            //组合产品
            foreach (var crmType in CrmTypeSingList)
            {
                // Second pass: one tab for each distinct single-group type, showing whole groups
                // from singleGroupList instead of flattened rows. These tabs come after all row
                // tabs, and none of them is preselected.
                TabItem item = new TabItem();
                item.Header = (crmType == "" || crmType == null) ? "未命名" : crmType;
                item.Height = 30;
                item.Padding = new Thickness(0);
                item.Style = this.FindResource("TabItemStyle") as Style;

                ScrollViewer scro = new ScrollViewer();
                scro.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                scro.Height = 530;
                scro.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
                item.Content = scro;
                StackPanel mainstackpanel = new StackPanel();
                scro.Content = mainstackpanel;

                //table top

                Border border = new Border();
                border.BorderThickness = new Thickness(0, 1, 0, 0);
                border.Background = bg_top.Background;
                border.BorderBrush = bg_top.Background;
                mainstackpanel.Children.Add(border);

                StackPanel panel1 = new StackPanel();
                panel1.Orientation = Orientation.Horizontal;
                border.Child = panel1;
                TextBlock textobjname = new TextBlock { Text = "产品名称", Width = 90, Style = this.FindResource("TextBlockTest") as Style };
                TextBlock textobjcode = new TextBlock { Text = "编码", Width = 90, Style = this.FindResource("TextBlockTest") as Style };
                TextBlock textobjspe = new TextBlock { Text = "长", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                TextBlock textobjlen = new TextBlock { Text = "宽", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                TextBlock textobjwid = new TextBlock { Text = "高", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                TextBlock textobjheight = new TextBlock { Text = "花色", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                TextBlock textobjcolor = new TextBlock { Text = "基材", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                TextBlock textobjcount = new TextBlock { Text = "数量", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                TextBlock textobjunit = new TextBlock { Text = "生产分类", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                TextBlock textobjmemo = new TextBlock { Text = "备注", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                TextBlock textobjcrmflow = new TextBlock { Text = "开料尺寸", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                TextBlock textobjOpenDir = new TextBlock { Text = "开门方向", Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                panel1.Children.Add(textobjname);
                panel1.Children.Add(textobjcode);
                panel1.Children.Add(textobjspe);
                panel1.Children.Add(textobjlen);
                panel1.Children.Add(textobjwid);
                panel1.Children.Add(textobjheight);
                panel1.Children.Add(textobjcolor);
                panel1.Children.Add(textobjcount);
                panel1.Children.Add(textobjunit);
                panel1.Children.Add(textobjmemo);
                panel1.Children.Add(textobjcrmflow);
                panel1.Children.Add(textobjOpenDir);
                //table top end


                //table left


                StackPanel AllPanel = new StackPanel { HorizontalAlignment = HorizontalAlignment.Left };
                mainstackpanel.Children.Add(AllPanel);
                // Groups are matched on exact CrmType. Several groups of one type appear as
                // separate lines in one tab, and a group that was recorded twice shows twice.
                foreach (var m in singleGroupList.Where(m => m.CrmType == crmType).ToList())
                {
                    Border border1 = new Border();
                    border1.BorderThickness = new Thickness(0, 1, 0, 0);
                    border1.BorderBrush = bg_top.Background;
                    AllPanel.Children.Add(border1);

                    StackPanel AllPanel1 = new StackPanel();
                    AllPanel1.Orientation = Orientation.Horizontal;
                    border1.Child = AllPanel1;
                    TextBlock textname = new TextBlock { ToolTip = m.Name, Text = m.Name, Width = 90, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textcode = new TextBlock { ToolTip = m.LinkCode, Text = m.LinkCode, Width = 90, Style = this.FindResource("TextBlockTest") as Style };
                    // The three size columns are filled from Height, Width and Depth, in that
                    // order.
                    TextBlock textspeacs = new TextBlock { ToolTip = m.Height.ToString(), Text = m.Height.ToString(), Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textlength = new TextBlock { ToolTip = m.Width.ToString(), Text = m.Width.ToString(), Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textwidth = new TextBlock { ToolTip = m.Depth.ToString(), Text = m.Depth.ToString(), Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock texttime = new TextBlock { ToolTip = m.ColorName, Text = m.ColorName, Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textcolor = new TextBlock { ToolTip = m.BaseName, Text = m.BaseName, Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    // Count is the group's own string as loaded. It is not multiplied by any
                    // BomCount the way object counts are in SplitOrder.
                    TextBlock textcount = new TextBlock { ToolTip = m.Count, Text = m.Count, Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textunitname = new TextBlock { ToolTip = m.CrmFlow, Text = m.CrmFlow, Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock textbrand = new TextBlock { ToolTip = m.Memo, Text = m.Memo, Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    // The cutting-size cell joins KLength and KWidth with "*".
                    TextBlock textmemo = new TextBlock { ToolTip = m.KLength+"*"+m.KWidth, Text = m.KLength + "*" + m.KWidth, Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    TextBlock bulk = new TextBlock { ToolTip = m.OpenDir, Text = m.OpenDir, Width = 80, Style = this.FindResource("TextBlockTest") as Style };
                    AllPanel1.Children.Add(textname);
                    AllPanel1.Children.Add(textcode);
                    AllPanel1.Children.Add(textspeacs);
                    AllPanel1.Children.Add(textlength);
                    AllPanel1.Children.Add(textwidth);
                    AllPanel1.Children.Add(texttime);
                    AllPanel1.Children.Add(textcolor);
                    AllPanel1.Children.Add(textcount);
                    AllPanel1.Children.Add(textunitname);
                    AllPanel1.Children.Add(textbrand);
                    AllPanel1.Children.Add(textmemo);
                    AllPanel1.Children.Add(bulk);
                }
                mainTabC.Items.Add(item);
            }
        }


        #region
        /// <summary>
        /// Builds the display rows in two phases. First it gathers candidate rows into objleft
        /// while walking the scene. Then it moves them into objTablelist, merging hardware rows as
        /// it goes. Parts lists at compose-group, single-group and object level become rows through
        /// LoadPartsList, objects become rows here, and each single group's links are converted by
        /// LinkToObject once its objects are done. The three type lists are instance fields that
        /// are appended to, never reset.
        /// </summary>
        public List<ObjectTable> SplitOrder()
        {
            string filePath = XmlFile;

            SceneBOM scenebom = new SceneBOM();
            // If the file is missing, a new empty SceneBOM is used instead and nothing is read
            // from disk.
            if (File.Exists(filePath))
            {
                scenebom = LocalCacheFactoy.FromFile<SceneBOM>(filePath);
            }

            List<ObjectTable> objTablelist = new List<ObjectTable>();

            try
            {
                // objleft collects every candidate row in traversal order. Only the final loop
                // moves rows into objTablelist, so a failure during gathering reaches the outer
                // catch while objTablelist is still empty.
                List<ObjectTable> objleft = new List<ObjectTable>();

                List<Link> linklist1 = new List<Link>();


                foreach (ComposeGroup agist in scenebom.ComposeGroupList)
                {
                    // Parts attached directly to a compose group become rows before any of its
                    // single groups are read.
                    if (agist.PartsList != null && agist.PartsList.Parts != null && agist.PartsList.Parts.Count != 0)
                    {
                        objleft.AddRange(LoadPartsList(agist.PartsList.Parts));
                    }


                    for (int B = 0; B < agist.SingleGroupList.Count; B++)
                    {
                        SingleGroup sAssemblyGroupStruct = agist.SingleGroupList[B];

                        if (sAssemblyGroupStruct.PartsList != null && sAssemblyGroupStruct.PartsList.Parts != null && sAssemblyGroupStruct.PartsList.Parts.Count != 0)
                        {
                            objleft.AddRange(LoadPartsList(sAssemblyGroupStruct.PartsList.Parts));
                        }

                        // A group whose type contains one of the four keywords is recorded whole
                        // for the group tabs. Its objects and parts are still flattened below, but
                        // those rows appear only if their own CrmType avoids the keywords, since
                        // objects without a type inherit the group's type and are then hidden.
                        if (sAssemblyGroupStruct != null && sAssemblyGroupStruct.CrmType != null)
                        {
                            if (sAssemblyGroupStruct.CrmType.Contains("开门") ||
                                sAssemblyGroupStruct.CrmType.Contains("移门") ||
                                sAssemblyGroupStruct.CrmType.Contains("组件") ||
                                sAssemblyGroupStruct.CrmType.Contains("装饰配件"))
                            {
                                CrmTypeSingList.Add(sAssemblyGroupStruct.CrmType);
                                singleGroupList.Add(sAssemblyGroupStruct);
                            }
                        }

                        // Links are collected per single group and converted in one batch after
                        // all of the group's objects are read.
                        List<Link> linklist = new List<Link>();
                        for (int A = 0; A < sAssemblyGroupStruct.ObjectList.Count; A++)
                        {
                            OObject oObject = sAssemblyGroupStruct.ObjectList[A]; //构件
                            if (oObject == null) continue;

                            // Parts attached to an object are collected before the CrmVis check,
                            // so they are listed even when the object itself is hidden.
                            if (oObject.PartsList != null && oObject.PartsList.Parts != null && oObject.PartsList.Parts.Count != 0)
                            {
                                objleft.AddRange(LoadPartsList(oObject.PartsList.Parts));
                            }

                            // CrmVis "0" hides the object's own row and skips its links.
                            if (oObject.CrmVis == "0") continue;

                            // Any exception while building this row, such as a non-numeric count
                            // or size, drops this object and its links and moves on to the next
                            // object. Rows from its parts list were already collected above.
                            try
                            {
                                ObjectTable obj = new ObjectTable();
                                obj.Name = oObject.Name == null ? "" : oObject.Name;
                                //Class表示板件还是五金件 --- drawer
                                obj.Class = oObject.Oclass == null ? "" : oObject.Oclass;
                                //小类属性 -- 工艺二
                                obj.PartType = oObject.ObjType == null ? "" : oObject.ObjType;
                                obj.Memo = oObject.Memo == null ? "" : oObject.Memo;
                                obj.Speacs = oObject.Specs == null ? "" : oObject.Specs;
                                obj.Brand = oObject.Brand == null ? "" : oObject.Brand;


                                // Counts multiply down the hierarchy, and a missing value counts
                                // as 1. For example, compose BomCount "2", an empty group
                                // BomCount, object Count "3" and no object BomCount give 3*1*2*1 =
                                // 6.
                                var count1 = (agist.BomCount != null && agist.BomCount != ""
                                    ? int.Parse(agist.BomCount)
                                    : 1);
                                var count2 = (sAssemblyGroupStruct.BomCount != null && sAssemblyGroupStruct.BomCount != ""
                                    ? int.Parse(sAssemblyGroupStruct.BomCount)
                                    : 1);

                                // The product is written back into oObject.Count on the loaded
                                // scene as a string, then parsed with int.Parse below. A
                                // fractional product such as "1.5" therefore throws, and the catch
                                // skips this object.
                                oObject.Count = (
                                    float.Parse(oObject.Count == null ? "1" : oObject.Count) * float.Parse(oObject.BomCount == null ? "1" : oObject.BomCount) * count1 * count2
                                    ).ToString();

                                if (oObject.HoleError == null)
                                {
                                    obj.HoleError = "";
                                }
                                else
                                {
                                    obj.HoleError = oObject.HoleError;
                                }

                                if (oObject.Material != null)
                                {
                                    // Without a Material, BaseName and ColorName stay unset here.
                                    // The merge loop later turns a null ColorName into "".
                                    obj.BaseName = (oObject.Material.BaseName == null ? "" : oObject.Material.BaseName);
                                    obj.ColorName = oObject.Material.ColorName == null ? "" : oObject.Material.ColorName;
                                }

                                // Only vars with these exact, case-sensitive nicknames are read.
                                // If a nickname repeats, the last value wins. Empty or null values
                                // become 0, or "" for EdgeSet.
                                foreach (Var var in oObject.VarList)
                                {
                                    if (var.NickName == "Length")
                                    {
                                        obj.Length = var.Value == "" || var.Value == null ? 0.00f : float.Parse(var.Value);
                                    }
                                    if (var.NickName == "Width")
                                    {
                                        obj.Width = var.Value == "" || var.Value == null ? 0.00f : float.Parse(var.Value);
                                    }
                                    if (var.NickName == "Thickness")
                                    {
                                        obj.Thickness = var.Value == "" || var.Value == null ? 0.00f : float.Parse(var.Value);
                                    }
                                    if (var.NickName == "EdgeSet")
                                    {
                                        obj.EdgeSet = var.Value == "" || var.Value == null ? "" : var.Value;
                                    }
                                    if (var.NickName == "kLength")
                                    {
                                        obj.KLength = var.Value == "" || var.Value == null ? 0.00f : float.Parse(var.Value);
                                    }
                                    if (var.NickName == "kWidth")
                                    {
                                        obj.KWidth = var.Value == "" || var.Value == null ? 0.00f : float.Parse(var.Value);
                                    }
                                }

                                // With a CncCode, the part code and both face codes come from it.
                                // Otherwise only Code is set, taken from LinkCode.
                                if (oObject.CncCode != null)
                                {
                                    obj.Code = oObject.CncCode.Code == null ? "" : oObject.CncCode.Code;
                                    obj.CncCode1 = oObject.CncCode.Code1 == null ? "" : oObject.CncCode.Code1;
                                    obj.CncCode2 = oObject.CncCode.Code2 == null ? "" : oObject.CncCode.Code2;
                                }
                                else
                                {
                                    obj.Code = oObject.LinkCode == null ? "" : oObject.LinkCode;
                                }

                                // UnitName is read through the object's PriceInfo view, and the
                                // type and flow fields through its MessageInfo view. Null values
                                // become "" for UnitName only.
                                obj.UnitName = ((PriceInfo)oObject).UnitName == null ? "" : ((PriceInfo)oObject).UnitName;

                                // Both timestamps are the local time at load, formatted yyyy-MM-dd
                                // HH:mm:ss.
                                obj.UpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                                // An object without its own CrmType inherits the single group's
                                // type, and that type decides which tab the row lands in.
                                if (oObject.CrmType == null || oObject.CrmType == "")
                                {
                                    obj.CrmType = sAssemblyGroupStruct.CrmType;
                                }
                                else
                                {
                                    obj.CrmType = ((MessageInfo)oObject).CrmType;
                                }

                                // CrmFlow falls back to the group's flow in the same way, and it
                                // fills the production-flow column.
                                if (oObject.CrmFlow == null || oObject.CrmFlow == "")
                                {
                                    obj.CrmFlow = ((MessageInfo)sAssemblyGroupStruct).CrmFlow;
                                }
                                else
                                {
                                    obj.CrmFlow = ((MessageInfo)oObject).CrmFlow;
                                }

                                // Count now holds the multiplied total computed above, for example
                                // 6. It is parsed back to an int for display and merging.
                                obj.Count = (oObject.Count != null && oObject.Count != "") ? int.Parse(oObject.Count) : 1;

                                obj.CreateDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                objleft.Add(obj);


                                // Links of a visible object are scaled by that object's BomCount
                                // and then queued for conversion with the rest of this group's
                                // links.
                                if (oObject.LinkParts != null && oObject.LinkParts.LinkList != null && oObject.LinkParts.LinkList.Count > 0)
                                {
                                    int objCount = (oObject.BomCount != null && oObject.BomCount != null ? int.Parse(oObject.BomCount) : 1);
                                    foreach (var link in oObject.LinkParts.LinkList)
                                    {
                                        // A missing link count becomes "1" and is then multiplied
                                        // in place on the loaded scene. For example, link Count
                                        // "2" with object BomCount "3" becomes "6".
                                        link.Count = (link.Count != null && link.Count != "" ? link.Count : "1");
                                        link.Count = (int.Parse(link.Count) * objCount).ToString();
                                    }

                                    linklist.AddRange(oObject.LinkParts.LinkList);
                                }
                            }
                            catch (Exception ex1) { }
                        }

                        // Converts this group's queued links. LinkToObject drops some names and
                        // gives each remaining row Count 1.
                        List<ObjectTable> links = LinkToObject(linklist);
                        objleft.AddRange(links);
                    }
                }

                foreach (var linkObj in objleft)
                {
                    // The type is recorded before the try, so a row with a null CrmType still adds
                    // null to CrmTypeList. Contains then throws on that row, and the catch drops
                    // it from the result.
                    CrmTypeList.Add(linkObj.CrmType);
                    try
                    {
                        // Nulls become "" so that the merge key treats null and empty values as
                        // equal.
                        linkObj.Code = linkObj.Code == null ? "" : linkObj.Code;
                        linkObj.Speacs = linkObj.Speacs == null ? "" : linkObj.Speacs;
                        linkObj.ColorName = linkObj.ColorName == null ? "" : linkObj.ColorName;

                        // Only rows whose type contains 五金 are merged. Every other row is kept as
                        // its own line, even an exact repeat.
                        if (linkObj.CrmType.Contains("五金"))
                        {
                            if (linkObj.Code != null
                                && linkObj.Speacs != null)
                            {
                                // The merge key is Name, Code, Speacs, Length, Width, Thickness
                                // and ColorName, with dimensions compared as exact floats. For
                                // example, two rows with the same key and Counts 4 and 6 become
                                // one row with Count 10, kept where the first one was.
                                var unitone = objTablelist.Find(x => x.Name == linkObj.Name
                                   && x.Code == linkObj.Code
                                   && x.Speacs == linkObj.Speacs
                                   && x.Width == linkObj.Width
                                   && x.Thickness == linkObj.Thickness
                                   && x.Length == linkObj.Length
                                   && x.ColorName == linkObj.ColorName);

                                if (unitone != null)
                                {
                                    unitone.Count = unitone.Count + linkObj.Count;
                                }
                                else
                                {
                                    // The first row of each key is added as the same object, so
                                    // later matches add their counts into that instance.
                                    objTablelist.Add(linkObj);
                                }
                            }
                        }
                        else
                        {
                            objTablelist.Add(linkObj);
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }

                // Distinct keeps first-seen order, so tabs appear in the order their types were
                // first met while walking the scene.
                CrmTypeList = CrmTypeList.Distinct().ToList();
                CrmTypeSingList = CrmTypeSingList.Distinct().ToList();

                return objTablelist;
            }
            catch (Exception ex)
            {
                // Reached only when gathering fails. objTablelist is still empty at that point,
                // and the type lists are returned without de-duplication.
                return objTablelist;
            }

        }

        /// <summary>
        /// linkobject List
        /// </summary>
        /// <param name="linkList"></param>
        /// <returns></returns>
        private static List<ObjectTable> LinkToObject(List<Link> linkList)
        {
            // Converts one group's linked items into rows. Type and PartType fall back from
            // CrmType to ObjType to 五金, so untyped links land in a hardware tab and are merged
            // there. Count is fixed at 1 whatever the link's Count says, and no dimensions are set
            // here. If anything throws, the whole batch is replaced by an empty list.
            try
            {
                List<ObjectTable> objectList = new List<ObjectTable>();
                foreach (var link in linkList)
                {
                    // Because 轨道 contains 轨, any link whose name contains 轨 or 槽 is skipped. A
                    // link with a null Name is kept.
                    if (link.Name != null && (link.Name.Contains("轨") || link.Name.Contains("轨道") || link.Name.Contains("槽")))
                    {
                        continue;
                    }
                    ObjectTable obj = new ObjectTable();
                    obj.PartType = link.CrmType != null
                        ? link.CrmType
                        : link.ObjType != null ? link.ObjType : "五金";
                    obj.Name = link.Name;
                    // The link's Number becomes the row's Code, which is part of the hardware
                    // merge key.
                    obj.Code = link.Number;
                    obj.Class = "model";

                    obj.CrmType = link.CrmType != null
                        ? link.CrmType
                        : link.ObjType != null ? link.ObjType : "五金";
                    obj.CrmFlow = link.CrmFlow;
                    obj.Memo = link.Memo;
                    obj.IsReport = (link.IsReport != null && link.IsReport != "") ? link.IsReport : "0";
                    obj.UnitName = link.UnitName;
                    obj.Count = 1;
                    obj.Brand = link.Brand;
                    obj.IsReport = link.IsReport;
                    obj.CrmVis = link.CrmVis;

                    objectList.Add(obj);
                }
                return objectList;
            }
            catch (Exception ex)
            {
                return new List<ObjectTable>();
            }
        }

        /// <summary>
        /// 加载PartsList到objTablelist
        /// </summary>
        /// <param name="parts"></param>
        /// <returns></returns>
        public static List<ObjectTable> LoadPartsList(List<Parts> parts)
        {
            // Turns a parts list into rows with PartType 配件五金, copying Name, Brand, Number (as
            // Code), Spec and Unit as given and stamping both times with now. It is called for
            // parts at compose-group, single-group and object level alike. If anything outside the
            // per-part try throws, an empty list is returned.
            try
            {
                List<ObjectTable> objectTableList = new List<ObjectTable>();
                foreach (Parts part in parts)
                {
                    try
                    {
                        ObjectTable obj = new ObjectTable();
                        obj.Name = part.Name;
                        obj.PartType = "配件五金";
                        obj.Brand = part.Brand;
                        obj.Code = part.Number;
                        obj.Speacs = part.Spec;
                        obj.UnitName = part.Unit;
                        obj.UpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                        obj.CreateDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                        // A null count becomes 1. An empty or non-numeric count throws, and the
                        // inner catch skips just that part.
                        obj.Count = part.Count != null ? int.Parse(part.Count) : 1;

                        obj.CrmFlow = part.CrmFlow;
                        // CrmType is copied unchanged and can be null. SplitOrder's merge loop
                        // then drops such a row, after adding null to CrmTypeList.
                        obj.CrmType = part.CrmType;
                        obj.CrmVis = part.CrmVis;

                        objectTableList.Add(obj);
                    }
                    catch (Exception ex) { }
                }
                return objectTableList;
            }
            catch (Exception ex)
            {

                return new List<ObjectTable>();
            }
        }
        #endregion

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            string IsloadCalc;
            //分解订单产品
            Import_Patch import_Patch = new Import_Patch();
            // Passes the same scene file path to Import_Patch.Get_PatchCxbPro. The tables in this
            // window are not rebuilt afterwards.
            import_Patch.Get_PatchCxbPro(XmlFile, out IsloadCalc);
        }
    }
}
