/*
 * Turns an AutoCut.xml cutting-optimization file into CNC output in a folder, then optionally
 * previews it or zips and uploads it. Main picks the mode from the command line and loads
 * NCMachineType.xml. It then calls DealWidthData, which rewrites AutoCut.xml once (marked by
 * IsDealWidth) to turn leftover boards into panels and number every panel before the file is
 * deserialized into Config. Main resolves the output folder and the system configuration path and
 * passes them to StartProgram, which reads cutting heights, calls CNCTranslate and runs the
 * follow-up steps. The static flags QuietOut and IsCompressUpload are set by Main and read by
 * StartProgram.
 */
using DataModel.CutModel;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DorriVel.BLL;
using DorriVel.Helper;
using DataModel;
using System.Diagnostics.CodeAnalysis;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksum;
using Microsoft.Win32;
using VelbeNex.ServiceReference1;


namespace MilaviaTest
{
    class Program
    {
        static bool _quietOut;
        /// <summary>
        /// Set only when the sole command-line argument is "1"; StartProgram then zips the output
        /// folder and uploads it.
        /// </summary>
        static bool IsCompressUpload = false;
        /// <summary>
        /// Application base directory; StartProgram looks for the viewer in its nc subfolder.
        /// </summary>
        public static string exePath = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                QuietOut = false;
                // Resolved against the current working directory rather than exePath, so starting
                // the program from another directory makes this file appear missing.
                string mechineXmlPath = System.Environment.CurrentDirectory + "\\Config\\NCMachineType.xml";
                if (!File.Exists(mechineXmlPath))
                {
                    MessageBox.Show("请检查设备配置文件是否存在！");
                    return;
                }
                XmlDocument xmlDocMT = new XmlDocument();
                xmlDocMT.Load(mechineXmlPath);
                string xmlpath = System.Environment.CurrentDirectory + "\\\\data\\\\AutoCut.xml";
                string CNCPath = "";
                // Any argument list whose first item is not "1" is taken as the output folder. All
                // arguments are joined with no separator, e.g. {"D:\nc", "B01"} gives "D:\ncB01".
                // Dialogs after generation are also suppressed.
                if (args.Length > 0 && args[0] != "1")
                {
                    QuietOut = true;
                    for (int i = 0; i < args.Length; i++) CNCPath += args[i];
                    xmlpath = CNCPath + "\\\\AutoCut.xml";
                }
                // Exactly one argument equal to "1" keeps the interactive flow and adds a zip
                // upload afterwards.
                if (args.Length == 1 && args[0] == "1")
                {
                    IsCompressUpload = true;
                }
                // Must run before FromFile: it rewrites AutoCut.xml in place (numbering, leftover
                // panels, counts), and the deserialized Config sees those changes.
                DealWidthData(xmlpath, xmlDocMT);
                Config data = null;
                if (File.Exists(xmlpath))
                {
                    data = LocalCacheFactoy.FromFile<Config>(xmlpath);
                }
                if (data == null)
                {
                    MessageBox.Show("请检查优化数据文件是否存在！");
                    return;
                }
                string PiciCode = data.PiciCode;
                // With no folder argument, the user picks a parent folder and output goes into a
                // subfolder named after the batch code.
                if (CNCPath == "")
                {
                    FolderBrowserDialog FBD = new FolderBrowserDialog();
                    // The dialog opens at the saved NcSavePath only if that folder still exists;
                    // otherwise it opens at the desktop.
                    if (AppSettings.NcSavePath == "")
                    {
                        FBD.RootFolder = System.Environment.SpecialFolder.DesktopDirectory;
                    }
                    else
                    {
                        if (Directory.Exists(AppSettings.NcSavePath))
                        {
                            FBD.SelectedPath = AppSettings.NcSavePath;
                        }
                        else
                        {
                            FBD.RootFolder = System.Environment.SpecialFolder.DesktopDirectory;
                        }
                    }
                    if (FBD.ShowDialog() == DialogResult.OK)
                    {
                        // E.g. choosing D:\nc with PiciCode B01 gives D:\nc\B01.
                        CNCPath = FBD.SelectedPath + "\\" + PiciCode;
                        try
                        {
                            // An existing batch folder is deleted so old output does not mix with
                            // new output. With a blank PiciCode, CNCPath is the chosen folder
                            // itself and is left alone. A failed delete only shows a message, and
                            // generation continues into the existing folder.
                            if (!string.IsNullOrWhiteSpace(PiciCode) && Directory.Exists(CNCPath))
                            {
                                Directory.Delete(CNCPath, true);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("目录别占用，删除失败！请手工删除目录。\n" + CNCPath);
                        }
                    }
                    else
                    {
                        // Cancelling the dialog ends the program without producing output.
                        return;
                    }
                }

                if (!Directory.Exists(CNCPath))
                {
                    Directory.CreateDirectory(CNCPath);
                }
                // The optional Path attribute on the machine config root names the system config,
                // relative to the working directory. When it is absent, sPath stays empty and
                // StartProgram stops at its file check.
                XmlNode nodeConfig = xmlDocMT.SelectSingleNode("Config");
                XmlNode isPath = nodeConfig != null ? nodeConfig.Attributes.GetNamedItem("Path") : null;
                string sPath = "";
                if (isPath != null)
                {
                    sPath = isPath.Value;
                }
                if (sPath != "")
                {
                    sPath = System.Environment.CurrentDirectory + "\\" + sPath;
                }
                // Cleared here because StartProgram compares it with "" after translation to
                // choose which completion flow to run.
                AppSettings.OptimizationResults = "";
                if(IsCompressUpload)
                    AppSettings.IsLable ="1";
                StartProgram(sPath, CNCPath, data, xmlDocMT);
                // Copies the already rewritten AutoCut.xml beside the output. File.Copy does not
                // overwrite, so an existing target throws and the catch below logs it.
                File.Copy(xmlpath, CNCPath + "\\\\AutoCut.xml");//复制优化数据文件到nc文件中，供以后查看优化
            }
            catch (Exception ex)
            {
                // Failures in setup, translation or the copy are only logged, never shown to the
                // user.
                LogHelper.WriteLog(typeof(Program), "生成数据异常！" + ex);
            }
        }

        /// <summary>
        /// Requires the system config at path; both heights must be present and numeric before any
        /// output is generated.
        /// </summary>
        private static void StartProgram(string path, string CNCPath, Config data, XmlDocument xmlDocMT)
        {
            try
            {
                if (!File.Exists(path))
                {
                    MessageBox.Show("请检查配置文件是否存在！");
                    return;
                }
                XmlDocument xmlDocSys = new XmlDocument();
                xmlDocSys.Load(path);
                XmlNode nodeHight = xmlDocSys.SelectSingleNode("Config/SafetyHeight");
                string hightStr = "";
                double hight = 20;
                if (nodeHight != null)
                {
                    hightStr = nodeHight.Attributes.GetNamedItem("Value").Value;
                }

                // A missing SafetyHeight node leaves hightStr empty, so TryParse fails and
                // generation stops. A node without a Value attribute throws at the read above, and
                // the catch below logs it.
                if (!double.TryParse(hightStr, out hight))
                {
                    MessageBox.Show("请检查安全高度是否存在！");
                    return;
                }

                XmlNode nodeDown = xmlDocSys.SelectSingleNode("Config/DownKnifeHeight");
                string downStr = "";
                double downHight = 0;
                if (nodeDown != null)
                {
                    downStr = nodeDown.Attributes.GetNamedItem("Value").Value;
                }

                // Same rule for DownKnifeHeight: there is no fallback value.
                if (!double.TryParse(downStr, out downHight))
                {
                    MessageBox.Show("请检查下刀前高度是否存在！");
                    return;
                }

                // Generates the output into CNCPath from the deserialized data, both heights and
                // both configuration documents; AppSettings.OptimizationResults is read right
                // after it returns.
                CNCTranslate.CutXmlTranslateGCode(data, CNCPath, hight, xmlDocSys, xmlDocMT);

                // Quiet runs show nothing at all. Otherwise an empty OptimizationResults leads to
                // the preview prompt and the optional upload, and a non-empty one only shows its
                // text.
                if (!QuietOut && AppSettings.OptimizationResults == "")
                {
                    if (MessageBox.Show("开料优化数据导出完成！\n应导出板件数量：" + data.BoardCount + "\n是否预览走刀路径", "提示",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.ServiceNotification) == DialogResult.OK)
                    {
                        // This local hides the static exePath. The default viewer location is the
                        // nc subfolder of the application base.
                        string exePath = Program.exePath + "\\nc";
                        string errMess;
                        string ncPath = "";
                        string[] Btmpfiles = Directory.GetFiles(CNCPath, "*.nc");
                        // The viewer opens the first .nc file that GetFiles returns; with none, it
                        // starts with no argument.
                        if (Btmpfiles.Length > 0) ncPath = Btmpfiles[0];

                        // Only the first running NcViewer is asked to close its window. Close here
                        // only releases this Process object and does not end the process.
                        Process[] nps = Process.GetProcessesByName("NcViewer");
                        if (nps.Length > 0)
                        {
                            nps[0].CloseMainWindow();
                            nps[0].Close();
                        }
                        // Falls back to the App Paths registry entry. If that is missing too,
                        // exePath is unchanged and ShellExecute reports the file as not found.
                        if (!File.Exists(exePath + "\\NcViewer.exe"))
                        {
                            string viewerPath = ExistsExe("NcViewer.exe");
                            if (viewerPath != "")
                            {
                                exePath = Path.GetDirectoryName(viewerPath);
                            }
                        }
                        if (!ShellExecute(exePath + "\\NcViewer.exe", out errMess, ncPath, exePath))
                            MessageBox.Show(errMess);
                    }

                    //压缩上传数据
                    if (IsCompressUpload)
                    {
                        // The zip is written inside CNCPath itself, and zip() skips it while
                        // walking the folder. Upload runs whatever the preview answer was, but
                        // never when optimization messages were reported.
                        string zipFile = CNCPath + "\\" + data.PiciCode + ".zip";
                        CompressZip(CNCPath, zipFile);
                        if (File.Exists(zipFile))
                        {
                            Cynenor_DataClient client = new Cynenor_DataClient();
                            using (Stream zipStream = new FileStream(zipFile, FileMode.Open, FileAccess.Read))
                            {
                                string message;
                                // Sends the whole archive as a stream together with its length and
                                // the batch code; the service's message is shown only when it
                                // reports failure.
                                bool uploaded = client.UpLoadFileForCutPlan(zipStream.Length, data.PiciCode, zipStream, out message);
                                if (uploaded) MessageBox.Show("上传成功!", "提示", MessageBoxButtons.OK);
                                else MessageBox.Show(message, "提示", MessageBoxButtons.OK);
                            }
                        }
                    }

                }
                else if (!QuietOut)
                {
                    MessageBox.Show("开料优化数据导出完成！\n应导出板件数量：" + data.BoardCount + "\n\n\n优化过程问题提示：" + AppSettings.OptimizationResults, "提示",
                      MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1,
                      MessageBoxOptions.ServiceNotification);

                }



            }
            catch (Exception ex)
            {
                // Errors from reading the config, translating, previewing or uploading are logged,
                // not shown.
                LogHelper.WriteLog(typeof(Program), "生成数据异常!" + ex);
            }

        }

        /// <summary>
        /// Returns the default value of the HKLM App Paths key for exeName, or "" when the key does
        /// not exist.
        /// </summary>
        public static string ExistsExe(string exeName)
        {
            string ExePath = string.Empty;
            string path = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\" + exeName;
            RegistryKey rk = Registry.LocalMachine.OpenSubKey(path);
            if (rk != null)
            {
                ExePath = rk.GetValue("").ToString();
                rk.Close();
            }
            return ExePath;
        }

        /// <summary>
        /// Starts exePath through the shell without waiting for it. A missing file returns false
        /// with the reason in ErrMess; exceptions from Start reach the caller.
        /// </summary>
        public static bool ShellExecute(string exePath, out string ErrMess, string strParam = "",
          string strWorkingDirectory = "")
        {
            bool started = false;
            ErrMess = "";
            if (File.Exists(exePath))
            {
                Process process = new Process { StartInfo = { FileName = exePath, Arguments = strParam, UseShellExecute = true, WorkingDirectory = strWorkingDirectory } };
                process.Start();

                started = true;
            }
            else
            {
                ErrMess = "未找到" + exePath;
                started = false;
            }
            return started;
        }

        /// <summary>
        /// Archives soruceDir recursively with rar.exe from the folder where WinRAR.exe is
        /// registered, in a hidden window, and waits for it to exit. The result only says whether a
        /// process started, not whether archiving succeeded; without a registered WinRAR it returns
        /// false.
        /// </summary>
        public static bool CompressRar(string soruceDir, string rarFileName)

        {

            string path = ExistsExe("WinRAR.exe");
            bool isSucceed = false;
            if (path != "")
            {
                string sourceDirPath = Path.GetDirectoryName(path);

                string min_rar = String.Format("a \"{0}\" \"{1}\" -r", rarFileName, soruceDir);
                ProcessStartInfo info = new ProcessStartInfo();

                info.FileName = Path.Combine(sourceDirPath, "rar.exe");

                info.Arguments = min_rar;

                info.WindowStyle = ProcessWindowStyle.Hidden;
                Process pro = new Process();

                pro.StartInfo = info;

                isSucceed = pro.Start();

                pro.WaitForExit();

                pro.Close();
            }
            return isSucceed;
        }

        /// <summary>
        /// soruceDir must be non-empty, because the last-character lookups below throw on an empty
        /// string. A trailing separator is added so zip() can cut entry names at it.
        /// </summary>
        public static void CompressZip(string soruceDir, string zipFileName)
        {
            int i = soruceDir.Length;
            char c = soruceDir[i - 1];
            //用于指示特定文件系统的目录分隔符
            if (soruceDir[soruceDir.Length - 1] != Path.DirectorySeparatorChar)
            {
                soruceDir = soruceDir + Path.DirectorySeparatorChar;
            }
            // File.Create replaces any earlier zip with the same name.
            ZipOutputStream outstream = new ZipOutputStream(File.Create(zipFileName));
            //从0（存储而不压缩）到 9（压缩最大化）
            outstream.SetLevel(6);
            // The root is passed twice: once as the folder to walk and once as the fixed base for
            // entry names.
            zip(soruceDir, outstream, soruceDir, zipFileName);
            // Finish writes the zip's central directory, and Close then closes the file.
            outstream.Finish();
            outstream.Close();
        }
        /// <summary>
        /// Recursively adds every file under strFile, skipping staticZipFile so an archive inside
        /// the folder is not added to itself. Entry names are relative to staticFile: it ends with
        /// a separator, so LastIndexOf finds that last one. E.g. staticFile D:\nc\B01\ and file
        /// D:\nc\B01\sub\a.nc give the entry sub\a.nc.
        /// </summary>
        public static void zip(string strFile, ZipOutputStream outstream, string staticFile, string staticZipFile)
        {
            //用于指示特定文件系统的目录分隔符
            if (strFile[strFile.Length - 1] != Path.DirectorySeparatorChar)
            {
                strFile += Path.DirectorySeparatorChar;
            }
            //校验
            Crc32 crc = new Crc32();
            //获取包含子目录和文件的数组
            string[] filenames = Directory.GetFileSystemEntries(strFile);
            foreach (string file in filenames)
            {
                if (Path.GetFullPath(file) != Path.GetFullPath(staticZipFile))
                {
                    if (Directory.Exists(file))
                    {
                        //判断是否为目录 重新遍历该目录
                        zip(file, outstream, staticFile, staticZipFile);
                    }
                    else
                    {
                        // The whole file is loaded into memory, because the CRC and size must be
                        // set on the entry before its data is written.
                        FileStream fs = File.OpenRead(file);
                        byte[] buffer = new byte[fs.Length];
                        fs.Read(buffer, 0, buffer.Length);
                        string tempfile = file.Substring(staticFile.LastIndexOf("\\") + 1);

                        ZipEntry entry = new ZipEntry(tempfile);
                        // Entries carry the time of zipping, not the file's own timestamp.
                        entry.DateTime = DateTime.Now;
                        entry.Size = fs.Length;
                        fs.Close();
                        // One Crc32 instance is shared by all files, so Reset must come before
                        // each Update.
                        crc.Reset();
                        crc.Update(buffer);
                        entry.Crc = crc.Value;
                        outstream.PutNextEntry(entry);
                        outstream.Write(buffer, 0, buffer.Length);
                    }
                }

            }

        }


        /// <summary>
        /// Rewrites AutoCut.xml in place, only once. It returns without changes when the file is
        /// missing or already carries IsDealWidth="1", so later runs keep the existing numbering.
        /// </summary>
        private static void DealWidthData(string xmlpath, XmlDocument xmlDocMT)
        {
            if (!File.Exists(xmlpath)) return;
            // GrooveDrill Value "1" in the machine config turns plain grooves into rows of drills;
            // a missing node or attribute counts as "0".
            XmlNode node = xmlDocMT.SelectSingleNode("Config/UserSet/GrooveDrill");
            XmlNode attributes = node != null ? node.Attributes.GetNamedItem("Value") : null;
            string Value = attributes != null ? attributes.Value : "0";
            XmlDocument xmlDocUser = new XmlDocument();
            xmlDocUser.Load(xmlpath);
            XmlNode nodeConfig = xmlDocUser.SelectSingleNode("Config");
            XmlNode attr = nodeConfig.Attributes.GetNamedItem("IsDealWidth");
            if (attr != null && attr.Value == "1")
            {
                return;
            }
            // The marker is set first but saved only at the end, so an exception midway leaves the
            // file unmarked and unchanged on disk.
            XmlHelper.CreateAttribute(nodeConfig, "IsDealWidth", "1");
            // PN keeps counting across all boards, while panelSN below restarts at 1 for each
            // board.
            int PN = 1;
            // BoardCount counts every child of Config as it is before any panels are added.
            XmlHelper.CreateAttribute(nodeConfig, "BoardCount", nodeConfig.ChildNodes.Count.ToString());
            string PiciCode = XmlHelper.ReadAttribute(nodeConfig, "PiciCode", "");
            int totalPanelsNum = 0;
            foreach (XmlNode nd in nodeConfig.ChildNodes)
            {
                string ID = XmlHelper.ReadAttribute(nd, "ID", "");
                XmlNodeList lostPanl = nd.SelectNodes("LostPanels/LostBoard");
                int j = 1;
                foreach (XmlNode lostNode in lostPanl)
                {
                    // Each LostBoard needs width, length, X and Y attributes; a missing one throws
                    // and aborts the whole rewrite.
                    string width = lostNode.Attributes.GetNamedItem("width").Value;
                    string length = lostNode.Attributes.GetNamedItem("length").Value;
                    string X1 = lostNode.Attributes.GetNamedItem("X").Value;
                    string Y1 = lostNode.Attributes.GetNamedItem("Y").Value;
                    XmlElement panelNode = XmlHelper.CreatElement(nd, "Panel");
                    string nodeData1 = "";
                    // Data lists four corners as "x,y,0.0," points joined by ";": (X,Y),
                    // (X,Y+width), (X+length,Y+width), (X+length,Y). E.g. X=0, Y=100, length=600,
                    // width=300 gives 0,100,0.0,;0,400.0,0.0,;600.0,400.0,0.0,;600.0,100,0.0,
                    // where raw X and Y text is kept wherever no sum is taken.
                    nodeData1 = X1 + "," + Y1 + ",0.0,;";
                    nodeData1 += X1 + "," +
                                 (Convert.ToSingle(Y1) + Convert.ToSingle(width)).ToString("0.0") + ",0.0,;";
                    nodeData1 += (Convert.ToSingle(X1) + Convert.ToSingle(length)).ToString("0.0") + "," +
                                 (Convert.ToSingle(Y1) + Convert.ToSingle(width)).ToString("0.0") + ",0.0,;";
                    nodeData1 += (Convert.ToSingle(X1) + Convert.ToSingle(length)).ToString("0.0") + "," +
                                 Y1 + ",0.0,";

                    XmlHelper.CreateAttribute(panelNode, "Name", "余料");
                    XmlHelper.CreateAttribute(panelNode, "Data", nodeData1);
                    // CncCode joins PiciCode, the board ID padded to 3 digits and j padded to 4.
                    // E.g. B01, ID 7 and j 1 give B010070001. The ID must parse as an int.
                    XmlHelper.CreateAttribute(panelNode, "CncCode", PiciCode + FormatNumber(ID, 3) + FormatNumber(j.ToString(), 4));
                    XmlHelper.CreateAttribute(panelNode, "Length", length);
                    XmlHelper.CreateAttribute(panelNode, "Width", width);
                    XmlHelper.CreateAttribute(panelNode, "Length0", length);
                    XmlHelper.CreateAttribute(panelNode, "Width0", width);
                    XmlHelper.CreateAttribute(panelNode, "X", X1);
                    XmlHelper.CreateAttribute(panelNode, "Y", Y1);
                    // The label sits at the rectangle's centre, e.g. X=0 and length=600 give
                    // 300.0.
                    string lableXpos = (Convert.ToSingle(X1) + Convert.ToSingle(length) / 2).ToString("0.0");
                    string lableYpos = (Convert.ToSingle(Y1) + Convert.ToSingle(width) / 2).ToString("0.0");
                    XmlHelper.CreateAttribute(panelNode, "LabelXpos", lableXpos);
                    XmlHelper.CreateAttribute(panelNode, "LabelYpos", lableYpos);
                    nd.AppendChild(panelNode);
                }
                // The LostPanels container is removed whether or not it held boards, so it is not
                // sorted or numbered below.
                if (lostPanl.Count > 0)
                {
                    XmlNode lostNode = nd.SelectSingleNode("LostPanels");
                    nd.RemoveChild(lostNode);
                }
                else
                {
                    XmlNode lostNode = nd.SelectSingleNode("LostPanels");
                    if (lostNode != null)
                    {
                        nd.RemoveChild(lostNode);
                    }
                }
                XmlNode PriorityMinPanel = xmlDocMT.SelectSingleNode("Config/UserSet/PriorityMinPanel");
                // PriorityMinPanel Value "1" orders panels by ascending Length0×Width0; otherwise
                // they are ordered by Y, then X, both descending. The order only decides SN and
                // PN, and the XML children are not moved. Every child of the board, including the
                // new leftover panels, must carry the attributes the chosen sort reads.
                List<XmlNode> nds = PriorityMinPanel != null && PriorityMinPanel.Attributes.GetNamedItem("Value").Value == "1" ? XmlSortByarea(nd) : XmlSort(nd);
                totalPanelsNum += nds.Count;
                int panelSN = 1;
                foreach (XmlNode panel in nds)
                {
                    XmlNode pdgb = panel.Attributes.GetNamedItem("PanelEdge");
                    // Only the first four characters of PanelEdge are used, one per edge; shorter
                    // values add no Edge attributes.
                    if (pdgb != null && pdgb.Value != null && pdgb.Value.Length > 3)
                    {
                        XmlHelper.CreateAttribute(panel, "Edge1", pdgb.Value[0].ToString());
                        XmlHelper.CreateAttribute(panel, "Edge2", pdgb.Value[1].ToString());
                        XmlHelper.CreateAttribute(panel, "Edge3", pdgb.Value[2].ToString());
                        XmlHelper.CreateAttribute(panel, "Edge4", pdgb.Value[3].ToString());
                    }
                    // E.g. panelSN 12 gives SN "0012", and PN 3 gives "P0003".
                    XmlHelper.CreateAttribute(panel, "SN", FormatNumber(panelSN.ToString(), 4));
                    XmlHelper.CreateAttribute(panel, "PN", "P" + FormatNumber(PN.ToString(), 4));
                    XmlNode idAttr = panel.Attributes.GetNamedItem("ID");
                    // An ID such as 123(4) is split on the brackets into ID 123 and WorkCount 4.
                    if (idAttr != null && idAttr.Value != null && idAttr.Value.Contains("("))
                    {
                        string[] IDnum = idAttr.Value.Split('(', ')');
                        string Countnum = IDnum[1];
                        XmlHelper.ModifyAttribute(panel, "ID", IDnum[0]);
                        XmlHelper.CreateAttribute(panel, "WorkCount", IDnum[1]);
                    }
                    // Runs before TranslateGrooveDrill, so C_Memo still reflects the grooves as
                    // they were before conversion.
                    JudgeWorkSeting(panel);
                    panelSN++;
                    PN++;
                    if (Value == "1")
                    {
                        TranslateGrooveDrill(panel);
                    }
                }
            }
            // PanelCount totals every board's panels, leftovers included. C_DateTime holds the
            // current month, day, hour and minute.
            XmlHelper.CreateAttribute(nodeConfig, "PanelCount", totalPanelsNum.ToString());
            XmlHelper.CreateAttribute(nodeConfig, "C_DateTime", DateTime.Now.ToString("MM月dd日HH时mm分"));
            xmlDocUser.Save(xmlpath);
        }
        /// <summary>
		/// 分析开槽处理同尺寸丁字孔
		/// </summary>
		/// <param name="node"></param>
		private static void TranslateGrooveDrill(XmlNode node)
        {
            // Only grooves with this exact name and no ShapeType are converted, so pull-handle
            // grooves stay as they are. The matches are copied to a list first because they are
            // removed from node inside the loop.
            XmlNodeList listDrill = node.SelectNodes("Drill[@Name='开槽' and not(@ShapeType)]");
            List<XmlNode> listNewDrill = new List<XmlNode>();
            foreach (XmlNode nd in listDrill.Cast<XmlNode>().ToList())
            {
                // Every attribute read here must exist, and the numeric ones must parse; otherwise
                // the exception propagates out of DealWidthData.
                double XA = Convert.ToDouble(nd.Attributes.GetNamedItem("XA").Value);
                double YA = Convert.ToDouble(nd.Attributes.GetNamedItem("YA").Value);
                double XE = Convert.ToDouble(nd.Attributes.GetNamedItem("XE").Value);
                double YE = Convert.ToDouble(nd.Attributes.GetNamedItem("YE").Value);
                double Length = Convert.ToDouble(nd.Attributes.GetNamedItem("Length").Value);
                double Diam = Convert.ToDouble(nd.Attributes.GetNamedItem("Diam").Value);
                string Face = nd.Attributes.GetNamedItem("Face").Value;
                string Depth = nd.Attributes.GetNamedItem("Depth").Value;
                var radius = Diam / 2;
                // A groove counts as vertical when XA and XE differ by under 0.1. Each groove
                // becomes four drills: both ends plus one radius in from each end. E.g. X 50, YA
                // 10, YE 110, Diam 8 gives drills at Y 10, 14, 106, 110. When the start lies
                // beyond the end, the same points are built starting from the E end.
                if (Math.Abs(XA - XE) < 0.1) //竖放
                {
                    if (YA < YE)
                    {
                        XmlNode nd1 = CreateDrill(nd, XA, YA, Face, Diam, Depth);
                        XmlNode nd2 = CreateDrill(nd, XA, YA + radius, Face, Diam, Depth);
                        XmlNode nd3 = CreateDrill(nd, XE, YE - radius, Face, Diam, Depth);
                        XmlNode nd4 = CreateDrill(nd, XE, YE, Face, Diam, Depth);
                        listNewDrill.Add(nd1);
                        listNewDrill.Add(nd2);
                        listNewDrill.Add(nd3);
                        listNewDrill.Add(nd4);
                    }
                    else
                    {
                        XmlNode nd4 = CreateDrill(nd, XE, YE, Face, Diam, Depth);
                        XmlNode nd3 = CreateDrill(nd, XE, YE + radius, Face, Diam, Depth);
                        XmlNode nd2 = CreateDrill(nd, XA, YA - radius, Face, Diam, Depth);
                        XmlNode nd1 = CreateDrill(nd, XA, YA, Face, Diam, Depth);
                        listNewDrill.Add(nd4);
                        listNewDrill.Add(nd3);
                        listNewDrill.Add(nd2);
                        listNewDrill.Add(nd1);
                    }
                }
                else //横放
                {
                    if (XA < XE)
                    {
                        XmlNode nd1 = CreateDrill(nd, XA, YA, Face, Diam, Depth);
                        XmlNode nd2 = CreateDrill(nd, XA + radius, YA, Face, Diam, Depth);
                        XmlNode nd3 = CreateDrill(nd, XE - radius, YE, Face, Diam, Depth);
                        XmlNode nd4 = CreateDrill(nd, XE, YE, Face, Diam, Depth);
                        listNewDrill.Add(nd1);
                        listNewDrill.Add(nd2);
                        listNewDrill.Add(nd3);
                        listNewDrill.Add(nd4);
                    }
                    else
                    {
                        XmlNode nd4 = CreateDrill(nd, XE, YE, Face, Diam, Depth);
                        XmlNode nd3 = CreateDrill(nd, XE + radius, YE, Face, Diam, Depth);
                        XmlNode nd2 = CreateDrill(nd, XA - radius, YA, Face, Diam, Depth);
                        XmlNode nd1 = CreateDrill(nd, XA, YA, Face, Diam, Depth);
                        listNewDrill.Add(nd4);
                        listNewDrill.Add(nd3);
                        listNewDrill.Add(nd2);
                        listNewDrill.Add(nd1);
                    }
                }
                node.RemoveChild(nd);
            }
            // The new drills are appended after all removals, in the order they were built, at the
            // end of the panel's children.
            listNewDrill.ForEach(f => node.AppendChild(f));
        }

        /// <summary>
        /// Builds one Drill with a fixed name at the given point, copying Diam, Face and Depth.
        /// Coordinates use double.ToString in the current culture, and TranslateGrooveDrill appends
        /// the returned nodes.
        /// </summary>
        private static XmlNode CreateDrill(XmlNode nd, double XA, double YA, string Face, double Diam,
          string Depth)
        {
            XmlElement drill = XmlHelper.CreatElement(nd, "Drill");
            XmlHelper.CreateAttribute(drill, "Name", "八字孔");
            XmlHelper.CreateAttribute(drill, "XA", XA.ToString());
            XmlHelper.CreateAttribute(drill, "YA", YA.ToString());
            XmlHelper.CreateAttribute(drill, "Diam", Diam.ToString());
            XmlHelper.CreateAttribute(drill, "Face", Face);
            XmlHelper.CreateAttribute(drill, "Depth", Depth);
            return drill;
        }

        /// <summary>
        /// Left-pads the integer in value with zeros to num digits, e.g. ("7", 3) gives "007" and
        /// ("12", 4) gives "0012". When no padding case matches, value is returned as given. value
        /// must parse as an int.
        /// </summary>
        public static string FormatNumber(string value, int num)
        {
            //所以要先转换成int类型;
            int v = int.Parse(value);
            double max = Math.Pow(10, num);
            if (v > (max - 1))
            {
                return "1" + v.ToString();
            }
            string newVal = value;
            switch (num - v.ToString().Length)
            {
                case 1:
                    newVal = "0" + v.ToString();
                    break;
                case 2:
                    newVal = "00" + v.ToString();
                    break;
                case 3:
                    newVal = "000" + v.ToString();
                    break;
                case 4:
                    newVal = "0000" + v.ToString();
                    break;
                case 5:
                    newVal = "00000" + v.ToString();
                    break;
            }
            return newVal;
        }

        private static void JudgeWorkSeting(XmlNode node)
        {
            try
            {
                string workSet = "";
                // Builds C_Memo as a slash-joined list of work types. Drilling is added when any
                // Drill name contains the hole character, and plain grooving for groove names
                // without ShapeType. Shaping is added for the special-shape PanelType, and
                // pull-handle grooving for ShapeType 1.
                XmlNodeList lDrill = node.SelectNodes("Drill[contains(@Name,'孔')]");//打孔 

                workSet += lDrill.Count > 0 ? "打孔/" : "";

                XmlNodeList lgroove = node.SelectNodes("Drill[contains(@Name,'槽') and not(@ShapeType)]");//普通开槽

                workSet += lgroove.Count > 0 ? "开槽/" : "";

                XmlNode lpanelType = node.Attributes.GetNamedItem("PanelType");
                string panelType = lpanelType != null ? lpanelType?.Value : "";
                if (panelType != null)
                    workSet += panelType == "异形板" ? "做型/" : "";

                XmlNodeList lplungingGroove = node.SelectNodes("Drill[contains(@Name,'槽') and @ShapeType=1]");//开拉手槽

                workSet += lplungingGroove.Count > 0 ? "开拉手槽/" : "";
                // Drops the trailing slash; a panel with no work gets an empty string.
                if (workSet.Length > 0)
                {
                    workSet = workSet.Substring(0, workSet.Length - 1);
                }
                XmlNode lmemo = node.Attributes.GetNamedItem("C_Memo");
                // An existing C_Memo is never overwritten.
                if (lmemo == null)
                {
                    XmlHelper.CreateAttribute(node, "C_Memo", workSet);
                }

            }
            catch (Exception ex)
            {
                // Failures here are logged and numbering continues with the next panel.
                LogHelper.WriteLog(typeof(Program), "判断加工设置异常！\n 请见查数据文件是否生成。" + ex);
            }
        }

        /// <summary>
        /// Copies the children into a list and returns them ordered by Y, then X, both descending;
        /// each child needs numeric X and Y attributes.
        /// </summary>
        private static List<XmlNode> XmlSort(XmlNode node)
        {
            List<XmlNode> nodes = new List<XmlNode>();
            foreach (XmlNode nd in node.ChildNodes)
            {
                nodes.Add(nd);
            }
            return (from a in nodes orderby Convert.ToDouble(a.Attributes.GetNamedItem("Y").Value) descending, Convert.ToDouble(a.Attributes.GetNamedItem("X").Value) descending select a).ToList();
        }
        /// <summary>
        /// Returns the children ordered by ascending Length0×Width0, smallest panel first; each
        /// child needs both attributes.
        /// </summary>
        private static List<XmlNode> XmlSortByarea(XmlNode node)
        {
            List<XmlNode> nodes = new List<XmlNode>();
            foreach (XmlNode nd in node.ChildNodes)
            {
                nodes.Add(nd);
            }
            return (from a in nodes orderby Convert.ToDouble(a.Attributes.GetNamedItem("Length0").Value) * Convert.ToDouble(a.Attributes.GetNamedItem("Width0").Value) select a).ToList();
        }

        /// <summary>
        /// True when Main got a folder argument; StartProgram then skips every dialog after
        /// generation.
        /// </summary>
        static bool QuietOut { get => _quietOut; set => _quietOut = value; }
    }
}
