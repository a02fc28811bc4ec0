/*
 * Gathers static helpers for the main-menu WPF screens. They read and write values on controls
 * (reflected Tag or DataContext, radio buttons in a panel, combo boxes, check boxes), check text
 * and combo input into Test_Val results, and show CXMessageBox dialogs and WinForms file pickers.
 * They also load images from disk, a URL or a download cache with a fallback picture, store keys
 * in the last section of quarovia.ini, stamp the login sign into a BOM XML file and build an eased
 * animation. Most helpers return "", false, null or a default when a file, property or selection
 * is missing, and paired getters and setters share one encoding ("1"/"0", a key in a TextBlock's
 * DataContext) so values round-trip.
 */
using BRIRIVIK.Helper;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using WPF3D.Helper;
using System.IO;
using JallaNex.Helper;
using quarovia.Popup;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Xml;
using LorroTor;

namespace quarovia.MainMenuInfo
{
    /// <summary>
    /// Holds the state of one download: source URL, local target path, a name, the thread doing the
    /// work and a success flag that starts false; it is a plain holder with no logic of its own.
    /// </summary>
    public class DownClass
    {
        public String strUrlPath { set; get; }
        public String localCxp { set; get; }
        public String partsName { set; get; }
        /// <summary>
        /// A public field left for callers to assign and start; nothing here creates the thread.
        /// </summary>
        public System.Threading.Thread DownThread;
        public bool success = false;
    }

    /// <summary>
    /// Result of Test_TextBox and Test_Combbox; when success is false, or when blank input is
    /// allowed, retDT keeps default(T), so callers must check success before using it.
    /// </summary>
    public class Test_Val<T>
    {
        /// <summary>
        /// 验证結果
        /// </summary>
        public bool success { set; get; }
        /// <summary>
        /// 验证后的值
        /// </summary>
        public T retDT { set; get; }
    }

    public static class StyleHelper
    {

        /// <summary>
        /// 将登录用户的签名写入BOM XML
        /// </summary>
        /// <param name="xmlPath"></param>
        public static void XML_UpBomXMLData(string xmlPath)
        {
            // A missing file is skipped silently, and so is a document whose root element is not
            // SceneBOM.
            if (File.Exists(xmlPath))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(xmlPath);
                // SelectSingleNode on the document itself matches only a root element named
                // SceneBOM, not one nested deeper.
                XmlElement root = xmlDoc.SelectSingleNode("SceneBOM") as XmlElement;
                if (root != null)
                {
                    // The file is saved only on this branch, so any other ProductLibrary value
                    // leaves it byte-for-byte untouched.
                    if (JallaNex.AppSettingUser.ProductLibrary == 1)
                    {
                        var strSign = BRIRIVIK.Helper.WebSetting.LoginResultData.Sign;//获取登录之后用户对应的签名
                        // SetAttribute overwrites any ClientName already present rather than
                        // adding a second one.
                        root.SetAttribute("ClientName", strSign);
                        xmlDoc.Save(xmlPath);
                    }
                }

            }
        }

        /// <summary>
        /// 获取控件绑定的Tag内容
        /// </summary>
        public static string GetControl_TagData<T>(object sender, string propName = "Tag") where T : class
        {
            // Looks up a public instance property by name through reflection, so any object with
            // that property works, not only controls; a missing property or a null value gives "",
            // and non-string values become text through ToString. A null sender throws at GetType.
            string result = "";
            PropertyInfo property = sender.GetType().GetProperty(propName);
            if (property != null)
            {
                object value = property.GetValue(sender);
                if (value != null)
                {
                    result = value.ToString();
                }
            }
            return result;
        }


        /// <summary>
        /// Copies items one by one in list order into a new collection; the source list is not
        /// changed, and a null list throws on enumeration.
        /// </summary>
        public static ObservableCollection<T> ConverToObservableCollection<T>(List<T> sours)
        {
            ObservableCollection<T> newitems = new ObservableCollection<T>();

            foreach (var item in sours)
            {
                newitems.Add(item);
            }
            return newitems;
        }

        /// <summary>
        /// 获取控件绑定实体
        /// </summary>
        public static T GetControl_DataContext<T>(this object sender, string propName = "DataContext") where T : class, new()
        {
            // Extension method doing the same reflective lookup as GetControl_TagData, but with a
            // direct cast, so a value of an unrelated type throws InvalidCastException instead of
            // giving null; a missing property or null value returns null.
            T result = null;
            PropertyInfo property = sender.GetType().GetProperty(propName);
            if (property != null)
            {
                object value = property.GetValue(sender);
                if (value != null)
                {
                    result = (T)value;
                }
            }
            return result;
        }

        /// <summary>
        /// Keeps only items that are T or derive from it, silently dropping nulls and other types;
        /// a null source gives an empty list rather than null.
        /// </summary>
        public static List<T> GetItemSource_ToClass<T>(System.Collections.IEnumerable itms) where T : class, new()
        {
            List<T> list = new List<T>();
            if (itms != null)
            {
                foreach (var item in itms)
                {
                    T model = item as T;
                    if (model != null)
                    {
                        list.Add(model);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Value-type variant: the result starts as default(T), e.g. 0 for int, when the property
        /// is missing or null. The unboxing cast needs the exact boxed type, so a boxed int read as
        /// long throws.
        /// </summary>
        public static T GetControl_DataContext_Val<T>(object sender, string propName = "DataContext") where T : struct
        {
            T result = new T();
            PropertyInfo property = sender.GetType().GetProperty(propName);
            if (property != null)
            {
                object value = property.GetValue(sender);
                if (value != null)
                {
                    result = (T)value;
                }
            }
            return result;
        }

        /// <summary>
        /// String variant: the (string) cast throws for a non-string value, unlike
        /// GetControl_TagData, which falls back to ToString.
        /// </summary>
        public static string GetControl_DataContext_Val(object sender, string propName = "DataContext")
        {
            string result = "";
            PropertyInfo property = sender.GetType().GetProperty(propName);
            if (property != null)
            {
                object value = property.GetValue(sender);
                if (value != null)
                {
                    result = (string)value;
                }
            }
            return result;
        }
        /// <summary>
        /// 获取radiobutton单选列表选中内容
        /// </summary>
        /// <param name="panel"></param>
        /// <returns></returns>
        public static string GetPanelRadioButton_DataContext(Panel panel)
        {
            // Scans only the panel's direct children in order and returns the Content text of the
            // first checked RadioButton; nested panels are not searched. Because "" means not
            // found, a checked radio whose content text is empty does not stop the scan.
            string sltMore = "";
            foreach (var item in panel.Children)
            {
                sltMore = GetSelectRadioButton_DataContext(item);
                if (sltMore != "")
                {
                    break;
                }
            }
            return sltMore;
        }
        /// <summary>
        /// 获取combbox单选列表选中内容
        /// </summary>
        public static string GetSelectComboBoxItem_DataContext(ComboBox comb)
        {
            // Only items that are ComboBoxItem are read; a data-bound combo whose items are plain
            // objects gives "". Combos filled by BindCombBox should be read with
            // GetCombSelectValue instead.
            string sltMore = "";
            var comItem = comb.SelectedItem as ComboBoxItem;
            if (comItem != null)
            {
                sltMore = comItem.Content.ToString();
            }
            return sltMore;

        }

        /// <summary>
        /// 获取复选框勾选的状态
        /// </summary>
        /// <param name="check"></param>
        /// <returns></returns>
        public static string GetCheckBox_IsChecked(CheckBox check)
        {
            // IsChecked is bool?, so both false and the indeterminate null state map to "0".
            string retVal = "0";
            if (check.IsChecked == true)
            {
                retVal = "1";
            }
            return retVal;
        }

        public static void SetCheckBox_IsChecked(CheckBox check, string value)
        {
            // Only the exact string "1" checks the box; anything else, including null or "true",
            // unchecks it, matching the encoding of GetCheckBox_IsChecked.
            if (value == "1")
            {
                check.IsChecked = true;
            }
            else
            {
                check.IsChecked = false;
            }
        }


        /// <summary>
        /// 设置combbox单选列表选中内容
        /// </summary>
        public static void SetSelectComboBoxItem_DataContext(ComboBox comb, string value)
        {
            // Selects the first ComboBoxItem whose Content text equals value; when nothing
            // matches, the current selection is left as it was.
            foreach (var item in comb.Items)
            {
                var combItem = item as ComboBoxItem;
                if (combItem != null && combItem.Content.ToString() == value)
                {
                    combItem.IsSelected = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Stops at the first RadioButton whose content matches; WPF then clears the other radios
        /// in the same group, and an unmatched value leaves the group unchanged.
        /// </summary>
        public static void SetPanelRadioButton_DataContext(Panel panel, string value)
        {
            foreach (var item in panel.Children)
            {
                if (SetSelectRadioButton_DataContext(item, value))
                {
                    break;
                }
            }
        }
        /// <summary>
        /// 获取radiobutton单选列表选中内容
        /// </summary>
        public static string GetSelectRadioButton_DataContext(object sender)
        {
            // Non-RadioButton objects and unchecked radios both give "", which
            // GetPanelRadioButton_DataContext treats as keep searching.
            string sltMore = "";
            RadioButton rad = sender as RadioButton;
            if (rad != null)
            {
                if (rad.IsChecked == true)
                {
                    sltMore = rad.Content.ToString();
                }
            }
            return sltMore;

        }
        /// <summary>
        /// 设置radiobutton单选列表选中内容
        /// </summary>
        public static bool SetSelectRadioButton_DataContext(object sender, string value)
        {
            // Returns true only when the content matched and the radio was checked, which is the
            // signal SetPanelRadioButton_DataContext uses to stop.
            bool sltMore = false;
            RadioButton rad = sender as RadioButton;
            if (rad != null)
            {
                if (rad.Content.ToString() == value)
                {
                    rad.IsChecked = true;
                    sltMore = true;
                }

            }
            return sltMore;
        }

        /// <summary>
        /// 图片解析是否错误
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool TestImageHaveErr(string path)
        {
            // The result means "has error": true for a missing file or one that System.Drawing
            // cannot decode, false only when the Bitmap was built. Disposing at once releases the
            // file handle the Bitmap holds.
            bool retVal = true;
            if (System.IO.File.Exists(path))
            {
                try
                {
                    System.Drawing.Bitmap m = new System.Drawing.Bitmap(path);
                    m.Dispose();
                    retVal = false;
                }
                catch (Exception ex)
                {
                    retVal = true;
                }
            }
            return retVal;
        }
        internal static void SaveData_QuaroviaIni(string key, string value)
        {
            // The section name is whatever text lies between the last '[' and the last ']' in the
            // file. For a file ending in "[A]\r\nx=1\r\n[User]\r\n" the section is "User"; with no
            // brackets at all, both indexes are -1 and Substring throws.
            string iniStr = File.ReadAllText(WebSetting.exePath + "\\quarovia.ini", Encoding.Default);
            int startIndex = iniStr.LastIndexOf("[");
            int endIndex = iniStr.LastIndexOf("]");
            // Example: for "[User]" at the end, startIndex 0 and endIndex 5 give Substring(1, 4),
            // which is "User".
            string keyData = iniStr.Substring(startIndex + 1, endIndex - startIndex - 1);
            IniHelper.WritePrivateProfileString(keyData, key, value, WebSetting.exePath + "\\quarovia.ini");
        }

        public static string ReadData_QuaroviaIni(string key)
        {
            // Reads from the same last section that SaveData_QuaroviaIni writes to. Keep the two
            // lookups alike, or values saved by one will not be found by the other.
            string iniStr = File.ReadAllText(WebSetting.exePath + "\\quarovia.ini", Encoding.Default);
            int startIndex = iniStr.LastIndexOf("[");
            int endIndex = iniStr.LastIndexOf("]");
            string keyData = iniStr.Substring(startIndex + 1, endIndex - startIndex - 1);
          // The last argument is the default, so a missing key reads back as "".
          return  IniHelper.ReadIniData(WebSetting.exePath + "\\quarovia.ini", keyData, key, "");
           
        }
        /// <summary>
        /// 检测计算机是否连接上网络
        /// </summary>
        /// <param name="strUri">m-3d库URL，如果是m2d库请传入m-2d库URL.</param>
        /// <returns></returns>
        public static bool Test_UrlHaveErr(string strUri)
        {
            // Any response counts as reachable and is disposed at once; a malformed URI, DNS or
            // timeout failure, or an HTTP error status, which WebRequest raises as an exception,
            // all end in the catch and give false.
            try
            {
                WebRequest imageReq = WebRequest.Create(strUri);
                using (WebResponse hwrtWeb = imageReq.GetResponse())
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// 检测文件是否有指定文件
        /// </summary>
        /// <param name="direct">文件夹路径</param>
        /// <param name="fileName">文件名</param>
        /// <param name="extension">文件扩展名</param>
        /// <returns></returns>
        public static string TestHaveFile(string direct, string fileName, string extension)
        {
            // The extension must include its dot: ("C:\\lib", "part", ".png") checks
            // "C:\\lib\\part.png" and returns that path, or "" when the folder or file is missing.
            string retVal = "";
            if (Directory.Exists(direct))
            {
                string filePath = direct + "\\" + fileName + extension;
                if (File.Exists(filePath))
                {
                    retVal = filePath;
                }
            }
            return retVal;
        }

        /// <summary>
        /// 询问提示框
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool ShowMessageBox_Ask(string dt)
        {
            // ShowDialog blocks until the box closes and returns bool?, so only an explicit true
            // answer counts; closing without a result gives false.
            CXMessageBox cxbox = new CXMessageBox(BoxType.Ask, dt);

            return cxbox.ShowDialog() == true ? true : false;
        }
        /// <summary>
        /// 询问提示框
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool ShowMessageBox_Ask_YesNo(string dt)
        {
            CXMessageBox cxbox = new CXMessageBox(BoxType.Ask_YesNo, dt);

            return cxbox.ShowDialog() == true ? true : false;
        }
        /// <summary>
        /// 信息提示框
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool ShowMessageBox_Info(string dt)
        {
            // Same modal pattern as the ask boxes; the return is true only when the dialog result
            // is true.
            CXMessageBox cxbox = new CXMessageBox(BoxType.Info, dt);

            return cxbox.ShowDialog() == true ? true : false;
        }


        /// <summary>
        /// 错误弹出框
        /// </summary>
        /// <param name="dt"></param>
        public static void ShowMessageBox_Error(string dt)
        {
            // Blocks until closed; the dialog result is discarded.
            CXMessageBox cxbox = new CXMessageBox(BoxType.Error, dt);
            cxbox.ShowDialog();
        }

        /// <summary>
        /// 获取文件默认跟文件同一个目录 同一个文件名支持的图片
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static string GetFile_SmaeNameImagePath(string filePath, string searchPattern = "")
        {
            // Uses the file's own directory as the search folder and delegates to the
            // three-argument overload.
            string retPath = Path.GetDirectoryName(filePath);
            return GetFile_SmaeNameImagePath(filePath, retPath, searchPattern);
        }
        /// <summary>
        /// 获取文件默认跟文件同一个目录 同一个文件名支持的图片
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static string GetFile_SmaeNameImagePath(string filePath, string selectPath, string searchPattern = "")
        {
            // searchPattern is a literal suffix, not a wildcard: ("C:\\a\\b.cxp", "C:\\a", ".jpg")
            // checks "C:\\a\\b.jpg". A missing folder is created and "" is returned, so this
            // lookup can change the disk.
            string retVal = "";
            if (Directory.Exists(selectPath))
            {
                string fn = Path.GetFileNameWithoutExtension(filePath);
                string jpgPath = selectPath + "\\" + fn + searchPattern;
                if (File.Exists(jpgPath))
                {
                    retVal = jpgPath;
                }
            }
            else
            {
                Directory.CreateDirectory(selectPath);
            }
            return retVal;
        }




        /// <summary>
        /// 验证text输入框
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        public static Test_Val<T> Test_TextBox<T>(object sender, string errMes = "", bool allowNull = false)
        {
            // Blank or whitespace text sets success to allowNull and leaves retDT as default(T).
            // Other text goes through Convert.ChangeType with the current culture: for int, "12"
            // gives 12 while "12.5" fails; for string, any non-blank text succeeds. A modal error
            // box appears only on failure when errMes is not empty.
            Test_Val<T> model = new Test_Val<T>();
            string retStr = (sender as TextBox).Text;
            if (string.IsNullOrWhiteSpace(retStr))
            {
                if (allowNull)
                {
                    model.success = true;
                }
                else
                {
                    model.success = false;
                }
            }
            else
            {
                try
                {
                    model.retDT = (T)Convert.ChangeType(retStr, typeof(T));
                    model.success = true;
                }
                catch (Exception ex)
                {
                    model.success = false;
                }
            }
            if (!model.success && !string.IsNullOrEmpty(errMes))
            {
                new CXMessageBox(BoxType.Error, errMes).ShowDialog();
            }
            return model;
        }

        internal static void ActionInvoke(Action calback)
        {
        }

        /// <summary>
        /// 验证combbox选择项
        /// </summary>
        /// <param name="comb"></param>
        /// <returns></returns>
        public static Test_Val<T> Test_Combbox<T>(ComboBox comb, string errMes = "") where T : class
        {
            // SelectedItem is taken as T with `as`, so for combos filled with ComboBoxItem, T must
            // be ComboBoxItem or a base type; any other T always fails.
            Test_Val<T> model = new Test_Val<T>();
            T retStr = comb.SelectedItem as T;
            if (retStr != null)
            {
                model.success = true;
                model.retDT = retStr;
            }
            else
            {
                model.success = false;
            }
            if (!model.success && !string.IsNullOrEmpty(errMes))
            {
                new CXMessageBox(BoxType.Error, errMes).ShowDialog();
            }
            return model;
        }

        /// <summary>
        /// 选择浏览文件夹
        /// </summary>
        /// <returns></returns>
        public static string Pop_SelectBrowser()
        {
            // Cancel or close leaves the result as "", which callers treat as no folder chosen.
            string retPath = "";
            System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();
            dialog.Description = "请选择文件路径";
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                retPath = dialog.SelectedPath;
            }
            return retPath;
        }

        /// <summary>
        /// 选择浏览文件
        /// </summary>
        /// <returns></returns>
        public static string Pop_SelectFile(string filter, string title = "选择文件")
        {
            string retPath = "";
            // The filter uses the WinForms "Text|*.ext;*.ext" format; a malformed filter makes the
            // dialog throw ArgumentException when the property is set.
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog()
            {
                Filter = filter,
                Title = title
            };
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                retPath = openFileDialog.FileName;
            }
            return retPath;
        }

        /// <summary>
        /// 选择浏览文件
        /// </summary>
        /// <returns></returns>
        public static List<string> Pop_SelectFiles(string filter, string title = "选择文件")
        {
            // Cancel gives an empty list rather than null; paths are added in the order the dialog
            // reports them.
            List<string> retPath = new List<string>();
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog()
            {
                Filter = filter,
                Title = title,
                Multiselect = true
            };

            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                foreach (var item in openFileDialog.FileNames)
                {
                    retPath.Add(item);
                }
            }
            return retPath;
        }

        /// <summary>
        /// 生成一个BitmapImage到imgage里面
        /// </summary>
        /// <param name="img"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool Bind_Image(Image img, string path, bool orgImg = false)
        {
            // Stores the path in Tag so Get_ImagePath can return it later; on a missing file or a
            // null load result it returns false and leaves Source and Tag unchanged.
            if (File.Exists(path))
            {
                var bit = FileHelper.LoadImageFreeze(path, orgImg);

                if (bit != null)
                {
                    img.Tag = path;
                    img.Source = bit;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 生成一个BitmapImage到imgage里面
        /// </summary>
        /// <param name="img"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool Bind_OnlyImage(Image img, string path, bool orgImg = false)
        {
            // Same as Bind_Image, but Tag keeps whatever it held before.
            if (File.Exists(path))
            {
                var bit = FileHelper.LoadImageFreeze(path, orgImg);

                if (bit != null)
                {
                    img.Source = bit;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 生成Bitmap 请求网络图片
        /// </summary>
        /// <param name="img"></param>
        /// <param name="URL"></param>
        /// <returns></returns>
        public static bool Bind_Image_URI(Image img,string URL)
        {
            try
            {
                // Returns false only when building the Uri or BitmapImage throws; a remote image
                // that fails later while downloading is not reported here.
                ImageSource imsrc = new BitmapImage(new Uri(URL, UriKind.RelativeOrAbsolute));
                img.Source = imsrc;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Static path computed once, when the class is first used, from WebSetting.exePath; it is
        /// the shared fallback picture for the image loaders below.
        /// </summary>
        public static string NoteImgPath = WebSetting.exePath + "\\image2\\暂无图片.png";
        /// <summary>
        /// 智能绑定图片链接
        /// </summary>
        /// <param name="ImgUrl"></param>
        /// <returns></returns>
        public static ImageSource Bind_CacheImg(string ImgUrl,ImageSource imgsource)
        {
            // The cache key is the URL's file name without extension, e.g. a URL ending in
            // /abc.png looks up "abc". On a hit the local file is loaded, with NoteImgPath as
            // fallback; on a miss a download is queued through AddDTToDB_Image and the image is
            // loaded straight from the URL meanwhile. The incoming imgsource value is replaced on
            // both paths.
            var afp = SmartDownFile.GetFileModel_ImagePath(Path.GetFileNameWithoutExtension(ImgUrl));
            if(!string.IsNullOrEmpty(afp))
            {
                imgsource = Get_ImageSource_ByLocPath(afp, NoteImgPath);
            }
            else
            {
                SmartDownFile.AddDTToDB_Image(ImgUrl, (img) => {
                    Dispatcher.CurrentDispatcher.Invoke(() => {
                        imgsource = Get_ImageSource_ByLocPath(img.Save_Image_Path, NoteImgPath);
                    });
                   
                });
                imgsource  =Get_ImageSource_ByURI(ImgUrl, NoteImgPath);
            }
            return imgsource;
        }

        /// <summary>
        /// 生成Bitmap 请求网络图片
        /// </summary>
        /// <param name="URL"></param>
        /// <returns></returns>
        public static ImageSource Get_ImageSource_ByURI(string URL, string defaultUrl=null)
        {
            // When URL parsing or loading throws and defaultUrl is null or missing, File.Exists is
            // false and the method returns null.
            ImageSource imsrc = null;
            try
            {
                imsrc = new BitmapImage(new Uri(URL, UriKind.RelativeOrAbsolute));
            }
            catch (Exception)
            {
                if (File.Exists(defaultUrl))
                {
                    imsrc =  FileHelper.LoadImageFreeze(defaultUrl, false);
                }
            }
            return imsrc;
        }

        /// <summary>
        /// 获取本地的ImageSource
        /// </summary>
        /// <param name="locPath"></param>
        /// <param name="defaultUrl"></param>
        /// <returns></returns>
        public static ImageSource Get_ImageSource_ByLocPath(string locPath,string defaultUrl)
        {
            // Falls back to defaultUrl when locPath is missing; when neither file exists it
            // returns null.
            ImageSource imsrc = null;
            if (File.Exists(locPath))
             {
                 imsrc = FileHelper.LoadImageFreeze(locPath, true);
             }
            else
             {
                if(File.Exists(defaultUrl))
                 {
                    imsrc = FileHelper.LoadImageFreeze(defaultUrl, true);
                 }
            }
            return imsrc;
        }

        /// <summary>
        /// Same as the two-argument overload, with NoteImgPath as the fixed fallback.
        /// </summary>
        public static ImageSource Get_ImageSource_ByLocPath(string locPath)
        {
            ImageSource imsrc = null;
            if (File.Exists(locPath))
            {
                imsrc = FileHelper.LoadImageFreeze(locPath, true);
            }
            else
            {
                if (File.Exists(NoteImgPath))
                {
                    imsrc = FileHelper.LoadImageFreeze(NoteImgPath, true);
                }
            }
            return imsrc;
        }

        /// <summary>
        /// Returns the path that Bind_Image stored in Tag, or "" when Tag is null.
        /// </summary>
        public static string Get_ImagePath(Image img)
        {
            if (img.Tag != null)
            {
                return img.Tag.ToString();
            }
            return "";
        }

        /// <summary>
        /// Each entry becomes a ComboBoxItem wrapping a TextBlock that shows Value and keeps Key in
        /// DataContext, which GetCombSelectValue reads back. index counts from 1, so for keys "r",
        /// "g", "b" with selectDT "g", index is 2 at the match and selectIndex becomes 1. When no
        /// key matches, the first item is selected.
        /// </summary>
        public static void BindCombBox(Dictionary<string, string> data, ComboBox comb, string selectDT)
        {
            comb.Items.Clear();
            int index = 0;
            int selectIndex = 0;
            foreach (var item in data)
            {
                index++;
                var tb = new TextBlock();
                tb.DataContext = item.Key;
                tb.Text = item.Value;
                var cBoxItem = new ComboBoxItem();
                cBoxItem.Content = tb;
                comb.Items.Add(cBoxItem);
                if (item.Key == selectDT)
                {
                    selectIndex = index - 1;
                }
            }
            comb.SelectedIndex = selectIndex;
        }

        public static string GetCombSelectValue(ComboBox box)
        {
            // "-1" means nothing usable is selected; it is also returned when the selected item is
            // not a ComboBoxItem. The TextBlock cast expects items built by BindCombBox.
            string color = "-1";
            if (box.SelectedItem != null)
            {
                var item = box.SelectedItem as ComboBoxItem;
                if (item != null)
                {
                    color = (item.Content as TextBlock).DataContext.ToString();
                }
            }
            return color;
        }

        /// <summary>
        /// A null control is ignored, so callers may pass buttons that may not exist.
        /// </summary>
        internal static void SetShowHidden(ContentControl btn1, Visibility visible)
        {
            if (btn1 != null)
            {
                btn1.Visibility = visible;
            }
        }

        internal static void SetShowHidden(ContentControl btn1, ContentControl btn2, Visibility visible)
        {
            SetShowHidden(btn1, visible);
            SetShowHidden(btn2, visible);
        }
        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="str"></param>
        internal static void Delete_Image(string str)
        {
            // A missing file is ignored; File.Delete can still throw, for example IOException when
            // another process holds the file open.
            if (File.Exists(str))
            {
                File.Delete(str);
            }
        }

        /// <summary>
        /// 获取弹性的伸展动画
        /// </summary>
        /// <returns></returns>
        public static DoubleAnimation Bind_Animation(double from,double to,double time,Action finish=null)
        {
            // From and To are in the units of whatever property the caller animates, and time is
            // in seconds. BackEase with amplitude 0.1 and EaseInOut pulls slightly back past From
            // at the start and past To at the end. The animation does nothing until the caller
            // starts it, e.g. BeginAnimation(WidthProperty, Bind_Animation(0, 200, 0.3)), and
            // finish runs from Completed only when given.
            DoubleAnimation animation = new DoubleAnimation();
            animation.From = from;
            animation.To =to;
            animation.Duration = new Duration(TimeSpan.FromSeconds(time));
            BackEase be = new BackEase();
            be.Amplitude = 0.1;
            be.EasingMode = EasingMode.EaseInOut;
            animation.EasingFunction = be;
            animation.Completed += (sender,e) => {
                if(finish!=null)
                {
                    finish();
                }
            };
            return animation;
        }
    }
}
