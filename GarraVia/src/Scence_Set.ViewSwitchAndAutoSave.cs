/*
 * Connects the shared scene model with the 2D and 3D panels. It copies house parameters into the
 * scene and starts or stops a background auto-backup thread. It switches the hosted child control
 * between the 2D and 3D panels and carries the scene XML across in each direction. It returns the
 * current house XML from whichever view is active. OptIs2D selects which side each method talks
 * to, so it is changed together with windowsFormsHost.Child. The backup loop reads the scene
 * parameters on its own thread and ends once N_AutoSave turns false.
 */
using System;
using System.IO;
using JallaNex;
using EnumClass = JallaNex.EnumClass;
using LorriVo;
using System.Windows.Forms;
using ScenseBase;
using LorriVo._2DModel;
using System.Threading;
using System.Xml;
using JallaNex.Helper;
using WPF3D.Helper;
using WindowState = System.Windows.WindowState;

namespace GarraVia
{
    public partial class Scence_Set
    {
        /// <summary>
        /// Static and computed once from the application base folder; the download code builds the
        /// webproduct and webbase target folders from it.
        /// </summary>
        public static string exePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;//程序启动路径
        #region 通过操作实现改变2D

        /// <summary>
        /// 设置参数户型参数
        /// </summary>
        /// <param name="parameters"></param>
        public void Set_Parameters(ParametersModel parameters)
        {
            m_sence.N_Paramets.N_WallThickness = parameters.N_WallThickness;
            m_sence.N_Paramets.N_WallHeight = parameters.N_WallHeight;
            m_sence.N_Paramets.N_DrawTP = parameters.N_DrawTP;
            m_sence.N_Paramets.N_HouseName = parameters.N_HouseName;
            m_sence.N_Paramets.N_AutoSave = parameters.N_AutoSave;
            // The backup interval is clamped to at least one minute, so 0 or -5 becomes 1 and
            // AutoSaveFile sleeps 60000 ms. Without the clamp a zero would loop without pause, and
            // a negative value other than -1 makes Thread.Sleep throw.
            m_sence.N_Paramets.N_AutoSaveTime = parameters.N_AutoSaveTime < 1 ? 1 : parameters.N_AutoSaveTime;
            m_sence.N_Paramets.N_SkbHeight = parameters.N_SkbHeight;

            //如果参数改变了，勾选了自动保存，且不在自动保存的的线程中,就开启自动保存
            if (parameters.N_AutoSave)
            {
                // Only one backup thread is created; if one already exists it keeps running and
                // picks up the new interval on its next pass, because the loop rereads the scene
                // parameters each time.
                if (AutoSave == null)
                {
                    AutoSave = new Thread(AutoSaveFile);
                    AutoSave.Start();
                }
            }

            else
            {
                // N_AutoSave was already set to false above, which ends the loop at its next
                // check; Abort stops the thread now instead of after the sleep. Nulling the field
                // lets a later enable create a fresh thread.
                if (AutoSave != null)
                {
                    //如果没勾选自动保存，而线程又不为空，就结束线程
                    AutoSave.Abort();
                    AutoSave.DisableComObjectEagerCleanup();
                    AutoSave = null;
                }
            }

            m_sence.Set_Parameters(true, true);
        }

        /// <summary>
        /// 获取参数户型参数
        /// </summary>
        public ParametersModel Get_Parameters()
        {
            // Builds a new snapshot from the scene, so the returned N_AutoSaveTime is the clamped
            // value: a 0 that was set reads back as 1.
            return new ParametersModel
            {
                N_WallThickness = m_sence.N_Paramets.N_WallThickness,
                N_WallHeight = m_sence.N_Paramets.N_WallHeight,
                N_DrawTP = m_sence.N_Paramets.N_DrawTP,
                N_HouseName = m_sence.N_Paramets.N_HouseName,
                N_AutoSaveTime = m_sence.N_Paramets.N_AutoSaveTime,
                N_AutoSave = m_sence.N_Paramets.N_AutoSave,
                N_SkbHeight = m_sence.N_Paramets.N_SkbHeight
            };
        }

        /// <summary>
        /// 开启/关闭：区分专业版/简版
        /// </summary>
        /// <param name="isnew"></param>
        public void SetBorwType(bool isnew)
        {
            m_sence.New_SetBrowseType(isnew);
        }

        public void ReLoadData()
        {
            // Reloading only applies to the 3D panel; in 2D the call does nothing.
            if (!OptIs2D)
            {
                panel_3D.ReLoadData();
            }
        }
        #endregion  

        #region 通过菜单操作对2D和3D进行转换

        /// <summary>
        /// 对2D和3D进行切换操作
        /// </summary>
        /// <param name="is2dor3d">true是2D，false是3D</param>
        public bool Cut2DAnd3D(bool is2dor3d, Action<bool, int> cut2d3dSetStyle = null)
        {
            //如果false不变
            if (is2dor3d == OptIs2D)
            {
                // Asking for the view that is already shown changes nothing, and the style
                // callback is not called.
                return OptIs2D;
            }
            //如果此时正在3D界面打开3D
            if (panel_3D.IsOpen3D)
            {
                // While panel_3D.IsOpen3D is set, the switch is refused and the current view is
                // reported back.
                return OptIs2D;
            }
            //如果是从3D到2D
            if (is2dor3d)
            {
                if (cut2d3dSetStyle != null)
                {
                    // The callback receives the target view flag and the current design model
                    // before OptIs2D changes, so the caller can restyle the menus first.
                    cut2d3dSetStyle(is2dor3d, GetDesignModel());
                }
                OptIs2D = is2dor3d;
                m_sence.N_ClearSmallMapBackColor();
                // Once the 2D panel is shown, the 3D side's current data is pulled back into the
                // scene so the 2D drawing reflects changes made in 3D.
                windowsFormsHost.Child = panel2D;
                string canshudata = panel_3D.GetCxfData();
                // An empty string means the 3D panel had nothing to return, and the scene keeps
                // its old 2D content. Otherwise the 3D scene is cleared and collected before the
                // XML is loaded into the scene and redrawn.
                if (canshudata != "")
                {
                    panel_3D.ClearScene("0");
                    GC.Collect();
                    m_sence.New_LoadXMLString(canshudata);
                    m_sence.draw();
                }
            }
            //从2D到3D
            else
            {
                // Switching to 3D needs at least a wall or a floor. An empty plan only shows a
                // message and stays in 2D.
                if (!m_sence.New_TestHaveWallOrGround())
                {
                    MessageBox.Show("户型无内容，请绘制房间后转换");
                    return OptIs2D;
                }
                if (cut2d3dSetStyle != null)
                {
                    cut2d3dSetStyle(is2dor3d, GetDesignModel());
                }
                OptIs2D = is2dor3d;
                windowsFormsHost.Child = panel3D;
                // The 3D panel is opened at the 2D panel's current size, so both views have the
                // same size.
                panel_3D.FirstOpen3D(panel2D.Width, panel2D.Height);

                string datastr = m_sence.New_GetXMLString(false);
                //2D转3D，编辑模式后，需要显示修改参数数据
                datastr = SetXMLData(datastr, "0");
                panel_3D.Open3D(datastr);
                // The Cut3D command is sent only after Open3D has received the data.
                Panel_3D.SendCommand_Str(EnumClass.CommandSetting.Cut3D, "");
            }
            return OptIs2D;
        }

        /// <summary>
        /// 家居设计模式直接跳转页面
        /// </summary>
        public bool CutTo_JiaJuSheJiModel(Action<bool, int> cut2d3dSetStyle = null)
        {
            if (cut2d3dSetStyle != null)
            {
                // Always reports the 3D view with design model 2. There is no wall check here,
                // unlike Cut2DAnd3D.
                cut2d3dSetStyle(false, 2);
            }
            OptIs2D = false;
            windowsFormsHost.Child = panel3D;
            panel_3D.FirstOpen3D(panel2D.Width, panel2D.Height);

            // The 2D panel is put into design model 2 before the XML is taken, and the XML goes to
            // the 3D panel unchanged, without SetXMLData.
            panel_2D.SetDesignModel(2);
            string datastr = m_sence.New_GetXMLString(false);
            panel_3D.Open3D(datastr);
            Panel_3D.SendCommand_Str(EnumClass.CommandSetting.Cut3D, "");
            return OptIs2D;
        }

        /// <summary>
        /// 获取当前是编辑模式还是普通模式
        /// </summary>
        /// <returns>当前设计模式</returns>
        public int GetDesignModel()
        {
            return panel_2D.GetDesignModel();
        }

        /// <summary>
        /// 修改XML中模式属性
        /// </summary>
        /// <param name="data"></param>
        /// <param name="value">修改属性值  0普通模式，1编辑模式</param>
        /// <returns></returns>
        public string SetXMLData(string data, string value)
        {
            XmlDocument xmlDocument = new XmlDocument();
            // Malformed XML makes LoadXml throw an XmlException. It is not caught here, so it
            // reaches the caller of Cut2DAnd3D.
            xmlDocument.LoadXml(data);
            // Only the first "objects" element is changed, and only if it already has a DesignMode
            // attribute. For example, DesignMode="1" with value "0" becomes DesignMode="0"; a
            // missing attribute is not added.
            XmlNodeList xmlNode = xmlDocument.GetElementsByTagName("objects");
            if (xmlNode.Count > 0)
            {
                XmlAttribute xx = xmlNode[0].Attributes["DesignMode"];
                if (xx != null)
                {
                    xx.Value = value;
                }
            }
            // InnerXml serializes the document again, so the returned text can differ in
            // formatting from the input even when nothing was changed.
            return xmlDocument.InnerXml;
        }

        /// <summary>
        /// 老版采光围护模式下打开CFD
        /// </summary>
        /// <param name="data"></param>
        public void ReadOldCFD(string data)
        {
            m_sence.New_ReadOld_String(data);
            //刷新页面
            m_sence.draw();
        }

        /// <summary>
        /// 打开3VJ
        /// </summary>
        /// <param name="path"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public bool ReadOtherData_3VJ(string path, string version)
        {
            return m_sence.New_Read_3VJFile(path, version);
        }

        #endregion


        #region 自动保存

        /// <summary>
        /// 自动备份是，这边需要保存的是2D中的数据
        /// </summary>
        public void AutoSaveFile()
        {
            // Backups go to an autobackup folder under the scene's application path.
            // CreateDirectory does nothing when the folder already exists.
            string apppath = m_sence.getAppPath() + "\\autobackup";
            Directory.CreateDirectory(apppath);
            // The condition is read again after every sleep, so clearing N_AutoSave ends the loop
            // at most one interval later.
            while (m_sence.N_Paramets.N_AutoSave)
            {
                //按设定的分钟数存储一次
                Thread.Sleep(m_sence.N_Paramets.N_AutoSaveTime * 1000 * 60);
                //主页面不是最小最小话的，自动保存
                if (Main_WindowState != WindowState.Minimized)
                {
                    // Nothing is saved or pruned while the main window is minimized. Any exception
                    // during saving or pruning is swallowed, so the thread keeps looping.
                    try
                    {
                        //如果没有可操作的的地方（暂未遇见）
                        if (!GetDownLoadState())
                        {
                            //自动保存3d文件
                            var offpath = apppath + "\\自动备份_" + DateTime.Now.ToString("yyyy年MM月dd日HH时mm分ss秒") + ".cxf";
                            //如果2D界面可用
                            if (OptIs2D)
                            {
                                // In 2D a backup is written only when the scene has walls or
                                // floors.
                                if (m_sence.New_TestHaveWallOrGround())//房间有数据才保存
                                {
                                    m_sence.New_AutoSave2DXML(offpath);
                                }
                            }
                            else//如果3d界面可用，就发送信息直接保存3d数据。如果3几面不可用
                            {
                                // In 3D the backup is written by the 3D client. A zero window
                                // handle means there is no client, so nothing is saved. Otherwise
                                // command id 5104 and the target path are sent, with the handle
                                // passed as a decimal string.
                                if (Panel_3D.HCxD3dWND != IntPtr.Zero)
                                {
                                    //发自动保存命令，让3d客户端直接保存数据
                                    string sendCommandStr = "CommandId=5104&CommandData=" + offpath;
                                    Panel_3D.SendCopyData(Panel_3D.HCxD3dWND.ToInt64().ToString(), sendCommandStr);
                                }
                            }
                        }

                        //如果文件大于300，就删除最开始的的50个,处理文件数量
                        DirectoryInfo di = new DirectoryInfo(apppath);
                        FileInfo[] fiArr = di.GetFiles("自动备份*.cxf");
                        // Once there are 300 or more backups, the first 50 in the order GetFiles
                        // returns are deleted, together with their same-named .jpg files. For
                        // example, 320 files drop to 270, and pruning waits until the count
                        // reaches 300 again.
                        if (fiArr.Length >= 300)
                        {
                            for (int i = 0; i < 50; i++)
                            {
                                string path = fiArr[i].FullName;
                                string dir = Path.GetDirectoryName(path);
                                string title = Path.GetFileNameWithoutExtension(path);
                                string picname = dir + "\\" + title + ".jpg";
                                File.Delete(path);
                                File.Delete(picname);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }


        #endregion


        #region 服务操作（2D和3D都可能用到）

        /// <summary>
        /// 获取户型参数(通过服务提供数据)
        /// </summary>
        /// <returns></returns>
        public string GetHouseXMLMessage()
        {
            string result;
            // The result comes from the active view: the scene's XML in 2D, or the 3D panel's
            // current cxf data in 3D.
            if (OptIs2D)
            {
                //12-7（去掉加密）
                result = m_sence.New_GetXMLString(false);
            }
            else
            {
                result = panel_3D.GetCxfData();
            }
            return result;
        }

        /// <summary>
        /// 展示或隐藏物件
        /// </summary>
        /// <param name="objName"></param>
        /// <param name="showAll"></param>
        public void Show_HiddenObject(string objName, bool showAll)
        {
            m_sence.New_ShowAllObject(objName, showAll);
        }

        /// <summary>
        /// (当前优化1：根据标识，隐藏/展示某类物件，如cad)
        /// </summary>
        /// <param name="objName"></param>
        /// <param name="isshow"></param>
        public void New_ShowHiddenAllObject(string objName, bool isshow)
        {
            m_sence.New_ShowHiddenAllObject(objName, isshow);
        }
        #endregion
    }
}
