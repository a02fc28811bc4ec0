/*
 * Sends 3D-scene commands for callers. Most methods pass a CommandSetting code and a string
 * straight to the static Panel_3D.SendCommand_Str, while Save3DFile goes through the Scence_Set
 * stored by Initialize. The two export methods share a working folder, cloudshare\cxp under the
 * application base, and pass it through FileHelper.DeleteDir before asking the 3D side to write an
 * XML file there. The returned path is that file's path only if the file exists once the command
 * returns; otherwise it is an empty string.
 */
using System;
using System.Windows.Forms;
using GarraVia;
using JallaNex.EnumClass;
using System.IO;

namespace NorvaLin
{
    public class Server_3D
    {
        /// <summary>
        /// Static, so it is read once per AppDomain from ApplicationBase and shared by every
        /// instance.
        /// </summary>
        public static string exePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
        private Scence_Set Scence_Set;
        public void Initialize(Scence_Set scence_set)
        {
            this.Scence_Set = scence_set;
        }

        /// <summary>
        /// 3D保存文件
        /// </summary>
        public void Save3DFile()
        {
            Scence_Set.panel_3D.Save3DFile();
        }

        /// <summary>
        /// 设置全局设置
        /// </summary>
        /// <param name="data">XML内容</param>
        public void FuncID_GlobalSet(string data)
        {
            Panel_3D.SendCommand_Str(CommandSetting.FuncID_GlobalSet, data);
        }

        /// <summary>
        /// 设置面板参数
        /// </summary>
        public void FuncID_PanelParam(string data)
        {
            Panel_3D.SendCommand_Str(CommandSetting.FuncID_PanelParam, data);
        }

        /// <summary>
        /// 设置组编辑
        /// </summary>
        public void FuncID_GroupEdit(string data)
        {
            Panel_3D.SendCommand_Str(CommandSetting.FuncID_GroupEdit, data);
        }

        /// <summary>
        /// 设置踢脚线高度 
        /// </summary>
        public void SetFootHeight(float n_SkbHeight)
        {
        }

        /// <summary>
        /// 保存成品数据文件
        /// </summary>
        /// <returns></returns>
        public string SaveGuiGroup()
        {
            string exepath = exePath + @"\cloudshare";
            if (!Directory.Exists(exepath))
            {
                Directory.CreateDirectory(exepath);
            }
            string fldPath = exepath + @"\cxp";
            // The folder goes through FileHelper.DeleteDir before the command is sent and is
            // recreated if it is then missing, so the 3D side always has an existing folder to
            // write into.
            WPF3D.Helper.FileHelper.DeleteDir(fldPath, true);
            if (!Directory.Exists(fldPath))
            {
                Directory.CreateDirectory(fldPath);
            }
            string fileName = fldPath + @"\GuiGroup.xml";
            Panel_3D.SendCommand_Str(CommandSetting.FuncID_GuiGroup, fileName);
            if(!File.Exists(fileName))
            {
                fileName = "";
            }
            return fileName;
        }
        /// <summary>
        /// 保存定制饰品数据文件
        /// </summary>
        /// <returns></returns>
        public string SaveCompose()
        {
            // The answer sets SaveType in the command: No gives 0, Yes gives 2 and any other
            // result leaves -1.
            DialogResult dr = MessageBox.Show("是否保存饰品？","询问",MessageBoxButtons.YesNo);
            int SaveType = -1;
            if (dr == DialogResult.No) {
                SaveType = 0;
            } else if(dr == DialogResult.Yes)
            {
                SaveType = 2;
            }
            string exepath = exePath + @"\cloudshare";
            if (!Directory.Exists(exepath))
            {
                Directory.CreateDirectory(exepath);
            }
            string fldPath = exepath + @"\cxp";
            WPF3D.Helper.FileHelper.DeleteDir(fldPath, true);
            if (!Directory.Exists(fldPath))
            {
                Directory.CreateDirectory(fldPath);
            }
            string fileName = fldPath + @"\Compose.xml";
            // The command is a query-style string; for example, Yes gives
            // XmlFile=<folder>\Compose.xml&SaveType=2.
            string command = string.Format("XmlFile={0}&SaveType={1}", fileName, SaveType);
            Panel_3D.SendCommand_Str(CommandSetting.FuncID_DingZhiCompose, command);
            if (!File.Exists(fileName))
            {
                fileName = "";
            }
            return fileName;
        }
    }
}
