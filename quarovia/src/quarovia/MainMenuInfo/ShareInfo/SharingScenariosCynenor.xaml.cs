/*
 * Collects the details of a scene to share, packs the scene folder into a password-protected
 * archive on a background thread, and uploads the archive, the record and the pictures. The
 * constructor reads HouseTableInfo from the argument string, fills the lookups, shows the first
 * .jpg in cloudshare\cxp, starts CreateSource and attaches one submit handler chosen by the client
 * key. CreateSource either runs rar.exe through CompressRar or, when the RAR tool is not
 * registered, builds a zip with CreateZip. Both set HouseSourceFile and the status text that
 * TestData checks. Each handler validates the form, uploads the archive in numbered chunks and
 * compares the returned MD5. It then saves the record with Update and sends all pictures in one
 * FileUpLoads call.
 */
using JallaNex.Helper;
using BririVik;
using LorriVo.OnlineDecor;
using LorriVo.ShareModel;
using quarovia.Popup;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using WPF3D.Helper;

namespace quarovia.MainMenuInfo.ShareInfo
{
    /// <summary>
    /// 云分享设置
    /// </summary>
    public partial class SharingScenariosCynenor : Window
    {
        /// <summary>
        /// Filled only in the constructor, from the argument string. Client selects the lookups and
        /// the submit handler, and is sent as Company with every upload. Temple is set to "0" when
        /// absent, because every handler runs int.Parse on it for IsSample.
        /// </summary>
        public HouseTable HouseTableInfo { get; set; }
        //用户Id
        public int UserId { get; set; }
        /// <summary>
        /// Path of the archive to upload. It stays empty until CompressRar or CreateZip finishes on
        /// the background thread that the constructor starts. The submit handlers read it for the
        /// MD5, for the chunk reads and for the extension sent to the server.
        /// </summary>
        public string HouseSourceFile = "";
        /// <summary>
        /// Read once from the appSettings key CloudShareWebApiUrl; it is null when that key is
        /// missing.
        /// </summary>
        public string WebApiUrl = ConfigurationManager.AppSettings["CloudShareWebApiUrl"];
        /// <summary>
        /// Base name of the first .jpg, set only when the RAR tool is registered. CompressRar uses
        /// it to choose the folder and the .jpg and .cxf files it puts into the archive, so the
        /// constructor sets it before CreateSource starts.
        /// </summary>
        public string YuanName { get; set; }
        /// <summary>
        /// Lookup data loaded by InitLookUpEdit. lkProvince_SelectionChanged filters its
        /// CityModels, so it must be assigned before any province is selected.
        /// </summary>
        public FilterModel FilterModel { get; set; }
        /// <summary>
        /// Pictures to upload. The entry with Type 0 is the cover that the constructor adds, and it
        /// is sent with FaceSign 1. Pictures added by Button_Click_3 have Type 1. The handlers send
        /// Count as PicList.Count - 1, which is the number of non-cover pictures when the list
        /// holds exactly one cover.
        /// </summary>
        public List<PictureClass> PicList = new List<PictureClass>();
        /// <summary>
        /// Progress window. ShowProgross creates it on first use and HiddenProgress sets it back to
        /// null. It is read and written only inside Dispatcher.Invoke, so the upload worker never
        /// touches it directly.
        /// </summary>
        public Win_ProgressBar progressBar;
        /// <summary>
        /// File paths gathered by DirectorCount. Nothing here clears the list, so each later
        /// DirectorCount call on the same window appends to the paths already collected.
        /// </summary>
        List<string> listString = new List<string>();
        /// <summary>
        /// GetLineHelper.GetLineVar reads the scene fields from args under the keys FileType,
        /// SerialCode, Client, RoomType, RoomArea and Temple. userId is sent as UserId on every
        /// record. The constructor calls ShareServices.Gethouse and copies the cover synchronously,
        /// then hands the compression to a thread-pool thread.
        /// </summary>
        public SharingScenariosCynenor(string args, int userId)
        {
            InitializeComponent();
            UserId = userId;
            HouseTableInfo = new HouseTable();
            var argArr = args.Split('&');
            // Each field is looked up by key in args. Client is read twice; the second copy, held
            // in the local client, decides which submit handler is attached at the end.
            HouseTableInfo.FileType = GetLineHelper.GetLineVar(args, "FileType");
            HouseTableInfo.SerialCode = GetLineHelper.GetLineVar(args, "SerialCode");
            HouseTableInfo.Client = GetLineHelper.GetLineVar(args, "Client");
            HouseTableInfo.RoomType = GetLineHelper.GetLineVar(args, "RoomType");
            HouseTableInfo.RoomArea = GetLineHelper.GetLineVar(args, "RoomArea");
            var temple = GetLineHelper.GetLineVar(args, "Temple");
            var client = GetLineHelper.GetLineVar(args, "Client");
            // An empty Temple becomes "0". Every submit handler builds IsSample with
            // int.Parse(HouseTableInfo.Temple), which would throw a FormatException on an empty
            // string.
            HouseTableInfo.Temple = temple == "" ? "0" : temple;
            // This must run before lkType.SelectedValue is set below. It assigns every ItemsSource
            // and selects index 0, and the room-type match below then replaces that default.
            InitLookUpEdit();
            textArea.Text = HouseTableInfo.RoomArea;
            // Takes the first room type whose Name contains RoomType; for example, RoomType "Bed"
            // matches "Master Bed". An empty RoomType matches the first type, because every string
            // contains the empty string. When nothing matches, id becomes 0.
            var type = ShareServices.Gethouse(HouseTableInfo.Client).ModelHouseTypeModels.Find(m => m.Name.Contains(HouseTableInfo.RoomType));
            var id = type == null ? 0 : type.ID;
            lkType.SelectedValue = id;
            // ExistsWinRar returns the registered path of the RAR tool, or an empty string.
            // CreateSource makes the same choice. The RAR branch creates a second .jpg that
            // CreateSource counts, while the other branch shows the original image as it is.
            if (ExistsWinRar() != "")
            {
                var directoryInfors = new DirectoryInfo(BRIRIVIK.Helper.WebSetting.exePath + "\\cloudshare\\cxp");
                // First throws InvalidOperationException when no file name in cxp contains ".jpg".
                // Nothing here catches it, so the window is not built.
                var fileName = directoryInfors.GetFiles().First(m => m.Name.Contains(".jpg"));
                // Derives the cover copy name: cxp\scene.jpg gives cxp\scene-01.jpg, and "scene"
                // is kept in YuanName.
                var rarFileName = BRIRIVIK.Helper.WebSetting.exePath + "\\cloudshare\\cxp\\" + Path.GetFileNameWithoutExtension(fileName.FullName) + "-01.jpg";
                YuanName = Path.GetFileNameWithoutExtension(fileName.FullName);
                // The copy stays outside the archive as the uploaded cover, while CompressRar
                // later moves the original .jpg into the archive. The copy also leaves two .jpg
                // files in the folder, which CreateSource requires before it compresses. File.Copy
                // without overwrite throws if the -01 file already exists.
                File.Copy(fileName.FullName, rarFileName);
                if (File.Exists(fileName.FullName))
                {
                    var pictureClass1 = new PictureClass() { Type = 0, FullPath = rarFileName, Name = fileName.Name };
                    PicList.Add(pictureClass1);
                    InitPictures(PicList);
                    PicFileName.Text = Path.GetFileNameWithoutExtension(fileName.FullName) + "-01.jpg";
                    BitmapImage bitmap = new BitmapImage();
                    // The bytes are read into memory and decoded with BitmapCacheOption.OnLoad, so
                    // decoding finishes during EndInit. The stream can therefore close at the end
                    // of the using block without holding the -01 file open. Freeze makes the
                    // bitmap read-only.
                    using (MemoryStream files = new MemoryStream(File.ReadAllBytes(rarFileName)))
                    {
                        bitmap = new BitmapImage();
                        bitmap.DecodePixelHeight = 100;
                        bitmap.BeginInit();
                        bitmap.CacheOption = BitmapCacheOption.OnLoad;
                        bitmap.StreamSource = files;
                        bitmap.EndInit();
                        bitmap.Freeze();
                    }
                    pictureEditBig.Source = bitmap;

                }
            }
            else
            {
                // Without the RAR tool the original .jpg is itself the cover. CreateZip later zips
                // the whole folder, this image included, and moves nothing out of it.
                var directoryInfors = new DirectoryInfo(BRIRIVIK.Helper.WebSetting.exePath + "\\cloudshare\\cxp");
                var fileName = directoryInfors.GetFiles().First(m => m.Name.Contains(".jpg"));
                if (File.Exists(fileName.FullName))
                {
                    var pictureClass1 = new PictureClass() { Type = 0, FullPath = fileName.FullName, Name = fileName.Name };
                    PicList.Add(pictureClass1);
                    InitPictures(PicList);
                    // In this branch the displayed name has neither "-01" nor an extension, unlike
                    // the RAR branch.
                    PicFileName.Text = Path.GetFileNameWithoutExtension(fileName.FullName);
                    BitmapImage bitmap = new BitmapImage();
                    // Only DecodePixelWidth is set, so the height follows the aspect ratio; a
                    // 1280x720 image decodes to 320x180.
                    bitmap.BeginInit();
                    bitmap.UriSource = new Uri(fileName.FullName);
                    //设置图像显示的大小,即:设置这个属性就会隐式地重新取样(也就是说,图像不会以原始图像的大小显示,比如:把一个720x480的图片设置宽为320,那么另一个属性就是180);
                    bitmap.DecodePixelWidth = 320;
                    bitmap.EndInit();
                    pictureEditBig.Source = bitmap;
                }
            }
            // Delegate BeginInvoke runs CreateSource on a thread-pool thread, so the window opens
            // while compression goes on. CreateSource updates textStylistFile only through its
            // dispatcher and catches its own exceptions.
            new Action(CreateSource).BeginInvoke(null, null);
            // The client key is compared in lower case, and exactly one handler is attached to
            // btnSubmit. Three keys get their own service handlers. Any other key hides the nine
            // textZenroro labels and uses Button_Click_YIGUI, the only handler that calls TestData
            // with checkAll false.
            if (client.ToLower() == "zenroro")
            {
                btnSubmit.Click += Button_Click_ZENRORO;
            }
            else if (client.ToLower() == "holikezz")
            {
                btnSubmit.Click += Button_Click_HOLIKEZZ;
            }
            else if (client.ToLower() == "holikedp")
            {
                btnSubmit.Click += Button_Click_HOLIKEDP;
            }
            else
            {
                textZenroro1.Visibility = Visibility.Hidden;
                textZenroro2.Visibility = Visibility.Hidden;
                textZenroro3.Visibility = Visibility.Hidden;
                textZenroro4.Visibility = Visibility.Hidden;
                textZenroro5.Visibility = Visibility.Hidden;
                textZenroro6.Visibility = Visibility.Hidden;
                textZenroro7.Visibility = Visibility.Hidden;
                textZenroro8.Visibility = Visibility.Hidden;
                textZenroro9.Visibility = Visibility.Hidden;
                btnSubmit.Click += Button_Click_YIGUI;
            }
        }
        /// <summary>
        /// 提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_YIGUI(object sender, RoutedEventArgs e)
        {
            string strOwner;
            // checkAll false skips the phone, designer, province, city, estate, view URL and
            // owner-need checks. Besides the client and compression checks, this handler requires
            // only the name, series, type and style.
            if (!TestData(out strOwner, false))
            {
                return;
            }
            try
            {
                // The cover is the PicList entry with Type 0. If there is none, Find returns null,
                // reading FullPath throws, and the catch at the end shows the exception message.
                var imgPath = PicList.Find(m => m.Type == 0).FullPath;
                var fileSourceFile = HouseSourceFile;
                var fileImage = imgPath;
                string newmd5 = "";
                string fname = "";
                //大文件分包数
                string type = "2";
                // The extension without its dot goes with every chunk: "cxp" for zipfile.cxp, or
                // "zip" for zipfile.zip.
                var ext = Path.GetExtension(HouseSourceFile).Replace(".", "");
                if (!File.Exists(fileSourceFile))
                {
                    MessageBox.Show(fileSourceFile + "文件不存在");
                }
                //生成MD5码
                string md5Fs = FileHelper.GetMD5HashFromFile(fileSourceFile);
                //上传接口
                VelsaLix.UpLoadFileCynenor.UploadFileSoapClient client = new VelsaLix.UpLoadFileCynenor.UploadFileSoapClient();
                // The record passed to Update below is built from the form. Combo values fall back
                // to 0 when nothing is selected. A blank area box gives 0; otherwise double.Parse
                // uses the current culture, and a non-number throws into the catch. Number is a
                // new GUID on each click, Owner is the comma list from TestData, and DesignPath is
                // filled from the reply to the last chunk.
                byte[] conMM;
                #region 提交模型数据
                //模型基本信息数据
                VelsaLix.UpLoadFileCynenor.ModelHouse house = new VelsaLix.UpLoadFileCynenor.ModelHouse
                {
                    CxpFile = null,
                    ImageFile = null,
                    Name = this.textName.Text.Trim(),
                    Number = Guid.NewGuid().ToString(),
                    RoomId = int.Parse(lkType.SelectedValue == null ? "0" : lkType.SelectedValue.ToString()),
                    PStyleId = int.Parse(lkStyle.SelectedValue == null ? "0" : lkStyle.SelectedValue.ToString()),
                    CityId = int.Parse(lkCity.SelectedValue == null ? "0" : lkCity.SelectedValue.ToString()),
                    SeriesId = int.Parse(lkSeries.SelectedValue == null ? "0" : lkSeries.SelectedValue.ToString()),
                    Owner = strOwner,
                    Estate = txtEstate.Text.Trim(),
                    Company = HouseTableInfo.Client,
                    MinArea = textAreaMin.Text.Trim() =="" ? 0 : double.Parse(textAreaMin.Text.ToString()),
                    MaxArea = textAreaMax.Text.Trim() == "" ? 0 : double.Parse(textAreaMax.Text.ToString()),
                    Area = textArea.Text.Trim() == "" ? 0 : double.Parse(textArea.Text.ToString()),
                    Price = 00,
                    Designer = textStylist.Text.Trim(),
                    Phone = this.txtPhone.Text.Trim(),
                    Agency = "",//代理商
                    Volume = 0,//容积率
                    Memo = textMemo.Text.Trim(),
                    Status = 1,
                    UpTime = DateTime.Now,
                    ImageMaxPath = "",
                    ImageMinPath = "",
                    DesignPath = "",
                    Md5Code = md5Fs,
                    SearchCount = 0,
                    ClickCount = 0,
                    DownLoadCount = 0,
                    UpdateTime = DateTime.Now,
                    CompanyId = 0,
                    UserId = UserId,
                    Tuobi = 0,
                    ViewUrl = textViewUrl.Text.Trim(),
                    IsSample = int.Parse(HouseTableInfo.Temple)
                };

                #endregion
                //以文件流的方式读取,已解决打开文件占用问题
                using (FileStream fileStream = new FileStream(fileSourceFile, FileMode.Open))
                {
                    // Chunks are 20 MiB (20,971,520 bytes), and the count rounds up. For a
                    // 45,000,000-byte file, 45,000,000 / 20,971,520 is 2 remainder 3,056,960, so 3
                    // chunks are sent. A file smaller than one chunk is sent as type "1"; larger
                    // files, and a file of exactly 20 MiB, keep type "2". A zero-length file gives
                    // 0 chunks, newmd5 stays empty, and the MD5 comparison below fails.
                    BinaryReader binaryReader = new BinaryReader(fileStream);
                    long fileSize = fileStream.Length;
                    int eachPacketAPartSize = 20 * 1024 * 1024; //20M
                    int packetCount = (int)(fileSize / eachPacketAPartSize);
                    if ((fileSize % eachPacketAPartSize) != 0)
                    {
                        packetCount++;
                    }

                    if (eachPacketAPartSize > fileSize)
                    {
                        type = "1";
                    }
                    // Chunks go in order starting at 1. The first call sends an empty fname; the
                    // FileName from reply 1 is then passed with every later chunk. ReadBytes
                    // returns a shorter array for the last chunk. UrlPath and MD5Code are taken
                    // only from the reply to the last chunk, which is also the first chunk when
                    // the count is 1.
                    for (int i = 1; i <= packetCount; i++)//循环，将文件分包回话上传
                    {
                        eachPacketAPartSize = 20971520;//20M,服务器端有限制
                        conMM = binaryReader.ReadBytes(eachPacketAPartSize);//读取部分流
                        // The arguments for each chunk are the local MD5, the server file name,
                        // the client, the bytes, the 1-based index, the total count, the full file
                        // length, the type and the extension.
                        var data = client.Upload(md5Fs, fname, HouseTableInfo.Client, conMM, i, packetCount, fileStream.Length, type, ext);
                        if (i == 1)
                        {
                            fname = data.FileName;
                        }
                        if (i == packetCount)
                        {
                            //生成模型URL
                            house.DesignPath = data.UrlPath;
                            newmd5 = data.MD5Code;
                        }
                    }
                }
                // The record and the pictures are saved only when the MD5 returned with the last
                // chunk equals the local one. On a mismatch the method ends without a message and
                // the window stays open.
                if (md5Fs == newmd5)
                {
                    if (!File.Exists(fileImage))
                    {
                        MessageBox.Show(fileImage + "文件不存在");
                    }
                    // Update returns a JSON string that is mapped to ResultInfo. Only the exact
                    // text "False" stops here, showing the server's Msg. The final success check
                    // below instead needs "TRUE" in any case. ID links the pictures to the saved
                    // record.
                    var jsonString = client.Update(house);
                    var resultInfo = JsonConvert.DeserializeObject<ResultInfo>(jsonString.ToString());
                    if (resultInfo.Result == "False")
                    {
                        var messageInfo = new CXMessageBox(BoxType.Info, resultInfo.Msg);
                        messageInfo.ShowDialog();
                        return;
                    }
                    // With an empty PicList no picture call is made, and success is reported after
                    // Update alone.
                    if (PicList.Count > 0)
                    {
                        VelsaLix.UpLoadFileCynenor.FileUpLoads upModel = new VelsaLix.UpLoadFileCynenor.FileUpLoads();
                        {
                            upModel.Company = HouseTableInfo.Client;
                            // Count is the picture total minus one; a cover plus two added
                            // pictures gives 3 - 1 = 2. Every handler sends ModelId 2.
                            upModel.Count = PicList.Count - 1;
                            upModel.CreateBy = 0;
                            upModel.ModelId = 2;
                            upModel.ID = resultInfo.ID;
                        }
                        List<VelsaLix.UpLoadFileCynenor.ModelHouse> modelList = new List<VelsaLix.UpLoadFileCynenor.ModelHouse>();
                        //上传效果图
                        foreach (var item in PicList)
                        {
                            int sign = 0;
                            if (item.Type == 0) sign = 1;
                            // Each picture is read whole into memory. FileShare.ReadWrite lets the
                            // file open even while another handle has it open for writing. The
                            // cover gets FaceSign 1 and all other pictures 0; the entry name is
                            // the file name without its extension.
                            FileStream fsCynenor = new FileStream(item.FullPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                            byte[] bytesImage = new byte[fsCynenor.Length];
                            fsCynenor.Read(bytesImage, 0, bytesImage.Length);
                            fsCynenor.Dispose();

                            modelList.Add(new VelsaLix.UpLoadFileCynenor.ModelHouse()
                            {
                                ImageFile = bytesImage,
                                FaceSign = sign,
                                Name = Path.GetFileNameWithoutExtension(item.FullPath)
                            });
                        }
                        upModel.HouseList = modelList.ToArray();
                        var dataHose = "";
                        // All pictures go in a single FileUpLoads call, made on a separate client
                        // that the using block disposes.
                        using (VelsaLix.UpLoadFileCynenor.UploadFileSoapClient clientHose = new VelsaLix.UpLoadFileCynenor.UploadFileSoapClient())
                        {
                            dataHose = clientHose.FileUpLoads(upModel);
                        }
                        var dataResHose = JsonConvert.DeserializeObject<ResultInfo>(dataHose);
                        // Success needs both the picture reply and the earlier Update reply to
                        // read TRUE, in any case; only then does the window close. Otherwise the
                        // failure message is shown and the window stays open.
                        if (dataResHose.Result.ToUpper() == "TRUE" && resultInfo.Result.ToUpper() == "TRUE")
                        {
                            var messageInfo = new CXMessageBox(BoxType.Info, "上传成功");
                            messageInfo.ShowDialog();
                            Close();
                        }
                        else
                        {
                            var messageInfo = new CXMessageBox(BoxType.Info, "上传失败");
                            messageInfo.ShowDialog();
                            return;
                        }
                    }
                    else
                    {
                        var messageInfo = new CXMessageBox(BoxType.Info, "上传成功");
                        messageInfo.ShowDialog();
                        Close();
                    }
                }
            }
            catch (Exception exx)
            {
                System.Windows.Forms.MessageBox.Show(exx.Message);
            }
        }
        /// <summary>
        /// 提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_YIGUI_CeShi(object sender, RoutedEventArgs e)
        {
            string strOwner;
            // Unlike Button_Click_YIGUI, this runs the full TestData check. The chunk upload and
            // Update go through the UpLoadFileCeShi client, the record is built as an
            // UploadFileZenroro ModelHouse, and the pictures use the UpLoadFileCynenor types.
            if (!TestData(out strOwner))
            {
                return;
            }
            try
            {
                var imgPath = PicList.Find(m => m.Type == 0).FullPath;
                var fileSourceFile = HouseSourceFile;
                var fileImage = imgPath;
                string newmd5 = "";
                string fname = "";
                //大文件分包数
                string type = "2";
                var ext = Path.GetExtension(HouseSourceFile).Replace(".", "");
                if (!File.Exists(fileSourceFile))
                {
                    MessageBox.Show(fileSourceFile + "文件不存在");
                }
                //生成MD5码
                string md5Fs = FileHelper.GetMD5HashFromFile(fileSourceFile);
                //上传接口
                VelsaLix.UpLoadFileCeShi.UploadFileSoapClient client = new VelsaLix.UpLoadFileCeShi.UploadFileSoapClient();
                byte[] conMM;
                #region 提交模型数据
                //模型基本信息数据
                VelsaLix.UploadFileZenroro.ModelHouse house = new VelsaLix.UploadFileZenroro.ModelHouse
                {
                    CxpFile = null,
                    ImageFile = null,
                    Name = this.textName.Text.Trim(),
                    Number = Guid.NewGuid().ToString(),
                    RoomId = int.Parse(lkType.SelectedValue == null ? "0" : lkType.SelectedValue.ToString()),
                    PStyleId = int.Parse(lkStyle.SelectedValue == null ? "0" : lkStyle.SelectedValue.ToString()),
                    CityId = int.Parse(lkCity.SelectedValue == null ? "0" : lkCity.SelectedValue.ToString()),
                    SeriesId = int.Parse(lkSeries.SelectedValue == null ? "0" : lkSeries.SelectedValue.ToString()),
                    Owner = strOwner,
                    Estate = txtEstate.Text.Trim(),
                    Company = HouseTableInfo.Client,
                    MinArea = textAreaMin.Text.Trim() == "" ? 0 : double.Parse(textAreaMin.Text.ToString()),
                    MaxArea = textAreaMax.Text.Trim() == "" ? 0 : double.Parse(textAreaMax.Text.ToString()),
                    Area = textArea.Text.Trim() == "" ? 0 : double.Parse(textArea.Text.ToString()),
                    Price = 00,
                    Designer = textStylist.Text.Trim(),
                    Phone = this.txtPhone.Text.Trim(),
                    Agency = "",//代理商
                    Volume = 0,//容积率
                    Memo = textMemo.Text.Trim(),
                    Status = 1,
                    UpTime = DateTime.Now,
                    ImageMaxPath = "",
                    ImageMinPath = "",
                    DesignPath = "",
                    Md5Code = md5Fs,
                    SearchCount = 0,
                    ClickCount = 0,
                    DownLoadCount = 0,
                    UpdateTime = DateTime.Now,
                    CompanyId = 0,
                    UserId = UserId,
                    Tuobi = 0,
                    ViewUrl = textViewUrl.Text.Trim(),
                    IsSample = int.Parse(HouseTableInfo.Temple)
                };

                #endregion
                //以文件流的方式读取,已解决打开文件占用问题
                using (FileStream fileStream = new FileStream(fileSourceFile, FileMode.Open))
                {
                    BinaryReader binaryReader = new BinaryReader(fileStream);
                    long fileSize = fileStream.Length;
                    int eachPacketAPartSize = 20 * 1024 * 1024; //20M
                    int packetCount = (int)(fileSize / eachPacketAPartSize);
                    if ((fileSize % eachPacketAPartSize) != 0)
                    {
                        packetCount++;
                    }

                    if (eachPacketAPartSize > fileSize)
                    {
                        type = "1";
                    }
                    for (int i = 1; i <= packetCount; i++)//循环，将文件分包回话上传
                    {
                        eachPacketAPartSize = 20971520;//20M,服务器端有限制
                        conMM = binaryReader.ReadBytes(eachPacketAPartSize);//读取部分流
                        var data = client.Upload(md5Fs, fname, HouseTableInfo.Client, conMM, i, packetCount, fileStream.Length, type, ext);
                        if (i == 1)
                        {
                            fname = data.FileName;
                        }
                        if (i == packetCount)
                        {
                            //生成模型URL
                            house.DesignPath = data.UrlPath;
                            newmd5 = data.MD5Code;
                        }
                    }
                }
                if (md5Fs == newmd5)
                {
                    if (!File.Exists(fileImage))
                    {
                        MessageBox.Show(fileImage + "文件不存在");
                    }

                    var jsonString = client.Update(house);
                    var resultInfo = JsonConvert.DeserializeObject<ResultInfo>(jsonString.ToString());
                    if (resultInfo.Result == "False")
                    {
                        var messageInfo = new CXMessageBox(BoxType.Info, resultInfo.Msg);
                        messageInfo.ShowDialog();
                        return;
                    }
                    if (PicList.Count > 0)
                    {
                        VelsaLix.UpLoadFileCynenor.FileUpLoads upModel = new VelsaLix.UpLoadFileCynenor.FileUpLoads();
                        {
                            upModel.Company = HouseTableInfo.Client;
                            upModel.Count = PicList.Count - 1;
                            upModel.CreateBy = 0;
                            upModel.ModelId = 2;
                            upModel.ID = resultInfo.ID;
                        }
                        List<VelsaLix.UpLoadFileCynenor.ModelHouse> modelList = new List<VelsaLix.UpLoadFileCynenor.ModelHouse>();
                        //上传效果图
                        foreach (var item in PicList)
                        {
                            int sign = 0;
                            if (item.Type == 0) sign = 1;
                            FileStream fsCynenor = new FileStream(item.FullPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                            byte[] bytesImage = new byte[fsCynenor.Length];
                            fsCynenor.Read(bytesImage, 0, bytesImage.Length);
                            fsCynenor.Dispose();

                            modelList.Add(new VelsaLix.UpLoadFileCynenor.ModelHouse()
                            {
                                ImageFile = bytesImage,
                                FaceSign = sign,
                                Name = Path.GetFileNameWithoutExtension(item.FullPath)
                            });
                        }
                        upModel.HouseList = modelList.ToArray();
                        var dataHose = "";
                        using (VelsaLix.UpLoadFileCynenor.UploadFileSoapClient clientHose = new VelsaLix.UpLoadFileCynenor.UploadFileSoapClient())
                        {
                            dataHose = clientHose.FileUpLoads(upModel);
                        }
                        var dataResHose = JsonConvert.DeserializeObject<ResultInfo>(dataHose);
                        if (dataResHose.Result.ToUpper() == "TRUE" && resultInfo.Result.ToUpper() == "TRUE")
                        {
                            var messageInfo = new CXMessageBox(BoxType.Info, "上传成功");
                            messageInfo.ShowDialog();
                            Close();
                        }
                        else
                        {
                            var messageInfo = new CXMessageBox(BoxType.Info, "上传失败");
                            messageInfo.ShowDialog();
                            return;
                        }
                    }
                    else
                    {
                        var messageInfo = new CXMessageBox(BoxType.Info, "上传成功");
                        messageInfo.ShowDialog();
                        Close();
                    }
                }
            }
            catch (Exception exx)
            {
                System.Windows.Forms.MessageBox.Show(exx.Message);
            }
        }
        /// <summary>
        /// HOLIKE接口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_ZENRORO(object sender, RoutedEventArgs e)
        {
            string strOwner;
            // Runs the full TestData check. Unlike the other handlers, it returns before any
            // upload when the cover image file is missing, and it uses 1 MiB chunks. The upload,
            // Update and picture steps run on a background delegate that reports through
            // ShowProgross, SetProgross, HiddenProgress, ShowMessageBoc and ColseThis.
            if (!TestData(out strOwner))
            {
                return;
            }
            try
            {
                var imgPath = PicList.Find(m => m.Type == 0).FullPath;
                var fileSourceFile = HouseSourceFile;
                var fileImage = imgPath;
                string newmd5 = "";
                string fname = "";
                //大文件分包数
                string type = "2";
                var ext = Path.GetExtension(HouseSourceFile).Replace(".", "");
                if (!File.Exists(fileSourceFile))
                {
                    MessageBox.Show(fileSourceFile + "文件不存在");
                }
                if (!File.Exists(fileImage))
                {
                    MessageBox.Show(fileImage + "图片文件不存在");
                    return;
                }
                //生成MD5码
                string md5Fs = FileHelper.GetMD5HashFromFile(fileSourceFile);
                #region 提交模型数据
                //模型基本信息数据
                VelsaLix.UploadFileZenroro.ModelHouse house = new VelsaLix.UploadFileZenroro.ModelHouse
                {
                    CxpFile = null,
                    ImageFile = null,
                    Name = this.textName.Text.Trim(),
                    Number = Guid.NewGuid().ToString(),
                    RoomId = int.Parse(lkType.SelectedValue == null ? "0" : lkType.SelectedValue.ToString()),
                    PStyleId = int.Parse(lkStyle.SelectedValue == null ? "0" : lkStyle.SelectedValue.ToString()),
                    CityId = int.Parse(lkCity.SelectedValue == null ? "0" : lkCity.SelectedValue.ToString()),
                    SeriesId = int.Parse(lkSeries.SelectedValue == null ? "0" : lkSeries.SelectedValue.ToString()),
                    Owner = strOwner,
                    Estate = txtEstate.Text.Trim(),
                    Company = HouseTableInfo.Client,
                    MinArea = textAreaMin.Text.Trim() == "" ? 0 : double.Parse(textAreaMin.Text.ToString()),
                    MaxArea = textAreaMax.Text.Trim() == "" ? 0 : double.Parse(textAreaMax.Text.ToString()),
                    Area = textArea.Text.Trim() == "" ? 0 : double.Parse(textArea.Text.ToString()),
                    Price = 00,
                    Designer = textStylist.Text.Trim(),
                    Phone = this.txtPhone.Text.Trim(),
                    Agency = "",//代理商
                    Volume = 0,//容积率
                    Memo = textMemo.Text.Trim(),
                    Status = 1,
                    UpTime = DateTime.Now,
                    ImageMaxPath = "",
                    ImageMinPath = "",
                    DesignPath = "",
                    Md5Code = md5Fs,
                    SearchCount = 0,
                    ClickCount = 0,
                    DownLoadCount = 0,
                    UpdateTime = DateTime.Now,
                    CompanyId = 0,
                    UserId = UserId,
                    Tuobi = 0,
                    ViewUrl = textViewUrl.Text.Trim(),
                    IsSample = int.Parse(HouseTableInfo.Temple)
                };

                #endregion
                //以文件流的方式读取,已解决打开文件占用问题
                new Action(() =>
                {
                    // The BeginInvoke callback runs when this delegate ends, whether it returns
                    // normally or throws, and it closes the progress window. An exception raised
                    // in here does not reach the catch below; the callback shows its message.
                    // Captured locals such as house, fname, newmd5 and type are changed by this
                    // delegate.
                    int progrossPresent = 0;

                    // ShowProgross marshals to the UI thread through Dispatcher.Invoke, so it can
                    // be called from this worker.
                    ShowProgross();

                    // This client is created on the worker and serves both the chunk uploads and
                    // Update; the pictures use their own client below.
                    var client = new VelsaLix.UploadFileZenroro.UploadFileSoapClient();
                    using (FileStream fileStream = new FileStream(fileSourceFile, FileMode.Open))
                    {
                        BinaryReader binaryReader = new BinaryReader(fileStream);
                        long fileSize = fileStream.Length;
                        // Chunks are 1 MiB (1,048,576 bytes), rounded up: a 3.5 MiB file gives 3
                        // full chunks plus one of 0.5 MiB, so 4 chunks in total. Type "1" marks a
                        // file smaller than one chunk.
                        int eachPacketAPartSize = 1 * 1024 * 1024; //1M
                        int packetCount = (int)(fileSize / eachPacketAPartSize);
                        if ((fileSize % eachPacketAPartSize) != 0)
                        {
                            packetCount++;
                        }

                        if (eachPacketAPartSize > fileSize)
                        {
                            type = "1";
                        }
                        byte[] conMM;
                        for (int i = 1; i <= packetCount; i++)//循环，将文件分包回话上传
                        {
                            // The bar adds one per chunk out of a total of 100. SetProgross caps
                            // the value at 99, so a file of 150 chunks shows 99 until the step
                            // after the loop.
                            progrossPresent++;
                            SetProgross(progrossPresent);
                            eachPacketAPartSize = 1048576;//1M
                            conMM = binaryReader.ReadBytes(eachPacketAPartSize);//读取部分流
                            var data = client.Upload(md5Fs, fname, HouseTableInfo.Client, conMM, i, packetCount, fileStream.Length, type, ext);
                            if (i == 1)
                            {
                                fname = data.FileName;
                            }
                            if (i == packetCount)
                            {
                                //生成模型URL
                                house.DesignPath = data.UrlPath;
                                newmd5 = data.MD5Code;
                            }
                        }
                    }

                    // After the chunks the bar is set to 50, however far the loop counted; each
                    // picture below then adds one.
                    progrossPresent = 50;
                    SetProgross(progrossPresent);
                    if (md5Fs == newmd5)
                    {
                        var jsonString = client.Update(house);
                        var resultInfo = JsonConvert.DeserializeObject<ResultInfo>(jsonString.ToString());
                        // Only the exact text "False" stops here. The progress window is closed
                        // before the message, which puts the image path in front of the server's
                        // Msg.
                        if (resultInfo.Result == "False")
                        {
                            HiddenProgress();
                            ShowMessageBoc(fileImage + resultInfo.Msg);
                            return;
                        }
                        if (PicList.Count > 0)
                        {
                            VelsaLix.UploadFileZenroro.FileUpLoads upModel = new VelsaLix.UploadFileZenroro.FileUpLoads();
                            {
                                upModel.Company = HouseTableInfo.Client;
                                upModel.Count = PicList.Count - 1;
                                upModel.CreateBy = 0;
                                upModel.ModelId = 2;
                                upModel.ID = resultInfo.ID;
                            }
                            List<VelsaLix.UploadFileZenroro.ModelHouse> modelList = new List<VelsaLix.UploadFileZenroro.ModelHouse>();
                            //上传效果图
                            foreach (var item in PicList)
                            {
                                // One step per picture on top of the 50 set after the chunks, so
                                // three pictures bring the bar to 53.
                                progrossPresent++;
                                SetProgross(progrossPresent);
                                int sign = 0;
                                if (item.Type == 0) sign = 1;
                                FileStream fsCynenor = new FileStream(item.FullPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                                byte[] bytesImage = new byte[fsCynenor.Length];
                                fsCynenor.Read(bytesImage, 0, bytesImage.Length);
                                fsCynenor.Dispose();

                                modelList.Add(new VelsaLix.UploadFileZenroro.ModelHouse()
                                {
                                    ImageFile = bytesImage,
                                    FaceSign = sign,
                                    Name = Path.GetFileNameWithoutExtension(item.FullPath)
                                });
                            }
                            upModel.HouseList = modelList.ToArray();
                            var dataHose = "";
                            using (VelsaLix.UploadFileZenroro.UploadFileSoapClient clientHose = new VelsaLix.UploadFileZenroro.UploadFileSoapClient())
                            {
                                dataHose = clientHose.FileUpLoads(upModel);
                            }
                            var dataResHose = JsonConvert.DeserializeObject<ResultInfo>(dataHose.ToString());
                            if (dataResHose.Result.ToUpper() == "TRUE" && resultInfo.Result.ToUpper() == "TRUE")
                            {
                                HiddenProgress();
                                ShowMessageBoc("上传成功");
                                // ShowMessageBoc waits until the dialog is dismissed, so the
                                // window closes only after that. The close goes through ColseThis
                                // because this code runs off the UI thread.
                                ColseThis();
                            }
                            else
                            {
                                HiddenProgress();
                                ShowMessageBoc("上传失败" + dataResHose.Msg);
                                return;
                            }
                        }
                        else
                        {
                            HiddenProgress();
                            ShowMessageBoc("上传成功");
                            ColseThis();
                        }
                    }
                }).BeginInvoke(a => { HiddenProgress(); try { ((Action)((System.Runtime.Remoting.Messaging.AsyncResult)a).AsyncDelegate).EndInvoke(a); } catch (Exception ex) { ShowMessageBoc(ex.Message); } }, null);
            }
            catch (Exception exx)
            {
                // Reached only by exceptions thrown before the delegate starts, such as a
                // FormatException from the area fields or from int.Parse while building the
                // record. It also shows the stack trace.
                MessageBox.Show(exx.Message + "\n" + exx.StackTrace);
            }
        }
        /// <summary>
        /// HOLIKEDP接口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_HOLIKEDP(object sender, RoutedEventArgs e)
        {
            // Same flow as Button_Click_YIGUI against the UpLoadFileZenroroDP service.
            string strOwner;
            // Unlike Button_Click_YIGUI, this handler runs the full TestData check, so every field
            // is required.
            if (!TestData(out strOwner))
            {
                return;
            }
            try
            {
                var imgPath = PicList.Find(m => m.Type == 0).FullPath;
                var fileSourceFile = HouseSourceFile;
                var fileImage = imgPath;
                string newmd5 = "";
                string fname = "";
                //大文件分包数
                string type = "2";
                var ext = Path.GetExtension(HouseSourceFile).Replace(".", "");
                if (!File.Exists(fileSourceFile))
                {
                    MessageBox.Show(fileSourceFile + "文件不存在");
                }
                //生成MD5码
                string md5Fs = FileHelper.GetMD5HashFromFile(fileSourceFile);
                //上传接口

                VelsaLix.UpLoadFileZenroroDP.UploadFileSoapClient client = new VelsaLix.UpLoadFileZenroroDP.UploadFileSoapClient();
                byte[] conMM;
                #region 提交模型数据
                //模型基本信息数据
                VelsaLix.UpLoadFileZenroroDP.ModelHouse house = new VelsaLix.UpLoadFileZenroroDP.ModelHouse
                {
                    CxpFile = null,
                    ImageFile = null,
                    Name = this.textName.Text.Trim(),
                    Number = Guid.NewGuid().ToString(),
                    RoomId = int.Parse(lkType.SelectedValue == null ? "0" : lkType.SelectedValue.ToString()),
                    PStyleId = int.Parse(lkStyle.SelectedValue == null ? "0" : lkStyle.SelectedValue.ToString()),
                    CityId = int.Parse(lkCity.SelectedValue == null ? "0" : lkCity.SelectedValue.ToString()),
                    SeriesId = int.Parse(lkSeries.SelectedValue == null ? "0" : lkSeries.SelectedValue.ToString()),
                    Owner = strOwner,
                    Estate = txtEstate.Text.Trim(),
                    Company = HouseTableInfo.Client,
                    MinArea = textAreaMin.Text.Trim() == "" ? 0 : double.Parse(textAreaMin.Text.ToString()),
                    MaxArea = textAreaMax.Text.Trim() == "" ? 0 : double.Parse(textAreaMax.Text.ToString()),
                    Area = textArea.Text.Trim() == "" ? 0 : double.Parse(textArea.Text.ToString()),
                    Price = 00,
                    Designer = textStylist.Text.Trim(),
                    Phone = this.txtPhone.Text.Trim(),
                    Agency = "",//代理商
                    Volume = 0,//容积率
                    Memo = textMemo.Text.Trim(),
                    Status = 1,
                    UpTime = DateTime.Now,
                    ImageMaxPath = "",
                    ImageMinPath = "",
                    DesignPath = "",
                    Md5Code = md5Fs,
                    SearchCount = 0,
                    ClickCount = 0,
                    DownLoadCount = 0,
                    UpdateTime = DateTime.Now,
                    CompanyId = 0,
                    UserId = UserId,
                    Tuobi = 0,
                    ViewUrl = textViewUrl.Text.Trim(),
                    IsSample = int.Parse(HouseTableInfo.Temple)
                };

                #endregion
                //以文件流的方式读取,已解决打开文件占用问题
                using (FileStream fileStream = new FileStream(fileSourceFile, FileMode.Open))
                {
                    BinaryReader binaryReader = new BinaryReader(fileStream);
                    long fileSize = fileStream.Length;
                    int eachPacketAPartSize = 20 * 1024 * 1024; //20M
                    int packetCount = (int)(fileSize / eachPacketAPartSize);
                    if ((fileSize % eachPacketAPartSize) != 0)
                    {
                        packetCount++;
                    }

                    if (eachPacketAPartSize > fileSize)
                    {
                        type = "1";
                    }
                    for (int i = 1; i <= packetCount; i++)//循环，将文件分包回话上传
                    {
                        eachPacketAPartSize = 20971520;//20M,服务器端有限制
                        conMM = binaryReader.ReadBytes(eachPacketAPartSize);//读取部分流
                        var data = client.Upload(md5Fs, fname, HouseTableInfo.Client, conMM, i, packetCount, fileStream.Length, type, ext);
                        if (i == 1)
                        {
                            fname = data.FileName;
                        }
                        if (i == packetCount)
                        {
                            //生成模型URL
                            house.DesignPath = data.UrlPath;
                            newmd5 = data.MD5Code;
                        }
                    }
                }
                if (md5Fs == newmd5)
                {
                    if (!File.Exists(fileImage))
                    {
                        MessageBox.Show(fileImage + "文件不存在");
                    }

                    var jsonString = client.Update(house);
                    var resultInfo = JsonConvert.DeserializeObject<ResultInfo>(jsonString.ToString());
                    // Lower-casing makes "False", "false" and "FALSE" all stop here and show the
                    // server's Msg.
                    if (resultInfo.Result.ToLower() == "false")
                    {
                        var messageInfo = new CXMessageBox(BoxType.Info, resultInfo.Msg);
                        messageInfo.ShowDialog();
                        return;
                    }
                    if (PicList.Count > 0)
                    {
                        VelsaLix.UpLoadFileZenroroDP.FileUpLoads upModel = new VelsaLix.UpLoadFileZenroroDP.FileUpLoads();
                        {
                            upModel.Company = HouseTableInfo.Client;
                            upModel.Count = PicList.Count - 1;
                            upModel.CreateBy = 0;
                            upModel.ModelId = 2;
                            upModel.ID = resultInfo.ID;
                        }
                        List<VelsaLix.UpLoadFileZenroroDP.ModelHouse> modelList = new List<VelsaLix.UpLoadFileZenroroDP.ModelHouse>();
                        //上传效果图
                        foreach (var item in PicList)
                        {
                            int sign = 0;
                            if (item.Type == 0) sign = 1;
                            FileStream fsCynenor = new FileStream(item.FullPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                            byte[] bytesImage = new byte[fsCynenor.Length];
                            fsCynenor.Read(bytesImage, 0, bytesImage.Length);
                            fsCynenor.Dispose();

                            modelList.Add(new VelsaLix.UpLoadFileZenroroDP.ModelHouse()
                            {
                                ImageFile = bytesImage,
                                FaceSign = sign,
                                Name = Path.GetFileNameWithoutExtension(item.FullPath)
                            });
                        }
                        upModel.HouseList = modelList.ToArray();
                        var dataHose = "";
                        using (VelsaLix.UpLoadFileZenroroDP.UploadFileSoapClient clientHose = new VelsaLix.UpLoadFileZenroroDP.UploadFileSoapClient())
                        {
                            dataHose = clientHose.FileUpLoads(upModel);
                        }
                        var dataResHose = JsonConvert.DeserializeObject<ResultInfo>(dataHose);
                        if (dataResHose.Result.ToUpper() == "TRUE" && resultInfo.Result.ToUpper() == "TRUE")
                        {
                            var messageInfo = new CXMessageBox(BoxType.Info, "上传成功");
                            messageInfo.ShowDialog();
                            Close();
                        }
                        else
                        {
                            var messageInfo = new CXMessageBox(BoxType.Info, "上传失败");
                            messageInfo.ShowDialog();
                            return;
                        }
                    }
                    else
                    {
                        var messageInfo = new CXMessageBox(BoxType.Info, "上传成功");
                        messageInfo.ShowDialog();
                        Close();
                    }
                }
            }
            catch (Exception exx)
            {
                System.Windows.Forms.MessageBox.Show(exx.Message);
            }
        }
        /// <summary>
        /// HOLIKEZZ接口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_HOLIKEZZ(object sender, RoutedEventArgs e)
        {
            // Same flow as Button_Click_YIGUI against the UpLoadFileZenroroZZ service. Its result
            // check after Update is case-sensitive.
            string strOwner;
            // Runs the full TestData check, like Button_Click_HOLIKEDP.
            if (!TestData(out strOwner))
            {
                return;
            }
            try
            {
                var imgPath = PicList.Find(m => m.Type == 0).FullPath;
                var fileSourceFile = HouseSourceFile;
                var fileImage = imgPath;
                string newmd5 = "";
                string fname = "";
                //大文件分包数
                string type = "2";
                var ext = Path.GetExtension(HouseSourceFile).Replace(".", "");
                if (!File.Exists(fileSourceFile))
                {
                    MessageBox.Show(fileSourceFile + "文件不存在");
                }
                //生成MD5码
                string md5Fs = FileHelper.GetMD5HashFromFile(fileSourceFile);
                //上传接口

                VelsaLix.UpLoadFileZenroroZZ.UploadFileSoapClient client = new VelsaLix.UpLoadFileZenroroZZ.UploadFileSoapClient();
                byte[] conMM;
                #region 提交模型数据
                //模型基本信息数据
                VelsaLix.UploadFileZenroro.ModelHouse house = new VelsaLix.UploadFileZenroro.ModelHouse
                {
                    CxpFile = null,
                    ImageFile = null,
                    Name = this.textName.Text.Trim(),
                    Number = Guid.NewGuid().ToString(),
                    RoomId = int.Parse(lkType.SelectedValue == null ? "0" : lkType.SelectedValue.ToString()),
                    PStyleId = int.Parse(lkStyle.SelectedValue == null ? "0" : lkStyle.SelectedValue.ToString()),
                    CityId = int.Parse(lkCity.SelectedValue == null ? "0" : lkCity.SelectedValue.ToString()),
                    SeriesId = int.Parse(lkSeries.SelectedValue == null ? "0" : lkSeries.SelectedValue.ToString()),
                    Owner = strOwner,
                    Estate = txtEstate.Text.Trim(),
                    Company = HouseTableInfo.Client,
                    MinArea = textAreaMin.Text.Trim() == "" ? 0 : double.Parse(textAreaMin.Text.ToString()),
                    MaxArea = textAreaMax.Text.Trim() == "" ? 0 : double.Parse(textAreaMax.Text.ToString()),
                    Area = textArea.Text.Trim() == "" ? 0 : double.Parse(textArea.Text.ToString()),
                    Price = 00,
                    Designer = textStylist.Text.Trim(),
                    Phone = this.txtPhone.Text.Trim(),
                    Agency = "",//代理商
                    Volume = 0,//容积率
                    Memo = textMemo.Text.Trim(),
                    Status = 1,
                    UpTime = DateTime.Now,
                    ImageMaxPath = "",
                    ImageMinPath = "",
                    DesignPath = "",
                    Md5Code = md5Fs,
                    SearchCount = 0,
                    ClickCount = 0,
                    DownLoadCount = 0,
                    UpdateTime = DateTime.Now,
                    CompanyId = 0,
                    UserId = UserId,
                    Tuobi = 0,
                    ViewUrl = textViewUrl.Text.Trim(),
                    IsSample = int.Parse(HouseTableInfo.Temple)
                };

                #endregion
                //以文件流的方式读取,已解决打开文件占用问题
                using (FileStream fileStream = new FileStream(fileSourceFile, FileMode.Open))
                {
                    BinaryReader binaryReader = new BinaryReader(fileStream);
                    long fileSize = fileStream.Length;
                    int eachPacketAPartSize = 20 * 1024 * 1024; //20M
                    int packetCount = (int)(fileSize / eachPacketAPartSize);
                    if ((fileSize % eachPacketAPartSize) != 0)
                    {
                        packetCount++;
                    }

                    if (eachPacketAPartSize > fileSize)
                    {
                        type = "1";
                    }
                    for (int i = 1; i <= packetCount; i++)//循环，将文件分包回话上传
                    {
                        eachPacketAPartSize = 20971520;//20M,服务器端有限制
                        conMM = binaryReader.ReadBytes(eachPacketAPartSize);//读取部分流
                        var data = client.Upload(md5Fs, fname, HouseTableInfo.Client, conMM, i, packetCount, fileStream.Length, type, ext);
                        if (i == 1)
                        {
                            fname = data.FileName;
                        }
                        if (i == packetCount)
                        {
                            //生成模型URL
                            house.DesignPath = data.UrlPath;
                            newmd5 = data.MD5Code;
                        }
                    }
                }
                if (md5Fs == newmd5)
                {
                    if (!File.Exists(fileImage))
                    {
                        MessageBox.Show(fileImage + "文件不存在");
                    }
                    var jsonString = client.Update(house);
                    var resultInfo = JsonConvert.DeserializeObject<ResultInfo>(jsonString.ToString());
                    if (resultInfo.Result == "False")
                    {
                        var messageInfo = new CXMessageBox(BoxType.Info, resultInfo.Msg);
                        messageInfo.ShowDialog();
                        return;
                    }
                    if (PicList.Count > 0)
                    {
                        // The record and the picture request use the UploadFileZenroro types,
                        // while the chunks, Update and FileUpLoads go through UpLoadFileZenroroZZ
                        // clients.
                        VelsaLix.UploadFileZenroro.FileUpLoads upModel = new VelsaLix.UploadFileZenroro.FileUpLoads();
                        {
                            upModel.Company = HouseTableInfo.Client;
                            upModel.Count = PicList.Count - 1;
                            upModel.CreateBy = 0;
                            upModel.ModelId = 2;
                            upModel.ID = resultInfo.ID;
                        }
                        List<VelsaLix.UploadFileZenroro.ModelHouse> modelList = new List<VelsaLix.UploadFileZenroro.ModelHouse>();
                        //上传效果图
                        foreach (var item in PicList)
                        {
                            int sign = 0;
                            if (item.Type == 0) sign = 1;
                            FileStream fsCynenor = new FileStream(item.FullPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                            byte[] bytesImage = new byte[fsCynenor.Length];
                            fsCynenor.Read(bytesImage, 0, bytesImage.Length);
                            fsCynenor.Dispose();

                            modelList.Add(new VelsaLix.UploadFileZenroro.ModelHouse()
                            {
                                ImageFile = bytesImage,
                                FaceSign = sign,
                                Name = Path.GetFileNameWithoutExtension(item.FullPath)
                            });
                        }
                        upModel.HouseList = modelList.ToArray();
                        var dataHose = "";
                        using (VelsaLix.UpLoadFileZenroroZZ.UploadFileSoapClient clientHose = new VelsaLix.UpLoadFileZenroroZZ.UploadFileSoapClient())
                        {
                            dataHose = clientHose.FileUpLoads(upModel);
                        }
                        var dataResHose = JsonConvert.DeserializeObject<ResultInfo>(dataHose);
                        if (dataResHose.Result.ToUpper() == "TRUE" && resultInfo.Result.ToUpper() == "TRUE")
                        {
                            var messageInfo = new CXMessageBox(BoxType.Info, "上传成功");
                            messageInfo.ShowDialog();
                            Close();
                        }
                        else
                        {
                            var messageInfo = new CXMessageBox(BoxType.Info, "上传失败");
                            messageInfo.ShowDialog();
                            return;
                        }
                    }
                    else
                    {
                        var messageInfo = new CXMessageBox(BoxType.Info, "上传成功");
                        messageInfo.ShowDialog();
                        Close();
                    }
                }
            }
            catch (Exception exx)
            {
                System.Windows.Forms.MessageBox.Show(exx.Message);
            }
        }
        /// <summary>
        /// Creates the progress window on first use, owned by this window and centred on it. Its
        /// total is 100, so SetProgross values read as percent; later calls reuse the same window.
        /// Show is non-modal, so a worker calling through Dispatcher.Invoke continues as soon as
        /// the window appears.
        /// </summary>
        public void ShowProgross()
        {
            this.Dispatcher.Invoke(() =>
            {
                if (progressBar == null)
                {
                    progressBar = new Win_ProgressBar();
                    progressBar.Owner = this;
                    progressBar.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    progressBar.SetAllCount(100, "上传处理中");
                }
                progressBar.Show();
            });
        }
        /// <summary>
        /// Values of 99 and above show as 99 (120 becomes 99), so the bar never reports completion;
        /// HiddenProgress ends it instead. Does nothing when no progress window exists.
        /// </summary>
        public void SetProgross(int pro)
        {
            this.Dispatcher.Invoke(() =>
            {
                if (progressBar != null)
                {
                    if (pro >= 99)
                    {
                        progressBar.SetDownCount(99);
                    }
                    else
                    {
                        progressBar.SetDownCount(pro);
                    }
                }
            });
        }
        /// <summary>
        /// Closing the window and clearing the field lets the next ShowProgross build a new one,
        /// because a closed WPF window cannot be shown again. A second call finds null and does
        /// nothing, for example the one in the BeginInvoke callback after a branch has already
        /// hidden the window.
        /// </summary>
        public void HiddenProgress()
        {
            this.Dispatcher.Invoke(() =>
            {
                if (progressBar != null)
                {
                    progressBar.Close();
                    progressBar = null;
                }
            });
        }
        /// <summary>
        /// ShowDialog runs on the UI thread and Dispatcher.Invoke waits for it, so a worker that
        /// calls this pauses until the user dismisses the dialog.
        /// </summary>
        public void ShowMessageBoc(string context)
        {
            this.Dispatcher.Invoke(() =>
            {
                var messageInfo = new CXMessageBox(BoxType.Info, context);
                messageInfo.ShowDialog();
            });
        }
        /// <summary>
        /// 检察数据
        /// </summary>
        /// <returns></returns>
        public bool TestData(out string strOwner, bool checkAll = true)
        {
            // Shows an error and returns false at the first failing rule. The rules are checked in
            // this order: client present, compression finished, then name, series, type and style.
            // With checkAll it then checks the remaining fields, the view URL and at least one
            // owner need.
            var result = false;
            strOwner = "";
            if (HouseTableInfo == null || HouseTableInfo.Client == "")
            {
                StyleHelper.ShowMessageBox_Error("获取厂商信息失败,请联系管理员");
                return result;
            }
            // CreateSource sets this status text before compressing, and CompressRar or CreateZip
            // replaces it with the archive path. While the text still matches, HouseSourceFile is
            // not ready.
            if (textStylistFile.Text == "正在压缩场景文件......")
            {
                var messageInfo = new CXMessageBox(BoxType.Info, "");
                messageInfo.ShowDialog();
                StyleHelper.ShowMessageBox_Error("正在压缩场景文件,请等待压缩完毕");
                return result;
            }
            // Builds the owner list from the Tag of each checked box, which holds the OwnerNeeds
            // Id set in InitLookUpEdit. Boxes tagged 3 and 7 give "3,7,", and the Trim below turns
            // that into "3,7". Children that are not CheckBoxes are skipped.
            foreach (var item in panelOwner.Children)
            {
                var chk = item as System.Windows.Controls.CheckBox;
                if (chk != null)
                {
                    if (chk.IsChecked == true)
                    {
                        strOwner = strOwner + chk.Tag.ToString() + ",";
                    }
                }
            }
            strOwner = strOwner.Trim(',');
            // Name and series are trimmed before the test, but the type and style texts are
            // compared untrimmed.
            if (textName.Text.Trim() == "" || lkSeries.Text.Trim() == "" || lkType.Text == "" || lkStyle.Text == "")
            {
                StyleHelper.ShowMessageBox_Error("请检查名称，空间，风格，系列，是否填写");
                return result;
            }

            if (checkAll)
            {
                if ((txtPhone.Text.Trim() == "" || textStylist.Text.Trim() == "" || lkProvince.Text == "" || lkCity.Text.Trim() == "" || txtEstate.Text == "" || textViewUrl.Text.Trim() == ""))
                {
                    StyleHelper.ShowMessageBox_Error("请检查是否有未填项");
                    return result;
                }
                // When Test_UrlHaveErr returns false, the view URL is treated as invalid.
                if (!StyleHelper.Test_UrlHaveErr(textViewUrl.Text))
                {
                    StyleHelper.ShowMessageBox_Error("请检查全景地址是否正确");
                    return result;
                }
                if (strOwner == "")
                {
                    StyleHelper.ShowMessageBox_Error("请填写业主需求！");
                    return result;
                }
            }

            return true;
        }
        public void N_Button_ClickZENRORO()
        {

        }
        ///   <summary> 
        ///   关闭窗口 
        ///   </summary> 
        public void ColseThis()
        {
            // Goes through the dispatcher so the worker in Button_Click_ZENRORO can close the
            // window.
            this.Dispatcher.Invoke(() =>
            {
                this.Close();
            });

        }
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Clears panelPicList and adds one UC_Picture per entry, so callers pass the whole list
        /// after each change. Exceptions are swallowed and can leave the panel partly filled.
        /// </summary>
        public void InitPictures(List<PictureClass> picList)
        {
            try
            {
                panelPicList.Children.Clear();
                foreach (var item in picList)
                {
                    UC_Picture uC_Picture = new UC_Picture(item, 1);
                    panelPicList.Children.Add(uC_Picture);
                }
            }
            catch (Exception exx)
            {

            }
        }
        public void InitLookUpEdit()
        {
            try
            {
                // FilterModel is assigned before any ItemsSource, because
                // lkProvince_SelectionChanged reads FilterModel.CityModels. Only ProductSeries and
                // OwnerNeeds are null-checked; an exception on any other list stops the filling
                // and is swallowed.
                FilterModel = ShareServices.Gethouse(HouseTableInfo.Client);
                if (FilterModel != null)
                {
                    if (FilterModel.ProductSeries != null)
                    {
                        lkSeries.ItemsSource = FilterModel.ProductSeries;
                        if (FilterModel.ProductSeries.Count > 0)
                        {
                            lkSeries.SelectedIndex = 0;
                        }
                    }
                    lkStyle.ItemsSource = FilterModel.ProductStyles;
                    if (FilterModel.ProductStyles.Count > 0)
                    {
                        lkStyle.SelectedIndex = 0;
                    }
                    lkType.ItemsSource = FilterModel.ModelHouseTypeModels;
                    if (FilterModel.ModelHouseTypeModels.Count > 0)
                    {
                        lkType.SelectedIndex = 0;
                    }
                    lkProvince.ItemsSource = FilterModel.ProvinceModels;
                    if (FilterModel.ProvinceModels.Count > 0)
                    {
                        // Setting the index raises lkProvince_SelectionChanged, which fills lkCity
                        // with the cities of the first province.
                        lkProvince.SelectedIndex = 0;
                    }
                    if (FilterModel.OwnerNeeds != null)
                    {
                        panelOwner.Children.Clear();
                        foreach (var item in FilterModel.OwnerNeeds)
                        {
                            // Each owner need becomes a CheckBox whose Tag holds its Id, which
                            // TestData joins into the Owner value. The text colour is copied from
                            // textName.
                            var checkBox = new CheckBox()
                            {
                                Tag = item.Id,
                                Content = item.Name,
                                Margin = new Thickness(10),
                                VerticalAlignment = VerticalAlignment.Center,
                                Foreground = textName.Foreground
                            };
                            panelOwner.Children.Add(checkBox);
                        }
                    }
                }
            }
            catch (Exception exx)
            {

            }
        }

        private void lkType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }
        /// <summary>
        /// Runs on the thread-pool thread started by the constructor. It shows the compressing
        /// status through the dispatcher, which makes TestData refuse to submit, and then builds
        /// the archive with CompressRar or CreateZip.
        /// </summary>
        public void CreateSource()
        {
            try
            {
                if (ExistsWinRar() != "")
                {
                    Action su = new Action(() =>
                    {
                        this.textStylistFile.Text = "正在压缩场景文件......";
                    });
                    this.textStylistFile.Dispatcher.Invoke(su);
                    var dirs = Directory.GetFiles(BRIRIVIK.Helper.WebSetting.exePath + "\\cloudshare\\cxp", "*.jpg");
                    // More than one .jpg must be present: the original and the -01 cover copy made
                    // by the constructor. The archive is written as cxp\zipfile.cxp, inside the
                    // folder being packed.
                    if (dirs.Count() > 1)
                    {
                        var sourcePath = BRIRIVIK.Helper.WebSetting.exePath + "\\cloudshare\\cxp";
                        var rarPath = BRIRIVIK.Helper.WebSetting.exePath + "\\cloudshare\\cxp\\zipfile.cxp";

                        //压缩包
                        CompressRar(sourcePath, rarPath, YuanName);
                    }
                    else
                    {
                        var messageInfo = new CXMessageBox(BoxType.Info, "没有生成jpg文件，请检查！");
                        messageInfo.ShowDialog();
                        return;
                    }

                }

                else
                {
                    Action su = new Action(() =>
                    {
                        this.textStylistFile.Text = "正在压缩场景文件......";
                    });
                    this.textStylistFile.Dispatcher.Invoke(su);
                    CreateZip();
                }
            }
            catch (Exception ex)
            {
                // Any failure while preparing the archive shows a message and closes the window
                // through ColseThis, because this code runs off the UI thread.
                ShowMessageBoc("生成压缩文件失败,关闭窗口重新生成");
                ColseThis();
            }
        }
        public void DirectorCount(string dirs)
        {
            // Walks dirs recursively, depth first, writing each file path to the console and
            // appending it to listString. Folders themselves are not listed.
            var directory = new DirectoryInfo(dirs);
            foreach (var files in directory.GetFileSystemInfos())
            {
                if (files is DirectoryInfo)
                {
                    DirectorCount(files.FullName);
                }
                else
                {
                    Console.WriteLine(files.FullName);
                    listString.Add(files.FullName);
                }
            }
        }
        /// <summary>
        /// 判断是否安装了WinRar
        /// </summary>
        /// <returns></returns>
        public static string ExistsWinRar()
        {
            // Reads the default value of the RAR tool's App Paths key under HKEY_LOCAL_MACHINE,
            // which holds the path of its executable. When the key is missing, it shows an error
            // box and returns an empty string; callers test for that to choose the zip route.
            string winRARexe = string.Empty;
            string keyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\WinRAR.exe"; // 在注册表中WinRar.exe的注册表项. 
            RegistryKey software = Registry.LocalMachine.OpenSubKey(keyPath);
            if (software != null)
            {
                winRARexe = software.GetValue("").ToString();
            }
            else
            {
                StyleHelper.ShowMessageBox_Error("请先安装Rar压缩软件");
            }
            if (software != null)
            {
                software.Close();
            }
            return winRARexe;

        }
        /***
        * 压缩指定文件夹到相同目录
        * 传入参数
        *  soruceDir: 需要压缩的文件夹路径
        *  rarFileName：压缩后的压缩包名称
        * 
        * **/

        public void CompressRar(string soruceDir, string rarFileName, string name)
        {
            ////1.查找Winrar的安装路径
            string keyPath1 = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\WinRAR.exe"; // 在注册表中WinRar.exe的注册表项. 
            // Runs rar.exe three times, waiting for each run to exit before the next. The first
            // run uses "a" to add the folder cxp\name recursively (-r), without its base path
            // (-ep1), with the archive password (-p). Two "m" runs then move cxp\name.jpg and
            // cxp\name.cxf into the same archive and delete the originals. With name "scene",
            // cxp\scene, scene.jpg and scene.cxf all end up in zipfile.cxp.
            RegistryKey software1 = Registry.LocalMachine.OpenSubKey(keyPath1);

            string exePath1 = software1.GetValue("").ToString();
            software1.Close();
            // rar.exe is looked for in the same folder as the registered executable.
            string app1 = Path.GetDirectoryName(exePath1);
            //2.生成压缩命令
            string cmd = string.Format("a \"{0}\" \"{1}\" -r -ep1 -p{2}", rarFileName, soruceDir + "\\" + name, UnrarHelper.ArchivePassword);
            //3.调用压缩
            ProcessStartInfo processStartInfo = new ProcessStartInfo();
            processStartInfo.FileName = System.IO.Path.Combine(app1, "rar.exe");
            processStartInfo.Arguments = cmd;
            processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            var result = new Process() { StartInfo = processStartInfo };
            // Start and WaitForExit block the compression thread until this rar.exe run ends, so
            // the next command sees the archive this one wrote.
            result.Start();
            result.WaitForExit();
            result.Close();
            //将jpg文件移入压缩包
            //1.查找Winrar的安装路径
            string keyPath2 = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\WinRAR.exe"; // 在注册表中WinRar.exe的注册表项. 
            RegistryKey software2 = Registry.LocalMachine.OpenSubKey(keyPath2);

            string exePath2 = software2.GetValue("").ToString();
            software2.Close();
            string app2 = Path.GetDirectoryName(exePath2);
            //2.生成压缩命令
            string cmd2 = string.Format(@" m ""{0}"" ""{1}"" -r  -ep1 ", rarFileName, soruceDir + "\\" + name + ".jpg");
            //3.调用压缩
            ProcessStartInfo processStartInfo2 = new ProcessStartInfo();
            processStartInfo2.FileName = System.IO.Path.Combine(app2, "rar.exe");
            processStartInfo2.Arguments = cmd2;
            processStartInfo2.WindowStyle = ProcessWindowStyle.Hidden;
            var result2 = new Process() { StartInfo = processStartInfo2 };
            result2.Start();
            result2.WaitForExit();
            result2.Close();
            //将cxf文件移入压缩包
            //1.查找Winrar的安装路径
            string keyPath3 = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\WinRAR.exe"; // 在注册表中WinRar.exe的注册表项. 
            RegistryKey software3 = Registry.LocalMachine.OpenSubKey(keyPath3);

            string exePath3 = software3.GetValue("").ToString();
            software3.Close();
            string app3 = Path.GetDirectoryName(exePath3);
            //2.生成压缩命令
            string cmd3 = string.Format(@" m ""{0}"" ""{1}"" -r  -ep1 ", rarFileName, soruceDir + "\\" + name + ".cxf");
            //3.调用压缩
            ProcessStartInfo processStartInfo3 = new ProcessStartInfo();
            processStartInfo3.FileName = System.IO.Path.Combine(app3, "rar.exe");
            processStartInfo3.Arguments = cmd3;
            processStartInfo3.WindowStyle = ProcessWindowStyle.Hidden;
            var result3 = new Process() { StartInfo = processStartInfo3 };
            result3.Start();
            result3.WaitForExit();
            result3.Close();
            Action spper = new Action(() =>
              {
                  this.textStylistFile.Text = rarFileName;
              });
            this.textStylistFile.Dispatcher.Invoke(spper);
            // The status text is replaced with the archive path just before HouseSourceFile is
            // assigned. Together they mark the archive as finished for TestData and the submit
            // handlers.
            HouseSourceFile = rarFileName;
        }
        /// <summary>  
        /// 创建压缩文件
        /// </summary>  
        public void CreateZip()
        {
            try
            {

                // Zips the whole cxp folder, subfolders included, into cxp\zipfile.zip at maximum
                // compression with the archive password. Errors are swallowed; HouseSourceFile
                // then keeps its earlier value and the status text keeps the compressing message.
                string dirPath = BRIRIVIK.Helper.WebSetting.exePath + "\\cloudshare\\cxp";
                // The trailing separator matters for the entry names in CreateZipFiles. With
                // dirPath "...\cxp\", the file "...\cxp\scene.cxf" is cut after the last backslash
                // of dirPath and becomes "scene.cxf".
                if (dirPath[dirPath.Length - 1] != Path.DirectorySeparatorChar)
                    dirPath += Path.DirectorySeparatorChar;
                string _zipFile = BRIRIVIK.Helper.WebSetting.exePath + "\\cloudshare\\cxp\\zipfile.zip";
                ZipOutputStream zipStream = new ZipOutputStream(File.Create(_zipFile));
                zipStream.SetLevel(9);

                // Password is set before any entry is written, so SharpZipLib encrypts every entry
                // that follows.
                var pass = UnrarHelper.ArchivePassword;
                zipStream.Password = pass;
                DirectorCount(dirPath);
                var filecount = listString.Count;
                CreateZipFiles(dirPath, zipStream);
                // Finish writes the zip's central directory; Close then closes the underlying file
                // created by File.Create.
                zipStream.Finish();
                zipStream.Close();
                Action b = new Action(() =>
            {
                this.textStylistFile.Text = BRIRIVIK.Helper.WebSetting.exePath + "\\cloudshare\\cxp\\zipfile.zip";
            });
                // BeginInvoke queues the status text update without waiting, and HouseSourceFile
                // is set straight away on this thread.
                this.textStylistFile.Dispatcher.BeginInvoke(b);
                HouseSourceFile = BRIRIVIK.Helper.WebSetting.exePath + "\\cloudshare\\cxp\\zipfile.zip";
            }
            catch (Exception exx)
            { }
        }
        /// <summary>  
        /// 递归压缩文件夹方法
        /// </summary>  
        /// <param name="sourceFilePath"> 待压缩的文件或文件夹路径 </param>  
        /// <param name="zipStream">压缩输出流 </param>  
        private void CreateZipFiles(string sourceFilePath, ZipOutputStream zipStream)
        {
            // Recurses into subfolders. Each file is read whole into memory and then written as
            // one entry after PutNextEntry. Exceptions are rethrown to CreateZip.
            try
            {
                //压缩文件夹中的文件或文件夹
                //得到文件夹下所有文件和文件夹目录
                var result = Directory.GetFileSystemEntries(sourceFilePath);
                foreach (string file in result)
                {
                    var flength = result.Length;
                    //判断是文件夹还是文件，文件夹是没有尾巴的

                    if (System.IO.Directory.Exists(file))
                    {
                        CreateZipFiles(file, zipStream);
                    }
                    else  //不是文件夹，就是文件
                    {

                        // The entry name is the part of the path after the last backslash of
                        // sourceFilePath. At the top level dirPath ends with a separator, which
                        // gives "scene.cxf". In a subfolder call, sourceFilePath "...\cxp\tex" has
                        // no trailing separator, so "...\cxp\tex\a.png" becomes "tex\a.png" and
                        // keeps its folder inside the zip.
                        var fileStream = File.OpenRead(file);
                        var bytes = new byte[fileStream.Length];

                        //读入文件流读取数据到数组
                        fileStream.Read(bytes, 0, bytes.Length);

                        //压缩后在压缩包内的文件名
                        ZipEntry zipEntry = new ZipEntry(file.Substring(sourceFilePath.LastIndexOf(@"\") + 1));
                        zipEntry.DateTime = System.DateTime.Now;
                        zipEntry.Size = fileStream.Length;


                        fileStream.Close();

                        //创建压缩文件条目
                        zipStream.PutNextEntry(zipEntry);

                        //写出压缩文件
                        zipStream.Write(bytes, 0, bytes.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// 窗口拖动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws InvalidOperationException unless the left button is down, hence the
            // check.
            if (e.LeftButton == MouseButtonState.Pressed)
                DragMove();
        }

        private void lkProvince_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedValue may be a ProvinceModel or a plain id, depending on how the combo box
            // is bound; both give the province id. A value of 12 filters CityModels to the cities
            // with ProvinceId 12, and lkCity receives a new filtered list each time.
            var obj = lkProvince.SelectedValue;
            Type type = obj.GetType();
            int pid = 0;
            if (type.Name == "ProvinceModel")
            {
                var model = (ProvinceModel)obj;
                pid = model.ID;
            }
            else
            {
                pid = int.Parse(obj.ToString());

            }
            List<CityModel> cityModels = FilterModel.CityModels.Where(a => a.ProvinceId == pid).ToList();
            this.lkCity.ItemsSource = null;
            this.lkCity.ItemsSource = cityModels;

        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            try
            {
                // Lets the user add several pictures at once. Each becomes Type 1, so it is
                // uploaded with FaceSign 0 and never counts as the cover. The same file picked
                // twice is added twice. The panel is rebuilt from the whole list, and exceptions
                // are swallowed.
                System.Windows.Forms.OpenFileDialog fd = new System.Windows.Forms.OpenFileDialog();
                fd.Multiselect = true;
                fd.Filter = "Image Files(*.JPG;*.PNG;*.jpeg;*.GIF;*.BMP)|*.JPG;*.PNG;*.GIF;*.BMP;*.jpeg|All files(*.*)|*.*";
                fd.RestoreDirectory = true;
                if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (var item in fd.FileNames)
                    {

                        var pic = new PictureClass() { Type = 1, FullPath = item, Name = System.IO.Path.GetFileName(item) };
                        PicList.Add(pic);
                    }

                    InitPictures(PicList);
                }
            }
            catch (Exception exx)
            {

            }
        }
    }
}
