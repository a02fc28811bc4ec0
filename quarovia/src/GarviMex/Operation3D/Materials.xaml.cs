/*
 * Lets the user pick a new surface colour (a picture tile) and/or base material for a part, and on
 * confirm fills public result fields and closes with DialogResult true.
 * AppSettingUser.ProductLibrary picks the data source. With 1, base materials, colour types,
 * colours and colour/base/thickness links come from RightMenuServices, and colours load page by
 * page as the panel scrolls. With 0, base materials come from XML files, the type tree from
 * NewPartsBaseHelper, and pictures from jpg files under the application folder. Window_Loaded
 * reads the pdata line, loads base materials, then builds the tree; tree selection, base changes
 * and scrolling rebuild the PanelTwo tiles. comUpdate records whether colour, base or both are
 * being changed.
 */
using JallaNex;
using JallaNex.Helper;
using LorriVo;
using LorriVo._3DModel;
using LorriVo.MotorFurnitureModel;
using BRIRIVIK;
using BRIRIVIK.Helper;
using quarovia.MainMenuInfo;
using quarovia.Popup;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.IO;
using WPF3D.DAL;
using System.Net;
using System.Windows.Threading;
using ZdfFlatUI;

namespace GarviMex.Operation3D
{
    /// <summary>
    /// Materials.xaml 的交互逻辑
    /// </summary>
    public partial class Materials : Window
    {
        /// <summary>
        /// Two forms are used throughout. A value starting with '|' is a list of type names that
        /// filters the tree. Any other non-empty value is a '|'-separated list of colour names that
        /// filters the tiles directly.
        /// </summary>
        public string ColorSets = "";//花色系列
        public string MatSets = "";//基材系列
        /// <summary>
        /// Passed unchanged to NewPartsBaseHelper.GetTablePartsTypeTree when the local tree is
        /// built.
        /// </summary>
        public bool IsPmType = false;
        public string BigClass = "";//大类
        public string SubClass = "";//子类
        public string DefaultClass = "";//默认选择的子类
        public string ColorTypes = "";//根据系列隐藏部分类型
        public string PartsSubType = "";//自定义柜门类型
        public string strNowColorName = "";
        /// <summary>
        /// A line of key=value pairs read with GetLineHelper.GetLineVar for the keys SubColorClass,
        /// ColorSets, BaseName and BaseMat. It must be assigned before the window loads, because
        /// Window_Loaded calls Replace on it.
        /// </summary>
        public string pdata { get; set; }
        /// <summary>
        /// MapFile, MapWidth and MapHeight are overwritten by SendImageMessage from the chosen
        /// colour's picture path and its "W*H" spec.
        /// </summary>
        public string MapFile = "";
        public int MapWidth = 600;
        public int MapHeight = 600;
        /// <summary>
        /// Parsed with double.TryParse. An empty or non-numeric value turns off every
        /// thickness-matching exclusion in LoadPic and BindDZColors.
        /// </summary>
        public string ThickNess { get; set; }
        public string ProductInfo = "";
        public string PartsColor = "";
        /// <summary>
        /// 当前花色支持的厚度
        /// </summary>
        public string ExThick = "";
        /// <summary>
        /// 产品大类
        /// </summary>
        public string ProductBigClass = "";
        /// <summary>
        /// Holds the parts queried for the selected local tree node; LoadViewMotorFurniturePic
        /// replaces it on every call.
        /// </summary>
        public List<TableParts> TablePartsList = null;
        public List<DZ_Color> TablePartColor = null;
        /// <summary>
        /// Colour/base/thickness rows, filled only in local mode by Window_Loaded. LoadPic and
        /// SendImageMessage match them on BaseName and colour name.
        /// </summary>
        List<TableGuiBoard> ListTableGuiBoard = new List<TableGuiBoard>();
        /// <summary>
        /// 当前选中的基材
        /// </summary>
        public string BaseName = "";
        public string BaseMat = "";
        public string Old_BaseMat = "";
        /// <summary>
        /// Part number of the last clicked or checked tile; LoadPic checks the matching tile again
        /// when it rebuilds the panel.
        /// </summary>
        public string SelectPic = "";
        /// <summary>
        /// Online only: id of the base that pdata named, when that base is in the list.
        /// SetOnlyBaseMat compares against it to decide whether the base is really being changed.
        /// </summary>
        public string SelectMatBaseID = "";
        /// <summary>
        /// Only stores the class filters; all loading waits for Window_Loaded.
        /// </summary>
        public Materials(string bigclass = "", string subclass = "", string defclass = "")
        {
            InitializeComponent();
            BigClass = bigclass;
            SubClass = subclass;
            DefaultClass = defclass;
        }

        /// <summary>
        /// The order matters. Base materials load first so BaseName is known before any tiles are
        /// filtered, and the guide-board rows load before LoadMotorFurniture because LoadPic
        /// filters on them.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // BastMat runs before the replacement below, so its own pdata lookups see the text
            // before '$' becomes '&'.
            BastMat();//加载基材
            pdata = pdata.Replace("$", "&");
            // Values from pdata fill SubClass and ColorSets only when the constructor or caller
            // left them empty; an explicit value wins.
            string tempSubClass = GetLineHelper.GetLineVar(pdata, "SubColorClass");
            if (tempSubClass != "" && SubClass == "")
            {
                SubClass = tempSubClass;
            }
            string tempColorSets = GetLineHelper.GetLineVar(pdata, "ColorSets");
            if (tempColorSets != "" && ColorSets == "")
            {
                ColorSets = tempColorSets;
            }
            textNowColor.Text = strNowColorName;
            // Only local mode uses guide-board rows; in online mode ListTableGuiBoard stays empty,
            // so LoadPic's thickness check never excludes anything.
            if (AppSettingUser.ProductLibrary == 0)
            {
                ListTableGuiBoard = NewPartsBaseHelper.SelectGuiBoard();
            }
            LoadMotorFurniture();
        }

        /// <summary>
        /// 加载基材信息
        /// </summary>
        public void BastMat()
        {
            // Online branch: keeps the service's base materials whose Name is in the '|' list
            // MatSets, or all of them when MatSets is empty. It selects the one pdata names and
            // caches the colour/base/thickness links that BindDZColors and SendImageMessage use.
            if (AppSettingUser.ProductLibrary == 1)
            {
                ResultClass<List<BaseMatWeb>> result = RightMenuServices.GetBaseMatGetDataList(BigClass);
                if (result == null)
                {
                    // On a null result the method returns before the links are fetched and before
                    // the selection handler is attached, so online_dz_colormatthcik stays null.
                    StyleHelper.ShowMessageBox_Error("获取服务器数据失败，请重试");
                    return;
                }
                online_dz_colormatthcik = RightMenuServices.DZ_ColorMatThcik();
                var baselist = result.Data;
                List<string> mat = MatSets.Split('|').ToList();
                // Exact-name match. With MatSets "A|B" only bases named exactly A or B stay, and
                // an empty MatSets keeps every base.
                var diffbase = baselist.FindAll(x => MatSets == "" || mat.Contains(x.Name));
                comBaseMat.ItemsSource = diffbase;
                comBaseMat.DisplayMemberPath = "Name";
                comBaseMat.SelectedValuePath = "Number";
                BaseName = GetLineHelper.GetLineVar(pdata, "BaseName");
                BaseMat = GetLineHelper.GetLineVar(pdata, "BaseMat");
                // Both id and name must match pdata. Otherwise the first base is preselected and
                // SelectMatBaseID stays empty, so SetOnlyBaseMat treats the base as changed.
                var baseMat = diffbase.Find(x => x.Id == BaseMat && x.Name == BaseName);
                if (baseMat != null)
                {
                    SelectMatBaseID = baseMat.Id;
                    textNowBase.Text = baseMat.Name;
                    comBaseMat.SelectedItem = baseMat;
                }
                else
                {
                    SelectMatBaseID = "";
                    comBaseMat.SelectedIndex = 0;
                    SetOnlyBaseMat();
                }
                // The handler is attached only after the initial selection, so preselecting here
                // does not rebuild the colour panel, which has nothing to show yet.
                comBaseMat.SelectionChanged += comBaseMat_SelectionChanged;
            }
            else
            {
                // Local branch: BigClass "1", "2" and "4" each read their own XML file, and any
                // other value reads the general one.
                string path = WebSetting.exePath + "\\定制产品\\" + "基材种类.xml";
                if (BigClass == "1")
                {
                    path = WebSetting.exePath + "\\定制产品\\" + "cupbase.xml";
                }

                if (BigClass == "2")
                {
                    path = WebSetting.exePath + "\\定制产品\\" + "doorbase.xml";
                }
                if (BigClass == "4")
                {
                    path = WebSetting.exePath + "\\定制产品\\" + "chuguiEbase.xml";
                }
                // Here the handler is attached before the initial selection below. Selecting the
                // item therefore runs comBaseMat_SelectionChanged, which copies its code and name
                // into the BaseMat and BaseName fields; the tree is still empty at that point, so
                // no pictures load.
                comBaseMat.SelectionChanged += comBaseMat_SelectionChanged;
                //加载基材
                LorriVo.BaseMat _basemat = LocalCacheFactoy.FromFile<LorriVo.BaseMat>(path);
                // With MatSets set, the extra list is merged into MatTypeList and items are added
                // one by one. The test is a substring test on the whole MatSets text, so a name
                // that is part of another listed name also matches.
                if (MatSets != "")
                {
                    _basemat.MatTypeList.AddRange(_basemat.MatTypeExList);

                    comBaseMat.Items.Clear();
                    foreach (var item in _basemat.MatTypeList)
                    {
                        if (MatSets.Contains(item.name))
                        {
                            comBaseMat.Items.Add(item);
                        }
                    }
                }
                else
                {
                    comBaseMat.ItemsSource = _basemat.MatTypeList;
                }
                comBaseMat.DisplayMemberPath = "name";
                comBaseMat.SelectedValuePath = "code";
                if (_basemat.MatTypeList.Count > 0)
                {
                    // These locals hide the fields of the same names; the fields get their values
                    // when the selection handler runs.
                    string BaseName = GetLineHelper.GetLineVar(pdata, "BaseName");
                    string BaseMat = GetLineHelper.GetLineVar(pdata, "BaseMat");
                    // Looks up by code first and falls back to name. If neither matches,
                    // SelectedItem is set to null and textNowBase keeps its text.
                    MatType _matType = _basemat.MatTypeList.Find(m => m.code == BaseMat);
                    if (_matType == null)
                    {
                        _matType = _basemat.MatTypeList.Find(m => m.name == BaseName);
                    }

                    if (_matType != null)
                    {
                        textNowBase.Text = _matType.name;
                    }
                    comBaseMat.SelectedItem = _matType;
                }
            }
        }

        /// <summary>
        /// 选中父级
        /// </summary>
        /// <param name="findColor"></param>
        /// <param name="allColor"></param>
        /// <param name="parentID"></param>
        public void SelectParent(List<DZ_ColorType> findColor, List<DZ_ColorType> allColor, string parentID)
        {
            // Walks up ParentId adding each missing ancestor, so filtered types still hang under
            // their parents in the tree. It stops at an unknown parent or one already in the list,
            // so a repeated ancestor is not walked twice.
            DZ_ColorType temptype = allColor.Find(x => x.Id == parentID);
            if (temptype != null && !findColor.Contains(temptype))
            {
                findColor.Add(temptype);
                SelectParent(findColor, allColor, temptype.ParentId);
            }
        }
        /// <summary>
        /// Follows only the first node at each level, marking it expanded and the current choice.
        /// At each level it looks for a direct child named selectName, and when found that child
        /// becomes the result and the descent ends.
        /// </summary>
        public void ExpandedTree(string selectName, List<DZ_ColorType> date, ref DZ_ColorType selectcol)
        {
            if (date.Count > 0)
            {
                date[0].IsExpanded = true;
                selectcol = date[0];
                if (date[0].ChildList != null)
                {
                    // Example: root R with first child A, which has child "X". Calling with "X"
                    // selects R, finds no "X" under R, descends into R's children, selects A, then
                    // finds and returns "X". If no match exists anywhere, the last first-node
                    // reached is kept.
                    DZ_ColorType temptype = date[0].ChildList.Find(x => x.Name == selectName);
                    if (temptype != null)
                    {
                        selectcol = temptype;
                        return;
                    }
                    else
                    {
                        ExpandedTree(selectName, date[0].ChildList, ref selectcol);
                    }
                }

            }
        }
        /// <summary>
        /// 查询家具样式大类下有哪些配件小类
        /// </summary>
        public void LoadMotorFurniture()
        {
            // Online branch: builds the colour-type tree from the service. With SubClass or a
            // '|'-prefixed ColorSets it keeps the matching types plus their ancestors; otherwise
            // it keeps all types.
            if (AppSettingUser.ProductLibrary == 1)
            {
                chapterTreeInter.Visibility = Visibility.Visible;
                var subClass = RightMenuServices.GetColorTypeDataList(BigClass);
                if (subClass.Data != null && subClass.Data.Count > 0)
                {
                    var tempColorType = new List<DZ_ColorType>();
                    tempColorType.AddRange(subClass.Data);
                    List<DZ_ColorType> FindColor = new List<DZ_ColorType>();
                    bool isFind = false;
                    if (!string.IsNullOrEmpty(SubClass))
                    {
                        // Substring match on type name; several types can match one SubClass.
                        var findColor = tempColorType.FindAll(x => x.Name.Contains(SubClass));
                        FindColor.AddRange(findColor);
                        isFind = true;
                    }
                    // A '|'-prefixed ColorSets replaces the SubClass matches with exact type-name
                    // matches. For example, "|Oak|Ash" keeps types named Oak or Ash, because
                    // splitting the leading '|' gives an empty first entry that no name equals.
                    if (ColorSets != "" && ColorSets.Substring(0, 1).Contains("|"))
                    {
                        var subColorSet = ColorSets.Split('|').ToList();
                        FindColor = tempColorType.FindAll(x => subColorSet.Exists(y => y == x.Name));
                        isFind = true;
                    }
                    //查找
                    List<DZ_ColorType> selectType = new List<DZ_ColorType>();
                    // Each found type is added once, followed by its ancestors via SelectParent,
                    // which share the same list and so are not duplicated.
                    if (isFind)
                    {
                        foreach (var x in FindColor)
                        {
                            if (!selectType.Contains(x))
                            {
                                selectType.Add(x);
                            } SelectParent(selectType, tempColorType, x.ParentId);
                        }
                    }
                    else
                    {
                        selectType = tempColorType;
                    }
                    selectType.ForEach(x =>
                    {
                        x.IsExpanded = true;
                    });
                    var bindData = new ViewModelColorType(selectType);
                    // Only roots whose BigClass equals this window's BigClass are shown; with
                    // none, the tree stays unbound and no node is selected.
                    var treeValue = bindData.TreeNodes.Where(m => m.BigClass == BigClass).ToList();
                    if (treeValue.Count == 0)
                    {
                        return;
                    }
                    if (treeValue != null && treeValue.Count > 0)
                    {
                        chapterTreeInter.DataContext = treeValue;
                        var selectcol = treeValue[0];
                        // Expands the first branch down to the node with the name given here, or
                        // to the deepest first node, and selects it.
                        ExpandedTree("定制衣柜花色", treeValue, ref selectcol);
                        selectcol.IsSelected = true;
                    }
                }
            }
            else
            {
                chapterTree.Visibility = Visibility.Visible;
                // Local branch needs the product database file; without it the user is warned and
                // nothing loads.
                if (!File.Exists(WebSetting.exePath + "\\db\\PRODUCT.cdb"))
                {
                    CXMessageBox mesageBox2 = new CXMessageBox(BoxType.Warrning, WebSetting.exePath + "\\db\\PRODUCT.cdb 文件不存在，无法加载材料");
                    mesageBox2.ShowDialog();
                    return;
                }
                // For two client names, BigClass "1" is remapped to "0" before the tree is
                // queried. For a third client, glass sub-classes also switch SubClass.
                if (AppSettingUser.ClientName == "ZENLENOR" || AppSettingUser.ClientName == "VELRALIA")
                {
                    if (BigClass == "1")
                    {
                        BigClass = "0";
                    }
                }
                if (SubClass == ("玻璃") || SubClass == ("好莱客玻璃"))//柜体
                {
                    if (AppSettingUser.ClientName == "ZENRORO")
                    {
                        if (BigClass == "1")
                        {
                            BigClass = "0";
                            SubClass = "好莱客玻璃";
                        }
                    }
                }
                // BigClass may have been remapped above, and this value is also used later by
                // LoadPic's class filter.
                List<TablePartsType> TablePartsType_ = NewPartsBaseHelper.GetTablePartsTypeTree(BigClass, SubClass, ColorSets, PartsSubType, false, IsPmType);

                // With DefaultClass, the first top-level type whose name contains it is expanded
                // and selected; no match leaves everything unselected.
                if (DefaultClass != "")
                {
                    TablePartsType _model = TablePartsType_.Find(m => m.tname.Contains(DefaultClass));
                    if (_model != null)
                    {
                        _model.IsExpanded = true;
                        _model.IsSelected = true;
                    }
                }
                else
                {
                    if (TablePartsType_.Count() >= 1)
                    {
                        // With a plain colour list, the whole tree is hidden and only the first
                        // type is selected; the tiles come from ColorSets below instead.
                        if (ColorSets != "" && ColorSets.Substring(0, 1) != "|")
                        {
                            TablePartsType_[0].IsExpanded = true;
                            TablePartsType_[0].IsSelected = true;
                            chapterTree.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            // Otherwise the first type is expanded, and its first child is
                            // selected when it has children.
                            if (TablePartsType_[0].ChildList.Count >= 1)
                            {
                                TablePartsType_[0].IsExpanded = true;
                                TablePartsType_[0].ChildList[0].IsSelected = true;
                            }
                            else
                            {
                                TablePartsType_[0].IsExpanded = true;
                                TablePartsType_[0].IsSelected = true;
                            }
                        }
                    }
                }
                chapterTree.DataContext = TablePartsType_;
                // A plain colour list, meaning not starting with '|', loads its parts directly and
                // skips the tree filtering.
                if (ColorSets != "" && ColorSets.IndexOf("|") != 0)
                {
                    List<TableParts> _tables = NewPartsBaseHelper.SelectTablePartsByColorSets(ColorSets);
                    LoadPic(_tables);
                }
            }
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void chapterTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Online: a new node restarts paging at page 1 and clears the collected colours before
            // the panel is rebuilt.
            if (AppSettingUser.ProductLibrary == 1)
            {
                var select = chapterTreeInter.SelectedItem as DZ_ColorType;
                if (select == null)
                {
                    return;
                }
                PageIndex = 1;
                LoadInterProduct(select, true);
                BindDZColors();
            }
            else
            {
                var tablesubtype = (TablePartsType)chapterTree.SelectedItem;
                // Nodes with pid "0" are top-level groups and load no pictures; other nodes pass
                // their tagMemo to LoadViewMotorFurniturePic.
                if (tablesubtype != null && tablesubtype.pid != "0")
                {
                    var id = tablesubtype.tagMemo.ToString();
                    LoadViewMotorFurniturePic(id);
                }
            }
        }
        /// <summary>
        /// 加载左侧树形
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="dt"></param>
        /// <param name="treeNodes"></param>
        public void getTrees(int parentId, List<TablePartsSubType> dt, System.Windows.Controls.ItemCollection treeNodes)
        {
            // Builds TreeViewItems recursively. For parentId 0 the roots are rows whose ParentID
            // is -999; each row's children are rows whose ParentID equals its PSTypeID.
            IEnumerable<TablePartsSubType> enumerable;
            if (parentId == 0)
            {
                enumerable = from m in dt
                             where m.ParentID == -999
                             select m;
                if (dt.Count == 0)
                {
                    return;
                }
            }
            else
            {
                enumerable = from m in dt
                             where m.ParentID == parentId
                             select m;
            }
            foreach (var model in enumerable)
            {
                System.Windows.Controls.TreeViewItem treeView = new System.Windows.Controls.TreeViewItem()
                {
                    Header = model.PSTypeName,
                    Tag = model.PSTypeMemo,
                };
                treeView.SetResourceReference(StyleProperty, "DefaultTreeViewItem");
                treeNodes.Add(treeView);
                // Recurses into the new item's Items, so the depth of the built tree follows the
                // ParentID chain.
                this.getTrees(model.PSTypeID, dt, treeView.Items);
            }
        }
        /// <summary>
        /// The memo's prefix picks the query. For example, "m12" queries PM type "12" with
        /// PartsSubType, and "ps34" queries PS type "34". Since "m" is checked first, any memo
        /// containing "m" takes the first branch, and a memo with neither leaves the list empty.
        /// </summary>
        public void LoadViewMotorFurniturePic(string strPSMemo)
        {
            TablePartsList = new List<TableParts>();
            if (strPSMemo.Contains("m"))
            {
                string strmstr = strPSMemo.Replace("m", "");
                TablePartsList = NewPartsBaseHelper.SelectTablePartsByPMTypeID(strmstr, PartsSubType);
            }
            else if (strPSMemo.Contains("ps"))
            {
                string strmstr = strPSMemo.Replace("ps", "");
                TablePartsList = NewPartsBaseHelper.SelectTablePartsByPSTypeID(strmstr);
            }
            // The panel is cleared before the image folder check, so a missing folder leaves it
            // empty after the warning.
            PanelTwo.Children.Clear();
            if (!Directory.Exists(WebSetting.exePath + "\\product\\xjpg"))
            {
                CXMessageBox mesageBox2 = new CXMessageBox(BoxType.Warrning, WebSetting.exePath + "\\product\\xjpg文件不存在，无法加载材料");
                mesageBox2.ShowDialog();
                return;
            }
            //查找本地数据
            LoadPic(TablePartsList);
        }

        /// <summary>
        /// Filters the given parts and adds one tile per part number that has a jpg picture. Rules
        /// are applied in order: duplicate, big class, colour list or sub-class, then guide-board
        /// thickness.
        /// </summary>
        private void LoadPic(List<TableParts> TablePartsList)
        {
            // Part numbers that already have a tile; a number is recorded only once a tile is
            // created.
            List<string> tempList = new List<string>();
            foreach (var rowdata in TablePartsList)
            {
                //判断当前配件是否包含
                if (tempList.Any(m => m == rowdata.PartsNumber))
                {
                    continue;//继续下一次遍历
                }
                //大类限制
                if (BigClass != "" && BigClass != "0" && !rowdata.BigClass.Contains(BigClass))
                {
                    // With BigClass other than "" or "0", the part's BigClass must contain it.
                    // With BigClass "0", a part with an empty BigClass passes, and any other must
                    // contain "0". For example, BigClass "2" skips a part with BigClass "1".
                    continue;
                }
                else if (BigClass != "" && rowdata.BigClass != "" && !rowdata.BigClass.Contains(BigClass))
                {
                    continue;
                }

                //判断花色
                if (ColorSets != "")
                {
                    // A plain colour list keeps only parts whose PartsName is exactly one of its
                    // entries.
                    if (ColorSets != "" && ColorSets.IndexOf("|") != 0 && !ColorSets.Split('|').ToList().Any(m => m == rowdata.PartsName))
                    {
                        continue;
                    }
                }
                else
                {
                    // With '|' in SubClass, the part's PSTypeName must appear inside SubClass.
                    // Without it, PSTypeName must contain SubClass; for example, SubClass "glass"
                    // keeps "tinted glass".
                    if (SubClass.Contains("|"))//添加子级限制，忽略默认子级
                    {
                        if (SubClass != "" && !SubClass.Contains(rowdata.PSTypeName))
                        {
                            continue;
                        }
                    }
                    else if (SubClass != "" && !rowdata.PSTypeName.Contains(SubClass))
                    {
                        continue;
                    }
                }

                //筛选厚度，传递的厚度有值才会筛选厚度
                //当获取花色基材尺寸为0时则不处理
                List<TableGuiBoard> finds = ListTableGuiBoard.FindAll(x => x.BaseName == BaseName && rowdata.PartsName == x.ColorName);
                // Thickness rules apply only when a board row exists for this base and colour.
                // With none, the part passes.
                if (finds.Count > 0)
                {
                    // Rows with thickness "0" do not count. A part whose rows are all "0" is
                    // skipped.
                    List<TableGuiBoard> Ttems = finds.FindAll(x => x.ThickNess != "0");
                    if (Ttems.Count <= 0)
                    {
                        continue;
                    }
                    // When ThickNess parses, a nonzero row with that exact thickness excludes the
                    // part. For example, ThickNess "18" and a row "18" skip it, while a row "25"
                    // alone keeps it.
                    if (double.TryParse(ThickNess, out double thickness))
                    {
                        if (Ttems.FindAll(x => Convert.ToDouble(x.ThickNess) == thickness).Count > 0)
                        {
                            continue;
                        }
                    }
                }

                // Both spellings of the extension are searched in every subfolder of product\xjpg,
                // and the lowercase result wins when both exist.
                string defaultls = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                //查找图片
                string[] _str = Directory.GetFiles(defaultls + "\\product\\xjpg\\", rowdata.PartsNumber + ".jpg",
                    SearchOption.AllDirectories);

                var noSmall = Directory.GetFiles(defaultls + "\\product\\xjpg\\", rowdata.PartsNumber + ".JPG",
                    SearchOption.AllDirectories);

                if (_str.Length != 0 || noSmall.Length != 0)
                {
                    if (_str.Length == 0)
                    {
                        _str = noSmall;
                    }
                    bool isAdd = true;
                    // With a plain colour list, a part number that already has a radio button on
                    // PanelTwo gets no second tile.
                    if (ColorSets != "" && !ColorSets.Substring(0, 1).Contains("|"))
                    {
                        foreach (var item in FindVisualChild<RadioButton>(PanelTwo))
                        {
                            if (item.DataContext.ToString() == rowdata.PartsNumber)
                            {
                                isAdd = false;
                            }
                        }
                    }

                    if (_str.Count() > 0 && isAdd)
                    {
                        // Recording the number here makes later rows with the same PartsNumber
                        // skip at the top of the loop.
                        tempList.Add(rowdata.PartsNumber);
                        rowdata.StrImagePath = _str[0];
                        System.Windows.Controls.StackPanel _sp = new System.Windows.Controls.StackPanel()
                        {
                            Width = 90,
                            Height = 130,
                            Margin = new Thickness(10, 5, 0, 2)
                        };

                        var im = new BitmapImage();
                        im.BeginInit();
                        im.UriSource = new Uri(_str[0]);
                        // Decoding at 320 pixels wide keeps memory low; the image is shown only
                        // 100 high.
                        im.DecodePixelWidth = 320;    // set whatever size you want here
                        im.EndInit();

                        System.Windows.Controls.Image _img = new System.Windows.Controls.Image();
                        _img.Source = im;

                        _img.Height = 100;
                        // The image, the radio button's Tag and its DataContext carry the part,
                        // which the click handlers and the duplicate check above read.
                        _img.Tag = rowdata;
                        _img.ToolTip = rowdata.PartsName;
                        _img.MouseDown += Img_MouseDown1;
                        string strImageName = rowdata.PartsName;
                        System.Windows.Controls.TextBlock _tbDBTitle =
                         new System.Windows.Controls.TextBlock()
                         {
                             FontSize = 12,
                             Text = strImageName,
                             HorizontalAlignment = HorizontalAlignment.Left,
                             Foreground = title.Foreground,
                             Margin = new Thickness(0, 2, 0, 0),
                             TextWrapping = TextWrapping.Wrap,
                             MaxWidth = 90
                         };

                        _sp.Children.Add(_img);
                        _sp.Children.Add(_tbDBTitle);

                        RadioButton _tbDB =
                            new RadioButton()
                            {
                                Tag = rowdata,
                                Style = this.FindResource("RDOButtonCl") as System.Windows.Style,
                                DataContext = rowdata.PartsNumber,
                                Content = _sp
                            };
                        _tbDB.Checked += Rb_Checked;
                        //定制基材中使用
                        if (SelectPic == rowdata.PartsNumber)
                        {
                            // Rechecks the tile chosen before the rebuild and marks colour as
                            // being changed, following the same comUpdate steps as Rb_Checked.
                            _tbDB.IsChecked = true;
                            if (comUpdate.SelectedIndex == -1)
                            {
                                comUpdate.SelectedIndex = 0;
                            }
                            else if (comUpdate.SelectedIndex == 1)
                            {
                                comUpdate.SelectedIndex = 2;
                            }
                        }
                        PanelTwo.Children.Add(_tbDB);
                    }
                }
            }
        }

        /// <summary>
        /// Local tiles: shows the part's spec and remembers its number. comUpdate moves from -1
        /// (nothing) to 0 (colour), or from 1 (base) to 2 (both); values 0 and 2 stay as they are.
        /// </summary>
        private void Rb_Checked(object sender, RoutedEventArgs e)
        {
            LorriVo.MotorFurnitureModel.TableParts userControl =
                                    ((RadioButton)sender).Tag as LorriVo.MotorFurnitureModel.TableParts;

            lableSpecs.Content = userControl.PartsSpecs;//显示选中图片的规格
            SelectPic = userControl.PartsNumber;
            if (comUpdate.SelectedIndex == -1)
            {
                comUpdate.SelectedIndex = 0;
            }
            else if (comUpdate.SelectedIndex == 1)
            {
                comUpdate.SelectedIndex = 2;
            }
        }

        /// <summary>
        /// Online tiles carry DZ_Color rather than TableParts, so this handler only advances
        /// comUpdate.
        /// </summary>
        private void Rb_Checked1(object sender, RoutedEventArgs e)
        {
            if (comUpdate.SelectedIndex == -1)
            {
                comUpdate.SelectedIndex = 0;
            }
            else if (comUpdate.SelectedIndex == 1)
            {
                comUpdate.SelectedIndex = 2;
            }
        }


        /// <summary>
        /// Collects every descendant of type T in the visual tree, including ones nested under
        /// another T. On any exception it shows the message and returns null.
        /// </summary>
        private List<T> FindVisualChild<T>(DependencyObject dependencyObject) where T : DependencyObject
        {
            try
            {
                List<T> tChildList = new List<T>();
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(dependencyObject); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(dependencyObject, i);
                    if (child != null && child is T)
                    {
                        tChildList.Add((T)child); ;
                        List<T> childOfChildren = FindVisualChild<T>(child);
                        if (childOfChildren != null)
                        {
                            tChildList.AddRange(childOfChildren);
                        }
                    }
                    else
                    {
                        List<T> childOfChildren = FindVisualChild<T>(child);
                        if (childOfChildren != null)
                        {
                            tChildList.AddRange(childOfChildren);
                        }
                    }
                }
                return tChildList;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Click counter for Img_MouseDown1; a 300 ms timer resets it to 0.
        /// </summary>
        private int i;

        /// <summary>
        /// Local tiles: a single click selects, and a second click within 300 ms confirms. Click
        /// one sets i to 1 and starts a timer. Click two before the tick makes i 2, which is even,
        /// so the choice is sent at once; otherwise the tick resets i to 0.
        /// </summary>
        private void Img_MouseDown1(object sender, MouseButtonEventArgs e)
        {
            if (comUpdate.SelectedIndex == -1)
            {
                comUpdate.SelectedIndex = 0;
            }
            else if (comUpdate.SelectedIndex == 1)
            {
                comUpdate.SelectedIndex = 2;
            }
            System.Windows.Controls.Image img = sender as System.Windows.Controls.Image;
            LorriVo.MotorFurnitureModel.TableParts pInfo = img.Tag as LorriVo.MotorFurnitureModel.TableParts;

            lableSpecs.Content = pInfo.PartsSpecs;//显示选中图片的规格
            SelectPic = pInfo.PartsNumber;
            i++;
            DispatcherTimer timer = new DispatcherTimer();
            timer.Interval = new TimeSpan(0, 0, 0, 0, 300);
            timer.Tick += (s, e1) =>
            {
                timer.IsEnabled = false;
                i = 0;
            };
            timer.IsEnabled = true;
            if (i % 2 == 0)
            {
                timer.IsEnabled = false;
                i = 0;
                SendImageMessage(img);
            }
        }
        /// <summary>
        /// Colours gathered across the loaded pages for the selected online node; BindDZColors
        /// draws from this list.
        /// </summary>
        public List<DZ_Color> AllDZ_Colors = new List<DZ_Color>();
        /// <summary>
        /// 加载产品信息
        /// </summary>
        /// <param name="treeValue"></param>
        public void LoadInterProduct(DZ_ColorType treeValue, bool isClear)
        {
            // Fetches only page PageIndex for the node. This page's items whose TypeId equals the
            // node's Id replace AllDZ_Colors when isClear is set, and are appended otherwise.
            ResultClass<List<DZ_Color>> result = RightMenuServices.GetColorDataList(BigClass, PageIndex.ToString(), treeValue.Id);
            var productlist = result.Data;
            // TablePartColor keeps the whole returned page, before the TypeId filter.
            TablePartColor = productlist;
            List<DZ_Color> tmpZColor = TablePartColor
            .Where(m => m.TypeId == treeValue.Id)
               .ToList();
            if (isClear)
            {
                AllDZ_Colors = tmpZColor;
            }
            else
            {
                AllDZ_Colors.AddRange(tmpZColor);
            }
        }
        /// <summary>
        /// Rebuilds PanelTwo from all collected online colours, narrowed by a plain colour list and
        /// by the selected base's exclusion links.
        /// </summary>
        public void BindDZColors()
        {
            PanelTwo.Children.Clear();

            List<DZ_Color> tmpZColor = AllDZ_Colors;
            var colors = ColorSets.Split('|');

            // A '|'-prefixed ColorSets filters types, not colours, so it is ignored here.
            if (ColorSets != "" && ColorSets.First() != '|')
            {
                tmpZColor = tmpZColor.FindAll(x => ColorSets == "" || colors.Contains(x.Name)).ToList();
            }
            //选中基材ID
            BaseMatWeb thisBase = comBaseMat.SelectedItem as BaseMatWeb;
            // In local mode the combo holds MatType items, the cast gives null, and no link
            // exclusion is applied.
            if (thisBase != null)
            {
                // Links for this base with InClude "1" and thickness 0 always hide their colour.
                // If ThickNess parses, links of exactly that thickness hide theirs too; for
                // example, ThickNess "18" hides colours linked with Thick "18".
                var removedLinks = online_dz_colormatthcik.FindAll(x => x.BaseMatId == thisBase.Id && x.InClude == "1" && Convert.ToDouble(x.Thick) == 0);
                if (double.TryParse(ThickNess, out double thickness))
                {
                    var tempThick = online_dz_colormatthcik.FindAll(x => x.BaseMatId == thisBase.Id && x.InClude == "1" && Convert.ToDouble(x.Thick) == thickness);
                    //添加到集合中
                    removedLinks.AddRange(tempThick);
                }
                List<string> selectcolors = removedLinks.Select(x => x.ColorId).ToList();
                tmpZColor = tmpZColor.FindAll(x => !selectcolors.Contains(x.Id));
            }

            foreach (var pInfo in tmpZColor)
            {
                StackPanel _sp = new StackPanel()
                {
                    Width = 90,
                    Height = 118,
                    Margin = new Thickness(10, 5, 0, 2)
                };
                var _img = new System.Windows.Controls.Image { Height = 100 };

                StyleHelper.Bind_Image_URI(_img, pInfo.XImgPath);

                _img.Tag = pInfo;
                _img.MouseDown += this.Img_MouseDown;
                _img.ToolTip = pInfo.Name;
                System.Windows.Controls.TextBlock _tbDBTitle =
                 new System.Windows.Controls.TextBlock()
                 {
                     FontSize = 12,
                     Text = pInfo.Name,
                     HorizontalAlignment = HorizontalAlignment.Center,
                     Foreground = title.Foreground,
                     Margin = new Thickness(0, 2, 0, 0)
                 };

                _sp.Children.Add(_img);
                _sp.Children.Add(_tbDBTitle);

                RadioButton _tbDB =
                    new RadioButton()
                    {
                        Style = this.FindResource("RDOButtonCl") as System.Windows.Style,
                        Content = _sp
                    };
                // Online tiles are confirmed by double-clicking the image (Img_MouseDown) or by
                // the confirm button; checking the radio button only updates comUpdate.
                _tbDB.Checked += new RoutedEventHandler(this.Rb_Checked1);
                _tbDB.Tag = pInfo;
                PanelTwo.Children.Add(_tbDB);
            }
        }

        /// <summary>
        /// Online image click: updates comUpdate on every click, and a double click (ClickCount 2
        /// or more) sends the colour at once.
        /// </summary>
        private void Img_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (comUpdate.SelectedIndex == -1)
            {
                comUpdate.SelectedIndex = 0;
            }
            else if (comUpdate.SelectedIndex == 1)
            {
                comUpdate.SelectedIndex = 2;
            }
            if (e.ClickCount >= 2)
            {
                System.Windows.Controls.Image img = sender as System.Windows.Controls.Image;
                SendImageMessage(img);
            }
        }
        /// <summary>
        /// Does nothing when the target file already exists. Otherwise it copies the response in
        /// 1024-byte chunks, calling DoEvents between chunks so the window keeps repainting, and
        /// any exception is caught and ignored.
        /// </summary>
        public void DownloadFile(string URL, string strLocalFilePath, string number)
        {
            try
            {
                if (!File.Exists(strLocalFilePath))
                {
                    System.Net.HttpWebRequest Myrq = (System.Net.HttpWebRequest)System.Net.HttpWebRequest.Create(URL);
                    System.Net.HttpWebResponse myrp = (System.Net.HttpWebResponse)Myrq.GetResponse();
                    long totalBytes = myrp.ContentLength;
                    using (Stream st = myrp.GetResponseStream())
                    {
                        using (Stream so = new FileStream(strLocalFilePath, FileMode.Create))
                        {
                            long totalDownloadedByte = 0;
                            byte[] by = new byte[1024];
                            int osize = st.Read(by, 0, by.Length);
                            while (osize > 0)
                            {
                                totalDownloadedByte = osize + totalDownloadedByte;
                                System.Windows.Forms.Application.DoEvents();
                                so.Write(by, 0, osize);
                                osize = st.Read(by, 0, by.Length);
                                float percent = (float)totalDownloadedByte / (float)totalBytes;
                            }
                        }
                    }
                }
                string rtLocalPath = Path.GetFileNameWithoutExtension(URL);
                string rtLocalPath1 = Directory.GetCurrentDirectory() + "\\webbase\\" + rtLocalPath + "\\";
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// DragMove is called only while the left button is down, as WPF requires for it.
        /// </summary>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
                DragMove();
        }

        /// <summary>
        /// Toggles between the full work area and an 800x500 window centred on it. For example, a
        /// 1920x1040 work area gives Top 520 - 250 = 270 and Left 960 - 400 = 560.
        /// </summary>
        private void BtnMaximize_Click(object sender, RoutedEventArgs e)
        {
            if (this.Height == 500 && this.Width == 800)
            {
                WindowState = WindowState.Normal;
                Left = 0;
                Top = 0;
                var t = System.Windows.SystemParameters.WorkArea;
                this.Width = t.Width;
                this.Height = t.Height;
                return;
            }
            this.Height = 500;
            this.Width = 800;
            var oldValue = System.Windows.SystemParameters.WorkArea;
            Top = oldValue.Height / 2 - 250;
            Left = oldValue.Width / 2 - 400;
        }

        /// <summary>
        /// Local mode: takes the new base and reselects a tree node. Loading the node's pictures
        /// again matters because LoadPic's thickness filter depends on BaseName. Online mode
        /// records the base and redraws the colours, whose link exclusion depends on it.
        /// </summary>
        private void comBaseMat_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (comBaseMat.SelectedItem != null)
            {
                if (AppSettingUser.ProductLibrary == 0)
                {
                    MatType temp = (comBaseMat.SelectedItem as MatType);
                    BaseMat = temp.code;
                    BaseName = temp.name;
                    // A base different from the one shown as current switches comUpdate to 1.
                    if (this.textNowBase.Text != BaseName)
                    {
                        comUpdate.SelectedIndex = 1;
                    }
                    var p3 = ColorSets == "" ? "" : ColorSets.Substring(0, 1);
                    if (AppSettingUser.ProductLibrary == 0 && chapterTree.Items.Count > 0 && chapterTree.Items.Count > 0)
                    {
                        // Starts from the first tree item. With DefaultClass, it uses the first
                        // later item whose name contains it instead.
                        var SelectItem = chapterTree.Items.GetItemAt(0) as TablePartsType;
                        if (DefaultClass != "")
                        {
                            for (int i = 1; i < chapterTree.Items.Count; i++)
                            {
                                TablePartsType _model = chapterTree.Items.GetItemAt(i) as TablePartsType;
                                if (_model != null && _model.tname.ToString().Contains(DefaultClass))
                                {
                                    SelectItem = _model;
                                    break;
                                }
                            }
                        }
                        if (SelectItem != null && SelectItem.ChildList.Count > 0)
                        {
                            SelectItem.IsExpanded = true;
                            SelectItem.ChildList[0].IsSelected = true;
                        }
                        else if (SelectItem.ChildList.Count == 0)
                        {
                            SelectItem.IsSelected = true;
                        }
                        // With a plain colour list, the top item itself is selected, matching how
                        // LoadMotorFurniture selects in that case.
                        if (p3 != "|" && ColorSets != "")
                        {
                            SelectItem.IsSelected = true;
                        }
                        // Reloads the selected node's pictures with the new base in place.
                        var tablesubtype = (TablePartsType)chapterTree.SelectedItem;
                        if (tablesubtype != null)
                        {
                            var id = tablesubtype.tagMemo.ToString();
                            LoadViewMotorFurniturePic(id);
                        }
                    }
                }
                else
                {
                    SetOnlyBaseMat();
                    BindDZColors();
                }
            }
        }


        /// <summary>
        /// 获取选中基材
        /// </summary>
        private void SetOnlyBaseMat()
        {
            BaseMatWeb thisBase = comBaseMat.SelectedItem as BaseMatWeb;
            if (thisBase != null)
            {
                BaseMat = thisBase.Id;
                BaseName = thisBase.Name;
                if (SelectMatBaseID != BaseMat)
                {
                    if (comUpdate.SelectedIndex == -1)
                    {
                        comUpdate.SelectedIndex = 1;
                    }
                    else if (comUpdate.SelectedIndex == 0)
                    {
                        comUpdate.SelectedIndex = 2;
                    }
                }
            }
        }
        /// <summary>
        /// Online colour/base/thickness links fetched in BastMat; in local mode they stay null.
        /// </summary>
        public List<Online_DZ_ColorMatThcik> online_dz_colormatthcik = null;
        /// <summary>
        /// Confirm button. Mode 1 or 2 needs a base and mode 0 or 2 needs a checked tile; mode 1
        /// alone sends null.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            if (comUpdate.SelectedIndex == -1)
            {
                ZMessageBox.Show("请选择要更换的基材或者花色");
                return;
            }
            if (comUpdate.SelectedIndex == 1 || comUpdate.SelectedIndex == 2)
            {
                if (comBaseMat.SelectedItem == null)
                {
                    ZMessageBox.Show("请选择基材");
                    return;
                }
            }
            if (comUpdate.SelectedIndex == 0 || comUpdate.SelectedIndex == 2)
            {
                bool isSelect = false;
                RadioButton _model = new RadioButton();
                // Takes the last checked radio button; its StackPanel's first child is the tile
                // image whose Tag carries the colour.
                foreach (UIElement item in PanelTwo.Children)
                {
                    if (item is RadioButton)
                    {
                        RadioButton _radio = item as RadioButton;
                        if (_radio.IsChecked == true)
                        {
                            isSelect = true;
                            _model = _radio;
                        }
                    }
                }
                if (!isSelect)
                {
                    ZMessageBox.Show("请选择花色");
                    return;
                }
                var selectitem = _model.Content as StackPanel;
                System.Windows.Controls.Image _img = selectitem.Children[0] as System.Windows.Controls.Image;

                SendImageMessage(_img);
            }
            else if (comUpdate.SelectedIndex == 1)
            {
                SendImageMessage(null);
            }
        }
        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="image"></param>
        private void SendImageMessage(System.Windows.Controls.Image image)
        {
            if (AppSettingUser.ProductLibrary == 1)
            {
                if (image != null)
                {
                    DZ_Color pInfo = image.Tag as DZ_Color;
                    string Extension = Path.GetExtension(pInfo.ImgPath);
                    // The picture is cached under webbase as the colour id plus the extension of
                    // its remote path, and is downloaded only when that file is missing.
                    string _lv = WebSetting.exePath + "\\webbase\\" + pInfo.Id + Extension;

                    if (!System.IO.File.Exists(_lv))
                    {
                        WebHelper.DownloadFile(_lv, pInfo.ImgPath);
                    }
                    // ProductInfo is a comma-separated key=value list; values are not escaped, so
                    // a comma inside a name or spec becomes part of the text.
                    string Description = "PartsID=" + pInfo.Id + ",PartsNumber=" + pInfo.Id +
                                     ",PartsName=" + pInfo.Name;
                    Description += ",PartsPrice=" + 1.ToString() +
                        ",SalesName=";
                    Description += ",PartsSpecs=" + pInfo.Spec;
                    Description += ",SalesTel=111,PMTypeName=" + pInfo.MatName + ",PSTypeName=" + pInfo.TypeText + ",SubType=" + 2;
                    Description += ",PicPath=" + pInfo.ImgPath;
                    if (pInfo.tmd == null)
                    {
                        pInfo.tmd = "0";
                    }
                    // Transparency is rounded up to a whole number; for example "0.3" becomes "1",
                    // and a missing value is treated as "0".
                    string tmdstring = Math.Ceiling(Decimal.Parse(pInfo.tmd)).ToString();
                    //添加
                    Description += ",FanSheXiShu=" + pInfo.fsxs;
                    Description += ",PingHuaDu=" + pInfo.phd;
                    Description += ",AoTuDu=" + pInfo.atd;
                    Description += ",TouMingDu=" + tmdstring;
                    if (pInfo.Spec == null)
                    {
                        pInfo.Spec = "100*100";
                    }
                    // Spec is "W*H". For example, "1220*2440" gives MapWidth 1220 and MapHeight
                    // 2440. A spec without '*' keeps its number as width and uses 100 as height,
                    // and int.Parse throws on non-numeric parts.
                    string[] speSplit = pInfo.Spec.Split('*');
                    string w = speSplit.Length != 0 && speSplit[0] != "" ? speSplit[0] : "100";
                    string h = speSplit.Length > 1 ? speSplit[1] : "100";
                    string MapFilestr = _lv;

                    MapFile = MapFilestr;
                    MapWidth = int.Parse(w);
                    MapHeight = int.Parse(h);

                    // Reads .Count, so online_dz_colormatthcik must have been loaded by BastMat.
                    if (online_dz_colormatthcik.Count > 0)
                    {
                        var online_dz_colormatthcikModel = online_dz_colormatthcik.FindAll(x => x.BaseMatId == BaseMat && x.ColorId == pInfo.Id);
                        if (online_dz_colormatthcikModel.Count > 0)
                        {
                            ExThick = "&ExThick=";
                            var tempStr = string.Join("|", online_dz_colormatthcikModel.Select(x => x.Thick));
                            ExThick += tempStr;
                        }
                    }
                    ProductInfo = Description;
                }
            }
            else
            {
                //数据验证，替换花色时必须替换为当前基材花色
                string verifiStr = VerificationResult();
                if (verifiStr != "")
                {
                    System.Windows.Forms.MessageBox.Show("选择结果，验证未通过。" + verifiStr);
                    return;
                }
                if (image != null)
                {
                    LorriVo.MotorFurnitureModel.TableParts pInfo = image.Tag as LorriVo.MotorFurnitureModel.TableParts;
                    string Description = "PartsID=" + pInfo.PartsID.ToString() + ",PartsNumber=" + pInfo.PartsNumber +
                        ",PartsName=" + pInfo.PartsName;
                    Description += ",PartsPrice=" + pInfo.PartsPrice.ToString() + ",SalesName=" + pInfo.SalesName;
                    Description += ",PartsSpecs=" + pInfo.PartsSpecs;
                    Description += ",SalesTel=111,PMTypeName=" + pInfo.PMTypeName + ",PSTypeName=" + pInfo.PSTypeName + ",SubType=" + 2;
                    // The map path points into the product\maps folder instead of the xjpg
                    // thumbnails; MapFile below is built from the part number in that folder.
                    Description += ",PicPath=" + pInfo.StrImagePath.Replace("\\product\\xjpg", "\\product\\maps");
                    if (pInfo.PartsColor != null)
                    {
                        Description += ",PartsColor=" + pInfo.PartsColor;
                    }
                    // Glass parts always report a reflection value of "100", and this also
                    // overwrites the part's own value.
                    if (pInfo.PSTypeName.Contains("玻璃"))
                    {
                        pInfo.FanSheXiShu = "100";
                    }
                    Description += ",FanSheXiShu=" + pInfo.FanSheXiShu;
                    Description += ",PingHuaDu=" + pInfo.PingHuaDu;
                    Description += ",AoTuDu=" + pInfo.AoTuDu;
                    Description += ",TouMingDu=" + pInfo.TouMingDu;
                    if (pInfo.TableMatType_Memo == "居中")
                    {
                        Description += ",Align=1";
                    }
                    string MapFilestr = WebSetting.exePath + "\\product\\maps\\" + pInfo.PartsNumber + ".jpg";
                    string[] speSplit = pInfo.PartsSpecs.Split('*');
                    // Same "W*H" parsing as online, but with a default of 200.
                    string w = speSplit.Length != 0 && speSplit[0] != "" ? speSplit[0] : "200";
                    string h = speSplit.Length > 1 ? speSplit[1] : "200";
                    MapFile = MapFilestr;
                    MapWidth = int.Parse(w);
                    MapHeight = int.Parse(h);

                    ProductInfo = Description;
                    ProductBigClass = "&BigClass=" + pInfo.BigClass;
                    //查询是否存在花色基材尺寸
                    if (ListTableGuiBoard.Count > 0)
                    {
                        // ExThick lists every board thickness for this base and colour, "0"
                        // included, joined by '|'.
                        List<TableGuiBoard> Ttems = ListTableGuiBoard.FindAll(x => x.BaseName == BaseName
                        && x.ColorName == pInfo.PartsName);
                        if (Ttems.Count > 0)
                        {
                            ExThick = "&ExThick=";
                            var tempStr = string.Join("|", Ttems.Select(x => x.ThickNess));
                            ExThick += tempStr;
                        }
                    }
                }
            }
            // Setting DialogResult closes a window shown with ShowDialog, and the public result
            // fields stay readable afterwards.
            this.DialogResult = true;
        }

        /// <summary>
        /// 验证
        /// </summary>
        /// <returns></returns>
        private string VerificationResult()
        {
            bool isSelect = false;
            string mesage = "";
            if (comUpdate.SelectedIndex != -1)
            {
                string thisColor = textNowColor.Text;
                string thisBase = textNowBase.Text;
                if (comUpdate.SelectedIndex == 0)//花色
                {
                    MatType matType = comBaseMat.SelectedItem as MatType;
                    if (matType == null || matType.name == thisBase || thisBase == "")
                    {
                        isSelect = true;
                    }
                    if (!isSelect)
                    {
                        mesage = "如要更换花色，请更换当前基材";
                    }
                }
                else if (comUpdate.SelectedIndex == 1)
                {
                    if (thisColor == "")
                    {
                        isSelect = true;
                    }
                    foreach (UIElement DA1 in PanelTwo.Children)
                    {
                        if (DA1 is RadioButton)
                        {
                            var userControl = ((RadioButton)DA1).Tag as LorriVo.MotorFurnitureModel.TableParts;
                            if (userControl.PartsName == thisColor)
                            {
                                isSelect = true;
                            }
                        }
                    }
                    if (!isSelect)
                    {
                        mesage = "如要更换基材，请更换对应花色";
                    }

                }
            }
            return mesage;
        }

        /// <summary>
        /// Page requested next by LoadInterProduct; it resets to 1 on node change and grows as the
        /// panel scrolls.
        /// </summary>
        public int PageIndex = 1;

        private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            ScrollViewer scrollViewer = e.OriginalSource as ScrollViewer;
            if (scrollViewer == null)
            {
                return;
            }
            // Remaining scroll distance below the viewport. For example, extent 1200, offset 900
            // and viewport 300 give 0, so the bottom has been reached.
            double transTime = scrollViewer.ExtentHeight - scrollViewer.VerticalOffset - scrollViewer.ViewportHeight;//用于处理滑动页面的减速

            // The offset test keeps a panel that fits without scrolling from loading pages; the
            // next page is appended to the collected colours and the panel is redrawn.
            if (scrollViewer.VerticalOffset > 0 && transTime == 0)//页面减速结束后滑动至底部后执行操作
            {
                PageIndex++;
                DZ_ColorType treeValue = chapterTreeInter.SelectedItem as DZ_ColorType;
                if (treeValue == null)
                {
                    return;
                }
                LoadInterProduct(treeValue, false);
                BindDZColors();
            }
        }
    }
}
