/*
 * A settings dialog: the caller fills the N_ fields and ModeState before the window loads, and the
 * Loaded handler copies them into the controls once. Key and click handlers then write each edit
 * straight back into its field, so the fields change even if the dialog is closed without
 * confirming. The confirm button sets Enter, writes the default mode into the last section of
 * quarovia.ini and passes the title flag to the owning quarovia.MainWindow.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WELBENOR
{
    /// <summary>
    /// Interaction logic for Set_Parameters.xaml
    /// </summary>
    public partial class Set_Parameters : Window
    {
        /// <summary>
        /// Only the confirm button sets this to true. The other two close handlers leave it false,
        /// so it is the one sign that the user confirmed.
        /// </summary>
        public Boolean Enter = false;

        /// <summary>
        /// On load, 0 checks obj_drawtypeZ and any other value checks obj_drawtypeN. The click
        /// handlers only ever store 0 or 1.
        /// </summary>
        public int N_DrawTP = 0;

        public float N_WallHeight = (float)0;

        public float N_WallThickness = (float)0;

        public string N_HouseName = "";
        public bool N_AutoSave = false;
        public int N_AutoSaveTime = 5;
        public float N_SkbHeight = 100;

        /// <summary>
        /// Read only when the window loads, to pick which mode box starts checked; later changes to
        /// the boxes are not written back here.
        /// </summary>
        public bool ModeState = false;  //false 下单模式 true 效果图

        public Set_Parameters()
        {
            InitializeComponent();
            this.Loaded += Set_Parameters_Loaded;
            this.Height = 450;
            tishi.Visibility = System.Windows.Visibility.Visible;
        }

        private void Set_Parameters_Loaded(object sender, RoutedEventArgs e)
        {
            if (!ModeState)
            {
                checkxiadan.IsChecked = true;
            }
            else
            {
                checkxiaoguotu.IsChecked = true;
            }

            if (N_DrawTP == 0)
                obj_drawtypeZ.IsChecked = true;
            else
                obj_drawtypeN.IsChecked = true;

            obj_gaodu.Text = Convert.ToString(N_WallHeight);

            obj_houdu.Text = Convert.ToString(N_WallThickness);
            obj_housename.Text = Convert.ToString(N_HouseName);
            obj_skb_height.Text = Convert.ToString(N_SkbHeight);

            obj_aotosave.IsChecked = N_AutoSave;
            obj_autosavetime.Text = Convert.ToString(N_AutoSaveTime);

            // Owner must be a quarovia.MainWindow. With any other owner, or none, the cast gives
            // null and this line throws.
            bool N_showTitle = (this.Owner as quarovia.MainWindow).N_GetIsShowTitle();
            obj_showtitle.IsChecked = N_showTitle;

        }
        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        private void Button_click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void obj_gaodu_KeyUp(object sender, KeyEventArgs e)
        {
            GetTxtBoxValue<float>(sender, ref N_WallHeight);
        }

        /// <summary>
        /// Parses the sender TextBox's text into T with Convert.ChangeType, using the current
        /// culture, and stores it in obj only on success. The sender must be a TextBox. On failure
        /// obj keeps its old value and the last typed character is removed, so typing "12a" leaves
        /// "12" in the box. An empty box fails without any change and returns false, because ""
        /// does not parse as a number.
        /// </summary>
        public bool GetTxtBoxValue<T>(object sender, ref T obj)
        {

            TextBox txtbox = sender as TextBox;

            string content = txtbox.Text;
            try
            {
                obj = (T)Convert.ChangeType(content, typeof(T));
                return true;
            }
            catch (Exception)
            {
                if (content.Length > 0)
                {
                    txtbox.Text = content.Remove(content.Length - 1);
                    txtbox.CaretIndex = content.Length;
                }
                return false;

            }
        }


        private void obj_houdu_KeyUp(object sender, KeyEventArgs e)
        {
            GetTxtBoxValue<float>(sender, ref N_WallThickness);

        }
        /// <summary>
        /// Both draw type handlers derive N_DrawTP from obj_drawtypeZ alone: checked gives 0,
        /// otherwise 1.
        /// </summary>
        private void obj_drawtypeZ_Click(object sender, RoutedEventArgs e)
        {
            if (obj_drawtypeZ.IsChecked == true)
                N_DrawTP = 0;
            else
                N_DrawTP = 1;
        }

        private void obj_drawtypeN_Click(object sender, RoutedEventArgs e)
        {
            if (obj_drawtypeZ.IsChecked == true)
                N_DrawTP = 0;
            else
                N_DrawTP = 1;
        }


        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            Enter = true;


            //动态写入 ini配置文件
            string strini = System.IO.File.ReadAllText(BRIRIVIK.Helper.WebSetting.exePath + "\\quarovia.ini", Encoding.Default);
            // The file must contain a '[' and a later ']'. With neither, or with the last ']'
            // before the last '[', Substring gets a negative length and throws after Enter is
            // already true and before the owner is updated.
            int startindex = strini.LastIndexOf("[");
            int endindex = strini.LastIndexOf("]");
            // 得到最后一对 '[' 与 ']' 间的节名
            string workmode = strini.Substring(startindex + 1, endindex - startindex - 1);
            // The value written depends only on checkxiadan, so when neither mode box is checked
            // the second string is stored.
            JallaNex.Helper.IniHelper.WritePrivateProfileString(workmode, "DefaultMode", checkxiadan.IsChecked == true ? "默认下单模式" : "默认效果模式", BRIRIVIK.Helper.WebSetting.exePath + "\\quarovia.ini");



            // The owner must be a quarovia.MainWindow here too, or the calls below throw.
            quarovia.MainWindow OwnerPar = this.Owner as quarovia.MainWindow;

            if (obj_showtitle.IsChecked == true)
            {
                OwnerPar.N_SetShowTitle(true);
            }
            else
                OwnerPar.N_SetShowTitle(false);


            this.Close();
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void obj_housename_KeyUp(object sender, KeyEventArgs e)
        {
            N_HouseName = obj_housename.Text;
        }

        private void obj_autosavetime_KeyUp(object sender, KeyEventArgs e)
        {
            // A value such as "5.5" does not parse as int. The handler trims it to "5." and
            // N_AutoSaveTime keeps its old value.
            this.GetTxtBoxValue<int>(sender, ref N_AutoSaveTime);
        }

        private void obj_aotosave_Click(object sender, RoutedEventArgs e)
        {
            if (obj_aotosave.IsChecked == true)
                N_AutoSave = true;
            else
                N_AutoSave = false;
        }

        /// <summary>
        /// Turns the owner's title display on and checks the box to match, then asks the owner to
        /// delete its title.
        /// </summary>
        private void TitleTiShi(object sender, RoutedEventArgs e)
        {
            quarovia.MainWindow OwnerPar = this.Owner as quarovia.MainWindow;
            OwnerPar.N_SetShowTitle(true);
            obj_showtitle.IsChecked = true;
            OwnerPar.N_DeleteTitle();
        }

        private void obj_showtitle_Click(object sender, RoutedEventArgs e)
        {

        }

        private void obj_skb_height_KeyUp(object sender, KeyEventArgs e)
        {
            GetTxtBoxValue<float>(sender, ref N_SkbHeight);


        }

    }
}
