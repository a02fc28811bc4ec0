using BririVik;
using JallaNex.Helper;
using LorriVo.OnlineDecor;
using LorriVo.ShareModel;
using Newtonsoft.Json;
using quarovia.Popup;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using WPF3D.Helper;

namespace quarovia.MainMenuInfo.ShareInfo
{
    /// <summary>
    /// 柜体云分享（FileType 1 单元柜，2 组合柜）
    /// </summary>
    public partial class SharingCabinetCynenor : Window
    {
        public HouseTable HouseTableInfo { get; set; }
        //用户Id
        public int UserId { get; set; }
        /// <summary>
        /// 引擎导出的柜体文件（cloudshare\cxp 下的 .cxml）
        /// </summary>
        public string CabinetFile = "";
        public FilterModel FilterModel { get; set; }
        /// <summary>
        /// Type 0 封面图片（第一张选的图），Type 1 产品图片
        /// </summary>
        public List<PictureClass> PicList = new List<PictureClass>();

        /// <summary>
        /// args is read with GetLineHelper for the FileType, SerialCode and Client keys. FileType
        /// "2" titles the window as a combination cabinet share, and any other value titles it as a
        /// unit cabinet share.
        /// </summary>
        public SharingCabinetCynenor(string args, int userId)
        {
            InitializeComponent();
            UserId = userId;
            HouseTableInfo = new HouseTable();
            HouseTableInfo.FileType = GetLineHelper.GetLineVar(args, "FileType");
            HouseTableInfo.SerialCode = GetLineHelper.GetLineVar(args, "SerialCode");
            HouseTableInfo.Client = GetLineHelper.GetLineVar(args, "Client");
            obj_name.Text = HouseTableInfo.FileType == "2" ? "组合柜分享" : "单元柜分享";
            InitLookUpEdit();
            // The folder must exist, or GetFiles throws and the window is not built. Only the
            // first .cxml listed is used, and GetFiles gives no guaranteed order. With none,
            // CabinetFile stays "" and Button_Submit stops at its File.Exists check.
            var files = Directory.GetFiles(BRIRIVIK.Helper.WebSetting.exePath + "\\cloudshare\\cxp", "*.cxml");
            if (files.Length > 0)
            {
                CabinetFile = files[0];
                textFile.Text = Path.GetFileName(CabinetFile);
            }
        }

        public void InitLookUpEdit()
        {
            // With a null result the three combos stay empty. Button_Submit's check on type and
            // style text then stops every submit.
            FilterModel = ShareServices.GetCabinet(HouseTableInfo.Client);
            if (FilterModel == null)
            {
                return;
            }
            lkRoom.ItemsSource = FilterModel.RoomTypes;
            lkType.ItemsSource = FilterModel.UnitCabinetTypes;
            lkStyle.ItemsSource = FilterModel.ProductStyles;
        }

        public void InitPictures(List<PictureClass> picList)
        {
            // The panel is rebuilt from the whole list on every call.
            panelPicList.Children.Clear();
            foreach (var item in picList)
            {
                panelPicList.Children.Add(new UC_Picture(item, 0));
            }
        }

        /// <summary>
        /// 添加图片：列表里没有封面时，第一张作封面
        /// </summary>
        private void Button_AddPic(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog fd = new System.Windows.Forms.OpenFileDialog();
            fd.Multiselect = true;
            fd.Filter = "Image Files(*.JPG;*.PNG;*.jpeg;*.BMP)|*.JPG;*.PNG;*.BMP;*.jpeg";
            fd.RestoreDirectory = true;
            if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                foreach (var item in fd.FileNames)
                {
                    // This is recomputed for each file. Three files chosen into a list with no
                    // cover give Types 0, 1 and 1, and a later batch adds only Type 1.
                    int type = PicList.Any(m => m.Type == 0) ? 1 : 0;
                    PicList.Add(new PictureClass() { Type = type, FullPath = item, Name = Path.GetFileName(item) });
                }
                InitPictures(PicList);
            }
        }

        /// <summary>
        /// 提交：柜体文件分包上传，校验MD5后把柜体信息和图片一起提交
        /// </summary>
        private void Button_Submit(object sender, RoutedEventArgs e)
        {
            if (HouseTableInfo.Client == "")
            {
                StyleHelper.ShowMessageBox_Error("获取厂商信息失败,请联系管理员");
                return;
            }
            if (!File.Exists(CabinetFile))
            {
                StyleHelper.ShowMessageBox_Error("没有生成柜体文件，请检查！");
                return;
            }
            // Room is optional. Name, type, style and a Type 0 picture are required.
            if (textName.Text.Trim() == "" || lkType.Text == "" || lkStyle.Text == "" || !PicList.Any(m => m.Type == 0))
            {
                StyleHelper.ShowMessageBox_Error("请检查名称，类型，风格，封面图片，是否填写");
                return;
            }
            try
            {
                string md5Fs = FileHelper.GetMD5HashFromFile(CabinetFile);
                string ext = Path.GetExtension(CabinetFile).Replace(".", "");
                string urlPath = "";
                string newmd5 = "";
                string fname = "";
                VelsaLix.UpLoadFileCynenor.UploadFileSoapClient client = new VelsaLix.UpLoadFileCynenor.UploadFileSoapClient();
                using (FileStream fileStream = new FileStream(CabinetFile, FileMode.Open, FileAccess.Read))
                {
                    BinaryReader binaryReader = new BinaryReader(fileStream);
                    // 20,971,520 bytes is 20 × 1024 × 1024. A 50 MiB file gives 2 full parts and a
                    // 10 MiB remainder, so 3 parts. A 40 MiB file gives exactly 2.
                    int eachPacketAPartSize = 20971520;//20M,服务器端有限制
                    int packetCount = (int)(fileStream.Length / eachPacketAPartSize);
                    if ((fileStream.Length % eachPacketAPartSize) != 0)
                    {
                        packetCount++;
                    }
                    // Here the type follows the part count, so a file of exactly 20 MiB is one
                    // part with type "1". An empty file gives 0 parts, Upload is never called and
                    // newmd5 stays empty.
                    string type = packetCount > 1 ? "2" : "1";
                    for (int i = 1; i <= packetCount; i++)
                    {
                        // fname is empty on the first call. The name the server returns there is
                        // passed on every later call. ReadBytes returns fewer bytes for the last
                        // part.
                        var data = client.Upload(md5Fs, fname, HouseTableInfo.Client, binaryReader.ReadBytes(eachPacketAPartSize), i, packetCount, fileStream.Length, type, ext);
                        if (i == 1)
                        {
                            fname = data.FileName;
                        }
                        if (i == packetCount)
                        {
                            urlPath = data.UrlPath;
                            newmd5 = data.MD5Code;
                        }
                    }
                }
                // On a mismatch neither the pictures nor the cabinet record are sent.
                if (md5Fs != newmd5)
                {
                    new CXMessageBox(BoxType.Info, "上传失败").ShowDialog();
                    return;
                }
                VelsaLix.UpLoadFileCynenor.FileUpLoads upModel = new VelsaLix.UpLoadFileCynenor.FileUpLoads();
                upModel.Company = HouseTableInfo.Client;
                // One less than the number of pictures sent.
                upModel.Count = PicList.Count - 1;
                upModel.CreateBy = UserId;
                // 1 柜体（场景分享为2）
                upModel.ModelId = 1;
                List<VelsaLix.UpLoadFileCynenor.UnitModel> unitList = new List<VelsaLix.UpLoadFileCynenor.UnitModel>();
                // OrderBy puts the cover first. It is a stable sort, so product pictures keep the
                // order they were added in.
                foreach (var item in PicList.OrderBy(m => m.Type))
                {
                    var unit = new VelsaLix.UpLoadFileCynenor.UnitModel()
                    {
                        ImageFile = File.ReadAllBytes(item.FullPath),
                        FaceSign = item.Type == 0 ? 1 : 0,
                        Name = Path.GetFileNameWithoutExtension(item.FullPath)
                    };
                    // Only the cover entry carries the cabinet details, file URL and checksum.
                    if (item.Type == 0)
                    {
                        unit.Name = textName.Text.Trim();
                        unit.Number = Guid.NewGuid().ToString();
                        // Room falls back to 0 when nothing is chosen. Type and style text was
                        // required above.
                        unit.PRoomId = lkRoom.SelectedValue == null ? 0 : int.Parse(lkRoom.SelectedValue.ToString());
                        unit.PTypeId = int.Parse(lkType.SelectedValue.ToString());
                        unit.StyleId = int.Parse(lkStyle.SelectedValue.ToString());
                        // Non-numeric size text throws in ToSize. The catch below shows the
                        // message, and FileUpLoads is not called.
                        unit.CWidth = ToSize(textWidth.Text);
                        unit.CHeight = ToSize(textHeight.Text);
                        unit.CDepth = ToSize(textDepth.Text);
                        unit.Designer = textStylist.Text.Trim();
                        unit.Memo = textMemo.Text.Trim();
                        unit.Status = 1;
                        unit.UpTime = DateTime.Now;
                        unit.UpdateTime = DateTime.Now;
                        unit.DesignPath = urlPath;
                        unit.Md5Code = md5Fs;
                        unit.FileName = fname;
                        unit.UserId = UserId;
                        unit.Company = HouseTableInfo.Client;
                    }
                    unitList.Add(unit);
                }
                upModel.UnitList = unitList.ToArray();
                var resultInfo = JsonConvert.DeserializeObject<ResultInfo>(client.FileUpLoads(upModel));
                // Compared without regard to case. A null reply shows the generic failure text.
                if (resultInfo != null && resultInfo.Result.ToUpper() == "TRUE")
                {
                    new CXMessageBox(BoxType.Info, "上传成功").ShowDialog();
                    Close();
                }
                else
                {
                    new CXMessageBox(BoxType.Info, resultInfo == null ? "上传失败" : resultInfo.Msg).ShowDialog();
                }
            }
            catch (Exception exx)
            {
                System.Windows.Forms.MessageBox.Show(exx.Message);
            }
        }

        /// <summary>
        /// 尺寸：空为不填，如"600"得600
        /// </summary>
        private static int? ToSize(string text)
        {
            // text must not be null. Whitespace-only text counts as empty, and "60.5" or "abc"
            // makes int.Parse throw FormatException.
            if (text.Trim() == "")
            {
                return null;
            }
            return int.Parse(text.Trim());
        }

        private void Button_Close(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws InvalidOperationException unless the left button is down.
            if (e.LeftButton == MouseButtonState.Pressed)
                DragMove();
        }
    }
}
