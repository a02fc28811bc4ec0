using BRIRIVIK.Helper;
using BririVik;
using BRIRIVIK;
using JallaNex;
using LorriVo;
using LorriVo.standard;
using Newtonsoft.Json;
using quarovia.MainMenuInfo;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace quarovia
{
    /// <summary>
    /// 定制产品（在线、本地、标准模块）列表的加载
    /// </summary>
    public partial class Win_RightMenu
    {
        /// <summary>
        /// 当前选中的在线定制产品二级分类
        /// </summary>
        DZ_ProductType ProductTypeInter;
        /// <summary>
        /// 标准模块是否为替换模式
        /// </summary>
        bool StandardReplace = false;
        /// <summary>
        /// 本地定制产品每页个数
        /// </summary>
        const int LocalPageSize = 30;

        /// <summary>
        /// 一个可拖入三维的产品按钮：图片+名称，拖动时带上三维指令
        /// </summary>
        private Button CreateDropButton(string name, string imgPath, CommandTo3DModel command)
        {
            // Builds a button for one product. Tag keeps the command object, and a drag carries
            // the same command as a JSON string, so a drop target has to read the JSON.
            StackPanel stack = new StackPanel();
            Image image = new Image() { Width = 70, Height = 70 };
            // RelativeOrAbsolute accepts both file paths and absolute URIs. A path that fails to
            // load is ignored, so the button shows only the name with an empty image.
            if (!string.IsNullOrEmpty(imgPath))
            {
                try
                {
                    image.Source = new BitmapImage(new Uri(imgPath, UriKind.RelativeOrAbsolute));
                }
                catch (Exception)
                {
                }
            }
            stack.Children.Add(image);
            stack.Children.Add(new TextBlock() { Text = name, Width = 75, TextTrimming = TextTrimming.CharacterEllipsis, HorizontalAlignment = HorizontalAlignment.Center });
            Button btn = new Button() { Content = stack, Margin = new Thickness(3), ToolTip = name, Tag = command };
            btn.PreviewMouseLeftButtonDown += (s, e) =>
            {
                // The drag starts on the press itself, with no distance threshold. DoDragDrop does
                // not return until the drop ends.
                DragDrop.DoDragDrop(btn, JsonConvert.SerializeObject(command), DragDropEffects.Copy);
            };
            return btn;
        }

        /// <summary>
        /// 二级分类选中：在线分类加载产品，本地分类加载文件
        /// </summary>
        private void Btn_CheckedTwo(object sender, RoutedEventArgs e)
        {
            if (sender is RadioButton rio)
            {
                if (rio.Tag is DZ_ProductType item)
                {
                    // The field is set before the request so the callback can compare it with the
                    // category it was issued for.
                    ProductTypeInter = item;
                    // A new category always starts again at page 1.
                    PageIndexProductInter = 1;
                    LoadInterProduct(PageIndexProductInter, true);
                }
                else if (rio.Tag is MainType type)
                {
                    LoadLocalProduct(type);
                }
            }
        }

        /// <summary>
        /// 在线定制产品：按页加载当前二级分类的产品，clear 为 true 时先清空
        /// </summary>
        public void LoadInterProduct(int pageIndex, bool clear)
        {
            if (ProductTypeInter == null)
            {
                return;
            }
            if (clear)
            {
                PanelHardDecorate.Children.Clear();
            }
            // The category is copied here so the callback checks the category this request used,
            // not whatever is current when it returns.
            DZ_ProductType type = ProductTypeInter;
            Action loadAction = () =>
            {
                // This runs on a thread-pool thread. The result is handed to the UI thread below.
                ResultClass<List<DZ_Products>> result = RightMenuServices.GetDataList(pageIndex, type.Id, type.BigClass);
                this.Dispatcher.Invoke(new Action(() =>
                {
                    // A null result, a failed error code or empty data leaves the panel as it is.
                    if (result == null || !GetErrMessage(result.ErrorCode) || result.Data == null)
                        return;
                    // 切换分类后，旧分类的结果不再显示
                    if (type != ProductTypeInter)
                        return;
                    foreach (DZ_Products product in result.Data)
                    {
                        // The whole product record travels as JSON in N_Data.
                        CommandTo3DModel command = new CommandTo3DModel() { TypeId = 4, N_Data = JsonConvert.SerializeObject(product) };
                        PanelHardDecorate.Children.Add(CreateDropButton(product.Name, product.ImgPath, command));
                    }
                }));
            };
            loadAction.BeginInvoke(null, null);
        }

        /// <summary>
        /// 本地定制产品分类选中（产品体系文件的主类，或公司材质的花色分类）
        /// </summary>
        private void Btn_CheckedLocal(object sender, RoutedEventArgs e)
        {
            if (!(sender is RadioButton rio))
            {
                return;
            }
            // Both panels are emptied before either branch, so items from the previous category
            // never remain.
            panelMenuBigTwo.Children.Clear();
            PanelHardDecorate.Children.Clear();
            if (rio.Tag is MainType item)
            {
                if (item.children == null || item.children.Count == 0)
                {
                    LoadLocalProduct(item);
                    return;
                }
                // Children with visible "0" are hidden. If every child is hidden, nothing gets
                // checked and the product panel stays empty.
                foreach (MainType item2 in item.children.Where(m => m.visible != "0"))
                {
                    RadioButton radio = new RadioButton();
                    radio.Style = (FindResource("RanderLiButtonLeb")) as Style;
                    radio.Margin = new Thickness(5);
                    radio.Width = 75;
                    radio.Content = item2.name;
                    radio.ToolTip = item2.name;
                    radio.Checked += Btn_CheckedTwo;
                    radio.Tag = item2;
                    panelMenuBigTwo.Children.Add(radio);
                }
                // Checking the first child raises Btn_CheckedTwo, which loads that child's files.
                if (panelMenuBigTwo.Children.Count > 0)
                {
                    (panelMenuBigTwo.Children[0] as RadioButton).IsChecked = true;
                }
            }
            else if (rio.Tag is LorriVo.MotorFurnitureModel.TablePartsType partsType)
            {
                foreach (var parts in WPF3D.DAL.NewPartsBaseHelper.SelectTablePartsByPMTypeID(partsType.id.ToString(), ""))
                {
                    PanelHardDecorate.Children.Add(new UC_Control.Uc_HardDecorate(parts));
                }
            }
        }

        /// <summary>
        /// 本地定制产品：列出分类目录下的文件，分页显示
        /// </summary>
        private void LoadLocalProduct(MainType type)
        {
            PanelHardDecorate.Children.Clear();
            // type.path is appended as it is, so it has to begin with a path separator.
            string path = AppPtah + type.path;
            // LoadDT starts as an empty list, so a missing folder gives an empty page instead of a
            // null list.
            Local_DZProduct = new LoadingModel() { LoadID = DateTime.Now.Ticks, LoadPath = path, BigClass = BigClass, mainType = type, Load_Index = 0, LoadDT = new List<FileInfo>() };
            if (Directory.Exists(path))
            {
                // .jpg and .png files are skipped in any letter case, because they are thumbnails.
                // Every other file counts as a product.
                Local_DZProduct.LoadDT = new DirectoryInfo(path).GetFiles().Where(m => m.Extension.ToLower() != ".jpg" && m.Extension.ToLower() != ".png").ToList();
            }
            Load_Local_ProductPage();
        }

        /// <summary>
        /// 本地定制产品：显示下一页
        /// </summary>
        public void Load_Local_ProductPage()
        {
            if (Local_DZProduct == null)
            {
                return;
            }
            // Each call appends the next page without clearing. A call past the end adds nothing.
            foreach (FileInfo file in Local_DZProduct.LoadDT.Skip(Local_DZProduct.Load_Index).Take(LocalPageSize))
            {
                string name = Path.GetFileNameWithoutExtension(file.Name);
                // Only a .jpg with the same base name is used as the thumbnail. A file with only a
                // .png beside it shows no image.
                string img = Path.Combine(file.DirectoryName, name + ".jpg");
                CommandTo3DModel command = new CommandTo3DModel() { CommandId = (int)JallaNex.EnumClass.CommandSetting.FuncID_LoadModelEx, CommandInfo = file.FullName };
                PanelHardDecorate.Children.Add(CreateDropButton(name, File.Exists(img) ? img : "", command));
            }
            // Load_Index moves on by a full page each time. With 70 files, three calls show files
            // 0-29, 30-59 and 60-69.
            Local_DZProduct.Load_Index += LocalPageSize;
        }

        /// <summary>
        /// 标准模块（在线）：加载模块分类树
        /// </summary>
        public void LoadStandardType_Inter(string type, bool replace)
        {
            // The click handler reads StandardReplace when the button is clicked, so this setting
            // also applies to buttons already shown.
            StandardReplace = replace;
            wrapLocalWebPanel.Children.Clear();
            // Only this exact type name asks for the general module list.
            bool isTongYong = type == "通用标准模块";
            Action loadAction = () =>
            {
                List<TableType> list = RightMenuServices.Get_DZ_ComposeType(isTongYong);
                this.Dispatcher.Invoke(new Action(() =>
                {
                    // ItemsSource is cleared first because WPF does not let Items be changed while
                    // ItemsSource is set.
                    TreeLocalProductStandard.ItemsSource = null;
                    TreeLocalProductStandard.Items.Clear();
                    if (list == null)
                        return;
                    foreach (TableType item in list)
                    {
                        TreeLocalProductStandard.Items.Add(new TreeViewItem() { Header = item.TypeName, Tag = item });
                    }
                }));
            };
            loadAction.BeginInvoke(null, null);
        }

        /// <summary>
        /// 标准模块（本地库 standard\db\standard.mdb）：加载模块分类树
        /// </summary>
        public void LoadStandardType_Local(string type)
        {
            // Modules from the local library are always placed without replacing.
            StandardReplace = false;
            wrapLocalWebPanel.Children.Clear();
            TreeLocalProductStandard.Items.Clear();
            foreach (TableType item in ZenroroStandardServices.SelectTableType("\\standard\\db\\standard.mdb"))
            {
                TreeLocalProductStandard.Items.Add(new TreeViewItem() { Header = item.TypeName, Tag = item });
            }
        }

        /// <summary>
        /// 选中标准模块分类：列出其中的模块，拖入或点击布置
        /// </summary>
        private void TreeLocalProductStandard_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (!(TreeLocalProductStandard.SelectedItem is TreeViewItem tvi) || !(tvi.Tag is TableType type))
            {
                return;
            }
            wrapLocalWebPanel.Children.Clear();
            List<TableCompose> list;
            // This client always reads modules from the local database, whichever loader filled
            // the tree.
            if (AppSettingUser.ClientName == "ZENRORO")
            {
                list = ZenroroStandardServices.SelectTableCompose(type.ID, "\\standard\\db\\standard.mdb");
            }
            else
            {
                list = RightMenuServices.Get_DZ_Compose(type.ID, WebSetting.LoginResultData.CompanyId);
            }
            if (list == null)
            {
                return;
            }
            foreach (TableCompose compose in list)
            {
                CommandTo3DModel command = new CommandTo3DModel() { TypeId = 9, CommandInfo = compose.FilePath };
                // A local image path is used when present. Otherwise the online image path is
                // used.
                Button btn = CreateDropButton(compose.Name, string.IsNullOrEmpty(compose.LocalImgPath) ? compose.ImgPath : compose.LocalImgPath, command);
                // A click places the module directly, in addition to the drag started on press.
                btn.Click += (s, a) => mainWindow.Send_BiaoZhunMoKuai(compose.FilePath, StandardReplace);
                wrapLocalWebPanel.Children.Add(btn);
            }
        }

        /// <summary>
        /// 智能配饰：按当前选中对象（柜体/地面/墙面）打开智能配饰页
        /// </summary>
        public void LoadZhiNengSharePlan()
        {
            Load_Common_Frame(CXMT_Page.Enum_Page.智能配饰页面);
        }

        #region 硬装分类按钮

        /// <summary>
        /// 分类按钮：加载该分类的硬装产品
        /// </summary>
        private void radioKeTing_Click(object sender, RoutedEventArgs e)
        {
            // The button's DataContext holds the category name. A name not found in
            // PublicPartsTypeListAfter does nothing.
            string name = (sender as RadioButton).DataContext as string;
            PartsType pt = PublicPartsTypeListAfter.Find(m => m.tname == name);
            if (pt != null)
            {
                Uc_TbxContent.Text = "";
                LoadHardDecorate2(pt.id, true);
            }
        }

        /// <summary>
        /// 鼠标移入分类按钮：显示其子分类
        /// </summary>
        private void Bind_RadioButton_MouseEnter(object sender, MouseEventArgs e)
        {
            Bind_LoadTwoLeveLmenu((sender as RadioButton).DataContext as string);
            // TwoLeveLmenu keeps its layout space when hidden, while Model_SmallPanel collapses.
            TwoLeveLmenu.Visibility = TwoLeveLmenuChild.Children.Count > 0 ? Visibility.Visible : Visibility.Hidden;
            Model_SmallPanel.Visibility = TwoLeveLmenuChild.Children.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        private void radiozhuangxiu_MouseLeave(object sender, MouseEventArgs e)
        {
            // Moving the pointer from the button into the small panel keeps it open.
            if (!Model_SmallPanel.IsMouseOver)
            {
                Model_SmallPanel.Visibility = Visibility.Collapsed;
            }
        }

        private void RadioButton_LostFocus(object sender, RoutedEventArgs e)
        {
            HiddenSmallPanel();
        }

        #endregion

        /// <summary>
        /// This only sets the range. Show_AnimationFun has to run afterwards to start the slide.
        /// </summary>
        public void Set_AnimationFun(double start, double To)
        {
            Right_DoubleAnimation.From = start;
            Right_DoubleAnimation.To = To;
        }

        public void Show_AnimationFun()
        {
            Right_Translate.BeginAnimation(System.Windows.Media.TranslateTransform.XProperty, Right_DoubleAnimation);
        }
    }
}
