/*
 * Shows and edits shop sales details kept in quarovia.ini beside the executable. On load it finds
 * the section named by the file's last bracketed header and fills the text boxes from that
 * section's SaleName, SaleTel, SaleAdd, CityName and CityCode keys, then reads the quotation
 * coefficient through StyleHelper. Confirming checks the coefficient, writes the boxes back to the
 * same section, saves the coefficient and closes the window.
 */
using JallaNex.Helper;
using BRIRIVIK.Helper;
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace quarovia.MainMenuInfo
{
    /// <summary>
    /// ShopInfo.xaml 的交互逻辑
    /// </summary>
    public partial class ShopInfo : Window
    {
        public ShopInfo()
        {
            InitializeComponent();
        }
        private void Button_click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove is valid only while the left button is down; this check keeps it from
            // throwing InvalidOperationException for other buttons.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {          

                textSeriCode.Text = JallaNex.AppSettingUser.SerialCode;
                string str = File.ReadAllText(WebSetting.exePath + "\\" + "quarovia.ini", Encoding.Default);
                // The section name is the text between the last "[" and the last "]" in the file.
                // If the final header is "[Shop01]" at offset 0, index1 is 0, index2 is 7, and
                // Substring(1, 6) gives "Shop01". Without brackets the length is negative,
                // Substring throws, and the catch leaves the remaining boxes unfilled.
                int index1 = str.LastIndexOf("[");
                int index2 = str.LastIndexOf("]");
                string File2 = str.Substring(index1 + 1, index2 - index1 - 1);

                string SaleName = IniHelper.ReadIniData(WebSetting.exePath + "\\" + "quarovia.ini", File2, "SaleName", "");         
                string SaleTel = IniHelper.ReadIniData(WebSetting.exePath + "\\" + "quarovia.ini", File2, "SaleTel", "");                
                string SaleAdd = IniHelper.ReadIniData(WebSetting.exePath + "\\" + "quarovia.ini", File2, "SaleAdd", "");                         
                string SaleShop = IniHelper.ReadIniData(WebSetting.exePath + "\\" + "quarovia.ini", File2, "SaleShop", "");
                string CityName = IniHelper.ReadIniData(WebSetting.exePath + "\\" + "quarovia.ini", File2, "CityName", "");
                string CityCode = IniHelper.ReadIniData(WebSetting.exePath + "\\" + "quarovia.ini", File2, "CityCode", "");
                textCityName.Text = CityName;
                textCityCode.Text = CityCode;
                textSaleName.Text = SaleName;
                textSaleAdd.Text = SaleAdd;
                textSaleTel.Text = SaleTel;

                string coe = StyleHelper.ReadData_QuaroviaIni("QuotationCoefficient");
                // A missing or empty stored coefficient falls back to "1", so the box never starts
                // blank.
                if (string.IsNullOrEmpty(coe))
                {
                    coe = "1";// 保存用户信息时储存
                }
                Obj_BaoJiaXiShu.Text = coe;
                // The coefficient label and box are made visible only when ProductLibrary is 1.
                // Otherwise they keep the visibility set in the markup.
                if (JallaNex.AppSettingUser.ProductLibrary == 1)
                {
                    obj_jxsbj.Visibility = Visibility.Visible;
                    Obj_BaoJiaXiShu.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex) { }
        }

        private void Button_Determine(object sender, RoutedEventArgs e)
        {  
            // Returns before any write when the helper reports that the coefficient text does not
            // parse as a double, so the window stays open.
            if (!StyleHelper.Test_TextBox<double>(this.Obj_BaoJiaXiShu, "报价系数 请输入正确数据").success) return;

            textSeriCode.Text = JallaNex.AppSettingUser.SerialCode;
            // Repeats the load's section lookup so the values go back to the same section. No
            // catch guards this handler, so a file without brackets throws out of it.
            string str = File.ReadAllText(WebSetting.exePath + "\\" + "quarovia.ini", Encoding.Default);
            int index1 = str.LastIndexOf("[");
            int index2 = str.LastIndexOf("]");
            string File2 = str.Substring(index1 + 1, index2 - index1 - 1);

            IniHelper.WritePrivateProfileString(File2, "SaleName", textSaleName.Text, WebSetting.exePath +  "\\" + "quarovia.ini");           
            IniHelper.WritePrivateProfileString(File2, "SaleTel", textSaleTel.Text, WebSetting.exePath + "\\" + "quarovia.ini");
            IniHelper.WritePrivateProfileString(File2, "SaleAdd", textSaleAdd.Text, WebSetting.exePath + "\\" + "quarovia.ini");
            IniHelper.WritePrivateProfileString(File2, "CityName", textCityName.Text, WebSetting.exePath + "\\" + "quarovia.ini");
            IniHelper.WritePrivateProfileString(File2, "CityCode", textCityCode.Text, WebSetting.exePath + "\\" + "quarovia.ini");
            IniHelper.WritePrivateProfileString(File2, " QuotationCoefficient", textCityCode.Text, WebSetting.exePath + "\\" + "quarovia.ini");
            // Uses the same StyleHelper key that the load reads, so the next opening shows this
            // value.
            StyleHelper.SaveData_QuaroviaIni("QuotationCoefficient", Obj_BaoJiaXiShu.Text);
            this.Close();

        }

        private void Obj_BaoJiaXiShu_PreviewKeyUp(object sender, KeyEventArgs e)
        {

        }
    }
}
