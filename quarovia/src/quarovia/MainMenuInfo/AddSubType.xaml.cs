/*
 * Dialog that adds a subtype under a master type, renames and retypes a subtype, or renames a
 * master type, depending on which constructor runs. Each constructor records its mode in FormType
 * along with the ids that mode needs. Button_Click_1 branches on FormType and calls the matching
 * NewPartsBaseHelper method. Success sets DialogResult to true, which closes the dialog for the
 * caller. Failure shows an error box and leaves the dialog open.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using WPF3D.DAL;
using quarovia.Popup;

namespace quarovia.MainMenuInfo
{
    /// <summary>
    /// AddSubType.xaml 的交互逻辑
    /// </summary>
    public partial class AddSubType : Window
    {
        /// <summary>
        /// Add mode: pMTypeID and parentID are passed through unchanged to AddTablePartsSubType on
        /// save.
        /// </summary>
        public AddSubType(int pMTypeID, int parentID)
        {
            InitializeComponent();
            FormType = 0;
            PMTypeID = pMTypeID;
            ParentID = parentID;
        }
        //修改三级目录名称和参数类型
        public AddSubType(int pSTypeID, int partsSubType, String typeName)
        {
            InitializeComponent();
            FormType = 1;
            PSTypeID = pSTypeID;
            // A partsSubType of 0 or 2 selects combo index 0 or 2. Any other value, including 1,
            // keeps the combo's initial selection.
            textPSTypeName.Text = typeName;
            //0 加工件 1已加工 2压弯
            if (partsSubType == 0)
                comPartsSubType.SelectedIndex = 0;
           else if (partsSubType == 2)
                comPartsSubType.SelectedIndex = 2;           
        }
        //修改二级目录名称
        public AddSubType(int pMTypeID, string ptypeName)
        {
            InitializeComponent();

            FormType = 2;
            PMTypeID = pMTypeID;
            textPSTypeName.Text = ptypeName;
            // Rename-only mode collapses the kind panel and shortens the window, and the combo is
            // ignored when saving.
            Height = 120;
            this.panelCiLei.Visibility = Visibility.Collapsed;
           
        }
        private int _PMTypeID;

        private int PMTypeID
        {
            get { return _PMTypeID; }
            set { _PMTypeID = value; }
        }

        private int ParentID { get; set; }
        private int PSTypeID;
        public string strResult;

        

        private int FormType;


        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // The trimmed name is not checked, so a blank name is sent to the helper as is.
            string sTypeName = textPSTypeName.Text.Trim();
            //添加三级菜单
            int type;
            // Only index 0 maps to 0, and every other index, including 1, is saved as 2.
            if (comPartsSubType.SelectedIndex == 0) type = 0;
            else type = 2;
            //添加
            if (FormType == 0)
            {

                strResult = NewPartsBaseHelper.AddTablePartsSubType(PMTypeID, sTypeName, type, "", ParentID);
                // An empty string means the add failed. strResult is public so the caller can read
                // it after the dialog closes.
                if (strResult != "")
                    DialogResult = true;
                else { CXMessageBox message = new CXMessageBox(BoxType.Error, "添加失败"); message.ShowDialog(); }            
            }
            //修改三级菜单
            else if (FormType == 1)
            {
                if (NewPartsBaseHelper.UpdateTablePartsSubType(PSTypeID, sTypeName, type) > 0)
                {
                    DialogResult = true;
                }
                else { CXMessageBox message = new CXMessageBox(BoxType.Error, "修改失败"); message.ShowDialog(); }
            }
            //修改二级菜单
            else if (FormType == 2)
            {
                if (NewPartsBaseHelper.UpdateTablePartsMasterType(PMTypeID, sTypeName) > 0)
                {
                    DialogResult = true;
                }
                else { CXMessageBox message = new CXMessageBox(BoxType.Error, "修改失败"); message.ShowDialog(); }
            }
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        //关闭
        private void Button_click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
