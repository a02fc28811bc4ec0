/*
 * Parses a '!'-separated list of part records into PartsClass objects, shows each one as an
 * unchecked Uc_HardDecorate card, and sends the raw text of the checked records back to the 3D
 * panel. The constructor fills partsClasses. Window_Loaded then builds one card per entry, so the
 * list must be complete before the window loads. A header check box copies its state onto every
 * card. The confirm button joins the checked records with '!', sends them and closes the window.
 */
using JallaNex;
using EnumClass = JallaNex.EnumClass;
using GarraVia;
using quarovia.UC_Control;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace MainMenuInfo.Management
{
    /// <summary>
    /// GetHideList.xaml 的交互逻辑
    /// </summary>
    public partial class GetHideList : Window
    {
        /// <summary>
        /// Holds one entry per non-empty segment of the constructor's data, in input order.
        /// </summary>
        public List<LorriVo._3DModel.PartsClass> partsClasses = new List<LorriVo._3DModel.PartsClass>();

        public GetHideList( string data)
        {
            InitializeComponent();
            // Empty segments from a leading, trailing or doubled '!' are skipped, so for "!A!!B"
            // only A and B become parts.
            foreach (var item in data.Split('!'))
            {
                if (item == "")
                {
                    continue;
                }


                LorriVo._3DModel.PartsClass add = new LorriVo._3DModel.PartsClass();
                // Each field is looked up by key inside the same segment through GetLineVar.
                add.Name = JallaNex.Helper.GetLineHelper.GetLineVar(item, "Name");
                add.NodeID = JallaNex.Helper.GetLineHelper.GetLineVar(item, "NodeID");
                add.PartsID = JallaNex.Helper.GetLineHelper.GetLineVar(item, "PartsID");
                add.SubType = JallaNex.Helper.GetLineHelper.GetLineVar(item, "SubType");
                add.PartsNumber = JallaNex.Helper.GetLineHelper.GetLineVar(item, "PartsNumber");
                add.UrlPath = JallaNex.Helper.GetLineHelper.GetLineVar(item, "UrlPath");
                add.PicPath = JallaNex.Helper.GetLineHelper.GetLineVar(item, "PicPath");
                // The whole segment is kept in Info so the confirm button can send it back
                // unchanged.
                add.Info = item;
                this.partsClasses.Add(add);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            foreach (var item in this.partsClasses)
            {
                Uc_HardDecorate add = new Uc_HardDecorate(item);
                add.Margin = new Thickness(8);
                // The selection box is shown and cleared, so every card starts unchecked and
                // IsChecked holds a value.
                add.checkStatus.Visibility = Visibility.Visible;
                add.checkStatus.IsChecked = false;
                this.panelListHide.Children.Add(add);
            }
        }


        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Acts as a select-all handler: the sender's state is copied onto each card, and cards
        /// whose check box is in the null (indeterminate) state are left alone.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.CheckBox check = sender as System.Windows.Controls.CheckBox;

            foreach (var item in this.panelListHide.Children)
            {
                if (item is Uc_HardDecorate)
                {
                    Uc_HardDecorate uc_Hard = item as Uc_HardDecorate;
                    if (uc_Hard.checkStatus.IsChecked.HasValue)
                    {
                        uc_Hard.checkStatus.IsChecked = check.IsChecked;
                    }
                }
            }
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            string send = "";
            foreach (var item in this.panelListHide.Children)
            {
                if (item is Uc_HardDecorate)
                {
                    Uc_HardDecorate uc_Hard = item as Uc_HardDecorate;
                    if (uc_Hard.checkStatus.IsChecked.HasValue)
                    {
                        if (uc_Hard.checkStatus.IsChecked == true)
                        {
                            // Each selected record is prefixed with '!', so selecting A and B
                            // gives "!A!B", using the same separator the constructor splits on.
                            // With nothing selected, send stays empty.
                            send += "!" + uc_Hard.PubPartsClass.Info;
                        }
                    }
                }
            }

            // The command is sent even when nothing is checked, and the window closes afterwards.
            Panel_3D.SendCommand_Str(EnumClass.CommandSetting.TransferShowLine_Method52, send);
            this.Close();
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }
    }
}
