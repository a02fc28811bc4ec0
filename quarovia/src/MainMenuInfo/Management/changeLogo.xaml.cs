/*
 * Lets the user change the software name, the black and white logos and the waiting image stored
 * in row Id 1 of TablePicLogo. The constructor reads the current values through
 * ChangeLogoServicers.SelectLogo and displays them. The picker buttons only record the chosen file
 * paths, plus the waiting image's pixel size, in fields and show a preview. The save button always
 * writes the name and writes each image whose path field is non-empty, then says the change
 * applies after a restart.
 */
using JallaNex.Helper;
using quarovia.Popup;
using BririVik;
using System;
// Access 库由 SQLite 承接（stubs/AccessOleDb）
using AccessOleDb;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using WPF3D.Helper;
using System.Drawing;
using quarovia.MainMenuInfo;
using JallaNex;

namespace MainMenuInfo.Management
{
    /// <summary>
    /// changeLogo.xaml 的交互逻辑
    /// </summary>
    public partial class ChangeLogo : Window
    {
        /// <summary>
        /// Path of a chosen waiting image, where empty means the stored image is kept; the width
        /// and height are its original pixel size, saved with it.
        /// </summary>
        private string strWaittingLogo = "";
        private int strWaittingWidth = 0;
        private int strWaittingHeight = 0;
        /// <summary>
        /// Paths of chosen black and white logos; an empty path means that column is not updated on
        /// save.
        /// </summary>
        private string Black_strSoftLogo = "";
        private string White_strSoftLogo = "";

        public ChangeLogo()
        {
            InitializeComponent();
            // Any exception while reading or decoding the stored row is swallowed by the empty
            // catch, so the controls not yet filled stay at their XAML defaults.
            try
            {
                var Ds = ChangeLogoServicers.SelectLogo();
                // With no rows nothing is shown; only the first row is ever read.
                if (Ds.Rows.Count > 0)
                {
                    // Columns 1 to 3 hold the name, black logo and waiting image, so they are read
                    // only when more than three columns exist.
                    if (Ds.Columns.Count > 3)
                    {
                        textSoftwareName.Text = Ds.Rows[0][1].ToString();
                        byte[] bufferblack_Logo = Ds.Rows[0][2] as byte[];
                        MemoryStream ms1 = new MemoryStream(bufferblack_Logo);
                        black_logo.Source =FileHelper.ByteArrayToBitmapImage(bufferblack_Logo);

                        byte[] bufferWaittingLogo = Ds.Rows[0][3] as byte[];
                        MemoryStream ms2 = new MemoryStream(bufferWaittingLogo);
                        wfButtonWait.Source = FileHelper.ByteArrayToBitmapImage(bufferWaittingLogo);
                    }

                    // The white logo option stays hidden unless the config value Show_SetSkinFunc
                    // is "1". Its image sits in column 6, so tables with fewer than seven columns
                    // only produce an error message.
                    opt_whitelog.Visibility = Visibility.Collapsed;
                    if (ConfigXML.ReadConfigXMLData("Show_SetSkinFunc") == "1")
                    {
                        opt_whitelog.Visibility = Visibility.Visible;
                        if (Ds.Columns.Count >= 7)
                        {
                            byte[] bufferSoftwareWhite = Ds.Rows[0][6] as byte[];
                            MemoryStream ms3 = new MemoryStream(bufferSoftwareWhite);
                            white_logo.Source = FileHelper.ByteArrayToBitmapImage(bufferSoftwareWhite);
                        }
                        else
                        {
                            StyleHelper.ShowMessageBox_Error("表结构过旧，请及时联系管理员修改表结构");
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {

            String strSoftware = textSoftwareName.Text.Trim();
            // Every update below targets row Id 1 through this one connection.
            var bool_Conn = AccessHelper.GetConnection(@"\db\PRODUCT.cdb", WPF3D.DAL.ConstHelper.OldPwd);
            bool_Conn.Open();
            string str = "Update TablePicLogo Set SoftwareName = @name where Id = 1";
            OleDbCommand OleCmd = new OleDbCommand(str, bool_Conn);
            // The name is saved every time, even when unchanged or empty after trimming.
            OleCmd.Parameters.AddWithValue("@name", strSoftware);
            OleCmd.ExecuteNonQuery();

            #region waitting图片替换
            if (strWaittingLogo != "")
            {
                FileStream fs = new FileStream(strWaittingLogo, FileMode.Open, FileAccess.Read);
                // The whole file is read into memory so it can be bound as a binary parameter.
                byte[] imgdata = new byte[fs.Length]; //声明一个二进制数组用来存储流的字节数
                fs.Read(imgdata, 0, imgdata.Length);
                fs.Close();
                // Width and height are integers joined into the SQL text, while the image itself
                // goes in as a parameter.
                OleDbCommand imgcmd = new OleDbCommand("Update TablePicLogo Set WaittingLogo" +
                    "=@img,WaittingWidth=" + strWaittingWidth + ",WaittingHeight=" + strWaittingHeight + " where Id = 1", bool_Conn);
                imgcmd.Parameters.Add("@img", OleDbType.Binary).Value = imgdata;
                imgcmd.ExecuteNonQuery();
            }
            if (Black_strSoftLogo != "")
            {
                FileStream fs = new FileStream(Black_strSoftLogo, FileMode.Open, FileAccess.Read);
                byte[] imgdata = new byte[fs.Length]; //声明一个二进制数组用来存储流的字节数
                fs.Read(imgdata, 0, imgdata.Length);
                fs.Close();
                // The black logo is stored in the SoftLogo column.
                OleDbCommand imgcmd = new OleDbCommand("Update TablePicLogo Set SoftLogo=@img where Id = 1", bool_Conn);
                imgcmd.Parameters.Add("@img", OleDbType.Binary).Value = imgdata;
                imgcmd.ExecuteNonQuery();
            }

            if (White_strSoftLogo != "")
            {
                FileStream fs = new FileStream(White_strSoftLogo, FileMode.Open, FileAccess.Read);
                byte[] imgdata = new byte[fs.Length]; //声明一个二进制数组用来存储流的字节数
                fs.Read(imgdata, 0, imgdata.Length);
                fs.Close();
                // The white logo is stored in the SoftLogo_White column.
                OleDbCommand imgcmd = new OleDbCommand("Update TablePicLogo Set SoftLogo_White=@img where Id = 1", bool_Conn);
                imgcmd.Parameters.Add("@img", OleDbType.Binary).Value = imgdata;
                imgcmd.ExecuteNonQuery();
            }
            #endregion
            // The stored values are only read at startup, hence the restart notice.
            CXMessageBox box = new CXMessageBox(BoxType.Info, "修改成功，软件重启后生效。");
            box.ShowDialog();
            this.Close();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            ChangeImg(0);
 
        }
        /// <summary>
        /// 替换图片
        /// </summary>
        public void ChangeImg(int tp)
        {
           // tp selects the target: 0 previews and records the black logo, 1 the white logo, and
           // any other value does nothing. Only the path is kept here; the file is read when
           // saving.
           System.Windows.Forms.OpenFileDialog sfd = new System.Windows.Forms.OpenFileDialog();
            sfd.Filter = "All Files|*.png";
            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                String fileName = sfd.FileName;
                if (tp == 0)
                {
                    StyleHelper.Bind_Image(this.black_logo, fileName, false);
                    Black_strSoftLogo = fileName;
                }
                else if (tp == 1)
                {
                    StyleHelper.Bind_Image(this.white_logo, fileName, false);
                    White_strSoftLogo = fileName;
                }
            }
        }
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog sfd = new System.Windows.Forms.OpenFileDialog();
            sfd.Filter = "All Files|*.jpg";
            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                strWaittingLogo = sfd.FileName;
                // The System.Drawing bitmap is used only to read the full pixel size that is saved
                // as WaittingWidth and WaittingHeight.
                Bitmap img = new Bitmap(strWaittingLogo);
                strWaittingWidth = img.Size.Width;
                strWaittingHeight = img.Size.Height;
                BitmapImage BitmapNew = new BitmapImage();
                BitmapNew.BeginInit();
                BitmapNew.UriSource = new Uri(strWaittingLogo);
                // The preview is decoded at 320 pixels wide, while the saved file and size stay at
                // full resolution.
                BitmapNew.DecodePixelWidth = 320;
                BitmapNew.EndInit();
                this.wfButtonWait.Source = BitmapNew;
            }
        }
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        private void Button_Click_4(object sender, RoutedEventArgs e)
        {
            ChangeImg(1);
        }
    }
}
