/*
 * A modal WPF dialog for choosing a replacement product or material, filled either from XML
 * catalogues and image folders on disk or from a remote service, depending on the ProductLibrary
 * user setting read in the constructor. Loading fills a category list (radio buttons in the local
 * case, a tree in the online case), and picking a category fills PanelTwo with image tiles.
 * Confirming, by button or by double-clicking an image, runs ConfirmChoose on the checked tile.
 * The caller sets public filter fields such as SubType, HandleFilt and HandleSets before the
 * window loads. After the dialog closes with DialogResult true, the caller reads the result fields
 * XmlFile, PartsName, UrlPath, MapFile, MapWidth, MapHeight, ProductInfo, NoSel and CheckBoxAll.
 */
using JallaNex.Helper;
using BRIRIVIK;
using BRIRIVIK.Helper;
using LorriVo;
using quarovia.MainMenuInfo;
using quarovia.Popup;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace GarviMex.Operation3D
{
    /// <summary>
    /// ProductChanged.xaml 的交互逻辑
    /// </summary>
    public partial class ProductChanged : Window
    {
        public string TypeName = string.Empty;

        /// <summary>
        /// Name filter: a category or tree child is kept only if its name or title contains this
        /// text. Local loading applies it to non-"拉手" types, and also when GoodsType is "门扇";
        /// online loading applies it only for type "抽面".
        /// </summary>
        public string SubType = string.Empty;
        /// <summary>
        /// 板材门扇
        /// </summary>
        public string GoodsType = string.Empty;
        public string FiltTypes = string.Empty;
        /// <summary>
        /// Result: full path of the chosen product's XML file, set by ConfirmChoose on the local
        /// path and on the online .cxp and .xml paths.
        /// </summary>
        public string XmlFile = string.Empty;
        public string PartsName = string.Empty;
        public string UrlPath = string.Empty;
        public int FuncType = 0;
        public bool CheckBoxAll = false;
        /// <summary>
        /// Result: set to true by btnLaShou_Click, which closes the dialog with DialogResult true
        /// but with no product chosen.
        /// </summary>
        public bool NoSel = false;

        /// <summary>
        /// Pipe-separated category names; for type "拉手" only the listed categories are shown. While
        /// this stays empty, HandleFiltList stays null, so every use tests HandleFilt first.
        /// </summary>
        public string HandleFilt = "";
        public string[] HandleFiltList;
        /// <summary>
        /// Pipe-separated image base names that limit which handle images appear; it is split again
        /// on each category change.
        /// </summary>
        public string HandleSets = "";
        public string[] HandleSetsList;

        /// <summary>
        /// Results of the online image-only branch of ConfirmChoose; the 600 defaults remain when
        /// that branch does not run.
        /// </summary>
        public string MapFile = "";
        public int MapWidth = 600;
        public int MapHeight = 600;
        public string ProductInfo = "";
        /// <summary>
        /// Copied once from the user setting: 0 selects local files, 1 the online service. Any
        /// other value makes Window_Loaded load nothing and ConfirmChoose do nothing.
        /// </summary>
        private int productLibrary;
        private string Type = "";
        private string BigClass = "";

        /// <summary>
        /// The public filter fields must be assigned after construction and before the window is
        /// shown, because Window_Loaded reads them.
        /// </summary>
        public ProductChanged(string type, string bigClass)
        {
            this.InitializeComponent();
            this.productLibrary = JallaNex.AppSettingUser.ProductLibrary;
            this.Type = type;
            this.BigClass = bigClass;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (productLibrary == 0)
            {
                LoadLocalProduct(this.Type, BigClass);
            }
            else if (productLibrary == 1)
            {
                this.LoadInterProduct(this.Type, BigClass);
            }
        }

        /// <summary>
        /// Picks a catalogue XML by BigClass, finds the top-level entry named type, and turns its
        /// children into radio buttons in panelProductList. Checking one of those buttons fills
        /// PanelTwo through RadioButton_Checked.
        /// </summary>
        private void LoadLocalProduct(string type, string BigClass)
        {
            // Default catalogue; BigClass "0" and any unlisted value end up using this file.
            var xml = WebSetting.exePath + "\\定制产品\\产品体系.xml";
            if (BigClass == "1")
            {
                xml = BRIRIVIK.Helper.WebSetting.exePath + "\\定制产品\\cupboard.xml";
            }
            else if (BigClass == "2")
            {
                xml = BRIRIVIK.Helper.WebSetting.exePath + "\\定制产品\\wooddoor.xml";
            }
            else if (BigClass == "0")
            {
                xml = BRIRIVIK.Helper.WebSetting.exePath + "\\定制产品\\产品体系.xml";
            }
            else if (BigClass == "4")
            {
                xml = BRIRIVIK.Helper.WebSetting.exePath + "\\定制产品\\chuguiE.xml";
            }
            else if (BigClass == "8")
            {
                xml = BRIRIVIK.Helper.WebSetting.exePath + "\\定制产品\\bath.xml";
            }

            if (HandleFilt != "")
            {
                HandleFiltList = HandleFilt.Split('|');
            }

            // If type is not found in the class-specific catalogue, the lookup is repeated in the
            // default catalogue. If it is still not found, the panel is left untouched and the
            // buttons keep their XAML visibility.
            MainType FiltType = LocalCacheFactoy.FromFile<GuiTypeList>(xml).MainType.Find(m => m.name == type);
            if (FiltType == null)
            {
                xml = BRIRIVIK.Helper.WebSetting.exePath + "\\定制产品\\产品体系.xml";
                FiltType = LocalCacheFactoy.FromFile<GuiTypeList>(xml).MainType.Find(m => m.name == type);
            }
            if (FiltType != null)
            {
                List<MainType> subTypeList = FiltType.children;
                panelProductList.Children.Clear();
                int shownCount = 0;
                foreach (var mt in subTypeList)
                {
                    // For "拉手" with a HandleFilt set, only children named in HandleFiltList pass;
                    // for example, HandleFilt "A|B" hides a child named "C".
                    if (type == "拉手" && HandleFilt != "" && HandleFiltList.Count() != 0 && !HandleFiltList.Any(m => m == mt.name))
                    {
                        continue;
                    }
                    // A child with an empty or null BigClass is shown for every class; otherwise
                    // its class must match this window's class exactly.
                    if (mt.BigClass != null && mt.BigClass != "" && mt.BigClass != BigClass) continue;
                    if (type != "拉手" && SubType != "" && !mt.name.Contains(SubType)) continue;
                    if (GoodsType == "门扇" && SubType != "" && !mt.name.Contains(SubType)) continue;
                    RadioButton rdo = new RadioButton();
                    rdo.Style = (Style)FindResource("ProductLIseButton1");
                    rdo.Content = mt.name;
                    rdo.Tag = mt.path;
                    // The handler is attached before IsChecked is set, so checking the first shown
                    // item raises Checked at once and fills PanelTwo with its images.
                    rdo.Checked += new RoutedEventHandler(RadioButton_Checked);
                    if (shownCount == 0) rdo.IsChecked = true;
                    rdo.Padding = new Thickness(5, 6, 0, 0);
                    rdo.Width = 110;
                    rdo.Height = 25;
                    rdo.VerticalAlignment = VerticalAlignment.Top;
                    rdo.SnapsToDevicePixels = true;
                    panelProductList.Children.Add(rdo);
                    shownCount++;
                }
                // The replace-all checkbox and the no-selection button appear only for handles
                // outside BigClass "2".
                if (type == "拉手" && BigClass != "2")
                {
                    checkReplaceAll.Visibility = Visibility.Visible;
                    btnLaShou.Visibility = Visibility.Visible;
                }
                else
                {
                    checkReplaceAll.Visibility = Visibility.Hidden;
                    btnLaShou.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Online counterpart of LoadLocalProduct: looks up the function type for type, loads its
        /// material-type tree, and binds the tree through DataContext. Items appear in PanelTwo
        /// only when chapterTree_SelectedItemChanged fires.
        /// </summary>
        private void LoadInterProduct(string type, string BigClass)
        {
            // Unlike the local path, these buttons are shown for handles whatever the BigClass.
            if (type == "拉手")
            {
                checkReplaceAll.Visibility = Visibility.Visible;
                btnLaShou.Visibility = Visibility.Visible;
            }
            chapterTree.Visibility = Visibility.Visible;
            // An empty class is sent to the service as "0"; only the parameter changes, not the
            // BigClass field.
            if (BigClass == "")
            {
                BigClass = "0";
            }
            //获得类型信息
            ResultClass<List<SourceFunctionType>> functionTypes = RightMenuServices.GetMaterialTypeDataList(type);
            // A null result, null data or an empty list shows an error box and leaves the tree
            // empty. Only the first function type's Code is used after this point.
            if (functionTypes == null || functionTypes.Data == null || functionTypes.Data.Count == 0)
            {
                StyleHelper.ShowMessageBox_Error("未找到相关类型信息");
                return;
            }
            ResultClass<List<SourceMaterialType>> materialTypes = RightMenuServices.GetSourceMaterialTypeDataList(BigClass, functionTypes.Data[0].Code);
            if (materialTypes == null || materialTypes.Data == null || materialTypes.Data.Count == 0)
            {
                StyleHelper.ShowMessageBox_Error("未找到相关类型信息");
                return;
            }
            // For "壁纸" and "地板", the "瓷砖" material types are appended to the same tree. A failed
            // "瓷砖" lookup is skipped silently.
            if (type == "壁纸" || type == "地板")
            {
                ResultClass<List<SourceFunctionType>> tileFunctionTypes = RightMenuServices.GetMaterialTypeDataList("瓷砖");
                if (tileFunctionTypes != null && tileFunctionTypes.Data != null && tileFunctionTypes.Data.Count != 0)
                {
                    ResultClass<List<SourceMaterialType>> tileMaterialTypes = RightMenuServices.GetSourceMaterialTypeDataList(BigClass, tileFunctionTypes.Data[0].Code);
                    if (tileMaterialTypes != null && tileMaterialTypes.Data != null)
                    {
                        materialTypes.Data.AddRange(tileMaterialTypes.Data);
                    }
                }
            }
            // Prunes each top-level node's children to titles containing SubType; a node can be
            // left with no children.
            if (type == "抽面" && !string.IsNullOrEmpty(this.SubType))
            {
                foreach (var item in materialTypes.Data)
                {
                    List<SourceMaterialType> childrens = item.Children.FindAll(x => x.title.Contains(this.SubType));
                    item.Children = childrens;
                }
            }
            // Expands the first node and flags its first child as selected on the data objects
            // before binding.
            if (materialTypes.Data.Count > 0)
            {
                materialTypes.Data[0].IsExpanded = true;
                if (materialTypes.Data[0].Children.Count > 0)
                {
                    materialTypes.Data[0].Children[0].IsSelected = true;
                }
            }
            chapterTree.DataContext = materialTypes.Data;
        }

        /// <summary>
        /// Rebuilds PanelTwo from the service for the selected tree node; each tile's RadioButton
        /// carries the DZ_SourceMaterial in Tag for ConfirmChoose.
        /// </summary>
        private void chapterTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // The panel is cleared first, so an empty or failed query leaves no tiles from the
            // previous node.
            PanelTwo.Children.Clear();
            SourceMaterialType treeValue = chapterTree.SelectedItem as SourceMaterialType;
            ResultClass<List<DZ_SourceMaterial>> materials = RightMenuServices.GetSourceMaterialDataList(treeValue.BigClass, treeValue.FuncTypeId, treeValue.Id);
            if (materials == null || materials.Data == null || materials.Data.Count == 0)
            {
                return;
            }
            // Keeps only materials whose TypeId equals the selected node's Id.
            materials.Data = materials.Data.FindAll(x => x.TypeId == treeValue.Id);
            foreach (var info in materials.Data)
            {
                // The test is a case-insensitive substring check on the whole path, not only its
                // extension.
                if (!info.ImagePath.ToUpper().Contains("JPG"))
                {
                    continue;
                }
                StackPanel panelLaShou = new StackPanel()
                {
                    Width = 100,
                    Height = 118,
                    Margin = new Thickness(10, 5, 10, 5)
                };
                BitmapImage bi = new BitmapImage();
                bi.BeginInit();
                bi.UriSource = new Uri(info.ImagePath);
                bi.DecodePixelWidth = 320;
                bi.EndInit();
                Image inage = new Image()
                {
                    Source = bi,
                    Height = 100,
                    Tag = ""
                };
                inage.ToolTip = info.Name;
                inage.MouseDown += new MouseButtonEventHandler(Image_MouseDown);
                TextBlock textBox = new TextBlock()
                {
                    Text = info.Name,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    Foreground = toptext.Foreground,
                    Margin = new Thickness(0, 2, 0, 0)
                };
                panelLaShou.Children.Add(inage);
                panelLaShou.Children.Add(textBox);
                RadioButton rdo = new RadioButton();
                rdo.Style = (Style)FindResource("RDOButtonCl");
                rdo.Content = panelLaShou;
                // DataContext holds the display name that Select matches against the search text.
                rdo.DataContext = info.Name;
                rdo.Tag = info;
                PanelTwo.Children.Add(rdo);
            }

        }

        private void Button_click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the window when it is shown with ShowDialog, and the
            // caller receives false.
            this.DialogResult = false;
        }

        /// <summary>
        /// 更换产品界面（本地），改变切换内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            // The Tag holds the catalogue path, appended to exePath without adding a separator, so
            // the catalogue path must supply one.
            string path = (sender as RadioButton).Tag.ToString();
            path = WebSetting.exePath + path;
            DirectoryInfo TheFolder = new DirectoryInfo(path);
            // A missing folder returns before PanelTwo is cleared, so the previous category's
            // tiles stay visible.
            if (Directory.Exists(path) == false)
            {
                return;
            }
            FileInfo[] sonFilesArr = TheFolder.GetFiles();
            PanelTwo.Children.Clear();
            if (HandleSets != "")
            {
                HandleSetsList = HandleSets.Split('|');
            }
            foreach (FileInfo file in sonFilesArr)
            {
                // Any file whose upper-cased name contains "JPG" is treated as an image.
                if (file.Name.ToUpper().Contains("JPG"))
                {
                    string baseName;
                    // Only zero-byte files fail this test; any non-empty file passes.
                    if (file.Length / 1024F / 1024F != 0)
                    {
                        baseName = Path.GetFileNameWithoutExtension(file.FullName);

                    }
                    else
                    {
                        continue;
                    }
                    // Uses the Type field, not a parameter. With HandleSets "X|Y", only images
                    // whose base name is X or Y are shown.
                    if (Type == "拉手" && HandleSets != "" && !HandleSetsList.Any(m => m == baseName))
                    {
                        continue;
                    }
                    // An image is listed only if an XML with the same base name sits in the same
                    // folder; that XML path becomes the result when the image is chosen.
                    string[] Files = Directory.GetFiles(path, baseName + ".xml", SearchOption.TopDirectoryOnly);
                    if (Files.Length == 0)
                    {
                        continue;
                    }
                    string xmlPath = Files[0];
                    // Any exception while building this tile drops only this file; the loop goes
                    // on to the next file.
                    try
                    {
                        StackPanel panelLaShou = new StackPanel()
                        {
                            Width = 100,
                            Height = 118,
                            Margin = new Thickness(10, 5, 10, 5)
                        };
                        BitmapImage bi = new BitmapImage();
                        bi.BeginInit();
                        bi.UriSource = new Uri(file.FullName);
                        bi.DecodePixelWidth = 320;
                        bi.EndInit();
                        Image inage = new Image()
                        {
                            Source = bi,
                            Height = 100,
                            Tag = xmlPath
                        };
                        inage.ToolTip = baseName;
                        inage.MouseDown += new MouseButtonEventHandler(Image_MouseDown);
                        TextBlock textBox = new TextBlock()
                        {
                            Text = baseName,
                            HorizontalAlignment = HorizontalAlignment.Center,
                            Foreground = toptext.Foreground,
                            Margin = new Thickness(0, 5, 0, 0)
                        };
                        panelLaShou.Children.Add(inage);
                        panelLaShou.Children.Add(textBox);
                        RadioButton rdo = new RadioButton();
                        rdo.Style = (Style)FindResource("RDOButtonCl");
                        rdo.Content = panelLaShou;
                        rdo.DataContext = baseName;
                        PanelTwo.Children.Add(rdo);
                    }
                    catch (Exception)
                    {
                    }

                }

            }

        }

        /// <summary>
        /// Counts image clicks for double-click detection; it is reset by the timer or by a
        /// detected double-click.
        /// </summary>
        int i = 0;
        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The first click sets i to 1 and starts a 300 ms timer that resets it to 0. A second
            // click before the timer fires makes i even and confirms. Each click creates its own
            // timer.
            i++;
            System.Windows.Threading.DispatcherTimer timer = new System.Windows.Threading.DispatcherTimer();
            timer.Interval = new TimeSpan(0, 0, 0, 0, 300);
            timer.Tick += (s, e1) =>
            {
                timer.IsEnabled = false;//检测双击两次之间的间距是否过长
                i = 0;
            };//注册定时器事件
            timer.IsEnabled = true;
            if (i % 2 == 0)
            {
                timer.IsEnabled = false;
                i = 0;
                // ConfirmChoose uses whichever RadioButton in PanelTwo is checked, not the image
                // that was clicked.
                ConfirmChoose();
            }
        }

        private void btnLaShou_Click(object sender, RoutedEventArgs e)
        {
            // Lets the caller tell "close without choosing a product" apart from a real choice,
            // since both return true.
            NoSel = true;
            this.DialogResult = true;
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Only ever set to true in this file; unchecking the box does not clear it.
            CheckBoxAll = true;
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        private void BtnMaximize_Click(object sender, RoutedEventArgs e)
        {
            // Toggles on an exact 800x500 size: at that size the window fills the work area from
            // 0,0. At any other size it returns to 800x500 and is centred; for a 1920x1040 work
            // area, Top = 520 - 250 = 270 and Left = 960 - 400 = 560.
            if (this.Height == 500 && this.Width == 800)
            {
                this.WindowState = System.Windows.WindowState.Normal;
                Rect Workingrect = SystemParameters.WorkArea;
                this.Left = 0;
                this.Top = 0;
                this.Width = Workingrect.Width;
                this.Height = Workingrect.Height;
                return;
            }
            //还原
            this.Height = 500;
            this.Width = 800;
            Rect rect = SystemParameters.WorkArea;
            this.Top = rect.Height / 2 - 250;
            this.Left = rect.Width / 2 - 400;
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            ConfirmChoose();
        }

        /// <summary>
        /// Validates that a tile is checked, then fills the result fields from it and closes with
        /// DialogResult true. On the online path it may first download, extract or edit files. On
        /// any early return the dialog stays open.
        /// </summary>
        public void ConfirmChoose()
        {
            if (productLibrary == 0)
            {
                bool Select = false;
                RadioButton rdoSelect = new RadioButton();
                // If several buttons were checked, the last one in child order would win; with
                // none checked, an info box is shown.
                foreach (UIElement ue in PanelTwo.Children)//遍历U'I节点的所有子节点
                {
                    if (ue is RadioButton)
                    {
                        RadioButton rdo = ue as RadioButton;
                        if (rdo.IsChecked == true)
                        {
                            Select = true;
                            rdoSelect = rdo;
                        }
                    }
                }
                if (!Select)
                {
                    CXMessageBox cXMessageBox = new CXMessageBox(BoxType.Info, "请选择要更换的产品");
                    cXMessageBox.ShowDialog();
                    return;
                }
                // Relies on each tile's content being a StackPanel whose first child is the Image
                // built in RadioButton_Checked.
                Image inage = (rdoSelect.Content as StackPanel).Children[0] as Image; //拿到第一个子节点即Image控件
                string baseName = Path.GetFileNameWithoutExtension(inage.Tag.ToString());
                this.XmlFile = inage.Tag.ToString();
                this.PartsName = baseName;
                this.DialogResult = true;
            }
            else if (productLibrary == 1)
            {
                bool Select = false;
                RadioButton rdoSelect = new RadioButton();
                foreach (UIElement ue in PanelTwo.Children)//遍历U'I节点的所有子节点
                {
                    if (ue is RadioButton)
                    {
                        RadioButton rdo = ue as RadioButton;
                        if (rdo.IsChecked == true)
                        {
                            Select = true;
                            rdoSelect = rdo;
                        }
                    }
                }
                if (!Select)
                {
                    CXMessageBox cXMessageBox = new CXMessageBox(BoxType.Info, "请选择要更换的产品");
                    cXMessageBox.ShowDialog();
                    return;
                }

                // The tile's Tag holds the material set in chapterTree_SelectedItemChanged;
                // DesignPath selects the branch by substring, and ".cxp" is tested before ".xml".
                DZ_SourceMaterial SourceMaterial = rdoSelect.Tag as DZ_SourceMaterial;
                this.UrlPath = SourceMaterial.DesignPath;
                if (SourceMaterial.DesignPath.Contains(".cxp"))
                {
                    string designFileName = Path.GetFileName(SourceMaterial.DesignPath);
                    string localFile = BRIRIVIK.Helper.WebSetting.exePath + "\\webproduct\\" + designFileName;
                    // An existing cached file is reused without downloading again; the File.Exists
                    // check after the download is what detects a failed download.
                    if (!File.Exists(localFile))
                    {
                        JallaNex.Helper.WebHelper.DownloadFile(localFile, SourceMaterial.DesignPath);
                        
                    }
                    if (File.Exists(localFile))
                    {
                        string extractDir = BRIRIVIK.Helper.WebSetting.exePath + "\\webproduct\\" + SourceMaterial.PathText + "\\" + SourceMaterial.Name;
                        // The extraction folder is built from PathText and Name. If it resolves
                        // outside webproduct, the method returns silently with the dialog open.
                        if (!IsUnderFolder(BRIRIVIK.Helper.WebSetting.exePath + "\\webproduct\\", extractDir))
                        {
                            return;
                        }
                        // If extraction returns false, the method ends with the dialog still open
                        // and no message.
                        if (UnrarHelper.UnZipFile(localFile, extractDir, UnrarHelper.ArchivePassword))
                        {
                            DirectoryInfo extractFolder = new DirectoryInfo(extractDir);
                            // The first file whose name contains ".xml" becomes the result; First
                            // cannot return null here because of the Any check above.
                            if (!extractFolder.GetFiles().Any(m => m.Name.Contains(".xml")))
                            {
                                System.Windows.Forms.MessageBox.Show("未找到xml文件");
                                return;
                            }
                            FileInfo FileName = extractFolder.GetFiles().First(m => m.Name.Contains(".xml"));
                            if (FileName != null)
                            {
                                string xmlFileName = Path.GetFileNameWithoutExtension(FileName.FullName);
                                this.XmlFile = (FileName.FullName);

                                // A non-blank Code is written as a LinkCode attribute on the root
                                // element and saved into the same file, so cached copies carry it.
                                if (!string.IsNullOrWhiteSpace(SourceMaterial.Code))
                                {
                                    System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                                    xmlDoc.Load(this.XmlFile);
                                    xmlDoc.DocumentElement.SetAttribute("LinkCode",SourceMaterial.Code);
                                    xmlDoc.Save(this.XmlFile);
                                }

                                this.PartsName = xmlFileName;
                                this.DialogResult = true;
                                return;
                            }
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("下载失败");
                        return;
                    }
                }
                else if (SourceMaterial.DesignPath.Contains(".xml"))
                {
                    string designFileName = Path.GetFileName(SourceMaterial.DesignPath);
                    // PathText and the file name are joined without a separator. The resulting
                    // path must resolve under webproduct, checked before any download.
                    string localFile = BRIRIVIK.Helper.WebSetting.exePath + "\\webproduct\\" + SourceMaterial.PathText + designFileName;
                    if (!IsUnderFolder(BRIRIVIK.Helper.WebSetting.exePath + "\\webproduct\\", localFile))
                    {
                        return;
                    }
                    if (!File.Exists(localFile))
                    {
                        JallaNex.Helper.WebHelper.DownloadFile(localFile, SourceMaterial.DesignPath);
                    }
                    if (File.Exists(localFile))
                    {
                        this.XmlFile = (localFile);
                        this.PartsName = SourceMaterial.Name;
                        if (!string.IsNullOrWhiteSpace(SourceMaterial.Code))
                        {
                            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                            xmlDoc.Load(this.XmlFile);
                            xmlDoc.DocumentElement.SetAttribute("LinkCode", SourceMaterial.Code);
                            xmlDoc.Save(this.XmlFile);
                        }
                        this.DialogResult = true;
                        return;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("下载失败");
                        return;
                    }
                }
                else
                {
                    // Image-only materials are cached as webbase\<Id>.jpg, and MapFile points at
                    // that local copy.
                    string localFile = BRIRIVIK.Helper.WebSetting.exePath + "\\webbase\\" + SourceMaterial.Id + ".jpg";
                    if (!File.Exists(localFile))
                    {
                        JallaNex.Helper.WebHelper.DownloadFile(localFile, SourceMaterial.DesignPath);
                    }
                    if (!File.Exists(localFile))
                    {
                        System.Windows.Forms.MessageBox.Show("下载失败");
                        return;
                    }
                    // Builds a comma-separated key=value string with fixed values for price, sales
                    // name, sales phone and SubType. For Id 7 and Name "Oak" it begins
                    // "PartsID=7,PartsNumber=7,PartsName=Oak,PartsPrice=1,".
                    string Info = "PartsID=" + SourceMaterial.Id + ",";
                    Info += "PartsNumber=" + SourceMaterial.Id + ",";
                    Info += "PartsName=" + SourceMaterial.Name + ",";
                    Info += "PartsPrice=" + 1 + ",";
                    Info += "SalesName=" + "" + ",";
                    Info += "SalesTel=" + "111,";
                    Info += "PMTypeName=" + SourceMaterial.FuncText + ",";
                    Info += "PSTypeName=" + SourceMaterial.TypeText + ",";
                    Info += "SubType=2,";
                    Info += "PicPath=" + localFile;
                    // The four surface keys are added only when BaseMat is present, each with a
                    // leading comma so the list stays well formed.
                    if (SourceMaterial.BaseMat != null)
                    {
                        Info += ",FanSheXiShu=" + SourceMaterial.BaseMat.fsxs;
                        Info += ",PingHuaDu=" + SourceMaterial.BaseMat.phd;
                        Info += ",AoTuDu=" + SourceMaterial.BaseMat.atd;
                        Info += ",TouMingDu=" + SourceMaterial.BaseMat.tmd;
                    }
                    // Spec must be "width*height" in integers, e.g. "600*600" gives MapWidth 600
                    // and MapHeight 600; a missing part defaults to 100.
                    string[] sArray = SourceMaterial.Spec.Split('*');
                    string width = sArray.Length != 0 && sArray[0] != "" ? sArray[0] : "100";
                    string height = sArray.Length > 1 ? sArray[1] : "100";
                    string file = localFile;
                    this.MapFile = file;
                    // int.Parse throws FormatException on non-integer text, and also on an empty
                    // height such as the one from "600*".
                    this.MapWidth = int.Parse(width);
                    this.MapHeight = int.Parse(height);
                    this.ProductInfo = Info;
                    this.DialogResult = true;
                }
            }
        }

        /// <summary>
        /// Returns true when path, after full-path resolution, lies inside folder.
        /// </summary>
        private static bool IsUnderFolder(string folder, string path)
        {
            // Normalising the root to exactly one trailing separator stops a sibling such as
            // "webproductX" from matching. GetFullPath also resolves ".." segments, so
            // "webproduct\..\x" resolves outside the folder and fails the check.
            string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            // The comparison ignores case, matching Windows path rules.
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        private void BtnSearch_Click(object sender, RoutedEventArgs e)
        {
            this.Select();
        }

        /// <summary>
        /// 回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Uc_TbxContent_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                this.Select();
            }
        }

        /// <summary>
        /// 筛选
        /// </summary>
        public void Select()
        {
            // Hides tiles whose DataContext text does not contain the search text; empty text
            // shows every tile, since every string contains "".
            if (this.PanelTwo.Children.Count > 0)
            {
                string text = this.TbxInput.Text;
                foreach (var item in this.PanelTwo.Children)
                {
                    RadioButton rd = item as RadioButton;
                    if (rd != null && rd.DataContext != null)
                    {
                        // The match is case-sensitive. Collapsed also removes the tile's space, so
                        // the remaining tiles close up.
                        if (rd.DataContext.ToString().Contains(text))
                        {
                            rd.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            rd.Visibility = Visibility.Collapsed;
                        }
                    }
                }
            }
        }
    }
}
