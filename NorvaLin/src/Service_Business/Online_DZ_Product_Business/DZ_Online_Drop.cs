/*
 * Prepares design-product XML for the 3D model side and makes sure the files it refers to are on
 * disk under WebSetting.exePath. SendInterProduct(DZ_Products) fetches download data, picks a
 * command id from NodeType, and builds the command text from DomContent or from the XML inside a
 * cached, unpacked cxp package. It stamps Photo, LinkCode, GoodsID or UrlPath on the root,
 * downloads the images and packages that XMLBianLiJpg and XMLBianLiCxp find in the text, and
 * fetches parts listed under AddModels through Get_NeedDownInfo. The string overload does the same
 * for one web path and returns an XmlFile/UrlPath string. Files already on disk are reused rather
 * than fetched again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LorriVo;
using System.IO;
using BRIRIVIK;
using System.Xml;
using LorroTor;
using JallaNex.Helper;
using System.Windows.Forms;
using NorvaLin.Helper;
using BRIRIVIK.Helper;
using System.Xml.Linq;
using System.Configuration;


namespace NorvaLin.Service_Business.Online_DZ_Product_Business
{
    public class DZ_Online_Drop
    {
        /// <summary>
        /// Returns the command with CommandId and CommandInfo set, or null when no download data
        /// comes back or a cxp package is neither local nor cached.
        /// </summary>
        public CommandTo3DModel SendInterProduct(DZ_Products DZ_Product)
        {
            CommandTo3DModel command3D = new CommandTo3DModel();
            DZ_Products product = RightMenuServices.N_GetTheDownloadData(DZ_Product);
            if (product == null)
            {
                return null;
            }
            // Only fills the command number when the caller left it empty or "0"; an unknown
            // NodeType sets it to "0", and a non-numeric value makes int.Parse throw.
            if (DZ_Product.CmdNumber == null || DZ_Product.CmdNumber == "" || DZ_Product.CmdNumber == "0")
            {
                if (product.NodeType != null && product.NodeType != "")
                {
                    if (product.NodeType == "ComposeList")
                    {
                        DZ_Product.CmdNumber = "5333";
                    }
                    else if (product.NodeType == "ComposeGroup")
                    {
                        DZ_Product.CmdNumber = "5317";
                    }
                    else if (product.NodeType == "ManyGroup")
                    {
                        DZ_Product.CmdNumber = "5359";
                    }
                    else if (product.NodeType == "SingleGroup")
                    {
                       DZ_Product.CmdNumber = "5325";
                    }
                    else
                    {
                        DZ_Product.CmdNumber = "0";
                    }
                }
                else
                {
                    DZ_Product.CmdNumber = "0";
                }
            }
            command3D.CommandId = int.Parse(DZ_Product.CmdNumber);

            // The extension checks use Contains and are case-sensitive, so ".xml" and ".cxp" each
            // select a branch but ".XML" selects neither.
            string type = Path.GetExtension(product.FilePath);
            if (type.Contains("xml"))
            {
                command3D.CommandInfo = product.DomContent;
                // The photo path prefers "<Id>m.jpg" and falls back to "<Id>.jpg"; the fallback is
                // stamped even when that file does not exist either.
                string photoPath = WebSetting.exePath + @"\webproduct\photo\" + product.Id + "m.jpg";
                if (!File.Exists(photoPath))
                {
                    photoPath = WebSetting.exePath + @"\webproduct\photo\" + product.Id + ".jpg";
                }
                XmlDocument doc = new XmlDocument();
                doc.Load(new StringReader(product.DomContent));
                XmlElement element = doc.DocumentElement;
                element.SetAttribute("Photo", photoPath);
                if (!string.IsNullOrWhiteSpace(DZ_Product.Code))
                {
                    element.SetAttribute("LinkCode", DZ_Product.Code);
                }

                // GoodsID carries the caller's Id only when Status is false.
                if (!DZ_Product.Status)
                {
                    element.SetAttribute("GoodsID", DZ_Product.Id);
                }

                // The edited document is serialized again into CommandInfo, replacing the raw
                // DomContent set above.
                StringWriter sw = new StringWriter();
                XmlTextWriter xw = new XmlTextWriter(sw);
                doc.WriteTo(xw);
                command3D.CommandInfo = sw.ToString();
            }
            else if (type.Contains("cxp"))
            {
                // The package is expected at webproduct\<pno>.cxp; when it is missing it is copied
                // from the download cache, and this overload returns null rather than downloading.
                string pno = Path.GetFileNameWithoutExtension(product.FilePath);
                string newPath = WebSetting.exePath + @"\webproduct\" + pno + ".cxp";
                if (!File.Exists(newPath))
                {
                    if (!FinCacheCxbFile(pno, newPath))
                    {
                        return null;
                    }
                }
                if (File.Exists(newPath))
                {
                    // An existing unpack folder is reused as it is, so each package is unpacked
                    // only the first time.
                    if (!Directory.Exists(WebSetting.exePath + @"\webproduct\" + pno))
                    {
                        UnrarHelper.UnZipFile(newPath, WebSetting.exePath + @"\webproduct\" + pno, UnrarHelper.ArchivePassword);
                    }
                    DirectoryInfo dir = new DirectoryInfo(WebSetting.exePath + @"\webproduct\" + pno);
                    // First throws when the folder has no file whose name contains ".xml".
                    FileInfo file = dir.GetFiles().First<FileInfo>(m => m.Name.Contains(".xml"));

                    string photoPath = WebSetting.exePath + @"\webproduct\photo\" + product.Id + "m.jpg";
                    if (!File.Exists(photoPath))
                    {
                        photoPath = WebSetting.exePath + @"\webproduct\photo\" + product.Id + ".jpg";
                    }

                    string fileName = Path.GetFileNameWithoutExtension(file.FullName);
                    string path = file.FullName;
                    XmlDocument doc = new XmlDocument();
                    doc.Load(path);
                    XmlElement element = doc.DocumentElement;
                    element.SetAttribute("UrlPath", product.FilePath);
                    element.SetAttribute("Photo", photoPath);
                    if (!string.IsNullOrEmpty(DZ_Product.Code))
                    {
                        element.SetAttribute("LinkCode", DZ_Product.Code);
                    }
                    // The stamped attributes are saved into the unpacked XML file itself, so later
                    // reads of that file see them; the file is then reloaded and serialized with
                    // indentation.
                    doc.Save(path);

                    doc = new XmlDocument();
                    doc.Load(path);
                    string content = ConvertXmlToString(doc);


                    command3D.CommandInfo = content;
                }
                else
                {
                    MessageBox.Show("下载失败");
                    return null;
                }
            }

            // InterPicUrl from the application config replaces the scheme and host of every
            // referenced URL below.
            string interPicUrl = System.Configuration.ConfigurationSettings.AppSettings["InterPicUrl"];

            //实例化XML
            XmlDocument document = new XmlDocument();
            document.LoadXml(command3D.CommandInfo);
            XmlElement xmlEle = document.DocumentElement;

            Dictionary<string, string> url_jpgs = new Dictionary<string, string>();
            XmlNodeList xmlNodeList = xmlEle.ChildNodes;
            // Scanning starts at the root's children, so the UrlPath stamped on the root above is
            // not collected; keys are lowercase urlpath values mapped to their imagefile names.
            XMLBianLiJpg(xmlNodeList, url_jpgs);
            foreach (KeyValuePair<string, string> item in url_jpgs)
            {
                Uri uri = new Uri(item.Key);
                string auth = uri.Authority;
                string url = item.Key;
                int index = item.Key.IndexOf(auth);
                url = interPicUrl + item.Key.Substring(index + auth.Length);

                string urlFileName = Path.GetFileName(url);
                // The local file name comes from the imagefile attribute, not from the URL, and
                // the file is saved in webbase.
                string value = Path.GetFileName(item.Value);
                string newPath = WebSetting.exePath + @"\webbase\" + value;
                if (!File.Exists(newPath))
                {
                    WebHelper.DownloadFile(newPath, url);
                }
            }

            List<string> urls = new List<string>();
            // A second pass collects the capitalized UrlPath attributes, which XML treats as
            // distinct from the lowercase urlpath.
            XMLBianLiCxp(xmlNodeList, urls);
            foreach (string item in urls)
            {
                Uri uri = new Uri(item);
                string auth = uri.Authority;
                string url = item;
                int index = item.IndexOf(auth);
                url = interPicUrl + item.Substring(index + auth.Length);

                string packageFile = Path.GetFileName(url);
                string packageName = Path.GetFileNameWithoutExtension(url);
                string newPath = WebSetting.exePath + @"\webproduct\" + packageFile;
                // Only newly downloaded packages are unpacked, into webproduct\<package name>; a
                // downloaded file whose extension contains "jpg" is left as it is.
                if (!File.Exists(newPath))
                {
                    WebHelper.DownloadFile(newPath, url);
                    if (File.Exists(newPath) && !Path.GetExtension(newPath).Contains("jpg"))
                    {
                        UnrarHelper.UnZipFile(newPath, WebSetting.exePath + @"\webproduct\" + packageName, UnrarHelper.ArchivePassword);
                    }
                }
            }
            // Runs on the final command text, so parts listed under AddModels are fetched as well.
            Get_NeedDownInfo(command3D.CommandInfo);
            return command3D;
        }

        /// <summary>
        /// Makes the XML behind webPath available locally and returns "XmlFile=&lt;local
        /// xml&gt;&amp;UrlPath=&lt;webPath&gt;", or an empty string after a message when no local
        /// XML results; for a path ending in abc.cxp, the package is webproduct\abc.cxp and the XML
        /// is looked for in webproduct\abc.
        /// </summary>
        public string SendInterProduct(string webPath)
        {
            string retStr = "";
            string type = Path.GetExtension(webPath);
            string pno = Path.GetFileNameWithoutExtension(webPath);
            string path = string.Empty;
            bool isNeedUp = false;
            // The .xml branch loads webPath with XDocument, which accepts a file path or URI, and
            // saves a copy only when none exists yet.
            if (type.Contains(".xml"))
            {
                path = WebSetting.exePath + @"webproduct\" + pno + type;
                if (!File.Exists(path))
                {
                    XDocument document = XDocument.Load(webPath);
                    document.Save(path);
                    isNeedUp = true;
                }
            }
            else if (type.Contains(".cxp"))
            {
                string newPath = WebSetting.exePath + @"\webproduct\" + pno + type;
                string unpackDir = WebSetting.exePath + @"\webproduct\" + pno;
                if (!File.Exists(newPath))
                {
                    // The package comes from the cache first and is downloaded from webPath only
                    // when the cache has none.
                    if (!FinCacheCxbFile(pno, newPath))
                    {
                        WebHelper.DownloadFile(newPath, webPath);
                    }
                }
                if (!Directory.Exists(unpackDir))
                {
                    // isNeedUp marks a first-time copy or unpack; the files the XML references are
                    // downloaded only then, so opening the same path again skips them.
                    isNeedUp = true;
                    UnrarHelper.UnZipFile(newPath, unpackDir, UnrarHelper.ArchivePassword);
                }
                if (Directory.Exists(unpackDir))
                {
                    DirectoryInfo dir = new DirectoryInfo(unpackDir);
                    FileInfo file = dir.GetFiles().FirstOrDefault<FileInfo>(m => m.Name.Contains(".xml"));
                    if (file != null)
                    {
                        path = file.FullName;
                    }
                }
            }
            
            if (File.Exists(path))
            {
                if (isNeedUp)
                {
                    DownLoadXMLData(File.ReadAllText(path));
                }
                retStr = "XmlFile=" + path + "&UrlPath=" + webPath;
            }
            else
            {
                MessageBox.Show("打开文件出错，请检查文件是否正确");
            }
            return retStr;
        }
        /// <summary>
        /// Stamps UrlPath, Photo and, when given, LinkCode on the root of an XML string, using the
        /// same m.jpg-then-.jpg photo lookup as SendInterProduct, and returns indented text without
        /// touching disk.
        /// </summary>
        public string UpXMLData(string xml, string webPath, string photoId, string linkCode)
        {
            string photoPath = WebSetting.exePath + @"\webproduct\photo\" + photoId + "m.jpg";
            if (!File.Exists(photoPath))
            {
                photoPath = WebSetting.exePath + @"\webproduct\photo\" + photoId + ".jpg";
            }
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlElement element = doc.DocumentElement;
            element.SetAttribute("UrlPath", webPath);
            element.SetAttribute("Photo", photoPath);
            if (!string.IsNullOrEmpty(linkCode))
            {
                element.SetAttribute("LinkCode", linkCode);
            }
            return ConvertXmlToString(doc);
        }
        /// <summary>
        /// Runs the same image and package passes as SendInterProduct on an XML string, but does
        /// not call Get_NeedDownInfo; the two copies of these loops need to be changed together.
        /// </summary>
        public void DownLoadXMLData(string xmlInfo)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xmlInfo);
            string interPicUrl = System.Configuration.ConfigurationSettings.AppSettings["InterPicUrl"];
            XmlElement xmlEle = document.DocumentElement;
            Dictionary<string, string> url_jpgs = new Dictionary<string, string>();
            XmlNodeList xmlNodeList = xmlEle.ChildNodes;
            XMLBianLiJpg(xmlNodeList, url_jpgs);
            foreach (KeyValuePair<string, string> item in url_jpgs)
            {
                Uri uri = new Uri(item.Key);
                string auth = uri.Authority;
                string url = item.Key;
                int index = item.Key.IndexOf(auth);
                url = interPicUrl + item.Key.Substring(index + auth.Length);

                string urlFileName = Path.GetFileName(url);
                string value = Path.GetFileName(item.Value);
                string newPath = WebSetting.exePath + @"\webbase\" + value;
                if (!File.Exists(newPath))
                {
                    WebHelper.DownloadFile(newPath, url);
                }
            }
            List<string> urls = new List<string>();
            XMLBianLiCxp(xmlNodeList, urls);
            foreach (string item in urls)
            {
                Uri uri = new Uri(item);
                string auth = uri.Authority;
                string url = item;
                int index = item.IndexOf(auth);
                url = interPicUrl + item.Substring(index + auth.Length);

                string packageFile = Path.GetFileName(url);
                string packageName = Path.GetFileNameWithoutExtension(url);
                string newPath = WebSetting.exePath + @"\webproduct\" + packageFile;
                if (!File.Exists(newPath))
                {
                    WebHelper.DownloadFile(newPath, url);
                    if (File.Exists(newPath) && !Path.GetExtension(newPath).Contains("jpg"))
                    {
                        UnrarHelper.UnZipFile(newPath, WebSetting.exePath + @"\webproduct\" + packageName, UnrarHelper.ArchivePassword);
                    }
                }
            }
        }
        /// <summary>
        /// Copies the cached package for pno over newPath and returns true, or returns false
        /// without touching disk when the cache has no entry; File.Copy throws if the cached file
        /// is gone.
        /// </summary>
        public bool FinCacheCxbFile(string pno, string newPath)
        {
            bool retStr = false;
            Cache_FileModel file = SmartDownFile.GetFileModel_Package(pno);
            if (file != null)
            {
                File.Copy(file.Save_PackAge_Path, newPath, true);
                retStr = true;
            }
            return retStr;
        }

        
        /// <summary>
        /// 后台智能识别需要补全的资料
        /// </summary>
        public static void Get_NeedDownInfo(string xml)
        {
            Common_XMLHelper _xmlHelper = new Common_XMLHelper();
            _xmlHelper.LoadXMLStr(xml);
            // Parts are looked up only when the helper returns non-null text for an AddModels
            // node.
            string addXml = _xmlHelper.Select_First_XmlNodeText_ByName("AddModels");
            if (addXml != null)
            {
                XmlNodeList list= _xmlHelper.Select_All_XmlNode_ByName("model");
                Dictionary<string,string> dic=new Dictionary<string,string>();
                foreach (XmlNode item in list)
                {
                    // Info is a comma-separated list read for PartsNumber and UrlPath; entries
                    // missing either are skipped, and the first UrlPath for each PartsNumber wins,
                    // so each part is fetched once.
                    string pathInfo = _xmlHelper.Select_XMLNode_Value_ByAttribute(item, "Info", "");
                    string pno = GetLineHelper.GetLineVar(pathInfo, "PartsNumber", ',');
                    string path = GetLineHelper.GetLineVar(pathInfo, "UrlPath", ',');

                    if (pno != "" && path != "" && !dic.Keys.Contains(pno))
                    {
                        dic.Add(pno, path);
                    }
                }
                foreach (KeyValuePair<string, string> item in dic)
                {
                    NorvaLin.Service_Business.DownFile.Down_Online_Product.Fast_DownCXPFile(item.Key, item.Value);
                }
            }
           
        }
        //循环便利out Url;
        public void XMLBianLiJpg(XmlNodeList nodes, Dictionary<string, string> retStr)
        {
            // Walks the node tree depth-first and records each new lowercase urlpath value with
            // its imagefile value, or an empty string when that is absent; the first occurrence of
            // a URL wins, and nodes without attributes, such as text, are only recursed into.
            for (int i = 0; i < nodes.Count; i++)
            {
                XmlNode node = nodes[i];
                if (node.Attributes != null)
                {
                    XmlAttribute att = node.Attributes["urlpath"];
                    if (att != null && !retStr.Any(m => m.Key == att.Value))
                    {
                        string imagefile = "";
                        XmlAttribute attImage = node.Attributes["imagefile"];
                        if (attImage != null)
                        {
                            imagefile = attImage.Value;
                        }
                        retStr.Add(att.Value, imagefile);
                    }
                }
                if (node.HasChildNodes)
                {
                    XMLBianLiJpg(node.ChildNodes, retStr);
                }
            }
        }
        /// <summary>
        /// Saves the document indented into a memory stream, where a null encoding makes the writer
        /// emit UTF-8, then rewinds to position 0 so reading starts at the beginning and decodes
        /// the text as UTF-8.
        /// </summary>
        public string ConvertXmlToString(XmlDocument xmlDoc)
        {
            MemoryStream stream = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(stream, null);
            writer.Formatting = Formatting.Indented;
            xmlDoc.Save(writer);
            StreamReader sr = new StreamReader(stream, System.Text.Encoding.UTF8);
            stream.Position = 0;
            string xmlString = sr.ReadToEnd();
            sr.Close();
            stream.Close();
            return xmlString;
        }
        //循环便利out Url;
        public void XMLBianLiCxp(XmlNodeList nodes, List<string> retStr)
        {
            // Collects distinct UrlPath values depth-first; when a node's value was already seen,
            // continue also skips that node's children, so nothing below a repeated UrlPath is
            // collected.
            for (int i = 0; i < nodes.Count; i++)
            {
                XmlNode node = nodes[i];
                if (node.Attributes != null)
                {
                    XmlAttribute att = node.Attributes["UrlPath"];
                    if (att != null)
                    {
                        if (retStr.Any(m => m == att.Value))
                        {
                            continue;
                        }
                        retStr.Add(att.Value);
                    }
                }
                if (node.HasChildNodes)
                {
                    XMLBianLiCxp(node.ChildNodes, retStr);
                }
            }
        }
    }
}
