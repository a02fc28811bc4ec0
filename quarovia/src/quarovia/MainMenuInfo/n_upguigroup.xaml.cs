/*
 * Dialog for uploading a new cabinet or component (optType 1 or 2) or editing an existing one (3
 * or 4) on the server through RightMenuServices. The caller builds it with the mode, then prepares
 * it with FirstUpFile for a new item, which uploads the design XML at once, or with
 * FirstUpDate_Open for an edit, which loads the saved product into the form. AuToUpDataFile
 * instead re-uploads a file and saves without using the form. Enter runs TestValues to copy the
 * form into a product model, uploads the images (and, for edits, the XML again) and saves, closing
 * the window on success. The big-class change handler and the tree selection handler keep the
 * browse category in obj_fenlei, whose DataContext holds the chosen type id.
 */
using LorriVo;
using LorriVo.OnlineDecor.ShareModel;
using BRIRIVIK;
using BRIRIVIK.Helper;
using quarovia.Popup;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace quarovia.MainMenuInfo
{
    /// <summary>
    /// N_UpGuiGroup.xaml 的交互逻辑
    /// </summary>
    public partial class N_UpGuiGroup : Window
    {
        /// <summary>
        /// Result of the design XML upload. In add mode Enter reads its url and md5, so FirstUpFile
        /// must have succeeded before the user confirms.
        /// </summary>
        public UpFileResult UpXmlResult { get; set; }
        /// <summary>
        /// 1-柜体新增；2-组件新增；3-柜体修改，4-组件修改
        /// </summary>
        public int optType=0;
        /// <summary>
        /// Product loaded for editing. TestValues writes the form into this same object, so fields
        /// the form does not set, such as the image paths, keep their loaded values unless Enter
        /// replaces them.
        /// </summary>
        public Up_DZ_Products UpDateDZ;
        public N_UpGuiGroup(int tp)
        {
            InitializeComponent();
            optType = tp;
            // Only modes 1 to 4 change the title. Any other value keeps the XAML text, and Enter
            // then does nothing.
            if (optType == 1) { obj_opt.Text = "上传柜体"; }
            else if (optType == 2) { obj_opt.Text = "上传组件"; }
            if (optType == 3) { obj_opt.Text = "修改柜体"; }
            if (optType == 4) { obj_opt.Text = "修改组件"; }
        }

        /// <summary>
        /// 柜体、组件上传-文件选择
        /// </summary>
        /// <param name="xmlPath"></param>
        /// <returns></returns>
        public bool FirstUpFile(string xmlPath) {
            // The XML is uploaded as soon as it is chosen. If the result is null, nothing is bound
            // and the caller gets false.
            UpXmlResult = RightMenuServices.Up_XMLFile(xmlPath);
            if (UpXmlResult != null)
            {
                BindImgPathAndXMLPath(xmlPath);
                BindCombbox(UpXmlResult.FuncTypeId,UpXmlResult.NodeTypeId);
                return true;
            }
            return false;
        }
        /// <summary>
        /// 进行修改
        /// </summary>
        public bool FirstUpDate_Open(string id,string xmlPath) {
            // The path is shown before the lookup, so even if the lookup fails the field holds it.
            // In edit mode Enter uploads the file from this field again.
            obj_shejiwenjian.Text = xmlPath;
            //调接口查询
            string getStr = RightMenuServices.Get_DZ_Product(id);
            UpDateDZ = JsonConvert.DeserializeObject<Up_DZ_Products>(getStr);
            if (UpDateDZ != null)
            {
                //文件/图片
                StyleHelper.Bind_Image_URI(obj_xiaoguo, UpDateDZ.ImgPath);
                StyleHelper.Bind_Image_URI(obj_xiangqin, UpDateDZ.DetailsImgPath);
                // The combos must be bound before obj_fenlei is filled. Setting the big class
                // fires Obj_dalei_SelectionChanged, which clears obj_fenlei's text and type id.
                BindCombbox(UpDateDZ.FuncTypeId, UpDateDZ.NodeTypeId);
                
                obj_kuan.Text = UpDateDZ.Width;
                obj_gao.Text = UpDateDZ.Height;
                obj_sheng.Text = UpDateDZ.Depth;
                obj_mincheng.Text = UpDateDZ.Name;
                textCode.Text = UpDateDZ.Code;
                obj_miaoshu.Text = UpDateDZ.Description;//描述;
                obj_fenlei.Text = UpDateDZ.PathText;
                obj_fenlei.DataContext =UpDateDZ.TypeId;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 修改时文件操作
        /// </summary>
        public bool AuToUpDataFile(string id, string xmlPath) {
            //调接口查询
            string getStr = RightMenuServices.Get_DZ_Product(id);
            // Fetches the product, re-uploads the XML at xmlPath, swaps in the new url and md5 and
            // saves, without reading the form. It returns true only if the fetch, the upload and
            // the save all succeed.
            UpDateDZ = JsonConvert.DeserializeObject<Up_DZ_Products>(getStr);
            if (UpDateDZ != null)
            {
                UpXmlResult = RightMenuServices.Up_XMLFile(xmlPath);
                if (UpXmlResult == null) return false;
                UpDateDZ.FilePath = UpXmlResult.url;
                UpDateDZ.MD5Code = UpXmlResult.md5;
                if (UpXmlResult!=null && RightMenuServices.Up_DZ_Products(UpDateDZ).Success)
                { return true; }
            }
            return false;
        }
        //设置图标路径和XML路径
        public void BindImgPathAndXMLPath(string xmlPath)
        {
            obj_shejiwenjian.Text = xmlPath;
            //绑定图片
            string strImgPath = StyleHelper.GetFile_SmaeNameImagePath(xmlPath, ".jpg");
            StyleHelper.Bind_Image(obj_xiaoguo, strImgPath, false);
            StyleHelper.Bind_Image(obj_xiangqin, strImgPath, false);
        }
        //下拉框
        public void BindCombbox(string FuncTypeId,string NodeTypeId, string BigClass = "0") {
            var lstDZ_DaLei = RightMenuServices.Get_DZ_BigClass();
            obj_dalei.ItemsSource = lstDZ_DaLei;
            obj_dalei.DisplayMemberPath = "Name";
            obj_dalei.SelectedValuePath = "Code";
            // The handler is subscribed before SelectedIndex is set, so the next line already
            // loads the product types for the first class.
            obj_dalei.SelectionChanged += Obj_dalei_SelectionChanged;//绑定改变事件
            obj_dalei.SelectedIndex = 0;
            //如果有选中值
            if (!string.IsNullOrEmpty(BigClass))
            {
                // FindIndex gives -1 when no item matches, which leaves the combo with nothing
                // selected. For example, with the default "0" and no class coded "0", the big
                // class ends up unselected rather than on item 0.
                int chooseIndex = lstDZ_DaLei.FindIndex(x => x.Code == BigClass);
                obj_dalei.SelectedIndex = chooseIndex;
            }

            var lstDZ_FuncType = RightMenuServices.Get_DZ_FuncType();
            obj_gongneng.ItemsSource = lstDZ_FuncType;
            obj_gongneng.DisplayMemberPath = "Name";
            obj_gongneng.SelectedValuePath = "Id";
            obj_gongneng.SelectedIndex = 0;

            //如果有选中值
            if (!string.IsNullOrEmpty(FuncTypeId))
            {
                // The same -1 rule applies: an id that is missing from the list clears the
                // selection.
                int chooseIndex = lstDZ_FuncType.FindIndex(x => x.Id == FuncTypeId);
                obj_gongneng.SelectedIndex = chooseIndex;
            }

            var lstDZ_NodeType = RightMenuServices.DZ_NodeType();
            obj_cengji.ItemsSource = lstDZ_NodeType;
            obj_cengji.DisplayMemberPath = "Name";
            obj_cengji.SelectedValuePath = "Id";
            obj_cengji.SelectedIndex = 0;

            //如果有选中值
            if (!string.IsNullOrEmpty(NodeTypeId))
            {
                int chooseIndex = lstDZ_NodeType.FindIndex(x => x.Id == NodeTypeId);
                obj_cengji.SelectedIndex = chooseIndex;
            }
        }
        //大类改变
        private void Obj_dalei_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            DZ_BigClass selMod = obj_dalei.SelectedItem as DZ_BigClass;
            if (selMod != null)
            {
                // Loads the chosen class's product types into obj_liulan. It also clears the
                // browse category, so a category picked under the previous class cannot be
                // submitted; TestValues rejects the empty type id.
                var lstDZ_ProductType = RightMenuServices.Get_DZ_ProductType(selMod.Code).Data;
                obj_liulan.DataContext = lstDZ_ProductType;
                obj_fenlei.Text = "";
                obj_fenlei.DataContext = "";
            }
        }
        /// <summary>
        /// 确定上传点击
        /// </summary>
        private void Enter(object sender, RoutedEventArgs e)
        {
            // In add mode a fresh model is filled from the form, both images are required, and the
            // creator fields come from the logged-in user.
            if (optType == 1 || optType == 2)//新增部件
            {
                Up_DZ_Products _model = new Up_DZ_Products();
                if (TestValues(ref _model))
                {
                    // Relies on UpXmlResult from FirstUpFile; the XML is not uploaded again here.
                    _model.FilePath = UpXmlResult.url;
                    _model.MD5Code = UpXmlResult.md5;


                    string _ImgPath_xg = StyleHelper.Get_ImagePath(obj_xiaoguo);
                    // An empty path means no image is bound.
                    if (_ImgPath_xg == "")
                    {
                        new CXMessageBox(BoxType.Error, "效果图不能为空，请选择").ShowDialog(); return;
                    }

                    string _ImgPath_xq =StyleHelper.Get_ImagePath(obj_xiangqin);
                    if (_ImgPath_xq =="")
                    {
                        new CXMessageBox(BoxType.Error, "详情图不能为空，请选择").ShowDialog(); return;
                    }

                    // Images are uploaded only after every check has passed, so a rejected form
                    // uploads no image.
                    UpFileResult xgRet = RightMenuServices.Up_ImageFile(_ImgPath_xg);
                    UpFileResult xqRet= RightMenuServices.Up_ImageFile(_ImgPath_xq);
                    _model.CompanyId = WebSetting.LoginResultData.CompanyId;
                    _model.CreatorId = WebSetting.LoginResultData.Id;
                    _model.CreatorRealName = WebSetting.LoginResultData.NickName;
                    _model.DetailsImgPath = xqRet.url;
                    _model.ImgPath = xgRet.url;
                    // If the save fails, the window stays open with the entered values.
                    if (RightMenuServices.Up_DZ_Products(_model).Success)
                    {
                        StyleHelper.ShowMessageBox_Info( "上传成功");
                        this.Close(); return;
                    }
                }
                
            }
            else if (optType == 3 || optType == 4)//修改柜体、组件
            {
                // The form is written into the loaded UpDateDZ and the XML at the shown path is
                // uploaded again. Each image is uploaded only if one is bound; otherwise the
                // loaded URL stays.
                if (TestValues(ref UpDateDZ))
                {
                    //上传设计文件
                    UpXmlResult = RightMenuServices.Up_XMLFile(obj_shejiwenjian.Text);
                    // A null upload result returns with the window open and nothing saved, but
                    // TestValues has already changed UpDateDZ in memory.
                    if (UpXmlResult == null) return;
                    UpDateDZ.FilePath = UpXmlResult.url;
                    UpDateDZ.MD5Code = UpXmlResult.md5;
                    if (UpXmlResult != null)
                    {
                        string _ImgPath_xg = StyleHelper.Get_ImagePath(obj_xiaoguo);
                        if (_ImgPath_xg!="")
                        {
                            UpFileResult xgRet = RightMenuServices.Up_ImageFile(_ImgPath_xg);
                            UpDateDZ.ImgPath = xgRet.url;
                        }

                        string _ImgPath_xq = StyleHelper.Get_ImagePath(obj_xiangqin);
                        if (_ImgPath_xq!="")
                        {
                            UpFileResult xqRet = RightMenuServices.Up_ImageFile(_ImgPath_xq);
                            UpDateDZ.DetailsImgPath = xqRet.url;
                        }

                        if (RightMenuServices.Up_DZ_Products(UpDateDZ).Success) { StyleHelper.ShowMessageBox_Info("修改成功");this.Close(); }
                    }
                }
            }
        }
        //验证文本框
        public bool TestValues(ref Up_DZ_Products model)
        {
            // The checks run in form order and stop at the first failure. The model is written
            // only after all of them pass, so a failed check leaves it unchanged.
            Test_Val<string> reqMincheng = StyleHelper.Test_TextBox<string>(obj_mincheng, "名称不能为空或输入有误，请检查", false);
            if (!reqMincheng.success) return false;

            Test_Val<float> floatKuan = StyleHelper.Test_TextBox<float>(obj_kuan, "请检查 宽 输入是否为数字", true);
            if (!floatKuan.success) return false;

            Test_Val<float> flaotGao = StyleHelper.Test_TextBox<float>(obj_gao, "请检查 高 输入是否为数字", true);
            if (!flaotGao.success) return false;

            Test_Val<float> flaotSen = StyleHelper.Test_TextBox<float>(obj_sheng, "请检查 深 输入是否为数字", true);
            if (!flaotSen.success) return false;

            Test_Val<DZ_BigClass> dalei = StyleHelper.Test_Combbox<DZ_BigClass>(obj_dalei, "大类不能为空，请选择");
            if (!dalei.success) return false;

            Test_Val<DZ_BigClass> cengji = StyleHelper.Test_Combbox<DZ_BigClass>(obj_cengji, "层级下拉选项不能为空，请选择");
            if (!cengji.success) return false;

            Test_Val<DZ_BigClass> gongneng = StyleHelper.Test_Combbox<DZ_BigClass>(obj_gongneng, "功能分类下拉选项不能为空，请选择");
            if (!gongneng.success) return false;

            // The category comes from the tree or from the loaded product. The empty string set
            // after a big-class change counts as missing.
            if (obj_fenlei.DataContext == null || string.IsNullOrEmpty(obj_fenlei.DataContext.ToString())) { new CXMessageBox(BoxType.Error, "浏览分类不能为空，请选择").ShowDialog(); return false; }

            // Sizes are stored as the text of the parsed float, not the raw input. For example, a
            // width typed as 600.0 is saved as "600".
            model.Depth = flaotSen.retDT.ToString();
            model.Description = obj_miaoshu.Text;
            model.FuncTypeId = gongneng.retDT.Id;
            model.Height = flaotGao.retDT.ToString();
            model.Name = obj_mincheng.Text;
            model.NodeTypeId = cengji.retDT.Id;
            model.TypeId = obj_fenlei.DataContext.ToString();
            model.Width = floatKuan.retDT.ToString();
            model.Code = textCode.Text;
            return true;
        }

        private void Cancle(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void TreePartsBasePartsType_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Only DZ_ProductType nodes are used. Such a node sets the shown title and puts its id
            // in DataContext, and that id is later saved as TypeId.
            DZ_ProductType model = e.NewValue as DZ_ProductType;
            if (model != null)
            {
                obj_fenlei.Text = model.Title;
                obj_fenlei.DataContext = model.Id;
            }
        }

        private void TreePartsBasePartsType_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Re-raises the wheel as a MouseWheel event with the sender as its source, from the
            // sender's second item. This requires the sender to be a ComboBox whose item at index
            // 1 is a ComboBoxItem.
            MouseWheelEventArgs eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
            eventArg.RoutedEvent = MouseWheelEvent;
            eventArg.Source = sender;
            ComboBox comb = sender as ComboBox;
            ((ComboBoxItem)comb.Items[1]).RaiseEvent(eventArg);
        }
        //效果图按钮
        private void opt_xiaoguotu(object sender, RoutedEventArgs e)
        {
            // Only .jpg files can be picked. A blank result keeps the current image.
            string _sltImgPath = StyleHelper.Pop_SelectFile("图片|*.jpg","选择文件");
            if (!string.IsNullOrWhiteSpace(_sltImgPath))
            {
                StyleHelper.Bind_Image(obj_xiaoguo, _sltImgPath,false);
            }
        }
        //详情图按钮
        private void opt_xiangqintu(object sender, RoutedEventArgs e)
        {
            string _sltImgPath = StyleHelper.Pop_SelectFile("图片|*.jpg", "选择文件");
            if (!string.IsNullOrWhiteSpace(_sltImgPath))
            {
                StyleHelper.Bind_Image(obj_xiangqin, _sltImgPath,false);
            }
        }

        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove lets the window be dragged from the grid. It can be called here because the
            // left button is down.
            this.DragMove();
        }
    }
}
