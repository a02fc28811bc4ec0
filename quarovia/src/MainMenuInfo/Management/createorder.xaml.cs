/*
 * Collects an order number and customer details and drives an export from the 3D panel in one of
 * two modes, chosen by AppSettingUser.ProductLibrary. With value 1 it empties the cnc\crm work
 * folder and asks the panel for bom.xml there. It stamps order and registry attributes onto that
 * file's SceneBOM root, uploads it and turns it into an Excel list, DXF and CNC files. The whole
 * folder is then copied under the order number into a directory the user picks. Otherwise the
 * panel writes plantdata.xml, which gets similar attributes and is handed to CNCFileTranslate.exe.
 * GetRemberString and SetRemberString carry the form fields between openings as one '|'-joined
 * string.
 */
using JallaNex.Helper;
using JallaNex;
using BririVik;
using quarovia.Popup;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Input;
using WPF3D.Helper;
using System.Xml;
using ReportDataModel;
using System.Diagnostics;
using BRIRIVIK.Helper;
using quarovia.MainMenuInfo;
using GarraVia;

namespace MainMenuInfo.Management
{
    /// <summary>
    /// CreateOrder.xaml 的交互逻辑
    /// </summary>
    public partial class CreateOrder : Window
    {
        /// <summary>
        /// Decides which flags are added to the panel command in the ProductLibrary 1 path; a
        /// caller can change it after construction, before the user confirms.
        /// </summary>
        public CreateType createTP = CreateType.Normal;

        public CreateOrder(OpenType tp,string remberStr = null)
        {
            InitializeComponent();
            // Title and reset option depend on the open type; any other type keeps the XAML
            // defaults.
            if (tp == OpenType.DaoChuShengChanShuJu)
            {
                obj_tp.Text = "导出生产数据";
                obj_resetopt.Visibility = Visibility.Visible;
            }
            else if (tp == OpenType.ShenChenDingDan)
            {
                obj_tp.Text = "生成订单";
                obj_resetopt.Visibility = Visibility.Collapsed;
            }

            // A new order number is made only when nothing was restored. The format gives 18
            // digits: year, month, day, hour, minute, second and four fractional-second digits.
            if (!SetRemberString(remberStr))
            {
                string strOrderNo = string.Format("{0:yyyyMMddHHmmssffff}", DateTime.Now);
                textOrderNo.Text = strOrderNo;
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        /// <summary>
        /// 创建文件夹
        /// </summary>
        /// <param name="dirPath"></param>
        public void ReCreateDir(string dirPath)
        {
            // The folder and all its contents are deleted before being recreated, so each export
            // starts from an empty folder.
            if (System.IO.Directory.Exists(dirPath))
            {
                Directory.Delete(dirPath, true);
            }
            System.IO.Directory.CreateDirectory(dirPath);
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            String strOrderNo = textOrderNo.Text.Trim();
            String strPhone = textPhone.Text.Trim();
            String strCustomer = textCustomer.Text.Trim();
            String strAddress = textAddress.Text.Trim();

            // A value of 1 takes the BOM and Excel/DXF/CNC path; any other value takes the
            // plant-data translator path.
            if (AppSettingUser.ProductLibrary == 1)
            {
                //必填项不为空
                if (strCustomer == "" || strOrderNo == "")
                {
                    // Both the customer and the order number must be non-empty after trimming; the
                    // phone and address may be empty.
                    CXMessageBox box = new CXMessageBox(BoxType.Warrning, "请填写必须项.");
                    box.ShowDialog();
                    return;
                }

                System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog();
                fbd.Description = "请选择文件路径";
                if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The confirm button is disabled while the export runs and is re-enabled here
                    // only when bom.xml is not found.
                    enter.IsEnabled = false;
                    String Folderpath = fbd.SelectedPath;

                    // strBomPath and exePath both point into cnc\crm, which is emptied next, so
                    // any bom.xml found later was written by the panel command below.
                    String strBomPath = WebSetting.exePath + "\\cnc\\crm\\bom.xml";
                    String exePath = WebSetting.exePath + "cnc\\crm\\";
                    ReCreateDir(exePath);

                    // The base command carries the order code and drill-map folder, and the create
                    // type appends flags. For example, DanFangJian produces
                    // "OrderCode=…&DrillMapPath=…&CurRoomOnly=1".
                    String sendStr = "OrderCode=" + strOrderNo
                              + "&" + "DrillMapPath=" + WebSetting.exePath + "\\cnc\\crm\\drillmap\\";

                    if (createTP == CreateType.Normal)
                    {
                        sendStr += "&ResetLink=0";
                        Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.RemapSceneFloorID_Method14, sendStr);
                    }
                    else if (createTP == CreateType.DanFangJian)
                    {
                        sendStr += "&CurRoomOnly=1";
                        Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.RemapSceneFloorID_Method14, sendStr);
                    }
                    else if (createTP == CreateType.XuanZeXiaDan)
                    {
                        sendStr += "&SaveCx3d=1&OnlySel=1";
                        Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.RemapSceneFloorID_Method14, sendStr);
                    }
                    else if (createTP == CreateType.XianYouXuanZeXiaDan)
                    {
                        sendStr += "&SaveCx3d=1&OnlySel=1&ResetLink=0";
                        Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.RemapSceneFloorID_Method14, sendStr);
                    }
                    else if (createTP == CreateType.ShengChenDinDan)
                    {
                        // ShengChenDinDan sends the base command unchanged; a create type not
                        // listed here sends no command at all.
                        Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.RemapSceneFloorID_Method14, sendStr);
                    }

                    // The file is checked right after the command. If it is missing, the button is
                    // re-enabled and the window stays open without a result.
                    if (System.IO.File.Exists(strBomPath))
                    {
                        XmlDocument xml = new XmlDocument();
                        xml.Load(strBomPath);
                        XmlElement root = xml.SelectSingleNode("SceneBOM") as XmlElement;
                        // The update number, shop and install version come from the registry, and
                        // the form values are added next to them.
                        root.SetAttribute("UpdateNumber", RegistryHelper.RegistryGetByName("PUPDATE"));

                        root.SetAttribute("SaleShop", RegistryHelper.RegistryGetByName("strSaleShop"));
                        root.SetAttribute("InstallVersion", RegistryHelper.RegistryGetByName("UPDATE"));
                        root.SetAttribute("OrderCode", strOrderNo);
                        root.SetAttribute("UserName", strCustomer);
                        root.SetAttribute("CustomPhone", strPhone);
                        root.SetAttribute("CustomAddress", strAddress);
                        xml.Save(strBomPath);

                        #region 上传订单数据
                        StyleHelper.XML_UpBomXMLData(strBomPath);
                        #endregion

                        #region 调用EXPORT函数
                        // This is the same file as strBomPath, now carrying the stamped
                        // attributes.
                        String OutDllPath = WebSetting.exePath + "\\cnc\\crm\\bom.xml";
                        BomExcelDLLHelper.BomToExcel(OutDllPath, WebSetting.exePath + "\\cnc\\crm\\物料清单.xls");
                        String dxfPath = exePath + "\\dxf\\";
                        // The dxf and CNCFiles subfolders are recreated empty inside exePath, so
                        // the folder copy below includes them.
                        ReCreateDir(dxfPath);
                        BomExcelDLLHelper.BomToDxf(OutDllPath, dxfPath);

                        try
                        {
                            String cncPath = exePath + "CNCFiles\\";
                            ReCreateDir(cncPath);
                            // CNC output needs the token from the current login result.
                            CNCDllHelper.OutPutCncToken(OutDllPath, WebSetting.LoginResultData.Token, cncPath);
                            // The whole work folder is copied into a subfolder named after the
                            // order number inside the chosen directory.
                            FileHelper.CopyDirectory(exePath, Folderpath + "\\" + strOrderNo + "\\", true);
                            StyleHelper.ShowMessageBox_Info("保存成功");
                        }
                        catch (Exception ex)
                        {
                            StyleHelper.ShowMessageBox_Info(ex.Message);
                            return;
                        }
                        #endregion

                    }
                    else
                    {
                        enter.IsEnabled = true;
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                // A selection command is sent first. Then any old plantdata.xml is removed, so the
                // existence check below only sees a file written in this run.
                Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.TranSelectOper_Method32, "1");

                string file = WebSetting.exePath + "\\cnc\\data\\plantdata.xml";
                System.IO.File.Delete(file);

                String sendStr = "XmlFile=" + file + "&PrjCode=" + strOrderNo;
                // An unchecked relink box adds ResetLink=0, while a null state adds nothing.
                // OnlySel=1 is added only when checked, and ShowLink=0 is always appended.
                if (NCheckRelink.IsChecked == false)
                {
                    sendStr += "&ResetLink=0";
                }
                if (NCheckOnlySel.IsChecked == true)
                {
                    sendStr += "&OnlySel=1";
                }
                sendStr += "&ShowLink=0";
                Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.InitFilterNode_Method20, sendStr);

                if (System.IO.File.Exists(file))
                {
                    XmlDocument xml = new XmlDocument();
                    xml.Load(file);
                    XmlElement root = xml.SelectSingleNode("SceneBOM") as XmlElement;
                    root.SetAttribute("UpdateNumber", RegistryHelper.RegistryGetByName("PUPDATE"));
                    root.SetAttribute("InstallVersion", RegistryHelper.RegistryGetByName("UPDATE"));

                    root.SetAttribute("SaleShop", RegistryHelper.RegistryGetByName("strSaleShop"));
                    // This path also writes SerialCode and ClientName and uses the attribute names
                    // UserTel and UserAddr, unlike the BOM path.
                    root.SetAttribute("SerialCode", RegistryHelper.RegistryGetByName("SerialCode"));
                    root.SetAttribute("ClientName", AppSettingUser.ClientName);
                    root.SetAttribute("OrderCode", strOrderNo);
                    root.SetAttribute("UserName", strCustomer);
                    root.SetAttribute("UserTel", strPhone);
                    root.SetAttribute("UserAddr", strAddress);
                    xml.Save(file);
                    StyleHelper.XML_UpBomXMLData(file);
                    // The translator runs in the CNC folder with the quoted XML path as its only
                    // argument; the process is started and not waited on.
                    string tranFile = WebSetting.exePath + "\\CNC\\CNCFileTranslate.exe";

                    System.Diagnostics.Process process = new System.Diagnostics.Process();
                    process.StartInfo.CreateNoWindow = true; //不显示程序窗口  
                    process.StartInfo.FileName = tranFile;
                    process.StartInfo.Arguments = "\"" + file + "\"";
                    process.StartInfo.UseShellExecute = true;
                    process.StartInfo.WorkingDirectory = WebSetting.exePath + "CNC";
                    process.Start();
                }
                else
                {
                    // Without the generated file the window stays open and no result is set.
                    StyleHelper.ShowMessageBox_Error("未找到生成文件");
                    return;
                }
            }


            // Setting DialogResult closes the window and reports success to the caller; the early
            // returns above leave it unset.
            this.DialogResult = true;
        }

        /// <summary>
        /// 添加返回值
        /// </summary>
        /// <returns></returns>
        public string GetRemberString()
        {
            // Eight values in fixed order: order number, customer, address, phone, two dates, then
            // the relink and only-selected check states. SetRemberString reads them back by the
            // same positions.
            List<string> listRemberStr = new List<string>();
            listRemberStr.Add(textOrderNo.Text);
            listRemberStr.Add(textCustomer.Text);
            listRemberStr.Add(textAddress.Text);
            listRemberStr.Add(textPhone.Text);
            listRemberStr.Add(DateDesgin.Text);
            listRemberStr.Add(DatePayFor.Text);
            listRemberStr.Add(StyleHelper.GetCheckBox_IsChecked(NCheckRelink));
            listRemberStr.Add(StyleHelper.GetCheckBox_IsChecked(NCheckOnlySel));

            return String.Join("|", listRemberStr); ;
        }

        /// <summary>
        /// 还原返回值
        /// </summary>
        /// <returns></returns>
        public bool SetRemberString(string retDT)
        {
            bool boolRet = false;
            if (!string.IsNullOrWhiteSpace(retDT))//进来之前是否查到数据，若有的话就带入
            {
                string[] strArray = retDT.Split('|');
                // Six or more parts restore the text fields, and eight or more also restore the
                // check boxes. Any non-blank input returns true, even with too few parts, so the
                // constructor then skips generating an order number.
                if (strArray.Length > 5)
                {
                    textOrderNo.Text = strArray[0];
                    textCustomer.Text = strArray[1];
                    textAddress.Text = strArray[2];
                    textPhone.Text = strArray[3];
                    DateDesgin.Text = strArray[4];
                    DatePayFor.Text = strArray[5];
                    if (strArray.Length > 7)
                    {
                        StyleHelper.SetCheckBox_IsChecked(NCheckRelink, strArray[6]);
                        StyleHelper.SetCheckBox_IsChecked(NCheckOnlySel, strArray[7]);
                    }
                }
                boolRet = true;
            }
            return boolRet;
        }
    }
}
