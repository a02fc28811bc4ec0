/*
 * Implements the base server operations over the scene held by Scence_Set. These are opening house
 * files into the 2D and 3D views, saving, switching between views, listing backups, exporting and
 * importing password-protected archive packages, and checking whether local versions allow
 * ordering. The file-based open methods read the file as text and let ReDataGuiXml point each
 * XmlFile reference at a group file in a folder named after the opened file. They then hand the
 * text to the string-based open methods, which close the current 3D scene, process pending window
 * messages and show the new one. Initialize must be called first; it stores the scene and returns
 * a WindowsFormsHost created with the instance.
 */
using GarraVia;
using JallaNex;
using JallaNex.Helper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms.Integration;

namespace NorvaLin
{
    public class Server_Base : IServer_Base
    {
        /// <summary>
        /// Null until Initialize runs, and every scene operation here dereferences it.
        /// </summary>
        public Scence_Set Scence_Set;
        private String AppPtah = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Created once per instance; every Initialize call returns this same host.
        /// </summary>
        private readonly WindowsFormsHost host = new WindowsFormsHost();
        /// <summary>
        /// One SmartDownload per server instance, so tasks registered through it are shared, keyed
        /// by local path, by all callers of this server.
        /// </summary>
        public SmartDownload DownFile = new SmartDownload();
        /// <summary>
        /// 初始化服务
        /// </summary>
        /// <param name="scence_set"></param>
        /// <returns></returns>
        public WindowsFormsHost Initialize(Scence_Set scence_set)
        {
            Scence_Set = scence_set;
            return host;
        }

        /// <summary>
        /// 打开文件(通过文件路径).返回0代表打开2D，返回1打开3D，返回-1失败了
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <returns></returns>
        public int OpenCFD_From_File(string filePath)
        {
            var data = File.ReadAllText(filePath, System.Text.Encoding.Default);
            // ReDataGuiXml appends '!' after every segment, so the text passed on is never empty
            // and ends with '!'.
            var resolvedData = ReDataGuiXml(data, "", filePath);
            return OpenCFDF_From_String(resolvedData, filePath);
        }

        /// <summary>
        /// 打开文件(通过文件内容).返回0代表打开2D，返回1打开3D，返回-1失败了
        /// </summary>
        /// <param name="dataString">文件内容</param>
        /// <returns></returns>
        public int OpenCFDF_From_String(string dataString, string filePath)
        {
            // Parts are separated by |||, and empty parts are dropped; input with no non-empty
            // part gives an empty array, and reading element 0 below then throws
            // IndexOutOfRangeException.
            string[] lstDataString = dataString.Split(new string[] { "|||" }, StringSplitOptions.RemoveEmptyEntries);

            //这个大于1就是包含2D阿
            if (lstDataString.Length > 1)
            {
                //先读取2D
                Scence_Set.ReadOldCFD(lstDataString[0]);
                // With two or more parts, the first is read as the 2D plan, and the XML the scene
                // regenerates from it is kept to send after the 3D scene opens; parts beyond the
                // second are ignored.
                var data2ds = Scence_Set.m_sence.New_GetXMLString(false);
                //然后读取3D
                string newDataString = "AppMethod=0&cx3dfilepath=" + filePath + "!" + lstDataString[1];
                // The load order is: open the 3D view, close the current scene, let DoEvents
                // process pending messages, then show the new scene. For example, path C:\h\a.cfd
                // with part X gives AppMethod=0&cx3dfilepath=C:\h\a.cfd!X.
                Scence_Set.New_Open3D();
                Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.Command_NewCloseScene, "");
                System.Windows.Forms.Application.DoEvents();
                Scence_Set.panel_3D.New_Show3dScene(newDataString, 1, 1);
                //设置成3D模式
                Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.FuncID_GiSvr3DPath, data2ds);
                // Returns 1 for content with two parts and 0 for a single part; no path in this
                // method returns -1.
                return 1;

            }
            else
            {
                // A single part is shown in 3D the same way as the second part above, but no 2D
                // XML is sent afterwards.
                string newDataString = "AppMethod=0&cx3dfilepath=" + filePath + "!" + lstDataString[0];
                Scence_Set.New_Open3D();
                Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.Command_NewCloseScene, "");
                System.Windows.Forms.Application.DoEvents();
                Scence_Set.panel_3D.New_Show3dScene(newDataString, 1, 1);
                return 0;
            }
        }

        /// <summary>
        /// 加载3VJ文件
        /// </summary>
        /// <param name="xmlPath"></param>
        /// <returns></returns>
        public bool Open_3VJ_File(string xmlPath,string version)
        {
            // The 3D scene opens only when ReadOtherData_3VJ succeeds, using the XML the 2D scene
            // generates from the data just read.
            var result = Scence_Set.ReadOtherData_3VJ(xmlPath, version);
            if (result)
            {
                Scence_Set.New_Open3D();
                var date = Scence_Set.m_sence.New_GetXMLString(false);
                Scence_Set.panel_3D.Open3D(date);
            }
            return result;
        }

        /// <summary>
        /// 打开3D文件(通过文件路径)返回0代表打开2D，返回1打开3D，返回-1失败了
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public int OpenCx3d_From_File(string filePath)
        {
            // Resolved group paths are applied to the text in memory, and its line breaks are removed.
            var data = File.ReadAllText(filePath, System.Text.Encoding.Default);
            var resolvedData = ReDataGuiXml(data, "", filePath);
            var HouseData = resolvedData.Replace("\r", "").Replace("\n", "");
            return OpenCx3d_From_String(HouseData, filePath);
        }

        /// <summary>
        /// 打开3D文件(通过文件内容)返回0代表打开2D，返回1打开3D，返回-1失败了
        /// </summary>
        /// <param name="dataString">3D内容</param>
        /// <param name="filePath">文件路径</param>
        /// <returns></returns>
        public int OpenCx3d_From_String(string dataString, string filePath)
        {
            // Empty content returns 0 without touching the scene; any other content is shown and
            // returns 1.
            if (dataString == "")
            {
                return 0;
            }
            string newDataString = "AppMethod=0&cx3dfilepath=" + filePath + "!" + dataString;
            Scence_Set.New_Open3D();
            Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.Command_NewCloseScene, "");
            System.Windows.Forms.Application.DoEvents();
            Scence_Set.panel_3D.New_Show3dScene(newDataString, 1, 1);
            return 1;
        }

        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="Path"></param>
        /// <returns></returns>
        public OperationResult<string> SaveFile(string Path)
        {
            OperationResult<string> result = new OperationResult<string>();
            // There are three outcomes. A plan with no wall or ground fails before any write. A
            // successful New_SaveFile puts the scene's N_OpenFileName in ResultContext. A failed
            // save leaves ResultContext null.
            if (!Scence_Set.m_sence.New_TestHaveWallOrGround())
            {
                result.ResultString = "户型无内容，保存失败";
                result.Code = ResultCode.Fail;
            }
            else if (Scence_Set.New_SaveFile(Path, false))
            {
                result.Code = ResultCode.Success;
                result.ResultContext = Scence_Set.m_sence.N_OpenFileName;
                result.ResultString = "保存成功";
            }
            else
            {
                result.ResultString = "保存失败";
                result.Code = ResultCode.Fail;
            }
            return result;

        }

        /// <summary>
        /// 由3D切换回2D
        /// </summary>
        public bool ComeTo2D()
        {
            // Passing true asks Cut2DAnd3D for the 2D view and false for 3D; its result is
            // returned unchanged.
            return Scence_Set.Cut2DAnd3D(true, null);
        }

        /// <summary>
        /// 由2D切换回3D
        /// </summary>
        public bool ComeTo3D()
        {
            return Scence_Set.Cut2DAnd3D(false, null);
        }


        /// <summary>
        /// 取得备份
        /// </summary>
        /// <returns></returns>
        public List<String> GetBackFileName()
        {
            // Backups are the .cxf files in the autobackup folder under the scene's app path,
            // which is created if missing. They are returned as full paths, most recently written
            // first, and an empty folder gives an empty list.
            var path = Scence_Set.m_sence.getAppPath() ;
            path += "\\autobackup";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);

            }
            var ret = new List<String>();
            var folder = new DirectoryInfo(path);
            foreach (var file in folder.GetFiles("*.cxf").OrderByDescending(x => x.LastWriteTime).ToArray())
            {
                ret.Add(file.FullName);
            }

            return ret;
        }

        private string ReDataGuiXml(string data, string datastr, string CurrentFilePath)
        {
            // Splits on every '!' and rewrites each segment's XmlFile value to the path
            // SearchGuiXml finds. It then joins the segments with a '!' after every one, so
            // segments A and B come back as A'!B'! with a trailing '!'.
            string[] dataxString = data.Split(new char[] { '!' });
            for (int i = 0; i < dataxString.Count(); i++)
            {
                String tmp = dataxString[i];
                string xmlFile = GetLineHelper.GetLineVar(tmp, "XmlFile");
                // When SearchGuiXml finds nothing it returns an empty string, so Replace removes
                // every occurrence of the old value from the segment.
                if (xmlFile != "" && CurrentFilePath != "")
                {
                    //查找到组文件
                    string newPath = SearchGuiXml(xmlFile, CurrentFilePath);
                    //字符串替换
                    tmp = tmp.Replace(xmlFile, newPath);
                }
                //重新组合字符串
                datastr += tmp + "!";
            }
            return datastr;
        }

        /// <summary>
        /// 查找组文件
        /// </summary>
        /// <param name="xmlfile"></param>
        /// <param name="CurrentFilePath"></param>
        /// <returns></returns>
        private string SearchGuiXml(string xmlfile, string CurrentFilePath)
        {
            // The group file is looked up by file name only, in a folder named after the opened
            // file and placed beside it. For example, C:\p\house.cfd with D:\x\GuiGroup.xml gives
            // C:\p\house\GuiGroup.xml; an empty result means not found.
            string fileName = Path.GetFileName(xmlfile);
            string PathDirectory = Path.GetDirectoryName(CurrentFilePath);
            string openfileName = Path.GetFileNameWithoutExtension(CurrentFilePath);
            if (CurrentFilePath != "")
            {
                string newPath = PathDirectory + "\\" + openfileName + "\\" + fileName;
                if (File.Exists(newPath))
                {
                    return newPath;
                }
            }
            return "";
        }

        private string ReadFileStr(string path)
        {
            using (StreamReader sr = new StreamReader(path, System.Text.Encoding.Default))
            {
                string T_HouseDataString = "";
                String tmp;
                while ((tmp = sr.ReadLine()) != null)
                {
                    T_HouseDataString += tmp;
                }
                return T_HouseDataString;
            }
        }

        public string GetHouseXMLString()
        {
            return Scence_Set.GetHouseXMLMessage();
        }

        public void SaveCxpFile(string exePath)
        {
            // Export flow: pick a target, save the scene alone to a temporary .cxf, then compress
            // it to the target with the shared archive password. Once the dialog is confirmed, the
            // finally block deletes the temporary file on every path.
            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
            sfd.Filter = "|*.cxp";
            sfd.RestoreDirectory = true;
            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // exePath is joined directly, so it must end with a separator; for example,
                // C:\app\ gives C:\app\tempDir\. The folder is deleted and recreated so each
                // export starts empty.
                string tempPath = exePath + "tempDir\\";
                if (Directory.Exists(tempPath))
                {
                    Directory.Delete(tempPath, true);
                }
                Directory.CreateDirectory(tempPath);
                // The temporary file is named from the current local time.
                string tempFileName = DateTime.Now.ToString("yyyyMMddHHmss");
                string tempFileCxp = tempPath + tempFileName + ".cxf";
                try
                {
                    if (Scence_Set.SaveFile_OnlyFile(tempFileCxp))
                    {
                        string fileName = sfd.FileName;
                        // Removing the target first means the File.Exists check below can succeed
                        // only if CompressRar produced a new file.
                        File.Delete(fileName);
                        bool ret = RarHelper.CompressRar(tempFileCxp, fileName, UnrarHelper.ArchivePassword);
                        // A false return is reported as the compression tool being absent; a true
                        // return with no output file is reported with the message about spaces in
                        // the path.
                        if (!ret)
                        {
                            System.Windows.Forms.MessageBox.Show("请安装WinRar压缩软件");
                        }
                        else
                        {
                            if (File.Exists(fileName))
                            {
                                System.Windows.Forms.MessageBox.Show("导出成功");
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("导出失败,所选路径不能包含空格！");
                            }
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("导出失败");
                    }
                }
                catch (Exception ee)
                {
                    System.Windows.Forms.MessageBox.Show("导出失败" + ee.Message);
                }
                finally
                {
                    File.Delete(tempFileCxp);
                }
            }
        }

        public string LoadCxpFile(string exePath)
        {
            // Although Multiselect is on, only FileName, the first selection, is used.
            System.Windows.Forms.OpenFileDialog sfd = new System.Windows.Forms.OpenFileDialog();
            sfd.Multiselect = true;
            sfd.Filter = "|*.cxp"; ;
            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string pathFile = sfd.FileName;
                string cxpFolder = exePath + "CxpFile";
                Directory.CreateDirectory(cxpFolder);
                // Each package extracts into exePath\CxpFile\<package name>, which is recreated
                // empty; for example, D:\x\plan.cxp with exePath C:\app\ goes to
                // C:\app\CxpFile\plan.
                string pathDir = cxpFolder + "\\" + Path.GetFileNameWithoutExtension(pathFile);
                if (Directory.Exists(pathDir))
                {
                    Directory.Delete(pathDir, true);
                }
                Directory.CreateDirectory(pathDir);
                bool ret = UnrarHelper.UnZipFile(pathFile, pathDir, UnrarHelper.ArchivePassword);
                if (ret)
                {
                    //搜索cfx文件
                    List<string> lists = Directory.GetFiles(pathDir, "*.*", SearchOption.AllDirectories).Where(s => s.EndsWith(".cxf") || s.EndsWith(".cfd")).ToList();
                    // Returns the first .cxf or .cfd file that Directory.GetFiles lists in any
                    // subfolder, matched case-sensitively. Cancel, extraction failure or no match
                    // all return an empty string, and the last two show a message box first.
                    if (lists.Count > 0)
                    {
                        return lists[0];
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("打开文件失败");
                        return "";
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("解压失败");
                    return "";
                }
            }
            return "";
        }

        /// <summary>
        /// 获取云网标识
        /// </summary>
        /// <returns></returns>
        public static String Get_Sign_CloudWeb()
        {
            // The registry client name is upper-cased and tested against fixed markers in order,
            // and the first marker it contains chooses the returned tag. When none matches, the
            // configured ClientName lower-cased is returned. Order matters when a name contains
            // several markers.
            var cname = AppSettingUser.GetRegistry_ClientName().ToUpper();
            var ctName = AppSettingUser.ClientName.ToLower();
            if (cname.Contains("HOLIKEZZ"))
                ctName = "HOLIKEZZ";
            else
            if (cname.Contains("HOLIKEJZ"))
                ctName = "HOLIKEJZ";
            else
            if (cname.Contains("HOLIKEZHU"))
                ctName = "HOLIKEZHU";
            else
            if (cname.Contains("RALVAVIO"))
                ctName = "RALVAVIO";
            else
            if(cname.Contains("ZENRORO"))
                ctName = "2.0";
            else
            if (cname.Contains("YIGUI"))
                ctName = "yigui";
            else
            if (cname.Contains("VELRALIA"))
                ctName = "velralia";
            else
            if (cname.Contains("SYSANOR"))
                ctName = "sysanor";
            else
            if (cname.Contains("PELNERIX"))
                ctName = "pelnerix";
            else
            if (cname.Contains("ALRATO"))
                ctName = "alrato";

            return ctName;
        }


        /// <summary>
        /// 最小版本检查
        /// </summary>
        /// <param name="ErrMess"></param>
        /// <returns></returns>
        public bool Check_XiaDanVersion(out string ErrMess)
        {
            // flag starts true, and every failing check sets it false and overwrites ErrMess, so
            // with several failures the message is from the last one; a value that fails to parse
            // skips its check.
            bool flag = true;
            ErrMess = "";

            int verupdate;
            // The check fails only when the registry UPDATE value parses as an integer below
            // AppSettingUser.MinVersion.
            if (int.TryParse(JallaNex.Helper.RegistryHelper.RegistryGetByName("UPDATE"), out verupdate))
            {
                if (verupdate < AppSettingUser.MinVersion)
                {
                    flag = false;
                    ErrMess = "软件更新版本低于最小下单版本，不允许下单，请及时更新软件";
                }
            }

            // The bom check takes the value Select_XMLNode_Value_ByAttribute returns for Version
            // on bomset.xml's FirstChild and compares it as a double with AppSettingUser.BomVer; a
            // missing file skips the check.
            string bomPath = this.AppPtah + @"\定制产品\bomset.xml";
            if (System.IO.File.Exists(bomPath))
            {
                var bomobj = new NorvaLin.Helper.Common_XMLHelper(bomPath);
                double _d;
                string verstr = bomobj.Select_XMLNode_Value_ByAttribute(bomobj._document.FirstChild, "Version", "0");
                if (double.TryParse(verstr, out _d))
                {
                    if (_d < AppSettingUser.BomVer)
                    {
                        flag = false;
                        ErrMess = "本地bom文件版本低于最小下单bom版本，不允许下单，请及时更新bom文件";
                    }
                }
            }
            // The library check runs only when DllVer is set and parses as a double, and the
            // library file exists in the application folder.
            if (!string.IsNullOrEmpty(AppSettingUser.DllVer))
            {
                var path = this.AppPtah + @"\quarovia.dll";
                double _dllver;
                if (System.IO.File.Exists(path) && double.TryParse(AppSettingUser.DllVer, out _dllver))
                {
                    var v = Helper.Common_DllHelper.GetDllVersion(path);

                    // FileVersion is split on commas and rebuilt as the first part, a dot, then
                    // the other three parts joined; for example, "3, 1, 2, 5" becomes 3.125, which
                    // is compared as a double with DllVer.
                    string[] strBuPai = v.FileVersion.Split(new char[] { ',' });
                    double _ver;
                    if (double.TryParse(strBuPai[0] + "." + strBuPai[1].Trim() + strBuPai[2].Trim() + strBuPai[3].Trim(), out _ver))
                    {
                        if (_ver < _dllver)
                        {
                            flag = false;
                            ErrMess = "3d文件低于最小下单版本，不允许下单，请及时更新3d文件";
                        }
                    }
                }
            }

            return flag;
        }



    }
}
