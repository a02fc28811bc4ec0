/*
 * Shows one accessory entry as a row and keeps its settings in StrResult, a string of &Key=value
 * pairs that GetLineHelper.GetLineVar reads and that plain string replacement rewrites. The
 * place-type combo decides whether the cabinet-only business-type and range combos are shown. For
 * a cabinet, both lists are filled from a local XML file of ComposeGroup elements, and choosing a
 * business type refills the range list from that group's children. Callers run GetNew_StrResult to
 * copy the two typed values into StrResult before reading it.
 */
using GarraVia;
using System.IO;
using System.Windows.Controls;
using JallaNex;
using EnumClass = JallaNex.EnumClass;
using System.Windows;
using LorriVo.ToolModel;
using BRIRIVIK.Helper;
using JallaNex.Helper;
using System.Xml;
using System.Windows.Media.Imaging;

namespace quarovia.MainMenuInfo.Decoration
{
    /// <summary>
    /// 配件零售
    /// </summary>
    public partial class ListDecoration : UserControl
    {
        public string StrResult { get; set; }

        /// <summary>
        /// Place types map to combo indexes as 墙面 0, 地面 1, 顶面 2 and 柜体 3, and any other value falls
        /// back to 0; the three non-cabinet types append empty ComposeType and GoodsType keys, so
        /// later replacements have a key to find.
        /// </summary>
        public ListDecoration(PartsProject  partsProject, string strResult)
        {
			InitializeComponent();
			StrResult = strResult;
            textName.Text = partsProject.Name;
            checkbox.Tag = partsProject.PartsID;
            roomtype.Text = partsProject.RoomType;
            if (partsProject.PlaceType == "柜体")
            {
                comBoxType.SelectedIndex = 3;
            }
            else if (partsProject.PlaceType == "地面")
            {
                comBoxType.SelectedIndex = 1;
                StrResult += "&ComposeType=&GoodsType=";
            }
            else if (partsProject.PlaceType == "墙面")
            {
                comBoxType.SelectedIndex = 0;
                StrResult += "&ComposeType=&GoodsType=";
            }
            else if (partsProject.PlaceType == "顶面")
            {
                comBoxType.SelectedIndex = 2;
                StrResult += "&ComposeType=&GoodsType=";
            }
            else
            {
                comBoxType.SelectedIndex = 0;
            }
            // The name turns red according to the URL host: for the one client name checked here,
            // when UrlPath contains neither of its two hosts; for any other client, when it
            // contains one of the two listed hosts and not the third address.
            if (AppSettingUser.ClientName == "ZENRORO")
            {
                if (!partsProject.UrlPath.Contains("zenroro") && !partsProject.UrlPath.Contains("203.0.113.10"))
                {
                    textName.Foreground = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#FF0000"));
                }
            }
            else
            {
                if (!partsProject.UrlPath.Contains("203.0.113.11"))
                {

                    if (partsProject.UrlPath.Contains("online.zenroro.example")|| partsProject.UrlPath.Contains("203.0.113.10") )
                    {
                        textName.Foreground = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#FF0000"));
                    }
                }
            }
        }

        /// <summary>
        /// 初始化业务类别关键字
        /// </summary>
        public void Init_ComBoxSType(string name)
        {
            // The items are cleared first so that repeated calls do not pile up entries; the text
            // box is set to the given name even when the XML file is missing.
            comBoxSType.Items.Clear();
            string xmlPath = WebSetting.exePath + "\\定制产品\\配饰方案.xml";
            if (File.Exists(xmlPath))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(xmlPath);
                XmlNodeList nodeList = doc.SelectNodes("//ComposeGroup");
                foreach (XmlNode node in nodeList)
                {
                    // Each ComposeGroup in the document adds its GoodsType attribute, which is an
                    // empty string when the attribute is absent.
                    string str_name= ((XmlElement)node).GetAttribute("GoodsType");
                    comBoxSType.Items.Add(str_name);
                }
            }
            txt_ComBoxSType.Text = name;
        }
        /// <summary>
        /// 初始化范围关键字
        /// </summary>
        public void Init_FanWeiData(string parendName, string name)
        {
            comBoxFanwei.Items.Clear();
            string xmlPath = WebSetting.exePath + "\\定制产品\\配饰方案.xml";
            if (File.Exists(xmlPath))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(xmlPath);
                XmlNodeList nodeList = doc.SelectNodes("//ComposeGroup");
                foreach (XmlNode node1 in nodeList)
                {
                    // Only the first group whose GoodsType equals parendName is used, and then the
                    // loop breaks; an empty parendName matches the first group with an empty or
                    // missing GoodsType.
                    if (((XmlElement)node1).GetAttribute("GoodsType") == parendName)
                    {
                        XmlNodeList nodeList_3 = node1.SelectNodes("//GuiGroup");
                        string jiagou = GetLineHelper.GetLineVar(StrResult, "GoodsType");
                        // Enumerating children includes non-element nodes such as comments, so
                        // those are skipped before the cast to XmlElement.
                        foreach (XmlNode node in node1)
                        {
                            if (!(node is XmlElement)) continue;
                            string str_name = ((XmlElement)node).GetAttribute("GoodsType");
                            // GetAttribute returns an empty string rather than null for a missing
                            // attribute, so a child without GoodsType still adds a blank item.
                            if (str_name != null)
                            {
                                comBoxFanwei.Items.Add(str_name);
                            }
                        }
                        break;
                    }
                }
            }
            txt_ComBoxFanwei.Text = name;
        }

        /// <summary>
        /// 范围
        /// </summary>
        private void comBoxFanwei_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var select_Nu = comBoxFanwei.SelectedItem;
            // Clearing the items can raise this event with nothing left in the list, so an empty
            // list returns before SelectedValue is read.
            if (comBoxFanwei.Items.Count <= 0) return;
            string r_value = comBoxFanwei.SelectedValue.ToString();
            txt_ComBoxFanwei.Text = r_value;
        }

        private void comBoxSType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var select_Nu = comBoxSType.SelectedItem;
            if (comBoxSType.Items.Count <= 0 || comBoxSType.SelectedItem == null) return;
            string r_value = comBoxSType.SelectedItem.ToString();
            txt_ComBoxSType.Text = r_value;
            // The range list is rebuilt for the newly chosen business type, and the range text
            // entered so far is kept.
            Init_FanWeiData(r_value, txt_ComBoxFanwei.Text.Trim());
        }

        public void GetNew_StrResult()
        {
            // The old value of each key is read and the whole key=value text is replaced. For
            // example, ComposeType=A&GoodsType=B with the texts S and F becomes
            // ComposeType=S&GoodsType=F. A key that is missing from StrResult stays missing.
            string vatValue2 = GetLineHelper.GetLineVar(StrResult, "ComposeType");
            string findStr2 = "ComposeType=" + vatValue2;
            string newStr2 = "ComposeType=" + txt_ComBoxSType.Text.Trim();
            StrResult = StrResult.Replace(findStr2, newStr2);
            // GoodsType is read again after the first replacement, so it sees the updated string.
            string vatValue3 = GetLineHelper.GetLineVar(StrResult, "GoodsType");
            string findStr3 = "GoodsType=" + vatValue3;
            string newStr3 = "GoodsType=" + txt_ComBoxFanwei.Text.Trim();
            StrResult = StrResult.Replace(findStr3, newStr3);
        }

        private void comBoxType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var txt = (comBoxType.SelectedItem as ComboBoxItem).Content.ToString();
            comBoxSType.Visibility = Visibility.Hidden;
            comBoxFanwei.Visibility = Visibility.Hidden;
            txt_ComBoxSType.Visibility = Visibility.Hidden;
            txt_ComBoxFanwei.Visibility = Visibility.Hidden;
            var vatValueType1 = GetLineHelper.GetLineVar(StrResult, "PlaceType");
            string findStr = "&PlaceType=" + vatValueType1;
            string newStr = "&PlaceType=" + txt;
            // Only a cabinet shows the business-type and range controls and refills them from the
            // current ComposeType and GoodsType values; any other type clears both texts, so
            // GetNew_StrResult would then write them empty.
            if (txt == "柜体")
            {
                comBoxSType.Visibility = Visibility.Visible;
                comBoxFanwei.Visibility = Visibility.Visible;
                txt_ComBoxSType.Visibility = Visibility.Visible;
                txt_ComBoxFanwei.Visibility = Visibility.Visible;
                var ComposeType = GetLineHelper.GetLineVar(StrResult, "ComposeType");
                var GoodsType = GetLineHelper.GetLineVar(StrResult, "GoodsType");
                Init_ComBoxSType(ComposeType);
                Init_FanWeiData( "", GoodsType);
            }
            else
            {
                txt_ComBoxSType.Text = "";
                txt_ComBoxFanwei.Text = "";
            }
            // The PlaceType value is swapped last; for example, &PlaceType=地面 becomes
            // &PlaceType=柜体.
            StrResult = StrResult.Replace(findStr, newStr);
        }

        /// <summary>
        /// 鼠标左键
        /// </summary>
        private void textName_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            string nodeid = GetLineHelper.GetLineVar(StrResult, "NodeID");
            string path = GetLineHelper.GetLineVar(StrResult, "PicPath");
            // A picture path that contains neither the download base nor http is treated as
            // relative and gets the base URL as a prefix.
            if (!path.Contains(WebSetting.UrlPartsBaseDownLoad) && !path.Contains("http"))
            {
                path = WebSetting.UrlPartsBaseDownLoad + path;
            }
            Panel_3D.SendCommand_Str((EnumClass.CommandSetting)5098, nodeid);

            // The host window must be an AutoCreate popup, because its img control receives the
            // picture.
            System.Windows.Media.ImageSource imgSource = new BitmapImage(new System.Uri(path));
            (Window.GetWindow(this) as Popup.AutoCreate).img.Source = imgSource;
        }
    }
}
