/*
 * Downloads the images and archives referenced by a product XML string into folders under
 * WebSetting.exePath. Parsing maps each urlpath attribute to its imagefile and collects the
 * distinct UrlPath values. Each URL is then rebased onto the configured InterPicUrl before
 * download. Images go to webbase. Archives go to webproduct and are unpacked into a folder named
 * after the archive. Down_ProductAsync does the same work off the caller's thread.
 */
using NorvaLin.Helper;
using BRIRIVIK.Helper;
using System;
using System.Collections.Generic;
using JallaNex.Helper;

namespace NorvaLin.Service_Business.DownFile
{
    /// <summary>
    /// 「定制，零件」下载操作类
    /// </summary>
    public class Down_Cloud_DZProduct
    {
        /// <summary>
        /// Runs the same steps as Down_Product through delegate BeginInvoke, a .NET Framework
        /// thread-pool call. result receives the IAsyncResult when the work ends.
        /// </summary>
        public void Down_ProductAsync(string xmlDT, Action<IAsyncResult> result)
        {
            Action action = () =>
            {
                var helper = new Common_XMLHelper();
                helper._document.LoadXml(xmlDT);
                // Attribute names are case-sensitive: urlpath/imagefile pairs are images, and
                // UrlPath values are archives.
                var images = helper.Select_All_DT_ByAttribute("urlpath", "imagefile");
                var cxbs = helper.Select_All_DT_ByAttribute("UrlPath");
                var downCloud = new Down_Cloud_DZProduct();
                downCloud.Down_Product_Image(images);
                downCloud.Down_Product_Cxb(cxbs);
            };
            action.BeginInvoke(new AsyncCallback(result), null);
        }
        public void Down_Product(string xmlDT)
        {
            var helper = new Common_XMLHelper();
            helper._document.LoadXml(xmlDT);
            var images = helper.Select_All_DT_ByAttribute("urlpath", "imagefile");
            var cxbs = helper.Select_All_DT_ByAttribute("UrlPath");
            var downCloud = new Down_Cloud_DZProduct();
            downCloud.Down_Product_Image(images);
            downCloud.Down_Product_Cxb(cxbs);
        }
        public void Down_Product_Image(Dictionary<string, string> keyValues)
        {
            foreach (var val in keyValues)
            {
                // Each result is ignored, so one failed image does not stop the rest.
                Down_Product_Image(val.Key, val.Value);
            }
        }
        public bool Down_Product_Image(string url, string val)
        {
            url = Change_OnlineBaseUrl(url);
            // The local name comes from the imagefile value, not from the URL. For example,
            // imagefile img/x.jpg saves as webbase\x.jpg.
            var fileName = Common_DownFile.Get_FileName(val);
            var local = WebSetting.exePath + "\\webbase\\" + fileName;
            // No MD5 is passed, so an existing local file is reused without downloading.
            var downFile = new Common_DownFile(url, local);
            return downFile.StartDownFile();
        }

        public void Down_Product_Cxb(List<string> cxbDT)
        {
            foreach (var cxbUrl in cxbDT)
            {
                Down_Product_Cxb(cxbUrl);
            }
        }
        public bool Down_Product_Cxb(string cxbUrl)
        {
            cxbUrl = Change_OnlineBaseUrl(cxbUrl);
            var filename = Common_DownFile.Get_FileName(cxbUrl);
            var local = WebSetting.exePath + "\\webproduct\\" + filename;
            var downFile = new Common_DownFile(cxbUrl, local);
            var result = downFile.StartDownFile();
            if (result)
            {
                // Unpacks only when the folder, for example webproduct\p for webproduct\p.zip,
                // does not exist yet. An existing folder counts as already unpacked, and result
                // stays true.
                var newPath = Common_DownFile.Get_DirectoryName_WithoutExtension(local);
                if (!System.IO.Directory.Exists(newPath))
                {
                    result = UnrarHelper.UnZipFile(local, newPath, UnrarHelper.ArchivePassword);
                }
            }
            return result;
        }
        public static string Change_OnlineBaseUrl(string oldurl)
        {
            try
            {

                string interUrl = oldurl;
                // When the InterPicUrl key is absent, this is null, and the concatenation below
                // yields just the path part.
                var fileBaseInter = System.Configuration.ConfigurationSettings.AppSettings["InterPicUrl"];
                // A relative or malformed URL throws here and is returned unchanged by the catch.
                var uri = new Uri(interUrl);
                var host = uri.Authority;
                var hostIndex = interUrl.IndexOf(host);
                // Keeps everything after the authority. A URL with authority h:81 and path
                // /dir/a.png becomes the configured base followed by /dir/a.png.
                oldurl = fileBaseInter + interUrl.Substring(hostIndex + host.Length);
            }
            catch (Exception)
            {

            }

            return oldurl;

        }
    }
}
