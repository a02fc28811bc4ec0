// Stand-in for PPTImage\main.exe, the slideshow maker Pano3D's 生成PPT runs with PPTImage as its working folder after
// writing the CRM user data to Image\userDT.json and copying the checked effect images beside it. No slideshow is made
// here: it reads that folder, says what it would put on each slide and ends.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;

namespace PPTImage
{
    internal static class Program
    {
        private static readonly string[] ImageExts = { ".jpg", ".jpeg", ".png", ".bmp", ".gif" };

        private static int Main(string[] args)
        {
            string folder = Path.Combine(Environment.CurrentDirectory, "Image");
            string userFile = Path.Combine(folder, "userDT.json");
            if (!File.Exists(userFile))
            {
                Console.WriteLine("没有找到用户数据 " + userFile);
                return 1;
            }
            string userText = File.ReadAllText(userFile).Trim();
            Console.WriteLine("第1页 封面：");
            Dictionary<string, object> user = null;
            try { user = new JavaScriptSerializer().DeserializeObject(userText) as Dictionary<string, object>; }
            catch (ArgumentException) { }
            if (user == null)
            {
                Console.WriteLine("  " + userText);
            }
            else
            {
                foreach (var item in user)
                {
                    Console.WriteLine("  " + item.Key + "：" + item.Value);
                }
            }

            List<string> images = Directory.GetFiles(folder)
                .Where(f => ImageExts.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .OrderBy(f => f, StringComparer.OrdinalIgnoreCase).ToList();
            int page = 2;
            foreach (string file in images)
            {
                string size;
                try
                {
                    using (FileStream stream = File.OpenRead(file))
                    using (Image image = Image.FromStream(stream, false, false))
                    {
                        size = image.Width + "x" + image.Height;
                    }
                }
                catch (ArgumentException)
                {
                    size = "不是图片";
                }
                Console.WriteLine("第" + page++ + "页 效果图：" + Path.GetFileName(file) + "  " + size);
            }
            Console.WriteLine(images.Count == 0 ? "没有效果图，只有封面" : "共 " + (page - 1) + " 页");
            return 0;
        }
    }
}
