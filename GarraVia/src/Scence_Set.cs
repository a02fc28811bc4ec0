/*
 * Owns the scene model and the 2D and 3D panels and routes file work between them. Initialize
 * wires up the panels, key handling, the small map and the scene's download-path event, whose
 * handler adds missing files to loadDatas. The open methods clear that list before reading.
 * Afterwards they either show the content at once or hand the list to DownLoadFiles, which
 * downloads in the background and then shows the content or raises the finished callback. Saving
 * writes from whichever view OptIs2D selects and carries the CloudDT and SCDD_DT attributes from
 * open to save. Initialize must run first, because the other methods use windowsFormsHost.
 */
using JallaNex;
using EnumClass = JallaNex.EnumClass;
using JallaNex.Helper;
using BRIRIVIK.Helper;
using LorriVo;
using LorriVo._2DModel;
using ScenseBase;
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Cache;
using System.Text.RegularExpressions;
using System.Threading;
using WindowState = System.Windows.WindowState;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Xml;
using WPF3D.Helper;


/// <summary>
/// 2D与3D切换模型
/// </summary>
namespace GarraVia
{
    public partial class Scence_Set
    {
        /// <summary>
        /// One scene instance is shared with both panels through Initialize, and every open, save
        /// and view switch reads or changes it.
        /// </summary>
        public Scene m_sence = new Scene();
        //SmallPanel2D首先要初始化，否则打开文件的时候，会有小图错误
        public Panel SmallPanel2D = new Panel() { Width = 250, Height = 250 };
        /// <summary>
        /// panel2D and panel3D are the WinForms containers that take turns as
        /// windowsFormsHost.Child; panel_2D and panel_3D are the controllers that draw into them.
        /// </summary>
        public Panel panel2D = new Panel();
        private Panel panel3D = new Panel();
        public Panel_2D panel_2D = new Panel_2D();
        public Panel_3D panel_3D = new Panel_3D();

        /// <summary>
        /// 用来监听鼠标相关事件。。库
        /// </summary>
        public WindowsFormsHost windowsFormsHost;
        /// <summary>
        /// Hosts the small map; Initialize sets SmallPanel2D as its child.
        /// </summary>
        public WindowsFormsHost SamllMapHost;

        /// <summary>
        /// Null means no backup loop is running. Initializeed or Set_Parameters starts it.
        /// </summary>
        private Thread AutoSave;//线用来自动保存
        /// <summary>
        /// Set by the window owner. The backup loop skips its work while this is Minimized.
        /// </summary>
        public WindowState Main_WindowState = WindowState.Normal;//是否最小化了Main窗口


        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="host"></param>
        public void Initialize(WindowsFormsHost host, WindowsFormsHost small)
        {
            try
            {
                // The hosts are stored first because Child is set on them further down.
                windowsFormsHost = host;//WindowsFormsHost(WindowsFormsHost就是一个容器，用来存放各类winform的控件)
                SamllMapHost = small;

                //初始化2D和3D 
                panel_2D.Initialize2D(panel2D, m_sence, SmallPanel2D, panel_3D);
                // The 3D controller gets its container and the same scene. The back-reference lets
                // the 3D panel call into this class.
                panel_3D.Initialize3D(panel3D, m_sence);
                panel_3D.scence_Set = this;

                panel_2D.OnSmallMap += Panel_2D_OnSmallMap;
                // The scene receives both 2D containers and the startup folder before any drawing
                // happens.
                m_sence.Extern_SetMainFrom(panel2D, SmallPanel2D, Application.StartupPath);

                //窗体改变大小的时候，重新绘制
                panel2D.SizeChanged += new EventHandler(Panel2D_SizeChanged);
                // Small-map resizes are passed to the scene so it redraws at the new size.
                SmallPanel2D.SizeChanged += new EventHandler(SmallPanel2D_SizeChanged);

                //是否是在2D
                OptIs2D = true;

                windowsFormsHost.Child = panel2D;//游览器和面板2D
                SamllMapHost.Child = SmallPanel2D;

                panel2D.PreviewKeyDown += Panel2D_PreviewKeyDown;
                // Both containers share one key handler, so Ctrl+S raises the save event in either
                // view.
                panel3D.PreviewKeyDown += Panel2D_PreviewKeyDown; 

                // From here on, each file the scene asks for during a read is passed to
                // N_Paramets_OnGetDownFilePath, which only queues it in loadDatas.
                this.m_sence.N_Paramets.OnGetDownFilePath += N_Paramets_OnGetDownFilePath;
            }
            catch (Exception)
            {
                // Rethrowing keeps the original stack trace. Any wiring already done stays in
                // place.
                throw;
            }
        }

        /// <summary>
        /// Queues at most one DownLoadData per web path when the file is missing locally. The type
        /// string picks the target folder and FileType. Nothing is downloaded here.
        /// </summary>
        private void N_Paramets_OnGetDownFilePath(string name, string webpath, string pid3d, string type)
        {
            // The pattern needs an http, ftp or https scheme followed by either a dotted host
            // ending in 2 to 6 letters or four dotted number groups. A port and path are optional.
            // IsMatch is not anchored, so the URL may sit anywhere in webpath. Values without a
            // URL are ignored.
            string pattern = @"((http|ftp|https)://)(([a-zA-Z0-9\._-]+\.[a-zA-Z]{2,6})|([0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}))(:[0-9]{1,4})*(/[a-zA-Z0-9\&%_\./-~-]*)?";
            Regex re = new Regex(pattern);
            if (re.IsMatch(webpath))
            {
                // These folders are created by DownLoadFiles before anything is written to them.
                string webproductpath = exePath + "\\webproduct\\";
                string webfiles = exePath + "\\webbase\\files\\";
                string webcompose = exePath + "\\webbase\\compose\\";
                string webbase = exePath + "\\webbase\\";
                //为了防止多个物件，添加了相同的文件地址，先判断已添加的网络地址中是否有网络地址
                var loadd = loadDatas.Where(x=> x.WebPath== webpath).FirstOrDefault();
                if (loadd == null)
                {
                    //模型库优化   然后再判断模型库里有没有这个模型，没有就添加进去
                    if (type == "normal")
                    {
                        string localpath = webfiles + Path.GetFileName(webpath);
                        if (!File.Exists(localpath))
                        {
                            DownLoadData loaddata = new DownLoadData()
                            {
                                Name=name,
                                Pid3D =pid3d,
                                LocPath = localpath,
                                WebPath = webpath,
                                fileTP = FileType.model_File
                            };
                            loadDatas.Add(loaddata);
                        }
                    }
                    //组件库
                    else if (type == "guiti")
                    {
                        // Group packages go to webbase\compose, named after the URL's file name.
                        string filename = Path.GetFileName(webpath);
                        string gplocalpath = webcompose + filename;
                        if (!File.Exists(gplocalpath))
                        {
                            DownLoadData glab = new DownLoadData()
                            {
                                WebPath = webpath,
                                LocPath = gplocalpath,
                                fileTP = FileType.ComposeGroup_File
                            };
                            loadDatas.Add(glab);
                        }
                    }
                    //组件模型库
                    else if (type == "guiti_moxing")
                    {
                        // Group model packages go to webproduct as model_Online_File.
                        string filename = Path.GetFileName(webpath);
                        string gplocalpath = webproductpath + filename;
                        if (!File.Exists(gplocalpath))
                        {
                            DownLoadData glab = new DownLoadData()
                            {
                                WebPath = webpath,
                                LocPath = gplocalpath,
                                fileTP = FileType.model_Online_File
                            };
                            loadDatas.Add(glab);
                        }
                    }
                    //老组件贴图
                    else if(type == "guiti_TieTu")
                    {
                        // Old group textures are named from pid3d rather than the URL, as
                        // webbase\<pid3d>.jpg. A blank pid3d is skipped, and IsInsideFolder
                        // rejects a pid3d that would lead outside webbase. Any other type string
                        // adds nothing.
                        if (!string.IsNullOrWhiteSpace(pid3d))
                        {
                            string tietuPath = webbase + pid3d + ".jpg";
                            if (IsInsideFolder(tietuPath, webbase) && !File.Exists(tietuPath))
                            {
                                DownLoadData glab = new DownLoadData()
                                {
                                    WebPath = webpath,
                                    LocPath = tietuPath,
                                    fileTP = FileType.ComposeGroup_TieTu_File
                                };
                                loadDatas.Add(glab);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 修改URL的HOST
        /// </summary>
        /// <param name="oldUrlPath"></param>
        /// <param name="newHostStr"></param>
        /// <returns></returns>
        public string ChangeUrlHost(string oldUrlPath, string newHostStr)
        {
            try
            {
                Uri uri = new Uri(oldUrlPath);
                oldUrlPath = newHostStr + uri.AbsolutePath.Trim(new char[] { '/' });
            }
            catch (Exception)
            {
            }
            return oldUrlPath;
        }
        private void Panel2D_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Ctrl+S raises only the save event. Any other key held with Ctrl passes its Keys
            // name, such as "O", to OnKeyCtrlDown. Keys pressed without Ctrl are ignored.
            if (e.Control == true && e.KeyCode == Keys.S)
            {
                OnCtrlSaveFile?.Invoke();
            }
            else if (e.Control == true)
            {
                OnKeyCtrlDown?.Invoke(e.KeyCode.ToString());
            }
        }

        private void Panel_2D_OnSmallMap(ref string str, string optType)
        {
            // An empty string from the small map means there is no floor to send. Otherwise the
            // floor id and operation type go to the 3D side.
            if (str != "")
            {
                Panel_3D.Send_FloorId(str, optType);
            }
        }

        private void SmallPanel2D_SizeChanged(object sender, EventArgs e)
        {
            int w = SmallPanel2D.Width;
            int h = SmallPanel2D.Height;
            // Keeps the scene's small-map size in step with its panel.
            m_sence.New_SetSmallMapSize(w, h);
        }

        public void Initializeed()
        {
            // Called after Initialize. It creates the empty scene objects and then starts the
            // backup thread if the loaded parameters enable auto-save.
            m_sence.New_CreateObject();

            if (m_sence.N_Paramets.N_AutoSave)
            {
                AutoSave = new Thread(AutoSaveFile);
                AutoSave.Start();
            }
        }
        /// <summary>
        /// 相关事件
        /// </summary>
        #region 相关事件（游览器的大小等事件）
        private void Panel2D_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the scene's drawing size equal to the 2D panel.
            m_sence.resize(panel2D.Width, panel2D.Height);
        }

        public void Send_2D_Command(Command2D command2d)
        {
            // 2D commands and the drop commands below are ignored while the 3D view is active.
            if (OptIs2D)
            {
                panel_2D.SendCommand(command2d);
            }
        }
        /// <summary>
        /// 拖入绘制信息开始
        /// </summary>
        public void Send2D_Drop_MouseDownCommand(Drop_Command command2d, Point p)
        {
            if (OptIs2D)
            {
                panel_2D.Send2D_Drop_MouseDownCommand(command2d, p);
            }
        }
        /// <summary>
        /// 拖入绘制信息中移动
        /// </summary>
        /// <param name="e"></param>
        public void Send2D_Drop_MouseMoveCommand(Point e)
        {
            if (OptIs2D)
            {
                panel_2D.Send2D_Drop_MouseMoveCommand(e);
            }
        }
        /// <summary>
        /// 拖入绘制完成
        /// </summary>
        /// <param name="e"></param>
        public void Send2D_Drop_MouseMoUpCommand(Point e)
        {
            if (OptIs2D)
            {
                panel_2D.Send2D_Drop_MouseMoUpCommand(e);
            }
        }
        #endregion （游览器的大小等事件）

        /// <summary>
        /// 保存文件还是另存----true全保存
        /// </summary>
        /// <returns></returns>
        public bool New_SaveFile(bool saveall = false, bool islincun = false)
        {
            // In 2D, a plan with no walls or floors is refused with a message. In 3D there is no
            // such check here.
            if (OptIs2D && !m_sence.New_TestHaveWallOrGround())
            {
                MessageBox.Show("户型无内容，保存失败");
                return false;
            }

            string savepath;
            // A save dialog is shown when no file is open, for save-as, or for a full save.
            // Otherwise the open file is overwritten silently; for example, an opened D:\a.cxf
            // with both flags false is saved back to D:\a.cxf.
            if (m_sence.New_OpenFilePath == "" || islincun || saveall)
            {
                // An empty path from the dialog means it was cancelled, and false is returned.
                savepath = panel_2D.New_GetSavePath();
            }
            else
            {
                savepath = m_sence.New_OpenFilePath;
            }

            if (savepath != "")
            {
                // Only a missing extension gets .cxf added, so "plan" becomes "plan.cxf".
                // "plan.v2" is left here and becomes plan.cxf in New_SaveFile(string).
                if (string.IsNullOrWhiteSpace(Path.GetExtension(savepath)))
                {
                    savepath += ".cxf";
                }
                // A full save only sends CloseSave to the 3D side and returns true without waiting
                // for a result.
                if (saveall)
                {
                    //另存存文件，先保存的2D文件
                    Panel_3D.SendCommand_Str(EnumClass.CommandSetting.CloseSave, savepath);
                }
                else
                {
                    if (!New_SaveFile(savepath, islincun))
                    {
                        return false;
                    }
                }
                // IsOpen3D is cleared after a successful save. Failures return earlier and leave
                // it unchanged.
                panel_3D.IsOpen3D = false;
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 仅带加路径保存 true全保存
        /// </summary>
        /// <param name="savepath"></param>
        /// <returns></returns>
        public bool New_SaveFile(string savepath, bool isLingCun = false)
        {
            if (OptIs2D && !m_sence.New_TestHaveWallOrGround())
            {
                MessageBox.Show("户型无内容，保存失败");
                return false;
            }

            if (savepath != "")
            {
                //如果带扩展名的，就换为cxf
                string dir = Path.GetDirectoryName(savepath);
                string title = Path.GetFileNameWithoutExtension(savepath);
                // Any extension is replaced with .cxf; for example, D:\x\plan.xml is saved as
                // D:\x\plan.cxf.
                string cxfpath = dir + "\\" + title + ".cxf";
                bool isok = SaveFile_OnlyFile(cxfpath);
                if (isok)
                {
                    // The title and New_OpenFilePath change only on success, so a later plain save
                    // overwrites the new .cxf.
                    SetShowFileTitle(cxfpath);
                    if (isLingCun)
                    {
                        MessageBox.Show("另存成功");
                    }
                    return true;
                }
                else
                {
                    // Save-as shows both a success and a failure box; a plain save shows only the
                    // failure box.
                    if (isLingCun)
                    {
                        MessageBox.Show("另存失败");
                    }
                    else
                    {
                        MessageBox.Show("保存失败");
                    }
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public string GetSaveFilePath()
        {
            return m_sence.New_OpenFilePath;
        }

        //只做保存文件操作
        public bool SaveFile_OnlyFile(string saveFileName)
        {
            bool result = false;
            if (saveFileName != "")
            {
                try
                {
                    if (OptIs2D)
                    {
                        // A direct 2D save always writes design mode 0.
                        m_sence.N_DesignMode = 0;//直接保存的肯定时0户型
                        panel_2D.New_SaveFile(saveFileName);
                        //保存加密信息
                        Write_RememberDT_To_CXF(saveFileName);
                        // The remembered attributes are written after the 2D file is saved and
                        // before it is encoded. Encoding runs unless the setting reads "false" in
                        // any letter case, and it rewrites the file in place.
                        string isencode = ConfigXML.ReadConfigXMLData("SaveEncryption");
                        if (isencode.ToLower() != "false")//加密
                        {
                            //进行数据加密
                            panel_2D.N_SaveFile_EnCode_ByFilePath(saveFileName, saveFileName);
                        }
                    }
                    else
                    {
                        // In 3D the panel writes the file itself, and the remembered attributes
                        // and encoding are not applied.
                        panel_3D.SaveFile(saveFileName);
                    }
                    // True only when nothing threw. Any exception from either branch leaves the
                    // result false, and the caller then reports the failure.
                    result = true;
                }
                catch (Exception)
                {
                }
            }
            return result;
        }

        /// <summary>
        /// 打开文件，并展示标题(文件箭头的 打开操做用)
        /// </summary>
        /// <returns></returns>
        public bool New_OpenFile_ShowTitle(out bool opis2D, bool showSave = true, string openPath = "", Action<bool, int> cut2d3dStyle = null)
        {
            //如果当前是有房间数据的话，提示用户保存 
            if (m_sence.New_TestHaveWallOrGround() & showSave)
            {
                // The single & evaluates the content test even when showSave is false. The prompt
                // appears only when both are true. Yes must save successfully or the open is
                // abandoned, No continues without saving, and Cancel abandons the open.
                DialogResult result = MessageBox.Show(null, "是否保存当前解决方案？", "提示", MessageBoxButtons.YesNoCancel);
                if (result == DialogResult.Yes)
                {
                    if (!New_SaveFile())
                    {
                        opis2D = OptIs2D;
                        return false;
                    }
                }
                else if (result == DialogResult.Cancel)
                {
                    opis2D = OptIs2D;
                    return false;
                }
            }

            //选择文件路径
            if (string.IsNullOrWhiteSpace(openPath))
            {
                // Without a given path a dialog is shown, and an empty choice returns false.
                openPath = panel_2D.New_GetOpenPath();
            }

            if (openPath != "")
            {
                // Returns true for any non-empty path. The view after opening is reported through
                // opis2D from OptIs2D.
                New_OpenFile(openPath, true, cut2d3dStyle);
                opis2D = OptIs2D;
                return true;
            }
            else
            {
                opis2D = OptIs2D;
                return false;
            }
        }

        /// <summary>
        /// 根据XmlElement对象重新加载模型
        /// </summary>
        public void DownloadModelByXMLFile(XmlElement xmlelement)
        {
            // The list is cleared before the scene processes the element, so the handler collects
            // only this element's missing files. With none, the callback fires at once. Otherwise
            // DownLoadFiles gets an empty XML string and ends by raising the callback instead of
            // showing content.
            loadDatas.Clear();
            m_sence.DownloadModelByXMLFile(xmlelement);

            if (loadDatas.Count > 0)
            {
                OnProgressBar_LoadModelFirst?.Invoke(loadDatas.Count, "模型下载进度");
                DownLoadFiles("");
            }
            else
            {
                OnDownloadModelByXMLFile_CallBack?.Invoke();
            }
        }
        /// <summary>
        /// 返回先检查是否保存副方案
        /// </summary>
        public bool New_Open3D()
        {
            //先打开3D（2D转3D）*打开3D  (3D菜单下)
            windowsFormsHost.Child = panel3D;
            panel_3D.FirstOpen3D(panel2D.Width, panel2D.Height);
            OptIs2D = false;
            // Always returns false. It shows and sizes the 3D panel but loads no data.
            return false;
        }

        public int New_OpenFile(bool isshowdialog)
        {
            //如果当前是有房间数据的话，提示用户保存 
            if (m_sence.New_TestHaveWallOrGround())
            {
                // Return codes: 0 for Yes, 1 for No, 2 for Cancel, and 3 when the scene is empty
                // and no prompt was shown. Saving and opening are left to the caller.
                DialogResult result = MessageBox.Show(null, "是否保存当前解决方案？", "提示", MessageBoxButtons.YesNoCancel);
                if (result == DialogResult.Yes)
                {
                    return 0;
                }
                else if (result == DialogResult.Cancel)
                {
                    return 2;
                }
                else
                {
                    return 1;
                }
            }
            else
            {
                return 3;
            }
        }
        /// <summary>
        /// 打开文件(窗体打开用)
        /// </summary>
        /// <returns></returns>
        public bool New_OpenFile(string path, bool downModel = true, Action<bool, int> cut2d3dStyle = null)
        {
            // An empty path changes nothing and reports the current view.
            if (path == "") //取消操作 
                return OptIs2D;

            // Operation flags are reset and loadDatas is emptied before reading, because the read
            // fills the list through the download-path handler.
            SetCanOption();
            loadDatas.Clear();

            //新文件打开成功
            string readresult = "";
            bool is2d = true;
            // On success, readresult holds the file's XML and is2d holds the view it was saved in.
            // The callback sees that view before OptIs2D is updated.
            if (panel_2D.New_OpenFile(path, ref readresult, ref is2d))
            {
                if (cut2d3dStyle != null)
                {
                    cut2d3dStyle(is2d, GetDesignModel());
                }
                OptIs2D = is2d;
                // The remembered values are kept so that the next 2D save writes them back through
                // Write_RememberDT_To_CXF.
                Clode_SaveString = Read_RememberDT_By_CXF(readresult, "CloudDT");
                SCDD_SaveString = Read_RememberDT_By_CXF(readresult, "SCDD_DT");
                m_sence.N_ClearSmallMapBackColor();
                m_sence.Draw_SmallMap();

                //设置文件标题
                SetShowFileTitle(path);

                if (OptIs2D)
                {
                    windowsFormsHost.Child = panel2D;
                }
                else
                {
                    // For a 3D file the 3D panel is shown, opened, cleared, and its cxf path is
                    // reset to empty before being set to this file.
                    windowsFormsHost.Child = panel3D;
                    panel_3D.FirstOpen3D(panel2D.Width, panel2D.Height);
                    panel_3D.ClearScene("");
                    panel_3D.SetCxfPath("");
                    panel_3D.SetCxfPath(path);
                }

                // Content is shown at once when nothing needs downloading or downloads are not
                // wanted. Otherwise the download flag is set, which makes GetDownLoadState true
                // and pauses backups. Showing is left to DownLoadFiles; for example, three missing
                // files give a progress total of 3 and three increments of 1.
                if (loadDatas.Count == 0||!downModel)
                {
                    SetDownLoadState(false);
                    OpenFile_ShowContext(OptIs2D, readresult);
                }
                else
                {
                    SetDownLoadState(true);
                    OnProgressBar_LoadModelFirst?.Invoke(loadDatas.Count, "模型下载进度");
                    DownLoadFiles(readresult);
                }
            }
            else
            {
                //用的为其它厂商文件报错互相打开文件得
                if (AppSettingUser.ClientName == "PELNERIX")
                {
                    // The message depends on the configured client name; in both cases nothing is
                    // opened and the view is unchanged.
                    MessageBox.Show("不同厂商之间文件不支持互相打开");
                }
                else
                {
                    MessageBox.Show("打开文件有错误，请检查文件内容");
                }
            }
            return OptIs2D;
        }
        /// <summary>
        /// 设置文件标题，装修通过
        /// </summary>
        /// <param name="path"></param>
        public void SetShowFileTitle(string path)
        {
            // The scene's file name and title are set from the path. The literal new-file title
            // then clears New_OpenFilePath, so the next save asks for a path.
            m_sence.SetFileName(path);
            m_sence.N_OpenFileName = Path.GetFileNameWithoutExtension(path);
            m_sence.New_OpenFilePath = path;
            if (path == "新建文件")
            {
                m_sence.New_OpenFilePath = "";
            }
        }

        /// <summary>
        /// 打开3D覆盖2D文件
        /// </summary>
        public bool OverWrite_OpenFile(string filePath, bool needDownModel = true, Action<int> cut2d3dStyle = null)
        {
            // A missing file is ignored without a message, and the current view is returned.
            if (File.Exists(filePath))
            {
                loadDatas.Clear();
                SetCanOption();
                // is2d is not changed below, so the view check fires only when 3D is active. It
                // then sets OptIs2D to true and passes the decoded style to the callback.
                bool is2d = true;
                string readresult;
                int curStyle;

                if (panel_2D.OverWrite_OpenFile_DeCode(filePath, out readresult, out curStyle))
                {
                    //如果设计模块和当前不同，就改变页面
                    if (OptIs2D != is2d)
                    {
                        OptIs2D = is2d;
                        if (cut2d3dStyle != null)
                        {
                            cut2d3dStyle(curStyle);
                        }
                    }
                    Clode_SaveString = Read_RememberDT_By_CXF(readresult, "CloudDT");
                    SCDD_SaveString = Read_RememberDT_By_CXF(readresult, "SCDD_DT");
                    m_sence.N_ClearSmallMapBackColor();
                    m_sence.Draw_SmallMap();

                    // Same title setup as SetShowFileTitle, except there is no new-file check.
                    m_sence.SetFileName(filePath);
                    m_sence.N_OpenFileName = Path.GetFileNameWithoutExtension(filePath);
                    m_sence.New_OpenFilePath = filePath;

                    if (OptIs2D)
                    {
                        windowsFormsHost.Child = panel2D;
                    }
                    else
                    {
                        windowsFormsHost.Child = panel3D;
                        panel_3D.FirstOpen3D(panel2D.Width, panel2D.Height);
                        panel_3D.ClearScene("");
                        panel_3D.SetCxfPath("");
                        panel_3D.SetCxfPath(filePath);
                    }

                    // Uses the same show-or-download decision as New_OpenFile(string).
                    if (loadDatas.Count == 0 || !needDownModel)
                    {
                        SetDownLoadState(false);
                        OpenFile_ShowContext(OptIs2D, readresult);
                    }
                    else
                    {
                        SetDownLoadState(true);
                        OnProgressBar_LoadModelFirst?.Invoke(loadDatas.Count, "模型下载进度");
                        DownLoadFiles(readresult);
                    }
                }
                else
                {
                    //用的为其它厂商文件报错互相打开文件得
                    if (AppSettingUser.ClientName == "PELNERIX")
                    {
                        MessageBox.Show("不同厂商之间文件不支持互相打开");
                    }
                    else
                    {
                        MessageBox.Show("打开文件有错误，请检查文件内容");
                    }
                }
            }
            return OptIs2D;
        }

        /// <summary>
        /// 装修通过，只保存文件
        /// </summary>
        /// <param name="savepath"></param>
        /// <returns></returns>
        public bool SaveFile(string savepath)
        {
            // The content check runs in both views here, unlike New_SaveFile.
            if (!m_sence.New_TestHaveWallOrGround())
            {
                MessageBox.Show("户型无内容，保存失败");
                return false;
            }

            if (savepath != "")
            {
                // A path without an extension gets .cxf added; any existing extension is kept.
                if (string.IsNullOrWhiteSpace(Path.GetExtension(savepath)))
                {
                    savepath += ".cxf";
                }
                if (OptIs2D)
                {
                    m_sence.N_DesignMode = 0;//直接保存的肯定时0户型
                    panel_2D.New_SaveFile(savepath);
                }
                else
                {
                    // In 3D only a SaveFile command is sent, and true is returned without
                    // confirmation. Remembered attributes and encoding are not applied by this
                    // method.
                    Panel_3D.SendCommand_Str(EnumClass.CommandSetting.SaveFile, savepath);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 设置仅能操作从web来的
        /// </summary>
        public bool SetDownLoadState(bool isdown)
        {
            // Returns the value that was just stored.
            IsDownLoadDates = isdown;
            return IsDownLoadDates;
        }

        /// <summary>
        /// 获取仅能操作从web来的
        /// </summary>
        public bool GetDownLoadState()
        {
            bool result = false;
            // True when the 3D panel is not operable or a download is running. AutoSaveFile uses
            // this to skip a backup.
            if (!panel_3D.IsCanOption)//3D不可操作
            {
                result = true;
            }
            else
            {
                if (IsDownLoadDates)//2D不可操作
                {
                    result = true;
                }
            }
            return result;
        }
        /// <summary>
        /// 设置能进行操作
        /// </summary>
        public void SetCanOption()
        {
            // Clears both blocking conditions so GetDownLoadState returns false again.
            panel_3D.SetIsCanOption(true);
            IsDownLoadDates = false;
        }



        /// <summary>
        /// 下载模型数据(
        /// 1先自动创建webproduct文件夹
        /// 2DownLoadFiles先循环遍历操作加入d到线程池)
        /// </summary>
        /// <param name="xmlstring">下载完成后，打开xml文件</param>
        public void DownLoadFiles(string xmlstring)
        {
            try
            {
                // All four target folders are created up front; CreateDirectory does nothing for
                // folders that already exist.
                DirectoryInfo folder = Directory.CreateDirectory(exePath + "\\webproduct");
                var base_path = exePath + "\\webbase";
                DirectoryInfo basefolder = Directory.CreateDirectory(base_path);
                DirectoryInfo filesfolder = Directory.CreateDirectory(base_path + "\\files");
                DirectoryInfo Compsfolder = Directory.CreateDirectory(base_path + "\\compose");
                // Counters are reset before the worker starts. The worker then raises CurrentCount
                // once per entry.
                CurrentCount = 0;
                SumDownCount = loadDatas.Count;

                //异步开线程下载文件
                new Action(() =>
                {
                    // Runs on a thread-pool thread through BeginInvoke, so files download one
                    // after another off the UI thread. Progress events are raised from that
                    // thread.
                    for (var i = 0; i < loadDatas.Count; i++)
                    {
                        string lab107_webpath = loadDatas[i].WebPath;
                        string lab107_localpath = loadDatas[i].LocPath;
                        string localname = loadDatas[i].Pid3D;
                        FileType zhuangtaiFileType = loadDatas[i].fileTP;

                        // DownloadFile swallows its own exceptions, so one failed file does not
                        // stop the loop.
                        DownloadFile(lab107_webpath, lab107_localpath, localname, zhuangtaiFileType);
                        OnProgressBarLoadModel_Next?.Invoke(1);
                        CurrentCount = CurrentCount + 1;
                    }


                    // After the loop the flag and list are cleared. A non-empty XML string reloads
                    // images and shows the content; an empty one raises the callback. Both run on
                    // the worker thread.
                    SetDownLoadState(false);
                    loadDatas.Clear();
                    if (!string.IsNullOrWhiteSpace(xmlstring))
                    {
                        m_sence.New_ReLoadAllImg();
                        OpenFile_ShowContext(OptIs2D, xmlstring);
                    }
                    else
                    {
                        OnDownloadModelByXMLFile_CallBack?.Invoke();
                    }
                }).BeginInvoke(null,null);
            }
            catch (Exception)
            {
                // Only errors from creating folders reach this rethrow; errors on the worker
                // thread do not.
                throw;
            }
        }

        public void DownloadFile(object downString)
        {
            
        }

        /// <summary>
        /// 下载单个文件
        /// </summary>
        /// <param name="URL"></param>
        /// <param name="strLocalFilePath"></param>
        /// <returns></returns>
        public void DownloadFile(string URL, string strLocalFilePath, string pname,FileType tp)
        {
            try
            {
                // An existing local file is skipped entirely, including unpacking and group
                // handling.
                if (!File.Exists(strLocalFilePath))
                {
                    // The original URL is tried first. On failure the host is replaced: online
                    // models and old textures use the InterPicUrl app setting, and normal models
                    // use WebSetting.UrlPartsBaseDownLoad. Group packages are retried with the
                    // same URL.
                    bool isok = NewDownLoadData(URL, strLocalFilePath);
                    if (!isok)
                    {
                        //按type分别存入不同文件夹中，文件夹中都配备一个临时的
                        if (tp == FileType.model_Online_File || tp == FileType.ComposeGroup_TieTu_File)
                        {
                            string intoerupicURL = ConfigurationSettings.AppSettings["InterPicUrl"];
                            URL = ChangeUrlHost(URL, intoerupicURL);
                        }
                        else if (tp == FileType.model_File)
                        {
                            URL = ChangeUrlHost(URL, WebSetting.UrlPartsBaseDownLoad);
                        }
                        isok = NewDownLoadData(URL, strLocalFilePath);
                    }

                    if (isok)
                    {
                        string downname = Path.GetFileNameWithoutExtension(URL);
                        //组件特殊处理《组件文件放置到独立的文件夹》
                        if (tp == FileType.ComposeGroup_File)
                        {
                            // ".cxp" or ".rar" may appear anywhere in the path. A package is
                            // unpacked only if its folder does not exist yet, so an existing
                            // folder is never overwritten.
                            if (strLocalFilePath.Contains(".cxp") || strLocalFilePath.Contains(".rar"))
                            {
                                string exepath = exePath + "\\webbase\\compose\\" + downname + "\\";
                                if (!Directory.Exists(exepath))
                                {
                                    UnrarHelper.UnZipFile(strLocalFilePath, exepath, UnrarHelper.ArchivePassword);
                                }
                            }
                        }
                        else if (tp== FileType.model_Online_File)
                        {
                            if (strLocalFilePath.Contains(".cxp") || strLocalFilePath.Contains(".rar"))
                            {
                                string exepath = exePath + "\\webproduct\\" + downname + "\\";
                                if (!Directory.Exists(exepath))
                                {
                                    UnrarHelper.UnZipFile(strLocalFilePath, exepath, UnrarHelper.ArchivePassword);
                                }
                            }
                        }
                        else if (tp == FileType.model_File)
                        {
                            //打开webbase文件夹中的文件，因为压缩包被解压后，压缩包里面还有压缩包，所以每添加一个压缩包，就新建一个文件夹，保证不报错
                            string exepath = exePath + "\\webbase\\" + downname + "\\";
                            // A normal model package is unpacked into webbase\<name>\. Its files
                            // are renamed to pname plus their extension and copied into
                            // webbase\files. After the group handling below, the temporary folder
                            // is deleted.
                            if (strLocalFilePath.Contains(".cxp"))
                            {
                                UnrarHelper.UnZipFile(strLocalFilePath, exepath, UnrarHelper.ArchivePassword);
                                //重命名--将文件中的文件改为name.后缀名
                                UpdateFilesName(exepath, pname);
                                //复制至files需要的文件
                                CopyFiles(exepath, exePath + "\\webbase\\files\\");
                                var alldllfiles = Directory.GetFiles(exepath);
                                // Only the first .grp found is parsed. Each member's urlpath is
                                // downloaded recursively with the same type into webbase. The
                                // group file is then copied into webbase\files under the first
                                // member's model name; for example, modelfile m12.c3d gives
                                // files\m12.grp.
                                if (alldllfiles.Any(m => m.Contains(".grp")))
                                {
                                    //如果文件中有组，就解析,包里只有一个组文件，因此直接取第一条如果有多个组，就用
                                    string lastgrp = alldllfiles.Where(m => m.Contains(".grp")).First();
                                    group grpmodel = LocalCacheFactoy.FromFile<group>(lastgrp);
                                    if (grpmodel != null && grpmodel.oobjectList != null && grpmodel.oobjectList.Count > 0)
                                    {
                                        foreach (oobject item in grpmodel.oobjectList)
                                        {
                                            string urlfilename = Path.GetFileName(item.urlpath);
                                            string pname1 = Path.GetFileNameWithoutExtension(item.modelfile);
                                            string locapath1 = exePath + "\\webbase\\" + urlfilename;
                                            //下载组必需得文件
                                            DownloadFile(item.urlpath, locapath1, pname1, tp);
                                        }
                                        //复制加载组文件
                                        string PnameLab = Path.GetFileNameWithoutExtension(grpmodel.oobjectList[0].modelfile);
                                        string locaGrp = exePath + "\\webbase\\files\\" + PnameLab + ".grp";
                                        File.Copy(lastgrp, locaGrp, true);
                                    }
                                }
                            }
                            // Runs for every normal model download, whether or not a package was
                            // unpacked.
                            FileHelper.DeleteDir(exepath, true);

                            //如果是图片
                            if (strLocalFilePath.Contains(".jpg"))
                            {
                                // A downloaded image is moved into webbase\files as pname.jpg, and
                                // only when that path stays inside the folder. If the target
                                // already exists, Move throws and the outer catch swallows it.
                                string jpgPath = exePath + "\\webbase\\files\\" + pname + ".jpg";
                                if (IsInsideFolder(jpgPath, exePath + "\\webbase\\files\\"))
                                {
                                    File.Move(strLocalFilePath, jpgPath);
                                }
                            }
                            //如果是grp
                            if (strLocalFilePath.Contains(".grp"))
                            {
                                // A directly downloaded .grp is handled like one from a package.
                                // Recursion stops at members already on disk, because of the
                                // File.Exists check at the top.
                                group grpmodel = LocalCacheFactoy.FromFile<group>(strLocalFilePath);
                                if (grpmodel != null && grpmodel.oobjectList != null && grpmodel.oobjectList.Count > 0)
                                {
                                    foreach (oobject item in grpmodel.oobjectList)
                                    {
                                        string urlfilename = Path.GetFileName(item.urlpath);
                                        string pname1 = Path.GetFileNameWithoutExtension(item.modelfile);
                                        string locapath1 = exePath + "\\webbase\\" + urlfilename;
                                        //下载组必需得文件
                                        DownloadFile(item.urlpath, locapath1, pname1, tp);
                                    }
                                    //复制加载组文件
                                    string PnameLab = Path.GetFileNameWithoutExtension(grpmodel.oobjectList[0].modelfile);
                                    string locaGrp = exePath + "\\webbase\\files\\" + PnameLab + ".grp";
                                    File.Copy(strLocalFilePath, locaGrp, true);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 新使用下载文件方法（新模型库会出现下载失败的）
        /// </summary>
        public bool NewDownLoadData(string URL, string strLocalFilePath)
        {
            bool result = false;
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(URL);
                // 600000 ms, ten minutes, is the limit for getting the response.
                httpWebRequest.Timeout = 600000;
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                long contentLength = httpWebResponse.ContentLength;
                using (Stream responseStream = httpWebResponse.GetResponseStream())
                {
                    // FileMode.Create truncates any existing file. The body is copied in 1024-byte
                    // chunks until Read returns 0. Any exception, such as an error status from
                    // GetResponse, returns false, which triggers the host retry in DownloadFile.
                    using (Stream stream = new FileStream(strLocalFilePath, FileMode.Create))
                    {
                        byte[] buffer = new byte[1024];
                        int bytesRead = responseStream.Read(buffer, 0, buffer.Length);
                        while (bytesRead > 0)
                        {
                            stream.Write(buffer, 0, bytesRead);
                            bytesRead = responseStream.Read(buffer, 0, buffer.Length);
                        }
                    }
                }
                result = true;
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 修改文件名称
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <param name="number">用于修改的文件名称</param>
        public static void UpdateFilesName(string path, string number)
        {
            try
            {
                DirectoryInfo dir = new DirectoryInfo(path);
                foreach (FileInfo VARIABLE in dir.GetFiles())
                {
                    // Files whose names contain one of these extensions are renamed to number plus
                    // their extension; for example, abc.c3d with number P7 becomes P7.c3d. When
                    // the target exists, as with a second .png, that file keeps its name.
                    if (VARIABLE.Name.Contains(".c3d")
                        || VARIABLE.Name.Contains(".sect")
                        || VARIABLE.Name.Contains(".cxm")
                        || VARIABLE.Name.Contains(".png")
                        || VARIABLE.Name.Contains(".grp"))
                    {
                        string ex= Path.GetExtension(VARIABLE.Name);
                        string filepath = path + "\\" + number+ex;
                        if (IsInsideFolder(filepath, path) && !File.Exists(filepath))
                        {
                            VARIABLE.MoveTo(filepath);
                        }
                    }
                }
            }
            catch (Exception r)
            {
                throw r;
            }
        }
        private static bool IsInsideFolder(string filePath, string folder)
        {
            try
            {
                // Both paths are made absolute first, so "..\" segments are resolved. For example,
                // webbase\..\x.jpg is no longer under webbase.
                string full = Path.GetFullPath(filePath);
                string root = Path.GetFullPath(folder);
                // The trailing separator makes C:\web reject C:\webX\f. The comparison ignores
                // case, and any path error counts as outside.
                if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    root += Path.DirectorySeparatorChar;
                }
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 复制文件/目录方法
        /// </summary>
        /// <param name="SourcePath">复制文件的的来源地址路径</param>
        /// <param name="CopyPath">复制文件和目录的地址</param>
        public static void CopyFiles(string SourcePath, string CopyPath)
        {
            try
            {
                //创建目标Copy文件目录
                Directory.CreateDirectory(CopyPath);
                DirectoryInfo dir_F = new DirectoryInfo(SourcePath);
                // Only top-level files are copied, and existing targets are overwritten. The
                // destination folder is created first.
                foreach (FileInfo VARIABLE in dir_F.GetFiles())
                {
                    string fs = "\\" + VARIABLE.Name;
                    File.Copy(SourcePath + fs, CopyPath + fs, true);
                }
            }
            catch (Exception r)
            {
                throw r;
            }
        }

        //下载文件后回调
        public void DownLoadCalBack(string CurXmlString)
        {
            // Counts completions against SumDownCount. It finishes only when the count reaches the
            // total and CurXmlString is not null; a null string leaves the flag and list
            // untouched.
            OnProgressBarLoadModel_Next?.Invoke(1);
            CurrentCount = CurrentCount + 1;
            if (CurrentCount >= SumDownCount)
            {
                if (CurXmlString != null)
                {
                    SetDownLoadState(false);
                    loadDatas.Clear();
                    //打开3D的时候需要判断有没有文件名，再打开
                    if (!string.IsNullOrWhiteSpace(CurXmlString))
                    {
                        m_sence.New_ReLoadAllImg();
                        OpenFile_ShowContext(OptIs2D, CurXmlString);
                    }
                    else
                    {
                        OnDownloadModelByXMLFile_CallBack?.Invoke();
                    }
                }
            }
        }

        /// <summary>
        ///展示实现2D或3D
        /// </summary>
        public void OpenFile_ShowContext(bool is2dor3d, string datastring)
        {
            //展示极项目
            if (is2dor3d)
            {
                // In 2D the scene already holds the read data, so a redraw is enough. In 3D the
                // XML is handed to the 3D panel. GC.Collect then runs in both cases.
                m_sence.draw();
            }
            else
            {
                panel_3D.Open3D(datastring);
            }
            //启动垃圾回收
            GC.Collect();
        }

        /// <summary>
        /// 关闭前提示保存  0保存 1不保存 2取消
        /// </summary>
        public int CloseSaveFile()
        {
            // Return codes: 0 for Yes, 1 for No, 2 for Cancel, and 1 without a prompt when the
            // scene is empty. Saving is left to the caller.
            if (m_sence.New_TestHaveWallOrGround())
            {
                DialogResult result = MessageBox.Show(null, "关闭前，是否保存当前解决方案？", "提示", MessageBoxButtons.YesNoCancel);
                if (result == DialogResult.Yes)
                {
                    return 0;
                }
                else if (result == DialogResult.No)
                {
                    return 1;
                }
                else
                {
                    return 2;
                }
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// 新建方案  0未提示 1保存成功 2保存失败 3取消
        /// </summary>
        public int CreateProgect()
        {
            // State stays 0 when there was no prompt or No was chosen. For example, Yes with a
            // successful save gives 1 and the scene is reset, while a failed save (2) or Cancel
            // (3) keeps the old scene.
            int state = 0;
            if (m_sence.New_TestHaveWallOrGround())
            {
                DialogResult result = MessageBox.Show(null, "是否保存当前解决方案？", "提示", MessageBoxButtons.YesNoCancel);
                if (result == DialogResult.Yes)
                {
                    if (New_SaveFile())
                    {
                        state = 1;
                    }
                    else
                    {
                        state = 2;
                    }
                }
                else if (result == DialogResult.Cancel)
                {
                    state = 3;
                }
            }

            if (state != 2 && state != 3)
            {
                m_sence.New_CreateObject();
                if (!OptIs2D)
                {
                    panel_3D.ClearScene("");
                    Goto2D();
                }
                else
                {
                    m_sence.draw();
                }
            }
            // IsOpen3D is cleared on every path, including Cancel.
            panel_3D.IsOpen3D = false;
            return state;
        }

        /// <summary>
        /// 直接新建方案，不提示保存
        /// </summary>
        public bool CreateProgect(bool isnew)
        {
            // Resets without a prompt: operation flags, scene, design model 0 and the remembered
            // attributes. A 3D view returns to 2D. Always returns true.
            SetCanOption();
            m_sence.New_CreateObject();
            panel_2D.SetDesignModel(0);
            if (!OptIs2D)
            {
                panel_3D.ClearScene("");
                Goto2D();
            }
            else
            {
                m_sence.draw();
            }
            panel_3D.IsOpen3D = false;
            Clear_RememberDT();
            return true;
        }

        /// <summary>
        /// 判断是2D还是3D模式   2D==0      3D==1
        /// </summary>
        /// <returns></returns>
        public int getDesignMode()
        {
            // Reads the hosted child rather than OptIs2D. The two agree because every switch sets
            // both.
            if (windowsFormsHost.Child == panel3D)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 切换到2D面板
        /// </summary>
        public void Goto2D()
        {
            // Only swaps the panel and flag; unlike Cut2DAnd3D, no data is moved.
            windowsFormsHost.Child = panel2D;
            OptIs2D = true;
        }

        /// <summary>
        /// 将记录的数据写入cxf文件
        /// </summary>
        public void Write_RememberDT_To_CXF(string fileName)
        {
            // Only non-blank values are written, as attributes of /dxdeco/objects in the saved
            // file. A blank value leaves that attribute as the 2D save wrote it.
            if (!string.IsNullOrWhiteSpace(Clode_SaveString))
            {
                ConfigXML.SetXML_Attributes(fileName, "/dxdeco/objects", "CloudDT", Clode_SaveString);
            }
            if (!string.IsNullOrWhiteSpace(SCDD_SaveString))
            {
                ConfigXML.SetXML_Attributes(fileName, "/dxdeco/objects", "SCDD_DT", SCDD_SaveString);
            }
        }

        /// <summary>
        /// 从cxf数据中读取记录的数据
        /// </summary>
        public string Read_RememberDT_By_CXF(string xmldata, string key)
        {
            // Reads the attribute named by key from /dxdeco/objects in the XML text, not from a
            // file.
            return ConfigXML.ReadXML_Attributes(xmldata, "/dxdeco/objects", key);
        }

        /// <summary>
        /// 清空记录的数据
        /// </summary>
        public void Clear_RememberDT()
        {
            // After clearing, the next save writes neither attribute.
            SCDD_SaveString = null;
            Clode_SaveString = null;
        }
    }
}
