/*
 * Fills the right-hand menu with product tiles, category trees and custom-product menus, driven by
 * the object selected in the 3D scene. Product lists come from RightMenuServices.SelectPartsBase.
 * The public list is fetched off the UI thread and its tiles are built on the dispatcher; the
 * private list is fetched synchronously and grows a page at a time as the view scrolls. Replace
 * mode lives in IsReplacePartsBase, which decides whether each tile's replace button shows.
 * PublicPartsTypeListBegin is filled when a selection is loaded and is read later by the replace
 * lookups. The custom-product menu builds first-level radio buttons whose Checked handlers fill a
 * second-level panel.
 */
using JallaNex;
using JallaNex.Helper;
using LorriVo;
using BRIRIVIK;
using quarovia.UC_Control;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using JallaNex.EnumClass;

namespace quarovia
{
    public partial class Win_RightMenu : Window
    {
        #region 成品&半成品off

        //加载成品
        public void LoadHardDecorate(string pageIndex, string typeid, WrapPanel panel)
        {
            // Each guard returns silently without touching the panel: no internet connection, the
            // window not yet loaded, or no serial code.
            if (!AppSettingUser.Connection_Internet)
            {
                return;
            }
            if (!IsLoaded)
            {
                return;
            }
            if (AppSettingUser.SerialCode == "")
            {
                return;
            }
            string searchName = Uc_TbxContent2.Text;
            ComboBoxItem selectFanwei;
            // The sort flag is inverted: a checked box sends "0" and an unchecked or indeterminate
            // box sends "1".
            string strIsAsc = checkIsAsc.IsChecked == true ? "0" : "1";
            string strOrderBy = "";
            // The order code comes from the combo item's displayed text. A missing selection, or
            // text other than the three listed, sends an empty order code.
            selectFanwei = comBoxFanwei.SelectedItem as ComboBoxItem;
            //1按照时间；2 按照最新的；3按照关注度
            if (selectFanwei == null || selectFanwei.Content == null)
            {
                strOrderBy = "";
            }
            else if (selectFanwei.Content.ToString() == "按时间")
            {
                strOrderBy = "1";
            }
            else if (selectFanwei.Content.ToString() == "按最新")
            {
                strOrderBy = "2";
            }
            else if (selectFanwei.Content.ToString() == "按关注")
            {
                strOrderBy = "3";
            }
            // The service call runs through the delegate's BeginInvoke so the UI thread is not
            // blocked. Panel changes are then marshalled back through Dispatcher.Invoke, because
            // WPF controls may only be touched on their own thread.
            new Action(() =>
            {
                RightMenuServices rightMenuServices = new RightMenuServices();
                ModelProductList modelList = rightMenuServices.SelectPartsBase(pageIndex, typeid, searchName, AppSettingUser.SerialCode, strIsAsc, strOrderBy, "", "", 1);
                Dispatcher.Invoke(new Action(() =>
                {
                    // An empty or missing result returns before Clear, so the panel keeps its
                    // previous tiles and the pager text is not updated.
                    if (modelList != null && modelList.DataList != null && modelList.DataList.Count > 0)
                    {
                        panel.Children.Clear();
                    }
                    else
                    {
                        return;
                    }
                    foreach (var item in modelList.DataList)
                    {
                        // Each tile starts with its replace button in the current replace mode.
                        // ChangedGetReplaceList keeps existing tiles in step when the mode changes
                        // later.
                        UC_Control.Uc_HardDecorate productItem = new UC_Control.Uc_HardDecorate(item, mainWindow);
                        if (IsReplacePartsBase)
                        {
                            productItem.btnReplaceOne.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            productItem.btnReplaceOne.Visibility = Visibility.Collapsed;
                        }
                        productItem.OnSetTitle += Hard_OnSetTitle;
                        panel.Children.Add(productItem);
                    }
                    // Both the pager text boxes and the page fields take the values the server
                    // returned, not the requested pageIndex.
                    TextBoxPageInt.Text = modelList.PageIndex.ToString();
                    PageTotal.Text = modelList.PageCount.ToString();
                    partsBasPageCount = modelList.PageCount;
                    partsBasPageInt = modelList.PageIndex;
                }));
            }).BeginInvoke(null, null);
        }
        private void Hard_OnSetTitle(string showTitle)
        {
            // Forwards a tile's title request to the main window.
            mainWindow.N_SetTitle(showTitle);
        }

        /// <summary>
        /// 选中物体
        /// </summary>
        /// <param name="nodeType"></param>
        /// <param name="typeId"></param>
        public void LoadLighting(string nodeType, string typeId, string objName)
        {
            // Switches the right menu to the product page before any tree or list is loaded.
            New_Set_RightShowFunction("btnRuanZhuangm");
            if (nodeType == "10")
            {
                RightMenuServices rightMenuServices = new RightMenuServices();
                // For node types "10" and "4" the public type tree is fetched again with scope 1.
                // The result is stored in PublicPartsTypeListBegin, which LoadReplace and
                // Load_SameShow search afterwards.
                PublicPartsTypeListBegin = rightMenuServices.SelectPartsBasePartsType(1);
                ViewModel modelPartBase = new ViewModel(PublicPartsTypeListBegin);
                // For this one client name, root 0 gets a new id and the roots are bound sorted by
                // id, and root 5's first child is selected. That branch needs at least six roots,
                // and the other branch at least three, each with a child; otherwise the indexing
                // throws.
                if (AppSettingUser.ClientName == "ZENRORO")
                {
                    modelPartBase.TreeNodes[0].id = "300";
                    this.TreePartsBasePartsType.DataContext = modelPartBase.TreeNodes.OrderBy(m => m.id);
                    modelPartBase.TreeNodes[5].IsExpanded = true;
                    modelPartBase.TreeNodes[5].ChildList[0].IsSelected = true;
                    LoadHardDecorate2("225", true);
                }
                else
                {
                    this.TreePartsBasePartsType.DataContext = modelPartBase.TreeNodes;
                    modelPartBase.TreeNodes[2].IsExpanded = true;
                    modelPartBase.TreeNodes[2].ChildList[0].IsSelected = true;
                    LoadHardDecorate2("19", true);
                }
            }
            else if (nodeType == "4")
            {
                RightMenuServices rightMenuServices = new RightMenuServices();
                PublicPartsTypeListBegin = rightMenuServices.SelectPartsBasePartsType(1);
                ViewModel modelPartBase = new ViewModel(PublicPartsTypeListBegin);
                if (AppSettingUser.ClientName == "ZENRORO")
                {
                    modelPartBase.TreeNodes[0].id = "300";
                    this.TreePartsBasePartsType.DataContext = modelPartBase.TreeNodes.OrderBy(m => m.id);
                    modelPartBase.TreeNodes[5].IsExpanded = true;
                    modelPartBase.TreeNodes[5].ChildList[0].IsSelected = true;
                    // The door check reads objName. When it comes from LoadReplace, objName holds
                    // both the object name and the type name, so a door character in either one
                    // picks the door type id.
                    if (objName.Contains("门"))
                    {
                        LoadHardDecorate2("1516", true);
                    }
                    else
                    {
                        LoadHardDecorate2("249", true);
                    }
                }
                else
                {
                    this.TreePartsBasePartsType.DataContext = modelPartBase.TreeNodes;
                    modelPartBase.TreeNodes[2].IsExpanded = true;
                    modelPartBase.TreeNodes[2].ChildList[0].IsSelected = true;
                    if (objName.Contains("门"))
                    {
                        LoadHardDecorate2("222", true);//衣柜门id
                    }
                    else
                    {
                        LoadHardDecorate2("224", true);
                    }
                }
            }
            else
            {
                // Any other node type loads the caller's typeId directly and leaves the tree as it
                // is.
                LoadHardDecorate2(typeId, true);
            }
        }

        public void LoadReplace(string thTP)
        {
            // Only the two listed action texts do anything; any other text is ignored.
            if (thTP == "默认替换")
            {
                //默认替换
                string nodeType = mainWindow.Scence_Set.panel_3D.Send3DCommand(CommandSetting.CT_NODESETTING_GET_SELECTNODETYPE);
                // Replace mode is entered only for node types "0", "10", "4" and "1"; for any
                // other selection the method returns and nothing changes.
                if (nodeType != "0" && nodeType != "10" && nodeType != "4" &&  nodeType != "1")
                {
                    return;
                }
                // The button becomes visible before the lookup, so replace mode stays on even when
                // no matching type is found below.
                IsReplacePartsBase = true;
                btnReplace.Visibility = Visibility.Visible;
                string sen = mainWindow.Scence_Set.panel_3D.Send3DCommand(CommandSetting.CT_NODESETTING_GET_JSON);
                string objName = GetLineHelper.GetLineVar(sen, "ObjName");
                string strPSTypeName = GetLineHelper.GetLineVar(sen, "PSTypeName");
                string PMTypeName = GetLineHelper.GetLineVar(sen, "PMTypeName");
                // An exact name match is tried first, then the first type whose name contains the
                // PSTypeName. PublicPartsTypeListBegin must already be filled, by LoadLighting or
                // other code, before this runs.
                PartsType itemff = PublicPartsTypeListBegin.Find(m => m.tname == strPSTypeName);
                if (itemff == null)
                {
                    itemff = PublicPartsTypeListBegin.Find(m => m.tname.Contains(strPSTypeName));
                }

                if (itemff != null)
                {
                    // The object name and the type name are joined with an underscore, so the door
                    // check in LoadLighting matches on either part.
                    string ss = objName + "_" + itemff.tname;
                    LoadLighting(nodeType, itemff.id, ss);
                    New_Set_RightShowFunction("btnRuanZhuangm");
                    ChangedGetReplaceList();
                }
            }
            else if (thTP == "替换标准模块")
            {
                // Opens the standard-module database panel instead of the product list.
                SetShowDBPanel("标准模块", true);
            }
        }

        public void Load_SameShow()
        {
            //议价 统一风格
            string nodeType = mainWindow.Scence_Set.panel_3D.Send3DCommand(CommandSetting.CT_NODESETTING_GET_SELECTNODETYPE);
            // Runs only for node types "1", "3", "5" and "14"; any other selection does nothing.
            if (nodeType == "1" || nodeType == "3" || nodeType == "5" || nodeType == "14")
            {
                string sen = mainWindow.Scence_Set.panel_3D.Send3DCommand(CommandSetting.CT_NODESETTING_GET_JSON);
                string objName = GetLineHelper.GetLineVar(sen, "ObjName");
                string tpName = GetLineHelper.GetLineVar(sen, "PMTypeName");
                string strPSTypeName = GetLineHelper.GetLineVar(sen, "PSTypeName");
                // The PMTypeName is matched against PublicPartsTypeListAfter. On a match, a
                // PSTypeName match in PublicPartsTypeListBegin is preferred as the type to open,
                // and the PMTypeName match is used when there is none.
                PartsType itemff = PublicPartsTypeListAfter.Find((PartsType x) => x.tname == tpName);
                if (itemff != null)
                {
                    PartsType partsType = PublicPartsTypeListBegin.Find((PartsType x) => x.tname == strPSTypeName);
                    if (partsType != null)
                    {
                        LoadHardDecorate2(partsType.id, true);
                    }
                    else
                    {
                        LoadHardDecorate2(itemff.id, true);//打开页面并选择合适的类型
                    }
                    IsReplacePartsBase = true;
                    btnReplace.Visibility = Visibility.Visible;
                    New_Set_RightShowFunction("btnRuanZhuangm");
                    ChangedGetReplaceList();
                }
                else
                {
                    // With no PMTypeName match, node type "3" falls back to the type named
                    // wallpaper and every other node type to the type named floor. If that name is
                    // missing from the list, nothing changes.
                    string itemName = "地板";
                    if (nodeType == "3")
                    {
                        itemName = "壁纸";
                    }
                    PartsType partsType = PublicPartsTypeListBegin.Find((PartsType x) => x.tname == itemName);

                    if (partsType != null)
                    {
                        IsReplacePartsBase = true;
                        btnReplace.Visibility = Visibility.Visible;
                        if (partsType != null)
                        {
                            LoadHardDecorate2(partsType.id, true);//打开页面并选择合适的类型
                        }
                        New_Set_RightShowFunction("btnRuanZhuangm");
                        ChangedGetReplaceList();
                    }
                }
            }
        }

        private void btnReplace_Click(object sender, RoutedEventArgs e)
        {
            // Leaves replace mode: the flag is cleared first so that ChangedGetReplaceList hides
            // every tile's replace button.
            IsReplacePartsBase = false;
            ChangedGetReplaceList();
            btnReplace.Visibility = Visibility.Collapsed;
        }

        public void ChangedGetReplaceList()
        {
            // Both product panels are updated; children that are not product tiles are skipped.
            foreach (var itemPanel in this.PanelDecoration2.Children)
            {
                if (itemPanel is UC_Control.Uc_HardDecorate)
                {
                    UC_Control.Uc_HardDecorate itemUc = itemPanel as UC_Control.Uc_HardDecorate;
                    if (IsReplacePartsBase)
                    {
                        itemUc.btnReplaceOne.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        itemUc.btnReplaceOne.Visibility = Visibility.Collapsed;
                    }
                }
            }
            foreach (var itemPanel in this.PanelDecoration.Children)
            {
                if (itemPanel is UC_Control.Uc_HardDecorate)
                {
                    UC_Control.Uc_HardDecorate itemUc = itemPanel as UC_Control.Uc_HardDecorate;
                    if (IsReplacePartsBase)
                    {
                        itemUc.btnReplaceOne.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        itemUc.btnReplaceOne.Visibility = Visibility.Collapsed;
                    }
                }
            }
        }

        #endregion

        #region 私有部件

        public void LoadHardDecorateTypePrivate()
        {
            RightMenuServices rightMenuServices = new RightMenuServices();
            // Scope 0 loads the private type tree, while LoadLighting passes 1 for the public one.
            List<PartsType> listPartsType = rightMenuServices.SelectPartsBasePartsType(0);
            ViewModel modelPartBase = new ViewModel(listPartsType);
            string ss = AppSettingUser.ClientName;
            this.TreePartsBasePartsTypePrivate.DataContext = modelPartBase.TreeNodes;

            // Expects at least one root; its first child is selected when it has one. An empty type
            // list throws here.
            modelPartBase.TreeNodes[0].IsExpanded = true;
            if (modelPartBase.TreeNodes[0].ChildList.Count > 0)
                modelPartBase.TreeNodes[0].ChildList[0].IsSelected = true;
        }

        /// <summary>
        /// 根据id获取右侧产品
        /// </summary>
        private void TreePartsBasePartsTypePrivate_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Choosing a type restarts paging at page 1 and clears the private panel before
            // loading.
            if (TreePartsBasePartsTypePrivate.SelectedItem is PartsType model)
            {
                string typeId = model.id;
                partsBasPagePrivateInt = 1;
                if (partsBasPagePrivateInt > 0)
                {
                    new Action(() =>
                    {
                        // Invoke runs synchronously here, so the load happens on the UI thread
                        // inside the selection handler.
                        LoadHardDecoratePrivate(partsBasPagePrivateInt.ToString(), typeId, PanelDecorationPrivate, true);
                    }).Invoke();
                }
            }

        }

        private void Button_Click_30(object sender, RoutedEventArgs e)
        {
            // Reloads the current private page with no type id, clearing the panel first.
            LoadHardDecoratePrivate(partsBasPagePrivateInt.ToString(), "", PanelDecorationPrivate, true);
        }

        /// <summary>
        /// 加载半成品
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="typeid"></param>
        /// <param name="panel"></param>
        /// <param name="IsClear"></param>
        public void LoadHardDecoratePrivate(string pageIndex, string typeid, WrapPanel panel, bool IsClear)
        {
            if (!IsLoaded)
            {
                return;
            }
            if (AppSettingUser.SerialCode == "")
            {
                return;
            }
            // Unlike the public list, the search text is trimmed and the sort flag is fixed at
            // "0".
            string searchName = Uc_TbxContentPrivate1.Text.Trim();
            string strIsAsc = "0";
            string strOrderBy = "";
            RightMenuServices rightMenuServices = new RightMenuServices();
            // Scope 0 asks for private parts. The call is synchronous, so the caller's thread
            // waits for the service.
            ModelProductList modelList = rightMenuServices.SelectPartsBase(pageIndex, typeid, searchName, AppSettingUser.SerialCode, strIsAsc, strOrderBy, "", "", 0);
            // On an empty result with IsClear the panel is emptied and the method returns. Without
            // IsClear a missing result or list returns with the items kept; an empty list goes on.
            if (modelList == null || modelList.DataList == null || modelList.DataList.Count == 0)
            {
                if (IsClear)
                {
                    panel.Children.Clear();
                    return;
                }
            }
            if (IsClear)
            {
                panel.Children.Clear();
            }

            if (modelList == null || modelList.DataList == null)
                return;

            // When IsClear is false, new tiles are appended after the existing ones; the scroll
            // handler uses this for page-by-page loading.
            foreach (var item in modelList.DataList)
            {
                UC_Control.Uc_HardDecorate productItem = new UC_Control.Uc_HardDecorate(item, mainWindow);
                if (IsReplacePartsBase)
                {
                    productItem.btnReplaceOne.Visibility = Visibility.Visible;
                }
                else
                {
                    productItem.btnReplaceOne.Visibility = Visibility.Collapsed;
                }
                productItem.OnSetTitle += Hard_OnSetTitle;
                panel.Children.Add(productItem);
            }
            // The page field is set from the server's PageIndex, so the next scroll continues from
            // the page the server actually returned.
            TextBoxPageIntPrivate.Text = modelList.PageIndex.ToString();
            PageTotalPrivate.Text = modelList.PageCount.ToString();
            partsBasPagePrivateInt = modelList.PageIndex;
        }

        private void ScrollViewerPrivate_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if (e.OriginalSource is ScrollViewer View)
            {
                // tran is the distance left below the viewport. For example, ExtentHeight 1000,
                // VerticalOffset 680 and ViewportHeight 300 give 20, which is under 30, so the
                // next page loads.
                double tran = View.ExtentHeight - View.VerticalOffset - View.ViewportHeight;
                // Requiring a non-zero offset keeps a viewer at its top, including one whose
                // content fits without scrolling, from loading more pages.
                if (View.VerticalOffset > 0)
                {
                    if (tran == 0 || tran < 30)
                    {
                        // The page number is raised before the load. LoadHardDecoratePrivate then
                        // overwrites it with the server's PageIndex.
                        partsBasPagePrivateInt++;
                        new Action(() =>
                        {
                            if (TreePartsBasePartsTypePrivate.SelectedItem is PartsType model)
                            {
                                string typeId = model.id;
                                LoadHardDecoratePrivate(partsBasPagePrivateInt.ToString(), typeId, PanelDecorationPrivate, false);
                            }
                        }).Invoke();
                    }
                }
            }
        }
        #endregion

        #region 公共
        /// <summary>
        /// 左侧菜单自动隐藏
        /// </summary>
        public void HideLeftMenu(object sender = null, RoutedEventArgs e = null)
        {

        }

        /// <summary>
        /// 右侧菜单滑出
        /// </summary>
        public void ShowRightPanel()
        {
            // HideLeftMenu has no body, so this method currently has no visible effect.
            if (RightIsShow == false)
            {
                HideLeftMenu();
            }
        }

        /// <summary>
        /// 右侧菜单隐藏
        /// </summary>
        public void HiddenRightPanel()
        {
            // Hiding delegates to ShowHiddenRightPanel with false.
            ShowHiddenRightPanel(false);
        }
        private void RightMenu_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {

        }

        private void LeftMenu_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {

        }

        #endregion

        #region 定制产品 公用代码

        public void LoadDingZhiChanPin_Local(string type, bool replace)
        {
            // Standard-module types and the package type switch to the standard grid. For this one
            // client they use the local loader; for others they show the selector and use the
            // network loader, passing the replace flag on.
            if (type.Contains("标准模块") || type == "19888套餐")
            {
                this.dingzhiTitle.Text = type;
                this.dz_select.Visibility = Visibility.Collapsed;
                ButtonLa.Visibility = Visibility.Collapsed;
                clearBtn.Visibility = Visibility.Collapsed;
                gridDingZhi.Visibility = Visibility.Collapsed;
                gridBiaoZhun.Visibility = Visibility.Visible;
                if (AppSettingUser.ClientName == "ZENRORO")
                {
                    this.LoadStandardType_Local(type);
                }
                else
                {
                    dz_select.Visibility = Visibility.Visible;
                    LoadStandardType_Inter(type, replace);
                }
                return;
            }
            dz_select.Visibility = Visibility.Visible;
            gridDingZhi.Visibility = Visibility.Visible;
            gridBiaoZhun.Visibility = Visibility.Collapsed;
            ButtonLa.Visibility = Visibility.Visible;
            int iBigClass = 0;
            string path = string.Empty;
            // Each known type name maps to a big-class number, used by the filter below, and to an
            // XML file under AppPtah.
            if (type == "衣柜")
            {
                iBigClass = 0;
                path = AppPtah + "\\定制产品\\产品体系.xml";
            }
            else if (type == "橱柜")
            {
                iBigClass = 1;
                path = AppPtah + "\\定制产品\\cupboard.xml";
            }
            else if (type == "木门墙板")
            {
                iBigClass = 2;
                path = AppPtah + "\\定制产品\\wooddoor.xml";
            }
            else if (type == "窗帘")
            {
                iBigClass = 7;
                path = AppPtah + "\\定制产品\\curtain.xml";
            }
            else if (type == "工程橱柜")
            {
                iBigClass = 4;
                path = AppPtah + "\\定制产品\\chuguiE.xml";
            }
            else if (type == "工程卫浴")
            {
                iBigClass = 8;
                path = AppPtah + "\\定制产品\\bath.xml";
            }

            // Only the listed type names set a file path. The method returns without changing the
            // title when that file is missing, except for the company-material type, which reads
            // from the parts-type tree instead.
            if (!System.IO.File.Exists(path) && type != "公司材质")
            {
                return;
            }
            dingzhiTitle.Text = type;
            if (type == "公司材质")
            {
                panelMenuBig.Children.Clear();
                panelMenuBigTwo.Children.Clear();
                PanelHardDecorate.Children.Clear();
                // For company material, first-level buttons come from the parts-type tree instead
                // of an XML file.
                List<LorriVo.MotorFurnitureModel.TablePartsType> list = WPF3D.DAL.NewPartsBaseHelper.GetTablePartsTypeTree("0", "", "", "", false, false);
                if (AppSettingUser.ClientName == "ZENRORO")
                {
                    // For this one client, only children of one named root are used; if that root
                    // is absent the method returns with the panels already cleared.
                    var materialRoot = list.Find(m => m.tname == "好莱客材质");
                    if (materialRoot == null)
                    {
                        return;
                    }
                    foreach (var item in materialRoot.ChildList)
                    {
                        // Only child types whose name contains the colour-pattern word become
                        // buttons. Each button carries its type in Tag for Btn_CheckedLocal.
                        if (item.tname.Contains("花色"))
                        {
                            RadioButton radio = new RadioButton();
                            radio.Style = (FindResource("RanderLiButtonLez")) as Style;
                            radio.Margin = new Thickness(2);
                            radio.Content = item.tname;
                            radio.Checked += Btn_CheckedLocal;
                            radio.Tag = item;
                            radio.ToolTip = item.tname;
                            panelMenuBig.Children.Add(radio);
                        }
                    }
                    if (panelMenuBig.Children.Count > 0)
                    {
                        (panelMenuBig.Children[0] as RadioButton).IsChecked = true;
                    }
                }
                else
                {
                    foreach (var item in list)
                    {
                        foreach (var item2 in item.ChildList)
                        {
                            if (item2.tname.Contains("花色"))
                            {
                                RadioButton radio = new RadioButton();
                                radio.Style = (FindResource("RanderLiButtonLez")) as Style;
                                radio.Margin = new Thickness(2);
                                radio.Content = item2.tname;
                                radio.Checked += Btn_CheckedLocal;
                                radio.Tag = item2;
                                radio.ToolTip = item2.tname;
                                panelMenuBig.Children.Add(radio);
                            }
                        }
                    }
                    if (panelMenuBig.Children.Count > 0)
                    {
                        (panelMenuBig.Children[0] as RadioButton).IsChecked = true;
                    }
                }
            }
            else
            {
                // The XML file is deserialised into guiTypeList, which stays on the window for the
                // Checked handlers to use.
                this.guiTypeList = LocalCacheFactoy.FromFile<GuiTypeList>(path);
                panelMenuBig.Children.Clear();
                panelMenuBigTwo.Children.Clear();
                PanelHardDecorate.Children.Clear();
                ButtonLa.Visibility = Visibility.Collapsed;

                foreach (var item in guiTypeList.MainType)
                {
                    // For one client, a main type is hidden when filterList has an entry with no
                    // GuiTypePath, the same main type name and the same big-class number as text.
                    // For example, a wardrobe is big class "0".
                    if (AppSettingUser.ClientName != "PELNERIX" || AppSettingUser.filterList == null || !AppSettingUser.filterList.Any((FilterList m) => m.GuiTypePath == "" && m.MainTypeName == item.name && m.BigClass == iBigClass.ToString()))
                    {
                        // Main types marked visible "0" or with a blank name get no button.
                        if (!(item.visible == "0") && !(item.name.Trim() == ""))
                        {
                            // A Split value of "1" puts a thin separator line above that main
                            // type's button.
                            if (item.Split == "1")
                            {
                                Border line = new Border();
                                line.Width = 70;
                                line.Height = 2;
                                line.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#8c8d8e"));
                                line.BorderThickness = new Thickness(0, 1.5, 0, 0);
                                panelMenuBig.Children.Add(line);
                            }
                            RadioButton radio = new RadioButton();
                            radio.Style = (FindResource("RanderLiButtonLez")) as Style;
                            radio.Margin = new Thickness(2);
                            radio.Content = item.name;
                            radio.Checked += Btn_CheckedLocal;
                            radio.Tag = item;
                            radio.ToolTip = item.name;
                            panelMenuBig.Children.Add(radio);
                        }
                    }
                }
                if(panelMenuBig.Children.Count > 0)
                {
                    // The first button is checked through the dispatcher queue, so its Checked
                    // handler runs after this method has finished building the panel.
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        (panelMenuBig.Children[0] as RadioButton).IsChecked = true;
                    }));
                }
            }
        }

        /// <summary>
        /// 获得错误信息
        /// </summary>
        /// <param name="errCode"></param>
        /// <returns></returns>
        public bool GetErrMessage(int errCode)
        {
            // Delegates to the main window, which returns a bool for the error code.
            return mainWindow.SelectErrCode(errCode);
        }



        private void Button_Click_9(object sender, RoutedEventArgs e)
        {
            // Toggles the second-level panel between two rows (80) and the height for all rows at
            // 40 per row. For example, 7 children give 3 rows, so the height is (3-2)*40+80 = 120;
            // pressing again returns it to 80.
            if (panelMenuBigTwo.Height == 80)
            {
                int Count = panelMenuBigTwo.Children.Count;
                float yu = Count % 3;
                double Hei = (Count / 3) + (yu == 0 ? 0 : 1);
                panelMenuBigTwo.Height = ((Hei - 2) * 40) + 80;
            }
            else
            {
                panelMenuBigTwo.Height = 80;
            }
        }

        private void Btn_CheckedInter(object sender, RoutedEventArgs e)
        {
            if (sender is RadioButton rio)
            {
                // The second-level panel is cleared on every check, even when the tag is not a
                // product type.
                panelMenuBigTwo.Children.Clear();
                if (rio.Tag is DZ_ProductType item)
                {
                    // A type with no children also clears the product tiles and stops, so no
                    // second-level buttons appear.
                    if (item.Children == null)
                    {
                        PanelHardDecorate.Children.Clear();
                        return;
                    }
                    // 设置三维标题
                    if (item.BigClassText == "木门墙板" && item.PathText == "护墙板")
                    {
                        mainWindow.N_SetTitle("护墙板");
                    }
                    else if (item.BigClassText == "木门墙板" && item.PathText == "背景墙")
                    {
                        mainWindow.N_SetTitle("背景墙");
                    }
                    else if (item.BigClassText == "橱柜" && item.PathText == "脚线")
                    {
                        mainWindow.N_SetTitle("橱柜脚线使用");
                    }
                    else if (item.BigClassText == "橱柜" && item.PathText == "台面")
                    {
                        mainWindow.N_SetTitle("橱柜台面使用");
                    }
                    else if (item.BigClassText == "橱柜" && item.PathText == "水槽")
                    {
                        mainWindow.N_SetTitle("水盆及对应龙头的使用");
                    }
                    else if (item.BigClassText == "橱柜" && item.PathText == "顶线")
                    {
                        mainWindow.N_SetTitle("橱柜顶线使用");
                    }
                    else if (item.BigClassText == "橱柜" && item.PathText == "抽屉")
                    {
                        mainWindow.N_SetTitle("定制产品_衣柜_抽屉");
                    }
                    else if ((item.BigClassText == "衣柜" && item.PathText == "掩门") || (item.BigClassText == "衣柜" && item.PathText == "柜门"))
                    {
                        mainWindow.N_SetTitle("点击掩门/柜门后");
                    }
                    else if (item.BigClassText == "衣柜" && item.PathText == "抽屉")
                    {
                        mainWindow.N_SetTitle("定制产品_衣柜_抽屉");
                    }
                    else if (item.BigClassText == "衣柜" && item.PathText == "榻榻米")
                    {
                        mainWindow.N_SetTitle("定制产品_衣柜_榻榻米");
                    }
                    else if (item.BigClassText == "衣柜" && item.PathText == "移门")
                    {
                        mainWindow.N_SetTitle("移门设置");
                    }
                    else if (item.BigClassText == "窗帘")
                    {
                        mainWindow.N_SetTitle("窗帘使用");
                    }
                    else if (item.BigClassText == "木门墙板" && item.PathText == "平口门套")
                    {
                        
                    }
                    else if (item.BigClassText == "衣柜" && item.PathText == "现代柜体")
                    {
                        
                    }
                    else
                    {
                        // Unlisted combinations ask for a title built as prefix_big class_path. If
                        // the main window reports false for that title, the title is hidden. The
                        // two empty branches above leave the current title unchanged.
                        string ss = "定制产品_" + item.BigClassText + "_" + item.PathText;
                        if (!mainWindow.N_SetTitle(ss))
                        {
                            mainWindow.N_SetTitle_Hidden();
                        }
                    }

                    // Each child becomes a second-level button carrying its node in Tag, and
                    // checking it runs Btn_CheckedTwo.
                    foreach (var item2 in (from m in item.Children
                                           select m).ToList())
                    {
                        RadioButton radio = new RadioButton();
                        radio.Style = (FindResource("RanderLiButtonLeb")) as Style;
                        radio.Margin = new Thickness(5);
                        radio.Width = 75;
                        radio.Content = item2.Title;
                        radio.ToolTip = item2.Title;
                        radio.Checked += Btn_CheckedTwo;
                        radio.Tag = item2;
                        panelMenuBigTwo.Children.Add(radio);
                    }
                    // The height uses the same row formula as Button_Click_9. For example, 5
                    // children give 2 rows and a height of 80.
                    int Count = panelMenuBigTwo.Children.Count;
                    float yu = Count % 3;
                    double Hei = (Count / 3) + (yu == 0 ? 0 : 1);
                    panelMenuBigTwo.Height = ((Hei - 2) * 40) + 80;
                    // More than six children, which is more than two rows of three, shows the
                    // expand button and starts collapsed at 80. For example, 9 children would give
                    // 120 but are shown at 80.
                    if (panelMenuBigTwo.Children.Count > 6)
                    {
                        ButtonLa.Visibility = Visibility.Visible;
                        panelMenuBigTwo.Height = 80;
                    }
                    else
                    {
                        ButtonLa.Visibility = Visibility.Collapsed;
                    }
                    // Checking the first child right away runs Btn_CheckedTwo, so its products
                    // load without a further click.
                    if (panelMenuBigTwo.Children.Count > 0)
                    {
                        (panelMenuBigTwo.Children[0] as RadioButton).IsChecked = true;
                    }
                }
            }
        }
        #endregion
    }
}
