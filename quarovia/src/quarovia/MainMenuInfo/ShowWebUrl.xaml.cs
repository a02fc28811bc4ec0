/*
 * Hosts an embedded browser on a product and template portal and turns some of its pages into
 * local file downloads, which go either to the 3D panel as messages or back to the caller as a
 * scene path. Window_Loaded picks the start address from webbase.ini and a client-dependent page
 * and appends UrlParam. Window_Closed records the last page in LastURL and WebTypeId. When a
 * loaded page's address carries the expected query keys, MyIE_LoadCompleted fetches it again and
 * reads FileCode, FileType and UrlPath from the text before the HTML doctype. A worker thread then
 * downloads the file through HttpDownloadFile, skipping the download when an existing copy's MD5
 * matches FileCode. Scene archives are unpacked and their cfd text is rewritten by ReDataGuiXml,
 * which queues missing parts in downClasses; DownLoadFiles fetches those, and OpenTempHouse counts
 * finished attempts until loadCfdFile closes the window with IsDialogResult set.
 */
using JallaNex;
using JallaNex.Helper;
using BRIRIVIK.Helper;
using GarraVia;
using NorvaLin.Helper;
using quarovia.Popup;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using ZdfFlatUI;
using ZdfFlatUI.Behaviors;
using WPF3D.Helper;
using System.Windows.Controls;
using System.Linq;

namespace quarovia.MainMenuInfo {
	/// <summary>
	/// ShowWebUrl.xaml 的交互逻辑
	/// </summary>
	public partial class ShowWebUrl : Window {
		public ShowWebUrl() {
			InitializeComponent();
		}
		/// <summary>
		/// Builds the start address and title. The TempleUrl value is only kept as the address when
		/// IsMark is set but LastURL is empty or MyType is 1, because neither inner branch assigns
		/// in that case and the raw ini value is navigated to.
		/// </summary>
		private void Window_Loaded(object sender, RoutedEventArgs e) {
			string temlate = IniHelper.ReadIniData(WebSetting.exePath + "\\webbase.ini", "WebBase", "TempleUrl", "");
			_BaseUrl = Common_Url_Helper.Get_BaseUrl(temlate);
			if (AppSettingUser.ClientName != "LANDALIA") {
				if (AppSettingUser.ClientName == "ZENRORO") {
					this.Title = "大师岛";
					thisTitile.Text = Title;
					// With IsMark false the window opens index 5 of the page list, which is the
					// My.html path; with IsMark true it reopens LastURL, as recorded by
					// Window_Closed, unless MyType is 1.
					if (!IsMark) {
						temlate = _BaseUrl + AllUrls[5];
					} else if (IsMark && LastURL != "" && MyType != 1) {
						temlate = LastURL;
					}
				} else {
					this.Title = "云产品平台";
					thisTitile.Text = Title;
					if (!IsMark) {
						// Other clients use the absolute address built from the ini PlatformUrl
						// instead of _BaseUrl plus a relative path.
						temlate = WebTypeStringCynenor[5];
					} else if (IsMark && LastURL != "" && MyType != 1) {
						temlate = LastURL;
					}
				}
				// UrlParam always follows a '?', so with UrlParam "u=7" the index 5 page becomes
				// ".../web/My.html?u=7"; new Uri throws for a string that is not an absolute
				// address.
				string url = temlate + "?" + UrlParam;
				MyIE.Source = new Uri(url);
			} else if (AppSettingUser.ClientName == "LANDALIA") {
				//定制模块
				temlate = IniHelper.ReadIniData(WebSetting.exePath + "\\webbase.ini", "WebBase", "CabUrl", "");
				MyIE.Source = new Uri(temlate + "?" + UrlParam);
				this.Title = "定制模块";
				thisTitile.Text = Title;
			}
			// The checkTaoYang state is later passed to loadCfdFile and used by the multi-room
			// sample rule, so hiding it in 2D mode leaves it at its default value.
			if(OptIs2D)
			{
				this.checkTaoYang.Visibility = Visibility.Collapsed;
			}
			
		}

		/// <summary>
		/// Runs only when IsMark is set. The six checks are independent, so a later match
		/// overwrites an earlier one; if none match, WebTypeId keeps its previous value, which
		/// starts at 1. The numbers 0 to 5 follow the index order of the page arrays.
		/// </summary>
		private void Window_Closed(object sender, EventArgs e) {
			if (!IsMark) {
				return;
			}

			string strUrl = MyIE.Source.ToString();
			if (strUrl.Contains("web/index.html#")) {
				WebTypeId = 0;
			}

			if (strUrl.Contains("web/software.html#")) {
				WebTypeId = 1;
			}

			if (strUrl.Contains("web/page/NewProductd.html")) {
				WebTypeId = 2;
			}

			if (strUrl.Contains("web/page/StandSpace.html")) {
				WebTypeId = 3;
			}

			if (strUrl.Contains("web/TemplateRoom.html")) {
				WebTypeId = 4;
			}

			if (strUrl.Contains("web/My.html")) {
				WebTypeId = 5;
			}

			// The full address, including any query string, is kept, so Window_Loaded reopens
			// exactly this page when LastURL is set before loading.
			LastURL = strUrl;
		}

		/// <summary>
		/// Copied from checkTaoYang when a page triggers a download and again in loadCfdFile.
		/// </summary>
		public bool IsCheck { get; set; }
		/// <summary>
		/// Receives either the cfd path from loadCfdFile or the first cxf file path found in an
		/// unpacked scene, depending on TempType.
		/// </summary>
		public string CfdPathUrl { get; set; }//打开的文件名
		/// <summary>
		/// Query string appended after '?' to every start address in Window_Loaded.
		/// </summary>
		public string UrlParam { get; set; }
		/// <summary>
		/// A value of 1 makes Window_Loaded ignore LastURL.
		/// </summary>
		public int MyType { get; set; }
		public bool visPanel2d = true;
		/// <summary>
		/// Set to true just before closing when a scene file is ready for the caller.
		/// </summary>
		public bool IsDialogResult = false;
		/// <summary>
		/// Besides hiding the check box, the owner's own OptIs2D flag stops DropDownUrl from
		/// forwarding files.
		/// </summary>
		public bool OptIs2D = false;//判断是否是后台程序
		private string Xmlfile;
		/// <summary>
		/// True while a MyIE_LoadCompleted worker is running; a second type 3 request is refused
		/// while it is set, and the cancel button clears it.
		/// </summary>
		public bool IsDownFile;

		/// <summary>
		/// Same index order as the WebTypeId values assigned in Window_Closed.
		/// </summary>
		public string[] WebTypeString = new string[]{
			"http://portal.example:91/web/index.html#",
			"http://portal.example:91/web/software.html#",
			"http://portal.example:91/web/page/NewProductd.html",
			"http://portal.example:91/web/page/StandSpace.html",
			"http://portal.example:91/web/TemplateRoom.html",
			"http://portal.example:91/web/My.html"};

		//云产品平台地址：webbase.ini [WebBase] PlatformUrl
		static string PlatformUrl = IniHelper.ReadIniData(WebSetting.exePath + "\\webbase.ini", "WebBase", "PlatformUrl", "http://203.0.113.10");
		/// <summary>
		/// Built from the static PlatformUrl, which is read from the ini once when the class is
		/// first used, so an ini change only takes effect after a restart.
		/// </summary>
		public string[] WebTypeStringCynenor = new string[]{
			PlatformUrl + "/web/index.html#",
			PlatformUrl + "/web/software.html#",
			PlatformUrl + "/web/page/NewProductd.html",
			PlatformUrl + "/web/page/StandSpace.html",
			PlatformUrl + "/web/TemplateRoom.html",
			PlatformUrl + "/web/My.html"};

		/// <summary>
		/// Relative paths in the same index order, combined with _BaseUrl in Window_Loaded.
		/// </summary>
		public string[] AllUrls = new string[]{
			"/web/index.html#",
			"/web/software.html#",
			"/web/page/NewProductd.html",
			"/web/page/StandSpace.html",
			"/web/TemplateRoom.html",
			"/web/My.html"};



		public string _BaseUrl = "";
		/// <summary>
		/// When true, the window reopens the last page on load and records the final page on close.
		/// </summary>
		public bool IsMark = true;
		public int WebTypeId = 1;
		public string LastURL = "";
		/// <summary>
		/// Starts as an empty, unstarted thread, so the cancel button always has a thread object to
		/// abort; each download replaces it.
		/// </summary>
		private Thread th = new Thread(() => { });
		/// <summary>
		/// Handles a dropped portal link much like MyIE_LoadCompleted, but only for types 1, 2 and
		/// 5; type 3 scenes are refused with a warning. The doctype must appear after at least one
		/// character, because IndexOf must be greater than zero.
		/// </summary>
		public void DropDownUrl(string url) {
			string b = WebHelper.HttpGet(url);
			// The whole response is lowercased, so the keys are read in lower case and the
			// UrlPath, file name and FileCode values are used lowercased as well.
			b = b.ToLower();
			if (b.IndexOf("<!doctype html>") > 0) {
				int a = b.IndexOf("<!doctype html>");
				int strLength = b.Count();
				b = b.Substring(0, a);
				string strFileCode = GetLineHelper.GetLineVar(b, "filecode");
				string strFileType = GetLineHelper.GetLineVar(b, "filetype");
				string strUrlPath = GetLineHelper.GetLineVar(b, "urlpath");
				bool check = checkTaoYang.IsChecked == true ? true : false;
				string DownloadDir = "";
				// Any type other than 1, 2, 3 or 5 leaves DownloadDir empty, so xmlfile becomes a
				// path beginning with a backslash.
				if (strFileType == "3") {
					CXMessageBox popup = new CXMessageBox(BoxType.Warrning, "样板房不允许拖拽!");
					popup.ShowDialog();
					return;
				} else if (strFileType == "5") {
					DownloadDir = WebSetting.exePath + "\\webbase\\compose\\";
				} else if (strFileType == "2" || strFileType == "1") {
					DownloadDir = WebSetting.exePath + "\\webbase\\";
				}

				string strFileNameExtension = Path.GetFileName(strUrlPath);//下载文件名加后缀
				string strFileNameWithout = Path.GetFileNameWithoutExtension(strUrlPath);//不加后缀
				// DownloadDir already ends with a backslash, so the path holds a doubled
				// separator, which Windows path handling accepts.
				string xmlfile = DownloadDir + "\\" + strFileNameExtension;
				string strExtension = Path.GetExtension(strUrlPath);
				Xmlfile = xmlfile;
				th = new Thread(delegate() {
					bool IsDownLoad = true;
                    // A stale copy is deleted, because HttpDownloadFile returns without
                    // downloading whenever the target file already exists.
                    if (File.Exists(xmlfile))
                    {
                        if (FileHelper.GetMD5HashFromFile(xmlfile) == strFileCode)
                        {
                            IsDownLoad = false;
                        }
                        else
                        {
                            IsDownLoad = true;
                            File.Delete(xmlfile);
                        }
                    }

                    if (IsDownLoad)
                        HttpDownloadFile(new DownClass() { strUrlPath = strUrlPath, localCxp = xmlfile, partsName = "", success = false });
					MainWindow dow = null;
					// Owner is a UI-thread property, so it is read through a blocking Invoke from
					// this worker thread.
					Dispatcher.Invoke(new Action(delegate {
						dow = Owner as MainWindow;
					}));
					// In 2D mode the file is still downloaded but is not forwarded.
					if (dow.Scence_Set.OptIs2D) {
						return;
					}
					string file = xmlfile;
					if (!File.Exists(file)) {
						ZMessageBox.Show("打开出错！", EnumPromptType.Error);
						return;
					}
					// The first line of the XML decides the message: ComposeList sends code 5261
					// and ComposeGroup sends 5260; any other first line sends nothing.
					if (strFileType == "2" || strFileType == "1") {
						string strLine0 = File.ReadLines(xmlfile).FirstOrDefault();
						if (strLine0.Contains("ComposeList")) {
							Panel_3D.SendCopydata(5261, "XmlFile=" + xmlfile + "&UrlPath=" + strUrlPath);
							return;
						} else if (strLine0.Contains("ComposeGroup")) {
							Panel_3D.SendCopydata(5260, "XmlFile=" + xmlfile + "&UrlPath=" + strUrlPath);
							return;
						}
					} else if (strFileType == "5") {
						// Type 5 archives are unpacked into a folder named after the file, and a
						// message is sent only when exactly one XML file is found there.
						if (strExtension.Contains("cxp") || strExtension.Contains("rar")) {
							UnrarHelper.UnZipFile(file, DownloadDir + strFileNameWithout, UnrarHelper.ArchivePassword);
						}
						DirectoryInfo dir = new DirectoryInfo(DownloadDir + strFileNameWithout);
						FileInfo[] files = dir.GetFiles("*.xml");
						if (files.Count() == 1) {
							string strLine0 = File.ReadLines(files[0].FullName).FirstOrDefault();
							if (strLine0.Contains("ComposeList")) {
								Panel_3D.SendCopydata(5261, "XmlFile=" + files[0].FullName + "&UrlPath=" + strUrlPath);
								return;
							} else if (strLine0.Contains("ComposeGroup")) {
								Panel_3D.SendCopydata(5260, "XmlFile=" + files[0].FullName + "&UrlPath=" + strUrlPath);
								return;
							}
						}
					}
				});
				th.Start();
			}
		}

		/// <summary>
		/// With nothing queued it goes straight to OpenTempHouse, where CurrentCount 1 ≥ 0 opens
		/// the scene. Otherwise each queued part runs HttpDownloadFile asynchronously on its own
		/// thread, and the completion callback calls OpenTempHouse once per part.
		/// </summary>
		public void DownLoadFiles(string strPath, bool check) {
			if (downClasses.Count == 0) {
				OpenTempHouse(strPath, check);
				return;
			}
			Dispatcher.BeginInvoke(new Action(() =>
			{
				// Dispatched because this method also runs on worker threads, from the retry
				// button and the download worker.
				panelDownList.Children.Clear();
			}));

			foreach (var item in downClasses) {
				System.Windows.Forms.Application.DoEvents();
				// On a retry, any earlier thread still attached to the item is aborted before a
				// new one is started.
				if (item.DownThread != null) {
					item.DownThread.Abort();
				}
				item.DownThread = new Thread(() =>
				{
					new Action<DownClass>(HttpDownloadFile).BeginInvoke(item, x =>
					{
						OpenTempHouse(strPath, check);
					}, null);
				});
				item.DownThread.Start();
			}
		}

		/// <summary>
		/// 转换下载格式，并进行文件整合
		/// </summary>
		/// <param name="cfdText"></param>
		/// <param name="CurrentFilePath"></param>
		/// <returns></returns>
		string ReDataGuiXml(string cfdText, string CurrentFilePath) {
			try {
				string strData = "";
				string[] arrFile = cfdText.Split('!');
				for (int i = 0; i < arrFile.Count(); i++) {
					string entry = arrFile[i];
					//如果是地面，解析地面材料图片
					if (entry.Contains("地面")) {
						string strFilePath = CurrentFilePath.Replace(".cfd", "");
						string strNumber = GetLineHelper.GetLineVar(GetLineHelper.GetLineVar(entry, "info1").Replace(",", "&"), "PartsNumber");
                        if (strNumber != "" && IsPlainFileName(strNumber))
                        {
                            string strImgPath = strFilePath + "\\" + strNumber + ".jpg";
                            string FileTempUrl = WebSetting.exePath + "\\webbase\\files\\";
                            if (!File.Exists(FileTempUrl + strNumber + ".jpg") && File.Exists(strImgPath))
                            {
                                try
                                {
                                    File.Copy(strImgPath, FileTempUrl + strNumber + ".jpg", true);
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
					}

					// Falls back to a key numbered one below the entry index, so for i = 2 it
					// reads "XmlFile1", and for i = 0 it reads "XmlFile-1".
					string strGui = GetLineHelper.GetLineVar(entry, "XmlFile");
					if (strGui == "") {
						strGui = GetLineHelper.GetLineVar(entry, "XmlFile" + (i - 1).ToString());
					}
					if (strGui != "" && CurrentFilePath != "") {

						// The reference is replaced only when SearchGuiXml finds the file in the
						// folder named after the cfd.
						string guiXmlPath = SearchGuiXml(strGui, CurrentFilePath);
						if (guiXmlPath != "") {
							entry = entry.Replace(strGui, guiXmlPath);
						}
					}
					strData += entry + "!";

					// Read from the original entry, not the rewritten one, first as "info" plus (i
					// - 1), then as plain "info".
					string strInfo = GetLineHelper.GetLineVar(arrFile[i], "info" + (i - 1).ToString());
					if (strInfo == "") {
						strInfo = GetLineHelper.GetLineVar(arrFile[i], "info");
					}
					string strUrlPath = "";
					string strPartsNumber = "";
                    if (strInfo != "")
                    {
                        // The info value holds its fields separated by commas, and turning them
                        // into '&' lets the same GetLineVar call read them.
                        strInfo = strInfo.Replace(',', '&');
                        strUrlPath = GetLineHelper.GetLineVar(strInfo, "UrlPath");
                        strPartsNumber = GetLineHelper.GetLineVar(strInfo, "PartsNumber");
                    }
                    if (strUrlPath != "")
                    {
                        string strFileName = Path.GetFileName(strUrlPath);
                        string localCxp = WebSetting.exePath + "\\webbase\\" + strFileName;
                        // A part is queued only if its file is not already in webbase and its URL
                        // is not already queued, so duplicates across entries are fetched once.
                        if (!File.Exists(localCxp) && downClasses.Where(x => x.strUrlPath == strUrlPath).Count() == 0)
                        {
                            downClasses.Add(new DownClass()
                            {
                                strUrlPath = strUrlPath,
                                localCxp = localCxp,
                                partsName = strPartsNumber
                            });
                        }
                    }
				}
				return strData;
			} catch (Exception ex) {
                System.Windows.MessageBox.Show(ex.StackTrace.ToString());
				return "";
			}

		}

		/// <summary>
		/// Rejects empty names, names containing any invalid file-name character (path separators
		/// included) and the names "." and "..", so a part number cannot add directory levels to a
		/// built path.
		/// </summary>
		private static bool IsPlainFileName(string name) {
			return !string.IsNullOrEmpty(name)
				&& name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
				&& name != "." && name != "..";
		}

		/// <summary>
		/// 更新下载下来的文件名称
		/// </summary>
		/// <param name="path"></param>
		/// <param name="number"></param>
		public static void UpdateFilesName(string path, string number) {
			try {
				if (!Directory.Exists(path))
					return;
				DirectoryInfo dir = new DirectoryInfo(path);
				FileInfo[] fileinfo = dir.GetFiles();
                foreach (FileInfo file in fileinfo)
                {
                    if (file.Name.Contains(".c3d") || file.Name.Contains(".sect") || file.Name.Contains(".cxm")
                        || file.Name.Contains(".png") || file.Name.Contains(".grp"))
                    {
						string strEx = Path.GetExtension(file.Name);
						string newName = path + "\\" + number + strEx;
						if (!File.Exists(newName)) {
							file.MoveTo(newName);
						}

					}
				}

			} catch (Exception e) {
				System.Windows.MessageBox.Show(e.StackTrace.ToString());
			}

		}

		/// <summary>
		/// 拷贝文件
		/// </summary>
		/// <param name="SourcePath"></param>
		/// <param name="CopyPath"></param>
		public static void CopyFiles(string SourcePath, string CopyPath) {
			try {
				if (!Directory.Exists(CopyPath)) {
					Directory.CreateDirectory(CopyPath);
				}
				DirectoryInfo dir = new DirectoryInfo(SourcePath);
				FileInfo[] fileinfo = dir.GetFiles();
				foreach (FileInfo file in fileinfo)
				{
					string strFileName = "\\" + file.Name;
					File.Copy(SourcePath + strFileName, CopyPath + strFileName, true);
				}

			} catch (Exception) {
			}

		}

		/// <summary>
		/// 桌面gui查找
		/// </summary>
		/// <param name="xmlfile"></param>
		/// <param name="CurrentFilePath"></param>
		/// <returns></returns>
		private string SearchGuiXml(string xmlfile, string CurrentFilePath) {
			try {
				if (!File.Exists(CurrentFilePath))
					return "";
				string xmlName = Path.GetFileName(xmlfile);
				string path = Path.GetDirectoryName(CurrentFilePath);
				string fileName = Path.GetFileNameWithoutExtension(CurrentFilePath);
				if (CurrentFilePath != "") {
					string withPath = path + "\\" + fileName + "\\" + xmlName;
					if (File.Exists(withPath)) {
						return withPath;
					}
				}
				return "";
			} catch (Exception ex) {
                System.Windows.MessageBox.Show(ex.StackTrace.ToString());
				return "";
			}

		}

		//窗体移动
		private void Window_MouseDown(object sender, MouseButtonEventArgs e) {
			// DragMove is only valid while the left button is down.
			if (e.LeftButton == MouseButtonState.Pressed)
				this.DragMove();
		}

		//关闭窗体
		private void Button_Click(object sender, RoutedEventArgs e) {
			this.Close();
		}

		//实现窗体最大化与还原
		private void BtnMaximize_Click(object sender, RoutedEventArgs e) {
			if (this.Height == 800 && this.Width == 1400) {
				this.WindowState = WindowState.Normal;
				this.Left = 0;
				this.Top = 0;
				Rect rect = SystemParameters.WorkArea;
				this.Width = rect.Width;
				this.Height = rect.Height;
			} else {
				this.Height = 800;
				this.Width = 1400;
				Rect rect = SystemParameters.WorkArea;
				this.Top = rect.Height / 2 - 800 / 2;
				this.Left = rect.Width / 2 - 1400 / 2;
			}
		}

		private void Window_SizeChanged(object sender, SizeChangedEventArgs e) {

		}
		//根据需求下载文件
		public int TempType;
		/// <summary>
		/// Only addresses containing all three expected substrings are treated as download links.
		/// The page is fetched a second time with WebClient and decoded with the system default
		/// code page. A response without "&lt;!DOCTYPE html" makes Substring throw, which ends in
		/// the stack-trace box below.
		/// </summary>
		private void MyIE_LoadCompleted(object sender, System.Windows.Navigation.NavigationEventArgs e) {
			try {
				WebBrowser web = sender as WebBrowser;
				string strUrl = web.Source.ToString();
				if (AppSettingUser.ClientName != "LANDALIA") {
					if (!strUrl.Contains("code") || !strUrl.Contains("url") || !strUrl.Contains("type")) {
						return;
					}
				} else if (AppSettingUser.ClientName == "LANDALIA") {
					if (!strUrl.Contains("type") || !strUrl.Contains("page") || !strUrl.Contains("id")) {
						return;
					}
				}
				byte[] data = new WebClient() { Credentials = CredentialCache.DefaultCredentials }.DownloadData(strUrl);
				string tem = Encoding.Default.GetString(data);


				int downMessage = tem.IndexOf("<!DOCTYPE html");
				string data0 = "";
				data0 = tem.Substring(0, downMessage);
				data0 = data0.Trim();
				string strFileCode = GetLineHelper.GetLineVar(data0, "FileCode");
				string strFileType = GetLineHelper.GetLineVar(data0, "FileType");
				string strUrlPath = GetLineHelper.GetLineVar(data0, "UrlPath");
				bool check = checkTaoYang.IsChecked == true ? true : false;
				this.IsCheck = check;
				string DownloadDir = "";
				// Type 3 scenes are refused while another download is running, and the browser
				// steps back to the list page. The multi-room rule rejects Sample value "2" only
				// when the check box is ticked.
				if (strFileType == "3") {
					if (IsDownFile) {
						web.GoBack();
						StyleHelper.ShowMessageBox_Error("正在打开中，请等待下载完毕");
						return;
					}
					DownloadDir = WebSetting.exePath + "\\webbase\\temple\\";
					if (GetLineHelper.GetLineVar(data0, "Sample") == "2" & check ) {
						//多房间支持
						CXMessageBox popup = new CXMessageBox(BoxType.Warrning, "多房间样板房不允许智能套样!");
						popup.ShowDialog();
						web.GoBack();
						return;
					}
				} else if (strFileType == "5") {//加盟商模板文件
					DownloadDir = WebSetting.exePath + "\\webbase\\compose\\";
				} else if (strFileType == "2" || strFileType == "1") {//组合模块
					DownloadDir = WebSetting.exePath + "\\webbase\\";
				} else if (strFileType == "4") {//定制模块类型
					// Type 4 files go to the temp folder and are handled by the custom-module
					// branch below.
					DownloadDir = WebSetting.exePath + "\\temp\\";
				}

				string strFileNameExtension = Path.GetFileName(strUrlPath);//下载文件名加后缀
				string strFileNameWithout = Path.GetFileNameWithoutExtension(strUrlPath);//不加后缀
				string xmlfile = DownloadDir + "\\" + strFileNameExtension;
				string strExtension = Path.GetExtension(strUrlPath);
				Xmlfile = xmlfile;
				// The download, unpacking and forwarding run on this thread, while the UI thread
				// returns the browser to the previous page.
				th = new Thread(delegate()
				{
                    bool IsDownLoad = true;
                    IsDownFile = true;
                    if (File.Exists(xmlfile))
                    {
                        if (FileHelper.GetMD5HashFromFile(xmlfile) == strFileCode)
                        {
                            IsDownLoad = false;
                        }
                        else
                        {
                            IsDownLoad = true;
                            try
                            {
                                File.Delete(xmlfile);
                                // The unpacked folder is removed together with the archive, so old
                                // contents are not reused. A failure here is reported as a
                                // download already in progress.
                                Directory.Delete(Path.GetDirectoryName(xmlfile) + "\\" + Path.GetFileNameWithoutExtension(xmlfile), true);
                            }
                            catch (Exception)
                            {
                                this.Dispatcher.Invoke(() =>
                                {
                                    StyleHelper.ShowMessageBox_Error("正在下载，请勿重复点击");
                                });
                                return;

                            }
                        }
                    }
					if (IsDownLoad)
                        HttpDownloadFile(new DownClass() { strUrlPath = strUrlPath, localCxp = xmlfile, partsName = "", success = false });
					string file = xmlfile;
					if (!File.Exists(file)) {
						this.Dispatcher.Invoke(() =>
						{
							StyleHelper.ShowMessageBox_Error("打开出错");
						});
						IsDownFile = false;
						return;
					}

					if (strFileType == "2" || strFileType == "1") {
						string strLine0 = File.ReadLines(xmlfile).FirstOrDefault();
						if (strLine0.Contains("ComposeList")) {
							Panel_3D.SendCopydata(5261, "XmlFile=" + xmlfile + "&UrlPath=" + strUrlPath);
						}else if (strLine0.Contains("ComposeGroup")) {
							Panel_3D.SendCopydata(5260, "XmlFile=" + xmlfile + "&UrlPath=" + strUrlPath);
						}
						// Closing is dispatched because this code runs on the worker thread.
						Action act = () =>
						{
							this.Close();
						};
						this.Dispatcher.BeginInvoke(act);
					} else if (strFileType == "5") {
						if (strExtension.Contains("cxp") || strExtension.Contains("rar")) {
							UnrarHelper.UnZipFile(file, DownloadDir + strFileNameWithout, UnrarHelper.ArchivePassword);
						}
						DirectoryInfo dir = new DirectoryInfo(DownloadDir + strFileNameWithout);
						FileInfo[] files = dir.GetFiles("*.xml");
						if (files.Count() == 1) {
							string strLine0 = File.ReadLines(files[0].FullName).FirstOrDefault();
							if (strLine0.Contains("ComposeList")) {
								Panel_3D.SendCopydata(5261, "XmlFile=" + files[0].FullName + "&UrlPath=" + strUrlPath);
							} else if (strLine0.Contains("ComposeGroup")) {
								Panel_3D.SendCopydata(5260, "XmlFile=" + files[0].FullName + "&UrlPath=" + strUrlPath);
							}
						}
						Action act = () =>
						{
							this.Close();
						};
						this.Dispatcher.BeginInvoke(act);
					} else if (strFileType == "3") {
						// If the expected cfd (DownloadDir\name\name.cfd) already exists,
						// unpacking and rewriting are skipped and the scene opens directly.
						string strCxpPath = DownloadDir + "\\" + strFileNameWithout + ".cxp";
						string strCfdFileTemp = DownloadDir + "\\" + strFileNameWithout + "\\" + strFileNameWithout + ".cfd";
						if (!File.Exists(strCfdFileTemp)) {
							if (strExtension.Contains("zip")) {
								UnZipFloClass.UnZipFile(file, DownloadDir + "\\" + strFileNameWithout + "\\", UnrarHelper.ArchivePassword);
							} else if (strExtension.Contains("cxp") || strExtension.Contains("rar")) {
								// A failed extraction deletes the archive, so the next click
								// downloads it again.
								bool isUnZip = UnrarHelper.UnZipFile(file, DownloadDir + "\\" + strFileNameWithout + "\\", UnrarHelper.ArchivePassword);
								if (!isUnZip) {
									File.Delete(file);
									System.Windows.MessageBox.Show("场景文件解压失败，请重新下载");
									IsDownFile = false;
									return;

								}
							}

							if (!Directory.Exists(DownloadDir + "\\" + strFileNameWithout + "\\")) {
								System.Windows.MessageBox.Show("场景文件解压失败");
								IsDownFile = false;
								return;
							}
							DirectoryInfo extractDir = new DirectoryInfo(DownloadDir + "\\" + strFileNameWithout + "\\");
							// The first cfd found and its companion folder are renamed to the
							// archive's name. For example, S12.cxp holding room.cfd and folder
							// room becomes S12\S12.cfd and S12\S12, so later opens find the cfd
							// and SearchGuiXml finds the folder.
							FileInfo[] cfdFiles = extractDir.GetFiles("*.cfd");
							if (cfdFiles.Count() > 0) {
								TempType = 0;
								string cfdFile = cfdFiles[0].FullName;
								if (cfdFile != strCfdFileTemp) {
									File.Move(cfdFile, strCfdFileTemp);
								}
								string unpackedFolder = DownloadDir + "\\" + strFileNameWithout + "\\" + Path.GetFileNameWithoutExtension(cfdFile);
								string renamedFolder = DownloadDir + "\\" + strFileNameWithout + "\\" + strFileNameWithout;
								if (Directory.Exists(unpackedFolder) && !Directory.Exists(renamedFolder))
									Directory.Move(unpackedFolder, renamedFolder);

								// Read with the default code page and written back as UTF-8 only
								// when rewriting succeeded.
								string cfdContext = File.ReadAllText(strCfdFileTemp, Encoding.Default);
								//读取temp压缩包内的文件信息内容转换处理后，写入cfd文件
								string strData = ReDataGuiXml(cfdContext, strCfdFileTemp);
								if (strData != "")
									File.WriteAllText(strCfdFileTemp, strData, System.Text.Encoding.UTF8);

								// Kept for the retry button, which reruns DownLoadFiles with this
								// path.
								CfdPath = strCfdFileTemp;
								DownLoadFiles(strCfdFileTemp, check);
								if (strData == "") {
									ZMessageBox.Show("打开出错！", EnumPromptType.Error);
									Action act = () =>
									{
										this.Close();
									};
									this.Dispatcher.Invoke(act);
								}

							}
							// Checked independently of the cfd case, so an archive holding both
							// kinds runs both branches.
							FileInfo[] filescxf = extractDir.GetFiles("*.cxf");
							if (filescxf.Count() > 0) {
								TempType = 1;
								CfdPathUrl = filescxf[0].FullName;
								this.Dispatcher.BeginInvoke(new Action(() =>
								{
									IsDialogResult = true;
									this.Close();
								}));
							}
						} else {
							loadCfdFile(strCfdFileTemp, check);
						}
					} else if (strFileType == "4") {//定制模块
						// Only cxp archives are handled. Files are renamed to the part number, and
						// a code 5005 message describes the part with a fixed PartsPrice of 1200.
						if (strExtension.Contains("cxp")) {
							UnrarHelper.UnZipFile(file, DownloadDir + strFileNameWithout, UnrarHelper.ArchivePassword);
							UpdateFilesName(DownloadDir + strFileNameWithout, strFileNameWithout);
							//发送消息到 定制模块
							string temSie = GetLineHelper.GetLineVar(data0, "PartsSpecs");
							string temName = GetLineHelper.GetLineVar(data0, "PartsName");
							string temStr = "PartsID=" + 0.ToString() + "&PartsNumber=" + strFileNameWithout + "&PartsName=" + temName;
							temStr += "&PartsSpecs=" + temSie + "&PartsPrice=1200";
							temStr += "&SalesName=";
							temStr += "&PMTypeName=&PSTypeName=";
							temStr += "&SubType=0";
							temStr += "&PicPath=";
							string[] strSize = temSie.Split('*');
							string wSize = "1000";
							string lSize = "1000";
							string hSize = "1000";
							string hPos = "0";


							int wNum, lNum;
							// Size is read as "W*L*H", and only the first two values must parse;
							// otherwise all three stay 1000.
							if (strSize.Length >= 3 && int.TryParse(strSize[0], out wNum) && int.TryParse(strSize[1], out lNum)) {
								wSize = strSize[0];
								lSize = strSize[1];
								hSize = strSize[2];
							}

							// Width and length are divided by 20 with integer division, so
							// "2400*600*720" gives width1=120, length1=30 and zheight1=720; the
							// height is passed through as text.
							string strMsg = "name1=" + temName + "&width1=" + (int.Parse(wSize) / 20).ToString();
							strMsg += "&length1=" + (int.Parse(lSize) / 20).ToString();
							strMsg += "&zheight1=" + hSize;
							strMsg += "&zpos1=" + hPos;
							strMsg += "&file1=" + DownloadDir + strFileNameWithout + "\\" + strFileNameWithout + ".c3d";
							// The info fields are joined with commas so they sit inside the single
							// info1 value of the '&'-separated message.
							temStr = temStr.Replace('&', ',');
							strMsg += "&info1=" + temStr;
							Panel_3D.SendCopydata(5005, strMsg);

						}

					}
					// Reached at the end of every branch that did not return early.
					IsDownFile = false;

				});
				th.Start();
				// Runs right after the worker starts, so the browser leaves the download page
				// while the file is still being fetched.
				web.GoBack();

			} catch (Exception ex) {
                System.Windows.MessageBox.Show(ex.StackTrace.ToString());
			}
		}
		/// <summary>
		/// Sets IsOpen first, so later OpenTempHouse calls do not open the scene again, then closes
		/// with IsDialogResult through BeginInvoke, because it may be called from a worker thread.
		/// </summary>
		private void loadCfdFile(string strPath, bool check) {
			this.IsOpen = true;
			this.IsCheck = check;
			CfdPathUrl = strPath;
			if (check) {
				visPanel2d = true;
				System.Windows.Forms.Application.DoEvents();
			} else {
				visPanel2d = true;
				System.Windows.Forms.Application.DoEvents();
			}
			Action act = () =>
			{
				this.IsDialogResult = true;
				this.Close();
			};
			this.Dispatcher.BeginInvoke(act);

		}
		/// <summary>
		/// Counts finished part downloads; the retry button resets it to zero.
		/// </summary>
		int CurrentCount = 0;
		public bool IsOpen = false;//是否打开过
		/// <summary>
		/// Runs once per finished download attempt, successful or not, or once directly when
		/// nothing is queued. With three parts the label shows 1/3, 2/3, 3/3, and the scene opens
		/// at 3 ≥ 3 unless it is already open.
		/// </summary>
		private void OpenTempHouse(string strPath, bool check) {
			CurrentCount++;
			if (downClasses.Count != 0) {
				Action a = () =>
				{
					textDown.Text = CurrentCount.ToString() + "/" + downClasses.Count.ToString();
				};
				this.Dispatcher.BeginInvoke(a);
			}


			if (CurrentCount >= downClasses.Count && !this.IsOpen) {
				loadCfdFile(strPath, check);
			}
		}
		/// <summary>
		/// Parts queued by ReDataGuiXml; the list is kept for the life of the window and filtered
		/// to failed items on retry.
		/// </summary>
		List<DownClass> downClasses = new List<DownClass>();
		/// <summary>
		/// Returns at once when the target file exists, so callers delete stale copies first. A
		/// failed request hides the progress bar and leaves success false. Data is streamed in 1 KB
		/// chunks with progress posted to the UI. For a part "P7" whose URL ends in abc.cxp, the
		/// file is saved as webbase\abc.cxp, unpacked to webbase\P7\, its files are renamed, for
		/// example to P7.c3d, and they are copied flat into webbase\files.
		/// </summary>
		public void HttpDownloadFile(DownClass demo)
        {
            string url = demo.strUrlPath;
            string saveFile = demo.localCxp;
			string partsName = demo.partsName;
			Action act = () =>
			{
				progressBar1.Visibility = Visibility.Visible;
			};
			progressBar1.Dispatcher.BeginInvoke(act);
			string dir = System.IO.Path.GetDirectoryName(saveFile);
			// GetDirectoryName returns null for a root path, in which case nothing is downloaded.
			if (dir == null) return;
			if (!Directory.Exists(dir))
			{
				Directory.CreateDirectory(dir);
			}
			string tempFile = saveFile;
			if (File.Exists(tempFile))
			{
				return;
			}

			HttpWebRequest req;
			HttpWebResponse response;
			try {
				req = WebRequest.Create(url) as HttpWebRequest;
				response = req.GetResponse() as HttpWebResponse;
			} catch (Exception) {
				act = () =>
				{
					progressBar1.Visibility = Visibility.Collapsed;
				};
				progressBar1.Dispatcher.BeginInvoke(act);
				return;
			}
            long totalBytes = response.ContentLength;
			if (progressBar1 != null) {
				Action act1 = () =>
				{
					progressBar1.Maximum = (int)totalBytes;
					progressBar1.Visibility = Visibility.Visible;
				};
				progressBar1.Dispatcher.BeginInvoke(act1);
			}
			using (Stream st0 = response.GetResponseStream())
			using (Stream st1 = new FileStream(tempFile, FileMode.Create)) {
				try {
					long totalDownloadedByte = 0;
					byte[] by = new byte[1024];
					int osize = st0.Read(by, 0, by.Length);
					while (osize > 0) {
						System.Windows.Forms.Application.DoEvents();
						totalDownloadedByte = osize + totalDownloadedByte;
						st1.Write(by, 0, osize);
						osize = st0.Read(by, 0, by.Length);
						if (progressBar1 != null) {
							Action progresAct = () =>
							{
								progressBar1.Value = (int)totalDownloadedByte;
							};
							progressBar1.Dispatcher.BeginInvoke(progresAct);
						}
					}

					st1.Close();
					st0.Close();
                    if (response != null) response.Close();
                    if (req != null) req.Abort();
					// Success is set before the renaming steps, so an error during extraction does
					// not delete the downloaded file.
					demo.success = true;
					//更改文件名
					if (partsName != "" && IsPlainFileName(partsName)) {
						if (tempFile.ToLower().Contains(".cxp")) {
							string namePath = WebSetting.exePath + "\\webbase\\" + partsName + "\\";
							UnrarHelper.UnZipFile(tempFile, namePath, UnrarHelper.ArchivePassword);
							UpdateFilesName(namePath, partsName);
							CopyFiles(namePath, WebSetting.exePath + "\\webbase\\files\\");
						} else if (tempFile.ToLower().Contains(".jpg") && File.Exists(tempFile) && !File.Exists(WebSetting.exePath + "\\webbase\\files\\" + partsName + ".jpg")) {
							File.Move(tempFile, WebSetting.exePath + "\\webbase\\files\\" + partsName + ".jpg");
						}
					}
				} catch (Exception) {
					st1.Close();
					// A partial file is removed only when the transfer itself did not finish.
					if (!demo.success && File.Exists(tempFile))
						File.Delete(tempFile);
                }finally
                {
					st1.Close();
					st0.Close();
					response.Dispose();
					response.Close();
					act = () =>
					{
						progressBar1.Visibility = Visibility.Collapsed;
					};
					progressBar1.Dispatcher.BeginInvoke(act);
				}

			}
		}

		/// <summary>
		/// GoBack throws when there is no history, and that error is ignored here.
		/// </summary>
		private void Button_Click_1(object sender, RoutedEventArgs e) {
			try {
				MyIE.GoBack();
			} catch (Exception) {
			}
		}

		private void Button_Click_2(object sender, RoutedEventArgs e) {
			this.Close();
		}
		string CfdPath = "";
		private void CheckBox_Click(object sender, RoutedEventArgs e) {
		}

		/// <summary>
		/// Retry keeps only unsuccessful parts, resets the counter and reruns the downloads off the
		/// UI thread. If every part had succeeded, the list is empty and the scene opens directly
		/// unless it is already open.
		/// </summary>
		private void Button_Click_3(object sender, RoutedEventArgs e) {
			if (downClasses.Count == 0)
				return;
			downClasses = downClasses.Where(x => x.success == false).ToList();

			bool check = checkTaoYang.IsChecked == true ? true : false;
            CurrentCount = 0;
			Thread th = new Thread(() =>
			{
				DownLoadFiles(CfdPath, check);
			});
			th.Start();
		}

		private void Button_Click_4(object sender, RoutedEventArgs e) {
			// The browser is disabled while the mask layer is shown; btnClose_Click reverses both.
			MyIE.IsEnabled = false;
			maskLayer.SetValue(MaskLayerBehavior.IsOpenProperty, true);
		}

		private void btnClose_Click(object sender, RoutedEventArgs e) {
			MyIE.IsEnabled = true;
			maskLayer.SetValue(MaskLayerBehavior.IsOpenProperty, false);
		}

		/// <summary>
		/// Cancelling acts only for single-file downloads (no queued parts): it aborts the current
		/// worker and clears IsDownFile, and any error is ignored.
		/// </summary>
		private void Button_Click_5(object sender, RoutedEventArgs e) {
			try {
                if (downClasses.Count == 0)
                {
                    if (th != null)
                        th.Abort();


                    Action a = () =>
                    {
                        IsDownFile = false;
                        progressBar1.Visibility = Visibility.Hidden;
                    };
                    progressBar1.Dispatcher.BeginInvoke(a);
                }
			} catch (Exception) {

			}

		}

		private void MyIE_MouseDown(object sender, MouseButtonEventArgs e) {
			// Starts a copy drag operation whose data is an empty string.
			System.Windows.DragDrop.DoDragDrop(null, "", System.Windows.DragDropEffects.Copy);
		}

		private void Button_Click_6(object sender, RoutedEventArgs e) {

			this.WindowState = WindowState.Minimized;
		}
	}
}
