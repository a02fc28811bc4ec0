/*
 * Shows one picture tile with a small thumbnail, its name and a cover or product label, and lets
 * the user open, replace or remove the picture. Replacing and removing edit the PicList of the
 * window that hosts the tile, chosen by Type, and then call InitPictures on that list so the
 * window rebuilds its tiles. Every handler swallows exceptions, so a failed load or action ends
 * without any message.
 */
using BririVik;
using quarovia.Popup;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Forms;

namespace quarovia.MainMenuInfo.ShareInfo
{
    public partial class UC_Picture : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Which window owns the list is chosen by Type: 0 means SharingCabinetCynenor, anything
        /// else means SharingScenariosCynenor. The casts below fail if the tile is hosted
        /// elsewhere.
        /// </summary>
        public int Type { get; set; }
        PictureClass PClass = new PictureClass();
        public UC_Picture(PictureClass pclass, int type)
        {
            try
            {
                InitializeComponent();
                PClass = pclass;
                Type = type;
                textPathUrl.Text = pclass.Name;
                // A picture Type of 0 is labelled as a cover and any other value as a product
                // picture.
                textType.Text = (pclass.Type == 0) ? "封面图片" : "产品图片";
                BitmapImage p1 = new BitmapImage();
                // The file is read fully into memory and decoded with OnLoad caching, so the image
                // no longer needs the stream once it is disposed; Freeze makes the bitmap
                // read-only.
                using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(pclass.FullPath)))
                {
                    p1 = new BitmapImage();
                    p1.DecodePixelHeight = 100;
                    p1.BeginInit();
                    p1.CacheOption = BitmapCacheOption.OnLoad;
                    p1.StreamSource = stream;
                    p1.EndInit();
                    p1.Freeze();
                }
                MainImage.Source = p1;
            }
            catch (Exception ex)
            {
            }
        }

        private void Button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                Process proc = new Process();
                // Starting a process with the picture path opens the picture in the program
                // associated with its file type.
                proc.StartInfo.FileName = PClass.FullPath;  //此类将处理启动过程所需的一组属性。 ,ProcessStartInfo属性类里定义了启动进程时用到的一些属性
                proc.Start();  //System.Diagnostics 命名空间包含多个类，可以通过这些类与系统进程进行交互并启动和停止系统进程。( Process类)提供对本地和远程进程的访问并使您能够启动和停止本地系统进程。
            }
            catch (Exception ex)
            {
            }
        }

        private void Button_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {

            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();

                openFileDialog.Filter = "Image Files(*.JPG;*.PNG;*.jpeg;*.GIF;*.BMP)|*.JPG;*.PNG;*.GIF;*.BMP;*.jpeg|All files(*.*)|*.*";//设置可选文件
                openFileDialog.RestoreDirectory = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = openFileDialog.FileName;//获取路径
                    if (Type == 0)
                    {
                        SharingCabinetCynenor s = (SharingCabinetCynenor)System.Windows.Window.GetWindow(this);
                        var data = s.PicList;
                        // The list entry is found by both path and picture type; if none matches,
                        // Find returns null, the exception from setting FullPath is swallowed, and
                        // the list stays as it was.
                        data.Find(m => m.FullPath == PClass.FullPath && m.Type == PClass.Type).FullPath = fileName;
                        s.InitPictures(data);
                    }
                    else
                    {
                        SharingScenariosCynenor s = (SharingScenariosCynenor)System.Windows.Window.GetWindow(this);
                        var data = s.PicList;
                        data.Find(m => m.FullPath == PClass.FullPath && m.Type == PClass.Type).FullPath = fileName;
                        s.InitPictures(data);
                    }
                }

            }
            catch (Exception ex)
            {
            }
        }

        private void Button_Click_2(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // A cover picture, meaning Type 0 on the PictureClass rather than on this tile,
                // can never be removed, so only product pictures reach the list.
                if (PClass.Type == 0)
                {
                    CXMessageBox msgbox = new CXMessageBox(BoxType.Info, "封面不允许删除");
                    msgbox.ShowDialog();
                    return;
                }
                if (Type == 0)
                {
                    SharingCabinetCynenor s = (SharingCabinetCynenor)System.Windows.Window.GetWindow(this);
                    var data = s.PicList;
                    // Remove takes out the first entry equal to PClass under PictureClass
                    // equality, and InitPictures then redraws the remaining tiles.
                    data.Remove(PClass);
                    s.InitPictures(data);
                }
                else
                {
                    SharingScenariosCynenor s = (SharingScenariosCynenor)System.Windows.Window.GetWindow(this);
                    var data = s.PicList;
                    data.Remove(PClass);
                    s.InitPictures(data);
                }

            }
            catch (Exception ex)
            {
            }
        }
    }
}
